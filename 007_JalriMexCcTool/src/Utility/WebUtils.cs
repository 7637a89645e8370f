/*
 * Sends a URL-encoded form by POST and returns the response body, read as UTF-8.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// 表单方式的 HTTP 请求
    /// </summary>
    public class WebUtils
    {
        /// <summary>
        /// POST 表单参数，返回响应文本
        /// </summary>
        public string DoPost(string url, IDictionary<string, string> parameters, int timeout)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            // The timeout is in milliseconds.
            req.Timeout = timeout;
            req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            StringBuilder sb = new StringBuilder();
            foreach (var p in parameters)
            {
                if (sb.Length > 0) sb.Append("&");
                // Only values are encoded, and null becomes empty, so {a:"x y", b:null} gives
                // a=x+y&b=. Keys are sent as given, in the dictionary's enumeration order.
                sb.Append(p.Key + "=" + HttpUtility.UrlEncode(p.Value ?? "", Encoding.UTF8));
            }
            byte[] data = Encoding.UTF8.GetBytes(sb.ToString());
            using (Stream s = req.GetRequestStream())
            {
                s.Write(data, 0, data.Length);
            }
            // GetResponse throws WebException for error status codes, so only successful responses
            // reach the reader.
            using (HttpWebResponse rsp = (HttpWebResponse)req.GetResponse())
            using (StreamReader reader = new StreamReader(rsp.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
