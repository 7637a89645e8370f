/*
 * Applies one timeout, in milliseconds, to every request this WebClient creates: Timeout bounds
 * the wait for a response, and for HTTP requests ReadWriteTimeout also bounds each stream read or
 * write.
 */
using System;
using System.Net;

namespace Utility
{
    /// <summary>
    /// 可设置超时的 WebClient
    /// </summary>
    public class NewWebClient : WebClient
    {
        private readonly int _timeout;

        /// <param name="timeout">超时（毫秒）</param>
        public NewWebClient(int timeout)
        {
            _timeout = timeout;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = _timeout;
            // Requests for other schemes get only Timeout.
            if (request is HttpWebRequest http)
            {
                http.ReadWriteTimeout = _timeout;
            }
            return request;
        }
    }
}
