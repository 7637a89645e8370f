using JalriMex.ERP.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.ERP.IBLL
{
    /// <summary>
    /// pubSyncServBLL 接口
    /// </summary>
    public interface IpubSyncServBLL : IBaseBLL
    {
        /// <summary>
        /// GetMcById<T>
        /// </summary>
        T GetMcById<T>(string id);

        /// <summary>
        /// GetNameById
        /// </summary>
        string GetNameById(string id, string name, string tablename);

        /// <summary>
        /// GetParmValue
        /// </summary>
        string GetParmValue(string parmcode);

        /// <summary>
        /// GetParmShopValue
        /// </summary>
        string GetParmShopValue(string parmcode);

        /// <summary>
        /// CreateCgDH
        /// </summary>
        BaseResult CreateCgDH();

        /// <summary>
        /// GetPrintTemplate
        /// </summary>
        BaseResult GetPrintTemplate(int flag_style);

        /// <summary>
        /// DownPaintTemplate
        /// </summary>
        bool DownPaintTemplate(PrintTemplate template, string fileName);
    }
}
