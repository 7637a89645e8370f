/*
 * Handles the payment-submit button for the payment form: it checks the entered amounts, then
 * records one payment line for the current order through the business layer. A Douyin coupon
 * payment is redeemed and confirmed with the Douyin service before its line is written. Any other
 * payment method goes straight to the sales-record update, with an extra password prompt and
 * balance bookkeeping for stored-value cards. Both paths do the network and database work inside
 * Task.Run and update form state after the await returns on the UI thread.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmPayment : FormBase
    {
        /// <summary>
        /// The checks run in order and each one stops the submit early, so no record is written
        /// until every check passes.
        /// </summary>
        private async void btnSW_Click(object sender, EventArgs e)
        {
            // In points-payment mode, a member object must already be loaded, because the later
            // update uses the member's data.
            if (this.select_jfdx && this._memberMake == null)
            {
                XtraMessageBoxHelper.Show("会员信息获取失败");
                return;
            }
            // In coupon mode, the deduction amount must not be larger than the coupon amount, and
            // the amount due must fit within the coupon.
            if (this.select_yhq)
            {
                if (Convert.ToDecimal(this.txtKNJE.EditValue) > Convert.ToDecimal(this.txtNJE.EditValue))
                {
                    XtraMessageBoxHelper.Show("抵扣金额不能大于优惠券金额");
                    return;
                }
                // je_pay is compared with the coupon amount, but focus moves to the deduction box,
                // because that is the value the cashier is expected to change.
                if (this.je_pay > Convert.ToDecimal(this.txtNJE.EditValue))
                {
                    XtraMessageBoxHelper.Show("优惠券抵扣金额超限，请在[抵扣金额]中设置合适的抵扣金额！");
                    this.txtKNJE.Focus();
                    return;
                }
            }
            else
            {
                decimal result;
                // If the amount text does not parse, the method returns silently with no message.
                if (!decimal.TryParse(this.txtNJE.Text, out result))
                {
                    return;
                }
                if (this.je_pay > result)
                {
                    XtraMessageBoxHelper.Show("支付金额超出需付金额，请重新录入");
                    this.txtNJE.Focus();
                    return;
                }
            }

            // st_pay is reset first, so it ends up empty whenever no method is selected in the
            // combo box.
            this.st_pay = "";
            if (this.cbMethod.SelectedItem != null)
            {
                this.st_pay = this.cbMethod.SelectedItem.ToString();
            }

            // Nothing happens when no payment method is chosen, or when a coupon-type method
            // (flag_type 6) has no Douyin coupons loaded.
            if (this._pay != null)
            {
                if (this._pay.flag_type == 6 && this._douyincoupon == null)
                {
                }
                else
                {
                    try
                    {
                        if (this._pay.flag_type == 6 && this._douyincoupon != null)
                        {
                            // The button is disabled before the lookups, so every early return
                            // below leaves it disabled.
                            this.btnSW.Enabled = false;
                            // The coupon is matched by comparing its object_id with the text form
                            // of _pay.je.
                            douyinCoupon coupon = this._douyincoupon.FirstOrDefault(t => t.object_id == this._pay.je.ToString());
                            if (coupon == null)
                            {
                                XtraMessageBoxHelper.Show("无法获取到当前使用的抖音优惠券");
                                return;
                            }

                            // id_yhq on the coupon payment row points to the Tb_Pay entry that the
                            // sales line is recorded under.
                            Tb_Pay couponPay = this._tbPays.FirstOrDefault(t => t.id == this._pay.id_yhq);
                            if (couponPay == null)
                            {
                                XtraMessageBoxHelper.Show("无法获取到优惠券对应的支付方式");
                                return;
                            }

                            // If a sales line whose id contains that payment id already exists,
                            // the same coupon is not redeemed a second time.
                            if (System.Linq.Enumerable.Count(this._sks, t => t.id.Contains(couponPay.id)) > 0)
                            {
                                this.btnSW.Enabled = false;
                                return;
                            }


                            // market_price is in cents: for example, 1999 becomes 19.99 after the
                            // float division, before conversion to decimal.
                            decimal coupon_je = Convert.ToDecimal((float)coupon.market_price / 100);

                            String dh_pay = "";
                            // dh_pay is filled through a ref argument inside the task and read
                            // after the await to filter the sales lines.
                            BaseResult br = await Task.Run(() =>
                            {
                                if (this._douyincoupon != null)
                                {
                                    Log.Info(string.Format("抖音优惠券消费 优惠券id:{0}  je:{1}   会员id:{2}", coupon.object_id, coupon.market_price, _member?.baseinfo?.id));
                                }
                                //抖音使用优惠券

                                Hashtable table = new Hashtable();
                                // The same table object is reused for the refresh call after being
                                // cleared.
                                table.Add("app_type", "0");
                                table.Add("object_id", coupon.object_id);
                                table.Add("order_id", _head.id);
                                table.Add("order_dh", _head.dh);
                                table.Add("open_id", _member == null ? "" : _member?.baseinfo?.id);
                                table.Add("audit_count", "1");
                                table.Add("audit_amount", coupon.market_price.ToString());

                                // Redeems the coupon with Douyin. A failed result is returned as
                                // it is, before any sales line is written.
                                br = new DouyinBLL().AuditCoupon(table); //核销优惠券


                                if (!br.Success)
                                {
                                    Log.Info("抖音使用优惠券消费失败");
                                    return br;
                                }



                                try
                                {
                                    // br.Data is parsed as the redemption receipt, which supplies
                                    // the verify_id for the refresh call and the voucher id for
                                    // the sales line.
                                    var verify_result = Utility.JsonConvert.DeserializeObject<douyinCoupon_result>(br.Data.ToString());//优惠券消费凭证

                                    // Waits three seconds before asking for the refreshed result.
                                    // This blocks a thread-pool thread, not the UI thread.
                                    Task.Delay(3000).Wait();

                                    table.Clear();
                                    table.Add("app_type", "0");
                                    table.Add("object_id", coupon.object_id);
                                    table.Add("verify_id", verify_result.verify_Results[0].verify_id);
                                    table.Add("flag_freshType", "1");

                                    br = new DouyinBLL().RefreshCoupon(table); //凭证更新结果返回
                                    if (!br.Success)
                                    {
                                        Log.Info("抖音使用优惠券消费失败");
                                        return br;
                                    }

                                    // The receipt is added to the loaded coupon list after the
                                    // refresh succeeds.
                                    _douyincoupon.Add(verify_result);//加入消费list


                                    // The first verify_id is used when the receipt has one;
                                    // otherwise the certificate_id is used.
                                    string douyincoupon = verify_result.verify_Results != null && verify_result.verify_Results.Count > 0 ? verify_result.verify_Results[0]?.verify_id : verify_result.certificate_id;
                                    // coupon_je is passed in two argument positions. The card path
                                    // below passes the remaining card balance in the second of
                                    // these positions.
                                    br = new Td_Pos_SkBLL().Update(this._sks, this._head, couponPay, coupon_je, ref dh_pay, ref yishou, coupon_je, _member?.baseinfo?.membercard, coupon.object_id, douyincoupon, _member?.baseinfo?.id);

                                }
                                catch (Exception ex)
                                {
                                    // Any exception in this block becomes a failed result carrying
                                    // the message, so the UI thread shows it instead of the outer
                                    // catch.
                                    Log.Info("生成抖音券收款记录失败" + ex.Message);
                                    br.Success = false;
                                    br.Message.Add("生成抖音券收款记录失败" + ex.Message);
                                }

                                return br;
                            });

                            if (br.Success)
                            {
                                select_yhq = false;

                                // Keeps only the sales lines written under the payment number this
                                // update returned.
                                this._sks = this._sks.Where(a => a.dh_pay == dh_pay).ToList();
                                // Calls ActiveBtn once with true, clears the coupon and deduction
                                // state, calls ActiveBtn again with false, false, and then
                                // UpdateState refreshes the form.
                                ActiveBtn(true);
                                douyinCoupon = null;
                                couponMake = null;
                                select_yhq = false;
                                this.txtKNJE.EditValue = 0;
                                this.cbMethod.SelectedIndex = 0;
                                this.txtKNJE.Enabled = false;
                                ActiveBtn(false, false);
                                UpdateState();
                            }
                            else
                            {
                                XtraMessageBoxHelper.Show(br.Message);
                            }
                        }
                        else
                        {
                            if (this.select_czk)
                            {
                                this._pay_pwd_czk = string.Empty;
                                // The callback saves the password only while the form handle
                                // exists and the form is not disposed. Cancelling the dialog stops
                                // the submit.
                                if (XtraInputBoxHelper.Show("请输入会员储值卡密码", "密码验证", true, 200, new InputCheckedHandle((string str) =>
                                {
                                    if (!this.IsHandleCreated)
                                    {
                                        return;
                                    }
                                    if (base.IsDisposed)
                                    {
                                        return;
                                    }
                                    this._pay_pwd_czk = str;
                                })) != DialogResult.OK)
                                {
                                    return;
                                }
                                // Member_More keeps one running entry per member id, holding the
                                // amount charged to the card and the balance left on it.
                                Member_More more = (from a in this._member_mores
                                                    where a.id_hy == this.txt_hyid.Text
                                                    select a).FirstOrDefault<Member_More>();

                                // The card charge is taken from txtSE and becomes shishou, the
                                // amount the update below records.
                                decimal je_ys = Convert.ToDecimal(this.txtSE.EditValue);

                                this._id_pay_czk = this._pay.id;
                                this.shishou = je_ys;

                                // A new entry starts its balance from both balance parts minus
                                // this charge: for example, 100 + 20 - 30 = 90.
                                if (more == null)
                                {
                                    this._member_mores.Add(new Member_More()
                                    {
                                        id_hy = this.txt_hyid.Text,
                                        membercard = this._member?.baseinfo?.membercard,
                                        pwd = this._pay_pwd_czk,
                                        je = je_ys,
                                        czkye = Convert.ToDecimal((this._member.je.je_qm + this._member.je.je_qm_zs) - this.shishou)
                                    });
                                }
                                else
                                {
                                    // An existing entry adds this charge to its total and
                                    // subtracts it from its remaining balance.
                                    more.je += je_ys; //实际支付金额 2024/05/03
                                    more.czkye -= this.shishou;
                                }


                            }
                            String dh_pay = "";
                            // Uses the entry for the member id in txt_hyid when there is one;
                            // otherwise it uses the last entry in the list, or null when the list
                            // is empty.
                            Member_More member_more = this._member_mores.FirstOrDefault(a => a != null && a.id_hy == this.txt_hyid.Text) ?? this._member_mores.LastOrDefault();
                            Model.BaseResult res = await Task.Run(() =>
                            {
                                BaseResult result = new BaseResult();
                                result.Success = true;
                                // The result starts as a success, so a points payment with a zero
                                // amount writes nothing and still counts as successful.
                                if (!this.select_jfdx || (this.select_jfdx && this.shishou != 0))
                                {
                                    result = new BLL.Td_Pos_SkBLL().Update(this._sks, this._head, this._pay, this.shishou, ref dh_pay, ref this.yishou, member_more == null ? 0 : member_more.czkye, member_more?.membercard, string.Empty, string.Empty, member_more?.id_hy);
                                }
                                // The payment id is stored under a separate field for cash (1),
                                // bank card (2) or coupon (6). Other types are not stored.
                                if (this._pay.flag_type == 1)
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
                                return result;
                            });
                            if (res.Success)
                            {
                                // On success, the amount received is recalculated as the total of
                                // all sales lines.
                                yishou = this._sks.Sum(t => t.je);
                            }
                            // PaymentResult gets the result together with the stored-value-card
                            // flag.
                            PaymentResult(res, select_czk);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any other exception, including one raised inside the awaited tasks, is
                        // shown with its message.
                        XtraMessageBoxHelper.Show("提交数据时异常：" + ex.Message);
                    }
                }
            }

        }
    }
}
