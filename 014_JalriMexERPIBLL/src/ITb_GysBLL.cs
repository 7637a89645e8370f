using JalriMex.ERP.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace JalriMex.ERP.IBLL
{
    /// <summary>
    /// Tb_GysBLL 接口
    /// </summary>
    public interface ITb_GysBLL : IBaseBLL
    {
        /// <summary>
        /// GetList
        /// </summary>
        BaseResult GetList(Hashtable ht);

        /// <summary>
        /// GetItem
        /// </summary>
        BaseResult GetItem(string id);

        /// <summary>
        /// Add
        /// </summary>
        BaseResult Add(TbGysDto model);

        /// <summary>
        /// Edit
        /// </summary>
        BaseResult Edit(TbGysDto model);

        /// <summary>
        /// Delete
        /// </summary>
        BaseResult Delete(TbGysDto model);

        /// <summary>
        /// GetFlList
        /// </summary>
        BaseResult GetFlList(Hashtable param);

        /// <summary>
        /// DownLoadItem
        /// </summary>
        BaseResult DownLoadItem();
    }
}
