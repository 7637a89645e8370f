using JalriMex.ERP.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.ERP.IBLL
{
    /// <summary>
    /// Tb_PayBLL 接口
    /// </summary>
    public interface ITb_PayBLL : IBaseBLL
    {
        /// <summary>
        /// GetList
        /// </summary>
        BaseResult GetList(Hashtable ht);
    }
}
