/*
 * Returns every locally stored user in a BaseResult. The ht argument is not read, and any
 * exception becomes a failed result whose message starts with "Exception=>".
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.IDAL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System;
using System.Collections;


namespace JalriMex.ERP.BLL
{
    /// <summary>
    ///  用户处理类
    /// </summary>    
    public class Tb_UserBLL : BaseBLL, ITb_UserBLL
    {        
        /// <summary>
        /// 得到用户
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult GetList(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            try
            {
                var submitResult = DAL.QueryList<Tb_User>();                
                    result.Success = true;
                    result.Data = submitResult;                
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("Exception=>" + ex.Message);
            }
            return result;
        }        
    }
}
