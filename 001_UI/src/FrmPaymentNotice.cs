/*
 * Shows a fixed warning and reports the cashier's choice only through DialogResult: the query
 * button or Enter gives OK, the cancel button or Escape gives Cancel. The message text goes
 * through LangUtil, so it appears in the current language. Closing the modal window any other way
 * also leaves Cancel, which callers read the same as cancelling the payment.
 */
using System;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 取消扫码收款前的提示：顾客可能已付款，确定(OK)则再查询一次支付结果，取消(Cancel)则取消收款
    /// </summary>
    public partial class FrmPaymentNotice : FormBase
    {
        public FrmPaymentNotice()
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            lblMsg.Text = LangUtil.GetLanguageText("顾客可能已完成付款，取消前请先查询支付结果。确认顾客未付款后再取消收款。");
        }

        /// <summary>
        /// Enter and Escape are handled here, before the focused control sees them. Returning true
        /// stops any further handling of the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // Both handlers ignore sender and args, so passing null is harmless.
                btnQuery_Click(null, null);
                return true;
            }
            if (keyData == Keys.Escape)
            {
                btnCancel_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
