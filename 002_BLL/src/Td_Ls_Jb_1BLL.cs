/*
 * Handles the cashier shift-handover (交班) record for the current user, which lives in the local
 * database. It opens the record with a backup-cash amount, decides whether one is needed, and
 * reports a failed result when another user's unfinished shift still shows activity at login. It
 * also totals the shift's takings, saves the result and posts it to head-office endpoints. Add
 * creates or reuses the open Td_Ls_Jb_1 row and stores its id in the inherited id_lsjb. GetList
 * uses that id by default to total sales, returns, payments, discounts, member recharges and
 * refunds, time-card sales and upgrades, and redemptions per payment method into an Lsjb_Query,
 * whose head and body rows match what Update writes in one transaction. PaymentReceipt and
 * UploadShopPayment call their exec_ counterparts and queue the request for retry when it fails
 * with a request error.
 */
using DAL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Utility;

namespace BLL
{
    /// <summary>
    /// Business logic over the shift-handover tables. The user, shop, terminal, handover id and db
    /// type it reads (id_user, id_shop, id_lszd, id_lsjb, dbType) come from BaseBLL.
    /// </summary>
    public class Td_Ls_Jb_1BLL : BaseBLL
    {
        /// <summary>
        /// Data access for the head table, bound to the local database. Head reads and inserts go
        /// through it, while several detail queries below use the inherited dbType instead.
        /// </summary>
        Td_Ls_Jb_1DAL DAL = new Td_Ls_Jb_1DAL(FlagDbType.Local);

