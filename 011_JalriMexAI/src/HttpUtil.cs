/*
 * Sends HTTP requests and returns their bodies as strings, images or downloaded files. The
 * HttpWebRequest methods change process-wide settings: ServicePointManager limits, the default
 * proxy and the certificate callback. Those settings affect every later request in the process.
 * The HttpClient methods create a new client per call and block on its result. Form posts build
 * their body through BuildQuery, and the multipart DoPost goes through GetWebRequest and
 * GetResponseAsString. DownLoad asks GetHttpLength for the remote size first, then resumes into a
 * .tmp file that is renamed when complete. Most methods catch failures and return null, empty
 * text, false or an error message instead of throwing.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Timers;
using System.Web;

namespace JalriMex.AI
{
    public class HttpUtil : BaseUtil
    {
        /// <summary>组装普通文本请求参数。</summary>
        /// <param name="parameters">Key-Value形式请求参数字典</param>
        /// <returns>URL编码后的请求数据</returns>
        public static string BuildQuery(IDictionary<string, string> parameters)
        {
            // A null or empty dictionary yields an empty string, which Post then sends as a
            // zero-length body.
            if (parameters == null || parameters.Count <= 0)
            {
                return string.Empty;
            }

            // Copying into a SortedDictionary orders pairs by key with the default string
            // comparer, so the output is the same for any insertion order: {b:"2", a:"1", c:""}
            // becomes "a=1&b=2".
            SortedDictionary<string, string> sortedParams = new SortedDictionary<string, string>(parameters);
            var dem = sortedParams.GetEnumerator();

            StringBuilder query = new StringBuilder();
            while (dem.MoveNext())
            {
                string key = dem.Current.Key;
                string value = dem.Current.Value;
                // Pairs whose key or value is null or empty are dropped, and keys and values are
                // appended as given, without escaping.
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    query.AppendFormat("{0}={1}&", key, value);
                }
            }

            // Reached when every pair was dropped.
            if (query.Length <= 0)
            {
                return string.Empty;
            }

            // Drops the trailing "&" left by the last appended pair.
            query.Remove(query.Length - 1, 1);

            return query.ToString();
        }

        /// <summary>HTTP POST方式请求数据。</summary>
        /// <param name="url">URL.</param>
        /// <param name="parameters">POST的数据</param>
        /// <returns>HTTP响应</returns>
        public static string Post(string url, Dictionary<string, string> parameters, int timeout = 30000)
        {
            string result = string.Empty;
            try
            {
                // Clears the default proxy for the whole process, and the next lines raise the
                // per-host connection limit for every request the process makes, not just this
                // one.
                WebRequest.DefaultWebProxy = null; //不用代理，提高效率
                HttpWebRequest req = WebRequest.Create(new Uri(url)) as HttpWebRequest;
                req.KeepAlive = false;
                ServicePointManager.DefaultConnectionLimit = 512; //http最大链接数      
                req.Proxy = null;
                // Redirect responses are not followed.
                req.AllowAutoRedirect = false;
                req.Method = "POST";
                req.Timeout = timeout;
                req.ContentType = "application/x-www-form-urlencoded";
                // The body is the BuildQuery text in UTF-8, and ContentLength has to match its
                // byte count before the request stream is opened.
                byte[] postData = Encoding.UTF8.GetBytes(BuildQuery(parameters));
                req.ContentLength = postData.Length;
                req.ServicePoint.Expect100Continue = false; //不需要100 继续状态 以免发送http请求出现两次
                using (Stream reqStream = req.GetRequestStream()) //发送数据
                {
                    reqStream.Write(postData, 0, postData.Length);
                    reqStream.Close();
                }

                //收完数据返回
                using (HttpWebResponse rsp = req.GetResponse() as HttpWebResponse)
                {
                    using (StreamReader reader = new StreamReader(rsp.GetResponseStream(), Encoding.UTF8))
                    {
                        result = reader.ReadToEnd().ToString();
                    }
                }
            }
            catch (System.Net.WebException webEx)
            {
                return null;
            }
            catch (System.Exception sysEx)
            {
                return null;
            }

            return result;
        }
        /// <summary>
        /// 获取HTTP下载文件的大小
        /// </summary>
        /// <param name="url">地址</param>
        /// <returns>文件大小</returns>
        private static long GetHttpLength(string url)
        {
            // Returns 0 when the HEAD request throws a WebException or the status is not 200;
            // DownLoad treats that 0 as an unknown size.
            long length = 0;
            try
            {
                var req = (HttpWebRequest)HttpWebRequest.CreateDefault(new Uri(url));
                req.KeepAlive = false;
                ServicePointManager.DefaultConnectionLimit = 512;
                req.Method = "HEAD";
                // A fixed 5-second timeout keeps the size probe short whatever timeout the
                // download itself uses.
                req.Timeout = 5000;
                HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
                if (rsp.StatusCode == HttpStatusCode.OK)
                {
                    // ContentLength is -1 when the server sends no Content-Length header.
                    length = rsp.ContentLength;
                }
                rsp.Close();
                return length;
            }
            catch (WebException ex)
            {
                return 0;
            }
        }
        /// <summary>
        /// http下载文件
        /// </summary>
        /// <param name="url">下载文件地址</param>
        /// <param name="fileName">下载是本地存储名</param>
        /// <param name="bw">异步callback进度回调函数</param>
        /// <param name="timeout">http连接超时时间(ms)</param>
        public static bool DownLoad(string url, string fileName, BackgroundWorker bw = null, int timeout = 30000)
        {
            bool result = false;
            long localFileSize = 0;
            long tempFileSize = 0;
            long startPosition = 0;
            //临时文件(增量覆盖升级下载，若文件存在，需要重新判断文件大小再下载)
            string tmpFilename = fileName + ".tmp";
            FileStream fs;
            // fileName has to contain a backslash, because the folder before the last one is taken
            // from it and created when missing; without one, Substring throws before any request
            // is sent.
            string fPath = fileName.Substring(0, fileName.LastIndexOf("\\"));
            if (!Directory.Exists(fPath))
            { Directory.CreateDirectory(fPath); }


            // The remote size drives the later decisions: skipping a finished file, completing a
            // finished temp file, and computing the percent.
            long fileLength = GetHttpLength(url);
            //目标文件存在
            if (File.Exists(fileName))
            {
                // File.OpenWrite opens without truncating, so Length is the existing size; an
                // equal size counts as already downloaded and nothing is fetched.
                fs = File.OpenWrite(fileName);
                if (fs.Length == fileLength)
                {
                    fs.Close();
                    return true;
                }
                fs.Close();
            }
            //下载速度
            string downloadFileSpeed = string.Empty;
            // The timer samples the byte count for the speed text. It starts with a 1 ms interval
            // so the first sample comes at once, and its handler then switches it to one second.
            Timer t = new Timer()
            {
                AutoReset = true,
                Enabled = true,
                Interval = 1
            };
            //临时文件存在
            if (File.Exists(tmpFilename))
            {
                //打开文件
                fs = File.OpenWrite(tmpFilename);
                // The temp file's length is the number of bytes already received and becomes the
                // resume offset.
                startPosition = fs.Length;
                //初始文件名臨時文件与目标文件一样大，表明已下载完毕
                if (startPosition == fileLength && fileLength > 0)
                {
                    fs.Close();
                    if (File.Exists(fileName))
                        File.Delete(fileName);
                    FileInfo fInfo = new FileInfo(tmpFilename);
                    fInfo.MoveTo(fileName);
                    return true;
                }
                //移动到文件尾，继续下载（断点续传）
                fs.Seek(startPosition, SeekOrigin.Current);
            }
            else //无临时文件，直接下载
            {
                // FileMode.Create starts an empty temp file.
                fs = new FileStream(tmpFilename, FileMode.Create);
                startPosition = 0;
            }

            try
            {
                var req = (HttpWebRequest)HttpWebRequest.Create(url);
                req.KeepAlive = false;
                req.Timeout = timeout;
                ServicePointManager.DefaultConnectionLimit = 512;
                //开始位置
                if (startPosition > 0)
                {
                    // Requests only the bytes from the resume offset onward through a Range
                    // header, so the response body is appended after the existing temp data.
                    req.AddRange((int)startPosition);
                }
                Stream stream = req.GetResponse().GetResponseStream();
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                // Data is copied in 512-byte reads until Read returns 0 at the end of the body.
                byte[] buffer = new byte[512]; //缓冲池
                int readLen = 0;
                readLen = stream.Read(buffer, 0, 512);
                localFileSize = 0;
                if (startPosition > 0)
                {
                    // Counting starts at the resume offset, so percent and speed cover the whole
                    // file and not just this session.
                    localFileSize = startPosition;
                }
                //更新进度条
                tempFileSize = 0;
                t.Elapsed += new ElapsedEventHandler((object o, ElapsedEventArgs e) =>
                                                                {
                                                                    // Bytes received since the previous tick divided by
                                                                    // 1024: with one-second ticks, 204,800 new bytes
                                                                    // give "200KB/S".
                                                                    downloadFileSpeed = (((localFileSize - tempFileSize) / 1024) + "KB/S").ToString();
                                                                    tempFileSize = localFileSize;
                                                                    if (t.Interval == 1)
                                                                    { t.Interval = 1000; }
                                                                });
                t.Start();
                while (readLen > 0)
                {
                    localFileSize += readLen;
                    fs.Write(buffer, 0, readLen); //写缓冲池
                    readLen = stream.Read(buffer, 0, buffer.Length); //读如缓冲池
                    //计算进度
                    // Computed in long before converting: 5,242,880 of 10,485,760 bytes gives 50.
                    int percent = fileLength > 0 ? Convert.ToInt32(localFileSize * 100 / fileLength) : 0;
                    // Stops reading once the received count passes the remote size.
                    if (percent > 100)
                    { 
                        percent = 100;
                        break;
                    }
                    // bw needs WorkerReportsProgress enabled or ReportProgress throws. Sizes are
                    // shown in whole megabytes, so 10,485,760 bytes reads as 10.
                    bw?.ReportProgress(percent, string.Format("正在下载，总{0}MB，已下载：{1}MB\r\n下载速度：{2}", fileLength/1024/1024, localFileSize/1024/1024, downloadFileSpeed));
                }
                t.Stop();
                fs.Close();
                stream.Close();
                // The target is deleted first because FileInfo.MoveTo does not overwrite an
                // existing file.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                FileInfo info = new FileInfo(tmpFilename);
                info.MoveTo(fileName);
                result = true;
            }
            catch (Exception ex)
            {
                // On failure the temp file is kept, so the next call resumes from its length.
                Log.Info("下载文件" + url + "错误：" + ex.Message);
                fs.Close();
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Sends text fields and files as multipart/form-data in the given charset and returns the
        /// body decoded with the response's own character set; it returns null after logging on any
        /// failure.
        /// </summary>
        public static string DoPost(string url, IDictionary<string, string> textParams ,IDictionary<string, FileItem> fileParams, string charset, int timeOut)
        {
            try
            {
                // The current tick count in hexadecimal serves as the boundary, so it changes on
                // each call.
                string boundary = DateTime.Now.Ticks.ToString("X");
                HttpWebRequest webRequest = GetWebRequest(url, "POST");
                webRequest.ContentType = "multipart/form-data;charset=" + charset + ";boundary=" + boundary;
                Stream reqStream = webRequest.GetRequestStream();
                // Each part is preceded by CRLF, "--boundary" and CRLF, and the closing marker
                // adds "--" after the boundary.
                byte[] itemBoundaryBytes = Encoding.GetEncoding(charset).GetBytes("\r\n--" + boundary + "\r\n");
                byte[] endBoundaryBytes = Encoding.GetEncoding(charset).GetBytes("\r\n--" + boundary + "--\r\n");
                string textTemplate = "Content-Disposition:form-data;name=\"{0}\"\r\nContent-Type:text/plain\r\n\r\n{1}";
                IEnumerator<KeyValuePair<string, string>> textEnum = textParams.GetEnumerator();
                while (textEnum.MoveNext())
                {
                    // Every text part declares text/plain, and its value follows the blank line
                    // with no trailing CRLF because the next boundary begins with one.
                    string textEntry = string.Format(textTemplate, textEnum.Current.Key, textEnum.Current.Value);
                    byte[] itemBytes = Encoding.GetEncoding(charset).GetBytes(textEntry);
                    reqStream.Write(itemBoundaryBytes, 0, itemBoundaryBytes.Length);
                    reqStream.Write(itemBytes, 0, itemBytes.Length);
                }
                string fileTemplate = "Content-Disposition:form-data;name=\"{0}\";filename=\"{1}\"\r\nContent-Type:{2}\r\n\r\n";
                IEnumerator<KeyValuePair<string, FileItem>> fileEnum = fileParams.GetEnumerator();
                while (fileEnum.MoveNext())
                {
                    string key = fileEnum.Current.Key;
                    FileItem fileItem = fileEnum.Current.Value;
                    string fileEntry = string.Format(fileTemplate, key, fileItem.GetFileName(), fileItem.GetMimeType());
                    byte[] itemBytes = Encoding.GetEncoding(charset).GetBytes(fileEntry);
                    reqStream.Write(itemBoundaryBytes, 0, itemBoundaryBytes.Length);
                    reqStream.Write(itemBytes, 0, itemBytes.Length);

                    // The file bytes are written as they are after the header, without charset
                    // conversion.
                    byte[] fileBytes = fileItem.GetContent();
                    reqStream.Write(fileBytes, 0, fileBytes.Length);
                }
                reqStream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);
                reqStream.Close();
                HttpWebResponse rsp = (HttpWebResponse)webRequest.GetResponse();
                Encoding encoding = Encoding.GetEncoding(rsp.CharacterSet);
                return GetResponseAsString(rsp, encoding);
            }
            catch (Exception ex)
            {
                try
                {
                    // Only the last path segment of the URL goes into the log, and the inner try
                    // keeps a logging failure from escaping the catch.
                    string strUrl = url.Substring(url.LastIndexOf("/")+1);
                    Log.Info("请求" + strUrl + "返回报文：" + ex.Message);
                }
                catch (Exception exs)
                {
                    Log.Info(exs.Message);
                }
                
                return null;
            }
        }

        /// <summary>
        /// Posts every parameter as a UTF-8 multipart part whose field name and file name are both
        /// the key and whose content is the value text. It returns the raw response body, or an
        /// empty string if sending or reading fails after the request stream was opened.
        /// </summary>
        public static string DoPostFile(string url, IDictionary<string, string> parameters)
        {
            HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
            req.AllowAutoRedirect = true;
            req.Method = "POST";
            string boundary = DateTime.Now.Ticks.ToString("X");
            req.ContentType = "multipart/form-data;charset=utf-8;" + "boundary=" + boundary;

            byte[] itemBoundaryBytes = Encoding.UTF8.GetBytes("\r\n--" + boundary + "\r\n");
            byte[] endBoundaryBytes = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");

            // The request stream is opened before the try, so a connection failure here reaches
            // the caller instead of returning an empty string.
            Stream stream = req.GetRequestStream();
            string Json = string.Empty;
            StreamReader sr = null;
            try
            {
                foreach (KeyValuePair<string, string> item in parameters)
                {
                    stream.Write(itemBoundaryBytes, 0, itemBoundaryBytes.Length);
                    StringBuilder sbFile = new StringBuilder();
                    // No per-part Content-Type header is written.
                    sbFile.Append("Content-Disposition:form-data; name=\"" + item.Key + "\"; filename=\"" + item.Key + "\"\r\n\r\n" + item.Value);

                    byte[] formitembytes = Encoding.UTF8.GetBytes(sbFile.ToString());
                    stream.Write(formitembytes, 0, formitembytes.Length);
                }
                stream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);
                stream.Close();
                WebResponse wr = req.GetResponse();
                sr = new StreamReader(((HttpWebResponse)wr).GetResponseStream(), Encoding.UTF8);
                Json = sr.ReadToEnd();
            }
            catch (Exception e)
            {
                return "";
            }
            finally
            {
                if (sr != null)
                    sr.Close();
                if (stream != null)
                    stream.Close();
            }
            return Json;
        }
        /// <summary>
        /// Installed by GetWebRequest as the certificate callback; it accepts a server certificate
        /// only when the platform reported no SSL policy errors.
        /// </summary>
        private static bool CheckValidationResult(object sender, X509Certificate certificate,
                                                    X509Chain chain, System.Net.Security.SslPolicyErrors errors)
        {
            return errors == System.Net.Security.SslPolicyErrors.None;
        }
        /// <summary>
        /// Builds the request used by the multipart DoPost, with a fixed 30-second timeout and no
        /// Expect: 100-continue handshake.
        /// </summary>
        private static HttpWebRequest GetWebRequest(string url, string method)
        {
            HttpWebRequest webRequest = null;
            // A URL containing "https" anywhere installs the callback for the whole process, and
            // it stays in effect for later TLS connections.
            if (url.Contains("https"))
            {
                ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);
                webRequest = (HttpWebRequest)WebRequest.CreateDefault(new Uri(url));
            }
            else
            {
                webRequest = (HttpWebRequest)WebRequest.Create(url);
            }

            webRequest.ServicePoint.Expect100Continue = false;
            webRequest.Method = method;
            webRequest.Timeout = 30000;
            return webRequest;
        }
        /// <summary>
        /// Reads the whole body with the given encoding and then closes the reader, the stream and
        /// the response itself, so the response cannot be used after this returns.
        /// </summary>
        private static string GetResponseAsString(HttpWebResponse rsp, Encoding encoding)
        {
            Stream stream = null;
            StreamReader reader = null;

            try
            {
                // 以字符流的方式读取HTTP响应
                stream = rsp.GetResponseStream();
                reader = new StreamReader(stream, encoding);
                return reader.ReadToEnd();
            }
            finally
            {
                // 释放资源
                if (reader != null) reader.Close();
                if (stream != null) stream.Close();
                if (rsp != null) rsp.Close();
            }
        }

        /// <summary>
        /// Posts the string with default StringContent (text/plain, UTF-8) and blocks until the
        /// whole body is read. On failure the returned text is the exception message, so callers
        /// cannot tell it from a response body by its type.
        /// </summary>
        public static string DoPost(string url, string parameters)
        {
            // A new HttpClient per call asks for gzip or deflate and decompresses the response
            // automatically.
            HttpClient httpClient = new HttpClient(new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate });
            httpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
            httpClient.DefaultRequestHeaders.Add("Accept-Encoding", "gzip,deflate");
            httpClient.DefaultRequestHeaders.Add("UserAgent", "python - requests / 2.18.4");
            httpClient.DefaultRequestHeaders.Add("Accept", "*/*");
            httpClient.DefaultRequestHeaders.ExpectContinue = false;
            StringContent httpContent = new StringContent(parameters);
            var post= httpClient.PostAsync(url, httpContent);
            try
            {
               return post.Result.Content.ReadAsStringAsync().Result;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /**
       * 功能：Get请求
       * 参数：@url 请求地址。
       */

        public static string DoGet(string url)
        {
            // Uses the same client setup as the string-body DoPost but sends a GET, and blocks on
            // the result the same way.
            HttpClient httpClient = new HttpClient(new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate });
            httpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
            httpClient.DefaultRequestHeaders.Add("Accept-Encoding", "gzip,deflate");
            httpClient.DefaultRequestHeaders.Add("UserAgent", "python - requests / 2.18.4");
            httpClient.DefaultRequestHeaders.Add("Accept", "*/*");
            httpClient.DefaultRequestHeaders.ExpectContinue = false;
            var response = httpClient.GetAsync(url);
            try
            {
               return response.Result.Content.ReadAsStringAsync().Result;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /**
         * 功能：POST 表单请求。
         * 参数：@url 表单提交地址，@parameters文本域集合，@content表单文件路径，@name 表单提交域名称,@fileName表单提交文件名。
         */
        public static string PostFile(string url, Dictionary<string, string> parameters, string content, string name, string fileName)
        {
            try
            {
                // content is a local file path: the whole file is read into memory and sent as the
                // file part called name with file name fileName. Any failure is logged and returns
                // an empty string.
                using (HttpClient httpClient = new HttpClient())
                {
                    using (var multipartFormDataContent = new MultipartFormDataContent())
                    {
                        foreach (var keyValuePair in parameters)
                        {
                            // Each text field's name is wrapped in double quotes in its
                            // Content-Disposition header.
                            multipartFormDataContent.Add(new StringContent(keyValuePair.Value), String.Format("\"{0}\"", keyValuePair.Key));
                        }

                        multipartFormDataContent.Add(new ByteArrayContent(System.IO.File.ReadAllBytes(content)), name, fileName);
                       
                        var post = httpClient.PostAsync(url, multipartFormDataContent).Result;
                        return post.Content.ReadAsStringAsync().Result;
                    }
                }
            }
            catch(Exception ex)
            {
                Log.Info(ex.Message);
                return string.Empty;
            }
        }

        /**
        * 功能：Post请求
        * 参数：@httpUrl 请求地址，@jsonData JSON数据。
        */
        public static string Post(string httpUrl, string jsonData)
        {
            // Sends jsonData as a UTF-8 application/json body and returns the response text. A
            // WebException, including one for an error status, is logged and gives an empty
            // string. Failures while writing the request come before the try and propagate.
            string responseString = "";
            Log.Info("请求报文：" + httpUrl);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(httpUrl);
            request.Method = "POST";
            request.ContentType = "application/json";
            byte[] byteData = Encoding.UTF8.GetBytes(jsonData.ToString());
            request.ContentLength = byteData.Length;
            using (Stream postStream = request.GetRequestStream())
            {
                postStream.Write(byteData, 0, byteData.Length);
            }
            try
            {
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    // The reader uses its default encoding, which is UTF-8 unless the body starts
                    // with a byte order mark.
                    responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                Log.Info("HttpUtil=>WebException：" + ex.Message);
                return responseString;
            }
            return responseString;
        }

        /// <summary>
        /// 发送请求，且返回图片
        /// </summary>
        /// <param name="url"></param>
        /// <param name="jsonStr"></param>
        /// <param name="method"></param>
        /// <param name="timeout"></param>
        /// <param name="contentType"></param>
        /// <returns></returns>
        public static Image DownloadData(string url, string jsonStr, string method = "post", int timeout = 3000, string contentType = "application/json;charset=utf-8;")
        {
            // Sends jsonStr in UTF-8 with the given method and content type, then decodes the
            // response body as an image; any failure leaves the result null.
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            StringBuilder result = new StringBuilder();
            Stream reqStream = null;
            Stream stream = null;
            Image img = null;

            try
            {
                request = WebRequest.Create(url) as HttpWebRequest;
                request.Method = method;
                request.KeepAlive = false;
                request.ProtocolVersion = HttpVersion.Version11;
                request.Timeout = timeout;
                request.ContentType = contentType;
                byte[] dataarry = Encoding.UTF8.GetBytes(jsonStr);
                reqStream = request.GetRequestStream();
                reqStream.Write(dataarry, 0, dataarry.Length);
                response = request.GetResponse() as HttpWebResponse;
                stream = response.GetResponseStream();
                img  = Image.FromStream(stream);
            }
            catch (Exception ex)
            {
                result.Append(ex.Message);
            }
            finally
            {
                // On every path, the request is aborted and both streams and the response are
                // closed.
                if (request != null)
                    request.Abort();
                if (reqStream != null)
                    reqStream.Close();
                if (response != null)
                    response.Close();
                if (stream != null)
                {
                    stream.Flush();
                    stream.Close();
                    stream.Dispose();
                }
            }
            return img;
        }
    }

}
