using JalriMex.ERP.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.ERP.IBLL
{
    /// <summary>
    /// Tb_KHBLL 接口
    /// </summary>
    public interface ITb_KHBLL : IBaseBLL
    {
        /// <summary>
        /// GetList
        /// </summary>
        BaseResult GetList(Hashtable ht);
    }
}
