/*
 * Loads a shop's product list from a cloud POS service through signed HTTP POSTs. GetList reads
 * the domain, master-user id and shop id from the "Product" ini section. If any of them is
 * missing, it calls Connection, which logs in with the stored username, password and shop code and
 * writes all three values back to the ini file. GetListData then asks for products again and
 * again, each time passing the largest nlast received so far, and adds each page to one list until
 * the service returns an empty page. The ini file is the only state the two steps share, so
 * products can be fetched only after Connection has stored the ids.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalriMex.CcTool.BLL
{
    public class Tb_Shopsp_APIBLL : BaseBLL, IGetItemBaseBLL
    {
        /// <summary>
        /// 获取商品资料
        /// </summary>
        /// <returns>Result</returns>
        public BaseResult GetList()
        {
            // Success starts true, but it does not last: Connection replaces this object when a
            // login happens, and GetListData overwrites Success and Data with every page's result.
            BaseResult br = new BaseResult
            {
                Success = true
            };
            List<Tb_Shopsp> list = new List<Tb_Shopsp>();
            try
            {
                string yunpos_domain = BaseUtil.ini.GetValue("Product", "yunpos_domain");
                string yunpos_id_masteruser = BaseUtil.ini.GetValue("Product", "yunpos_id_masteruser");
                string yunpos_id_shop = BaseUtil.ini.GetValue("Product", "yunpos_id_shop");
                //重新连接
                if ((string.IsNullOrEmpty(yunpos_domain)) || (string.IsNullOrEmpty(yunpos_id_masteruser)) || (string.IsNullOrEmpty(yunpos_id_shop)))
                {
                    // Connection returns success at once when all three values exist. Here at
                    // least one is missing, so it performs a login, and on failure its result and
                    // message are returned unchanged.
                    br = Connection();
                    if (!br.Success) return br;
                    // The values are read again because Connection only saves them to the ini file
                    // and does not return them.
                    yunpos_domain = BaseUtil.ini.GetValue("Product", "yunpos_domain");
                    yunpos_id_masteruser = BaseUtil.ini.GetValue("Product", "yunpos_id_masteruser");
                    yunpos_id_shop = BaseUtil.ini.GetValue("Product", "yunpos_id_shop");
                }

                // A cursor of 0 starts the listing from the beginning. Each later call passes the
                // highest nlast already received.
                long nlast = 0; // 上次获取到的最商品大品号
                GetListData(br, yunpos_id_masteruser, yunpos_id_shop, yunpos_domain, ref list, nlast);
                // When paging succeeds, Data is replaced by the accumulated list, so the raw
                // response of the last, empty page is thrown away.
                if (br.Success || (br.Data != null))
                {
                    br.Data = list;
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
        /// 连接
        /// </summary>
        /// <returns>Result</returns>
        public BaseResult Connection()
        {
            BaseResult br = new BaseResult();
            try
            {
                // If all three values are already stored, an earlier login has succeeded, and the
                // else branch returns success without sending any request.
                string yunpos_domain = BaseUtil.ini.GetValue("Product", "yunpos_domain");
                string yunpos_id_masteruser = BaseUtil.ini.GetValue("Product", "yunpos_id_masteruser");
                string yunpos_id_shop = BaseUtil.ini.GetValue("Product", "yunpos_id_shop");
                // 获取云域名地址
                if ((string.IsNullOrEmpty(yunpos_domain)) || (string.IsNullOrEmpty(yunpos_id_masteruser)) || (string.IsNullOrEmpty(yunpos_id_shop)))
                {
                    if (string.IsNullOrEmpty(yunpos_domain))
                    {
                        // Only the domain gets a default. The two ids can come only from the login
                        // response.
                        yunpos_domain = "app.service.example";
                        BaseUtil.ini.SetValue("Product", "yunpos_domain", yunpos_domain);
                    }
                    string yunpos_id_user = BaseUtil.ini.GetValue("Product", "Username");
                    string yunpos_password = BaseUtil.ini.GetValue("Product", "Password");
                    string yunpos_bm = BaseUtil.ini.GetValue("Product", "Shop");
                    string pwd = string.Empty;
                    // The stored password has a three-character prefix that is removed before
                    // MD5Decrypt. A blank value, or one of three characters or fewer, gives an
                    // empty password.
                    if (!string.IsNullOrWhiteSpace(yunpos_password) && yunpos_password.Length > 3)
                    {
                        pwd = EncryptUtil.MD5Decrypt(yunpos_password.Remove(0, 3));
                    }
                    Dictionary<string, string> dic = new Dictionary<string, string>
                    {
                        {"username", yunpos_id_user}, {"password", pwd}, {"bm", yunpos_bm}, {"date_now",DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss")}
                    };
                    // The signature covers the username, password, shop code and timestamp. The
                    // sign entry is added afterwards, so it is not part of its own input, and the
                    // timestamp makes each signature different.
                    string Sign = SignUtil.SignRequest(dic, Global.SignKey);
                    dic.Add("sign", Sign);
                    if (!yunpos_domain.Contains("http")) yunpos_domain = "http://" + yunpos_domain;
                    br = DoPost(yunpos_domain + ApiUrl.GetUserInfo, dic);
                    if (br.Success)
                    {
                        // 获取用户信息
                        var result = new
                        {
                            id_masteruser = "",
                            id_shop = "",
                            yunpos_domain = ""
                        };
                        // The response data is turned into a string and parsed. The domain it
                        // returns replaces the one used for the login.
                        result = JsonConvert.DeserializeAnonymousType(string.Format("{0}", br.Data), result);
                        yunpos_id_masteruser = result.id_masteruser;
                        yunpos_id_shop = result.id_shop;
                        yunpos_domain = result.yunpos_domain;
                        // The returned domain gets the same scheme handling before all three
                        // values are saved. Saving them is what lets GetList skip Connection on
                        // later calls.
                        if (!yunpos_domain.Contains("http")) yunpos_domain = "http://" + yunpos_domain;
                        BaseUtil.ini.SetValue("Product", "yunpos_domain", yunpos_domain);
                        BaseUtil.ini.SetValue("Product", "yunpos_id_masteruser", yunpos_id_masteruser);
                        BaseUtil.ini.SetValue("Product", "yunpos_id_shop", yunpos_id_shop);
                    }
                    else
                    {
                        // Any messages from the service are replaced with a single generic
                        // connection-failure message.
                        br.Success = false;
                        br.Message.Clear();
                        br.Message.Add("连接失败");
                    }
                }
                else
                {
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
        /// 获取商品资料
        /// </summary>
        /// <param name="br">返回结果</param>
        /// <param name="yunpos_id_masteruser">yunpos_id_masteruser</param>
        /// <param name="yunpos_id_shop">yunpos_id_shop</param>
        /// <param name="yunpos_domain">yunpos_domain</param>
        /// <param name="list">商品列表</param>
        /// <param name="nlast">上次获取到的最商品大品号</param>
        private void GetListData(BaseResult br, string yunpos_id_masteruser, string yunpos_id_shop, string yunpos_domain, ref List<Tb_Shopsp> list, long nlast)
        {
            // nlast_num carries the paging cursor, which is 0 on the first call.
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
                {"id_masteruser", yunpos_id_masteruser},
                {"id_shop", yunpos_id_shop},
                {"nlast_num", string.Format("{0}", nlast)},
                {"date_now",DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss")}
            };
            string Sign = SignUtil.SignRequest(dic, Global.SignKey);
            dic.Add("sign", Sign);
            BaseResult res = DoPost(yunpos_domain + ApiUrl.GetGoodList, dic);
            // The outer result copies each page's status and raw data. On failure the service's
            // messages replace br's messages and the recursion stops, leaving the earlier pages in
            // list.
            br.Success = res.Success;
            br.Data = res.Data;
            if (!br.Success)
            {
                br.Message.Clear();
                foreach (var m in res.Message) br.Message.Add(m);
                return;
            }
            List<Tb_Shopsp> mList = JsonConvert.DeserializeObject<List<Tb_Shopsp>>(string.Format("{0}", br.Data), true);
            if ((mList != null) && (mList.Count > 0))
            {
                foreach (Tb_Shopsp item in mList)
                {
                    // nlast is copied from nlast_num so that the next cursor can be taken from the
                    // list. An empty plu falls back to the barcode.
                    item.nlast = item.nlast_num;
                    if (string.IsNullOrEmpty(item.plu)) item.plu = item.barcode;
                }
                list.AddRange(mList);
                // Recursion continues with the largest nlast over everything gathered so far. For
                // example, pages ending at 50 and then 120 send 120 next. A null or empty page
                // ends the recursion, and each page adds one stack frame.
                GetListData(br, yunpos_id_masteruser, yunpos_id_shop, yunpos_domain, ref list, list.Max(t => t.nlast));
            }
        }
    }
}
