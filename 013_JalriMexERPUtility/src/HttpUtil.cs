/*
 * Sends form-encoded POST requests and downloads files over HTTP. BuildQuery turns a parameter
 * dictionary into a sorted key=value body. Post sends that body as UTF-8 with optional clientToken
 * and clientId headers. Post and DownLoad catch every exception, log it, and signal failure with
 * null or false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;

namespace JalriMex.ERP.Utility
{
    public class HttpUtil : BaseUtil
    {
        /// <summary>组装普通文本请求参数（按键排序，空值不传）。</summary>
        public static string BuildQuery(IDictionary<string, string> parameters)
        {
            if (parameters == null || parameters.Count <= 0)
            {
                return string.Empty;
            }
            // The default string comparer gives a fixed key order; the ordering and the
            // empty-value filter match those in SignUtil.SignRequest.
            SortedDictionary<string, string> sortedParams = new SortedDictionary<string, string>(parameters);
            StringBuilder query = new StringBuilder();
            foreach (var item in sortedParams)
            {
                if (!string.IsNullOrEmpty(item.Key) && !string.IsNullOrEmpty(item.Value))
                {
                    // Keys and values are written as given, without URL escaping; {b=2, a=1, c=""}
                    // yields "a=1&b=2&" before the trailing ampersand is removed.
                    query.AppendFormat("{0}={1}&", item.Key, item.Value);
                }
            }
            // If every entry was skipped, there is no trailing ampersand to remove from the empty
            // builder.
            if (query.Length <= 0)
            {
                return string.Empty;
            }
            query.Remove(query.Length - 1, 1);
            return query.ToString();
        }

        /// <summary>
        /// HTTP POST（表单），出错返回 null
        /// </summary>
        public static string Post(string url, Dictionary<string, string> parameters, int timeout = 30000, string clientToken = null, string clientId = null)
        {
            string result = string.Empty;
            try
            {
                // Both settings are process-wide. Clearing the default proxy and raising the
                // connection limit affect every later WebRequest in the application.
                WebRequest.DefaultWebProxy = null;
                HttpWebRequest req = WebRequest.Create(new Uri(url)) as HttpWebRequest;
                req.KeepAlive = false;
                ServicePointManager.DefaultConnectionLimit = 512;
                req.Proxy = null;
                req.AllowAutoRedirect = false;
                req.Method = "POST";
                req.Timeout = timeout;
                req.ContentType = "application/x-www-form-urlencoded";
                if (!string.IsNullOrEmpty(clientToken))
                {
                    req.Headers.Add("clientToken", clientToken);
                }
                if (!string.IsNullOrEmpty(clientId))
                {
                    req.Headers.Add("clientId", clientId);
                }
                byte[] postData = Encoding.UTF8.GetBytes(BuildQuery(parameters));
                // ContentLength must be set before GetRequestStream is opened.
                req.ContentLength = postData.Length;
                // Sends the body at once instead of waiting for a 100-Continue reply.
                req.ServicePoint.Expect100Continue = false;
                using (Stream reqStream = req.GetRequestStream())
                {
                    reqStream.Write(postData, 0, postData.Length);
                }
                // GetResponse throws WebException for error status codes, which the catch turns
                // into null.
                using (HttpWebResponse rsp = req.GetResponse() as HttpWebResponse)
                using (StreamReader reader = new StreamReader(rsp.GetResponseStream(), Encoding.UTF8))
                {
                    result = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                Log.Error("HttpUtil.Post=>" + url + "=>" + ex.Message);
                // null marks failure; a successful response with an empty body returns an empty
                // string.
                return null;
            }
            return result;
        }

        /// <summary>
        /// http下载文件
        /// </summary>
        /// <param name="url">下载文件地址</param>
        /// <param name="fileName">本地存储名</param>
        /// <param name="bw">进度回调</param>
        public static bool DownLoad(string url, string fileName, BackgroundWorker bw = null)
        {
            try
            {
                // DownloadFile needs the target folder to exist, so it is created first.
                string dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                using (WebClient wc = new WebClient())
                {
                    // ReportProgress throws unless WorkerReportsProgress is set, so the handler is
                    // attached only then.
                    if (bw != null && bw.WorkerReportsProgress)
                    {
                        wc.DownloadProgressChanged += (o, e) => bw.ReportProgress(e.ProgressPercentage, "正在下载...");
                    }
                    wc.DownloadFile(url, fileName);
                }
                return File.Exists(fileName);
            }
            catch (Exception ex)
            {
                Log.Info("下载文件" + url + "错误：" + ex.Message);
                return false;
            }
        }
    }
}
