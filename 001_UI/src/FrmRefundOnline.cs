/*
 * Refunds one collection line to a mobile payment using the original payment number. The
 * constructor picks the last sks line with this payment's id and displays its absolute amount.
 * When a payment number is supplied, the form is marked to start the refund as soon as it is
 * shown. btnRefund_Click passes the refund and any result polling to DoWorkAsync, and the
 * completion delegate stores the outcome in _br. Both success and cancel raise TransfEvent with a
 * BaseResult and then close.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 移动支付退款：按原支付单号把本次退款行的金额原路退回（RefundBLL.ScanCodeRefund），
    /// 需要查询时轮询退款结果；结果（成功、失败或取消）通过 TransfEvent 交回收银页面
    /// </summary>
    public partial class FrmRefundOnline : FormBase
    {
        public delegate void TransfDelegate(BaseResult br);
        public event TransfDelegate TransfEvent;

        private Tb_Pay _pay;
        private Td_Pos_1 _head;
        private List<Td_Pos_2> _body;
        private List<Td_Pos_Sk> _sks;
        /// <summary>
        /// 本次退款行（收银页面已按该支付方式记入的一行）
        /// </summary>
        private Td_Pos_Sk _sk;
        /// <summary>
        /// 原单已给出支付单号时打开即退款
        /// </summary>
        private bool _auto;
        /// <summary>
        /// Set before DoWorkAsync starts and cleared only in its completion delegate. While it is
        /// true, the refund button, Enter, Escape and the close buttons do nothing.
        /// </summary>
        private bool _processing;
        /// <summary>
        /// Stays null until an attempt completes. Cancelling before any attempt therefore reports a
        /// "cancel refund" failure, while cancelling after a failed attempt hands back that failure
        /// instead.
        /// </summary>
        private BaseResult _br;

        /// <param name="pay">退款的移动支付方式</param>
        /// <param name="head">退货单头</param>
        /// <param name="body">退货单身</param>
        /// <param name="sks">收款行（含本次退款行）</param>
        /// <param name="dh_pay">原单的支付单号，原路退款时给出</param>
        public FrmRefundOnline(Tb_Pay pay, Td_Pos_1 head, List<Td_Pos_2> body, List<Td_Pos_Sk> sks, string dh_pay = "")
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            _pay = pay;
            _head = head;
            _body = body;
            _sks = sks;
            // If no line matches, _sk is null, the amount shows 0 and btnRefund_Click refuses with
            // a message.
            _sk = sks?.LastOrDefault(t => t.id_pay == pay.id);
            _auto = !string.IsNullOrEmpty(dh_pay);
            lblType.Text = LangUtil.GetLanguageText("退款方式") + ": " + pay.mc;
            // Shown as a positive number whatever the sign of je, so -12.5 displays as 12.5 before
            // digit rounding.
            lblAmount.Text = LangUtil.GetLanguageText("退款金额") + ": " + ParamController._money_symbol + Math.Abs(_sk?.je ?? 0).Digit(_je_digit);
            txtDhPay.Text = dh_pay;
        }

        private void FrmRefundOnline_Shown(object sender, EventArgs e)
        {
            txtDhPay.Focus();
            if (_auto)
            {
                // Started from Shown so the form is already visible with the number filled in. The
                // handler ignores sender and args, so passing nulls is harmless.
                btnRefund_Click(null, null);
            }
        }

        private void Label_Click(object sender, EventArgs e)
        {
            txtDhPay.Focus();
        }

        private void txtDhPay_TextChanged(object sender, EventArgs e)
        {
            lblTips.Visible = txtDhPay.Text.Length < 1;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Handled at form level so Enter in the text box starts the refund directly. Returning
            // true stops the key from being processed further.
            if (keyData == Keys.Return)
            {
                btnRefund_Click(null, null);
                return true;
            }
            if (keyData == Keys.Escape)
            {
                btnCancel_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 关闭或取消：退款进行中不能关闭；未退成功时把失败结果交回，收银页面撤销本次退款行
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (_processing)
            {
                return;
            }
            if (_br == null)
            {
                _br = new BaseResult() { Success = false };
                _br.Message.Add("取消退款");
            }
            Log.Info($"{_pay.mc}退款未完成,关闭退款页面 单号:{_head.dh}");
            DialogResult = DialogResult.Cancel;
            TransfEvent?.Invoke(_br);
            Close();
        }

        private void btnRefund_Click(object sender, EventArgs e)
        {
            if (_processing)
            {
                return;
            }
            // Whitespace-only input is treated as empty.
            string dh_pay = txtDhPay.Text.Trim();
            if (string.IsNullOrEmpty(dh_pay))
            {
                lblResult.Text = LangUtil.GetLanguageText("请输入原支付单号");
                txtDhPay.Focus();
                return;
            }
            if (_sk == null)
            {
                lblResult.Text = LangUtil.GetLanguageText("没有找到退款信息");
                return;
            }
            // Set before the work starts so a second Enter or auto-start during the request is
            // ignored.
            _processing = true;
            lblResult.Text = string.Empty;
            Log.Info($"{_pay.mc}原路退款 单号:{_head.dh} 原支付单号:{dh_pay} 金额:{_sk.je}");
            this.DoWorkAsync(br =>
            {
                br = new RefundBLL().ScanCodeRefund(_head, _sk, _head.bz ?? "", _pay.flag_type, dh_pay);
                // 处理中或需要查询时，按退款返回的查询参数轮询，最多8次，每次间隔5秒
                if (!br.Success && br.Data is Hashtable ht)
                {
                    // Runs only when the first call failed and returned query parameters as a
                    // Hashtable. The worst case adds about 40 seconds of waiting (8 × 5 s) plus
                    // the query time.
                    for (int i = 1; i <= 8; i++)
                    {
                        System.Threading.Thread.Sleep(5 * 1000);
                        br = new PaymentBLL().QueryRefundResult(ht);
                        if (br.Success)
                        {
                            break;
                        }
                        // 支付方明确失败或没有交易状态时不再查询
                        PayResultQuery pqr = br.Data as PayResultQuery;
                        // A missing query result or a null trade_state also ends polling. The last
                        // br, success or not, is what gets returned.
                        if (pqr?.trade_state == null || pqr.trade_state == "FAIL" || pqr.state == "FAIL")
                        {
                            break;
                        }
                    }
                }
                return br;
            }, br =>
            {
                // Cleared first so that after a failure the user can retry or cancel, with the
                // failure kept in _br.
                _processing = false;
                _br = br;
                if (br.Success)
                {
                    Log.Info($"{_pay.mc}退款成功 单号:{_head.dh}");
                    DialogResult = DialogResult.OK;
                    TransfEvent?.Invoke(br);
                    Close();
                    return;
                }
                Log.Info($"{_pay.mc}退款失败 单号:{_head.dh} {br.Message.FirstOrDefault()}");
                // On failure the form stays open and shows only the first message, or nothing
                // after the prefix if there is none.
                lblResult.Text = LangUtil.GetLanguageText("退款失败") + ": " + (br.Message.FirstOrDefault() ?? "");
            });
        }
    }
}
