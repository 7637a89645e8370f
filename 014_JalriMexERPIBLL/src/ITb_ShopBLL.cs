using JalriMex.ERP.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.ERP.IBLL
{
    /// <summary>
    /// Tb_ShopBLL 接口
    /// </summary>
    public interface ITb_ShopBLL : IBaseBLL
    {
        /// <summary>
        /// GetList
        /// </summary>
        BaseResult GetList(Hashtable ht = null, Boolean SingleOne = false);

        /// <summary>
        /// GetModelById
        /// </summary>
        BaseResult GetModelById();

        /// <summary>
        /// GetListBySql
        /// </summary>
        BaseResult GetListBySql();
    }
}
