/*
 * Client-side HTTP helpers built on HttpWebRequest. BuildQuery turns a parameter dictionary into a
 * form string sorted by key, and the form-encoded Post sends that string as its body. The JSON
 * Post sends a raw body and logs the URL and the reply through Log. DownLoad streams a response
 * into a local file and reports percentage progress to an optional BackgroundWorker. Before
 * downloading, it keeps or deletes an existing file by comparing its size with the response
 * length. The form Post returns null on any failure, the JSON Post returns the empty string on a
 * WebException, and DownLoad logs and returns false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Web;

/// <summary>
/// HTTP 请求辅助类
/// </summary>
namespace JalriMex.EDI.Utility
{
    /// <summary>
    /// 类名：HttpUtil
    /// 功能：HTTP支持类
    /// 版本：1.0
    /// 最后修改时间：2013-01-28
    /// </summary>
    public class HttpUtil : BaseUtil
    {
        /// <summary>
        /// 生成要请求的数据
        /// </summary>
        /// <param name="parameters">参数</param>
        /// <param name="isUrlEncode">值是否需要URL编码，默认false</param>
        /// <returns>请求字符串</returns>
        public static string BuildQuery(IDictionary<string, string> parameters, bool isUrlEncode = false)
        {
            // Null or empty input yields an empty string rather than throwing.
            if (parameters == null || parameters.Count <= 0)
            {
                return string.Empty;
            }

            // Copying into a SortedDictionary orders the pairs by key with the default string
            // comparer, so the output does not depend on the caller's insertion order; for example
            // {b:2, a:1, c:""} becomes "a=1&b=2".
            var sortedParams = new SortedDictionary<string, string>(parameters);
            var iter = sortedParams.GetEnumerator();

            StringBuilder sb = new StringBuilder();

            while (iter.MoveNext())
            {
                var key = iter.Current.Key;
                var value = iter.Current.Value;

                // Pairs with an empty key or an empty value are dropped entirely, so a dictionary
                // holding only such pairs reaches the length check below with nothing appended.
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    // Every pair is written with a trailing '&'. Only values are URL-encoded; keys
                    // are appended as given.
                    sb.AppendFormat("{0}={1}&", key, isUrlEncode ? HttpUtility.UrlEncode(value) : value);
                }
            }

            if (sb.Length <= 0)
            {
                return string.Empty;
            }

            // Drops the final '&' left by the loop.
            return sb.Remove(sb.Length - 1, 1).ToString();
        }

        /// <summary>
        /// 发送POST请求
        /// </summary>
        /// <param name="url">url 路径</param>
        /// <param name="parameters">请求参数</param>
        /// <param name="timeout">超时时限</param>
        /// <param name="isUrlEncode">是否对请求参数值进行编码</param>
        /// <returns>返回请求结果</returns>
        public static string Post(string url, Dictionary<string, string> parameters, int timeout = 30000, bool isUrlEncode = false)
        {
            String result = String.Empty;

            try
            {
                // This clears the process-wide default proxy, not just this request's, so later
                // WebRequests in the process also connect directly.
                WebRequest.DefaultWebProxy = null;
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new Uri(url));
                request.Proxy = null;
                request.AllowAutoRedirect = false;
                request.Method = "POST";
                request.Timeout = timeout;
                request.ContentType = "application/x-www-form-urlencoded";

                // The body is the BuildQuery string in UTF-8. ContentLength is set from the byte
                // count, which exceeds the character count when values contain non-ASCII text.
                byte[] bytes = Encoding.UTF8.GetBytes(BuildQuery(parameters, isUrlEncode));
                request.ContentLength = bytes.Length; //获得请求流的长度
                // Sends the body without waiting for a 100-Continue reply from the server.
                request.ServicePoint.Expect100Continue = false;

                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(bytes, 0, bytes.Length);
                    reqStream.Close();
                }

                using (HttpWebResponse webResponse = (HttpWebResponse)request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8))
                    {
                        result = reader.ReadToEnd().ToString();
                    }
                }
            }
            catch (Exception)
            {
                // Any failure yields null, including an invalid URL, a timeout, or an error status
                // that makes GetResponse throw, so callers can tell failure apart from an empty
                // body.
                return null;
            }
            return result;
        }

        /// <summary>
        /// POST通讯
        /// </summary>
        /// <param name="httpUrl">对方地址</param>
        /// <param name="jsonData">对方数据</param>
        /// <returns>汇报后返回数据</returns>
        public static string Post(string httpUrl, string jsonData)
        {
            string result = "";
            Log.Debug("     请求报文：" + httpUrl);

            //创建请求对象     
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(httpUrl);
            request.Method = "POST";
            request.ContentType = "application/json";

            //写POST内容     
            byte[] bytes = Encoding.UTF8.GetBytes(jsonData.ToString());
            // The content length is the UTF-8 byte count of the JSON text.
            request.ContentLength = bytes.Length; //获得请求流的长度     

            // The body is written outside the try, so a connection failure here propagates to the
            // caller instead of being logged.
            using (Stream reqStream = request.GetRequestStream())
            {
                reqStream.Write(bytes, 0, bytes.Length);
            }

            //取得回馈资料     
            try
            {
                using (WebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    StreamReader responseStream = new StreamReader(response.GetResponseStream());
                    result = responseStream.ReadToEnd();
                    Log.Debug("     返回报文：" + result);
                }
            }
            catch (WebException ex)
            {
                Log.Error("     调用" + httpUrl + "捕获到异常：" + ex.Message);
                // result is still empty at this point, so a WebException from GetResponse,
                // including an error status, returns an empty string.
                return result;
            }

            return result;
        }

        /// <summary>
        /// 下载数据
        /// </summary>
        /// <param name="uri">文件地址</param>
        /// <param name="fileName">文件路径、名称</param>
        /// <param name="bw"></param>
        /// <returns></returns>
        public static bool DownLoad(string uri, string fileName, BackgroundWorker bw = null)
        {
            try
            {
                // Only URIs that contain "http" somewhere are attempted; null or any other URI
                // returns false without logging.
                if (uri == null || !uri.Contains("http"))
                    return false;
                if (uri.StartsWith("https:", StringComparison.OrdinalIgnoreCase))
                {
                    // The OR adds TLS 1.2 to the protocols already enabled for the whole process
                    // instead of replacing them.
                    ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                }

                Log.Info("下载文件地址：" + uri);

                FileStream fs = null;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                request.KeepAlive = false;
                // This is a process-wide setting and affects every later connection.
                ServicePointManager.DefaultConnectionLimit = 512; //设置最大连接数

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                // An existing file is compared with the response's ContentLength. An equal size
                // counts as already downloaded and returns true without reading the body. A
                // different non-zero size deletes the file, and a zero-length file is kept and
                // appended to.
                if (File.Exists(fileName))
                {
                    fs = new FileStream(fileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    request.Method = "HEAD";
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        FileInfo sourceInfo = new FileInfo(fileName);
                        long localSize = sourceInfo.Length;
                        if (localSize == response.ContentLength)//已经下载好
                        {
                            fs.Close();
                            return true;
                        }
                        else if (localSize > 0 && localSize != response.ContentLength)//如果之前下载过，现在文件已经不对了，重新下载
                        {
                            fs.Close();
                            File.Delete(fileName);
                        }
                    }
                }

                fs = new FileStream(fileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                Stream stream = response.GetResponseStream();
                // Each Read fills at most this 100 MB buffer, and the loop writes whatever count
                // it returns.
                Byte[] buffer = new Byte[1024 * 1024 * 100];

                // 读取响应数据
                int RealReadLen = stream.Read(buffer, 0, buffer.Length);

                //本次总共读取字节，百分比用
                long totalDownloadedByte = 0;
                long totalSize = 0;
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // Progress needs a total size, which is taken only from a 200 OK response.
                    totalSize = response.ContentLength;
                }

                // 读取完毕时RealReadLen为0，while循环结束
                while (RealReadLen > 0)
                {
                    totalDownloadedByte += RealReadLen;

                    //将读到的字节写入文件
                    fs.Write(buffer, 0, RealReadLen);

                    // 继续读取响应数据
                    RealReadLen = stream.Read(buffer, 0, buffer.Length);

                    // Integer percentage of the bytes written so far: for example, 50 MB written
                    // of 200 MB gives 50×100/200 = 25. It is reported after the next read has been
                    // issued.
                    int i = Convert.ToInt32((totalDownloadedByte * 100) / totalSize);
                    if (bw != null) bw.ReportProgress(i, "正在下载更新包......");
                }

                fs.Close(); //必须在关闭Response前关闭文件，否则会导致文件打不开或打开是乱码！！！
                stream.Close();

                //关闭资源
                if (request != null) request.Abort();
                if (response != null) response.Close();
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("下载文件异常：" + ex.Message);
                // Any exception from the request, the file system or the response stream is logged
                // and reported as false.
                return false;
            }
        }
    }
}
