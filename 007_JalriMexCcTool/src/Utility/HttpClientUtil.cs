/*
 * Wraps one shared HttpClient in blocking GET, POST, PUT, DELETE, multipart-upload, stream and
 * file-download helpers that return response bodies as strings. The constructor sets the timeout,
 * the process-wide ServicePointManager settings and the default headers that every later request
 * carries. Each body-returning method checks the status first. It then unpacks gzip by hand when
 * the response reports Content-Encoding gzip, because the client asks for gzip but no
 * decompressing handler is configured here. GetAsync lets exceptions reach the caller, while the
 * other request methods log the message and return an empty string or null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;

namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// HttpClient工具类
    /// </summary>
    public class HttpClientUtil : BaseUtil, IDisposable
    {
        /// <summary>
        /// Single client reused by every request and released only in Dispose, so its default
        /// headers and timeout apply to all calls.
        /// </summary>
        private readonly HttpClient client;

        public HttpClientUtil()
        {
            // The three-minute Timeout covers each whole request. When it runs out the pending
            // call fails, and because results are read through .Result, that failure surfaces
            // wrapped in an AggregateException.
            client = new HttpClient
            {
                Timeout = TimeSpan.FromMinutes(3) // 180秒超时
            };

            // ServicePointManager settings are static and process-wide, not per instance, and each
            // new HttpClientUtil assigns them again, including the callback that accepts a
            // certificate only when there are no SSL policy errors.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls
                                                   | SecurityProtocolType.Tls11
                                                   | SecurityProtocolType.Tls12;
            // 证书校验
            ServicePointManager.ServerCertificateValidationCallback =
                (sender, certificate, chain, errors) => errors == SslPolicyErrors.None;

            // 默认请求头
            AddDefaultHeader("Accept-Language", "zh-CN,zh;q=0.8,zh-TW;q=0.7,zh-HK;q=0.5,en-US;q=0.3,en;q=0.2");
            AddDefaultHeader("Connection", "keep-alive");
            AddDefaultHeader("User-Agent",
                "Mozilla/5.0 (X11; Linux x86_64; rv:60.0) Gecko/20100101 Firefox/60.0");
            AddDefaultHeader("Upgrade-Insecure-Requests", "1");
            // Asking for gzip is why every request method below checks Content-Encoding and
            // decompresses the body itself.
            AddDefaultHeader("Accept-Encoding", "gzip");
        }

        #region 公共方法
        /// <summary>
        /// 添加默认请求头
        /// </summary>
        public void AddDefaultHeader(string name, string value)
        {
            // Only the name is checked; the value is passed through to DefaultRequestHeaders.Add
            // unchecked.
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException(nameof(name));

            client.DefaultRequestHeaders.Add(name, value);
        }

        /// <summary>
        /// 参数拼接
        /// </summary>
        public string BuildQuery(IDictionary<string, string> parameters, bool urlencode = true)
        {
            // Null or empty input gives an empty string rather than an exception.
            if (parameters == null || parameters.Count <= 0)
                return string.Empty;

            // Copying into a SortedDictionary orders the pairs by key with the default string
            // comparer. The same parameters therefore always give the same query string, whatever
            // order the caller's dictionary held them in.
            var sortedParams = new SortedDictionary<string, string>(parameters).GetEnumerator();
            var query = new StringBuilder();
            while (sortedParams.MoveNext())
            {
                var key = sortedParams.Current.Key;
                var value = sortedParams.Current.Value;
                // Pairs with an empty key or value are dropped entirely, not sent as "key=".
                if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value))
                    continue;

                if (urlencode)
                {
                    // UrlEncode writes spaces as '+', which the next line turns into %20. A
                    // literal '+' in the value is already encoded as %2b, so only spaces are
                    // affected. For example, {b:"x y", a:"1"} gives "a=1&b=x%20y". Keys are never
                    // encoded.
                    value = HttpUtility.UrlEncode(value, Encoding.UTF8);
                    value = value.Replace("+", "%20");
                }

                query.AppendFormat("{0}={1}&", key, value);
            }

            // Removes the trailing '&' left by the loop; if every pair was skipped the builder is
            // empty and an empty string is returned.
            return query.Length > 0 ? query.Remove(query.Length - 1, 1).ToString() : string.Empty;
        }

        /// <summary>
        /// GET请求
        /// </summary>
        public string GetAsync(string url)
        {
            // Unlike the other request methods, this one has no catch, so an empty url, a
            // non-success status or a network failure reaches the caller as an exception.
            if (string.IsNullOrEmpty(url))
                throw new ArgumentNullException(nameof(url));

            // 发送请求
            var response = client.GetAsync(url).Result;
            // EnsureSuccessStatusCode throws for any non-2xx status, so the IsSuccessStatusCode
            // test that follows is always true when reached.
            response.EnsureSuccessStatusCode();

            // gzip响应解压后返回字符串
            if (response.IsSuccessStatusCode && response.Content.Headers.ContentEncoding.Contains("gzip"))
            {
                // Decompressed bytes are decoded as UTF-8 regardless of any charset in
                // Content-Type.
                using (var stream = response.Content.ReadAsStreamAsync().Result)
                using (var gzip = new GZipStream(stream, CompressionMode.Decompress))
                using (var reader = new StreamReader(gzip, Encoding.UTF8))
                {
                    return reader.ReadToEndAsync().Result;
                }
            }

            // Uncompressed bodies are decoded by ReadAsStringAsync, which uses the Content-Type
            // charset when one is present.
            return response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// POST请求
        /// </summary>
        public string PostAsync(string url, string parameters)
        {
            // Any exception, including the ArgumentNullException thrown below, is logged via
            // Log.Info and turned into an empty string, so callers cannot tell an empty body from
            // a failure.
            try
            {


                if (string.IsNullOrEmpty(url))
                    throw new ArgumentNullException(nameof(url));

                // The body is sent as-is with the form-urlencoded content type, which matches the
                // output of BuildQuery. A null parameters makes StringContent throw, which ends in
                // the empty-string return.
                var content = new StringContent(parameters, Encoding.UTF8, "application/x-www-form-urlencoded");
                var response = client.PostAsync(url, content).Result;
                response.EnsureSuccessStatusCode();


                if (response.IsSuccessStatusCode && response.Content.Headers.ContentEncoding.Contains("gzip"))
                {
                    using (var stream = response.Content.ReadAsStreamAsync().Result)
                    using (var gzip = new GZipStream(stream, CompressionMode.Decompress))
                    using (var reader = new StreamReader(gzip, Encoding.UTF8))
                    {
                        return reader.ReadToEndAsync().Result;
                    }
                }

                return response.Content.ReadAsStringAsync().Result;
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
                return string.Empty;
            }

        }

        /// <summary>
        /// PUT请求
        /// </summary>
        public string PutAsync(string url, string parameters)
        {
            try
            {

                if (string.IsNullOrEmpty(url))
                    throw new ArgumentNullException(nameof(url));
                // Unlike POST, PUT rejects an empty body up front and sends the body as JSON.
                if (string.IsNullOrEmpty(parameters))
                    throw new ArgumentNullException(nameof(parameters));

                var content = new StringContent(parameters, Encoding.UTF8, "application/json");
                var response = client.PutAsync(url, content).Result;
                response.EnsureSuccessStatusCode();

                if (response.IsSuccessStatusCode && response.Content.Headers.ContentEncoding.Contains("gzip"))
                {
                    using (var stream = response.Content.ReadAsStreamAsync().Result)
                    using (var gzip = new GZipStream(stream, CompressionMode.Decompress))
                    using (var reader = new StreamReader(gzip, Encoding.UTF8))
                    {
                        return reader.ReadToEndAsync().Result;
                    }
                }

                return response.Content.ReadAsStringAsync().Result;
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
                return string.Empty;
            }

        }

        /// <summary>
        /// DELETE请求
        /// </summary>
        public string DeleteAsync(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                    throw new ArgumentNullException(nameof(url));

                var response = client.DeleteAsync(url).Result;
                response.EnsureSuccessStatusCode();

                if (response.IsSuccessStatusCode && response.Content.Headers.ContentEncoding.Contains("gzip"))
                {
                    using (var stream = response.Content.ReadAsStreamAsync().Result)
                    using (var gzip = new GZipStream(stream, CompressionMode.Decompress))
                    using (var reader = new StreamReader(gzip, Encoding.UTF8))
                    {
                        return reader.ReadToEndAsync().Result;
                    }
                }

                return response.Content.ReadAsStringAsync().Result;
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
                return string.Empty;
            }

        }

        /// <summary>
        /// POST上传文件
        /// </summary>
        public string PostUploadAsync(string url, Dictionary<string, string> parameters, string fileName)
        {
            try
            {

                // Disposing the multipart content also disposes the string and byte parts added to
                // it. Each form field name is wrapped in literal double quotes. A null parameters
                // dictionary throws inside the try and yields an empty string.
                using (var content = new MultipartFormDataContent())
                {
                    // 添加表单参数
                    foreach (var param in parameters)
                        content.Add(new StringContent(param.Value), $"\"{param.Key}\"");

                    // 添加文件
                    var fileNameWithoutExt = Path.GetFileNameWithoutExtension(fileName);
                    var fileNameWithExt = Path.GetFileName(fileName); // 完整文件名（带后缀）
                    // The whole file is read into memory before sending. The part name is the file
                    // name without extension and the file name is the escaped full name, so
                    // "C:\data\report 1.pdf" is sent as part "report 1" with file name
                    // "report%201.pdf".
                    content.Add(new ByteArrayContent(File.ReadAllBytes(fileName)), fileNameWithoutExt,
                        Uri.EscapeDataString(fileNameWithExt));

                    var response = client.PostAsync(url, content).Result;
                    response.EnsureSuccessStatusCode();

                    if (response.IsSuccessStatusCode && response.Content.Headers.ContentEncoding.Contains("gzip"))
                    {
                        using (var stream = response.Content.ReadAsStreamAsync().Result)
                        using (var gzip = new GZipStream(stream, CompressionMode.Decompress))
                        using (var reader = new StreamReader(gzip, Encoding.UTF8))
                        {
                            return reader.ReadToEndAsync().Result;
                        }
                    }

                    return response.Content.ReadAsStringAsync().Result;

                }

                
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
                return string.Empty;
            }

        }

        /// <summary>
        /// 获取响应流
        /// </summary>
        public Stream GetStreamAsync(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                    throw new ArgumentNullException(nameof(url));

                // The caller owns the returned stream and must dispose it; null means the request
                // failed and the reason was only logged.
                return client.GetStreamAsync(url).Result; // 同步包装异步方法
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
                return null;
            }

        }

        /// <summary>
        /// 文件下载（本地文件大小与远程一致时跳过）
        /// </summary>
        /// <param name="fileUrl">远程文件URL</param>
        /// <param name="fileName">本地保存路径（含文件名）</param>
        public void DownloadAsync(string fileUrl, string fileName)
        {
            try
            {

                // 1. 获取本地已下载文件大小
                long localFileSize = 0;
                // localFileSize stays 0 when the file does not exist yet.
                long? remoteFileSize = 0;
                if (File.Exists(fileName))
                {
                    localFileSize = new FileInfo(fileName).Length;
                }

                // 1.2 用HEAD请求仅获取远程文件大小（避免下载完整响应体）
                using (var headRequest = new HttpRequestMessage(HttpMethod.Head, fileUrl))
                using (var headResponse = client.SendAsync(headRequest, HttpCompletionOption.ResponseHeadersRead).Result)
                {
                    headResponse.EnsureSuccessStatusCode(); // 抛出HTTP错误
                    // A missing Content-Length becomes -1, which can never match a local length of
                    // 0 or more, so the file is downloaded again.
                    remoteFileSize = headResponse.Content.Headers.ContentLength ?? -1L;
                    // The download is skipped when the sizes match; for example, a local file of
                    // 1048576 bytes and a remote Content-Length of 1048576 returns here. With no
                    // local file and a remote length of 0 it also returns, so no empty file is
                    // created. Only the lengths are compared, not the contents.
                    if (remoteFileSize == localFileSize && remoteFileSize.HasValue)
                    {
                        return;
                    }
                }

                // 2. GET请求下载，覆盖写入本地文件
                using (var response =
                    client.GetAsync(fileUrl, HttpCompletionOption.ResponseHeadersRead).Result)
                {
                    // FileMode.Create truncates any existing file, so a partial or differently
                    // sized copy is replaced from the start rather than resumed.
                    // ResponseHeadersRead lets the body stream through in 8 KB chunks instead of
                    // being buffered whole.
                    using (var fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    using (var responseStream = response.Content.ReadAsStreamAsync().Result)
                    {
                        var buffer = new byte[8192];
                        int bytesRead;
                        long totalRead = 0;

                        while ((bytesRead = responseStream.ReadAsync(buffer, 0, buffer.Length).Result) > 0)
                        {
                            fileStream.WriteAsync(buffer, 0, bytesRead).Wait();
                            totalRead += bytesRead;

                            // 计算进度
                            if (remoteFileSize != null)
                            {
                                double progress = (double)totalRead / remoteFileSize.Value * 100;
                                string.Format("正在下载，总{0}KB，已下载：{1}KB，进度：{2:F2}%",
                                    (remoteFileSize / 1024), (totalRead / 1024), progress);
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Failures in either request or in the file write are logged with the whole
                // exception and not rethrown, so the caller cannot tell whether the file was
                // written.
                Log.Info(ex);
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Only the client is released; the ServicePointManager settings made in the
            // constructor stay in force for the process.
            client?.Dispose();
        }
        #endregion
    }
}
