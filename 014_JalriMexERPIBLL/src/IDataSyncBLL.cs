using JalriMex.ERP.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace JalriMex.ERP.IBLL
{
    /// <summary>
    /// DataSyncBLL 接口
    /// </summary>
    public interface IDataSyncBLL : IBaseBLL
    {
        /// <summary>
        /// Get
        /// </summary>
        BaseResult Get(Hashtable ht, BackgroundWorker bw = null, string appointItem = null);

        /// <summary>
        /// GetOne
        /// </summary>
        BaseResult GetOne(BackgroundWorker bw);

        /// <summary>
        /// PackAgeInit
        /// </summary>
        BaseResult PackAgeInit(BackgroundWorker bw = null, bool init = false);
    }
}
