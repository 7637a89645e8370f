/*
 * Handles the refund side of the payment form and the steps that follow a bill: it checks a refund
 * amount and sends it down the channel that matches the chosen payment type, prints or emails the
 * receipt, books times-card use, and asks how much of the bill member points may cover. refund
 * parses the amount labels into the shared fields yingshou, yishou, daishou, shishou and zhaoling
 * and rejects bad input. It then either hands off to FrmRefundOnline for mobile and original-route
 * refunds or writes the payment row itself, and results are passed on to RefundResult. Print
 * builds a Hashtable from the bill head, the filled-in lines, the payments and the member, and
 * hands it to PrinterBLL in one or more output modes. ckxf and JfdxQuery both need _member set,
 * and JfdxQuery sends whatever yingshou and daishou currently hold.
 */
using AForge.Video.DirectShow;
using BLL;
using IBLL;
using Model;
using static Model.Enums;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Printing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using Utility;
using Color = System.Drawing.Color;
using MessageBox = System.Windows.Forms.MessageBox;
using Point = System.Drawing.Point;
using TextBox = System.Windows.Forms.TextBox;


namespace UI
{
    public partial class FrmPayment : FormBase
    {
        /// <summary>
        /// Performs one refund step for the selected payment type _pay and only works in refund
        /// mode. Stored-value card refunds through ykt_api, mobile refunds and original-route
        /// refunds (flag_type -1) finish inside their own branch. Local stored-value card, cash,
        /// bank card, discount and any other type fall through to the background write at the end.
        /// </summary>
        private void refund()
        {
            if (_isPay)
            {
                using (Messages box = new Messages("数据异常"))
                {
                    box.ShowDialog(this);
                }
                Log.Info("refund 收款模式调用退款方法 错误");
                return;
            }
            //练习模式下支付方式仅可以选择现金
            if (ParamController.test_model && _pay.flag_type != (int)Model.Enums.PayType.现金)
            {
                using (Messages box = new Messages("练习模式,只能使用现金收银"))
                {
                    box.ShowDialog(this);
                }
                return;
            }
            string dh_pay = string.Empty;
            string membercard = string.Empty;
            decimal pay_czk_je_ye = 0;
            // A failed TryParse sets its field to 0, so an empty or non-numeric 实收 box counts as a
            // refund of zero.
            decimal.TryParse(lblYingshou.Text, out yingshou);
            decimal.TryParse(lblYishou.Text, out yishou);
            decimal.TryParse(lblDaishou.Text, out daishou);
            decimal.TryParse(txtShishou.Text, out shishou);
            decimal.TryParse(txtZhaoling.Text, out zhaoling);
            // The entered refund may not exceed the amount still to be refunded: with 待退 50, an
            // entry of 60 is rejected while 50 or 30 pass.
            if (shishou > daishou)
            {
                using (Messages box = new Messages("退货模式下实退金额不能大于应退金额!"))
                {
                    box.ShowDialog(this);
                }
                return;
            }
           
            // Cash skips this check, so a cash step may go ahead when 待退 is zero or below; every
            // other type needs a positive remaining amount.
            if (daishou <= 0 && _pay.flag_type != (int)PayType.现金)
            {
                using (Messages box = new Messages("退款金额不能少于等于零"))
                {
                    box.ShowDialog(this);
                }
                return;
            }
            //系统设置 单笔商品小票最大金额
            decimal sz_max;
            // A missing or non-numeric sz_max parses to 0, which turns the cap off; the cap
            // applies to the sum of the line amounts, not to the amount being refunded.
            decimal.TryParse(new ParamController().GetParam("sz_max"), out sz_max);
            if (sz_max > 0)
            {
                //判断的是商品明细的金额
                if (_lines.Sum(t => t.je) > sz_max)
                {
                    using (Messages box = new Messages("超过系统最大值" + string.Format("{0:N}", sz_max)))
                    {
                        box.ShowDialog(this);
                    }
                    return;
                }
            }

            // Stored-value card branch: with the zwykt_api membership service the type is blocked,
            // with ykt_api it is written at once, and otherwise it goes through the local card
            // checks and password step below.
            if (_pay.flag_type == (int)Model.Enums.PayType.满天星储值卡)
            {
                if (BLL.YktBLLFactory.param.ykt_enable == "1" && BLL.YktBLLFactory.param.ykt_pp == "zwykt_api")
                {
                    using (Messages box = new Messages("客户已开启第三方会员业务，不能对此操作"))
                    {
                        box.ShowDialog(this);
                    }
                    return;
                }
                if (BLL.YktBLLFactory.param.ykt_enable == "1"
                    && BLL.YktBLLFactory.param.ykt_pp == "ykt_api")
                {
                    // Through ykt_api only a full refund is allowed; a partial entry such as 20 of
                    // 50 is refused.
                    if (!shishou.Equals(daishou))
                    {
                        using (Messages box = new Messages("一卡通退款必须等于待退金额"))
                        {
                            box.ShowDialog(this);
                        }
                        return;
                    }
                    if (BLL.YktBLLFactory.param.ykt_pp == "ykt_api" && _member == null)
                    {
                        // Opens member selection; if no member is chosen, _member stays null and
                        // the refund stops here.
                        btnMember_Click(null, null);
                        if (_member== null)
                        {
                            return;
                        }
                    }
                    Log.Info("选择" + _pay.mc + "[一卡通]支付退款");
                    // pay_czk_je_ye and membercard are still 0 and empty on this path, because
                    // only the local card branch below sets them.
                    BaseResult br_czk_payment = new BLL.Td_Pos_SkBLL().Update(_sks, _head, _pay, shishou, ref dh_pay, ref yishou, pay_czk_je_ye, membercard, "", "", _member?.baseinfo?.id);
                    // Storing the card payment id lets the local branch detect a card refund
                    // already recorded in _sks.
                    _id_pay_czk = _pay.id;
                    RefundResult(br_czk_payment );
                    return;
                }
                else
                {
                    // Only one local card refund is allowed per bill: any payment in _sks whose
                    // id_pay equals _id_pay_czk stops it.
                    if (_sks != null && _sks.FirstOrDefault(t => t.id_pay == _id_pay_czk) != null)
                    {
                        using (Messages box = new Messages("已经使用过储值卡退款"))
                        {
                            box.ShowDialog(this);
                        }
                        return;
                    }
                    #region 不能用储值卡支付判断
                    // When the parameter is "1", any line whose category has flag_noczkpay 1
                    // blocks card use; the first such line is named, the selection moves to the
                    // type with flag_type 1 if _list holds one, and the payment buttons are
                    // rebound.
                    string is_spfl_czkpay = new Ts_ParmBLL().Get("is_spfl_czkpay");
                    if (is_spfl_czkpay == "1")
                    {
                        BLL.Tb_SpflBLL tb_SpflBLL = new Tb_SpflBLL();
                        List<Tb_Spfl> tb_SpflList = tb_SpflBLL.GetList();

                        tb_SpflList = tb_SpflList.Where(b => b.flag_noczkpay == 1).ToList();

                        List<Line> lineList = _lines.Where(a => tb_SpflList.Any(t => a.id_spfl.Equals(t.id))).ToList();
                        if (lineList.Count > 0)
                        {

                            using (Messages box = new Messages(LangUtil.GetLanguageText("商品") + "[" + lineList[0].bm + "]" + lineList[0].mc + LangUtil.GetLanguageText("不允许使用储值卡支付") + "!", true, false, null, null, 5, false))
                            {
                                box.ShowDialog(this);
                            }
                            _pay_key = 1;
                            _pay_t = _list.Where(a => a.flag_type == _pay_key).FirstOrDefault();
                            if (_pay_t != null)
                            {
                                _pay = _pay_t;
                            }
                            BindPayType(false, true);
                            return;
                        }
                    }
                    #endregion
                    // Both a chosen member and a member id on the bill head are needed.
                    if (_member == null || string.IsNullOrEmpty(_head.id_hy))
                    {
                        using (Messages box = new Messages("请先选择会员再使用储值卡退款"))
                        {
                            box.ShowDialog(this);
                        }
                        return;
                    }
                    using (FrmMemberTradePwd frm = new FrmMemberTradePwd(_member))
                    {
                        // Stores the trade password the dialog reports, ignoring reports that
                        // arrive once this form has no handle or has been disposed.
                        frm.TransfEvent += delegate (string str)
                        {
                            if (!base.IsHandleCreated)
                            {
                                return;
                            }
                            if (base.IsDisposed)
                            {
                                return;
                            }
                            _pay_pwd_czk = str;
                        };
                        // When isallow_freepay allows the amount without a password, the dialog is
                        // not shown; otherwise anything but OK ends the refund.
                        hy_isallow_freepay = frm.isallow_freepay(shishou);
                        if (!hy_isallow_freepay && frm.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                    Log.Info("选择储值卡退款");
                    // Card balance after the refund: balance plus gift balance plus the refund,
                    // e.g. 100 + 20 + 30 = 150. It and membercard are passed to the write in the
                    // background step at the end.
                    pay_czk_je_ye = Convert.ToDecimal(_member.je.je_qm + _member.je.je_qm_zs + shishou);
                    _id_pay_czk = _pay.id;
                    membercard = _member?.baseinfo?.membercard;
                }
            }
            else if (_pay.flag_type == (int)PayType.移动支付宝 || _pay.flag_type == (int)PayType.移动微信 || _pay.flag_type == (int)PayType.第三方 || _pay.flag_type == (int)PayType.抖音 || _pay.flag_type == (int)PayType.得仕 || _pay.flag_type == (int)PayType.抖音会员 || _pay.flag_type == (int)PayType.现金贷)
            {
                // Mobile wallets, third-party, Douyin, 得仕 and cash-loan types allow no partial
                // refund: 实退 must equal 待退 exactly.
                if (!shishou.Equals(daishou))
                {
                    using (Messages box = new Messages("移动支付必须等于待退金额"))
                    {
                        box.ShowDialog(this);
                    }
                    return;
                }
                Log.Info("选择" + _pay.mc + "退款");
                // The payment row is written before the online dialog opens; what reaches
                // RefundResult is the result FrmRefundOnline reports through TransfEvent.
                new BLL.Td_Pos_SkBLL().Update(_sks, _head, _pay, shishou, ref dh_pay, ref yishou, pay_czk_je_ye, membercard, "", "", _member?.baseinfo?.id);
                Log.Info("弹出移动退款页面");
                using (FrmRefundOnline refund = new FrmRefundOnline(_pay, _head, _body, _sks))
                {
                    refund.TransfEvent += delegate (BaseResult res)
                    {
                        RefundResult(res);
                    };
                    refund.ShowDialog(this);
                }
                return;
            }
            else if (_pay.flag_type == -1)
            {
                // Original-route refund returns money through the mobile channel of the original
                // sale. It is refused once part of the refund is recorded, unless a Douyin coupon
                // is present.
                if (_sks != null && _sks.Count > 0 && _douyincoupon == null)
                {
                    using (Messages box = new Messages("产生部分收款后不允许使用原路退款"))
                    {
                        box.ShowDialog(this);
                    }
                    return;
                }
                // _sk_refund_all holds the original bill's payments; with none, there is no
                // channel to return to.
                if (_sk_refund_all == null || _sk_refund_all.Count() == 0)
                {
                    using (Messages box = new Messages("没有找到原单收款信息,不能进行原路退款"))
                    {
                        box.ShowDialog(this);
                    }
                    return;
                }
                // i counts the matching payments, while sk and pay keep the last match.
                int i = 0;
                Td_Ls_Skc sk = null;
                Tb_Pay pay = null;
                // Counts the original bill's payments that are mobile types. Exactly one is
                // required, so the refund can go back to a single channel. This assumes every
                // id_pay has a match in _allpays. Cash-loan (现金贷) is not among these types, although
                // it is in the direct mobile branch above.
                foreach (var item in _sk_refund_all)
                {
                    Tb_Pay payment = _allpays.FirstOrDefault(t => t.id == item.id_pay);
                    var a = payment.flag_type;
                    if (a == (int)Model.Enums.PayType.移动支付宝
                         || a == (int)Model.Enums.PayType.移动微信
                         || a == (int)Model.Enums.PayType.第三方
                         || a == (int)Model.Enums.PayType.抖音
                         || a == (int)Model.Enums.PayType.得仕
                         || a == (int)Model.Enums.PayType.抖音会员)
                    {
                        i++;
                        sk = item;
                        pay = payment;
                    }
                }
                // Zero matches or more than one both stop the refund, so the step below always has
                // exactly one original mobile payment.
                if (i == 0)
                {
                    using (Messages box = new Messages("原单未使用移动支付，不支持操作原路退款！"))
                    {
                        box.ShowDialog(this);
                    }
                    return;
                }
                else if (i > 1)
                {
                    using (Messages box = new Messages("原单使用了多种移动支付,不支持操作原路退款!"))
                    {
                        box.ShowDialog(this);
                    }
                    return;
                }
                if (sk == null)
                {
                    using (Messages box = new Messages("数据异常"))
                    {
                        box.ShowDialog(this);
                    }
                    return;
                }
                // The refund may not exceed the original mobile payment: with WeChat 80 on the
                // original bill, 待退 100 is refused and 待退 60 goes on to confirmation.
                if (daishou > sk.je)
                {
                    using (Messages box = new Messages($"原单使用{pay.mc}{ParamController._money_symbol}{sk.je}," + $"\n本单退款金额{ParamController._money_symbol}{daishou}," +
                        "\n原路退款仅支持少于等于原单移动支付金额!"))
                    {
                        box.ShowDialog(this);
                    }
                    return;
                }
                // The refund goes ahead only when the user answers 是; any other result cancels it.
                using (Messages box = new Messages($"原单使用{pay.mc}{ParamController._money_symbol}{sk.je},\n本次操作将原路退回{ParamController._money_symbol}{daishou}", false, false, "是", "否", 5, false))
                {
                    if (box.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
                Log.Info("原路" + pay.mc + "退款,金额");
                // The row is written under the original payment type pay rather than _pay, and the
                // dialog is also given sk.dh_pay from the original payment.
                new BLL.Td_Pos_SkBLL().Update(_sks, _head, pay, shishou, ref dh_pay, ref yishou, pay_czk_je_ye, membercard, "", "", _member?.baseinfo?.id);
                Log.Info("弹出移动退款页面");
                using (FrmRefundOnline refund = new FrmRefundOnline(pay, _head, _body, _sks, sk.dh_pay))
                {
                    refund.TransfEvent += delegate (BaseResult res)
                    {
                        RefundResult(res);
                    };
                    refund.ShowDialog(this);
                }
                return;
            }
            // The write runs in the first delegate and the result goes to RefundResult in the
            // second.
            this.DoWorkAsync(br =>
                {
                    // When payments already exist and 实退 is 0, success is reported without writing
                    // a payment row.
                    if (_sks != null && _sks.Count > 0 && shishou == 0)
                    {
                        br.Success = true;
                    }
                    else
                    {
                        br = new Td_Pos_SkBLL().Update(_sks, _head, _pay, shishou, ref dh_pay, ref yishou, pay_czk_je_ye, membercard, "", "", _member?.baseinfo?.id);
                    }
                    // Remembers the payment id per type, keeping cash, bank card and discount
                    // apart.
                    if (_pay.flag_type == (int)PayType.现金)
                    {
                        _id_pay_cash = _pay.id;
                    }
                    else if (_pay.flag_type == (int)PayType.bank)
                    {
                        _id_pay_yhk = _pay.id;
                    }
                    else if (_pay.flag_type == (int)PayType.优惠金额)
                    {
                        _id_pay_yhq = _pay.id;
                    }
                    return br;
                },
                br =>
                {
                    RefundResult(br);
                }
            );
        }

        /// <summary>
        /// Builds and sends the receipt for the current bill. The handle and dispose checks only
        /// log, and printing continues either way. The work runs in Task.Run and reads the form's
        /// fields from there. Every exception inside is caught and logged, so a failed print does
        /// not stop the caller.
        /// </summary>
        private async void Print(Model.Enums.ErrorLevel onlinepay_Level = 0)
        {
            if (!IsHandleCreated)
            {
                Log.Info("Print IsHandleCreated:false");
            }
            if (IsDisposed)
            {
                Log.Info("Print IsDisposed:false");
            }
            // select_type "0" means paper only, "1" means image plus email, and "2" means both;
            // the choice dialog appears only when pos_xp_scfs is "2".
            string select_type = "0";
            string tomail = "";
            if (new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "pos_xp_scfs")?.value == "2")
            {
                bool isprint = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "print")?.value == "1";
                using (FrmSlectPrintTicketType f = new FrmSlectPrintTicketType(_member, isprint))
                {
                    f.TransfEvent += (type, tomail_tmp) =>
                    {
                        select_type = type;
                        tomail = tomail_tmp;
                    };
                    f.ShowDialog(this);
                }
            }

            BaseResult br = new BaseResult { Success = true };
            BaseResult br_new = await Task.Run(() =>
            {
                try
                {
                    Tb_ShopspBLL shopspBLL = new Tb_ShopspBLL();
                    //本单
                    List<Line> lineN = EntityUtil.Mapper<Line, Td_Pos_2>(_body);
                    //补全打印中的缺少的信息
                    foreach (Line item in lineN)
                    {
                        Line tt = lineN.FirstOrDefault(t => t.id == item.id);
                        if (tt != null)
                        {
                            // A line with both ids "0" is a no-code item and gets a fixed name and
                            // unit.
                            if (tt.id_sp == "0" && tt.id_shopsp == "0")
                            {
                                tt.mc = "无码商品";
                                tt.gg = "个";
                            }
                            else
                            {
                                // Name, category, size and colour come from the shop item; when no
                                // shop item is found these fields become null.
                                Tb_Shopsp shopsp = shopspBLL.GetItem(new { id = tt.id_shopsp });
                                tt.mc = shopsp?.mc;
                                tt.id_spfl = shopsp?.id_spfl;
                                tt.gg = shopsp?.gg;
                                tt.color = shopsp?.color;
                                tt.size = shopsp?.size;
                                // The cart line with the same id_sp and xh supplies the barcode,
                                // code, gift flag and promotion info.
                                Line line = _lines.FirstOrDefault(a => a.id_sp == tt.id_sp && a.xh == tt.xh);
                                if (line != null)
                                {
                                    tt.barcode = line?.barcode;
                                    tt.bm = line?.bm;
                                    tt.flag_zs = line.flag_zs;
                                    tt.spcashinfo = line.spcashinfo;
                                    tt.tax_rate_out = shopsp.tax_rate_out;
                                }
                                // A non-empty barcode on the shop item replaces the one taken from
                                // the cart line.
                                if (!string.IsNullOrEmpty(shopsp?.barcode))
                                {
                                    tt.barcode = shopsp?.barcode;
                                    tt.bm = shopsp?.bm;
                                    tt.dw = shopsp?.dw;
                                }
                            }
                        }
                    }
                    // These keys, plus the optional ones added below, are what PrinterBLL reads
                    // for the receipt.
                    Hashtable ht = new Hashtable() { { "_head", _head }, { "_lines", lineN }, { "_sks", _sks }, { "_payResult",_payresult} };
                    if (onlinepay_Level == Model.Enums.ErrorLevel.NEED_QUERY)
                    {
                        // Bills from a NEED_QUERY online payment print with a title for manual
                        // confirmation of payment.
                        ht.Add("_title", LangUtil.GetLanguageText("人工确认收款"));
                    }
                    if (ParamController.test_model)
                    {
                        ht.Add("test_model", "练习模式");
                    }
                    // With times-card results from ckxf, times-card lines are tagged 次卡 and the
                    // remaining counts are printed.
                    if (_timescard != null)
                    {
                        foreach (Line item in lineN)
                        {
                            if (item.id_timecard != "")
                            {
                                item.mc = item.mc + "(次卡)";
                            }
                        }
                        ht.Add("timescards_total", _timescard);
                    }
                    if (_member!=null)
                    {
                        ht.Add("member", _member);
                    }
                    
                    // pos_notprint_xp is read only when a WeChat result exists; otherwise it stays
                    // "0", so the paper receipt prints.
                    string pos_notprint_xp = "0";
                    if (_wxpayResult != null)
                    {
                        pos_notprint_xp = locals.FirstOrDefault(t => t.bm == "pos_notprint_xp")?.value;
                    }
                    if (select_type == "0" || select_type == "2")
                    {
                        if (_wxpayResult != null && pos_notprint_xp == "1")
                        {
                            Log.Info("发送电子小票,不打印纸质小票");
                        }
                        else
                        {
                            Log.Info("结账时小票打印 begin");
                            br = new PrinterBLL().Print_Jzd(ht);
                            Log.Info("结账时小票打印 end " + br.Message.FirstOrDefault());
                        }
                    }
                    // Each print call overwrites br, so br ends up holding the result of the last
                    // print that ran.
                    if (BLL.BaseBLL._ScanOrder=="1")
                    {
                        br= new PrinterBLL().Print_Cf(ht);
                        Log.Info("结账时厨房打印 " + br.Message.FirstOrDefault());
                    }
                    // With a WeChat result, an image receipt is also produced before the
                    // authorisation info is sent. output_image is set here and again below in mode
                    // 1 or 2, on the same Hashtable.
                    if (_wxpayResult != null)
                    {
                        ht.Add("_wxpayResult", _wxpayResult);
                        ht.Add("output_image", "1");
                        br = new PrinterBLL().Print_Jzd(ht);
                        new WxPayBLL().WechatV3AuthInfo(_wxpayResult);
                    }
                    // Email mode prints an image receipt and mails it for this bill number to the
                    // address chosen in the dialog.
                    if (select_type == "1" || select_type == "2")
                    {
                        ht["output_image"] = "1";
                        br = new PrinterBLL().Print_Jzd(ht);
                        new EmailBLL().SendTicket(tomail, _head.dh);
                    }
                }
                catch (InvalidOperationException ex)
                {
                    // Errors are only logged; br keeps the result of the last print that finished,
                    // or the starting success.
                    Log.Info("FrmPayment.Print.InvalidOperationException" + ex.Message + ex.StackTrace);
                }
                catch (Exception ex1)
                {
                    Log.Info("FrmPayment.Print" + ex1.Message + ex1.StackTrace);
                }
                return br;
            });
            br = br_new;
        }
        private void txtShishou_TextChanged(object sender, EventArgs e)
        {
            // The box widens by 16 pixels per character, e.g. "123.45" makes it 96 pixels wide;
            // empty text makes it 0.
            int len = txtShishou.Text.Length;
            txtShishou.Width = len * 16;
        }
        /// <summary>
        /// Books times-card use for every bill line that carries a times card. On success it works
        /// out the remaining counts, stores them in _timescard for Print and writes one card flow
        /// row per line; on failure it shows the message.
        /// </summary>
        private BaseResult ckxf()
        {
            List<Tb_Hy_TimeCard_CardConsume> listtc = new List<Tb_Hy_TimeCard_CardConsume>();
            // d1 numbers the consumption rows 1, 2, 3 in the order of the times-card lines.
            int d1 = 1;
            foreach (var item in _body)
            {
                if (item.id_timecard != "")
                {
                    // Of the member's cards whose id_sp contains the line's item, the one with the
                    // earliest day_e is charged.
                    Timescard timecard_item = _member.timescard.Where(a => a.id_sp.Contains(item.id_sp)).OrderBy(b => b.day_e).FirstOrDefault();
                    // Times are negative for bill type LS020, e.g. sl 2 gives "-2"; "0.##" keeps
                    // up to two decimals, so 1.5 gives "1.5".
                    listtc.Add(new Tb_Hy_TimeCard_CardConsume()
                    {
                        id_hy = _member.baseinfo.id,
                        id_timecard = timecard_item.id_timecard,
                        id_sp = item.id_sp,

                        times = (_head.bm_djlx == "LS020" ? -item.sl : item.sl).ToString("0.##"),
                        dh = _head.dh,
                        xh = d1.ToString(),
                        id_billmx = Guid.NewGuid().ToString(),
                        bm_djlx = _head.bm_djlx,
                        rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                    });
                    d1++;
                }
            }
            Hashtable htall = new Hashtable();
            // The server call takes the whole list as one JSON string under "data".
            htall.Add("data", JsonConvert.SerializeObject(listtc, ""));
            BaseResult brv = new Tb_Hy_TimeCardBLL().TimesCardConsume(htall);
            if (brv.Success)
            {
                #region 查询次卡余额
                List<Timescard_Query> timescard = new List<Timescard_Query>();
                var listc = new Tb_Hy_TimeCardBLL().GetAll();
                // FindIndex returns the first index with that card id, so only the first line of
                // each card passes and each card is summed once.
                foreach (Td_Pos_2 item in _body.Where((x, i) => _body.FindIndex(s=> s.id_timecard == x.id_timecard) == i).ToList())
                {
                    if (item.id_timecard != "")
                    {
                        Tb_Hy_TimeCard tb = listc.Where(a => a.id == item.id_timecard).FirstOrDefault();

                        // E.g. a card with times_qm 10 and two lines of 2 and 1 gives num_total 3
                        // and times_qm_total 7.
                        decimal num_total = _body.Where(a => a.id_timecard == item.id_timecard).Sum(a => a.sl);
                        decimal times_qm_total = _member.timescard.Where(a => a.id_timecard == item.id_timecard).Sum(a => a.times_qm) - num_total;
                        Timescard_Query query = new Timescard_Query() { timecard_name = tb.mc, num_total = num_total, times_qm_total = times_qm_total };
                        query.id_timecard = item.id_timecard;
                        timescard.Add(query);
                    }
                }
                _timescard = timescard;
                #endregion
                #region 同步次卡流水
                // One row is written for each line with a times card, under that card's id.
                foreach (Td_Pos_2 item in _body.Where(a => a.id_timecard != ""))
                {
                    // Flow rows carry no money: je is 0 and the payment fields are empty.
                    Tz_Hy_Timecardflow tz_time = new Tz_Hy_Timecardflow
                    {
                        id_hy = _member.baseinfo.id,
                        dh = _head.dh,
                        id_pay = "",
                        flag_pay_type = "",
                        je = 0,
                        bz = "POS端消费次卡",

                        bm_djlx = _head.bm_djlx,
                        id_timecard = item.id_timecard,
                        times = (_head.bm_djlx == "LS020" ? -item.sl : item.sl).ToString("0.##")
                    };
                    new Tz_Hy_TimecardflowBLL().Add(tz_time);
                }
                #endregion
            }
            else
            {
                using (Messages box = new Messages("次卡消费失败 " + brv.Message.FirstOrDefault()))
                {
                    box.ShowDialog(this);
                }
            }
            return brv;
        }
        #region 积分抵现
        /// <summary>
        /// Asks the server how much of yingshou the member's points may pay, then shows that amount
        /// and fills the points box. Nothing happens without a member, with the ykt_api or
        /// zwykt_api membership service, or unless the shop parameter hy_jfdx_use is "1".
        /// </summary>
        private void JfdxQuery()
        {
            if (_member == null)
            {
                return;
            }
            if (BLL.YktBLLFactory.param.ykt_enable == "1"
                && (BLL.YktBLLFactory.param.ykt_pp == "ykt_api" || BLL.YktBLLFactory.param.ykt_pp == "zwykt_api"))
            {
                return;
            }
            if (new BLL.Ts_Parm_ShopBLL().Get("hy_jfdx_use") != "1")
            {
                return;
            }
            container.DoWorkAsync(br =>
            {
                Hashtable htall = new Hashtable();
                htall.Add("id_hy", _member.baseinfo.id);//会员 必填
                htall.Add("je_ys", yingshou);//应收金额 必填
                br = new MemberBLL().JfdxQuery(htall);
                return br;
            },
            br =>
            {
                try
                {
                    if (br.Success)
                    {
                        Tb_JfdxQuery aa = JsonConvert.DeserializeObject<Tb_JfdxQuery>(br.Data.ToString());
                        _JfdxQuery = aa;

                        lbl_jfdx_max_je.Text = string.Format("{0}:{1}{2}", LangUtil.GetLanguageText("积分可抵现金额"), ParamController._money_symbol, aa.je_dx.Digit(_je_digit));
                        if (_JfdxQuery.je_dx > daishou)
                        {
                            // When the points cover more than what is left, the fill is rounded
                            // down to a multiple of hy_jfdx_je: 待退 23.5 with step 5 leaves 3.5,
                            // giving 20. A step of 0 throws DivideByZeroException, which is logged
                            // below.
                            decimal m = daishou % _JfdxQuery.hy_jfdx_je;
                            if (m != 0)
                            {
                                txt_jfdx_je.Text = (daishou - m).Digit(_je_digit).ToString("0.###");
                            }
                            else
                            {
                                txt_jfdx_je.Text = daishou.Digit(_je_digit).ToString("0.###");
                            }
                        }
                        else
                        {
                            // Otherwise the full point value fills the box, rounded to _je_digit
                            // places.
                            txt_jfdx_je.Text = _JfdxQuery.je_dx.Digit(_je_digit).ToString("0.###");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A result that cannot be read, or any other error here, is only logged and
                    // leaves the boxes unchanged.
                    Log.Info("FrmPayment.BindMember" + ex.Message + ex.StackTrace);
                }
            });
        }
        #endregion
    }
}
