using JalriMex.ERP.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.ERP.IBLL
{
    /// <summary>
    /// HttpBLL 接口
    /// </summary>
    public interface IHttpBLL : IBaseBLL
    {
        /// <summary>
        /// HttpListener
        /// </summary>
        void HttpListener(string ip);
    }
}
