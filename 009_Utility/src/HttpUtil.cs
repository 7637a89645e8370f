/*
 * Wraps HttpWebRequest and HttpClient for form posts, JSON posts, file downloads and image
 * downloads. Form posts flow from Post or Post_KeepAlive through BuildQuery into PostForm. JSON
 * posts go through PostJson, and Post<T> adds a deviceNo header and JSON deserialisation. Errors
 * are logged to the SYSLOG logger rather than thrown, and each method signals failure differently:
 * the form posts return null, JSON Post returns "", Post<T> returns default, DownLoads returns
 * false and the image download returns an unsuccessful BaseResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using log4net;
using Model;
using static Model.Enums;

namespace Utility
{
    /// <summary>
    /// HTTP 请求辅助类
    /// </summary>
    public class HttpUtil
    {
        private static readonly ILog Log = LogManager.GetLogger("SYSLOG");

        /// <summary>
        /// 生成要请求的数据：按键排序的 key=value&amp;...，空键或空值的项不出现
        /// </summary>
        /// <param name="parameters">参数</param>
        /// <param name="isUrlEncode">值是否需要URL编码，默认false</param>
        /// <returns>请求字符串</returns>
        public static string BuildQuery(IDictionary<string, string> parameters, bool isUrlEncode = false)
        {
            // A null or empty dictionary returns an empty string, so PostForm then sends an empty
            // body.
            if (parameters == null || parameters.Count <= 0)
            {
                return string.Empty;
            }

            // The ordinal sort orders keys by character code, so uppercase comes before lowercase:
            // {"b":"2","A":"1","a":"3"} gives "A=1&a=3&b=2".
            var sortedParams = new SortedDictionary<string, string>(parameters, StringComparer.Ordinal);
            StringBuilder sb = new StringBuilder();
            foreach (var item in sortedParams)
            {
                // A parameter with an empty value is dropped entirely, not sent as "key=".
                if (!string.IsNullOrEmpty(item.Key) && !string.IsNullOrEmpty(item.Value))
                {
                    // Only values are URL-encoded, never keys. HttpUtility.UrlEncode turns a space
                    // into '+'.
                    sb.AppendFormat("{0}={1}&", item.Key, isUrlEncode ? HttpUtility.UrlEncode(item.Value) : item.Value);
                }
            }
            // Every entry was skipped, so there is no trailing '&' to strip.
            if (sb.Length <= 0)
            {
                return string.Empty;
            }
            // This strips the '&' that was appended after the last pair.
            return sb.Remove(sb.Length - 1, 1).ToString();
        }

        /// <summary>
        /// 发送表单POST请求，失败返回 null
        /// </summary>
        /// <param name="url">url 路径</param>
        /// <param name="parameters">请求参数</param>
        /// <param name="timeout">超时时限（毫秒）</param>
        /// <param name="isUrlEncode">是否对请求参数值进行编码</param>
        /// <param name="contentType">请求内容类型，空为 application/x-www-form-urlencoded</param>
        /// <param name="headers">附加请求头</param>
        /// <returns>返回请求结果</returns>
        public static string Post(string url, Dictionary<string, string> parameters, int timeout = 30000, bool isUrlEncode = false, string contentType = null, Dictionary<string, string> headers = null)
        {
            return PostForm(url, parameters, timeout, isUrlEncode, false, contentType, headers);
        }

        /// <summary>
        /// 以长连接发送表单POST请求，失败返回 null
        /// </summary>
        public static string Post_KeepAlive(string url, Dictionary<string, string> parameters, int timeout = 30000, bool isUrlEncode = false)
        {
            return PostForm(url, parameters, timeout, isUrlEncode, true, null, null);
        }

        private static string PostForm(string url, Dictionary<string, string> parameters, int timeout, bool isUrlEncode, bool keepAlive, string contentType, Dictionary<string, string> headers)
        {
            try
            {
                // new Uri throws on a malformed URL, and the catch returns null.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));
                // A null Proxy bypasses the system proxy, so the request goes straight to the
                // host.
                request.Proxy = null;
                request.AllowAutoRedirect = false;
                request.Method = "POST";
                // Timeout covers getting the request stream and the response, and ReadWriteTimeout
                // covers stream reads and writes. The default of 30000 ms is 30 seconds.
                request.Timeout = timeout;
                request.ReadWriteTimeout = timeout;
                request.KeepAlive = keepAlive;
                request.ContentType = string.IsNullOrEmpty(contentType) ? "application/x-www-form-urlencoded" : contentType;
                // The body goes out immediately instead of waiting for a 100 Continue reply. The
                // setting lives on the ServicePoint shared by requests to the same host.
                request.ServicePoint.Expect100Continue = false;
                if (headers != null)
                {
                    foreach (var header in headers)
                    {
                        // Setting through the indexer replaces any header with the same name.
                        // Restricted headers such as Content-Type throw here, and the method then
                        // returns null.
                        request.Headers[header.Key] = header.Value;
                    }
                }

                // The body is always UTF-8, and ContentLength counts bytes, not characters:
                // "name=张" is 8 bytes.
                byte[] bytes = Encoding.UTF8.GetBytes(BuildQuery(parameters, isUrlEncode));
                request.ContentLength = bytes.Length;
                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(bytes, 0, bytes.Length);
                }

                // GetResponse throws WebException for error statuses such as 404 or 500, so those
                // return null, not the error body.
                using (HttpWebResponse webResponse = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                Log.Error("     调用" + url + "捕获到异常：" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// POST通讯（JSON），失败返回空串
        /// </summary>
        /// <param name="httpUrl">对方地址</param>
        /// <param name="jsonData">对方数据</param>
        /// <returns>汇报后返回数据</returns>
        public static string Post(string httpUrl, string jsonData)
        {
            // Delegates with no extra headers, so failures surface as "".
            return PostJson(httpUrl, jsonData, null);
        }

        /// <summary>
        /// POST通讯（JSON），请求头带设备号 deviceNo，返回结果反序列化为 T；失败返回 default
        /// </summary>
        public static T Post<T>(string httpUrl, string jsonData, string deviceNo)
        {
            var headers = new Dictionary<string, string>();
            // The deviceNo header is sent only when a device number is given. Otherwise the
            // request is identical to the plain JSON Post.
            if (!string.IsNullOrEmpty(deviceNo))
            {
                headers.Add("deviceNo", deviceNo);
            }
            string result = PostJson(httpUrl, jsonData, headers);
            // A failed request and a genuinely empty response body both end as default(T).
            if (string.IsNullOrEmpty(result))
            {
                return default(T);
            }
            try
            {
                // A body that Json.NET cannot map to T is logged and also yields default(T).
                return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(result);
            }
            catch (Exception ex)
            {
                Log.Error("     解析" + httpUrl + "返回报文异常：" + ex.Message);
                return default(T);
            }
        }

        private static string PostJson(string httpUrl, string jsonData, Dictionary<string, string> headers)
        {
            // Starting from "" means every failure path returns an empty string.
            string result = "";
            try
            {
                // Unlike PostForm, no timeout is set here, so HttpWebRequest's 100-second default
                // applies.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(httpUrl);
                request.Method = "POST";
                request.ContentType = "application/json";
                if (headers != null)
                {
                    foreach (var header in headers)
                    {
                        request.Headers[header.Key] = header.Value;
                    }
                }
                // A null jsonData sends an empty body.
                byte[] bytes = Encoding.UTF8.GetBytes(jsonData ?? "");
                request.ContentLength = bytes.Length;
                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(bytes, 0, bytes.Length);
                }
                using (WebResponse response = request.GetResponse())
                using (StreamReader responseStream = new StreamReader(response.GetResponseStream()))
                {
                    result = responseStream.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                Log.Error("     调用" + httpUrl + "捕获到异常：" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 下载文件，已下载完整的文件不再下载
        /// </summary>
        /// <param name="uri">文件地址</param>
        /// <param name="fileName">文件路径、名称</param>
        /// <param name="bw">报告进度</param>
        /// <returns>是否成功</returns>
        public static bool DownLoads(string uri, string fileName, BackgroundWorker bw = null)
        {
            try
            {
                // The check only looks for "http" anywhere in the string. A URI without it returns
                // false without any request.
                if (uri == null || !uri.Contains("http"))
                    return false;
                if (uri.StartsWith("https:", StringComparison.OrdinalIgnoreCase))
                {
                    // This ORs TLS 1.2 into the process-wide protocol setting, keeping the
                    // existing flags and affecting every later request.
                    ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                }
                Log.Info("下载文件地址：" + uri);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                request.KeepAlive = false;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // ContentLength is -1 when the server sends no length. That disables both the
                    // skip check and progress reporting.
                    long totalSize = response.ContentLength;
                    if (File.Exists(fileName))
                    {
                        // An existing file is kept only when its size matches a known, positive
                        // length. Otherwise it is deleted and downloaded again. The response is
                        // already open at this point even when the download is skipped.
                        if (totalSize > 0 && new FileInfo(fileName).Length == totalSize)
                        {
                            return true;
                        }
                        File.Delete(fileName);
                    }
                    string dir = Path.GetDirectoryName(fileName);
                    // Missing parent folders are created so the FileStream can be opened.
                    if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    using (Stream stream = response.GetResponseStream())
                    using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                    {
                        // The file is copied in 80 KB chunks, and each chunk is written before the
                        // next read.
                        byte[] buffer = new byte[81920];
                        long downloaded = 0;
                        int read;
                        while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            fs.Write(buffer, 0, read);
                            downloaded += read;
                            if (bw != null && totalSize > 0)
                            {
                                // Progress is an integer percentage: 40960 of 81920 bytes reports
                                // 50. The BackgroundWorker must have WorkerReportsProgress set.
                                // Otherwise ReportProgress throws, the method returns false and
                                // the partial file remains.
                                bw.ReportProgress(Convert.ToInt32(downloaded * 100 / totalSize), "正在下载......");
                            }
                        }
                    }
                }
                // An empty response body still counts as success and leaves an empty file.
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("下载文件异常：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 下载图片到本地文件。地址不存在(404)时 Level 为 NeedNotTip（无须重新下载）。
        /// </summary>
        public static async Task<BaseResult> DownloadImageWithHttpClient(string url, string filePath)
        {
            // The result starts as a failure, so every path that misses the Success assignment
            // reports failure.
            BaseResult result = new BaseResult() { Success = false };
            try
            {
                // A null url throws here, and the catch records the exception message.
                if (url.StartsWith("https:", StringComparison.OrdinalIgnoreCase))
                {
                    ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                }
                // Each call creates its own HttpClient with a 30-second timeout. A timeout
                // surfaces as an exception and ends in the catch.
                using (HttpClient client = new HttpClient() { Timeout = TimeSpan.FromSeconds(30) })
                using (HttpResponseMessage response = await client.GetAsync(url).ConfigureAwait(false))
                {
                    // A 404 is the only failure marked NeedNotTip. Any other non-success status
                    // records its numeric code, such as "下载失败：500".
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        result.Level = ErrorLevel.NeedNotTip;
                        result.Message.Add("图片不存在");
                        return result;
                    }
                    if (!response.IsSuccessStatusCode)
                    {
                        result.Message.Add("下载失败：" + (int)response.StatusCode);
                        return result;
                    }
                    // The whole image is buffered in memory before writing, and File.WriteAllBytes
                    // overwrites any existing file.
                    byte[] data = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    string dir = Path.GetDirectoryName(filePath);
                    if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    File.WriteAllBytes(filePath, data);
                    result.Success = true;
                }
            }
            catch (Exception ex)
            {
                result.Message.Add(ex.Message);
            }
            return result;
        }
    }
}
