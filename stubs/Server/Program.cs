// 后台服务器替身(stand-in of the vendor's back-office server, which can't be had): a console program that
// listens on http://127.0.0.1:PORT/ (HttpListener) and answers the endpoints the programs call, computed
// from its own SQLite store (Store.cs) and the request.
//
//   mono StandInServer.exe [port] [--db file]      port: 18080 by default; store: StandInServer.db beside the exe
//
// How a file adds an endpoint (no edit of this file needed): in any .cs file of stubs/Server write, in any class,
//     [Route("/SystemService/ShopRegister")]
//     static Reply ShopRegister(Request req, Store db) { ... return Reply.Result(data); }
// Every static method with [Route] attributes in the assembly is found by reflection at start. Paths match
// without case; a path ending in "*" takes every path under that prefix (the longest match wins).
// A static method marked [Startup], taking (Store db, string baseUrl), runs once after the store is opened
// (e.g. to create a file's own tables with CREATE TABLE IF NOT EXISTS).
// A handler reads req.Path, req.Method, req.Query, req.Form (form fields of a POST, then query fields),
// req.Body (raw text), req.Multipart(out name) (a multipart form's fields into req.Form, its file part),
// req.Headers, req.BaseUrl ("http://127.0.0.1:18080", for replies that hold URLs),
// and reaches the store with db.Query<T>/db.Query/db.First<T>/db.Scalar<T>/db.Execute (Dapper, SQL with
// @parameters) or db.Run(conn => ...) for several statements in one transaction.
// Tables: every *.sql file beside the exe is run at each start (Schema.sql first, then the others by name; write
// CREATE TABLE IF NOT EXISTS); rows of every Seed*.json ({"table": [{column: value}, ...]}) are loaded when the
// store file is created. Replies: Reply.Result/Reply.Fail (ServiceResult JSON), Reply.Json, Reply.Text, Reply.Xml.
// Helpers: Sign.VerifyTicket(req, db) checks a form signed with the shop's ticket (Utility.SignUtil.SignRequest);
// Tenant.Shop / Tenant.CheckShop / Tenant.FindUser look up and judge shops and users. The store's tables carry the
// programs' table and column names (Schema.sql) plus id_masteruser / id_shop, and nlast (db.NextNlast(conn)).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Newtonsoft.Json;

namespace StandInServer
{
    /// <summary>标记一个处理方法所应答的路径</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class RouteAttribute : Attribute
    {
        public string Path { get; }
        public RouteAttribute(string path) { Path = path; }
    }

    /// <summary>标记一个在存储打开后执行一次的方法 (Store db, string baseUrl)</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class StartupAttribute : Attribute { }

    /// <summary>一次请求</summary>
    public class Request
    {
        public string Method { get; set; }
        public string Path { get; set; }
        public NameValueCollection Query { get; set; }
        /// <summary>表单字段(POST 的表单在前,再加上查询串字段)</summary>
        public NameValueCollection Form { get; set; }
        public string Body { get; set; }
        public byte[] RawBody { get; set; }
        public string ContentType { get; set; }
        public NameValueCollection Headers { get; set; }
        /// <summary>客户端地址</summary>
        public string RemoteIp { get; set; }
        /// <summary>本服务的地址,例如 http://127.0.0.1:18080</summary>
        public string BaseUrl { get; set; }

        /// <summary>表单字段,没有时为 ""</summary>
        public string this[string name] => Form[name] ?? "";

        /// <summary>表单字段全部(签名校验用)</summary>
        public IDictionary<string, string> FormDictionary()
        {
            var dic = new Dictionary<string, string>();
            foreach (string key in Form.AllKeys)
                if (key != null) dic[key] = Form[key];
            return dic;
        }

        static int IndexOf(byte[] data, byte[] value, int from)
        {
            for (int i = from; i <= data.Length - value.Length; i++)
            {
                int j = 0;
                while (j < value.Length && data[i + j] == value[j]) j++;
                if (j == value.Length) return i;
            }
            return -1;
        }

        /// <summary>multipart/form-data: 字段加入 Form, 回传文件部分的内容与文件名</summary>
        public byte[] Multipart(out string fileName)
        {
            fileName = null;
            var boundary = Regex.Match(ContentType, "boundary=\"?([^\";]+)\"?");
            if (!boundary.Success) return null;
            byte[] body = RawBody, delimiter = Encoding.ASCII.GetBytes("--" + boundary.Groups[1].Value), blank = Encoding.ASCII.GetBytes("\r\n\r\n");
            byte[] file = null;
            int start = IndexOf(body, delimiter, 0);
            while (start >= 0)
            {
                int head = start + delimiter.Length + 2, next = IndexOf(body, delimiter, head), split = IndexOf(body, blank, head);
                if (next < 0 || split < 0 || split > next) break;
                string headers = Encoding.UTF8.GetString(body, head, split - head);
                var content = new byte[next - 2 - (split + 4)];
                Array.Copy(body, split + 4, content, 0, content.Length);
                var name = Regex.Match(headers, "\\bfilename=\"?([^\";\r\n]*)");
                if (name.Success)
                {
                    file = content;
                    fileName = System.IO.Path.GetFileName(name.Groups[1].Value.Replace('\\', '/'));
                }
                else Form.Add(Regex.Match(headers, "\\bname=\"?([^\";\r\n]*)").Groups[1].Value, Encoding.UTF8.GetString(content));
                start = next;
            }
            return file;
        }
    }

