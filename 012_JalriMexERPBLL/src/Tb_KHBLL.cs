/*
 * Lists Tb_KH rows through DAL inside a BaseResult, reporting any exception as a failed result
 * carrying its message instead of throwing.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.ERP.BLL
{
    public class Tb_KHBLL : BaseBLL, ITb_KHBLL
    {
        /// <summary>
        /// 客户发货、线上开单-客户信息列表
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult GetList(Hashtable ht)
        {
            var br = new BaseResult();
            try
            {
                // The Hashtable is passed straight to DAL.QueryList as the filter. There is no
                // master-user restriction here, unlike Tb_GysBLL.GetList.
                IEnumerable<Tb_KH> khList = DAL.QueryList<Tb_KH>(ht);
                br.Success = true;
                br.Data = khList;
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + ex.Message);
            }
            return br;
        }
    }
}
