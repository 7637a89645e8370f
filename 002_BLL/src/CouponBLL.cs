/*
 * Wraps the coupon service's HTTP calls for the point of sale. Each public method copies fields
 * from a Hashtable, a CouponModel or bill objects into a string dictionary that carries APPID and
 * usually the shop id. It hands that dictionary to the inherited CouponPost, or CouponPost2 for
 * the paged list, and returns the result as it came or with Data parsed into a typed model.
 * ConsumeById_Give builds on ResumeCouponByLsdd and ConsumeById: it returns coupons for a
 * whole-bill refund or gives coupons for an accepted or settled bill, and it queues the request
 * for retry after a network interruption. SpCouponFormula asks the server for the discount of a
 * bill's coupons and spreads it over the sale lines.
 */
using DAL;
using Model;
using static Model.Enums;
using Promote;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Utility;

namespace BLL
{
    /// <summary>
    /// 导购券业务逻辑层
    /// </summary>
    public class CouponBLL : BaseBLL
    {
        /// <summary>
        /// 根据单据总额获取会员券
        ///  <para>084操作逻辑</para>
        ///  <para>a.会员指定优惠券</para>
        ///  <para>b.单品指定优惠券(满足条件的情况下才显示-满足使用规则)</para>
        ///  <para>优惠券使用规则满足可使用的情况下,答应要使用的优惠券及金额</para>
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult GetAllByOrderInfo(Hashtable ht)
        {
            // When the ykt switch is "1" and the provider is ykt_api or zwykt_api, the lookup is
            // answered with a failed result and no request is sent, so callers see no coupons.
            if (YktBLLFactory.param.ykt_enable == "1")
                if (YktBLLFactory.param.ykt_pp == "ykt_api" || YktBLLFactory.param.ykt_pp == "zwykt_api")
                    return new BaseResult() { Success = false };

            // ht must carry je, je_pay, id_hy and orderItem, because a missing key gives null and
            // ToString then throws. rq is the local clock at call time, not a time taken from the
            // bill.
            var dict = new Dictionary<string, string>() {
                    { "APPID", coupon_appid },
                    {"je" ,ht["je"].ToString()},
                    {"je_pay" ,ht["je_pay"].ToString()},
                    {"member" ,ht["id_hy"].ToString()},
                    {"orderItem" ,ht["orderItem"].ToString()},
                    {"rq" ,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
                    {"shop" ,id_shop}
            };
            // The BaseResult from CouponPost is passed back untouched, so Data stays in whatever
            // form CouponPost returns it.
            return CouponPost(ApiUrl.GetAllByOrderInfo, dict);
        }

        /// <summary>
        /// 根据优惠券编号
        /// <para>传入 优惠券编号 获取优惠券可使用范围信息</para>
        /// <para>084操作逻辑</para>
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult GetCouponUserById(Hashtable ht)
        {
            // This uses the same ykt guard as the order lookup: with that provider enabled, the
            // scope lookup fails at once without sending a request.
            if (YktBLLFactory.param.ykt_enable == "1")
                if (YktBLLFactory.param.ykt_pp == "ykt_api" || YktBLLFactory.param.ykt_pp == "zwykt_api")
                    return new BaseResult() { Success = false };

            // Only the coupon id from ht["id"] is sent besides APPID; no shop or member goes with
            // it.
            var dict = new Dictionary<string, string>() {
                    { "APPID", coupon_appid },
                    { "id", ht["id"].ToString()}

            };
            return CouponPost(ApiUrl.GetCouponUserById, dict);
        }

        /// <summary>
        /// 锁券
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult LockCoupon(Hashtable ht)
        {
            // Locking has no ykt guard. couponId, dh, je, je_pay, orderItem and version are all
            // required in ht, since each is read with ToString and no null check.
            var dict = new Dictionary<string, string>() {
                    { "APPID", coupon_appid },
                    {"couponId" ,ht["couponId"].ToString()},
                    {"dh" ,ht["dh"].ToString()},
                    {"je" ,ht["je"].ToString()},
                    {"je_pay" ,ht["je_pay"].ToString()},
                    {"orderItem" ,ht["orderItem"].ToString()},
                    {"rq" ,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
                    {"version" ,ht["version"].ToString()},
                    {"shop" ,id_shop}
            };
            // The member is optional here: a bill without a member can still lock a coupon, and
            // the member key is only sent when id_hy holds a value.
            if (ht["id_hy"] != null)
            {
                dict.Add("member", ht["id_hy"].ToString());
            }
            return CouponPost(ApiUrl.LockCoupon, dict);
        }

        /// <summary>
        /// 释放锁定的会员券
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult UnLockCoupon(Hashtable ht)
        {
            // The lock is released by coupon id and bill number dh, the same pair that LockCoupon
            // sends.
            var dict = new Dictionary<string, string>() {
                    { "APPID", coupon_appid },
                    {"couponId" ,ht["couponId"].ToString()},
                    {"dh" ,ht["dh"].ToString()}
            };
            return CouponPost(ApiUrl.UnLockCoupon, dict);
        }

        /// <summary>
        /// 结算支付后通知服务器优惠券已使用,修改优惠券为已使用状态
        /// 086修改
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult ConsumeById(Hashtable ht)
        {
            // The operator defaults to this instance's user. ht["id_user"] overrides it whenever
            // the key is present, so a present key with a null value sends null.
            string id_user = this.id_user;
            if (ht.ContainsKey("id_user"))
            {
                id_user = (ht["id_user"])?.ToString();
            }

            // couponId, dh and orderItem tolerate a missing key and send null, but je and je_pay
            // do not. ConsumeById_Give passes an empty couponId.
            var couponId = ht["couponId"]?.ToString();
            var request_from = "POS";
            // request_from is "POS" unless the caller names the source; ConsumeById_Give sends
            // "WSC".
            if (ht.ContainsKey("request_from"))
            {
                request_from = (ht["request_from"])?.ToString();
            }

            var dict = new Dictionary<string, string>() {
                    { "APPID", coupon_appid },
                    { "couponId",couponId },
                    {"dh" ,ht["dh"]?.ToString()},
                    {"employer" ,id_user},
                    {"je" ,ht["je"].ToString()},
                    {"je_pay" ,ht["je_pay"].ToString()},
                    {"orderItem" ,ht["orderItem"]?.ToString()},
                    {"rq" ,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
                    {"shop" ,id_shop},
                    {"version" ,VersionUtil.APIVERSION},//62优惠券1.3版本 客户端升级,增加了POS参数
                    {"request_from" ,request_from},//63根据POS/WSC区分调POS或者服务员端
            };

            // Member details are added only when their key exists, so a call without a member
            // sends none of these four fields. ConsumeById_Give fills all four from the member's
            // baseinfo.
            if (ht.ContainsKey("member"))
                dict.Add("member", ht["member"]?.ToString());
            if (ht.ContainsKey("member_hyfl_interface"))
                dict.Add("member_hyfl_interface", ht["member_hyfl_interface"]?.ToString());
            if (ht.ContainsKey("member_name"))
                dict.Add("member_name", ht["member_name"]?.ToString());
            if (ht.ContainsKey("member_phone"))
                dict.Add("member_phone", ht["member_phone"]?.ToString());

            return CouponPost(ApiUrl.ConsumeById, dict);
        }

        /// <summary>
        /// 获取用户优惠券
        /// <para>根据会员号与 分页参数 pageIndex pageSize,优惠券状态 </para>
        /// </summary>
        /// <returns></returns>
        public PageData UserCouponList(Hashtable ht)
        {
            // Paging is fixed at page 1 with one row and state unused, so the result holds at most
            // one unused coupon of the member. ht["member"] is required.
            var dict = new Dictionary<string, string>() {
                    {"pageIndex","1" },
                    {"pageSize","1" },
                    {"state","unused" },
                    { "APPID", coupon_appid },
                    {"member",ht["member"].ToString()},
                    {"id_masteruser",id_masteruser },
                    {"shop" ,id_shop},
                    {"version" ,VersionUtil.APIVERSION},//62优惠券1.3版本 客户端升级,增加了POS参数
            };
            // CouponPost2 is used because this call yields a PageData rather than a BaseResult.
            return CouponPost2(ApiUrl.UserCouponList, dict);
        }

        /// <summary>
        /// 会员券释放接口(服务员端，POS端的整单退货)
        /// <para>会员券进行整体释放，后续可继续选择使用该券，涉及到优惠券使用上限修改的,服务器进行处理</para>
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult ResumeCouponByLsdd(Hashtable ht)
        {
            // As in ConsumeById, ht["id_user"] replaces the current user when the key is present.
            // The user name always comes from LogonModel.user.
            string id_user = this.id_user;
            if (ht.ContainsKey("id_user"))
            {
                id_user = (ht["id_user"])?.ToString();
            }

            // Only the bill number dh says what is released; no coupon id is sent.
            var dict = new Dictionary<string, string>() {
                    { "APPID", coupon_appid },
                    {"dh" ,ht["dh"].ToString()},
                    {"id_user" ,id_user},
                    {"user_name" ,LogonModel.user.name},
            };
            return CouponPost(ApiUrl.ResumeCouponByLsdd, dict);
        }

        /// <summary>
        /// 会员/接单/消费送券
        /// </summary>
        /// <param name="baseinfo"></param>
        /// <param name="sps"></param>
        /// <param name="_td_1"></param>
        /// <param name="_td_2"></param>
        public void ConsumeById_Give(Baseinfo baseinfo, List<Tb_Shopsp> sps, Td_Ls_Dd_1 _td_1, List<Td_Ls_Dd_2> _td_2)
        {
            // Any exception in either branch is caught and only its message is logged, so this
            // method never throws to its caller.
            try
            {
                // Without member info nothing is given or returned.
                if (baseinfo == null)
                    return;
                //整单退货类型消费送券退回
                if (_td_1.bm_djlx == FlagDjlx.订单整单退货.ToString() && _td_1.flag_zd == 1 /*服务器会处理这个单等状态的*/)
                {
                    var dict_2 = new Hashtable();
                    dict_2.Add("dh", _td_1.id_bill_origin);
                    var re_2 = this.ResumeCouponByLsdd(dict_2);

                    if (!re_2.Success)
                    {                        
                        Log.Info("接单-整单退货,退优惠券失败:" + re_2.Message?.FirstOrDefault());
                        // Only a network interruption is queued for retry; any other failure is
                        // just logged.
                        if (re_2.Level == ErrorLevel.网络中断)
                        {
                            // id_user is added before serializing so the stored request replays
                            // with the current operator. The retry record is filed under apitype
                            // 会员消费送券退回, the original bill and the member id.
                            dict_2.Add("id_user", LogonModel.user.id);
                            var jsonData_2 = JsonConvert.SerializeObject(dict_2, "");
                            new Tz_Fail_RequestBLL().Add(apitype.会员消费送券退回.ToString(), _td_1.id_bill_origin, baseinfo?.id, ApiUrl.ResumeCouponByLsdd, jsonData_2);

                            Log.Info("会员消费送券记录异常表,等待重试");
                        }
                    }
                    else
                    {
                        Log.Info("接单-整单退货,退优惠券成功");
                    }
                }
                //会员/消费送券 已接单时 状态为15开单没有加会员 ，赠券在接单时调用，在手机点单时赠券在结算完成后 status赋值为18
                else if (_td_1.bm_djlx == FlagDjlx.已接单.ToString() || _td_1.bm_djlx == FlagDjlx.结算.ToString())
                {
                    var dict_1 = new Hashtable();
                    List<Tb_Shopsp_Coupon> spcs = new List<Tb_Shopsp_Coupon>();
                    // Product categories are loaded once and matched to each product by id_spfl. A
                    // product with no matching category sends a null sp_type.
                    var listLsddSpfl = new Tb_SpflBLL().GetList();
                    foreach (var item in sps)
                    {
                        var spfl_item = listLsddSpfl.FirstOrDefault(t => t.id == item?.id_spfl);
                        // Each product in sps is paired with its detail line by id_shopsp. When
                        // none matches, a new empty Td_Ls_Dd_2 is used, so price, amount, quantity
                        // and sort fields take their default values instead of throwing.
                        var td_2_item = _td_2.FirstOrDefault(t => t.id_shopsp == item?.id);
                        if (td_2_item == null)
                            td_2_item = new Td_Ls_Dd_2();
                        // je_pay repeats the line amount je, and xh is the detail line's sort_id.
                        spcs.Add(new Tb_Shopsp_Coupon()
                        {
                            barcode = item.barcode,
                            bm_sp = item.bm,
                            dj = td_2_item.dj,
                            je = td_2_item.je,
                            je_pay = td_2_item.je,
                            mc_sp = item.mc,
                            sl = td_2_item.sl,
                            sp = td_2_item.id_sp,
                            sp_type = spfl_item?.path,
                            xh = td_2_item.sort_id,
                        });
                    }
                    var orderItem = JsonConvert.SerializeObject(spcs, "");
                    // couponId is sent empty. je is the sum of all detail line amounts and je_pay
                    // is the head's receivable je_ys, so a 100 total with 90 receivable sends je
                    // 100 and je_pay 90.
                    dict_1.Add("couponId", "");
                    dict_1.Add("dh", _td_1.id);
                    dict_1.Add("je", _td_2.Sum(a => a.je));
                    dict_1.Add("request_from", "WSC");
                    dict_1.Add("je_pay", _td_1.je_ys);
                    if (baseinfo != null)
                    {
                        dict_1.Add("member", baseinfo.id);
                        dict_1.Add("member_hyfl_interface", baseinfo.id_hyfl);
                        dict_1.Add("member_name", baseinfo.name);
                        dict_1.Add("member_phone", baseinfo.phone);
                    }
                    dict_1.Add("orderItem", orderItem);
                    var re_1 = this.ConsumeById(dict_1);
                    if (re_1.Success)
                    {
                        Log.Info("接单时 - 会员消费送券成功");
                    }
                    else
                    {
                        Log.Info("会员消费送券失败");
                        if (re_1.Level == ErrorLevel.网络中断)
                        {
                            // The operator is added only on the retry path, so the stored JSON
                            // replays with the current user. It is filed under apitype 会员消费送券, the
                            // bill dh and the member id.
                            dict_1.Add("id_user", LogonModel.user.id);
                            var jsonData_1 = JsonConvert.SerializeObject(dict_1, "");
                            new Tz_Fail_RequestBLL().Add(apitype.会员消费送券.ToString(), _td_1.dh, baseinfo?.id, ApiUrl.ConsumeById, jsonData_1);

                            Log.Info("会员消费送券记录异常表,等待重试");
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        /// <summary>
        /// 查询订单已送券.
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult QueryHadSendedCouponForLsdd(Hashtable ht)
        {
            // This query sends the shop under the key id_shop and the operator from this instance;
            // dh is required in ht.
            var dict = new Dictionary<string, string>() {
                    { "APPID", coupon_appid },
                    {"id_shop" ,id_shop},
                    {"dh" ,ht["dh"].ToString()},
                    {"id_user" ,id_user},

            };
            return CouponPost(ApiUrl.QueryHadSendedCouponForLsdd, dict);

        }

        #region 收银验券：查券、占用、释放、计算抵扣
        // 验券接口地址（会员系统）
        private static readonly string SelectCouponUrl = "/Coupon/SelectCoupon";
        /// <summary>
        /// These are the paths of the coupon verification calls, passed to CouponPost just like the
        /// ApiUrl entries.
        /// </summary>
        private static readonly string UseCouponUrl = "/Coupon/UseCoupon";
        private static readonly string UnCouponUsedUrl = "/Coupon/UnCouponUsed";
        private static readonly string SpCouponFormulaUrl = "/Coupon/SpCouponFormula";
        private static readonly string OuponModeDouPublicUrl = "/Coupon/OuponModeDouPublic";

        /// <summary>
        /// 查询优惠券
        /// <para>couponId 券号；flagUsed=1 时已被单据占用的券也可查出</para>
        /// <para>成功时 Data 为 CouponModel，subtotal 为券定义（DataTable）</para>
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult SelectCoupon(Hashtable ht)
        {
            // couponId is required; flagUsed is forwarded only when ht holds a value for it.
            var dict = new Dictionary<string, string>() {
                    { "APPID", coupon_appid },
                    {"couponId" ,ht["couponId"].ToString()},
                    {"shop" ,id_shop}
            };
            if (ht["flagUsed"] != null)
                dict.Add("flagUsed", ht["flagUsed"].ToString());
            var br = CouponPost(SelectCouponUrl, dict);
            // On success Data is parsed into CouponModel. Its subtotal is then turned to a string
            // and parsed again into a DataTable, and a null subtotal becomes "[]", an empty table.
            // A failed result keeps the server's Data, so callers must check Success before
            // casting.
            if (br.Success)
            {
                var coupon = JsonConvert.DeserializeObject<CouponModel>(br.Data.ToString());
                coupon.subtotal = JsonConvert.DeserializeObject<System.Data.DataTable>(coupon.subtotal?.ToString() ?? "[]");
                br.Data = coupon;
            }
            return br;
        }

        /// <summary>
        /// 验券：查询券码实时状态
        /// <para>mode 1 查询；成功时 Data 为 jsonCoupon（RealStatus：UNUSED 可用）</para>
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="card_no">券号</param>
        /// <param name="couponMangerId">券定义</param>
        /// <returns></returns>
        public BaseResult OuponModeDouPublic(string mode, string card_no, string couponMangerId)
        {
            // mode, card_no and couponMangerId are sent as given, so a null argument is posted as
            // null.
            var dict = new Dictionary<string, string>() {
                    { "APPID", coupon_appid },
                    {"mode" ,mode},
                    {"card_no" ,card_no},
                    {"couponMangerId" ,couponMangerId},
                    {"shop" ,id_shop}
            };
            var br = CouponPost(OuponModeDouPublicUrl, dict);
            // Only a successful result has its Data converted to jsonCoupon.
            if (br.Success)
            {
                br.Data = JsonConvert.DeserializeObject<jsonCoupon>(br.Data.ToString());
            }
            return br;
        }

        /// <summary>
        /// 单据占用优惠券（结算时 ConsumeById 核销）
        /// <para>服务器回"验券时实时验券通过"时 Data 为 rtnJson</para>
        /// </summary>
        /// <param name="cm"></param>
        /// <returns></returns>
        public BaseResult UseCoupon(CouponModel cm)
        {
            // Every request field comes from the CouponModel. rq is the model's uxtime rather than
            // the current time, and the operator is this instance's user.
            var dict = new Dictionary<string, string>() {
                    { "APPID", coupon_appid },
                    {"couponId" ,cm.id},
                    {"dh" ,cm.xsdh},
                    {"nodo" ,cm.nodo},
                    {"card_no" ,cm.card_no},
                    {"card_type_dm" ,cm.card_type_dm},
                    {"name" ,cm.name},
                    {"je" ,cm.je.ToString()},
                    {"couponMangerId" ,cm.couponMangerId.ToString()},
                    {"logid" ,cm.logid.ToString()},
                    {"rq" ,cm.uxtime.ToString("yyyy-MM-dd HH:mm:ss")},
                    {"employer" ,id_user},
                    {"shop" ,id_shop}
            };
            var br = CouponPost(UseCouponUrl, dict);
            // Data becomes rtnJson only when the call succeeds, has data, and its first message is
            // exactly 验券时实时验券通过. Any other success leaves Data as the server sent it.
            if (br.Success && br.Data != null && br.Message.FirstOrDefault() == "验券时实时验券通过")
            {
                br.Data = JsonConvert.DeserializeObject<rtnJson>(br.Data.ToString());
            }
            return br;
        }

        /// <summary>
        /// 释放单据占用的优惠券
        /// </summary>
        /// <param name="dh">单号</param>
        /// <param name="id">会员、券定义或券号；为空时释放此单占用的全部券</param>
        /// <returns></returns>
        public BaseResult UnCouponUsed(string dh, string id)
        {
            // Unlike UnCouponUsedWithCash on the same path, no je is sent.
            var dict = new Dictionary<string, string>() {
                    { "APPID", coupon_appid },
                    {"dh" ,dh},
                    {"id" ,id},
                    {"shop" ,id_shop}
            };
            return CouponPost(UnCouponUsedUrl, dict);
        }

        /// <summary>
        /// 释放单据占用的优惠券，已记为收款的券抵扣金额 je 保留
        /// </summary>
        /// <param name="dh">单号</param>
        /// <param name="je">优惠券收款金额</param>
        /// <param name="id_hy">会员</param>
        /// <returns></returns>
        public BaseResult UnCouponUsedWithCash(string dh, decimal je, string id_hy)
        {
            // This posts to the same UnCouponUsed path as UnCouponUsed, with the member in id and
            // je added as the coupon amount already taken as payment.
            var dict = new Dictionary<string, string>() {
                    { "APPID", coupon_appid },
                    {"dh" ,dh},
                    {"id" ,id_hy},
                    {"je" ,je.ToString()},
                    {"shop" ,id_shop}
            };
            return CouponPost(UnCouponUsedUrl, dict);
        }

        /// <summary>
        /// 计算本单占用的优惠券抵扣金额，并按商品应收分摊到商品行（je_yhq_ml）
        /// </summary>
        /// <param name="head"></param>
        /// <param name="lines"></param>
        /// <returns>抵扣金额，失败为0</returns>
        public decimal SpCouponFormula(Td_Pos_1 head, List<Line> lines)
        {
            // Categories are loaded once; each line's sp_type is its category's path, or null when
            // no category matches.
            var spfls = new Tb_SpflBLL().GetList();
            // je_nopromote is 0 for a line tied to a promotion bill (id_billcx or id_billcx_zsz
            // set) and is the line's receivable je_ys otherwise.
            var orderItem = lines.Select(item => new Tb_Shopsp_Coupon()
            {
                barcode = item.barcode,
                bm_sp = item.bm,
                dj = item.dj,
                je = item.je,
                je_pay = item.je_ys,
                mc_sp = item.mc,
                sl = item.sl,
                sp = item.id_sp,
                sp_type = spfls.FirstOrDefault(t => t.id == item.id_spfl)?.path,
                xh = item.xh,
                je_nopromote = (!string.IsNullOrEmpty(item.id_billcx) || !string.IsNullOrEmpty(item.id_billcx_zsz)) ? 0 : item.je_ys
            }).ToList();
            // je is the sum of line amounts, je_pay is the head's receivable, and orderItem is the
            // line list as JSON.
            var dict = new Dictionary<string, string>() {
                    { "APPID", coupon_appid },
                    {"dh" ,head.dh},
                    {"je" ,lines.Sum(t => t.je).ToString()},
                    {"je_pay" ,head.je_ys.ToString()},
                    {"orderItem" ,JsonConvert.SerializeObject(orderItem, "")},
                    {"shop" ,id_shop},
                    {"version" ,VersionUtil.APIVERSION}
            };
            var br = CouponPost(SpCouponFormulaUrl, dict);
            // On failure the method returns 0 before touching any line, so earlier je_yhq_ml
            // values stay as they were.
            if (!br.Success)
            {
                Log.Info("优惠券抵扣计算失败:" + br.Message.FirstOrDefault());
                return 0;
            }
            // The discount is rounded to je_digit places before it is split.
            decimal total = JsonConvert.DeserializeObject<lockCoupon_resutl>(br.Data.ToString()).discountAmount.Digit(je_digit);
            // 按应收比例分摊，尾差落在最后一行
            var pays = lines.Where(a => a.je_ys > 0).ToList();
            // Only lines with a positive receivable share the discount, so sum is positive and the
            // division cannot hit zero. For example, with je_digit 2, a total of 10 over three
            // lines of je_ys 10 gives 3.33, 3.33 and the remainder 3.34.
            decimal sum = pays.Sum(a => a.je_ys), rest = total;
            // All lines are cleared first, so lines with je_ys of 0 or less end at 0. If no line
            // has a positive receivable, total is still returned but no line carries it.
            lines.ForEach(a => a.je_yhq_ml = 0);
            for (int i = 0; i < pays.Count; i++)
            {
                // Each line except the last takes its rounded share, and the last takes what
                // remains, so the shares add up exactly to total.
                pays[i].je_yhq_ml = i == pays.Count - 1 ? rest : (total * pays[i].je_ys / sum).Digit(je_digit);
                rest -= pays[i].je_yhq_ml;
            }
            return total;
        }
        #endregion
    }
}
