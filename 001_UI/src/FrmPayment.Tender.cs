/*
 * Handles the tender confirmation on the payment form. It reads the amounts from the form controls
 * into fields, checks them, and then branches on the selected pay type's flag_type. Type 3 goes
 * either to a separate card form or through the stored-value card checks. The listed mobile types
 * open a payment-process form. Every other type, along with the stored-value card path once it
 * passes its checks, runs Td_Pos_SkBLL().Update on a background task and hands the outcome to
 * PaymentResult. The branches share _sks, _head, _pay, yishou and _member_mores.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Utility;
using BLL;
using MiniExcelLibs;
using Model;
using static Model.Enums;
using IBLL;

namespace UI
{
    public partial class FrmPayment : FormBase
    {
        /// <summary>
        /// Because this is an async void event handler, every early return ends the click without
        /// calling Update or PaymentResult, so the user has to press OK again after fixing the
        /// input.
        /// </summary>
        private async void btnOk_Click(object sender, EventArgs e)
        {
            # region 验证
            // When _isPay is false the form is in refund mode, and this handler only serves
            // collection.
            if (!this._isPay)//退款模式调用收款方法  错误
            {
                using (Utility.Messages msg = new Utility.Messages("数据异常", true))
                {
                    msg.ShowDialog(this);
                }
                Log.Info("pay 退款模式调用收款方法 错误");
                return;
            }
            // These guards stop work when the handler fires after the form's window handle is gone
            // or the form has been disposed.
            if (!this.IsHandleCreated) { Log.Info("pay IsHandleCreated:false"); return; }
            if (this.IsDisposed) { Log.Info("pay IsDisposed:false"); return; }
            // In practice mode only flag_type 1 (cash, per the comment further down) is accepted.
            if (ParamController.test_model && this._pay.flag_type != 1)
            {
                using (Utility.Messages msg = new Utility.Messages("练习模式,只能使用现金收银", true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            string dh_pay = string.Empty;
            string membercard = string.Empty;
            decimal pay_czk_je_ye = 0;
            // If TryParse fails it sets the field to 0, so a blank or non-numeric text box yields
            // zero rather than an exception.
            decimal.TryParse(this.lblYingshou.Text, out this.yingshou);
            decimal.TryParse(this.lblYishou.Text, out this.yishou);
            decimal.TryParse(this.lblDaishou.Text, out this.daishou);
            decimal.TryParse(this.txtShishou.Text, out this.shishou);
            decimal.TryParse(this.txtZhaoling.Text, out this.zhaoling);

            // The limit applies to change net of _head.je_cl. For example, zhaoling 60 with je_cl
            // 5 gives 55, which is rejected when _max_zh_je is 50.
            if (this.zhaoling - this._head.je_cl > this._max_zh_je)
            {
                using (Utility.Messages msg = new Utility.Messages($"找零金额不能大于{this._max_zh_je}", true))
                {
                    msg.ShowDialog(this);
                }
                Log.Info($"找零金额不能大于{this._max_zh_je}");
                return;
            }
            // Only cash may exceed the outstanding amount, because the excess turns into change.
            if (this.shishou > this.daishou && this._pay.flag_type != 1) {
                Log.Info("非现金收款金额不能大于待收金额");
                using (Utility.Messages msg = new Utility.Messages("非现金收款金额不能大于待收金额", true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }

            // A non-cash tender needs a positive outstanding amount, while cash passes even when
            // daishou is zero.
            if (this.daishou <= 0 &&  this._pay.flag_type != 1)
            {
                Log.Info("支付金额不能少于等于零");
                using (Utility.Messages msg = new Utility.Messages("支付金额不能少于等于零", true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }

            decimal result;
            // If sz_max is missing or not a number it parses to 0, and that disables the check.
            // The limit compares the sum of line amounts, not the tender.
            decimal.TryParse(new ParamController().GetParam("sz_max"), out result);
            if (result > 0)
            {

                if (this._lines.Sum(t => t.je) > result)
                {
                    Log.Info("超过系统最大值" + string.Format("{0:N}", result));
                    using (Utility.Messages msg = new Utility.Messages("超过系统最大值" + string.Format("{0:N}", result), true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
            }
            # endregion 

            // For flag_type 3, the ykt_enable setting decides between the external card form and
            // the stored-value card logic below it.
            if (this._pay.flag_type == 3)//一卡通支付
            {
                if (YktBLLFactory.param.ykt_enable == "1")
                {
                    // Decimal Equals compares values, so 10.0 and 10 count as equal and the check
                    // passes.
                    if (!this.shishou.Equals(this.daishou))
                    {
                        using (Utility.Messages msg = new Utility.Messages("一卡通支付必须等于待收金额", true))
                        {
                            msg.ShowDialog(this);
                        }
                        return;

                    }

                    // These two ykt_pp values need a member. The member picker opens, and the
                    // click stops if none is chosen.
                    if (YktBLLFactory.param.ykt_pp == "ykt_api" || YktBLLFactory.param.ykt_pp == "zwykt_api")
                    {
                        if (this._member == null)
                        {
                            this.btnMember_Click(null, null);
                            if (this._member == null)
                                return;
                        }
                    }
                    Log.Info("选择" + this._pay.mc + "[一卡通]支付");
                    // Update runs before the card form opens. dh_pay and yishou are passed by ref,
                    // so the call may change them.
                    new Td_Pos_SkBLL().Update(this._sks, this._head, this._pay, this.shishou, ref dh_pay, ref this.yishou, pay_czk_je_ye, membercard, string.Empty, string.Empty, this._member?.baseinfo?.id);
                    using (var frm = new FrmPaymentYkt(this._head, this._body, this._sks, this._pay, this._member, this._isPay))
                    {
                        // On success, yishou is recomputed as the sum of the _sks amounts.
                        // PaymentResult is called with saveDd true whether or not the payment
                        // succeeded.
                        frm.TransfEventSks += new FrmPaymentYkt.TransfDelegateSks((res) =>
                        {
                            if (res.Success)
                            {
                                this.yishou = this._sks.Sum(t => t.je);
                            }
                            this.PaymentResult(res, true);
                        });
                        frm.ShowDialog(this);
                    }
                    return;
                }
                // Unless multi-card payment is enabled, a stored-value pay id already present in
                // _sks blocks a second card payment.
                if (this._use_morecardxf != "1" && this._sks != null && this._sks.FirstOrDefault(t => t.id_pay == this._id_pay_czk) != null)
                {
                    using (Utility.Messages msg = new Utility.Messages("已经使用过储值卡支付", true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
                if (this.shishou == 0)
                {
                    using (Utility.Messages msg = new Utility.Messages("支付金额不能为0!", true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }

                // When ckzpayml is "1" and a member is loaded, stored-value payment is refused.
                if (ParamController.ckzpayml == "1" && this._member != null)
                {
                    using (Utility.Messages msg = new Utility.Messages("不允许选择储值卡支付", true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
                //获取商品是否禁用储值卡支付

                if (new Ts_ParmBLL().Get("is_spfl_czkpay") == "1")
                {
                    // When is_spfl_czkpay is "1", categories with flag_noczkpay 1 are collected,
                    // and any cart line in one of them blocks the payment. The message names only
                    // the first such line.
                    List<Tb_Spfl> tb_Spfls = new Tb_SpflBLL().GetList();
                    tb_Spfls = tb_Spfls.Where(b => b.flag_noczkpay == 1).ToList();
                    List<Line> lines_cxk = this._lines.Where(a => tb_Spfls.Any(t => a.id_spfl.Equals(t.id))).ToList();
                    if (lines_cxk.Count > 0)
                    {
                        using (Utility.Messages msg = new Utility.Messages(LangUtil.GetLanguageText("商品") + "[" + lines_cxk[0].bm + "]" + lines_cxk[0].mc + LangUtil.GetLanguageText("不允许使用储值卡支付") + "!", true, false, null, null, 5, false))
                        {
                            msg.ShowDialog(this);
                        }
                        // The selection switches to the first pay type with flag_type 1 in _list.
                        // If there is none, _pay stays as it was, and BindPayType refreshes the
                        // display.
                        this._pay_key = 1;
                        this._pay_t = this._list.Where(a => a.flag_type == this._pay_key).FirstOrDefault();
                        if (this._pay_t != null)
                        { this._pay = this._pay_t; }
                        this.BindPayType(false, true);
                        return;
                    }
                }

                // With no member, or a head without id_hy, the member picker opens and the click
                // ends, so OK must be pressed again.
                if (this._member == null || string.IsNullOrEmpty(this._head.id_hy))
                {
                    this.btnMember_Click(null, null);
                    return;
                }
                // The card balance is je_qm plus je_qm_zs. For example, yingshou 120 against a
                // balance of 80 + 30 = 110 is blocked only when the local setting pos_nothyzf_ye
                // is "1".
                if (this.yingshou > (this._member.je.je_qm + this._member.je.je_qm_zs))
                {
                    Model.Ts_Local local = this.locals.FirstOrDefault(a => a.bm == "pos_nothyzf_ye");
                    if (local != null)
                    {
                        if (local.value == "1")
                        {
                            using (Utility.Messages msg = new Utility.Messages("储值卡余额需大于等于整单应付金额才可使用储值卡支付!", true))
                            {
                                msg.ShowDialog(this);
                            }
                            return;
                        }
                    }
                }
                //(会员剩余定额) 大于(实收) 并且余额不小于0
                if (this._use_morecardxf != "1")
                {
                    // The tender is rejected when it exceeds the balance or when the balance is
                    // exactly zero.
                    if (this.shishou > (this._member.je.je_qm + this._member.je.je_qm_zs) || (this._member.je.je_qm + this._member.je.je_qm_zs) == 0)
                    {
                        using (Utility.Messages msg = new Utility.Messages("储值卡余额不足", true))
                        {
                            msg.ShowDialog(this);
                        }
                        return;
                    }

                    // In these limits, -1 means unlimited. canpay_local caps this bill and
                    // canpay_service is the member's remaining monthly allowance. A value of 0
                    // gets its own message before the general comparison.
                    if (_czk_can_pay_je != null)
                    {
                        if (_czk_can_pay_je.canpay_local != -1 && _czk_can_pay_je.canpay_local < this.shishou)
                        {
                            using (Utility.Messages msg = new Utility.Messages($"本单最多可使用储值支付{_czk_can_pay_je.canpay_local}元!", true))
                            {
                                msg.ShowDialog(this);
                            }
                            return;
                        }
                        if (_czk_can_pay_je.canpay_service == 0)
                        {
                            using (Utility.Messages msg = new Utility.Messages($"会员每月最多可使用储值卡支付{_czk_can_pay_je.canpay_service_total}元,当前会员本月剩余可使用0元", true))
                            {
                                msg.ShowDialog(this);
                            }
                            return;
                        }
                        if (_czk_can_pay_je.canpay_service != -1 && _czk_can_pay_je.canpay_service < this.shishou)
                        {
                            using (Utility.Messages msg = new Utility.Messages($"会员每月最多可使用储值卡支付{_czk_can_pay_je.canpay_service_total}元,剩余可使用{_czk_can_pay_je.canpay_service}元", true))
                            {
                                msg.ShowDialog(this);
                            }
                            return;
                        }
                    }
                    // The callback stores the entered password in _pay_pwd_czk. isallow_freepay
                    // decides from shishou whether a password can be skipped, and when it cannot,
                    // the dialog must close with OK.
                    using (FrmMemberTradePwd frmMemberTradePwd = new FrmMemberTradePwd(this._member))
                    {
                        frmMemberTradePwd.TransfEvent += new FrmMemberTradePwd.TransfDelegate((string str) =>
                        {
                            if (!this.IsHandleCreated) return;
                            if (this.IsDisposed) return;
                            this._pay_pwd_czk = str;
                        });
                        hy_isallow_freepay = frmMemberTradePwd.isallow_freepay(this.shishou);
                        if (!this.hy_isallow_freepay)
                        {
                            if (frmMemberTradePwd.ShowDialog(this) != DialogResult.OK)
                            {
                                return;
                            }
                        }
                    }
                    Log.Info("选择储值卡消费");
                    // This is the balance left after this tender. For example, a balance of 110
                    // with shishou 40 leaves 70, which is stored as czkye on the new _member_mores
                    // entry that the background step reads later.
                    pay_czk_je_ye = Convert.ToDecimal((this._member.je.je_qm + this._member.je.je_qm_zs) - this.shishou);
                    this._id_pay_czk = this._pay.id;
                    membercard = this._member?.baseinfo?.membercard;
                    this._member_mores.Add(new Member_More()
                    {
                        id_hy = this._member.baseinfo.id,
                        membercard = this._member.baseinfo.membercard,
                        pwd = this._pay_pwd_czk,
                        je = this.shishou,
                        czkye = pay_czk_je_ye
                    });

                }
                else//多张储值卡支付
                {

                    // A non-positive amount selects the text for re-entry instead of opening the
                    // multi-card form.
                    if (this.shishou <= 0)
                    {
                        this.txtShishou.SelectAll();
                        return;
                    }

                    using (var frm = new FrmMemberMore(this._member, this.shishou, this.daishou, this._member_mores))
                    {
                        // Entries are merged by id_hy: a repeat card adds to je and replaces
                        // czkye. shishou takes je_ys as returned by the form.
                        frm.TransfEvent += new FrmMemberMore.TransfDelegate((Member_More member, decimal je_ys) =>
                        {
                            var member_more = this._member_mores.FirstOrDefault(a => a.id_hy == member.id_hy);
                            this._id_pay_czk = this._pay.id;
                            this.shishou = je_ys;
                            if (member_more == null)
                            {
                                this._member_mores.Add(member);
                            }
                            else
                            {
                                member_more.je += member.je;
                                member_more.czkye = member.czkye;
                            }
                        });
                        // Only an OK result continues, and it falls through to the common
                        // recording path below with the updated shishou.
                        if (frm.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
            }
            else if (this._pay.flag_type == -1 || this._pay.flag_type == 4 || this._pay.flag_type == 5 || this._pay.flag_type == 10 || this._pay.flag_type == 9 || this._pay.flag_type == 11 || this._pay.flag_type == 12 || this._pay.flag_type == 66)
            {
                // A bill allows only one mobile payment.
                if (this.b_onlinepay)
                {
                    using (Utility.Messages msg = new Utility.Messages("单据只支持使用一次移动支付!", true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
                // When base_onlinepay_first is "1" in locals, the mobile amount may differ from
                // the outstanding amount. Otherwise it must match exactly.
                this.base_onlinepay_first = this.locals.FirstOrDefault(t => t.bm == "base_onlinepay_first")?.value == "1";
                if (!this.shishou.Equals(this.daishou) && !this.base_onlinepay_first)
                {
                    using (Utility.Messages msg = new Utility.Messages("移动支付必须等于待收金额", true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
                Log.Info("选择" + this._pay.mc + "支付");
                // As with the card form, Update runs before the process form opens, so dh_pay is
                // filled in before it goes into the table below.
                new Td_Pos_SkBLL().Update(this._sks, this._head, this._pay, this.shishou, ref dh_pay, ref this.yishou, pay_czk_je_ye, membercard, string.Empty, string.Empty, this._member?.baseinfo?.id);
                // FrmPaymentProcess receives its inputs through these string keys. IsSaveDd is
                // always true here.
                var dt = new Hashtable();
                dt.Add("pays", this._list);
                dt.Add("pay", this._pay);
                dt.Add("head", this._head);
                dt.Add("body", this._body);
                dt.Add("sks", this._sks);
                dt.Add("lines", this._lines);
                dt.Add("dh_pay", dh_pay);
                dt.Add("IsSaveDd", true);
                dt.Add("base_onlinepay_first", this.base_onlinepay_first);
                Log.Info("弹出移动支付页面");
                using (var frm = new FrmPaymentProcess(dt))
                {
                    frm.TransfEvent += new FrmPaymentProcess.TransfDelegate(this.PaymentProcess_Result);
                    frm.TransfEventpaytype += new FrmPaymentProcess.TransfDelegatpaytype(this.PaymentProcess_Update_paytype_Result);
                    frm.ShowDialog(this);
                    // The handlers are detached once the dialog closes, before the form is
                    // disposed.
                    frm.TransfEvent -= new FrmPaymentProcess.TransfDelegate(this.PaymentProcess_Result);
                    frm.TransfEventpaytype -= new FrmPaymentProcess.TransfDelegatpaytype(this.PaymentProcess_Update_paytype_Result);
                }

                return;
            }

            // The mask covers the form while the background task runs and is disposed only after
            // PaymentResult returns.
            this.mask = new MaskPanel(this, 10, true, null);
            var saveDd = true;
            // Update runs off the UI thread, and the lambda writes this.yishou and the pay id
            // fields directly.
            var br = await Task.Run(() =>
            {
                var res_sk = new BaseResult();
                res_sk.Success = true;
                // When select_jfdx is set and shishou is zero, Update is skipped and res_sk stays
                // successful.
                if (!this.select_jfdx || (this.select_jfdx && this.shishou != 0))
                {
                    // The stored-value balance, card number and member id come from the last
                    // _member_mores entry. An empty list gives 0 and nulls.
                    res_sk = new Td_Pos_SkBLL().Update(this._sks, this._head, this._pay, this.shishou, ref dh_pay, ref this.yishou, this._member_mores.LastOrDefault() == null ? 0 : this._member_mores.LastOrDefault().czkye, this._member_mores.LastOrDefault()?.membercard, string.Empty, string.Empty, this._member_mores.LastOrDefault()?.id_hy);
                }

                // The id of the chosen pay type is kept in the field for its kind: cash for 1, and
                // the type-2 and type-6 fields for those flags.
                if (this._pay.flag_type == 1)//现金
                {
                    this._id_pay_cash = this._pay.id;
                }
                else if (this._pay.flag_type == 2)
                {
                    this._id_pay_yhk = this._pay.id;
                }
                else if (this._pay.flag_type == 6)
                {
                    this._id_pay_yhq = this._pay.id;
                }
                return res_sk;
            });
            // After the await, execution resumes on the UI thread, and the result is passed on
            // with saveDd true.
            this.PaymentResult(br, saveDd);
            this.mask.Dispose();
        }
    }
}
