/*
 * A WebClient that sets Timeout, in milliseconds with a default of 2000, on each request it
 * creates.
 */
using System;
using System.Net;

namespace JalriMex.AI
{
    public class WebClientEx : WebClient
    {
        public int Timeout { get; set; } = 2000;
        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest wr = base.GetWebRequest(address);
            wr.Timeout = this.Timeout;

            return wr;
        }
    }
}
