/*
 * Reads shop records from the local store and wraps them in a BaseResult: every shop, the shop
 * matching the session's Id_shop, or the shops linked to the session's Id_user through
 * tb_user_shop. Each method catches any exception and returns a failed result whose only message
 * is the exception text prefixed with "Exception=>".
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.IDAL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System;
using System.Collections;
using System.Linq;


namespace JalriMex.ERP.BLL
{
    /// <summary>
    ///  门店处理类
    /// </summary>    
    public class Tb_ShopBLL : BaseBLL, ITb_ShopBLL
    {
        /// <summary>
        /// 得到门店列表
        /// </summary>
        /// <param name="ht"></param>
        /// <param name="SingleOne"></param>
        /// <returns></returns>
        public BaseResult GetList(Hashtable ht, Boolean SingleOne = false)
        {
            BaseResult result = new BaseResult();
            try
            {
                // The ht argument is not read, so every Tb_Shop row is loaded. With SingleOne set,
                // Data is just the first row, or null when the table is empty.
                var submitResult = DAL.QueryList<Tb_Shop>();
                if (SingleOne)
                {
                    result.Success = true;
                    result.Data = submitResult.FirstOrDefault();
                }
                else
                {
                    result.Success = true;
                    result.Data = submitResult;
                }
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
        /// 得到门店
        /// </summary>
        /// <returns></returns>
        public BaseResult GetModelById()
        {
            BaseResult result = new BaseResult();
            try
            {
                // Filters on id equal to Id_shop but still returns the query's collection, not a
                // single shop object.
                var submitResult = DAL.QueryList<Tb_Shop>(new Hashtable {

                    { "id",Id_shop}
                });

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
        /// 得到门店列表SQL
        /// </summary>
        /// <returns></returns>
        public BaseResult GetListBySql()
        {
            BaseResult result = new BaseResult();
            try
            {
                // The user id goes in through the @id_user parameter. Unlike
                // Tb_User_ShopBLL.GetListBySql, this query does not exclude shops by flag_delete.
                string sql = "SELECT shop.* FROM tb_user_shop  vs, tb_shop shop WHERE vs.id_shop = shop.id AND vs.id_user =@id_user";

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
