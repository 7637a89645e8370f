/*
 * Runs the payment form's Douyin group-buy coupon flow and its keyboard input. CallDouyinCoupon
 * adds a scanned coupon to the collected list and books it as a receipt tagged "抖音优惠券". On a
 * worker thread it then polls the coupon-check service and posts the verification; called with a
 * null argument, it takes those coupons back instead. ProcessCmdKey turns key presses into button
 * clicks or payment-method switches through the configured shortcut list, and drops every key
 * while a MaskPanel is on the form, so input cannot interleave with pending async work. The amount
 * helpers keep the change and the label layout in step, and the payment-process callbacks feed
 * results back into the shared receipt list _sks and the yishou total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;
using Model;
using System.Threading;
using System.Threading.Tasks;
using BLL;
using IBLL;
using System.Drawing;
using AForge.Video.DirectShow;
using AForge.Video;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;

namespace UI
{
    public partial class FrmPayment : FormBase
    {
        /// <summary>
        /// 抖音团购支付
        /// </summary>
        private async void CallDouyinCoupon(douyinCoupon coupon = null)
        {
            // br stays a success result unless undo mode replaces it through Update_Douyin_Qr; the
            // success path hands this untouched result to PaymentResult.
            var br = new BaseResult { Success = true };
            Tb_Pay couponPay = null;
            // couponPay is the first payment method with flag_type 44; its id is used later to
            // find the receipt that Td_Pos_SkBLL.Update adds.
            couponPay = _allpays.FirstOrDefault(c => c.flag_type == 44);

            // b stays "0" when there is no member, so the line reset below and the first
            // BindControls flag apply only to member sales.
            var b = "0";
            //抖音券分账
            if (_member != null)
            {
                // For member sales the shop parameter dyq_hyjshare is read; any value other than
                // "1" clears the coupon share on every line.
                b = new Ts_Parm_ShopBLL().Get("dyq_hyjshare");


                if (b != "1")
                {
                    // Each line loses its coupon amount, je_fh and coupon number, and
                    // hy_price_true falls back to hy_price.
                    _lines.ForEach(l =>
                    {
                        l.dyq_amount = 0;
                        l.je_fh = 0;
                        l.yhqdh_s = "";

                        l.hy_price_true = l.hy_price;
                    });
                }



            }

            decimal douyin_market_price;
            //团购券面额
            decimal coupon_je;

            // The loop runs once per call unless the cashier declines the over-amount
            // confirmation, in which case it repeats with coupon null to take back what was
            // collected.
            while (true)
            {
                if (coupon == null)
                {
                    // With nothing collected there is nothing to undo.
                    if (_douyincoupon?.Count() == 0)
                        return;
                    // Restores the layout positions used when no coupon is shown, reversing those
                    // set after a successful verification.
                    if(!lbl_je_ck.Visible)
                    {
                        label02.Location = new Point(246, 25);
                        panel2.Location = new Point(184, 57);
                        panel2.Width = 174;
                    }
                    

                    labelyhq_1.Visible = lbl_je_yhq.Visible = false;
                    tips_dyyhq.Visible = false;
                    // yishou becomes the sum of all receipts minus the tagged coupon receipt,
                    // which is then removed; for example, receipts of 30 and 20 with the coupon at
                    // 20 leave 30.
                    var t = _sks.FirstOrDefault(s => s.mode_remark == "抖音优惠券");
                    if (t != null)
                    {
                        yishou = _sks.Sum(p => p.je) - t.je;
                        _sks.Remove(t);
                    }

                    // Update_Douyin_Qr runs on a worker thread and writes its outcome into br,
                    // which PaymentResult then reports.
                    await Task.Run(() =>
                    {
                        new Td_Pos_1DETALLBLL().Update_Douyin_Qr(_head.pos, _head.sheetcode, _douyincoupon, out br);
                        return br;
                    });

                    BindControls(false, false, false);

                    PaymentResult(br);
                    // The list is replaced after the undo, so a later scan of the same code is not
                    // rejected as a duplicate.
                    _douyincoupon = new List<douyinCoupon_result>();
                    return;
                }


                // A coupon whose code is already collected ends the call, so scanning the same
                // code twice adds nothing.
                if (_douyincoupon.Any(c => c.couponCode == coupon.couponCode)) return;
                _douyincoupon.Add(coupon.Mapper<douyinCoupon_result, douyinCoupon>());

                // Only warns when no payment method has flag_type 44; execution continues
                // afterwards.
                if (couponPay == null)
                {
                    using (var msg = new Messages("未启用优惠券支付方式", true, false))
                        msg.ShowDialog(this);
                }

                //实际核销总额
                douyin_market_price = _douyincoupon.Sum(c => c.market_price).Digit(_je_digit);

                //订单金额小于抖音券金额,确认后核销
                if (_head.je_ys < douyin_market_price)
                {
                    // The sum of the collected coupons' face values exceeds the amount receivable,
                    // so the cashier must confirm. Any answer other than OK restarts the loop in
                    // undo mode, which takes back the collected coupons and then clears them.
                    using (var msg = new Messages($"当前应收{ParamController._money_symbol}{_head.je_ys.Digit(_je_digit)},券面金额{ParamController._money_symbol}{douyin_market_price} 确定要进行核销吗?", false, false, "是", "否"))
                    {
                        // Example: with 50 receivable and collected coupons of 30 and 40, the
                        // total of 70 triggers this dialog, and "否" sends the loop into undo mode,
                        // taking back both coupons.
                        if (msg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                        {
                            coupon = null;
                            continue;
                        }
                    }
                }
                // Reached when the coupon is new and either the total fits within the receivable
                // or the cashier confirmed.
                break;

            }



            // Only the newly scanned coupon is booked, and it is capped at the unpaid amount; for
            // example, a 50 coupon against 35 outstanding is booked as 35, and its market_price is
            // set to 35.
            coupon_je = coupon.market_price.Digit(_je_digit);
            if (coupon_je > daishou)
            {
                Log.Info($"抖音券面额:{coupon_je} 大于待收金额:{daishou}");
                coupon_je = daishou;
                coupon.market_price = daishou;
            }

            tips_dyyhq.Visible = true;
            string dh_pay = string.Empty;

            // The first flag is true only for member sales where dyq_hyjshare is not "1", matching
            // the line reset above.
            BindControls(_member != null && b != "1", true, true);
            // Adds the coupon amount as a receipt under couponPay and updates dh_pay and yishou by
            // reference; the coupon's object_id fills two argument positions.
            new Td_Pos_SkBLL().Update(_sks, _head, couponPay, coupon_je, ref dh_pay, ref yishou, coupon_je, _member?.baseinfo?.membercard, coupon.object_id, coupon.object_id, _member?.baseinfo?.id);
            // Tags the newest receipt of this method; both the undo path and the failure branch
            // find the coupon receipt by this tag.
            _sks.Last(s => s.id_pay == couponPay.id).mode_remark = "抖音优惠券";

            Model.BaseResult template = null;
            // While this mask exists, ProcessCmdKey drops all keys, including Escape.
            mask = new MaskPanel(this, 10, true);
            template = await Task.Run(() =>
            {
                // The request lists every collected coupon, not only the new one, each paired with
                // the current sheet code; without a member, the card id is sent as "NOMEMBER".
                var data = new List<KeyValuePair<string, dynamic>> {

                   new KeyValuePair<string, dynamic>("vipcardid", _member?.id_no ?? "NOMEMBER"),
                   new KeyValuePair<string,dynamic>("vipCardProvider",_member?.id_no.Length > 0?_member.card_source :""),
                   new KeyValuePair<string, dynamic>("douyinOrderInfo", _douyincoupon.Select(c=>new{

                      orderId=_head.sheetcode,
                      couponCode = c.couponCode
                  }).ToArray()) };

                //微信抖音券验证
                for (int i = 0; i < 30; i++)
                {
                    // Polls checkCouponUseInfo up to 30 times and stops at the first response
                    // whose code is 200.
                    Log.Info($"第{i + 1}次验证抖音券");
                    var dyq = new PosAPI_Http().POST("checkCouponUseInfo", data);
                    if (Convert.ToInt32(dyq["code"]) == 200)
                    {
                        break;
                    }


                    // After the 30th failed check, the verification post is skipped and the
                    // service's last message becomes the failure result.
                    if (i == 29)
                    {
                        var t = new BaseResult { Success = false };
                        t.Message.Add(dyq["message"].ToString());
                        return t;
                    }
                    // The one-second sleep runs on the worker thread, so the UI stays responsive
                    // through at most about 30 seconds of polling.
                    Thread.Sleep(1000);
                }

                //订单金额大于抖音券金额 核销金额按照券额度进行核销
                return new PosAPI_Http().POST("wxpay/verifyCoupon", data, 60000);


            });
            // The mask is removed before any dialog is shown, so keyboard input is accepted again.
            mask.Dispose();


            if (!template.Success)
            {
                // On failure the coupon list is reset to an empty list and the Douyin coupon
                // receipt is dropped. The collected amount is then recomputed from the remaining
                // receipts.
                using (var msg = new Messages(template.Message.FirstOrDefault(), true, false))
                {
                    msg.ShowDialog(this);
                    // The coupon button image and the select_coupon flag return to their
                    // unselected state.
                    couponBack.BackgroundImage = Properties.Resources.coupon_first;
                    select_coupon = false;
                    _douyincoupon = new List<douyinCoupon_result>();

                    _sks.Remove(_sks.FirstOrDefault(s => s.mode_remark == "抖音优惠券"));
                    yishou = _sks.Sum(s => s.je);
                }
            }
            else
            {
                // On success the label shows the total face value of all collected coupons, not
                // the possibly capped amount that was booked.
                label02.Location = new Point(185, 23);
                panel2.Location = new Point(229, 10);
                panel2.Width = 129;
                panel_ck.Visible = true;
                lbl_je_yhq.Text = $"{ParamController._money_symbol}{douyin_market_price.Digit(_je_digit)}";
                labelyhq_1.Visible = true;
                lbl_je_yhq.Visible = true;

                // br here is still the success result created at the start of the method.
                PaymentResult(br);
            }

        }
       

        /// <summary>
        /// Callers get false, after a message, as soon as any receipt exists; a null or empty
        /// receipt list allows the order to be edited.
        /// </summary>
        private bool EditTips()
        {
            if (_sks != null && _sks.Count > 0)
            {

                using (Messages msg = new Messages("产生部分收款后不允许修改订单", true))
                    msg.ShowDialog(this);
                return false;
            }

            return true;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            
            // A MaskPanel anywhere in the control tree means async work is pending, and returning
            // false drops the key.
            if (Controls.Find<MaskPanel>(true).FirstOrDefault() != null)
            {
                Log.Info("异步操作未完成,不允许执行键盘指令");
                return false;
            }

            // Enter in the txt_jfdx_je field only moves focus to txtShishou and then continues to
            // the shortcut lookup as "Enter"; anywhere else it confirms and the key is consumed.
            if (keyData == Keys.Return)
            {
                if (txt_jfdx_je.Focused)
                {
                    txtShishou.Focus();
                }
                else
                {
                    btnConfirm_Click(null, null);
                    return false;
                }
            }

            if (keyData == Keys.Escape)
            {
                // Escape is ignored while the verification mask is alive; otherwise the form
                // closes and the key still runs through the shortcut list.
                if(mask != null && !mask.IsDisposed)
                {
                    return false;
                }
                Log.Info("快捷键Esc关闭收款界面");
                btnClose_Click(null, null);
            }


            // The single letters Z, Y, L, B, Q and G are fixed shortcuts for their buttons and are
            // still passed to the base handler afterwards.
            if (keyData == Keys.Z)
            {
                btnZDDZ_Click(null, null);
                return base.ProcessCmdKey(ref msg, keyData);
            }

            if (keyData == Keys.Y)
            {
                btnZDYH_Click(null, null);
                return base.ProcessCmdKey(ref msg, keyData);
            }

            if (keyData == Keys.L)
            {
                btnCL_Click(null, null);
                return base.ProcessCmdKey(ref msg, keyData);
            }

            if (keyData == Keys.B)
            {
                btnBZ_Click(null, null);
                return base.ProcessCmdKey(ref msg, keyData);
            }

            if (keyData == Keys.Q)
            {
                btnYHQ_Click(null, null);
                return base.ProcessCmdKey(ref msg, keyData);
            }

            if (keyData == Keys.G)
            {
                btnDouyinYhq_Click(null, null);
                return base.ProcessCmdKey(ref msg, keyData);
            }
            

            // These modifier-only combinations are dropped before the shortcut lookup.
            if (keyData == (Keys.Control | Keys.ShiftKey | Keys.LButton)) return false;

            if (keyData == (Keys.Shift | Keys.ShiftKey)) return false;

            if (keyData == (Keys.Shift | Keys.ProcessKey)) return false;

            if (keyData == (Keys.Alt | Keys.ShiftKey | Keys.RButton)) return false;

            // Keys.ToString writes a combination as "A, Control"; removing spaces and splitting on
            // commas gives ["A","Control"], and the numeric-pad names are mapped to the symbols
            // used in the shortcut table.
            var keyDataStr = keyData.ToString().Replace(" ", "");
            if (keyDataStr == "Multiply") keyDataStr = "*";
            else if (keyDataStr == "Divide") keyDataStr = "/";
            else if (keyDataStr == "Subtract") keyDataStr = "-";
            else if (keyDataStr == "Decimal") keyDataStr = ".";
            else if (keyDataStr == "Add") keyDataStr = "+";
            else if (keyDataStr == "Return") keyDataStr = "Enter";
            var keyDataArr = keyDataStr.Split(',');


            var br = new BaseResult();
            foreach (var k in listKey)
            {
                var arr = k.key_name;
                string[] arr1;
                // A key_name made only of plus signs, such as "+", is split on spaces so the plus
                // itself stays a key; other names split on "+", e.g. "Control+A" becomes
                // ["Control","A"].
                if (arr.Replace("+", "").Length == 0)
                    arr1 = arr.Split(' ');
                else
                    arr1 = arr.Split('+');

                // Every configured entry is checked, and the loop does not stop at the first
                // match.
                if (compareArr(arr1, keyDataArr))
                {
                    switch (k.funcname)
                    {
                        case "sk":
                            _pay_key = 1;
                            // Each payment shortcut picks the first method with the matching
                            // flag_type and leaves _pay unchanged if none exists; the other cases
                            // reset _pay_key to 1 after binding.
                            _pay_t = _list.Where(a => a.flag_type == _pay_key).FirstOrDefault();
                            if (_pay_t != null)
                                _pay = _pay_t;
                            BindPayType(false, true);
                            break;
                        case "sk_bank":
                            _pay_key = 2;
                            _pay_t = _list.Where(a => a.flag_type == _pay_key).FirstOrDefault();
                            if (_pay_t != null)
                                _pay = _pay_t;
                            BindPayType(false, false);
                            _pay_key = 1;
                            break;
                        case "sk_czk":
                            // When the current method already has flag_type 3, this shortcut
                            // confirms instead, so pressing it twice first selects the method and
                            // then pays.
                            if (_pay.flag_type == 3)
                            {
                                btnConfirm_Click(null, null);
                                break;
                            }
                            else
                            {
                                _pay_key = 3;
                                _pay_t = _list.Where(a => a.flag_type == _pay_key).FirstOrDefault();
                                if (_pay_t != null)
                                    _pay = _pay_t;
                                BindPayType(false, false);
                                _pay_key = 1;
                            }
                            break;
                        case "sk_alipay":
                            _pay_key = 4;
                            _pay_t = _list.Where(a => a.flag_type == _pay_key).FirstOrDefault();
                            if (_pay_t != null)
                                _pay = _pay_t;
                            BindPayType(false, false);
                            _pay_key = 1;
                            break;
                        case "sk_wxpay":
                            _pay_key = 5;
                            _pay_t = _list.Where(a => a.flag_type == _pay_key).FirstOrDefault();
                            if (_pay_t != null)
                                _pay = _pay_t;
                            BindPayType(false, false);
                            _pay_key = 1;
                            break;
                        case "sk_jfdx":
                            jfdxBack_Click(null, null);
                            break;
                        case "sk_qt":
                            _pay_key = 99;
                            _pay_t = _list.Where(a => a.flag_type == _pay_key).FirstOrDefault();
                            if (_pay_t != null)
                                _pay = _pay_t;
                            BindPayType(false, false);
                            _pay_key = 1;
                            break;
                        case "sk_qt2":
                            _pay_key = 100;
                            _pay_t = _list.Where(a => a.flag_type == _pay_key).FirstOrDefault();
                            if (_pay_t != null)
                                _pay = _pay_t;
                            BindPayType(false, false);
                            _pay_key = 1;
                            break;
                        case "sk_qt3":
                            _pay_key = 101;
                            _pay_t = _list.Where(a => a.flag_type == _pay_key).FirstOrDefault();
                            if (_pay_t != null)
                                _pay = _pay_t;
                            BindPayType(false, false);
                            _pay_key = 1;
                            break;
                        case "zk_bill":
                            btnZDDZ_Click(null, null);
                            break;
                        case "scanpay":
                            _pay_key = -1;
                            _pay_t = _list.Where(a => a.flag_type == _pay_key).FirstOrDefault();
                            if (_pay_t != null)
                                _pay = _pay_t;
                            BindPayType(false, false);
                            _pay_key = 1;
                            break;
                        case "hyk":
                            btnMember_Click(null, null);
                            break;
                        case "sk_ysfpay":
                            _pay_key = 10;
                            _pay_t = _list.Where(a => a.flag_type == _pay_key).FirstOrDefault();
                            if (_pay_t != null)
                                _pay = _pay_t;
                            BindPayType(false, false);
                            _pay_key = 1;
                            break;
                        case "sk_bestpay":
                            _pay_key = 9;
                            _pay_t = _list.Where(a => a.flag_type == _pay_key).FirstOrDefault();
                            if (_pay_t != null)
                                _pay = _pay_t;
                            BindPayType(false, false);
                            _pay_key = 1;
                            break;
                        default:
                            // This base result is discarded; the final return calls the base
                            // handler again.
                            base.ProcessCmdKey(ref msg, keyData);
                            break;
                    }
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Two key lists match regardless of order when their lengths are equal and every element
        /// of arr1 joins with arr2; for example, ["Control","A"] matches ["A","Control"] but not
        /// ["A"].
        /// </summary>
        public static bool compareArr(string[] arr1, string[] arr2)
        {
            var arrjoin = arr1.Join(arr2, a => a, b => b, (a, b) => a);
            return arr1.Length == arr2.Length && arrjoin.Count() == arr1.Length;
        }


        private void TotalAmount_TextChanged(object sender, EventArgs e)
        {
            List<Label> labelList = new List<Label>();
            labelList.Add(lblYingshou);
            labelList.Add(lblYishou);
            labelList.Add(lblDaishou);
            foreach (var l in labelList)
            {
                // Each total label is narrowed to its parent's width if wider, then centred
                // horizontally at a fixed top offset of 5.
                if (l.Parent.Width < l.Width)
                    l.Width = l.Parent.Width;
                l.Location = new Point((l.Parent.Width - l.Width) / 2, 5);
            }
        }

        private void TxtShishouClean_Click(object sender, EventArgs e)
        {
            txtShishou.Text = "";
        }
        private void TxtShishou_KeyUp(object sender, KeyEventArgs e)
        {
            // Text that fails to parse leaves 0 in the target field.
            decimal.TryParse(lblYingshou.Text, out yingshou);
            decimal.TryParse(txtShishou.Text, out shishou);
            decimal.TryParse(txtZhaoling.Text, out zhaoling);
            decimal.TryParse(lblDaishou.Text, out daishou);

            
            // Change is the tendered amount minus the outstanding amount, floored at zero: 100
            // tendered against 83.5 gives 16.5, while 50 gives 0.
            zhaoling = shishou - daishou;
            zhaoling = zhaoling <= 0 ? 0 : zhaoling;
            txtZhaoling.Text = zhaoling.Digit(_je_digit).ToString();

            // Only during payment, a warning appears when change minus _head.je_cl exceeds
            // _max_zh_je; the change text has already been updated by then.
            if (zhaoling - _head.je_cl > _max_zh_je && _isPay)
            {
                using (Messages msg = new Messages($"找零金额不能大于{_max_zh_je}", false))
                    msg.ShowDialog(this);
                return;
            }
        }

        private void TxtShishou_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBoxKeyPress(sender, e);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Confirmation does nothing while member binding runs with a member loaded, or when
            // the method or order data is missing; otherwise payment mode pays and other modes
            // refund.
            if (_is_exec_hy_bind && _member != null) return;
            if (_pay == null) return;
            if (_head == null || _body == null) return;
            if (_isPay)
                btnOk_Click(sender, e);
            else
                refund();
        }

        void PaymentProcess_Result(BaseResult res, WxPayResult wxpayresult, PayResultQuery payresult)
        {
            // Results arriving after the form is closed, or before its handle exists, are dropped,
            // so nothing touches the form then.
            if (!this.IsHandleCreated)
            {
                return;
            }
            if (this.IsDisposed)
            {
                return;
            }
            if (res.Success)
            {
                // On success yishou is recomputed from the receipts and the online results are
                // kept; PaymentResult runs for failures too.
                yishou = _sks.Sum(t => t.je);
                if (base_onlinepay_first)
                {
                    b_onlinepay = true;
                }
                _wxpayResult = wxpayresult;
                _payresult = payresult;
            }
            PaymentResult(res);

        }

        void PaymentProcess_Update_paytype_Result(Model.Tb_Pay type)
        {
            // Lets the payment process switch the form's current payment method.
            _pay = type;
        }
    }
}
