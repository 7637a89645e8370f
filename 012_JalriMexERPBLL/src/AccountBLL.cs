/*
 * Signs a user in through a remote single sign-on service and then prepares the local client. The
 * reply's account data is copied into the inherited session properties and Global.LoginInfo, and
 * the local SQLite store is wiped and reseeded when that account is not yet stored. Login then
 * runs RegisterLszd, which registers this machine as a terminal only when LoginInfo has no
 * id_lszd, and then GetPosLszd, which checks whether the terminal is stopped. Both of those calls
 * send Id_masteruser and Id_shop, so Login must set these first. ShopRegister is a separate call
 * that posts the credentials to a shop endpoint and stores the returned data URL.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace JalriMex.ERP.BLL
{
    /// <summary>
    /// 登录
    /// </summary>    
    public class AccountBLL : BaseBLL, IAccountBLL
    {
        protected static IniUtil ini = new IniUtil(null);

        /// <summary>
        /// 系统登录
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult Login(Hashtable ht)
        {
            var result = new BaseResult();
            try
            {
                // Reading ht["username"] or ht["password"] throws when the key is missing, and the
                // catch below turns that into a failed result at Error level.
                var loginParams = new Dictionary<string, string>
                {
                    { "username", ht["username"].ToString() },
                    { "pwd", ht["password"].ToString() }
                };
                // The signature covers only username and pwd, because bm_soft and rq_version are
                // added after it is computed; moving those lines up would change the signed set.
                loginParams.Add("sign", SignUtil.SignRequest(loginParams, Global.SignKey));
                loginParams.Add("bm_soft", "2");
                loginParams.Add("rq_version", VersionUtil.upversion);

                string SSOAPI = SSOURL + ApiUrl.SSOLogin;
                result = DoPost(SSOAPI, loginParams, false);

                //登陆成功
                if (result.Success && result.Data != null)
                {
                    result.Level = Model.Enums.ErrorLevel.Info;
                    LoginAccount resultData = JsonConvert.DeserializeObject<LoginAccount>(result.Data.ToString());
                    Id_masteruser = resultData.id_user_master;
                    Id_shop = resultData.id_shop;
                    Id_user = resultData.id_user;
                    Ticket = resultData.ticket;
                    Busin_url = resultData.busin_url;
                    resultData.data_url = string.Format("http://{0}", resultData.data_url);
                    Global.LoginInfo = resultData;
                    //检查数据库是否存在数据
                    var localLoginInfoList = DAL.QueryList<LoginAccount>();
                    // A stored row with the same id_user keeps the local data. A null list, or
                    // rows for other users only, takes the wipe-and-insert path, so switching
                    // accounts starts from empty tables.
                    if (localLoginInfoList != null)
                    {
                        //用户已存在
                        var localLoginInfo = localLoginInfoList.FirstOrDefault(t => t.id_user == resultData.id_user);
                        if (localLoginInfo == null)
                        {
                            // Lists every SQLite table except ts_project_receive and tablelist,
                            // deletes all rows from each, then stores the new account.
                            foreach (DataRow dr in DAL.GetDataTable("select name from sqlite_master where type='table' and name not IN('ts_project_receive','tablelist')  order by name;").Rows)
                            {
                                DAL.Execute(string.Format("delete from {0}", dr["name"]));
                            }
                            DAL.Insert(resultData);
                        }
                    }
                    else
                    {
                        //用户不存在
                        foreach (DataRow dr in DAL.GetDataTable("select name from sqlite_master where type='table' and name not IN('ts_project_receive','tablelist')  order by name;").Rows)
                        {
                            DAL.Execute(string.Format("delete from {0}", dr["name"]));
                        }
                        DAL.Insert(resultData);

                    }

                    //设置小数位
                    Global.dj_digit = Dj_digit;
                    Global.sl_digit = Sl_digit;
                    Global.je_digit = Je_digit;
                    Global.zk_digit = Zk_digit;

                    // Global.Lszd_type is passed as app_type to both terminal calls. A failed
                    // registration returns its own message and skips the stop check.
                    result = RegisterLszd(Global.Lszd_type);
                    if (!result.Success)
                    {
                        return result;
                    }

                    // A stopped till blocks sign-in, and Login returns this check's result.
                    result = GetPosLszd(Global.Lszd_type);

                    return result;
                }
                else
                {
                    // Keeps the server's first message, or a fixed fallback when there is none,
                    // and removes the "操作失败！" prefix and every "。" and "！" before storing it as
                    // the only message.
                    string errorInfo = result.Message.FirstOrDefault() == null ? "登录异常或配置异常!!!" : result.Message.FirstOrDefault();
                    result.Message.Clear();
                    result.Message.Add(errorInfo.Replace("操作失败！", "").Replace("。", "").Replace("！", ""));
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message.Clear();
                result.Level = Model.Enums.ErrorLevel.Error;
                result.Message.Add(e.Message);
            }
            return result;
        }

        /// <summary>
        /// 终端设备注册
        /// </summary>
        /// <param name="app_type"></param>
        /// <param name="flag_type"></param>
        /// <returns></returns>
        BaseResult RegisterLszd(string app_type = null, string flag_type = null)
        {
            var result = new BaseResult { Success = true, Level = Model.Enums.ErrorLevel.Info };
            // A non-empty id_lszd already in the login info means this machine is registered, so
            // no request is sent and the preset success is returned.
            if (!string.IsNullOrEmpty(Global.LoginInfo.id_lszd?.ToString() ?? string.Empty)) return result;
            // The mac field replaces the first two characters of the local MAC string with "00",
            // e.g. "A4BB6D..." becomes "00BB6D...". GetPosLszd builds it the same way.
            var lszd = new Dictionary<string, string>
            {
                { "computer", System.Environment.MachineName },
                { "id_masteruser", Id_masteruser },
                { "id_shop", Id_shop },
                { "mac", "00" + SystemUtil.GetMacLocal().Remove(0, 2) },
                { "os", "Windows" },
                { "osversion", SystemUtil.GetOSVersion() },
                { "app_type", app_type }
            };
            // flag_type is added only when given, and before the sign line, so the signature
            // covers it.
            if (!string.IsNullOrEmpty(flag_type))
            {
                lszd.Add("flag_type", flag_type);
            }
            lszd.Add("sign", SignUtil.SignRequest(lszd, "YOUR_TERMINAL_SIGN_KEY"));

            Log.Info("     开始验证零售终端");
            var resp = DoPost(ApiUrl.LszdRegister, lszd, false);
            // Success needs both an accepted request and non-empty data. The id from the reply is
            // kept in Global.LoginInfo and in tb_account.
            if (resp.Success && !string.IsNullOrEmpty(resp.Data?.ToString() ?? ""))
            {
                var anonymousTypeObject = new { id = "", name = "" };
                var postResult = JsonConvert.DeserializeAnonymousType(resp.Data.ToString(), anonymousTypeObject);
                Global.LoginInfo.id_lszd = postResult.id;
                // The UPDATE has no WHERE clause, so it sets id_lszd on every row of tb_account.
                DAL.Execute("update tb_account set id_lszd =@id_lszd", new { id_lszd = postResult.id });
                result.Success = true;
            }
            else
            {
                result.Success = false;
                result.Message.Add("终端不可用，请联系供应商。");
            }
            return result;
        }

        /// <summary>
        /// 门店注册
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult ShopRegister(Hashtable ht)
        {
            var result = new BaseResult { Success = true };
            // The password itself is not sent: its MD5 hash goes in yzm, and the sign is computed
            // over username and yzm.
            var shopInfo = new Dictionary<string, string>
            {
                { "username", ht["username"].ToString() },
                { "yzm", EncryptUtil.Md5(ht["password"].ToString()) }
            };
            shopInfo.Add("sign", SignUtil.SignRequest(shopInfo, "YOUR_SHOP_SIGN_KEY"));

            Log.Info("开始验证门店操作");
            var resp = DoPost(SSOURL + ApiUrl.ShopRegister, shopInfo, false);
            if (resp.Success && !string.IsNullOrEmpty(resp.Data?.ToString() ?? ""))
            {
                var postResult = JsonConvert.DeserializeObject<Model.ShopRegister>(resp.Data.ToString());
                Global.LoginInfo.data_url = "http://" + postResult.data_url;
                DAL.Execute("update tb_account set data_url =@data_url,edi_check =1", new { data_url = "http://" + postResult.data_url });
                result.Success = true;
                result.Level = Model.Enums.ErrorLevel.Info;
                return result;
            }
            // A rejected request or a reply without data reports failure with the server's message.
            result.Success = false;
            result.Message.Clear();
            result.Message.Add(resp.Message.FirstOrDefault());

            return result;
        }

        /// <summary>
        /// 零售终端
        /// </summary>
        /// <param name="app_type"></param>
        /// <returns></returns>
        BaseResult GetPosLszd(string app_type = null)
        {
            var result = new BaseResult();
            var posInfo = new Dictionary<string, string>
            {
                { "id_masteruser", Id_masteruser },
                { "id_shop", Id_shop },
                { "mac", "00" + SystemUtil.GetMacLocal().Remove(0, 2) }
            };
            if (!string.IsNullOrEmpty(app_type))
            {
                posInfo.Add("app_type", app_type);
            }

            Log.Info("     开始获取零售终端");
            var resp = DoPost(ApiUrl.GetPosLszd, posInfo, true);
            if (resp.Success && !string.IsNullOrEmpty(resp.Data?.ToString() ?? ""))
            {
                // Only flag_stop is read. When the reply lacks it, the default of 0 stays and the
                // terminal counts as active.
                var postResult = JsonConvert.DeserializeAnonymousType(resp.Data.ToString(), new { flag_stop = 0 });
                // Only a value of exactly 1 blocks sign-in, and that failure is marked Info rather
                // than Error.
                if (postResult.flag_stop == 1)
                {
                    result.Success = false;
                    result.Message.Add("终端被停用，请在后台POS管理查看。");
                    result.Level = Model.Enums.ErrorLevel.Info;
                    return result;
                }
            }
            // Every other outcome, including a rejected request or empty data, ends here as a
            // success carrying the message that Login returns.
            result.Success = true;
            result.Level = Model.Enums.ErrorLevel.Info;
            result.Message.Add("登录成功！");
            return result;
        }

    }
}
