using JalriMex.ERP.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.ERP.IBLL
{
    /// <summary>
    /// Tb_User_ShopBLL 接口
    /// </summary>
    public interface ITb_User_ShopBLL : IBaseBLL
    {
        /// <summary>
        /// GetList
        /// </summary>
        BaseResult GetList(Hashtable ht);

        /// <summary>
        /// GetListBySql
        /// </summary>
        BaseResult GetListBySql();
    }
}
