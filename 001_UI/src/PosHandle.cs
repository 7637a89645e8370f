/*
 * Runs a self-checkout sale from scanned lines to a paid, stored bill. GoPay hands the whole sale
 * to SavePosSelfBLL in one call. GoPay_new runs the steps itself: BillController.Process fills the
 * head and body, SavePos picks the payment method, builds the receipt rows and points and saves
 * the bill, and paying charges the gateway on a worker task that GoPay_new blocks on. After a
 * successful payment, both entry points announce the amount by voice, decide from shop and local
 * settings whether to open the door, and pass the bill to saveBillBLL.Transfer. hy_pay charges the
 * stored-value card share of the receipt rows and then posts coupon consumption for the member.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Utility;

namespace UI
{

    /// <summary>
    /// 自助结账逻辑控制层
    /// </summary>
    public class PosHandle : ParamController
    {
        /// <summary>
        /// Every step below logs to the "SYSLOG" logger, so a sale can be followed there from start
        /// to door and receipt.
        /// </summary>
        private log4net.ILog Log = log4net.LogManager.GetLogger("SYSLOG");
        /// <summary>
        /// One instance is shared by GoPay, GoPay_new and the paying task, which use it for Pay,
        /// Update, Transfer and CheckData.
        /// </summary>
        SaveBillBLL saveBillBLL = new SaveBillBLL();
        /// <summary>
        /// 自助结账处理逻辑
        /// </summary>
        /// <returns></returns>
        public BaseResult GoPay(Member member, List<Line> lines, PayType pay_type, string auth_code, string out_trade_no, string openid)
        {
            // Starts as success, but the save call below replaces it, so what GoPay returns is
            // decided by SavePosSelfBLL.SavePos and nothing set here.
            BaseResult result = new BaseResult { Success = true };
            Log.Info("自助机 - 开始执行零售单据业务");

            // Only a null list is rejected here; an empty list goes on to the save, and the voice
            // amount below would then be 0.
            if (lines == null)
            {
                result.Success = false;
                result.Message.Add("商品数据有误！");
                return result;
            }
            #region 为单据类型设置初值
            // A fresh GUID becomes the bill id; the same value is passed to the save, to Transfer,
            // to CheckData and to the exception-table delete, which ties all four to one bill.
            string id_bill = Guid.NewGuid().ToString();
            Hashtable dj = new Hashtable();

            dj.Add("_member", member);
            dj.Add("_user", null);
            ;//收银员
            dj.Add("_paihao", "");
            dj.Add("_bz", "");
            dj.Add("_je_cl", 0);
            dj.Add("_zk", 1);
            dj.Add("_je_yhzd", 0);
            dj.Add("shishou", 0M);
            dj.Add("yingshou", 0M);
            dj.Add("zhaoling", 0);
            dj.Add("_isfirst", true);
            dj.Add("_isPay", true);
            dj.Add("pay_type", "scan");
            dj.Add("_id_bill", id_bill);
            dj.Add("_dh", ""); //单号
            #endregion

            Td_Pos_1 _head = new Td_Pos_1();
            #region 生成小票表体
            List<Td_Pos_2> _body = new List<Td_Pos_2>();
            #endregion
            // Everything the save needs travels in this table; pay_type is stored as its int
            // value, and _head and _body go in as empty objects that the save can fill.
            Hashtable par = new Hashtable
            {
                {"lines",lines},
                {"member",member},
                {"pay_type",(int)pay_type},
                {"auth_code",auth_code},
                {"id_bill",id_bill },
                {"openid",openid},
                {"out_trade_no",out_trade_no },
                {"_head",_head },
                {"_body",_body }
            };

            // Nothing after this runs unless the save reports success; a failed save is returned
            // as is, with no voice, door, print or transfer.
            result = (new BLL.SavePosSelfBLL()).SavePos(par);



            if (result.Success)
            {
                //先进行播报
                decimal je_voice = lines.Sum(t => t.je_ys);
                // The spoken amount is the sum of je_ys over all lines, e.g. lines of 12.50 and
                // 7.50 are announced as 20.00.
                new BLL.Hardware().AsyncCall(VoiceType.XSDJ, je_voice, "支付", -1, false);

                //支付成功并生成支付流水后调用开门接口(自助机调用,门店开门控制器配置)
                var iskt_self_opendoor = new Ts_Parm_ShopBLL().Get().FirstOrDefault(t => t.parmcode == "iskt_self_opendoor")?.parmvalue;
                // The local setting is "flag|weekdays|start|end" split on '|'; flag "1" turns on a
                // time window in which the door is not opened.
                var self_set_is_yrzs = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "self_set_is_yrzs")?.value;//自助机闪屏不调开门接口配置
                if (string.IsNullOrEmpty(self_set_is_yrzs))
                {
                    // With no setting, "0|||" still splits into four parts, so indexes 0 to 3
                    // below exist, and flag "0" stops the check before the empty start and end
                    // times are parsed.
                    self_set_is_yrzs = "0|||";
                }
                var isyrzs = self_set_is_yrzs.Split('|');
                var isKtOpenDoor = isyrzs[0];//是否启用
                var yrzsWeek = isyrzs[1];//启用周几
                var yrzsstrtime = isyrzs[2];//启用开始时间
                var yrzsendtime = isyrzs[3];//结束时间

                //当前时间是否在配置的范围内
                DateTime currTime = DateTime.Now;
                // DayOfWeek counts Sunday as 0, so Sunday becomes 7 and Monday to Saturday stay 1
                // to 6; the weekday field is then searched as a substring, so "67" covers Saturday
                // and Sunday.
                int dayWeek = currTime.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)currTime.DayOfWeek;
                //判断当前时间是否周几启用并且时间范围处理 配置后不执行开门逻辑
                if (iskt_self_opendoor != "1" || isKtOpenDoor == "1" && yrzsWeek.Contains(dayWeek.ToString()) && DateTime.Compare(currTime, Convert.ToDateTime(yrzsstrtime)) >= 0 && DateTime.Compare(currTime, Convert.ToDateTime(yrzsendtime)) <= 0)
                {
                    // Reached when the shop door setting is not "1", or when the flag is "1",
                    // today's digit is in the weekday field and now lies between start and end,
                    // e.g. "1|12345|08:00|10:00" at 09:30 on a Tuesday; both times are parsed onto
                    // today's date.
                    Log.Info("     当前配置不调开门接口" + self_set_is_yrzs);
                }
                else if (iskt_self_opendoor == "1")
                {
                    // Reached only when the shop setting is "1" and the current time falls outside
                    // the configured window.
                    Log.Info("     调用开门接口");
                    (new BLL.SelfStoreBLL()).SelfOpenDoor();
                }

                //支付成功后打印小票
                try
                {
                    string dh = "";
                    // If the save returned no Td_Pos_Sk in Data, an empty one stands in, so dh is
                    // then null and later falls back to "".
                    if (!(result.Data is Td_Pos_Sk td_Pos_Sk))
                    {
                        td_Pos_Sk = new Td_Pos_Sk();
                    }
                    dh = td_Pos_Sk?.dh_pay;

                    var ts_LocalBLL = new Ts_LocalBLL();
                    // Setting values use the same "a|b" form; only the part after the first '|' is
                    // used for print type, template and printer, and a value with no '|' keeps the
                    // whole string.
                    var self_set_is_print = ts_LocalBLL.Get().FirstOrDefault(t => t.bm == "self_set_is_print")?.value;//是否打印小票:0不打印 1打印

                    if (!string.IsNullOrEmpty(self_set_is_print))
                    {
                        var self_set_printer = ts_LocalBLL.Get().FirstOrDefault(t => t.bm == "self_set_printer")?.value;//打印机
                        var self_set_template_id = ts_LocalBLL.Get().FirstOrDefault(t => t.bm == "self_set_template_id")?.value;//打印模板

                        string printType = string.Empty;
                        var printTypes = self_set_is_print.Split('|');
                        if (printTypes.Length > 1) { printType = printTypes[1]; }
                        var templateIds = self_set_template_id.Split('|');
                        if (templateIds.Length > 1) { self_set_template_id = templateIds[1]; }
                        var printers = self_set_printer.Split('|');
                        if (printers.Length > 1) { self_set_printer = printers[1]; }

                        //2：小票打印
                        if (printType == "2")
                        {
                            // The print head carries only date, bill number and two totals:
                            // je_mxtotal sums je and je_ys sums je_ys over the lines.
                            Td_Pos_1 posHead = new Td_Pos_1
                            {
                                flag_type = 1,
                                rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                dh = dh ?? "",
                                je_mxtotal = lines.Sum(t => t.je).Digit(2),
                                je_ys = lines.Sum(t => t.je_ys).Digit(2)
                            };
                            Log.Info("     开始打印小票......");
                            Hashtable h = new Hashtable
                            {
                                {"head",posHead },
                                {"lines",lines },
                                {"sks",new List<Td_Pos_Sk>{ td_Pos_Sk} },
                                {"member",member },
                                {"dh",dh??"" },
                                {"template_id",self_set_template_id },
                                {"printerName",self_set_printer },
                            };
                        }
                    }
                }
                catch (Exception) { }

                // Printing errors are swallowed by the empty catch above, so the transfer still
                // runs after any print failure.
                Log.Info("     开始将POS数据转到LS表");
                BaseResult transfer_result = saveBillBLL.Transfer(id_bill);
                if (transfer_result.Success)
                {
                    Log.Info("     检查数据库检查单据正确性");
                    // The bill is checked only after a successful transfer, and its exception
                    // record is removed only when the check passes; any failure leaves that record
                    // in place.
                    var br = saveBillBLL.CheckData(id_bill);
                    if (br.Success)
                    {
                        Log.Info("     开始移除异常单据");
                        new Ts_ExceptionBLL().Delete(id_bill);
                    }
                }


                Log.Info("自助机 - 零售单据业务执行完成");
            }
            // The save result is returned; transfer and check results are only logged and do not
            // change it.
            return result;
        }


        /// <summary>
        /// 自助结账支付处理逻辑(支付后生成支付流水)
        /// </summary>
        /// <returns></returns>
        public BaseResult GoPay_new(Member _member, List<Line> _lines, PayType flag_type, string auth_code, string dh_pay, string openid = "")
        {
            // The flow is gated by each stage in turn: SavePos, then paying, then the kind of
            // payment result; each failure returns that stage's result at once.
            BaseResult br = new BaseResult { Success = true };
            #region 初始化数据
            var _types = (new BLL.Tb_PayBLL()).Get().Where(t => t.flag_type == 1 || t.flag_type == 2 || t.flag_type == 3 || t.flag_type == 4 || t.flag_type == 5 || t.flag_type == 9 || t.flag_type == 10 || t.flag_type == 12 || t.flag_type == 66).OrderBy(t => t.sort_id).ToList();

            Td_Pos_1 _head = new Td_Pos_1();
            List<Td_Pos_2> _body = new List<Td_Pos_2>();
            List<Td_Pos_Sk> _sks = new List<Td_Pos_Sk>();
            // yishou and _je_pay are filled by reference inside SavePos, and _je_pay is then the
            // amount charged by paying.
            decimal yishou = 0M;
            decimal _je_pay = 0M;
            // t1 stays null unless a gateway result arrives and the "wechatbillprint" parameter is
            // "1"; its value later decides whether an e-receipt is sent.
            WxPayResult t1 = null;//微信支付成功返回值
            var RequestResult = new PayResultQuery();//微信支付成功返回值

            Hashtable par = new Hashtable();
            par.Add("_member", _member);
            par.Add("_user", null);
            par.Add("_paihao", "");
            par.Add("_bz", "");
            par.Add("_je_cl", 0);
            par.Add("_zk", 1);
            par.Add("_je_yhzd", 0);
            par.Add("shishou", 0M);
            par.Add("yingshou", 0M);
            par.Add("zhaoling", 0);
            par.Add("_isfirst", true);
            par.Add("_isPay", true);
            par.Add("pay_type", "scan");
            // The bill id and number come from BillController's static members rather than a new
            // GUID, so the caller must have set them before this call.
            par.Add("_id_bill", BillController.id);
            par.Add("_dh", BillController.dh);

            // Process gets the lines, head and body by ref, so it can replace any of them;
            // everything after works on whatever it leaves there.
            new BillController().Process(par, ref _lines, ref _head, ref _body);

            #endregion

            #region 单据保存
            // flag_type and dh_pay are passed by ref, so the method actually used (e.g.
            // WeChatQrPay instead of WeChatPay10) and the trade number from SavePos flow into
            // paying.
            br = SavePos(auth_code, _member, _head, _body, _lines, _sks, ref flag_type, ref dh_pay, ref yishou, ref _je_pay);
            if (!br.Success)
                return br;
            #endregion

            #region 存储单据、业务处理
            // .Result blocks this thread until the payment task ends, which can take the five
            // 5-second polls in paying, roughly 25 seconds or more.
            br = paying(_head, _body, _lines, _je_pay, flag_type, auth_code, dh_pay, openid).Result;
            if (!br.Success)
                return br;
            #endregion

            #region 支付结果、小票相关
            // Gateway payments return a PayResultQuery in Data; a member-card payment returns the
            // card result instead and goes to the next branch.
            PayResultQuery prs = br.Data as PayResultQuery;
            if (br.Success && prs != null)
            {
                foreach (var row in _sks)
                {
                    // The gateway transaction id replaces dh_pay only when present, while
                    // dh_pay_msf is overwritten on every row even when out_transaction_id is
                    // empty.
                    if (!string.IsNullOrEmpty(prs.transaction_id))
                    {
                        row.dh_pay = prs.transaction_id;
                    }
                    row.dh_pay_msf = prs.out_transaction_id;
                }
                // Only the first receipt row is written back, so changes to any later rows are not
                // saved here.
                saveBillBLL.Update(_sks.FirstOrDefault());

                // From here br holds the transfer result, not the payment result, and that decides
                // whether the after-sale steps run.
                br = saveBillBLL.Transfer(_head.id);

                //需要电子小票时
                if ((new Ts_ParmBLL()).Get("wechatbillprint") == "1")
                {//电子小票上传
                    Log.Info("保存支付结果,等待上传电子小票");
                    // The e-receipt record carries the bill number and the merchant and payer ids
                    // from the gateway result.
                    t1 = new WxPayResult()
                    {
                        dh = _head.dh,
                        out_transaction_id = prs.out_transaction_id,
                        sub_openid = prs.sub_openid,
                        wx_sub_mch_id = prs.wx_sub_mch_id,
                        wx_mch_id = prs.wx_mch_id,
                        mch_id = prs.mch_id
                    };
                }
                RequestResult = prs;
            }
            else if (br.Success && flag_type == PayType.HyMemberPay)//会员卡转账
            {


                #region 类型转换
                // The anonymous object is only a type template for DeserializeAnonymousType; its
                // zero values are replaced by the parsed card result.
                var hyCzcResult = new { je_qm = 0M, je_qm_zs = 0M, je_qm_ed = 0M, je_qm_ed_zs = 0M };
                #endregion

                #region 更新支付记录
                if (br.Success && br.Data != null && flag_type == PayType.HyMemberPay)//会员卡转账
                {
                    // Data is formatted to a string and parsed as JSON; only the four balance
                    // fields are read from it.
                    hyCzcResult = JsonConvert.DeserializeAnonymousType(string.Format("{0}", br.Data), hyCzcResult);
                    if (hyCzcResult != null)
                    {
                        // The balance written to each receipt row is the card balance plus its
                        // bonus balance, e.g. je_qm 80 and je_qm_zs 20 give je_ye 100.
                        decimal je_qm = hyCzcResult.je_qm + hyCzcResult.je_qm_zs;

                        foreach (var row in _sks)
                        {
                            row.je_ye = je_qm;
                        }
                        saveBillBLL.Update(_sks.FirstOrDefault());
                    }
                }
                #endregion

                br = saveBillBLL.Transfer(_head.id);
            }
            else
            {
                // Any successful result that is neither a gateway result nor a member-card payment
                // returns here, before voice, door, print and transfer.
                return br;
            }
            #endregion

            if (br.Success)
            {
                // Same voice and door logic as in GoPay, run only after the transfer has
                // succeeded.
                decimal je_voice = _lines.Sum(t => t.je_ys);
                new BLL.Hardware().AsyncCall(VoiceType.XSDJ, je_voice, "支付", -1, false);

                //支付成功并生成支付流水后调用开门接口(自助机调用,门店开门控制器配置)
                var iskt_self_opendoor = new Ts_Parm_ShopBLL().Get().FirstOrDefault(t => t.parmcode == "iskt_self_opendoor")?.parmvalue;
                var self_set_is_yrzs = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "self_set_is_yrzs")?.value;//自助机闪屏不调开门接口配置
                if (string.IsNullOrEmpty(self_set_is_yrzs))
                {
                    self_set_is_yrzs = "0|||";
                }
                var isyrzs = self_set_is_yrzs.Split('|');
                var isKtOpenDoor = isyrzs[0];//是否启用
                var yrzsWeek = isyrzs[1];//启用周几
                var yrzsstrtime = isyrzs[2];//启用开始时间
                var yrzsendtime = isyrzs[3];//结束时间

                //当前时间是否在配置的范围内
                DateTime currTime = DateTime.Now;
                int dayWeek = currTime.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)currTime.DayOfWeek;
                //判断当前时间是否周几启用并且时间范围处理 配置后不执行开门逻辑
                if (iskt_self_opendoor != "1" || isKtOpenDoor == "1" && yrzsWeek.Contains(dayWeek.ToString()) && DateTime.Compare(currTime, Convert.ToDateTime(yrzsstrtime)) >= 0 && DateTime.Compare(currTime, Convert.ToDateTime(yrzsendtime)) <= 0)
                {
                    Log.Info("     当前配置不调开门接口" + self_set_is_yrzs);
                }
                else if (iskt_self_opendoor == "1")
                {
                    Log.Info("     调用开门接口");
                    (new BLL.SelfStoreBLL()).SelfOpenDoor();
                }

                try
                {
                    string dh = "";
                    // br.Data is the transfer result's payload at this point, so dh is taken from
                    // it if it is a Td_Pos_Sk and from an empty one otherwise.
                    if (!(br.Data is Td_Pos_Sk td_Pos_Sk))
                    {
                        td_Pos_Sk = new Td_Pos_Sk();
                    }
                    dh = td_Pos_Sk?.dh_pay;

                    // This table is the print input; "member" is added only for member sales, and
                    // "_wxpayResult" and "output_image" are added later only for e-receipts.
                    Hashtable h = new Hashtable
                    {
                        {"_head",_head },
                        {"_lines",_lines },
                        {"_sks",_sks },
                        {"_payResult",RequestResult }
                    };
                    if (_member != null)
                    {//存会员信息
                        h.Add("member", _member);
                    }

                    var print = new BLL.PrinterBLL();

                    var pos_notprint_xp = "0";//当前付款小票是否发送
                    // t1 is set only when an electronic receipt is due (wechatbillprint "1" and a
                    // gateway result); paper is skipped only then, with pos_notprint_xp "1".
                    if (t1 != null)
                    {
                        //是否需要电子小票
                        pos_notprint_xp = (new BLL.Ts_LocalBLL()).Get().FirstOrDefault(t => t.bm == "pos_notprint_xp")?.value;
                    }

                    //当前付款小票是否发送
                    if (t1 != null && pos_notprint_xp == "1")
                    {
                        Log.Info("发送电子小票,不打印纸质小票");
                    }
                    else
                    {
                        //结账小票打印
                        Log.Info("结账时小票打印 begin");
                        // Paper printing runs for every sale except an e-receipt sale whose local
                        // "pos_notprint_xp" value is "1"; its first message is only logged.
                        var br_print = new BLL.PrinterBLL().Print_Jzd(h);
                        Log.Info("结账时小票打印 end " + br_print.Message.FirstOrDefault());
                    }

                    if (t1 != null)//需要电子小票时
                    {//电子小票上传
                        Log.Info("上传电子小票begin");
                        // The same table is printed a second time with output_image "1" and the
                        // payment result, and then t1 is passed to WechatV3AuthInfo.
                        h.Add("_wxpayResult", t1);//微信支付结果
                        h.Add("output_image", "1");

                        print.Print_Jzd(h);
                        new BLL.WxPayBLL().WechatV3AuthInfo(t1);
                        Log.Info("上传电子小票end");
                    }

                    //促销结账单品活动
                    new BLL.Tb_PromoteBLL().AddPromoteShopUsage(_head, _lines, _member == null ? "" : _member.baseinfo.id);

                    //促销消费张卡券核销
                    new BLL.Tb_Promote_ZkmBLL().Consumezkm(_lines, _head.dh);


                }
                catch (Exception) { }
                // Print, e-receipt, promotion and coupon errors are all swallowed by the empty
                // catch, so the transfer result in br is returned no matter how those steps went.
                Log.Info("自助机 - 零售单据业务执行完成");
            }
            return br;
        }

        /// <summary>
        /// 生成POS单据
        /// </summary>
        /// <param name="auth_code">支付码</param>
        /// <param name="_member">会员信息</param>
        /// <param name="_head">POS单据表头</param>
        /// <param name="_body">POS单据表体</param>
        /// <param name="_lines">扫码库单品数据</param>
        /// <param name="_sks">支付类型</param>
        /// <param name="flag_type">支付结果查询时扫码付款的支付方式1支付宝2微信3自己会员卡4第三方会员卡5会员码</param>
        /// <param name="dh_pay">交易号</param>
        /// <param name="yishou"></param>
        /// <param name="_je_pay">支付金额</param>
        /// <returns></returns>
        public BaseResult SavePos(string auth_code, Member _member, Td_Pos_1 _head, List<Td_Pos_2> _body, List<Line> _lines, List<Td_Pos_Sk> _sks, ref PayType flag_type, ref string dh_pay, ref decimal yishou, ref decimal _je_pay)
        {
            BaseResult result = new BaseResult();
            result.Success = false;

            #region 演示模式不支持非现金消费
            // test_model comes from ParamController; in practice mode every call to this method
            // fails, because only cash is accepted there.
            if (test_model)
            {
                result.Success = false;
                result.Message.Add("练习模式,只能使用现金收银");
                return result;
            }
            #endregion

            // Member-card and custom payments keep the given type; any other type is replaced by
            // the one CodeTranslator reads from the scanned code.
            if (flag_type != PayType.HyMemberPay && flag_type != PayType.CustomPay)
            {
                flag_type = CodeTranslator.To(auth_code);
            }
            // This list also admits flag_type 11, which the list in GoPay_new leaves out, so a
            // type 11 method can be matched here.
            var _pays = (new BLL.Tb_PayBLL()).Get().Where(t => t.flag_type == 1 || t.flag_type == 2 || t.flag_type == 3 || t.flag_type == 4 || t.flag_type == 5 || t.flag_type == 9 || t.flag_type == 10 || t.flag_type == 12 || t.flag_type == 66 || t.flag_type == 11).OrderBy(t => t.sort_id).ToList();
            // When the code reads as WeChatPay10 but only the flag_type 12 method is set up, the
            // sale is switched to WeChatQrPay, and the caller sees this through the ref parameter.
            if (flag_type == PayType.WeChatPay10)
            {//单独处理微信
                var wechatOtherPay = _pays.FirstOrDefault(a => a.flag_type == 10);
                var wechatqrPay = _pays.FirstOrDefault(a => a.flag_type == 12);
                if (wechatOtherPay == null && wechatqrPay != null)
                {
                    flag_type = PayType.WeChatQrPay;
                }
            }
            int iflag_type = (int)flag_type;
            // The method is matched by its int flag_type; the first match in sort_id order is
            // used, and no match fails with "未识别的付款码0".
            Tb_Pay _pay = _pays.FirstOrDefault(t => t.flag_type == iflag_type);

            if (_pay == null)
            {
                result.Success = false;
                result.Message.Add("未识别的付款码0");
                return result;
            }
            // The amount due is the line total minus rounding already taken off, minus what is
            // already paid, e.g. je_ys 30 and 20 with 0.50 moling and yishou 0 gives 49.50.
            _je_pay = _lines.Sum(t => t.je_ys - t.je_moling_zd) - yishou;
            // Td_Pos_SkBLL.Update builds the receipt rows into _sks for this amount and method,
            // and can change dh_pay and yishou through their refs.
            result = (new BLL.Td_Pos_SkBLL()).Update(_sks, _head, _pay, _je_pay, ref dh_pay, ref yishou, 0, string.Empty, string.Empty, string.Empty, _member?.baseinfo?.id);
            if (_sks == null)
            {
                result.Success = false;
                result.Message.Add("生成收款记录失败");
                return result;
            }
            // Points are worked out only for a member with an id; guest sales keep the point
            // values already on the head and body.
            if (!string.IsNullOrEmpty(_member?.baseinfo?.id))
            {
                #region 会员积分处理-不允许使用积分

                // Receipt rows are split by whether their payment method has flag_nojf 1, which
                // means that method earns no points.
                var isFlagNojf = _sks.Where(a => _pays.Any(t => t.id.Equals(a.id_pay) && t.flag_nojf == 1)).ToList(); //不允许积分
                if (isFlagNojf.Count() > 0)
                {//存在不允许积分的支付方式
                    // The no-points rows are a subset of _sks, so a larger total count means some
                    // rows do earn points; only those are credited when points are recalculated.
                    if (_sks.Count() > isFlagNojf.Count())
                    {//存在允许积分的支付方式
                        decimal iJf = 0;
                        var isflagjf = _sks.Where(a => _pays.Any(t => t.id.Equals(a.id_pay) && t.flag_nojf == 0)).ToList();
                        new BLL.MemberBLL().CalculationIntegral(_member, isflagjf, isFlagNojf, ref _lines, ref iJf);//修改单据商品积分信息
                        Log.Info($"存在不允许积分的支付方式 重新计算积分 会员id:{_member?.baseinfo?.id} 应得积分:{_lines.Sum(t => t.jf_sp) + iJf}");
                        _head.jf_sp_mxtotal = _lines.Sum(t => t.jf_sp);
                        _head.jf_yd_mxtotal = _lines.Sum(t => t.jf_sp) + iJf;
                    }
                    else if (_sks.Count() == isFlagNojf.Count())
                    {//全部不允许积分
                        // When every row is paid by a no-points method, the head totals and every
                        // body line are set to zero points.
                        _head.jf_sp_mxtotal = 0;
                        _head.jf_yd_mxtotal = 0;
                        _body.ForEach(a => a.jf_sp = 0);
                        _body.ForEach(a => a.jf_yd = 0);
                    }
                }
                else
                {//积分处理-允许使用积分
                    // With no restricted methods, points come from all lines plus the extra iJf; a
                    // negative iJf is logged and clamped to 0 so the total never drops below the
                    // line points.
                    decimal iJf = 0;
                    new BLL.MemberBLL().CalculationIntegral(_member, null, null, ref _lines, ref iJf);//修改单据商品积分信息
                    if (iJf < 0)
                    {
                        Log.Info($"会员积分计算错误,积分:{iJf}");
                        iJf = 0;
                    }
                    _head.jf_yd_mxtotal = _lines.Sum(t => t.jf_sp) + iJf;
                    if (!string.IsNullOrEmpty(_member?.baseinfo?.id))
                    {
                        Log.Info($"会员id:{_member?.baseinfo?.id} 应得积分:{_lines.Sum(t => t.jf_sp) + iJf}");
                    }
                }
                #endregion

            }
            // The head, body and receipt rows are saved together only after the points are
            // settled, so the stored bill carries the final points.
            result = (new BLL.SaveBillBLL()).Save(_head, _body, _sks, true, true, true);
            if (!result.Success)
            {
                Log.Info("自助机 - 单据保存失败");
                result.Success = false;
                result.Message.Add("单据保存失败");
                return result;
            }
            Log.Info("自助机 - 单据保存成功");
            return result;
        }


        /// <summary>
        /// 交易处理
        /// </summary>
        /// <param name="_head">POS单据表头</param>
        /// <param name="_body">POS单据表体</param>
        /// <param name="_lines">扫码库单品数据</param>
        /// <param name="_je_pay">支付金额</param>
        /// <param name="flag_type">支付方式1支付宝2微信3自己会员卡4第三方会员卡5会员码</param>
        /// <param name="auth_code">支付码</param>
        /// <param name="dh_pay">交易号</param>
        /// <param name="openid">微信支付成功返回的OPENID,用于获取微信公众号信息</param>
        /// <returns></returns>
        public Task<BaseResult> paying(Td_Pos_1 _head, List<Td_Pos_2> _body, List<Line> _lines, decimal _je_pay, PayType flag_type, string auth_code, string dh_pay, string openid)
        {
            // The gateway call and any polling run on a pool thread; the caller decides whether to
            // wait, and GoPay_new does.
            var task = Task.Run(() =>
            {
                BaseResult result = new BaseResult();
                var RequestResult = new PayResultQuery();
                Hashtable Output = null;
                try
                {
                    // A zero amount skips the gateway entirely and returns a fresh result without
                    // any payment call.
                    if (_je_pay == 0) return result;
                    if (Output == null)
                    {
                        Log.Info("开始聚合支付");
                        Log.Info("开始调用支付接口");
                        // Output is always null at this point, so Pay is always called once; a
                        // Hashtable in its Data is kept as the key for later status queries.
                        result = saveBillBLL.Pay(_head, _body, _lines, _je_pay, flag_type, auth_code, dh_pay, false, null, null, openid);

                        if (result.Data is Hashtable o)
                        {
                            Output = o;
                        }
                    }

                    if (!result.Success && Output != null)
                    {
                        // A failed charge that returned query data is polled up to five times,
                        // each after a 5-second wait, and the loop stops on the first success.
                        for (int i = 1; i <= 5; i++)
                        {
                            Thread.Sleep(5000);
                            result = new BLL.PaymentBLL().QueryPayResult(Output);
                            if (result.Success)
                            {
                                break;
                            }
                            RequestResult = result.Data as PayResultQuery;
                            // Only on the first poll, code "20004" makes Pay run once more with an
                            // empty openid; polling then goes on with the first call's Output.
                            if (i == 1 && !result.Success && RequestResult.code == "20004")
                            {
                                result = saveBillBLL.Pay(_head, _body, _lines, _je_pay, flag_type, auth_code, dh_pay, false, null, null, "");
                                if (!result.Success)
                                {
                                    continue;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            // A FAIL in either trade_state or state is final and stops polling, so
                            // the last failed query result is returned.
                            if (!result.Success && (RequestResult.trade_state == "FAIL" || RequestResult.state == "FAIL"))
                            {
                                break;
                            }

                        }
                    }

                    // After five polls with no success, the last query result is returned as the
                    // failure.
                    return result;
                }
                catch (Exception ex)
                {
                    // Any exception inside the task turns into a failed result rather than a
                    // faulted task, so awaiting .Result does not throw for it.
                    result.Success = false;
                    Log.Info("扫码结账结账单异常 " + ex.Message);
                }
                Log.Info("异步结束");

                return result;
            });

            return task;//这里的任务已交由主线程
        }

        /// <summary>
        /// 会员卡转账处理
        /// </summary>
        /// <param name="_member">会员信息</param>
        /// <param name="_member_mores">储值卡支付时的辅助信息</param>
        /// <param name="_head">POS单据表头</param>
        /// <param name="_body">POS单据表体</param>
        /// <param name="_lines">扫码库单品数据</param>
        /// <param name="_sks">扫码支付类型</param>
        /// <param name="_id_pay_czk">会员卡支付类型表中标识为3的id_pay</param>
        /// <returns></returns>
        public Task<BaseResult> hy_pay(Member _member,
            List<Member_More> _member_mores,
            Td_Pos_1 _head,
            List<Td_Pos_2> _body,
            List<Line> _lines,
            List<Td_Pos_Sk> _sks,
            string _id_pay_czk)
        {
            #region 设置初始值
            // br is created outside the task and shared by its body and its catch block, so the
            // catch can see how far the card charge got.
            BaseResult br = new BaseResult { Success = true };
            #endregion
            #region 会员消费积分处理
            var task = Task.Run(() => //任务
            {
                try
                {

                    // In practice mode the task ends at once with a success and neither charges
                    // the card nor posts coupons.
                    if (ParamController.test_model) { return br; }

                    #region 储值消费
                    // Card rows are picked by the card payment id; with none, or with a zero
                    // total, no charge is made and only the coupon step runs.
                    var _member_czk = _sks.Where(t => t.id_pay == _id_pay_czk).ToList();
                    if (_member_czk != null && _member_czk.Count > 0)
                    {
                        if (_member_czk.Sum(t => t.je) != 0)
                        {
                            // The card is charged the summed card rows, with the first
                            // _member_mores entry's pwd as the code and the bill number as the
                            // trade number.
                            br = new BLL.SaveBillBLL().Pay(_head, _body, _lines, _member_czk.Sum(t => t.je), PayType.HyMemberPay, _member_mores[0].pwd, _head.dh, false);
                            if (br.Success)
                            {//如果储值卡卡号与支付会员相同,更新会员余额
                                Model.hyPayResult m = Utility.JsonConvert.DeserializeObject<Model.hyPayResult>(br.Data.ToString());
                                // The local balances are refreshed only when the card charged
                                // belongs to the paying member; a card of another member leaves
                                // them unchanged.
                                if (_member_mores[0].id_hy == _member.baseinfo.id)
                                {
                                    _member.je.je_qm = m.je_qm;
                                    _member.je.je_qm_zs = m.je_qm_zs;
                                }
                            }
                            // A failed charge returns at once, with no coupon step; a default
                            // message is added only when the first message is empty or missing.
                            if (!br.Success)
                            {
                                var err_msg_a = @"储值卡扣款失败";
                                if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                                {
                                    br.Message.Add(err_msg_a);
                                }
                                return br;
                            }
                        }
                    }

                    #endregion
                    if (_member != null)
                    {//存会员信息
                        Hashtable h = new Hashtable();
                        var _details = new List<Tb_Shopsp_Coupon>();
                        var _spfls = new BLL.Tb_SpflBLL().GetList();
                        foreach (var item in _lines)
                        {
                            // Each line's category is matched by id_spfl, and its path becomes
                            // sp_type; a line with no matching category gets a null sp_type.
                            Tb_Spfl _spfl = _spfls.FirstOrDefault(t => t.id == item?.id_spfl);

                            _details.Add(new Tb_Shopsp_Coupon
                            {
                                barcode = item.barcode,
                                bm_sp = item.bm,
                                dj = item.dj,
                                je = item.je,
                                je_pay = item.je_ys,
                                mc_sp = item.mc,
                                sl = item.sl,
                                sp = item.id_sp,
                                sp_type = _spfl?.path,
                                xh = item.xh
                            });
                        }
                        // The coupon service receives the lines as JSON along with the bill
                        // number, the original total je and the paid total je_ys from the head.
                        string orderItem = JsonConvert.SerializeObject(_details, "");
                        h.Add("couponId", "");
                        h.Add("dh", _head.dh);
                        h.Add("je", _lines.Sum(t => t.je)); //原总金额
                        h.Add("je_pay", _head.je_ys);//实际支付金额
                        if (_member != null)
                        {
                            h.Add("member", _member.baseinfo.id);
                            h.Add("member_hyfl_interface", _member.baseinfo.id_hyfl);
                            h.Add("member_name", _member.baseinfo.name);
                            h.Add("member_phone", _member.baseinfo.phone);
                        }
                        h.Add("orderItem", orderItem);
                        // The coupon result is only logged; a failure here does not change br, so
                        // the card payment still counts as a success.
                        var res = new BLL.CouponBLL().ConsumeById(h);
                        if (res.Success)
                        {
                            Log.Info("会员消费送券成功");
                        }
                        else
                        {
                            Log.Info("会员消费送券失败");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged. Before a card charge has returned its result, an
                    // exception fails the payment; after it, br keeps the charge's success.
                    Log.Info("FrmPaymentScan.hy_pay" + ex.Message + ex.StackTrace);
                    if (br.Data == null && _sks.Where(t => t.id_pay == _id_pay_czk).Sum(t => t.je) != 0)
                    {
                        br.Success = false;
                        br.Message.Add("储值卡扣款失败");
                    }
                }
                // The caller gets the card charge result, or a success when no card charge was
                // needed.
                return br;
            });
            #endregion
            return task;//这里的任务已交由主线程
        }
    }
}
