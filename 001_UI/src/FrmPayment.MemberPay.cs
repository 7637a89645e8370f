/*
 * Handles the member and coupon side of the payment form. BindMemberPay refreshes the member's
 * balance and points when they are missing and loads the applicable coupons. It then shows the
 * balances, picks a default payment method from the balance and a local setting, and preselects
 * the first coupon. LockCoupon unlocks earlier selected coupons when only one coupon may be used
 * or when unlocking is requested. If a coupon is given, it checks the configured coupon cap, locks
 * the coupon with the order lines and records the returned discount as a coupon payment row in
 * _sks. Both methods share _member, _coupon, _coupons_select, _sks, yishou and daishou, doing
 * service calls in the first DoWorkAsync delegate and control updates in the second.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Utility;
using log4net;
using System.Collections;

namespace UI
{
    /// <summary>
    /// 支付窗口
    /// </summary>
    public partial class FrmPayment : FormBase
    {
        // 会员余额、积分、优惠券与储值支付方式：FrmPayment.Load.cs 的 BindMember 刷新会员后调用
        /// <summary>
        /// 绑定会员并且调整支付方式显示
        /// </summary>
        /// <param name="init"></param>
        void BindMemberPay(bool init)
        {
            // The first delegate does the service calls and its returned result is handed to the
            // second. br is replaced only when the member has to be refetched; otherwise the
            // second delegate receives the incoming result unchanged.
            this.DoWorkAsync(br =>
            {
                if (_member != null)
                {
                    //会联网 重新获取会员的积分余额
                    if (_member.je == null || _member.jf == null)
                    {
                        // A null balance (je) or points (jf) means they are not loaded. The member
                        // is refetched by id and only those two parts are copied onto the existing
                        // _member.
                        br = new MemberBLL().GetMemberById(_member.baseinfo.id);

                        if (br.Success && br.Data is Member m)
                        {
                            _member.je = m.je;
                            _member.jf = m.jf;
                        }
                    }
                }
                // Coupons are loaded even when there is no member, from the current order head and
                // lines.
                _coupons = new CouponController().GetList(_head, _lines, _member);
                return br;
            }, br =>
            {
                try
                {
                    if (_member != null)
                    {
                        // 绑定会员信息
                        BindControls(init, false, false);

                        JfdxQuery();

                        // When offline, or when a successful refetch is flagged Error_8, the
                        // not-connected text replaces balance and points. Payment types are then
                        // rebound without the balance-driven selection below.
                        if (SystemUtil.ConnectedInternet == false || (br.Success && br.Level == Model.Enums.ErrorLevel.Error_8))
                        {
                            // 未联网绑定空操作
                            memberYe.Text = "未联网";
                            memberJf.Text = "未联网";

                            BindPayType(false, false);
                        }
                        else
                        {
                            // Usable balance is principal je_qm plus gift je_qm_zs, e.g. 50 + 10 =
                            // 60, rounded to _je_digit. If je is null the sum is null and every
                            // comparison with it below is false, so the last else branch runs
                            // unless check_ken is "0".
                            decimal? jeyeTemp = _member?.je?.je_qm + _member?.je?.je_qm_zs;

                            decimal? jeye = jeyeTemp.Digit(_je_digit);

                            memberYe.Text = (_member?.je?.je_qm + _member?.je?.je_qm_zs).Digit(_je_digit).ToString();

                            memberJf.Text = _member?.jf?.jf_qm.Digit(_je_digit).ToString();

                            memberZc.Text = _member?.je?.je_qm.Digit(_je_digit).ToString();

                            memberZs.Text = _member?.je?.je_qm_zs.Digit(_je_digit).ToString();

                            // Local setting id 96 steers the default: "1" with a zero balance
                            // selects the flag_type 1 payment method, and "0" always tries the
                            // stored-value card.
                            string check_ken = locals.FirstOrDefault(a => a.id == 96)?.value;

                            if (jeye == 0 && check_ken == "1")
                            {
                                _pay_key = 1;

                                // _pay keeps its previous value when no payment method of that
                                // flag_type exists.
                                _pay_t = _list.Where(a => a.flag_type == _pay_key).FirstOrDefault();

                                if (_pay_t != null)
                                {
                                    _pay = _pay_t;
                                }
                                BindPayType(false, false);
                                _pay_key = 1;
                            }
                            else if (jeye > 0
                                && daishou > 0
                                && (_use_morecardxf == "1" || _sks == null || _sks.FirstOrDefault(t => t.id_pay == _id_pay_czk) == null)
                                || check_ken == "0") //会员有余额
                            {
                                // 存储卡余额，不是储值卡支付方式，则切换当前支付方式为储值卡，使用余额支付
                                var LabelControl = Utility.FormControlExtensions.Find<Label>(PNLPAYTYPE.Controls, true).FirstOrDefault(l => l.Tag != null && l.Tag.ToString() == _id_pay_czk.ToString());

                                // Because && binds tighter than ||, the branch above runs in two
                                // cases. One is a positive balance and due amount while the card
                                // is absent from _sks or multiple card payments are allowed; the
                                // other is any time check_ken is "0". The card is found as the
                                // payment-type label whose Tag equals _id_pay_czk.
                                if (LabelControl != null)
                                {
                                    if (LabelControl.Parent is Panel)
                                    {
                                        // Simulating a click on the card label makes it the
                                        // current payment method before the due amount is copied
                                        // into the received-amount box.
                                        Label_MouseClick(LabelControl, null);

                                        textback.BackgroundImage = Properties.Resources.pay_text_type;
                                        flowLayoutPanel2.Width = textback.Width - lblZFLXNAME.Width - 15;

                                        // daishou is re-read from lblDaishou after the click; if
                                        // the text does not parse, TryParse sets it to 0.
                                        decimal.TryParse(lblDaishou.Text, out daishou);

                                        txtShishou.Text = daishou.Digit(_je_digit).ToString();

                                        // 计次卡管控悬挂金额大于零自动带出待收金额不支持修改
                                        if (_pay.flag_type == 3
                                            && _member != null
                                            && _member.je != null
                                            && jeye < daishou
                                            && _isPay)
                                        {
                                            // With a flag_type 3 method and a balance below the
                                            // due amount, the received amount is limited to the
                                            // balance, e.g. balance 60 and due 100 give 60.
                                            // shishou is then parsed from that text.
                                            txtShishou.Text = jeye.Digit(_je_digit).ToString();
                                            decimal.TryParse(txtShishou.Text, out shishou);
                                        }
                                    }

                                    _is_exec_hy_bind = false;
                                }
                                else
                                {
                                    _is_exec_hy_bind = false;

                                    // With no card label shown, the flag_type 3 method is bound
                                    // instead. _pay_key is 3 only for the BindPayType call and is
                                    // put back to 1 after it.
                                    _pay_key = 3;

                                    _pay_t = _list.Where(a => a.flag_type == _pay_key).FirstOrDefault();

                                    if (_pay_t != null)
                                    {
                                        _pay = _pay_t;
                                    }
                                    BindPayType(false, false);
                                    _pay_key = 1;
                                }
                            }
                            else
                            {
                                _is_exec_hy_bind = false;
                                BindPayType(false, false);
                            }
                        }
                    }

                    // The first loaded coupon is preselected; with none, the coupon panel is
                    // cleared to its empty state.
                    if (_coupons?.FirstOrDefault() != null)
                    {
                        SetSelectedCoupon(_coupons.FirstOrDefault(), false);
                    }
                    else
                    {
                        couponBack.BackgroundImage = UI.Properties.Resources.coupon_not_more;
                        lblCouponCount.Text = "";
                        lblCouponAmount.Text = "";
                        lblCouponName.Text = "";
                        lblCouponUse.Text = "";
                        lblCouponDate.Text = "";
                        lblCouponAmount.BackColor = Color.Transparent;
                    }
                    _is_exec_hy_bind = false;
                }
                catch (Exception ex)
                {
                    // An exception during the UI update is only logged, so the controls keep
                    // whatever was bound before the failure.
                    Log.Info("FrmPayment.BindMember" + ex.Message + ex.StackTrace);
                }
            });
        }

        /// <summary>
        /// 锁定优惠券
        /// </summary>
        /// <param name="coupon"></param>
        /// <param name="isunlock"></param>
        void LockCoupon(CouponModel coupon, bool isunlock)
        {
            // couponPay, couponIds and ht are shared by both delegates and by the nested lock
            // call; ht is cleared and couponIds rebuilt before locking.
            Tb_Pay couponPay = null;
            string couponIds = "";
            Hashtable ht = new Hashtable();
            CouponBLL couponBLL = new CouponBLL();

            this.DoWorkAsync(br =>
            {
                // Only an enabled payment method of flag_type 6 can carry coupon payments; without
                // one, nothing is unlocked or locked.
                couponPay = _allpays.FirstOrDefault(t => t.flag_type == 6 && t.flag_stop == 0);

                if (couponPay == null)
                {
                    br.Success = false;
                    br.Message.Add("未启用优惠券支付方式");
                    return br;
                }

                // Selected coupons are unlocked first when only one coupon is allowed per order
                // (_is_use_multipleyhq not "1") or when the caller asks for unlocking. In
                // multiple-coupon mode the kept coupons stay and the new one is added to them.
                if ((_is_use_multipleyhq != "1" || isunlock) && _coupons_select.Count > 0)
                {
                    foreach (var item in _coupons_select)
                    {
                        couponIds = couponIds + item.couponId + ",";
                    }

                    if (couponIds.Length > 1)
                    {
                        // The trailing comma is dropped, e.g. ids 11 and 12 become "11,12".
                        couponIds = couponIds.Substring(0, couponIds.Length - 1);
                    }

                    Log.Info("开始解锁券,couponId:" + couponIds);

                    ht.Add("couponId", couponIds);
                    ht.Add("dh", _head.dh);
                    // Unlocking sends the coupon ids and the order number dh. On failure the
                    // method returns early and _coupons_select is left as it was.
                    br = couponBLL.UnLockCoupon(ht);

                    if (!br.Success)
                    {
                        return br;
                    }

                    if (br.Success)
                    {
                        _coupons_select.Clear();
                    }
                }

                // Success is forced so the coupon to lock travels on in Data; a null coupon means
                // unlock only.
                br.Success = true;
                br.Data = coupon;
                return br;

            }, res =>
            {
                if (res.Success)
                {
                    tips_yhq.Visible = false;
                }

                if (!res.Success)
                {
                    using (Messages ms = new Messages(res?.Message?.FirstOrDefault() ?? "调用优惠券失败", true)) { ms.ShowDialog(this); }
                    return;
                }

                //防止弹出框期间 用户按了取消操作
                if (_is_use_multipleyhq != "1" && _coupon != null)
                {
                    // In single-coupon mode an applied coupon is removed from the payments before
                    // the new one is tried. The wide layout is restored only while the stored-card
                    // amount label is hidden.
                    if (!lbl_je_ck.Visible)
                    {
                        label02.Location = new System.Drawing.Point(246, 25);
                        panel2.Location = new System.Drawing.Point(184, 57);
                        panel2.Width = 174;
                    }

                    labelyhq_1.Visible = lbl_je_yhq.Visible = false;

                    //移除优惠券支付方式
                    var foot = _sks.FirstOrDefault(t => t.id_pay == couponPay?.id);
                    if (foot != null)
                    {
                        // yishou is summed over all payments including the coupon row, then
                        // reduced by the coupon's je_use, e.g. a total of 150 with a 20 coupon
                        // gives 130.
                        yishou = _sks.Sum(a => a.je);
                        _sks.Remove(foot);
                        yishou = yishou - _coupon.je_use;
                    }

                    _coupon = null; // 替换已用优惠券

                    BindControls(false, false, false);

                    // PaymentResult refreshes the payment state after the coupon row has been
                    // removed.
                    PaymentResult(res, true);
                }

                // Locking follows only when a coupon was passed in.
                if (res.Data is CouponModel couponModel)
                {
                    this.DoWorkAsync(br =>
                    {
                        // The cap percentage from parameter coupon_posxf_jezb is read once and
                        // cached, with MinusOne marking it as not yet loaded. An unparsable value
                        // becomes 100, which switches the cap off.
                        if (_coupon_posxf_jezb == decimal.MinusOne)
                        {
                            if (decimal.TryParse(new Ts_ParmBLL().Get("coupon_posxf_jezb"), out decimal jezb))
                            {
                                _coupon_posxf_jezb = jezb;
                            }
                            else
                            {
                                _coupon_posxf_jezb = 100;
                            }
                        }

                        // Only a percentage strictly between 0 and 100 limits coupons, e.g. 30
                        // with je_ys 200 lets coupon payments total at most 60.
                        if (_coupon_posxf_jezb < 100 && _coupon_posxf_jezb > decimal.Zero)
                        {
                            decimal maxCouponJe = (_head.je_ys * (_coupon_posxf_jezb / 100)).Digit(_je_digit);

                            // Coupon payments already in _sks plus the new coupon's value are
                            // compared with the cap.
                            decimal couponSumJe = _sks.Where(t => t.id_pay == couponPay?.id).ToList().Sum(a => a.je);

                            if (couponModel.flag_type == 1)
                            {
                                couponSumJe += couponModel.je.Digit(_je_digit);
                            }
                            else if (couponModel.flag_type == 2)
                            {
                                // For a discount coupon, zk is on a scale of 10 and only the
                                // fraction is rounded, e.g. je_ys 200 with zk 8 gives 200 × 0.2 =
                                // 40.
                                couponSumJe += _head.je_ys * ((10 - couponModel.zk) / 10).Digit(_je_digit);
                            }

                            if (couponSumJe > maxCouponJe)
                            {
                                br.Success = false;
                                br.Message.Add(string.Format("本单最多可使用{0}元优惠券金额!", maxCouponJe));
                                return br;
                            }
                        }

                        // _coupon is set before the lock call so the UI callback can use it; if
                        // the lock fails, the callback clears it.
                        _coupon = couponModel;
                        Log.Info("开始锁券");

                        List<Tb_Spfl> spfls = new Tb_SpflBLL().GetList();

                        List<Tb_Shopsp_Coupon> orderItems = new List<Tb_Shopsp_Coupon>();

                        foreach (var item in _lines)
                        {
                            Tb_Spfl spfl = spfls.FirstOrDefault(t => t.id == item?.id_spfl);

                            // Each order line is sent with its category path. je_nopromote carries
                            // je_ys only for lines with neither promotion id, and 0 otherwise.
                            orderItems.Add(new Tb_Shopsp_Coupon()
                            {
                                barcode = item.barcode,
                                bm_sp = item.bm,
                                dj = item.dj,
                                je = item.je,
                                je_pay = item.je_ys,
                                mc_sp = item.mc,
                                sl = item.sl,
                                sp = item.id_sp,
                                sp_type = spfl?.path,
                                xh = item.xh,
                                je_nopromote = string.IsNullOrEmpty(item.id_billcx) && string.IsNullOrEmpty(item.id_billcx_zsz) ? item.je_ys : decimal.Zero,
                            });
                        }

                        string orderItem = JsonConvert.SerializeObject(orderItems, "");
                        ht.Clear();
                        couponIds = "";

                        foreach (var item in _coupons_select)
                        {
                            couponIds = couponIds + item.couponId + ",";
                        }
                        // The lock request lists every kept selected coupon plus the new one,
                        // comma separated. In single-coupon mode the unlock has already cleared
                        // the list, leaving only the new id.
                        couponIds = couponIds + _coupon.couponId;

                        ht.Add("couponId", couponIds);
                        ht.Add("dh", _head.dh);
                        // je is the sum of the line amounts, while je_pay is the order's payable
                        // amount je_ys.
                        ht.Add("je", _lines.Sum(t => t.je));
                        ht.Add("je_pay", _head.je_ys);
                        ht.Add("id_hy", _member?.baseinfo.id);
                        ht.Add("orderItem", orderItem);
                        ht.Add("version", VersionUtil.APIVERSION);
                        br = couponBLL.LockCoupon(ht);
                        return br;

                    }, br =>
                    {
                        if (br.Success)
                        {
                            // The discount returned by the lock is rounded and capped at the
                            // amount still due, e.g. 30 against 25 due becomes 25.
                            decimal discountJe = JsonConvert.DeserializeObject<lockCoupon_resutl>(br.Data.ToString()).discountAmount.Digit(_je_digit);

                            if (discountJe > daishou)
                            {
                                discountJe = daishou;
                                Log.Info("优惠券抵扣金额大于待收金额.");
                            }

                            _coupon.je_use = discountJe;
                            _coupons_select.Add(_coupon);
                            tips_yhq.Visible = true;

                            string dh_pay = string.Empty;

                            BindControls(false, false, false);

                            // The coupon joins the selection and BindControls runs before the
                            // payment is recorded. Td_Pos_SkBLL.Update records it against
                            // couponPay, with dh_pay and yishou passed by ref.
                            br = new Td_Pos_SkBLL().Update(
                                _sks,
                                _head,
                                couponPay,
                                discountJe,
                                ref dh_pay,
                                ref yishou,
                                discountJe,
                                _member?.baseinfo?.membercard,
                                _coupon.id_coupon,
                                _coupon.couponId,
                                _member?.baseinfo?.id);

                            if (!br.Success)
                            {
                                using (Messages m = new Messages(br.Message.FirstOrDefault(), true))
                                {
                                    m.ShowDialog(this);

                                    // If recording fails, the coupon leaves the selection and the
                                    // row matching dh_pay is removed from _sks. yishou is then
                                    // recomputed from the remaining rows.
                                    couponBack.BackgroundImage = UI.Properties.Resources.coupon_first;
                                    select_coupon = false;
                                    _coupons_select.Remove(_coupon);
                                    _coupon = null;
                                    _sks.Remove(_sks.FirstOrDefault(a => a.dh_pay == dh_pay));
                                    yishou = _sks.Sum(a => a.je);
                                }
                            }
                            else
                            {
                                SetSelectedCoupon(_coupon, true);

                                // The layout narrows to make room for the stored-card panel and
                                // the total of all coupon payments.
                                label02.Location = new System.Drawing.Point(185, 23);
                                panel2.Location = new System.Drawing.Point(229, 10);
                                panel2.Width = 129;
                                panel_ck.Visible = true;

                                decimal couponSumJe = _sks.Where(a => a.id_pay == couponPay.id).Sum(a => a.je);
                                this.lbl_je_yhq.Text = string.Format("{0}{1}", ParamController._money_symbol, couponSumJe.Digit(_je_digit));
                                this.labelyhq_1.Visible = true;
                                this.lbl_je_yhq.Visible = true;

                                PaymentResult(br, true);
                                return;
                            }
                        }
                        else
                        {
                            // On lock failure, the choose-coupon image comes back only when
                            // coupons exist. The coupon amount stays visible while earlier coupon
                            // payments remain.
                            if (_coupons != null && _coupons.Count > 0)
                            {
                                couponBack.BackgroundImage = UI.Properties.Resources.coupon_first;
                            }

                            select_coupon = false;
                            _coupon = null;

                            decimal couponSumJe = _sks.Where(a => a.id_pay == couponPay.id).Sum(a => a.je);

                            if (couponSumJe > decimal.Zero)
                            {
                                this.lbl_je_yhq.Text = string.Format("{0}{1}", ParamController._money_symbol, couponSumJe.Digit(_je_digit));
                                this.labelyhq_1.Visible = true;
                                this.lbl_je_yhq.Visible = true;
                            }
                            else
                            {
                                if (!lbl_je_ck.Visible)
                                {
                                    label02.Location = new System.Drawing.Point(246, 25);
                                    panel2.Location = new System.Drawing.Point(184, 57);
                                    panel2.Width = 174;
                                }

                                labelyhq_1.Visible = lbl_je_yhq.Visible = false;
                            }

                            using (Messages m = new Messages(br.Message.FirstOrDefault() ?? "获取优惠券信息失败!", true))
                            {
                                m.ShowDialog(this);
                            }

                            // The lock error is logged after the message box is closed.
                            Log.Info("优惠券支付错误:" + br.Message.FirstOrDefault());
                        }
                    }, true, 0, null, true);
                }
            });
        }
    }
}
