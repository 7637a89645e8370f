/*
 * Shows a translated prompt and collects an optional reason. On confirm it trims the reason, logs
 * it, passes it to TransfEvent subscribers and then closes with OK. Cancel closes with Cancel and
 * never raises the event. ProcessCmdKey maps Enter and Escape onto the same two handlers, so
 * keyboard and buttons behave the same. Subscribers must attach before the dialog is shown.
 */
using System;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 原路退货确认：显示提示并可填写退货原因；确定后通过 TransfEvent 传回原因（可为空）
    /// </summary>
    public partial class FrmRefundOrderBz : FormBase
    {
        public delegate void TransfDelegate(string bz);
        public event TransfDelegate TransfEvent;

        public FrmRefundOrderBz(string message)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            lblMsg.Text = LangUtil.GetLanguageText(message);
        }

        private void FrmRefundOrderBz_Shown(object sender, EventArgs e)
        {
            txtValue.Focus();
        }

        private void Label_Click(object sender, EventArgs e)
        {
            txtValue.Focus();
        }

        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            // lblTips works as a placeholder and is visible only while the box is empty. Text of
            // only spaces hides it, but confirm still trims that text to empty.
            lblTips.Visible = txtValue.Text.Length < 1;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter is caught for the whole form and confirms. Returning true marks the key as
            // handled, so the focused control does not also act on it.
            if (keyData == Keys.Return)
            {
                btnConfirm_Click(null, null);
                return true;
            }
            if (keyData == Keys.Escape)
            {
                btnExit_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string bz = txtValue.Text.Trim();
            Log.Info("原路退货确认,退货原因:" + bz);
            // The event fires before Close. The reason is always a string, possibly empty, and
            // never null.
            TransfEvent?.Invoke(bz);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
