/*
 * Builds the bill for the payment form and reacts to each payment or refund result. BindControls
 * packs form state into a Hashtable for BillController.Process, which fills _lines, _head and
 * _body by ref. It then adds automatic receipts for the time-card and coupon payment methods,
 * recomputes amount due, paid and outstanding, and pushes them to labels and displays.
 * PaymentResult and RefundResult run after a receipt is added to _sks. On failure they drop that
 * receipt; while amounts still differ they only refresh totals. Once the receipts cover the bill
 * they settle member items, save and transfer the bill, print, raise the transfer events and
 * close.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmPayment : FormBase
    {
        /// <summary>
        /// 生成单据并刷新金额：按商品行、会员、整单折扣/优惠、优惠券生成单据头和单据身，计算应收、待收。
        /// 已有非优惠券的收款记录时单据不再重建。
        /// </summary>
        /// <param name="init">是否首次生成（首次时计算价格、促销）</param>
        /// <param name="IsScanPay">是否扫码支付</param>
        /// <param name="IsYHQ">是否使用了优惠券</param>
        private void BindControls(bool init = true, bool IsScanPay = false, bool IsYHQ = false)
        {
            // Any receipt not made with the flag_type 6 method freezes the bill, keeping money
            // already taken tied to the bill it was taken for. Example: one coupon receipt and one
            // cash receipt give sk_num 1, so the method returns. Coupon-only receipts do not
            // block, because they are rebuilt below.
            if (this._sks != null && this._sks.Count > 0)
            {
                Tb_Pay couponPay = _allpays?.FirstOrDefault(t => t.flag_type == 6);
                int sk_num = couponPay != null ? _sks.Count(a => a.id_pay != couponPay.id) : _sks.Count;
                if (sk_num > 0)
                {
                    return;
                }
            }

            // With no receipts, the running totals restart at zero before going into the
            // Hashtable, so figures from an earlier build don't carry into the new bill.
            if (this._sks == null || this._sks.Count == 0)
            {
                this.yingshou = 0;
                this.yishou = 0;
                this.daishou = 0;
                this.shishou = 0;
                this.zhaoling = 0;
            }

            Hashtable ht = new Hashtable();
            ht.Add("_member", this._member);
            ht.Add("_user", this._user);
            ht.Add("_paihao", this._paihao ?? "");
            ht.Add("_bz", this._head?.bz ?? this._bz);
            ht.Add("_flag_type", this._flag_type);
            ht.Add("_je_cl", this._head?.je_cl ?? 0);
            ht.Add("_zk", this._zk);
            ht.Add("shishou", this.shishou);
            ht.Add("zhaoling", this.zhaoling);
            ht.Add("_flag_channel", "1");
            ht.Add("_isPay", this._isPay);
            ht.Add("yishou", this.yishou);
            ht.Add("_isfirst", init);
            ht.Add("_id_bill", this._id_bill);
            ht.Add("_dh", this._dh);
            ht.Add("dabaoFee", this.dabaoFee);
            // The value is "scan" when the current method's flag_type is not 1 or the caller
            // passes IsScanPay; otherwise it is "pay", including when _pay is null.
            ht.Add("pay_type", (this._pay != null && this._pay.flag_type != 1) || IsScanPay ? "scan" : "pay");
            decimal coupon_je = this._coupons_select.Sum(a => a.je_use);
            ht.Add("coupon_je", coupon_je);
            // The value is "1" when any coupon is selected, and also when IsYHQ is set with an
            // empty selection.
            ht.Add("Iscoupon", (this._coupons_select.Count == 0 && !IsYHQ) ? "0" : "1");
            ht.Add("_je_yhzd", this._je_yhzd);
            ht.Add("_orderRefund", this._orderRefund);

            // On failure the first message is shown and nothing below runs, so labels and receipts
            // keep their previous values.
            var br = new BillController().Process(ht, ref this._lines, ref this._head, ref this._body);
            if (!br.Success)
            {
                using (Messages msg = new Messages("生成单据异常 " + (br.Message.FirstOrDefault() ?? ""), true))
                {
                    msg.ShowDialog();
                }
                return;
            }

            // 次卡商品按次卡支付方式收款
            if (this._lines.Any(a => !string.IsNullOrEmpty(a.id_timecard)) && _isPay)
            {
                // Time-card lines are charged to the flag_type 8 method. The Any check below
                // records that receipt only once across repeated rebuilds. Its amount is the sum
                // of je over time-card lines, rounded to _je_digit. Update adds it to _sks and
                // raises yishou through ref.
                if (this._sks == null)
                {
                    this._sks = new List<Td_Pos_Sk>();
                }
                Tb_Pay payck = this._allpays.FirstOrDefault(t => t.flag_type == 8);
                if (payck == null)
                {
                    Log.Info("支付方式 - 次卡不可用");
                    using (Messages msg = new Messages("次卡支付方式不可用,请检查", true))
                    {
                        msg.ShowDialog();
                    }
                    return;
                }
                if (!this._sks.Any(a => a.id_pay == payck.id))
                {
                    decimal je_ck = this._lines.Where(a => !string.IsNullOrEmpty(a.id_timecard)).Sum(a => a.je).Digit(_je_digit);
                    string dh_temp = string.Empty;
                    new Td_Pos_SkBLL().Update(this._sks, this._head, payck, je_ck, ref dh_temp, ref this.yishou, 0, this._member?.baseinfo?.membercard, string.Empty, string.Empty, this._member?.baseinfo?.id);
                }
            }

            if (ParamController.ckzpayml == "1" && this._member != null && this._member.je != null && !b_exec)
            {
                // The flag is set before the call, so later rebuilds of this form skip
                // ckzpayml_fun.
                b_exec = true;
                new BillController().ckzpayml_fun(_allpays, _list, _head, _lines, _sks, _sk_refund, _member, _member_mores, this._isPay);
            }

            // 优惠券抵扣额记为优惠券支付方式的一笔收款（同 FrmPayment.MemberPay.cs 的 LockCoupon）
            Tb_Pay yhqPay = this._allpays?.FirstOrDefault(t => t.flag_type == 6);
            if (IsYHQ && this._isPay && yhqPay != null)
            {
                if (this._sks == null) this._sks = new List<Td_Pos_Sk>();
                // Any earlier coupon receipt is removed first, so the receipt always matches the
                // current je_dxq instead of piling up. When je_dxq is 0, the coupon receipt simply
                // disappears.
                this._sks.RemoveAll(a => a.id_pay == yhqPay.id);
                if ((this._head?.je_dxq ?? 0) > 0)
                {
                    string dh_yhq = string.Empty;
                    new Td_Pos_SkBLL().Update(this._sks, this._head, yhqPay, this._head.je_dxq, ref dh_yhq, ref this.yishou, this._head.je_dxq, this._member?.baseinfo?.membercard, this._coupon?.id_coupon, this._coupon?.couponId, this._member?.baseinfo?.id);
                }
            }

            // Any value other than the empty string, including null, is copied onto the header
            // that Process has just built.
            if (_id_bill_origin != "")
            {
                this._head.id_bill_origin = _id_bill_origin;
            }
            if (!this._isPay)
            {
                this._head.bm_djlx = "LS020";
            }

            var je_moling_zd = this._lines.Sum(t => t.je_moling_zd);
            var je_ys = this._lines.Sum(t => t.je_ys);
            var je_ys_zk = this._lines.Where(s => s.flag_nozk == 0).Sum(t => t.je_ys);
            // 应收 = 商品合计 - 整单折扣 - 整单优惠 - 整单抹零（优惠券是一笔收款）
            this.yingshou = je_ys - ((1 - this._zk) * je_ys_zk).Digit(_je_digit) - this._je_yhzd - je_moling_zd;
            if (this._sks != null && this._sks.Count > 0)
            {
                // yishou is recomputed from the receipt sum, overriding the increments made
                // through ref above; with no receipts it stays at the zero set earlier.
                this.yishou = this._sks.Sum(t => t.je);
            }
            this.daishou = this.yingshou - this.yishou;
            // This is the order-level concession without rounding. With the example above: 100 −
            // 86.5 − 0.5 = 13, which is the 8 discount plus the 5 off.
            var zdzr = je_ys - this.yingshou - je_moling_zd;

            new HardwareHandle().ViceSceeenFill(this._lines, this.yingshou, this._member, -1);
            this.lblYingshou.Text = this.yingshou.Digit(_je_digit).ToString();
            this.lblYishou.Text = this.yishou.Digit(_je_digit).ToString();
            this.lblDaishou.Text = this.daishou.Digit(_je_digit).ToString();
            // The amount box defaults to the full outstanding sum, ready to be overtyped after
            // SelectAll below.
            this.txtShishou.Text = this.daishou.Digit(_je_digit).ToString();
            this.lblZDZR.Text = zdzr.Digit(_je_digit).ToString();
            this.lblZDML.Text = je_moling_zd.Digit(_je_digit).ToString();
            this.lblHEJI.Text = je_ys.Digit(_je_digit).ToString();
            this.lblDH.Text = this._head?.dh;
            this.lineSL.Text = this._lines.Sum(t => t.sl).Digit(_sl_digit).ToString("0.####");
            this.lineYingshou.Text = this.yingshou.Digit(_je_digit).ToString();
            this.FillBody(this.flpLine, this._lines, this._lines.Skip(this._bodyindex * this._bodysize).Take(this._bodysize).ToList());
            this.TotalAmount_TextChanged(null, null);

            //客显屏显示当前金额
            new Hardware().Send(CustomerDispiayType.Total, this.yingshou.Digit(_je_digit).ToString());

            // On the normal path, callers afterwards always find a non-null _sks; the early
            // returns above skip this.
            if (this._sks == null)
            {
                this._sks = new List<Td_Pos_Sk>();
            }
            this.txtShishou.SelectAll();
        }

        /// <summary>
        /// 刷新支付方式按钮（选券等改变了应收后重新定位当前支付方式）
        /// </summary>
        private void ResetPayBtn()
        {
            // IsYHQ is true, so the coupon receipt is rebuilt from the new je_dxq; the rebuild
            // only happens while there are no receipts from other methods.
            this.BindControls(false, false, true);
            this.BindPayType(this._pay == null, this._pay != null);
        }

        /// <summary>
        /// 收款结果：收齐后结算会员、保存单据、打印并关闭；部分收款时刷新金额；失败时撤销本次收款
        /// </summary>
        /// <param name="br">本次收款结果</param>
        /// <param name="saveDd">收齐后是否保存单据</param>
        private void PaymentResult(BaseResult br, bool saveDd = true)
        {
            try
            {
                if (!br.Success)
                {
                    Log.Info("收款失败");
                    // Only the first receipt of the current method is removed. Totals are then
                    // recomputed from what remains, so the labels show the state before this
                    // attempt.
                    var sk = this._sks?.FirstOrDefault(t => t.id_pay == this._pay?.id);
                    if (sk != null)
                    {
                        this._sks.Remove(sk);
                    }
                    this.yishou = this._sks?.Sum(t => t.je) ?? 0;
                    this.daishou = this.yingshou - this.yishou;
                    this.lblYishou.Text = this.yishou.Digit(_je_digit).ToString();
                    this.lblDaishou.Text = this.daishou.Digit(_je_digit).ToString();
                    this.txtShishou.Text = this.daishou.Digit(_je_digit).ToString();
                    using (Messages ok = new Messages(br.Message.FirstOrDefault() ?? "收款失败", true))
                    {
                        ok.ShowDialog(this);
                    }
                    return;
                }

                this.yishou = this._sks.Sum(t => t.je);
                this.daishou = this.yingshou - this.yishou;
                this.lblYishou.Text = this.yishou.Digit(_je_digit).ToString();
                // Overpayment shows as zero outstanding rather than a negative figure.
                this.lblDaishou.Text = (this.daishou > 0 ? this.daishou : 0).Digit(_je_digit).ToString();
                this.txtShishou.Text = (this.daishou > 0 ? this.daishou : 0).Digit(_je_digit).ToString();
                Log.Info(string.Format("{0}支付 单号:{1},总金额:{2}元,收款:{3}元,待收:{4}元", _pay?.mc, _head.dh, _head.je_ys, shishou, daishou));

                // Both sides are rounded before comparing, and against _head.je_ys rather than
                // yingshou. At 2 digits, receipts of 99.996 count as paying 100 in full.
                if (this._sks.Sum(t => t.je).Digit(_je_digit) < this._head.je_ys.Digit(_je_digit))
                {
                    Log.Info(string.Format("部分收款  总金额:{0}元 已收金额:{1}元", this._head.je_ys, this._sks.Sum(t => t.je).Digit(_je_digit)));
                    new Hardware().Send(CustomerDispiayType.Recive, this._sks.Sum(t => t.je).Digit(_je_digit).ToString());
                    return;
                }

                // 会员结算：储值卡、次卡、优惠券、积分
                if (this._member != null)
                {
                    var hy_result = hy_pay();
                    // hy_pay 只在出错时写入消息：没有要结算的会员项目时返回未置成功的空结果
                    if (!hy_result.Success && hy_result.Message.Count > 0)
                    {
                        rollbackUI(this.rollback_sks);
                        using (Messages msg = new Messages(hy_result.Message.FirstOrDefault() ?? "会员支付失败", true))
                        {
                            msg.ShowDialog(this);
                        }
                        return;
                    }
                }

                // 会员积分：按收款方式是否积分(flag_nojf)算应得积分，同自助收银 PosHandle；表身按 BillController 的行序
                if (!string.IsNullOrEmpty(this._member?.baseinfo?.id))
                {
                    // If every receipt earns no points, every line's points are zeroed. Otherwise
                    // CalculationIntegral receives the two receipt groups, or nulls when none is
                    // excluded.
                    var nojf = this._sks.Where(IsNoPointsPay).ToList();
                    decimal jf = 0;
                    if (nojf.Count < this._sks.Count)
                        new MemberBLL().CalculationIntegral(this._member, nojf.Count > 0 ? this._sks.Where(IsPointsPay).ToList() : null, nojf.Count > 0 ? nojf : null, ref this._lines, ref jf);
                    else
                        this._lines.ForEach(a => { a.jf_sp = 0; a.jf_yd = 0; });
                    this._head.jf_sp_mxtotal = this._lines.Sum(t => t.jf_sp);
                    // The extra jf from the calculation is added to the order total, and a
                    // negative value counts as zero.
                    this._head.jf_yd_mxtotal = this._head.jf_sp_mxtotal + Math.Max(jf, 0);
                    // Points are copied by position, assuming body rows follow line order, and
                    // only as far as the shorter list.
                    for (int i = 0; i < this._body.Count && i < this._lines.Count; i++)
                    {
                        this._body[i].jf_sp = this._lines[i].jf_sp;
                        this._body[i].jf_yd = this._lines[i].jf_yd;
                    }
                }

                // With saveDd false, nothing is saved, but the method still logs success, prints,
                // raises the events and closes with OK.
                if (saveDd)
                {
                    BaseResult save = new SaveBillBLL().Save(this._head, this._body, this._sks);
                    if (save.Success)
                    {
                        // Transfer runs only after Save succeeds. If either fails, the dialog ends
                        // with Abort and a message naming the bill number.
                        save = new SaveBillBLL().Transfer(this._head.id, this._head, this._body, this._sks);
                    }
                    if (!save.Success)
                    {
                        Log.Info("保存零售单失败:" + save.Message.FirstOrDefault());
                        using (Messages msg = new Messages($"保存收款信息失败.单号[{_head.dh}]保存到待核销单据中,请在[待核销单据]中查看!", true))
                        {
                            msg.ShowDialog(this);
                        }
                        this.DialogResult = DialogResult.Abort;
                        this.Close();
                        return;
                    }
                }
                Log.Info("收款成功");
                new Td_Pos_1BLL().BuildBillDhNumber = this._head.dh;
                // 有现金收款时打开钱箱（同 FrmPaymentSimple.PaymentResult）
                new BillController().OpenLocalCashBox(this._sks, this._head, this._allpays);
                //客显屏显示找零金额
                new Hardware().Send(CustomerDispiayType.Change, this.zhaoling.Digit(_je_digit).ToString());
                new Hardware().AsyncCall(VoiceType.结算, this._head.je_ys, this._pay?.mc, this._pay?.flag_type ?? 1);
                this.Print(br.Level);
                // Subscribers receive the final receipts and bill total before the form closes
                // with OK.
                TransfEventSks?.Invoke(this._sks);
                TransfEventYsJe?.Invoke(this._head.je_ys);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the form stays open without any message.
                Log.Error("FrmPayment.PaymentResult" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 退款结果：退齐后退回会员、保存退货单并关闭；部分退款时刷新金额；失败时撤销本次退款
        /// </summary>
        private void RefundResult(BaseResult br)
        {
            try
            {
                if (!br.Success)
                {
                    Log.Info("退款失败");
                    var sk = this._sks?.FirstOrDefault(t => t.id_pay == this._pay?.id);
                    if (sk != null)
                    {
                        this._sks.Remove(sk);
                    }
                    this.yishou = this._sks?.Sum(t => t.je) ?? 0;
                    this.daishou = this.yingshou - this.yishou;
                    this.lblYishou.Text = this.yishou.Digit(_je_digit).ToString();
                    this.lblDaishou.Text = this.daishou.Digit(_je_digit).ToString();
                    this.txtShishou.Text = this.daishou.Digit(_je_digit).ToString();
                    using (Messages ok = new Messages(br.Message.FirstOrDefault() ?? "退款失败", true))
                    {
                        ok.ShowDialog(this);
                    }
                    return;
                }

                this.yishou = this._sks.Sum(t => t.je);
                this.daishou = this.yingshou - this.yishou;
                this.lblYishou.Text = this.yishou.Digit(_je_digit).ToString();
                this.lblDaishou.Text = this.daishou.Digit(_je_digit).ToString();
                this.txtShishou.Text = this.daishou.Digit(_je_digit).ToString();
                Log.Info(string.Format("{0}退款 单号:{1},总金额:{2}元,已退:{3}元,待退:{4}元", _pay?.mc, _head.dh, _head.je_ys, yishou, daishou));
                // Unlike payment, any rounded difference, over or under, is treated as a partial
                // refund and only updates the display.
                if (this._sks.Sum(t => t.je).Digit(_je_digit) != this._head.je_ys.Digit(_je_digit))
                {
                    new Hardware().Send(CustomerDispiayType.Recive, this._sks.Sum(t => t.je).Digit(_je_digit).ToString());
                    return;
                }

                if (this._member != null)
                {
                    var hy_result = hy_refund();
                    // hy_refund 同 hy_pay 只在出错时写入消息：没有要退的会员项目时返回未置成功的空结果
                    if (!hy_result.Success && hy_result.Message.Count > 0)
                    {
                        rollbackUI(this.rollback_sks);
                        using (Messages msg = new Messages(hy_result.Message.FirstOrDefault() ?? "会员退款失败", true))
                        {
                            msg.ShowDialog(this);
                        }
                        return;
                    }
                }

                BaseResult save = new SaveBillBLL().Save(this._head, this._body, this._sks, false, true, true);
                if (save.Success)
                {
                    // Transfer gets only the header id; head, body and receipts are passed as
                    // null.
                    save = new SaveBillBLL().Transfer(this._head.id, null, null, null);
                }
                if (!save.Success)
                {
                    Log.Info("保存退款信息失败:" + save.Message.FirstOrDefault());
                    using (Messages ok = new Messages("保存退款信息失败", false))
                    {
                        ok.ShowDialog(this);
                    }
                    // A save failure leaves the form open, whereas PaymentResult closes with
                    // Abort.
                    return;
                }
                Log.Info("退款成功");
                new Td_Pos_1BLL().BuildBillDhNumber = this._head.dh;
                new Hardware().Send(CustomerDispiayType.Change, this.zhaoling.Digit(_je_digit).ToString());
                this.Print(br.Level);
                TransfEventSks?.Invoke(this._sks);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.Error("FrmPayment.RefundResult" + ex.Message + ex.StackTrace);
            }
        }
    }
}
