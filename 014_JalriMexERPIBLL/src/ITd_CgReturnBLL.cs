using JalriMex.ERP.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.ERP.IBLL
{
    /// <summary>
    /// Td_CgReturnBLL 接口
    /// </summary>
    public interface ITd_CgReturnBLL : IBaseBLL
    {
        /// <summary>
        /// Add
        /// </summary>
        BaseResult Add(System.Collections.Hashtable ht);

        /// <summary>
        /// CreateDH
        /// </summary>
        BaseResult CreateDH();

        /// <summary>
        /// Delete
        /// </summary>
        BaseResult Delete(System.Collections.Hashtable ht);

        /// <summary>
        /// GetBody
        /// </summary>
        BaseResult GetBody(System.Collections.Hashtable ht);

        /// <summary>
        /// GetHead
        /// </summary>
        BaseResult GetHead(System.Collections.Hashtable ht);

        /// <summary>
        /// Modify
        /// </summary>
        BaseResult Modify(System.Collections.Hashtable ht);

        /// <summary>
        /// Verify
        /// </summary>
        BaseResult Verify(System.Collections.Hashtable ht);
    }
}
