/*
 * Reads user-to-shop data from the local store. GetList returns Tb_User_Shop rows, with the
 * caller's Hashtable as the filter. GetListBySql returns the Tb_Shop rows linked to the session's
 * Id_user. Any exception is caught and returned as a failed result with an "Exception=>" message.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.IDAL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System;
using System.Collections;
using System.Linq;


namespace JalriMex.ERP.BLL.User
{
    /// <summary>
    /// 用户门店处理类
    /// </summary>    
    public class Tb_User_ShopBLL : BaseBLL, ITb_User_ShopBLL
    {
        /// <summary>
        /// 得到用户门店列表
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult GetList(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            try
            {
                // ht is handed unchanged to QueryList as its filter argument.
                var submitResult = DAL.QueryList<Tb_User_Shop>(ht);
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

        /// <summary>
        /// 得到用户门店列表
        /// </summary>
        /// <returns></returns>
        public BaseResult GetListBySql()
        {
            BaseResult result = new BaseResult();
            try
            {
                // This query keeps only shops whose flag_delete is 0.
                string sql = "SELECT shop.* FROM tb_user_shop  vs, tb_shop shop WHERE vs.id_shop = shop.id AND vs.id_user =@id_user and shop.flag_delete=0";
                // Returns shop records rather than link records. ToList runs the query inside the
                // try, so errors raised while reading the rows are caught here.
                var submitResult = DAL.QueryList<Tb_Shop>(sql, new { id_user = Id_user }).ToList();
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