    /// <summary>一次应答</summary>
    public class Reply
    {
        public int Status { get; set; } = 200;
        public string ContentType { get; set; } = "application/json; charset=utf-8";
        public byte[] Body { get; set; }

        public static Reply Text(string text, string contentType = "text/plain; charset=utf-8", int status = 200)
            => new Reply { Status = status, ContentType = contentType, Body = Encoding.UTF8.GetBytes(text ?? "") };

        public static Reply Xml(string xml) => Text(xml, "text/xml; charset=utf-8");

        public static Reply Json(object value) => Text(JsonConvert.SerializeObject(value), "application/json; charset=utf-8");

        /// <summary>ServiceResult 应答 {State, Message, Number, Data, Level, ErrorColumn}</summary>
        public static Reply Result(object data, string message = "", string state = "Done", string number = "", int level = 0, string errorColumn = "")
            => Json(new { State = state, Message = message, Number = number, Data = data, Level = level, ErrorColumn = errorColumn });

        /// <summary>失败的 ServiceResult(Level 4 = Error)</summary>
        public static Reply Fail(string message, string state = "Fail", int level = 4)
            => Result(null, message, state, "", level);
    }

    public static class Program
    {
        static readonly List<KeyValuePair<string, MethodInfo>> Routes = new List<KeyValuePair<string, MethodInfo>>();
        static Store store;
        static string baseUrl;

        public static int Main(string[] args)
        {
            int port = 18080;
            string dbFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandInServer.db");
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--db" && i + 1 < args.Length) dbFile = args[++i];
                else if (int.TryParse(args[i], out int p)) port = p;
            }
            store = new Store(dbFile);
            store.Init(AppDomain.CurrentDomain.BaseDirectory);

            baseUrl = "http://127.0.0.1:" + port;
            foreach (var type in Assembly.GetExecutingAssembly().GetTypes())
                foreach (var m in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    foreach (RouteAttribute r in m.GetCustomAttributes(typeof(RouteAttribute), false))
                        Routes.Add(new KeyValuePair<string, MethodInfo>(r.Path, m));
                    if (m.IsDefined(typeof(StartupAttribute), false))
                        m.Invoke(null, new object[] { store, baseUrl });
                }

            var listener = new HttpListener();
            listener.Prefixes.Add(baseUrl + "/");
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            Console.WriteLine($"StandInServer listening on {baseUrl}/ ({Routes.Count} routes, store {dbFile})");
            while (true)
            {
                var ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        static MethodInfo Find(string path)
        {
            MethodInfo best = null;
            int bestLen = -1;
            foreach (var r in Routes)
            {
                string key = r.Key;
                if (key.EndsWith("*"))
                {
                    string prefix = key.Substring(0, key.Length - 1);
                    if (path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) && prefix.Length > bestLen)
                    { best = r.Value; bestLen = prefix.Length; }
                }
                else if (string.Equals(path.TrimEnd('/'), key.TrimEnd('/'), StringComparison.OrdinalIgnoreCase))
                    return r.Value;
            }
            return best;
        }

        static void Handle(HttpListenerContext ctx)
        {
            Reply reply;
            var req = new Request();
            try
            {
                var hr = ctx.Request;
                byte[] raw;
                using (var ms = new MemoryStream())
                {
                    hr.InputStream.CopyTo(ms);
                    raw = ms.ToArray();
                }
                req.Method = hr.HttpMethod;
                req.Path = hr.Url.AbsolutePath;
                req.Query = HttpUtility.ParseQueryString(hr.Url.Query, Encoding.UTF8);
                req.RawBody = raw;
                req.Body = Encoding.UTF8.GetString(raw);
                req.ContentType = hr.ContentType ?? "";
                req.Headers = hr.Headers;
                req.BaseUrl = baseUrl;
                req.RemoteIp = hr.RemoteEndPoint?.Address.ToString() ?? "";
                req.Form = new NameValueCollection();
                if (req.ContentType.IndexOf("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase) >= 0
                    || (req.ContentType == "" && req.Body.Contains("=") && !req.Body.TrimStart().StartsWith("<") && !req.Body.TrimStart().StartsWith("{")))
                    req.Form.Add(HttpUtility.ParseQueryString(req.Body, Encoding.UTF8));
                req.Form.Add(req.Query);

                var handler = Find(req.Path);
                if (handler == null)
                    reply = Reply.Text("no such endpoint: " + req.Path, status: 404);
                else
                    reply = (Reply)handler.Invoke(null, new object[] { req, store });
            }
            catch (Exception ex)
            {
                var inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                Console.WriteLine(inner);
                reply = Reply.Fail("服务器异常:" + inner.Message, "Error");
            }
            try
            {
                Console.WriteLine($"{DateTime.Now:HH:mm:ss} {req.Method} {req.Path} -> {reply.Status} {Preview(reply)}");
                ctx.Response.StatusCode = reply.Status;
                ctx.Response.ContentType = reply.ContentType;
                ctx.Response.ContentLength64 = reply.Body.Length;
                ctx.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                ctx.Response.OutputStream.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("reply failed: " + ex.Message);
            }
        }

        static string Preview(Reply reply)
        {
            string s = Encoding.UTF8.GetString(reply.Body);
            return s.Length > 160 ? s.Substring(0, 160) + "..." : s;
        }
    }
}
