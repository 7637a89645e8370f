/*
 * Provides static, blocking HTTP helpers built on WebClient and HttpWebRequest rather than
 * HttpClient: a file download, an XML POST that presents a client certificate, and a JSON POST.
 * Each method builds its own request object, so no connection state is kept between calls. The
 * certificate method changes process-wide ServicePointManager settings, and those settings also
 * govern the HttpClient in HttpClientUtil.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;

namespace JalriMex.CcTool.Utility
{
    public class HttpUtil : BaseUtil
    {
        /// <summary>
        /// 下载文件，成功返回 true
        /// </summary>
        public static bool DownLoad(string url, string fileName)
        {
            // Returns true only if the download finished and the file is on disk; any error is
            // logged and gives false.
            try
            {
                using (var client = new WebClient())
                {
                    client.DownloadFile(url, fileName);
                }
                return File.Exists(fileName);
            }
            catch (Exception ex)
            {
                Log.Info("DownLoad=>" + ex.Message);
                return false;
            }
        }

        public static string HttpWebRequestWithCertificate(string url, string content, string certificatePath, string certPassword)
        {
            GC.Collect();
            string str = string.Empty;
            HttpWebRequest httpWebRequest = null;
            HttpWebResponse httpWebResponse = null;
            try
            {
                // These static settings apply to every later connection in the process: up to 200
                // concurrent connections per host and TLS 1.2 only; the validation handler is
                // added to the shared callback rather than replacing it.
                ServicePointManager.DefaultConnectionLimit = 200;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, error) => { return error == SslPolicyErrors.None; };
                httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "POST";
                httpWebRequest.Timeout = 30 * 1000;
                httpWebRequest.ContentType = "text/xml";
                byte[] bytes = Encoding.UTF8.GetBytes(content);
                httpWebRequest.ContentLength = bytes.Length;
                // The certificate file is opened with the given password and presented during the
                // TLS handshake; a wrong path or password throws into the catch, so the method
                // returns an empty string.
                X509Certificate2 certificate = new X509Certificate2(certificatePath, certPassword);
                httpWebRequest.ClientCertificates.Add(certificate);
                Stream requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(bytes, 0, bytes.Length);
                requestStream.Close();
                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8);
                // Leading and trailing whitespace is trimmed from the reply.
                str = streamReader.ReadToEnd().Trim();
                streamReader.Close();
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs on success and on failure: the response is closed and the request aborted
                // so the connection is not held open.
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                }
                if (httpWebRequest != null)
                {
                    httpWebRequest.Abort();
                }
            }
            // An empty string covers every failure, so it cannot be told apart from an empty
            // reply.
            return str;
        }

        ///<summary>
        /// POST JSON
        /// </summary>
        public static string Post(string httpUrl, string jsonData)
        {
            string str = "";//用于接收返回内容
                //构建请求对像
                Log.Debug("请求报文：" + httpUrl);
            // A null jsonData throws when the body is built, before any request is sent.
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(httpUrl);
            req.Method = "POST";  //协议方式
            req.ContentType = "application/json";
            //使用Stream流写数据
            byte[] buffer = Encoding.UTF8.GetBytes(jsonData.ToString());//转换为二进制数据
            req.ContentLength = buffer.Length;
            // The body is written outside the try, so a failure to connect or write escapes to the
            // caller; only a WebException from reading the response is caught and gives an empty
            // string.
            using (Stream reqstream = req.GetRequestStream())
            {
                reqstream.Write(buffer, 0, buffer.Length);
            }

            //如果成功输出返回信息,否则输出异常
            try
            {
                using (var response = req.GetResponse() as HttpWebResponse)
                {
                    // The reply is URL-decoded before it is returned, so a '+' becomes a space and
                    // percent sequences become characters.
                    str = HttpUtility.UrlDecode(new StreamReader(response.GetResponseStream(), Encoding.UTF8).ReadToEnd());
                }
            }
            catch (System.Net.WebException e)
            {
                Log.Error("HttpUtil=>PostJson=>WebException：" + e.Message);
                return str;
            }

            return str;
        }

    }
}
