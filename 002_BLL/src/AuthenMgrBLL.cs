/*
 * Registers this POS terminal with the remote services, checks that the registration is still
 * valid and logs users in, using the Ts_Local key/value table, the machine section of the POS ini
 * file and the JSON carried in each ServiceResult. IsVerifyStores decides whether to register
 * again: when forced, when the stored terminal row is missing, when the MAC has changed, or when a
 * server migration has finished. It then reads the stored username and poscheck and passes them to
 * VerifyStores. VerifyStores posts a signed shop registration, backs up or resets the SQLite
 * database files, saves the returned shop values into Ts_Local and then calls RegisterLszd, whose
 * result becomes the final one. VerifyUser tries the local user table first and falls back to the
 * login API, then sets the user and shop on LogonModel. The remaining methods call other endpoints
 * and copy each ServiceResult into a BaseResult, reading and rewriting shared state such as mac,
 * id_shop, id_masteruser, shop and _pos_ini.
 */
using DAL;
using IBLL;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Utility;
using Tb_UserBLL = BLL.Tb_UserBLL;
using Ts_LocalBLL = BLL.Ts_LocalBLL;
using Ts_LszdBLL = BLL.Ts_LszdBLL;
using Ts_ParmBLL = BLL.Ts_ParmBLL;

namespace BLL
{
    public class AuthenMgrBLL : BaseBLL, IAuthenMgrBLL
    {
        /// <summary>
        /// 验证门店
        /// </summary>
        /// <returns></returns>
        public BaseResult IsVerifyStores(string flag_type = null, bool ismustinit = false)
        {
            // The result starts as successful. IsVerifyStores returns Success = false only when
            // the shop code row "bm" is missing from Ts_Local; every other path, including those
            // that register again, returns this result.
            BaseResult result = new BaseResult() { Success = true };
            //验证门店初始化
            var ts_local = new Ts_LocalBLL().GetDB();
            // Ts_Local is loaded once and searched in memory by its bm key. A missing "bm" row and
            // a null value both become an empty string, which marks a shop that was never
            // registered.
            var value = ts_local.Where(t => t.bm == "bm").FirstOrDefault()?.value ?? string.Empty;
            if (string.IsNullOrEmpty(value))
            {
                result.Success = false;
                return result;
            }
            // The ini value machine/macaddress is preferred. A null or empty entry falls back to
            // the static mac.
            var mac = _pos_ini.GetValue("machine", "macaddress");
            if (mac == null || mac == "")
            {
                mac = AuthenMgrBLL.mac;

            }

            // On a forced init the static mac overrides the ini value whenever it is set, so
            // registration uses the address detected now rather than the saved one.
            if (ismustinit && AuthenMgrBLL.mac != null)
            {
                mac = AuthenMgrBLL.mac;
            }
            // The no-address texts are turned into an empty string. An empty mac turns off the MAC
            // comparison below, so a machine without a network address never triggers registration
            // on its own.
            if (mac == "" || mac == "未知" || mac == "设备未联网")
            {
                mac = "";
            }
            // The stored id_lszd selects the local Ts_Lszd row. If that id is empty or unknown,
            // lszd is null and registration runs again.
            var id = ts_local.Where(t => t.bm == "id_lszd").FirstOrDefault()?.value ?? string.Empty;
            var lszd = new Ts_LszdBLL().Get(id);
            // Example: the stored row has mac "AA-01" and the current mac is "BB-02", so the
            // terminal registers again. With a current mac of "" no MAC mismatch is possible, so
            // only ismustinit or a missing row can trigger registration here.
            if (ismustinit || lszd == null || (lszd.mac != mac && mac != ""))
            {
                // Registration runs only when the machine is online. Offline, the code falls
                // through to the migration check and keeps the existing record.
                if (SystemUtil.ConnectedInternet)
                {
                    Log.Info("因MAC地址不同,重新注册");
                    // Registration reuses the username and poscheck that an earlier VerifyStores
                    // saved into Ts_Local.
                    prepare_VerifyStores(flag_type, ismustinit);
                    return result;
                }
            }
            // Both migration flags must be "1". The local_init row set to "1" keeps the backup and
            // registration from running twice, because the migration branch of VerifyStores writes
            // that row and resets both flags to "0".
            if (ServerMigrationBLL.server_migration_start == "1" && ServerMigrationBLL.server_migration_completed == "1")
            {
                // 初始化标记
                if (ts_local.Where(a => a.bm == "local_init").FirstOrDefault()?.value != "1")
                {
                    // The order matters: the data is backed up before the terrace parameters are
                    // cleared, and registration runs only after both.
                    Log.Info("服务器数据迁移完成,重新注册");
                    // 备份
                    new DeleteDataBLL().backdata(true);
                    // 清空参数
                    ServerMigrationBLL.clearParm_Terrace();
                    // 重新注册
                    prepare_VerifyStores(flag_type, ismustinit);
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a Tb_User from the stored username and poscheck, with poscheck going into
        /// password. When either value is empty, nothing is posted and a successful result comes
        /// back.
        /// </summary>
        private BaseResult prepare_VerifyStores(string flag_type, bool ismustinit)
        {
            var ts_local = new Ts_LocalBLL().GetDB();
            BaseResult result = new BaseResult() { Success = true };
            var username = ts_local.Where(t => t.bm == "username").FirstOrDefault()?.value ?? string.Empty;
            var yzm = ts_local.Where(t => t.bm == "poscheck").FirstOrDefault()?.value ?? string.Empty;
            if (username != "" && yzm != "")
            {
                Tb_User user = new Tb_User() { username = username, password = yzm };
                result = this.VerifyStores(user, flag_type, ismustinit);
            }
            return result;
        }
        /// <summary>
        /// Posts the shop registration, prepares the database files, saves the shop values and then
        /// registers the terminal. Any failure before the database step returns early, and nothing
        /// is written to Ts_Local.
        /// </summary>
        public BaseResult VerifyStores(Tb_User user, string flag_type = null, bool ismustinit = false)
        {
            BaseResult result = new BaseResult() { Success = true };
            var param = new Dictionary<string, string>
            {
                { "username", user.username},
                { "yzm", user.password},
            };
            //加入签名
            param.Add("sign", Utility.SignUtil.SignRequest(param, "SHOP_SIGN_KEY_PLACEHOLDER"));

            #region 门店
            Log.Info("开始验证门店操作");
            // The request carries username, yzm and a sign computed over those two entries. It
            // goes to the SSO base URL plus the shop register path.
            ServiceResult mdapi = DoPost(PublicUtil.SSOUrl + ApiUrl.ShopRegister, param, false);
            // When a forced init cannot reach the server, the stored terminal decides the outcome.
            // A Ts_Lszd row for id_lszd marked flag_stop "1" fails; otherwise the call succeeds so
            // the POS keeps working offline.
            if (mdapi.Level == ErrorLevel.NetworkException && ismustinit)
            {
                Ts_Lszd lszd_pdoflag = new Ts_LszdBLL().Get(id_lszd);
                if (lszd_pdoflag != null && lszd_pdoflag.flag_stop == "1")
                {
                    result.Success = false;
                    result.Message.Clear();
                    result.Message.Add("该设备已停用");
                    return result;
                }

                result.Success = true;
                return result;
            }

            // Any other state that is not Done fails, carrying the server message or a default
            // connection-failure text when the message is empty.
            if (mdapi.State != ServiceState.Done)
            {
                result.Success = false;
                if (string.IsNullOrEmpty(mdapi.Message))
                {
                    mdapi.Message = "无法连接到远程服务器";
                }
                result.Message.Add(mdapi.Message);
                return result;
            }

            //复制yposmainbase.db，如果存在则备份
            try
            {
                // On the first registration, the working yposmain and yposbill files are copied to
                // their *base twins, which act as templates. Later registrations zip the Data
                // folder first. If the account differs from the stored username, they copy the
                // templates back over the working files, which resets them to their
                // first-registration state.
                var root_dir = AppDomain.CurrentDomain.BaseDirectory;
                var yposmain = root_dir + @"Data\yposmain.db";
                var yposmainbase = root_dir + @"Data\yposmainbase.db";
                var yposbill = root_dir + @"Data\yposbill.db";
                var yposbillbase = root_dir + @"Data\yposbillbase.db";
                if (!File.Exists(yposmainbase))
                {
                    File.Copy(yposmain, yposmainbase, true);
                    File.Copy(yposbill, yposbillbase, true);
                }
                else
                {
                    // A demo login skips both the backup and the reset.
                    if (!FoodDemoUtil.IS_DEMO_LOGIN)
                    {
                        // 备份上级数据库
                        Log.Info("开始备份数据库");
                        var path1 = AppDomain.CurrentDomain.BaseDirectory + @"Data";
                        var path2 = AppDomain.CurrentDomain.BaseDirectory;
                        var name = @"Data_";
                        // The zip name is "Data_" plus a 14-digit timestamp precise to the second,
                        // written next to the application folder.
                        var zipname = path2 + name + DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip";
                        ZipFileUtil.ExeComp(path1, zipname);
                        Log.Info("备份数据库完毕" + zipname);

                        // This must run before Ts_Local is rewritten further down, because the
                        // stored username is still the one from the previous registration here.
                        var local_username = new Ts_LocalBLL().Get().Where(t => t.bm == "username").FirstOrDefault()?.value ?? string.Empty;
                        if (user.username != local_username)
                        {
                            //初始化数据库
                            Log.Info("门店验证账号" + user.username + "与本地记录" + local_username + "不一致,初始化数据库");
                            File.Copy(yposmainbase, yposmain, true);
                            File.Copy(yposbillbase, yposbill, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any file error, such as a missing yposmain or a locked file, ends in this
                // generic database message, and no registration values are saved.
                Log.Error(string.Format("验证门店异常：{0}", ex.ToString()));
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("无法连接数据库！");
                return result;
            }

            //序列化
            ShopRegister shoptemp = JsonConvert.DeserializeObject<ShopRegister>(mdapi.Data.ToString());
            //保存固定验证信息(校验)
            var list = new List<Ts_Local>
                {
                    new Ts_Local{ bm="appserviceadress", value=shoptemp.appserviceadress },
                    new Ts_Local{ bm="ticket", value=shoptemp.ticket },
                    new Ts_Local{ bm="id_masteruser", value=shoptemp.id_masteruser },
                    new Ts_Local{ bm="id_shop", value=shoptemp.id_shop },
                    new Ts_Local{ bm="id_shop_master", value=shoptemp.id_shop_master },
                    new Ts_Local{ bm="id_cyuser", value=shoptemp.id_cyuser },
                    new Ts_Local{ bm="posediadress", value=shoptemp.data_url },
                    new Ts_Local{ bm="date_now", value=shoptemp.date_now },
                    new Ts_Local{ bm="shop_discern_no", value=shoptemp.discern_no.ToString() },
                    new Ts_Local{ bm="init_date", value=shoptemp.init_date },
                    new Ts_Local{ bm="picserviceadress", value=shoptemp.picserviceadress },
                    new Ts_Local{ bm="version", value=shoptemp.version.ToString() },
                    new Ts_Local{ bm="flag_state", value=shoptemp.flag_state.ToString()},
                    new Ts_Local{ bm="bm", value=shoptemp.bm },
                    new Ts_Local{ bm="mc_shop", value=shoptemp.mc },
                    new Ts_Local{ bm="username", value=user.username },
                    new Ts_Local{ bm="poscheck", value=param["yzm"] },
                };
            // Saves the registration values, including username and poscheck (the password sent as
            // yzm). prepare_VerifyStores reads these back on later checks.
            new Ts_LocalDAL(dbType).Add(list);
            // This shop member is what VerifyUser later copies to LogonModel.shop.
            shop = new Tb_Shop { mc = shoptemp.mc, bm = shoptemp.bm, id = shoptemp.id_shop };

            // 更新数据交换参数 down_uploadpostype
            if (!string.IsNullOrEmpty(shoptemp.down_uploadpostype))
            {
                // The parameter is written only when the server returns a value, each time with a
                // new Guid id. A count above zero is logged as success.
                var parmTerrace = new List<Ts_Parm_Terrace>() {
                    new Ts_Parm_Terrace() { id = Guid.NewGuid().ToString() , parmcode = "down_uploadpostype", parmname = "数据交换方式" , parmvalue = shoptemp.down_uploadpostype }
                };
                var counts = new Ts_Parm_TerraceBLL().Add(parmTerrace);
                Log.Info("导入数据交换参数 down_uploadpostype:" + shoptemp.down_uploadpostype + " " + (counts > 0 ? "成功" : "失败"));
            }

            // 初始化标识
            if (ServerMigrationBLL.server_migration_start == "1" && ServerMigrationBLL.server_migration_completed == "1")
            {
                // Completes the migration cycle that IsVerifyStores started: local_init becomes
                // "1" and both migration parameters become "0", so the backup and registration are
                // not repeated.
                new Ts_LocalBLL().Add(new Ts_Local() { bm = "local_init", value = "1" });
                new Ts_ParmBLL().UpdateParm("server_migration_start", "0");
                new Ts_ParmBLL().UpdateParm("server_migration_completed", "0");
                Log.Info("服务数据迁移完成,初始化完成.");
            }
            #endregion

            #region 零售终端
            // The terminal registration result replaces the shop result. A successful shop
            // registration can therefore still end as a failure. app_type is null here, so the MAC
            // keeps its prefix.
            result = this.RegisterLszd(null, flag_type, ismustinit);
            #endregion

            return result;
        }

        /// <summary>
        /// 账号登录
        /// </summary>
        /// <returns></returns>
        public BaseResult account_login()
        {
            // Logs into the SSO account service and returns the URL it gives back in Data.
            BaseResult result = new BaseResult() { Success = true };
            var username = LogonModel.user.username;
            var password = LogonModel.user.password;
            // A non-master user logs in as "master:child". For example, master "boss" and user
            // "cashier" become "boss:cashier", the same form that VerifyLocalUser splits on the
            // colon.
            if (LogonModel.user.flag_master != 1)
            {
                var masteruser = new Tb_UserBLL().GetItem(new { flag_master = 1 });
                if (masteruser != null)
                {
                    username = masteruser.username + ":" + LogonModel.user.username;
                }
            }

            var param = new Dictionary<string, string>
            {
                { "loginType","third"},
                { "username", username},
                { "password", password},
            };
            // The password from LogonModel is sent as it is stored there, with no hashing in this
            // method.
            result = WebPost_BR(PublicUtil.SSOUrl + ApiUrl.account_login, param, false);
            if (result.Success)
            {
                // Only the url field is kept as Data. The ticket and logintoken fields are read
                // but dropped.
                var type = new { url = "", ticket = "", logintoken = "" };
                var infos = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), type);
                result.Success = true;
                result.Data = infos.url;
            }
            else
            {
                result.Success = false;
            }
            return result;
        }

        /// <summary>
        /// 验证用户
        /// </summary>
        /// <param name="user">用户</param>
        /// <returns>BaseResult</returns>
        public BaseResult VerifyUser(Tb_User user, bool check)
        {
            // Runs VerifyUser, then the status check in Td_Ls_Jb_1BLL, then the last-login date
            // warning. LogonModel.user and LogonModel.shop are set only when both checks pass,
            // because each failure returns first.
            BaseResult result = new BaseResult();
            //验证登录
            result = VerifyUser(user);
            if (!result.Success)
            {
                return result;
            }
            var temp = result.Data as Tb_User;
            if (temp != null)
            {
                user = temp;
                //查询下级账号状态
                result = new Td_Ls_Jb_1BLL().IsJbLongin(user);
                if (!result.Success)
                {
                    return result;
                }
            }
            if (result.Success)
            {
                //检验登录时间
                result.Message.Add(VerifyLastLoginTime());
                result.Level = ErrorLevel.Normal;
            }

            LogonModel.user = user;
            LogonModel.shop = shop;
            return result;
        }
        public BaseResult VerifyUserByqxm(Tb_User user)
        {
            // Finds a user by qxm alone, with no password check. A missing user fails without a
            // message; a user with flag_state 0 fails as stopped; otherwise Data holds the user
            // row.
            BaseResult result = new BaseResult() { Success = true };
            Tb_User updateuser = null;
            updateuser = new Tb_UserDAL(dbType).GetItem(new { qxm = user.qxm });
            if (updateuser == null)
            {
                result.Success = false;
            }
            else if (updateuser != null && updateuser.flag_state == 0)
            {
                result.Message.Add("用户已停用");
                result.Success = false;
            }
            else
            {
                result.Success = true;
                result.Data = updateuser;
            }
            return result;
        }

        public BaseResult VerifyUser(Tb_User user)
        {
            BaseResult result = new BaseResult();
            // VerifyLocalUser takes user by ref and may rewrite it. The plain password is kept
            // here so the service call hashes the text that was typed.
            var pwd = user.password;
            //先验证本地
            result = VerifyLocalUser(ref user);
            //如果不成功则调APi验证
            if (!result.Success)
            {
                Log.Info("开始调用接口验证用户");
                user.password = pwd;
                result = VerifyServiceUser(ref user);
                if (!result.Success)
                {
                    return result;
                }
            }
            if (!result.Success && !string.IsNullOrEmpty(result.Message.FirstOrDefault()) && result.Message.FirstOrDefault().IndexOf("停用") == -1)
            {
                return result;
            }
            // Data carries the resolved Tb_User: the local row or the user returned by the
            // service.
            result.Data = user;
            return result;
        }

        //验证是否需要INIT
        public BaseResult NeedInit()
        {
            // Success = true means the data must be initialised again. That is the case when the
            // shop row has an init_date and the local init_date is missing or earlier.
            BaseResult result = new BaseResult() { Success = false };
            Tb_Shop shop = new Tb_ShopDAL(dbType).GetItem(new { id = id_shop });
            if (shop != null && !string.IsNullOrEmpty(shop.init_date))
            {
                var init_date_local = new Ts_LocalDAL(dbType).Get().Where(t => t.bm == "init_date").FirstOrDefault()?.value;
                // Example: a local init_date one day before the shop's init_date gives true; equal
                // dates give false. Convert.ToDateTime throws if either string cannot be parsed.
                if (string.IsNullOrEmpty(init_date_local) || Convert.ToDateTime(init_date_local) < Convert.ToDateTime(shop.init_date))
                {
                    result.Success = true;
                }
            }
            return result;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public BaseResult InitData()
        {
            // Steps run in order: zip the Data folder, empty the tables listed in
            // ts_project_receive, empty every SQLite table, then write init_date back. The
            // returned result is always successful.
            BaseResult result = new BaseResult();
            result.Success = true;

            #region 事务处理

            //前备份数据
            var path1 = AppDomain.CurrentDomain.BaseDirectory + @"Data";
            var zipname = AppDomain.CurrentDomain.BaseDirectory + @"Data_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip";
            Utility.ZipFileUtil.ExeComp(path1, zipname);

            //更新初始化日期
            var shopdal = new Tb_ShopDAL(dbType);
            var localdal = new Ts_LocalDAL(dbType);
            // The shop is read before any table is emptied, so its init_date is still available
            // for the final write.
            var shop = shopdal.GetItem(new { id = id_shop });

            #region 请空回传表
            Transaction((conn, tran) =>
            {
                //删除需要上传的表
                var rs = conn.GetDataTable("select table_name from ts_project_receive");
                foreach (DataRow r in rs.Rows)
                {
                    // Only the rows are deleted; the table structure stays. Each table in the list
                    // runs in the same transaction on the dbType connection.
                    conn.Execute(string.Format("delete from {0};", r["table_name"]));
                }
            }, dbType);
            #endregion

            //清空本地表
            #region
            Transaction((conn, tran) =>
            {
                //获取所有表
                var rs = conn.GetDataTable("select name from sqlite_master where type='table'");
                foreach (DataRow r in rs.Rows)
                {
                    // sqlite_master with type='table' lists every table in the SQLite database, so
                    // all of them are emptied in one transaction.
                    conn.Execute(string.Format("delete from {0};", r["name"]));
                }
            }, FlagDbType.Sqlite);
            #endregion

            #endregion
            // Writing the shop's init_date makes NeedInit return false until the server's
            // init_date moves forward again.
            localdal.Add(new Ts_Local
            {
                bm = "init_date",
                value = shop.init_date
            });
            return result;
        }

        /// <summary>
        /// 验证本地数据库
        /// </summary>
        /// <param name="user">引用参数</param>
        /// <returns>验证结果</returns>
        private BaseResult VerifyLocalUser(ref Tb_User user)
        {
            BaseResult result = new BaseResult() { Success = true };
            // The stored password is compared as a lowercase MD5 hex of the entered password; both
            // sides are lowercased.
            var RealPassword = EncryptUtil.Md5(user.password).ToLower();
            Tb_User updateuser = null;

            Tb_UserDAL userdal = new Tb_UserDAL(dbType);
            // A full-width colon is turned into ":" first. Then "boss:cashier" looks up child
            // "cashier" under master "boss". With more colons, such as "a:b:c", only "b" and "a"
            // are used.
            user.username = user.username.Replace("：", ":");
            var usernames = user.username.Split(':');
            if (user.username.Contains(":"))
            {
                updateuser = userdal.GetChild(usernames[1], usernames[0]);
            }
            else
            {
                // A plain username is looked up only within the current id_shop.
                updateuser = userdal.GetItem(new { username = user.username, id_shop = id_shop });
            }
            // A missing user fails with no message, so VerifyUser falls back to the service. On a
            // password match, the ref user is replaced by the stored row.
            if (updateuser == null)
            {
                result.Success = false;
            }
            else if (updateuser != null && updateuser.flag_state == 0)
            {
                result.Message.Add("用户已停用");
                result.Success = false;
            }
            else if (updateuser != null && RealPassword == updateuser.password.ToLower())
            {
                user = updateuser;
                result.Success = true;
            }
            else
            {
                result.Message.Add("密码错误");
                result.Success = false;
            }
            return result;
        }

        /// <summary>
        /// 验证服务器用户
        /// </summary>
        /// <param name="user">引用参数</param>
        /// <returns>验证结果</returns>
        private BaseResult VerifyServiceUser(ref Tb_User user)
        {
            BaseResult result = new BaseResult() { Success = true };

            // The password is sent as EncryptUtil.Md5 output, without the lowercasing used in the
            // local check.
            var param = new Dictionary<string, string>{
                { "id_masteruser", id_masteruser},
                { "id_shop", id_shop},
                { "username", user.username},
                { "pwd",  EncryptUtil.Md5(user.password)},
            };

            ServiceResult Response = DoPost(busin_url + ApiUrl.UserLogin, param);
            if (Response.State != ServiceState.Done)
            {
                // A failed call keeps the response Data and uses the server message, or "账号或密码错误"
                // when that message is null.
                result.Data = Response.Data;
                result.Message.Add(Response.Message ?? "账号或密码错误");
                result.Success = false;
                return result;
            }
            else
            {
                //序列化
                user = JsonConvert.DeserializeObject<Tb_User>(Response.Data.ToString());
                result.Success = true;
                result.Message.Clear();
                try
                {
                    // rq_create is cut to yyyy-MM-dd and the user is saved locally, so the next
                    // login can pass the local check. Any exception here is caught and ignored,
                    // and the login still succeeds.
                    user.rq_create = Convert.ToDateTime(user.rq_create).ToString("yyyy-MM-dd");
                    new Tb_UserBLL().InsertOrUpdate(user);
                }
                catch (Exception)
                {

                }
            }
            return result;
        }

        /// <summary>
        /// 验证时间
        /// </summary>
        /// <returns></returns>
        private string VerifyLastLoginTime()
        {
            string message = string.Empty;
            string format = "yyyy-MM-dd";
            IniUtil iniUtil = new IniUtil(PublicUtil.SettingIni);
            // Reads Remember/LastLoginTime from the settings ini. An empty or missing value
            // produces no warning.
            string temp = iniUtil.GetValue("Remember", "LastLoginTime");
            var now = DateTime.Now;
            if (temp != null && temp != "")
            {
                DateTime LastLoginTime = Convert.ToDateTime(temp);
                // The warning appears when the last login is two days or more before now. Example:
                // a last login exactly 48 hours ago gives the warning; 47 hours ago does not; a
                // future date never does.
                if (now.AddDays(-2) >= LastLoginTime)
                {
                    message = string.Format("{0}{1}{2}", "您上次登入日期：" + LastLoginTime.ToString(format) + "\r", "当前的电脑日期：" + now.ToString(format) + "\r", "确定日期是否正确？                 ");
                }
            }
            return message;
        }

        /// <summary>
        /// 零售终端验证
        /// </summary>
        /// <returns></returns>
        private BaseResult RegisterLszd(string app_type = null, string flag_type = null, bool ismustinit = false)
        {
            BaseResult result = new BaseResult() { Success = true };
            Ts_LocalDAL localdal = new Ts_LocalDAL(dbType);

            // When the ini has no saved MAC and app_type is given, the first two characters of the
            // static mac become "00". For example, "A1B2C3" becomes "00B2C3".
            if (_pos_ini.GetValue("machine", "macaddress") == "" && !string.IsNullOrEmpty(app_type))
            {
                mac = "00" + mac.Remove(0, 2);
            }
            // The request describes this machine: name, MAC, OS, screen size, POS version, source
            // and a hardware fingerprint code. flag_type is sent only when given.
            var code = Utility.FingerPrintHelper.Value();
            var param = new Dictionary<string, string>
            {
                { "computer", Environment.MachineName},
                { "id_masteruser", id_masteruser},
                { "id_shop", id_shop},
                { "mac", mac},
                { "os", "Windows" },
                { "osversion", SystemUtil.GetOSVersion()},
                { "screen", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width + "*" + System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height},
                { "version_pos", VersionUtil.APIVERSION},
                { "source_pos", ((int)AppFlag.PosMain).ToString()},
                { "code", code},
            };
            if (!string.IsNullOrEmpty(flag_type))
            {
                param.Add("flag_type", flag_type);
            }

            #region  签名验证
            // The sign is added after every other entry, so it covers the optional flag_type as
            // well.
            param.Add("sign", Utility.SignUtil.SignRequest(param, "LSZD_SIGN_KEY_PLACEHOLDER"));
            #endregion
            #region 零售终端
            Log.Info("开始验证零售终端");
            // This URL is ApiUrl.LszdRegister used directly, with no base address added in front.
            ServiceResult lszdapi = DoPost(ApiUrl.LszdRegister, param, false);
            // When no state comes back but an id_lszd row already exists, the old registration is
            // kept and the call succeeds. Without that row, the call falls through to the failure
            // branch.
            if (lszdapi.State == null)
            {
                var lszd = localdal.Get().Where(a => a.bm == "id_lszd").FirstOrDefault();
                if (lszd != null)
                {
                    result.Success = true;
                    return result;
                }
            }
            // On success, id_lszd, mac and lszd_discern_no are stored, and a local Ts_Lszd row is
            // created if this id is new. The MAC is also written to both ini keys, and
            // IsVerifyStores later compares against these stored values.
            if (lszdapi.State == ServiceState.Done && !string.IsNullOrEmpty(lszdapi.Data + ""))
            {
                var type = new { id = "", discern_no = "" };
                var lszdInfo = JsonConvert.DeserializeAnonymousType(lszdapi.Data.ToString(), type);
                var lszdtemp = new List<Ts_Local>
                {
                    new Ts_Local{ bm="id_lszd", value=lszdInfo.id },
                    new Ts_Local{ bm="mac", value=mac },
                    new Ts_Local{ bm="lszd_discern_no", value=lszdInfo.discern_no }
                };
                localdal.Add(lszdtemp);
                Ts_LszdBLL lszdBLL = new Ts_LszdBLL();
                if (lszdBLL.Get(lszdInfo.id) == null)
                {
                    var unregister_lszd = new Ts_Lszd
                    {
                        id_shop = id_shop,
                        id = lszdInfo.id,
                        computer = param["computer"],
                        ip = "",
                        os = param["os"],
                        mac = param["mac"],
                        osversion = param["osversion"],
                        screen = "",
                        hardware = "",
                        flag_stop = "0",
                        rq_create = "",
                        nlast = "0",
                    };
                    new Ts_LszdBLL().Add(unregister_lszd);
                }

                _pos_ini.SetValue("machine", "macaddress", mac);
                _pos_ini.SetValue("machine", "lszdmac", mac);
                result.Success = true;
            }
            else if (lszdapi.State == ServiceState.Exp)
            {
                _id_masteruser = null;
                _id_shop = null;
                result.Level = ErrorLevel.Normal;
                result.Success = false;
                result.Message.Add("购买服务已过期，\r\n请登录后台进行购买服务！");
            }
            else
            {
                // On any other failure, ClearTsLocal runs on the local table unless this is a
                // forced init. The ids are then cleared and the server message, or a network or
                // terminal hint, is returned.
                if (!ismustinit)
                {
                    localdal.ClearTsLocal();
                }
                _id_masteruser = null;
                _id_shop = null;
                result.Level = ErrorLevel.Normal;
                result.Success = false;
                if (string.IsNullOrEmpty(lszdapi?.Message))
                {
                    result.Message.Add("验证失败,请检查网络,终端是否可用");
                }
                else
                {
                    result.Message.Add(lszdapi?.Message);
                }
            }
            #endregion
            return result;
        }

        /// <summary>
        /// 获取零售终端信息
        /// </summary>
        /// <returns></returns>
        private BaseResult GetPosLszd(string app_type = null)
        {
            // Asks the server whether this terminal is stopped. The loop runs at most twice: first
            // with the static mac, then once more with the MAC stored in Ts_Local.
            BaseResult result = new BaseResult();
            int count = 0;
            if (!string.IsNullOrEmpty(app_type))
            {
                // This changes the static mac itself, so the "00" prefix also applies to every
                // later use of it.
                AuthenMgrBLL.mac = "00" + AuthenMgrBLL.mac.Remove(0, 2);
            }
            string mac = AuthenMgrBLL.mac;
            var code = Utility.FingerPrintHelper.Value();
            while (true)
            {
                var param = new Dictionary<string, string>
                {
                    { "id_masteruser", id_masteruser},
                    { "id_shop", id_shop},
                    {"mac",mac},
                    { "code", code}
                };
                if (!string.IsNullOrEmpty(app_type))
                {
                    param.Add("app_type", app_type);
                }
                Log.Info("开始获取零售终端");
                ServiceResult lszdapi = DoPost(ApiUrl.GetPosLszd, param, true, 10000);
                // A missing state is treated as success, which lets the terminal pass when the
                // server gives no answer.
                if (lszdapi.State == null)
                {
                    result.Success = true;
                }
                else if (lszdapi.State == ServiceState.Done && !string.IsNullOrEmpty(lszdapi.Data + ""))
                {
                    result.Success = true;
                    var type = new { flag_stop = 0 };
                    var lszdInfo = JsonConvert.DeserializeAnonymousType(lszdapi.Data.ToString(), type);
                    if (lszdInfo.flag_stop == 1)
                    {
                        // On the first stop result only, a different stored mac triggers one
                        // retry. count keeps a second stop from looping again, so it ends as
                        // "terminal stopped".
                        if (count == 0)
                        {
                            count++;
                            var remac = new Ts_LocalBLL().GetDB().Where(t => t.bm == "mac").FirstOrDefault()?.value;
                            if (!string.IsNullOrEmpty(remac) && remac != mac)
                            {
                                mac = remac;
                                continue;
                            }
                        }

                        result.Success = false;
                        result.Message.Add($"当前POS终端已停用，MAC:{mac},请检查后台【POS管理】");
                        result.Level = ErrorLevel.Normal;
                        return result;
                    }
                }
                else if (lszdapi.State == ServiceState.Exp)
                {
                    result.Success = false;
                    result.Message.Add("您还未购买服务信息或已超过有效期 不允许操作");
                    result.Level = ErrorLevel.Normal;
                }
                else if (lszdapi.State == ServiceState.Done)
                {
                    result.Success = true;
                }
                else
                {
                    result.Success = false;
                    result.Message.Add(lszdapi.Message ?? "验证终端失败");
                    result.Level = ErrorLevel.Normal;
                }
                break;
            }
            return result;
        }

        /// <summary>
        /// 验证是否enable还是停用状态
        /// </summary>
        /// <returns></returns>
        public BaseResult MsfMerchantCheck()
        {
            // The remote check runs only when the msf_payinfo_limit parameter is "1" and an
            // id_lszd is stored; otherwise it succeeds without calling out.
            BaseResult result = new BaseResult() { Success = true };
            var enable = new Ts_ParmBLL().Get("msf_payinfo_limit");
            if (enable != "1")
            {
                result.Success = true;
                return result;
            }
            var id = new Ts_LocalBLL().GetDB().Where(t => t.bm == "id_lszd").FirstOrDefault()?.value ?? string.Empty;
            if (string.IsNullOrEmpty(id))
            {
                result.Success = true;
                return result;
            }
            var param = new Dictionary<string, string>
            {
                { "id_shop", id_shop},
                { "id_masteruser", id_masteruser},
                { "id_lszd", id},
            };
            ServiceResult Response = DoPost(ApiUrl.MsfMerchantCheck, param);
            // On a network error, Data becomes the marker "NetworkException" and the message asks
            // the user to connect, so callers can tell it apart from a merchant refusal.
            if (Response.Level == ErrorLevel.NetworkException)
            {
                Response.Data = "NetworkException";
                Response.Message = "网络已断开验证服务失败，请先连接网络";
            }
            // Success follows only State == Done. The message, data and level are copied from the
            // response as they are.
            result.Success = Response.State == ServiceState.Done ? true : false;
            result.Message.Add(Response.Message);
            result.Data = Response.Data;
            result.Level = Response.Level;
            return result;
        }

        public BaseResult UpdateLszdForApi()
        {
            BaseResult result = new BaseResult() { Success = true };
            var code = Utility.FingerPrintHelper.Value();
            id_shop = string.Empty;
            id_masteruser = string.Empty;
            id_lszd = string.Empty;
            id_user = string.Empty;
            var param = new Dictionary<string, string>
            {
                { "id_shop", id_shop},
                { "id_masteruser", id_masteruser},
                { "id_lszd", id_lszd},
                { "id_user", id_user},
                { "version_pos", Utility.VersionUtil.APIVERSION},
                { "source_pos", ((int) AppFlag.PosMain).ToString()},
                { "code", code},
            };
            ServiceResult Response = DoPost(ApiUrl.UpdateLszdForApi, param);
            // The response is copied into the result, then adjusted by level below.
            result.Success = Response.State == ServiceState.Done ? true : false;
            result.Message.Add(Response.Message);
            result.Data = Response.Data;
            result.Level = Response.Level;
            // A ticket error is reported as an expired ticket.
            if (result.Level == ErrorLevel.TicketError)
            {
                result.Level = ErrorLevel.TicketExpired;
            }
            else if (result.Level == ErrorLevel.NetworkException)
            {
                Ts_Lszd lszd_pdoflag = new Ts_LszdBLL().Get(id_lszd);
                if (lszd_pdoflag != null && lszd_pdoflag.flag_stop == "1")
                {
                    result.Success = false;
                    result.Message.Clear();
                    result.Message.Add("该设备已停用");
                }
                else
                {
                    result.Success = true;
                }
            }
            else if (result.Success && result.Data != null)
            {
                // A successful response fills the static AIApiResult fields from URL, APPID,
                // APPKEY and the two ext ids.
                var type = new { URL = "", APPID = "", APPKEY = "", id_masteruser_ext = "", id_shop_ext = "" };
                var AIApi = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), type);
                AIApiResult.URL = AIApi.URL;
                AIApiResult.APPID = AIApi.APPID;
                AIApiResult.APPKEY = AIApi.APPKEY;
                AIApiResult.id_masteruser_ext = AIApi.id_masteruser_ext;
                AIApiResult.id_shop_ext = AIApi.id_shop_ext;
            }
            return result;
        }

        public void ClearPosIni()
        {
            // Empties the saved ini MAC and the stored id_lszd, the two values IsVerifyStores uses
            // to match this machine to its terminal record.
            _pos_ini.SetValue("machine", "macaddress", "");
            new Ts_LocalBLL().Add(new Ts_Local() { bm = "id_lszd", value = "" });
        }

        public void ClearUserinfo()
        {
            // Clears only the current user's id and id_lsjb; shop and terminal values stay.
            id_user = string.Empty;
            id_lsjb = null;
        }

        public BaseResult IsPlatform(string url)
        {
            // Posts an empty form to the given URL's platform endpoint.
            BaseResult result = new BaseResult() { Success = true };
            var param = new Dictionary<string, string>
            {
            };

            ServiceResult Response = DoPost(url + ApiUrl.IsPlatform, param, false);
            result.Success = Response.State == ServiceState.Done;
            result.Message.Add(Response.Message);
            result.Data = Response.Data;
            result.Level = Response.Level;
            // A network failure counts as success with Data "0", so an offline check does not
            // block the caller.
            if (result.Level == ErrorLevel.NetworkException)
            {
                result.Success = true;
                result.Data = "0";
            }
            return result;
        }
    }
}
