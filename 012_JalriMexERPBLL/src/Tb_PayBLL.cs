/*
 * Loads all Tb_Pay rows through DAL.QueryList with a null filter and returns them as Data of a
 * successful BaseResult; any exception instead clears Message, sets Success false and adds a
 * single "Exception=>" text.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.ERP.BLL
{
    public class Tb_PayBLL : BaseBLL, ITb_PayBLL
    {
        public BaseResult GetList(Hashtable ht)
        {
            BaseResult result = new BaseResult();

            try
            {

                IEnumerable<Tb_Pay> items = DAL.QueryList<Tb_Pay>(null);
                result.Success = true;
                result.Data = items;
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
