using JalriMex.ERP.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.ERP.IBLL
{
    /// <summary>
    /// Td_CgOrderBLL 接口
    /// </summary>
    public interface ITd_CgOrderBll : IBaseBLL
    {
        /// <summary>
        /// CreateDH
        /// </summary>
        BaseResult CreateDH();

        /// <summary>
        /// Add
        /// </summary>
        BaseResult Add(Hashtable ht);

        /// <summary>
        /// GetBody
        /// </summary>
        BaseResult GetBody(Hashtable ht);

        /// <summary>
        /// GetHead
        /// </summary>
        BaseResult GetHead(Hashtable ht);

        /// <summary>
        /// Invalid
        /// </summary>
        BaseResult Invalid(Hashtable ht);

        /// <summary>
        /// Modify
        /// </summary>
        BaseResult Modify(Hashtable ht);

        /// <summary>
        /// Verify
        /// </summary>
        BaseResult Verify(Hashtable ht);

        /// <summary>
        /// Delete
        /// </summary>
        BaseResult Delete(Hashtable ht);
    }
}
