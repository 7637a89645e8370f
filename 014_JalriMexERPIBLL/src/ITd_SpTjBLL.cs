using JalriMex.ERP.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.ERP.IBLL
{
    /// <summary>
    /// Td_SpTjBLL 接口
    /// </summary>
    public interface ITd_SpTjBLL : IBaseBLL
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
        /// GetBodyForWsc
        /// </summary>
        BaseResult GetBodyForWsc(Hashtable ht);

        /// <summary>
        /// Add
        /// </summary>
        BaseResult Add(Hashtable ht);

        /// <summary>
        /// AddForWsc
        /// </summary>
        BaseResult AddForWsc(Hashtable ht);

        /// <summary>
        /// CreateDH
        /// </summary>
        BaseResult CreateDH();
    }
}
