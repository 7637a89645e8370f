using JalriMex.ERP.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.ERP.IBLL
{
    /// <summary>
    /// Td_CgBLL 接口
    /// </summary>
    public interface ITd_CgBLL : IBaseBLL
    {
        /// <summary>
        /// GetHead
        /// </summary>
        BaseResult GetHead(Hashtable ht);

        /// <summary>
        /// GetBody
        /// </summary>
        BaseResult GetBody(Hashtable ht);

        /// <summary>
        /// Add
        /// </summary>
        BaseResult Add(Hashtable ht);

        /// <summary>
        /// Modify
        /// </summary>
        BaseResult Modify(Hashtable ht);

        /// <summary>
        /// Verify
        /// </summary>
        BaseResult Verify(Hashtable ht);

        /// <summary>
        /// Invalid
        /// </summary>
        BaseResult Invalid(Hashtable ht);

        /// <summary>
        /// GetOrderHead
        /// </summary>
        BaseResult GetOrderHead(Hashtable ht);

        /// <summary>
        /// GetOrderBody
        /// </summary>
        BaseResult GetOrderBody(Hashtable ht);

        /// <summary>
        /// CreateDH
        /// </summary>
        BaseResult CreateDH();
    }
}
