/*
 * Fetches the product list from a server set in the "Product" ini section through one
 * stored-procedure call. GetList first makes sure a user id exists, calling GetToken to log in and
 * store id_user and id_gsjg in the ini file. It then reads one-time query options from the ini,
 * clears them, and posts the query. The rList in the response becomes the result data, with each
 * empty barcode filled from bm.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalriMex.CcTool.BLL
{
    public class Tb_Shopsp_CyCyvibexBLL : BaseBLL, IGetItemBaseBLL
    {
        /// <summary>
        /// 获取商品资料
        /// </summary>
        /// <returns>Result</returns>
        public BaseResult GetList()
        {
            BaseResult br = new BaseResult();
            List<Tb_Shopsp> list = new List<Tb_Shopsp>();
            try
            {
                string Server = BaseUtil.ini.GetValue("Product", "Server");
                string id_user = BaseUtil.ini.GetValue("Product", "id_user");

                // GetToken logs and swallows its exceptions and stores nothing when the login
                // fails. The value read again below can therefore still be empty, and it is then
                // sent as it is.
                if (string.IsNullOrEmpty(id_user)) GetToken();
                id_user = BaseUtil.ini.GetValue("Product", "id_user");
                string Shop = BaseUtil.ini.GetValue("Product", "Shop");
                // TryParse leaves 0 when a key is missing or is not a number. A pageSize of zero
                // or less becomes 999999.
                int.TryParse(BaseUtil.ini.GetValue("Product", "page"), out int page);
                int.TryParse(BaseUtil.ini.GetValue("Product", "pageSize"), out int pageSize);
                if (pageSize <= 0) pageSize = 999999;
                string sptype = BaseUtil.ini.GetValue("Product", "sptype");//i,0=商品本身 1=稿件 
                string bms = BaseUtil.ini.GetValue("Product", "bms");
                string compoundquery = BaseUtil.ini.GetValue("Product", "compoundquery");
                // query1 packs the options as key:value pairs separated by pipes. For example,
                // page 0 and pageSize 20 give "page:0|pageSize:20|id_gsjg:" followed by the shop
                // code and the remaining keys.
                string query1 = string.Format("page:{0}|pageSize:{1}|id_gsjg:{2}|id_spfl:-1|sptype:{3}|bms:{4}|compoundquery:{5}",
                    page, pageSize, Shop, sptype, bms, compoundquery);

                //清除掉
                BaseUtil.ini.SetValue("Product", "page", null);
                // These options apply to one request only. They are cleared right after being
                // read, so the next GetList falls back to the defaults unless they are set again.
                BaseUtil.ini.SetValue("Product", "pageSize", null);
                BaseUtil.ini.SetValue("Product", "sptype", null);
                BaseUtil.ini.SetValue("Product", "bms", null);
                BaseUtil.ini.SetValue("Product", "compoundquery", null);

                // The page and pageSize entries here are fixed values, separate from the ones
                // packed into query1.
                Dictionary<string, string> dic = new Dictionary<string, string>
                {
                    {"proc_name", "p_web_sp_dzc_query"},
                    {"id_user",  id_user},
                    { "query1",  query1},
                    { "id_gsjg", Shop},
                    { "id_spfl", "-1" },
                    { "page","0"},
                    { "pageSize","9999999"}
                };
                br = DoPost(Server + ApiUrl.ExternalService_GetItemData, dic);
                if (br.Success)
                {
                    var result = new
                    {
                        rList = list,
                        msg = ""
                    };
                    result = JsonConvert.DeserializeAnonymousType(string.Format("{0}", br.Data), result);
                    foreach (Tb_Shopsp item in result.rList)
                    {
                        // An empty barcode is filled with bm, so every item has a barcode unless
                        // both fields are empty.
                        if (string.IsNullOrEmpty(item.barcode))
                            item.barcode = item.bm;
                    }
                    br.Data = result.rList;
                    br.Success = true;
                    return br;
                }
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
                br.Success = false;
                br.Message.Add(ex.Message);
            }
            return br;
        }

        /// <summary>
        /// 获取token
        /// </summary>
        private void GetToken()
        {
            try
            {
                string Server = BaseUtil.ini.GetValue("Product", "Server");
                string username = BaseUtil.ini.GetValue("Product", "username");
                string password = BaseUtil.ini.GetValue("Product", "Password");
                string BmShop = BaseUtil.ini.GetValue("Product", "Shop");
                string pwd = string.Empty;
                // The first three characters of the stored password are removed and the rest is
                // decrypted. The result is then hashed with Md5 before it is sent.
                if (!string.IsNullOrWhiteSpace(password) && password.Length > 3)
                {
                    pwd = EncryptUtil.MD5Decrypt(password.Remove(0, 3));
                }
                Dictionary<string, string> dic = new Dictionary<string, string>
                {
                    {"username", username}, {"password", EncryptUtil.Md5(pwd)}
                };
                BaseResult br = DoPost(Server + ApiUrl.ExternalService_GetUserInfo, dic, true);
                if (br.Success)
                {
                    var results = new
                    {
                        id_user = "",
                        id_gsjg = "",
                        shopList = new[] { new { id = "", name = "", bm = "" } }
                    };
                    results = JsonConvert.DeserializeAnonymousType(string.Format("{0}", br.Data), results);
                    BaseUtil.ini.SetValue("Product", "id_user", results.id_user);
                    string id_gsjg = results.id_gsjg;
                    // When a shop code is set, id_gsjg becomes the id of the shop whose bm matches
                    // it, or null when no shop matches. Without a shop code, the account's own
                    // id_gsjg is kept.
                    if (!string.IsNullOrEmpty(BmShop))
                    {
                        id_gsjg = results.shopList.FirstOrDefault(t => t.bm == BmShop)?.id;
                    }
                    BaseUtil.ini.SetValue("Product", "id_gsjg", id_gsjg);
                }
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
            }
        }
    }
}