        /// <summary>
        /// 判断是否需要交班
        /// </summary>
        /// <returns></returns>
        public bool IsNeed()
        {
            // Looks up the current user's handover head; a null result means no record came back
            // for this user.
            Td_Ls_Jb_1 model = DAL.GetModel(id_user);
            // Reads the whole parameter list and picks pos_manage_byj. If the parameter is absent,
            // the ?. yields null, which never equals "1", so the method returns false.
            string parmvalue = new Ts_ParmDAL(dbType).Get().FirstOrDefault(t => t.parmcode == "pos_manage_byj")?.parmvalue;
            // Both conditions must hold: no record for the user, and the parameter switched on.
            // For example, parmvalue "1" with no record gives true; an existing record, or
            // parmvalue "0", gives false.
            if (model == null && parmvalue == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 判断是否存在未交班
        /// </summary>
        /// <returns></returns>
        public BaseResult IsJbLongin(Tb_User user)
        {
            BaseResult result = new BaseResult();
            // This is a shop-level switch. Any value other than "1", including a missing
            // parameter, skips every check and reports success.
            if (new Ts_Parm_ShopBLL().Get("notallowlogin_nojb") == "1")//开启后登录时重开班检查未交班，不允许多人登录未交班账号
            {
                //所有没交班的账号（每人只会有一个没交班的账号）
                List<Td_Ls_Jb_1> jbs = DAL.GetModel_xs();
                // No open records from GetModel_xs means nothing can block the login.
                if (jbs.Count == 0)
                {
                    result.Success = true;
                    return result;
                }

                // Walks the records in the order GetModel_xs returns them and stops at the first
                // other user whose shift shows activity, so the message names only that one user.
                foreach (Td_Ls_Jb_1 jb in jbs)
                {
                    // The user logging in may resume their own unfinished shift, so their record
                    // never blocks.
                    if (jb.id_user == user.id) continue;//如果是当前登录账号，跳过

                    // Loaded only for the name in the message. It is fetched before any check, so
                    // each other user's record costs one user lookup even when that record shows
                    // no activity.
                    Tb_User jbuser = new Tb_UserBLL().GetItem(new { id = jb.id_user });
                    //校验当前登录账号对应的交班信息,只要有一项数据存在，则不允许开班
                    if (jb.je_backup > 0)//备用金大于0
                    {
                        // First of five checks, tried in order until one finds activity: backup
                        // cash above zero; receipts under this handover id in the local database;
                        // then member recharge flows, time-card flows and time-card level-upgrade
                        // flows read through dbType. Any hit returns failure at once with the same
                        // TishiError message naming that user.
                        result.Success = false;
                        result.Level = ErrorLevel.TishiError;
                        result.Message.Add("【" + jbuser.name + "】 未交班,不允许登录其他账号");
                        return result;
                    }
                    else if (new Td_Ls_1DAL(FlagDbType.Local).GetLs1Count(jb.id) > 0) //小票
                    {
                        // Reached when backup cash is zero or less but receipts exist under the
                        // handover id.
                        result.Success = false;
                        result.Level = ErrorLevel.TishiError;
                        result.Message.Add("【" + jbuser.name + "】 未交班,不允许登录其他账号");
                        return result;
                    }
                    else if (new Tz_Hy_CzflowDAL(dbType).GetList(jb.id).Count() > 0)//储值-充值记录
                    {
                        // Recharge flows for the handover id are fetched in full and counted;
                        // GetList reads the same source.
                        result.Success = false;
                        result.Level = ErrorLevel.TishiError;
                        result.Message.Add("【" + jbuser.name + "】 未交班,不允许登录其他账号");
                        return result;
                    }
                    else if (new Tz_Hy_TimecardflowDAL(dbType).GetList(jb.id).Count() > 0)
                    {
                        // Time-card flows for the handover id.
                        result.Success = false;
                        result.Level = ErrorLevel.TishiError;
                        result.Message.Add("【" + jbuser.name + "】 未交班,不允许登录其他账号");
                        return result;
                    }
                    else if (new Tz_Hy_TimecardflowDAL(dbType).GetList_hylevel(jb.id).Count > 0)//会员卡次升级流水
                    {
                        // Level-upgrade flows are the last check. A record with none of the five
                        // kinds of activity lets the loop move on to the next user.
                        result.Success = false;
                        result.Level = ErrorLevel.TishiError;
                        result.Message.Add("【" + jbuser.name + "】 未交班,不允许登录其他账号");
                        return result;
                    }
                }
                // Every other user's record was free of activity, so the login is allowed.
                result.Success = true;
                return result;
            }
            else//未开启
            {
                // Switch off: no records are examined.
                result.Success = true;
                return result;
            }

        }
        /// <summary>
        /// 添加交班
        /// </summary>
        public void Add(decimal byj)
        {
            // Reuses the existing head if the user already has one, so a second call neither
            // creates a duplicate nor changes the stored backup cash; byj is applied only when a
            // new record is made.
            Td_Ls_Jb_1 model = DAL.GetModel(id_user);
            if (model == null)
            {
                model = new Td_Ls_Jb_1();
                // A new GUID string becomes the handover id that receipts and flows are later tied
                // to.
                model.id = Guid.NewGuid().ToString();
                model.id_shop = id_shop;
                model.id_lszd = id_lszd;
                model.id_user = id_user;
                // rq and rq_create get the same local timestamp in yyyy-MM-dd HH:mm:ss. GetList
                // later copies rq into the summary head and falls back to rq_create as the
                // first-bill time.
                model.rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                model.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // flag_jb 0 marks the shift as open; GetList sets 1 on the copy it returns.
                model.flag_jb = 0;
                model.je_backup = byj;
                DAL.Add(model);
            }
            // Runs on both paths, so after Add the inherited id_lsjb points at the user's
            // handover. GetList uses it as its default id.
            id_lsjb = model.id;
        }

        /// <summary>
        /// 获取交班
        /// </summary>
        /// <returns></returns>
        public Td_Ls_Jb_1 GetModel()
        {
            // Same lookup as IsNeed and Add; null means the user has no record.
            return DAL.GetModel(id_user);
        }

        /// <summary>
        /// 保存交班信息
        /// </summary>
        /// <returns></returns>
        public BaseResult Update(Td_Ls_Jb_1 head, List<Td_Ls_Jb_2> body)
        {
            // Both writes run in one transaction on the local database with ReadCommitted
            // isolation, so the head update and the body insert are grouped as a single unit.
            return Transaction(delegate (IDbConnection conn, IDbTransaction tran)
            {
                var result = new BaseResult();
                result.Success = true;

                // Updates the head row; a false return counts as failure.
                if (!conn.Update(head, tran))
                {
                    result.Success = false;
                    result.Message.Add("保存交班1表失败");
                    Log.Info("保存交班1表失败");
                    // Failure is signalled by throwing, so the result filled in just above is not
                    // returned from this delegate.
                    throw new Exception("保存交班1表失败");
                }

                // Inserts body rows in batches of 500. An empty body passes, because the Count
                // test only fails the save when rows were expected: 12 rows with a return of 0
                // fails, while 0 rows with a return of 0 does not.
                if (conn.BatchInsert(body, 500, tran) <= 0 && body.Count() > 0)
                {
                    result.Success = false;
                    result.Message.Add("保存交班2表记录失败");
                    Log.Info("保存交班2表记录失败");
                    throw new Exception("保存交班2表记录失败");
                }

                // Reached only when both writes went through, with Success still true.
                return result;
            }, FlagDbType.Local, IsolationLevel.ReadCommitted);
        }



        /// <summary>
        /// 讲旧金额显示 去掉最后相同几位
        /// </summary>
        /// <returns></returns>
        public int GetShowJe()
        {
            // TryParse leaves 0 when the shop parameter is missing or not an integer. "abc" gives
            // 0, and "2" gives 2.
            int je_digit = 0;
            int.TryParse(GetParamShopList("pos_jbnodisplayje"), out je_digit);
            return je_digit;
        }
        /// <summary>
        /// 上传交班信息至后台（总部）
        /// </summary>
        /// <returns></returns>
        public BaseResult PaymentReceipt(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            // These writes change the caller's Hashtable. exec_PaymentReceipt then takes id_user
            // and id_shop from it, and the retry record below serializes it with these values in
            // place.
            ht["id_user"] = id_user;//可能登录的柜长已不在本机，从当前账套取人员姓名
            ht["id_shop"] = id_shop;
            // Date only, with no time part. The caller must still supply bz, payList and id_lsjb,
            // whose ToString calls in exec_PaymentReceipt need the keys present.
            ht["rq"] = DateTime.Now.ToString("yyyy-MM-dd");
            result = exec_PaymentReceipt(ht);
            // Any failure is logged with its first message, whatever its level.
            if (!result.Success)
            {
                Log.Info("交班上传缴款单失败," + result.Message.FirstOrDefault());
            }

            // Only a request-level failure is queued: the serialized Hashtable is stored under the
            // PaymentReceipt api type and URL, and the result is switched to success so the
            // handover can carry on. Other failures are returned unchanged.
            if (result.Level == ErrorLevel.RequestError)
            {
                string data = JsonConvert.SerializeObject(ht);
                new Tz_Fail_RequestBLL().Add(apitype.PaymentReceipt.ToString(), "", "", ApiUrl.PaymentReceipt, data);
                Log.Info("交班上传缴款单记录异常表,等待重试");
                result.Success = true;
            }

            return result;

        }
        public BaseResult exec_PaymentReceipt(Hashtable ht)
        {
            //上传缴款单是所有人权限，使用本机操作人.
            string id_user = this.id_user;
            // A key present with a null value yields null here rather than the instance value;
            // only an absent key keeps this.id_user.
            if (ht.ContainsKey("id_user"))
                id_user = ht["id_user"]?.ToString();

            string id_shop = this.id_shop;
            if (ht.ContainsKey("id_shop"))
                id_shop = ht["id_shop"]?.ToString();

            var result = new BaseResult();
            // The same user id fills both id_jbr and id_user in the posted form; rq, bz, payList
            // and id_lsjb come straight from the Hashtable.
            var accounts = new Dictionary<string, string>(){
                    {"id_masteruser",id_masteruser},
                    {"id_shop",id_shop},//登录门店
                    {"rq", ht["rq"].ToString()},
                    {"id_jbr",id_user},//柜长 id_user
                    {"id_user",id_user},//柜长 id_user
                    {"bz",ht["bz"].ToString()},//备注
                    {"payList",ht["payList"].ToString()},
                    {"id_lsjb",ht["id_lsjb"].ToString()}
                };
            // Posts the form to the PaymentReceipt URL with 30000 as WebPost's timeout argument.
            // PaymentReceipt inspects the returned result, including its Level.
            return WebPost(ApiUrl.PaymentReceipt, accounts, 30000);
        }

        /// <summary>
        /// 上传交班所有数据
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult UploadShopPayment(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("id_masteruser", id_masteruser);
            dic.Add("id_shop", id_shop);
            // jb_data must be present; its ToString is called here and again in
            // exec_UploadShopPayment.
            dic.Add("jb_data", ht["jb_data"].ToString());
            result = exec_UploadShopPayment(ht);
            if (!result.Success)
            {
                Log.Info("交班上传数据失败," + result.Message.FirstOrDefault());
            }
            // Same retry rule as PaymentReceipt: a request error is queued under the
            // UploadShopPayment type and reported as success. Unlike PaymentReceipt, the Hashtable
            // is not stamped with user, shop or date first.
            if (result.Level == ErrorLevel.RequestError)
            {
                string data = JsonConvert.SerializeObject(ht);
                new Tz_Fail_RequestBLL().Add(apitype.UploadShopPayment.ToString(), "", "", ApiUrl.UploadShopPayment, data);
                Log.Info("交班上传数据记录异常表,等待重试");
                result.Success = true;
            }

            return result;
        }
        public BaseResult exec_UploadShopPayment(Hashtable ht)
        {
            var result = new BaseResult();
            // Shop id falls back to the instance value only when the key is absent.
            string id_shop = this.id_shop;
            if (ht.ContainsKey("id_shop"))
                id_shop = ht["id_shop"]?.ToString();

            var accounts = new Dictionary<string, string>(){
                    {"id_masteruser",id_masteruser},
                    {"id_shop",id_shop },    //登录门店
                    {"jb_data", ht["jb_data"].ToString()}//jb_data=交班数据json格式
                };
            // Posts with the same 30000 timeout argument as exec_PaymentReceipt.
            return WebPost(ApiUrl.UploadShopPayment, accounts, 30000);
        }

        /// <summary>
        /// 获取交班数据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public Lsjb_Query GetList(string id = "", string userid = "")
        {
            // Reads every source for one handover, totals it per payment method and per category,
            // and returns both the display bodies and the head and body rows in the shape Update
            // takes. Nothing is written to the database here.
            Log.Info($"获取交班数据");
            string id_lsjb = this.id_lsjb;
            // The default empty id keeps the session's id_lsjb, which Add sets.
            if (id != "")
            {
                id_lsjb = id;
            }
            string id_user = this.id_user;
            // userid only picks the name shown as mc_user; the head record itself is loaded
            // further down by this.id_user.
            if (userid != "")
            {
                id_user = userid;
            }
            // All users and all payment methods are loaded once and matched in memory.
            List<Tb_User> users = new Tb_UserDAL(dbType).GetList();

            // Every per-method figure below comes from joining a record's id_pay to this list by
            // id. Records whose id_pay has no match here drop out of the join.
            List<Tb_Pay> pays = new Tb_PayDAL(dbType).GetAllList();
            //商品销售（零售、厂妆）
            List<Td_Ls_1> ls_1s = new Td_Ls_1DAL(FlagDbType.Local).GetLs1List(id_lsjb);
            //商品退货
            List<Td_Ls_1> ls_1ths = new Td_Ls_1DAL(FlagDbType.Local).GetTHList(id_lsjb);
            //收款
            List<Td_Ls_Sk> ls_ss = new Td_Ls_SkDAL(FlagDbType.Local).GetList(id_lsjb);
            //优惠
            List<Td_Ls_2> ls_2s = new Td_Ls_2DAL(FlagDbType.Local).GetListAndls2c(id_lsjb);
            //充值
            List<Tz_Hy_Czflow> czs = new Tz_Hy_CzflowDAL(dbType).GetList(id_lsjb);
            //次卡
            List<Tz_Hy_Timecardflow> timecards = new Tz_Hy_TimecardflowDAL(dbType).GetList(id_lsjb);
            //次卡 升级
            List<Tz_Hy_Timecardflow> timecard_dengji = new Tz_Hy_TimecardflowDAL(dbType).GetList_hylevel(id_lsjb);
            //核销
            List<Td_Hx> hxs = new Td_HxDAL(FlagDbType.Local).GetList_hx(id_lsjb);

            //交班人姓名
            string user_name = users.FirstOrDefault(t => t.id == id_user)?.name;//交班人姓名

            //充值与退款
            var xj_czs = czs.Where(a => a.flag_pay_type == 1);
            // czs splits on flag_pay_type: 1 feeds the recharge section and 2 the refund section.
            // Rows with any other value appear in neither.
            var tk_czs = czs.Where(a => a.flag_pay_type == 2);




            Log.Info($"交班-数据查询完毕,开始运算");
            #region 销售零售
            // Each receipt payment joined to its method becomes one row in which only the column
            // for its flag_type holds the amount, and every other column is 0; je keeps the amount
            // whatever the type. For example, a 30.00 payment whose method has flag_type 5 gives
            // je_wx 30.00 and je 30.00. flag_sk is kept for the body split further down.
            var results_ls = (from a in ls_ss
                              join b in pays
                              on a.id_pay equals b.id
                              select new LsjbBody()
                              {
                                  //现金，银行卡，超市卡，支付宝，微信，微信刷脸，其他，其他，其他，其他，其他，其他，其他，其他，其他，其他，
                                  je_xj = b.flag_type == 1 ? a.je : 0,//现金
                                  je_yhk = b.flag_type == 2 ? a.je : 0,//银行卡
                                  je_czk = b.flag_type == 3 ? a.je : 0,//超市卡
                                  je_zfb = b.flag_type == 4 ? a.je : 0,//支付宝
                                  je_wx = b.flag_type == 5 ? a.je : 0,//微信
                                  je_wxface = b.flag_type == 11 ? a.je : 0,//微信刷脸
                                  je_qt = b.flag_type == 99 ? a.je : 0,//通用扩展
                                  je_qt2 = b.flag_type == (int)PayType.new2 ? a.je : 0,
                                  je_qt3 = b.flag_type == (int)PayType.new3 ? a.je : 0,
                                  je_qt4 = b.flag_type == (int)PayType.new4 ? a.je : 0,
                                  je_qt5 = b.flag_type == (int)PayType.new5 ? a.je : 0,
                                  je_qt6 = b.flag_type == (int)PayType.new6 ? a.je : 0,
                                  je_qt7 = b.flag_type == (int)PayType.new7 ? a.je : 0,
                                  je_qt8 = b.flag_type == (int)PayType.new8 ? a.je : 0,
                                  je_qt9 = b.flag_type == (int)PayType.new9 ? a.je : 0,
                                  je_qt10 = b.flag_type == (int)PayType.new10 ? a.je : 0,
                                  je_qt11 = b.flag_type == (int)PayType.new11 ? a.je : 0,
                                  je_qt12 = b.flag_type == (int)PayType.new12 ? a.je : 0,
                                  je_yj = b.flag_type == 105 ? a.je : 0,//预交订单付款
                                  je_ysf = b.flag_type == 10 ? a.je : 0,//银商云闪付

                                  je_szrmb = b.flag_type == 66 ? a.je : 0,//数字人民币
                                   


                                   je_hygz = b.flag_type == 106 ? a.je : 0,//会员挂账
                                  je_ck = b.flag_type == 8 ? a.je : 0,//池坐前POS超市卡
                                  je_jd = b.flag_type == 12 ? a.je : 0,//银商掌中宝
                                  je_jfdx = b.flag_type == 7 ? a.je : 0,//舍掌柜积分兑换
                                  je_online = b.flag_type == 88 ? a.je : 0,//线上付
                                  je_coupon = b.flag_type == (int)PayType.coupon ? a.je : 0,//代金券,优惠券
                                  je_dycoupon = b.flag_type == (int)PayType.dycoupon ? a.je : 0,//抵扣券
                                  je_yzf = b.flag_type == 9 ? a.je : 0,//yzf 扩展，邮政储蓄支付

                                  id_pay = a.id_pay,
                                  flag_type = b.flag_type,
                                  je = a.je,
                                  flag_sk = (int)a.flag_sk

                              });

            // The projection above never sets xh, so all rows share one key. The grouping yields
            // at most one row, holding the column totals and bs, the row count. With no payments
            // it yields none, and the FirstOrDefault calls further down fall back.
            var results_ls1 = results_ls.GroupBy(a => new
            {
                xh = a.xh//根据序号
            }).Select(g => new LsjbBody()
            {
                je_xj = (g.Sum(t => t.je_xj)).Digit(je_digit),
                je_yhk = (g.Sum(t => t.je_yhk)).Digit(je_digit),
                je_czk = (g.Sum(t => t.je_czk)).Digit(je_digit),
                je_zfb = (g.Sum(t => t.je_zfb)).Digit(je_digit),
                je_wx = (g.Sum(t => t.je_wx)).Digit(je_digit),
                je_wxface = (g.Sum(t => t.je_wxface)).Digit(je_digit),
                je_qt = (g.Sum(t => t.je_qt)).Digit(je_digit),
                je_qt2 = (g.Sum(t => t.je_qt2)).Digit(je_digit),
                je_qt3 = (g.Sum(t => t.je_qt3)).Digit(je_digit),
                je_qt4 = (g.Sum(t => t.je_qt4)).Digit(je_digit),
                je_qt5 = (g.Sum(t => t.je_qt5)).Digit(je_digit),
                je_qt6 = (g.Sum(t => t.je_qt6)).Digit(je_digit),
                je_qt7 = (g.Sum(t => t.je_qt7)).Digit(je_digit),
                je_qt8 = (g.Sum(t => t.je_qt8)).Digit(je_digit),
                je_qt9 = (g.Sum(t => t.je_qt9)).Digit(je_digit),
                je_qt10 = (g.Sum(t => t.je_qt10)).Digit(je_digit),
                je_qt11 = (g.Sum(t => t.je_qt11)).Digit(je_digit),
                je_qt12 = (g.Sum(t => t.je_qt12)).Digit(je_digit),
                je_yj = (g.Sum(t => t.je_yj)).Digit(je_digit),
                je_ysf = (g.Sum(t => t.je_ysf)).Digit(je_digit),
                je_szrmb = (g.Sum(t => t.je_szrmb)).Digit(je_digit),
                je_hygz = (g.Sum(t => t.je_hygz)).Digit(je_digit),
                je_ck = (g.Sum(t => t.je_ck)).Digit(je_digit),
                je_jd = (g.Sum(t => t.je_jd)).Digit(je_digit),
                je_jfdx = (g.Sum(t => t.je_jfdx)).Digit(je_digit),
                je_online = (g.Sum(t => t.je_online)).Digit(je_digit),
                je_coupon = (g.Sum(t => t.je_coupon)).Digit(je_digit),
                je_dycoupon = (g.Sum(t => t.je_dycoupon)).Digit(je_digit),
                je_yzf = (g.Sum(t => t.je_yzf)).Digit(je_digit),
                bs = g.Count()
            });
            #endregion 
            #region 会员充值
            // Recharges use the same one-hot layout with fewer columns: there is no je_czk, je_yj,
            // je_hygz, je_ck, je_jfdx, je_online, je_coupon or je_dycoupon.
            var results_cz = (from a in xj_czs
                              join b in pays
                              on a.id_pay equals b.id
                              select new LsjbBody()
                              {
                                  je_xj = b.flag_type == 1 ? a.je : 0,//现金
                                  je_yhk = b.flag_type == 2 ? a.je : 0,//银行卡
                                  je_zfb = b.flag_type == 4 ? a.je : 0,//支付宝
                                  je_wx = b.flag_type == 5 ? a.je : 0,//微信
                                  je_wxface = b.flag_type == 11 ? a.je : 0,//微信刷脸
                                  je_qt = b.flag_type == 99 ? a.je : 0,//通用扩展
                                  je_qt2 = b.flag_type == (int)PayType.new2 ? a.je : 0,
                                  je_qt3 = b.flag_type == (int)PayType.new3 ? a.je : 0,
                                  je_qt4 = b.flag_type == (int)PayType.new4 ? a.je : 0,
                                  je_qt5 = b.flag_type == (int)PayType.new5 ? a.je : 0,
                                  je_qt6 = b.flag_type == (int)PayType.new6 ? a.je : 0,
                                  je_qt7 = b.flag_type == (int)PayType.new7 ? a.je : 0,
                                  je_qt8 = b.flag_type == (int)PayType.new8 ? a.je : 0,
                                  je_qt9 = b.flag_type == (int)PayType.new9 ? a.je : 0,
                                  je_qt10 = b.flag_type == (int)PayType.new10 ? a.je : 0,
                                  je_qt11 = b.flag_type == (int)PayType.new11 ? a.je : 0,
                                  je_qt12 = b.flag_type == (int)PayType.new12 ? a.je : 0,
                                  je_ysf = b.flag_type == 10 ? a.je : 0,//银商云闪付

                                   je_szrmb = b.flag_type == 66 ? a.je : 0,//数字人民币

                                  je_jd = b.flag_type == 12 ? a.je : 0,//银商掌中宝
                                  je_yzf = b.flag_type == 9 ? a.je : 0,//yzf 扩展，邮政储蓄支付
                                  id_pay = a.id_pay,
                                  flag_type = b.flag_type,
                                  je = a.je

                              });

            // Same single-group totalling as the sales rows, here also summing je, so body_cz.je
            // is the recharge total.
            var results_cz1 = results_cz.GroupBy(a => new
            {
                xh = a.xh
            }).Select(g => new LsjbBody()
            {
                je_xj = (g.Sum(t => t.je_xj)).Digit(je_digit),
                je_yhk = (g.Sum(t => t.je_yhk)).Digit(je_digit),
                je_zfb = (g.Sum(t => t.je_zfb)).Digit(je_digit),
                je_wx = (g.Sum(t => t.je_wx)).Digit(je_digit),
                je_wxface = (g.Sum(t => t.je_wxface)).Digit(je_digit),
                je_qt = (g.Sum(t => t.je_qt)).Digit(je_digit),
                je_qt2 = (g.Sum(t => t.je_qt2)).Digit(je_digit),
                je_qt3 = (g.Sum(t => t.je_qt3)).Digit(je_digit),
                je_qt4 = (g.Sum(t => t.je_qt4)).Digit(je_digit),
                je_qt5 = (g.Sum(t => t.je_qt5)).Digit(je_digit),
                je_qt6 = (g.Sum(t => t.je_qt6)).Digit(je_digit),
                je_qt7 = (g.Sum(t => t.je_qt7)).Digit(je_digit),
                je_qt8 = (g.Sum(t => t.je_qt8)).Digit(je_digit),
                je_qt9 = (g.Sum(t => t.je_qt9)).Digit(je_digit),
                je_qt10 = (g.Sum(t => t.je_qt10)).Digit(je_digit),
                je_qt11 = (g.Sum(t => t.je_qt11)).Digit(je_digit),
                je_qt12 = (g.Sum(t => t.je_qt12)).Digit(je_digit),
                je_ysf = (g.Sum(t => t.je_ysf)).Digit(je_digit),
                je_szrmb = (g.Sum(t => t.je_szrmb)).Digit(je_digit),
                je_jd = (g.Sum(t => t.je_jd)).Digit(je_digit),
                je_yzf = (g.Sum(t => t.je_yzf)).Digit(je_digit),
                je = (g.Sum(t => t.je)).Digit(je_digit),
                bs = g.Count()
            });
            #endregion 
            #region 会员退款   
            // Refund rows are built like recharge rows, from the flag_pay_type 2 subset.
            var results_tk = (from a in tk_czs
                              join b in pays
                              on a.id_pay equals b.id
                              select new LsjbBody()
                              {
                                  je_xj = b.flag_type == 1 ? a.je : 0,//现金
                                  je_yhk = b.flag_type == 2 ? a.je : 0,//银行卡
                                  je_zfb = b.flag_type == 4 ? a.je : 0,//支付宝
                                  je_wx = b.flag_type == 5 ? a.je : 0,//微信
                                  je_wxface = b.flag_type == 11 ? a.je : 0,//微信刷脸
                                  je_qt = b.flag_type == 99 ? a.je : 0,//通用扩展
                                  je_qt2 = b.flag_type == (int)PayType.new2 ? a.je : 0,
                                  je_qt3 = b.flag_type == (int)PayType.new3 ? a.je : 0,
                                  je_qt4 = b.flag_type == (int)PayType.new4 ? a.je : 0,
                                  je_qt5 = b.flag_type == (int)PayType.new5 ? a.je : 0,
                                  je_qt6 = b.flag_type == (int)PayType.new6 ? a.je : 0,
                                  je_qt7 = b.flag_type == (int)PayType.new7 ? a.je : 0,
                                  je_qt8 = b.flag_type == (int)PayType.new8 ? a.je : 0,
                                  je_qt9 = b.flag_type == (int)PayType.new9 ? a.je : 0,
                                  je_qt10 = b.flag_type == (int)PayType.new10 ? a.je : 0,
                                  je_qt11 = b.flag_type == (int)PayType.new11 ? a.je : 0,
                                  je_qt12 = b.flag_type == (int)PayType.new12 ? a.je : 0,
                                  je_ysf = b.flag_type == 10 ? a.je : 0,//银商云闪付

                                   je_szrmb = b.flag_type == 66 ? a.je : 0,//数字人民币

                                  je_jd = b.flag_type == 12 ? a.je : 0,//银商掌中宝
                                  je_yzf = b.flag_type == 9 ? a.je : 0,//yzf 扩展，邮政储蓄支付
                                  id_pay = a.id_pay,
                                  flag_type = b.flag_type,
                                  je = a.je

                              });

            // Only cash and je are totalled for refunds. The other method columns of body_tk stay
            // at their defaults, whatever method a refund used.
            var results_tk1 = results_tk.GroupBy(a => new
            {
                xh = a.xh
            }).Select(g => new LsjbBody()
            {
                je_xj = (g.Sum(t => t.je_xj)).Digit(je_digit),
                je = (g.Sum(t => t.je)).Digit(je_digit),
                bs = g.Count()
            });
            #endregion 
            #region 会员 会员次卡
            // Time-card sales add the je_czk column that the recharge layout lacks.
            var results_timecard = (from a in timecards
                                    join b in pays
                                    on a.id_pay equals b.id
                                    select new LsjbBody()
                                    {
                                        je_xj = b.flag_type == 1 ? a.je : 0,//现金
                                        je_yhk = b.flag_type == 2 ? a.je : 0,//银行卡
                                        je_zfb = b.flag_type == 4 ? a.je : 0,//支付宝
                                        je_wx = b.flag_type == 5 ? a.je : 0,//微信
                                        je_wxface = b.flag_type == 11 ? a.je : 0,//微信刷脸
                                        je_qt = b.flag_type == 99 ? a.je : 0,//通用扩展
                                        je_qt2 = b.flag_type == (int)PayType.new2 ? a.je : 0,
                                        je_qt3 = b.flag_type == (int)PayType.new3 ? a.je : 0,
                                        je_qt4 = b.flag_type == (int)PayType.new4 ? a.je : 0,
                                        je_qt5 = b.flag_type == (int)PayType.new5 ? a.je : 0,
                                        je_qt6 = b.flag_type == (int)PayType.new6 ? a.je : 0,
                                        je_qt7 = b.flag_type == (int)PayType.new7 ? a.je : 0,
                                        je_qt8 = b.flag_type == (int)PayType.new8 ? a.je : 0,
                                        je_qt9 = b.flag_type == (int)PayType.new9 ? a.je : 0,
                                        je_qt10 = b.flag_type == (int)PayType.new10 ? a.je : 0,
                                        je_qt11 = b.flag_type == (int)PayType.new11 ? a.je : 0,
                                        je_qt12 = b.flag_type == (int)PayType.new12 ? a.je : 0,
                                        je_ysf = b.flag_type == 10 ? a.je : 0,//银商云闪付

                                        je_szrmb = b.flag_type == 66 ? a.je : 0,//数字人民币

                                        je_czk = b.flag_type == 3 ? a.je : 0,//超市卡
                                        je_jd = b.flag_type == 12 ? a.je : 0,//银商掌中宝
                                        je_yzf = b.flag_type == 9 ? a.je : 0,//yzf 扩展，邮政储蓄支付
                                        id_pay = a.id_pay,
                                        flag_type = b.flag_type,
                                        je = a.je//je
                                    });

            // Single-group totals for body_ck; its je becomes the head's je_ck.
            var results_timecard1 = results_timecard.GroupBy(a => new
            {
                xh = a.xh
            }).Select(g => new LsjbBody()
            {
                je_xj = (g.Sum(t => t.je_xj)).Digit(je_digit),
                je_yhk = (g.Sum(t => t.je_yhk)).Digit(je_digit),
                je_zfb = (g.Sum(t => t.je_zfb)).Digit(je_digit),
                je_wx = (g.Sum(t => t.je_wx)).Digit(je_digit),
                je_wxface = (g.Sum(t => t.je_wxface)).Digit(je_digit),
                je_qt = (g.Sum(t => t.je_qt)).Digit(je_digit),
                je_qt2 = (g.Sum(t => t.je_qt2)).Digit(je_digit),
                je_qt3 = (g.Sum(t => t.je_qt3)).Digit(je_digit),
                je_qt4 = (g.Sum(t => t.je_qt4)).Digit(je_digit),
                je_qt5 = (g.Sum(t => t.je_qt5)).Digit(je_digit),
                je_qt6 = (g.Sum(t => t.je_qt6)).Digit(je_digit),
                je_qt7 = (g.Sum(t => t.je_qt7)).Digit(je_digit),
                je_qt8 = (g.Sum(t => t.je_qt8)).Digit(je_digit),
                je_qt9 = (g.Sum(t => t.je_qt9)).Digit(je_digit),
                je_qt10 = (g.Sum(t => t.je_qt10)).Digit(je_digit),
                je_qt11 = (g.Sum(t => t.je_qt11)).Digit(je_digit),
                je_qt12 = (g.Sum(t => t.je_qt12)).Digit(je_digit),
                je_ysf = (g.Sum(t => t.je_ysf)).Digit(je_digit),
                je_szrmb = (g.Sum(t => t.je_szrmb)).Digit(je_digit),
                je_czk = (g.Sum(t => t.je_czk)).Digit(je_digit),
                je_jd = (g.Sum(t => t.je_jd)).Digit(je_digit),
                je_yzf = (g.Sum(t => t.je_yzf)).Digit(je_digit),
                je = (g.Sum(t => t.je)).Digit(je_digit),
                bs = g.Count()
            });
            #endregion 
            #region 会员次数升级 退款
            // Level-upgrade flows from GetList_hylevel, laid out like time-card sales.
            var results_timecard_dengji = (from a in timecard_dengji
                                           join b in pays
                                           on a.id_pay equals b.id
                                           select new LsjbBody()
                                           {
                                               je_xj = b.flag_type == 1 ? a.je : 0,//现金
                                               je_yhk = b.flag_type == 2 ? a.je : 0,//银行卡
                                               je_zfb = b.flag_type == 4 ? a.je : 0,//支付宝
                                               je_wx = b.flag_type == 5 ? a.je : 0,//微信
                                               je_wxface = b.flag_type == 11 ? a.je : 0,//微信刷脸
                                               je_qt = b.flag_type == 99 ? a.je : 0,//通用扩展
                                               je_qt2 = b.flag_type == (int)PayType.new2 ? a.je : 0,
                                               je_qt3 = b.flag_type == (int)PayType.new3 ? a.je : 0,
                                               je_qt4 = b.flag_type == (int)PayType.new4 ? a.je : 0,
                                               je_qt5 = b.flag_type == (int)PayType.new5 ? a.je : 0,
                                               je_qt6 = b.flag_type == (int)PayType.new6 ? a.je : 0,
                                               je_qt7 = b.flag_type == (int)PayType.new7 ? a.je : 0,
                                               je_qt8 = b.flag_type == (int)PayType.new8 ? a.je : 0,
                                               je_qt9 = b.flag_type == (int)PayType.new9 ? a.je : 0,
                                               je_qt10 = b.flag_type == (int)PayType.new10 ? a.je : 0,
                                               je_qt11 = b.flag_type == (int)PayType.new11 ? a.je : 0,
                                               je_qt12 = b.flag_type == (int)PayType.new12 ? a.je : 0,
                                               je_ysf = b.flag_type == 10 ? a.je : 0,//银商云闪付

                                                je_szrmb = b.flag_type == 66 ? a.je : 0,//数字人民币
                                                je_czk = b.flag_type == 3 ? a.je : 0,//超市卡
                                               je_jd = b.flag_type == 12 ? a.je : 0,//银商掌中宝
                                               je_yzf = b.flag_type == 9 ? a.je : 0,//yzf 扩展，邮政储蓄支付
                                               id_pay = a.id_pay,
                                               flag_type = b.flag_type,
                                               je = a.je//je
                                           });

            // Totals for body_hyuplevel; its je becomes the head's je_hyuplevel.
            var results_tiemcard_dengji = results_timecard_dengji.GroupBy(a => new
            {
                xh = a.xh
            }).Select(g => new LsjbBody()
            {
                je_xj = (g.Sum(t => t.je_xj)).Digit(je_digit),
                je_yhk = (g.Sum(t => t.je_yhk)).Digit(je_digit),
                je_zfb = (g.Sum(t => t.je_zfb)).Digit(je_digit),
                je_wx = (g.Sum(t => t.je_wx)).Digit(je_digit),
                je_wxface = (g.Sum(t => t.je_wxface)).Digit(je_digit),
                je_qt = (g.Sum(t => t.je_qt)).Digit(je_digit),
                je_qt2 = (g.Sum(t => t.je_qt2)).Digit(je_digit),
                je_qt3 = (g.Sum(t => t.je_qt3)).Digit(je_digit),
                je_qt4 = (g.Sum(t => t.je_qt4)).Digit(je_digit),
                je_qt5 = (g.Sum(t => t.je_qt5)).Digit(je_digit),
                je_qt6 = (g.Sum(t => t.je_qt6)).Digit(je_digit),
                je_qt7 = (g.Sum(t => t.je_qt7)).Digit(je_digit),
                je_qt8 = (g.Sum(t => t.je_qt8)).Digit(je_digit),
                je_qt9 = (g.Sum(t => t.je_qt9)).Digit(je_digit),
                je_qt10 = (g.Sum(t => t.je_qt10)).Digit(je_digit),
                je_qt11 = (g.Sum(t => t.je_qt11)).Digit(je_digit),
                je_qt12 = (g.Sum(t => t.je_qt12)).Digit(je_digit),
                je_czk = (g.Sum(t => t.je_czk)).Digit(je_digit),
                je_ysf = (g.Sum(t => t.je_ysf)).Digit(je_digit),
                je_szrmb = (g.Sum(t => t.je_szrmb)).Digit(je_digit),
                je_jd = (g.Sum(t => t.je_jd)).Digit(je_digit),
                je = (g.Sum(t => t.je)).Digit(je_digit),
                je_yzf = (g.Sum(t => t.je_yzf)).Digit(je_digit),
                bs = g.Count()
            });
            #endregion 
            #region 会员核销
            // The first method with flag_type 1. Every redemption's negative row below is booked
            // against it, whether or not that redemption's own id_pay matches a method.
            Tb_Pay xj_pay = pays.FirstOrDefault(a => a.flag_type == 1);
            //次卡核销为负数（没计算内调那里处理了）

            List<LsjbBody> resultfs = hxs.Select(a => new LsjbBody()
            {
                je_xj = (-a.je_hx),//
                id_pay = xj_pay.id,
                flag_type = xj_pay.flag_type,
                je = (-a.je_hx)

            }).ToList();

            // The second row per redemption takes je_sm, joined to its method, and fills only the
            // listed non-cash columns; for a cash method only je carries it. Example: je_hx 50 and
            // je_sm 20 paid by a flag_type 5 method give rows (je_xj -50, je -50) and (je_wx 20,
            // je 20), netting je to -30.
            List<LsjbBody> results_hx = (from a in hxs
                                         join b in pays
                                         on a.id_pay equals b.id
                                         select new LsjbBody()
                                         {
                                             je_zfb = b.flag_type == 4 ? a.je_sm : 0,//支付宝
                                             je_wx = b.flag_type == 5 ? a.je_sm : 0,//微信
                                             je_wxface = b.flag_type == 11 ? a.je_sm : 0,//微信刷脸
                                             je_ysf = b.flag_type == 10 ? a.je_sm : 0,//银商云闪付
                                             je_szrmb = b.flag_type == 66 ? a.je_sm : 0,//数字人民币
                                             je_jd = b.flag_type == 12 ? a.je_sm : 0,//银商掌中宝
                                             je_yzf = b.flag_type == 9 ? a.je_sm : 0,//yzf 扩展，邮政储蓄支付
                                             id_pay = a.id_pay,
                                             flag_type = b.flag_type,
                                             je = a.je_sm

                                         }).ToList();
            // Appending the negative rows after the joined ones gives two rows per redemption when
            // every je_sm row found its method.
            results_hx.AddRange(resultfs);

            // One group again. bs halves the row count, so the example's two rows count as one
            // redemption.
            var results_hx1 = results_hx.GroupBy(a => new
            {
                xh = a.xh
            }).Select(g => new LsjbBody()
            {
                je_xj = (g.Sum(t => t.je_xj)).Digit(je_digit),
                je_zfb = (g.Sum(t => t.je_zfb)).Digit(je_digit),
                je_wx = (g.Sum(t => t.je_wx)).Digit(je_digit),
                je_wxface = (g.Sum(t => t.je_wxface)).Digit(je_digit),
                je_ysf = (g.Sum(t => t.je_ysf)).Digit(je_digit),
                je_szrmb = (g.Sum(t => t.je_szrmb)).Digit(je_digit),
                je_czk = (g.Sum(t => t.je_czk)).Digit(je_digit),
                je_jd = (g.Sum(t => t.je_jd)).Digit(je_digit),
                je = (g.Sum(t => t.je)).Digit(je_digit),
                je_yzf = (g.Sum(t => t.je_yzf)).Digit(je_digit),
                bs = g.Count() / 2
            });
            #endregion 
            // Summed over sales receipts only; returns are not included.
            decimal je_cl = ls_1s.Sum(t => t.je_cl);//产品数量
            #region 主表
            // je_ss adds return receipts' je_ys to sales. When returns carry negative amounts,
            // sales of 100 with returns of -20 give je_ss 80, while je_ys stays 100 and je_th
            // below becomes 20.
            decimal je_ss = ls_1s.Sum(t => t.je_ys) + ls_1ths.Sum(t => t.je_ys);//实收金额
            decimal je_ys = ls_1s.Sum(t => t.je_ys);//销售金额
            // Cash in counts only the sales, recharge and refund cash totals; time-card, upgrade
            // and redemption cash are left out. Each part falls back to 0 when its section had no
            // rows.
            decimal je_xj = (results_ls1.FirstOrDefault()?.je_xj ?? 0) + (results_cz1.FirstOrDefault()?.je_xj ?? 0) + (results_tk1.FirstOrDefault()?.je_xj ?? 0);//现金入金
            // These are numbers of receipts, not items.
            int sl_ys = ls_1s.Count();//销售数量
            int sl_th = ls_1ths.Count();//退货数量
            // je_yhtotal includes je_yh_fp, which the promotional part leaves out, so the member
            // part is the remainder. Example: a total of 30, of which 12 is promotional, gives 18.
            decimal je_yhtotal = ls_2s.Sum(t => t.je_yh_total + t.je_yh_fp);//优惠金额
            decimal je_yhtotal_2 = ls_2s.Sum(t => t.je_yh_cx + t.je_yh_cx_zsz);//促销优惠金额
            decimal je_yhtotal_1 = je_yhtotal - je_yhtotal_2;//会员零售优惠金额
            decimal je_tax_total = ls_2s.Sum(t => t.je_tax);//优惠税费
            decimal je_th = ls_1ths.Sum(t => t.je_ys);//退货金额
            // Shown as a positive figure; jb.je_xsth below keeps the raw signed sum.
            je_th = Math.Abs(je_th);
                                        #endregion 
            // Loaded by the instance's id_user even when userid was passed. Its rq and rq_create
            // feed the head and the first-bill fallback.
            Td_Ls_Jb_1 jb = DAL.GetModel(this.id_user);
            // Each section's single totals row, or an empty body when the section had no rows.
            Lsjb_Query param = new Lsjb_Query()
            {
                body_ls = results_ls1.FirstOrDefault() ?? new LsjbBody(),
                body_cz = results_cz1.FirstOrDefault() ?? new LsjbBody(),
                body_tk = results_tk1.FirstOrDefault() ?? new LsjbBody(),
                body_ck = results_timecard1.FirstOrDefault() ?? new LsjbBody(),
                body_hyuplevel = results_tiemcard_dengji.FirstOrDefault() ?? new LsjbBody(),
                body_hx = results_hx1.FirstOrDefault() ?? new LsjbBody()
            };
            // je_byj is set to 0 here, and je_xj_sk and je_xj_total both take the same cash-in
            // figure.
            param.head = new LsjbHead()
            {
                je_hyuplevel = param.body_hyuplevel.je,
                je_ck = param.body_ck.je,
                je_byj = 0,
                rq = jb.rq,
                je_cl = je_cl,
                je_ss = je_ss,
                je_th = je_th,
                je_xj_sk = je_xj,
                je_xj_total = je_xj,
                je_ys = je_ys,
                mc_user = user_name,
                sl_th = sl_th,
                sl_ys = sl_ys,
                je_yhtotal = je_yhtotal,
                je_yhtotal_1 = je_yhtotal_1,
                je_yhtotal_2 = je_yhtotal_2,
                je_tax_total = je_tax_total
            };

            // First and last payment times by string order of rq_create. For values in yyyy-MM-dd
            // HH:mm:ss, string order matches time order.
            string rq_firstbill = ls_ss.OrderBy(t => t.rq_create).FirstOrDefault()?.rq_create;//第一个收款时间
                                                                                              //第一单 销售/退货
            string rq_lastbill = ls_ss.OrderByDescending(t => t.rq_create).FirstOrDefault()?.rq_create;//交班时间 最后一个收款时间
            // With no payments, the shift's creation time stands in as the first bill and the
            // current time as the last.
            if (string.IsNullOrEmpty(rq_firstbill))
            {
                rq_firstbill = jb.rq_create;
            }
            if (string.IsNullOrEmpty(rq_lastbill))
            {
                rq_lastbill = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            // The head record is filled in memory from the totals. Section sums come from the
            // Digit-adjusted group rows, while je_xs and je_xsth sum raw receipt amounts.
            jb.je_cl = je_cl;//数量
            jb.je_cz = results_cz1.Sum(a => a.je);
            jb.je_tk = results_tk1.Sum(a => a.je);
            jb.je_tiemcard = results_timecard1.Sum(a => a.je);
            jb.je_hyuplevel = results_tiemcard_dengji.Sum(a => a.je);
            jb.je_xs = ls_1s.Sum(a => a.je_ys);
            jb.je_xsth = ls_1ths.Sum(a => a.je_ys);
            jb.je_hx = results_hx1.Sum(a => a.je);
            jb.je_yhtotal = je_yhtotal;
            jb.je_yhtotal_1 = je_yhtotal_1;
            jb.je_yhtotal_2 = je_yhtotal_2;
            jb.je_tax_total = je_tax_total;
            jb.sl_sum = ls_2s.Sum(a => a.sl);

            // Counts are taken before grouping, so they are numbers of joined records; a record
            // whose method has no match in pays is not counted.
            jb.bs_cz = results_cz.Count();
            jb.bs_tk = results_tk.Count();
            jb.bs_timecard = results_timecard.Count();
            jb.bs_hyuplevel = results_timecard_dengji.Count();
            // Same rule as above, taken over results_hx, which holds two rows per redemption, so
            // the count is halved. The per-method redemption counts come from the body2 loop over
            // results_hx.
            jb.bs_hx = results_hx.Count() / 2;
            jb.bs_xs = sl_ys;
            jb.bs_xsth = sl_th;
            // flag_jb 1 marks this copy as handed over; it only reaches the database if the caller
            // saves it, for example through Update.
            jb.flag_jb = 1;
            jb.je_backup = jb.je_backup;
            jb.rq_firstbill = rq_firstbill;
            jb.rq_lastbill = rq_lastbill;
            // One running counter numbers the body rows 1, 2, 3 and onward across all sections, in
            // the order the loops run.
            int sort = 1;
            List<Td_Ls_Jb_2> body2 = new List<Td_Ls_Jb_2>();
            //付款预交                                   

            foreach (var item in results_ls.Where(a => a.je >= 0 || a.flag_sk == 2).GroupBy(a => new { a.id_pay }).Select(g => new LsjbBody()
            {
                bs = g.Count(),
                je = Utility.DecimalExtension.Digit(g.Sum(t => t.je), je_digit),
                id_pay = g.FirstOrDefault()?.id_pay
            }))//正常交易付款
            {
                // Sales payments with a non-negative amount, or with flag_sk 2, are grouped per
                // method. The row gets flag_type 1 when the method's sum is zero or more, and 2
                // otherwise. Example: cash rows of 30 and -10 with flag_sk 2 sum to 20, giving
                // flag_type 1 and bs 2.
                body2.Add(new Td_Ls_Jb_2()
                {
                    xh = sort++,
                    bs = item.bs,
                    flag_type = item.je >= 0 ? 1 : 2,//零售金额
                    id_pay = item.id_pay,
                    id = Guid.NewGuid().ToString(),
                    id_bill = jb.id,
                    id_shop = jb.id_shop,
                    je = item.je,
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });

            }
            foreach (var item in results_ls.Where(a => a.je < 0 && a.flag_sk == 1).GroupBy(a => new { a.id_pay }).Select(g => new LsjbBody()
            {
                bs = g.Count(),
                je = Utility.DecimalExtension.Digit(g.Sum(t => t.je), je_digit),
                id_pay = g.FirstOrDefault()?.id_pay
            }))//交易付款选择预交退款
            {
                // Negative payments with flag_sk 1 form separate rows per method after every row
                // from the first loop. Negative rows with any other flag_sk reach neither loop.
                // These sums are negative, so the rows get flag_type 2.
                body2.Add(new Td_Ls_Jb_2()
                {
                    xh = sort++,
                    bs = item.bs,
                    flag_type = item.je >= 0 ? 1 : 2,//零售金额
                    id_pay = item.id_pay,
                    id = Guid.NewGuid().ToString(),
                    id_bill = jb.id,
                    id_shop = jb.id_shop,
                    je = item.je,
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });

            }
            foreach (var item in results_cz.GroupBy(a => new { a.id_pay }).Select(g => new LsjbBody()
            {
                bs = g.Count(),
                je = Utility.DecimalExtension.Digit(g.Sum(t => t.je), je_digit),
                id_pay = g.FirstOrDefault()?.id_pay
            }))
            {
                // Recharges grouped per method under category 3; bs is the number of records and
                // je their Digit-adjusted sum.
                body2.Add(new Td_Ls_Jb_2()
                {
                    xh = sort++,
                    bs = item.bs,
                    flag_type = 3,//会员充值
                    id_pay = item.id_pay,
                    id = Guid.NewGuid().ToString(),
                    id_bill = jb.id,
                    id_shop = jb.id_shop,
                    je = item.je,
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });

            }
            foreach (var item in results_timecard.GroupBy(a => new { a.id_pay }).Select(g => new LsjbBody()
            {
                bs = g.Count(),
                je = Utility.DecimalExtension.Digit(g.Sum(t => t.je), je_digit),
                id_pay = g.FirstOrDefault()?.id_pay
            }))
            {
                // Time-card sales per method, category 4.
                body2.Add(new Td_Ls_Jb_2()
                {
                    xh = sort++,
                    bs = item.bs,
                    flag_type = 4,//会员计次
                    id_pay = item.id_pay,
                    id = Guid.NewGuid().ToString(),
                    id_bill = jb.id,
                    id_shop = jb.id_shop,
                    je = item.je,
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });

            }
            foreach (var item in results_timecard_dengji.GroupBy(a => new { a.id_pay }).Select(g => new LsjbBody()
            {
                bs = g.Count(),
                je = Utility.DecimalExtension.Digit(g.Sum(t => t.je), je_digit),
                id_pay = g.FirstOrDefault()?.id_pay
            }))
            {
                // Level upgrades per method, category 5.
                body2.Add(new Td_Ls_Jb_2()
                {
                    xh = sort++,
                    bs = item.bs,
                    flag_type = 5,//会员计次升级
                    id_pay = item.id_pay,
                    id = Guid.NewGuid().ToString(),
                    id_bill = jb.id,
                    id_shop = jb.id_shop,
                    je = item.je,
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });

            }
            foreach (var item in results_hx.GroupBy(a => new { a.id_pay }).Select(g => new LsjbBody()
            {
                bs = g.Count(),
                je = Utility.DecimalExtension.Digit(g.Sum(t => t.je), je_digit),
                id_pay = g.FirstOrDefault()?.id_pay
            }))
            {
                // Redemptions per method, category 6. The negative cash rows carry the flag_type 1
                // method's id, so they merge with any je_sm rows paid by that method; bs here
                // counts rows and is not halved.
                body2.Add(new Td_Ls_Jb_2()
                {
                    xh = sort++,
                    bs = item.bs,
                    flag_type = 6,//会员核销
                    id_pay = item.id_pay,
                    id = Guid.NewGuid().ToString(),
                    id_bill = jb.id,
                    id_shop = jb.id_shop,
                    je = item.je,
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });

            }
            foreach (var item in results_tk.GroupBy(a => new { a.id_pay }).Select(g => new LsjbBody()
            {
                bs = g.Count(),
                je = Utility.DecimalExtension.Digit(g.Sum(t => t.je), je_digit),
                id_pay = g.FirstOrDefault()?.id_pay
            }))
            {
                // Refunds per method, category 7. They come last, so their xh numbers follow every
                // other section.
                body2.Add(new Td_Ls_Jb_2()
                {
                    xh = sort++,
                    bs = item.bs,
                    flag_type = 7,//会员退款
                    id_pay = item.id_pay,
                    id = Guid.NewGuid().ToString(),
                    id_bill = jb.id,
                    id_shop = jb.id_shop,
                    je = item.je,
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });

            }


            // jb_1 and jb_2 form the head and body pair that Update saves, alongside the display
            // bodies and head built above.
            param.jb_1 = jb;
            param.jb_2 = body2;
            Log.Info($"获取交班数据结束");
            return param;
        }

        public List<Td_Ls_Jb_1> Getls_jb_1(string rq)
        {
            // Head records for the given date string; the filtering is done in the data layer.
            return DAL.Getls_jb_1(rq);
        }


        public List<Td_Ls_Jb_2> Getls_jb_2(string rq)
        {
            // Body records for the same date argument.
            return DAL.Getls_jb_2(rq);
        }
    }
}
