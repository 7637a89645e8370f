/*
 * Reads a petty cash amount typed on the on-screen keypad or keyboard. Confirm passes the parsed
 * amount to TransfEvent subscribers and then closes with OK. Escape and the exit label close
 * without raising the event. When the form is shown modally, that leaves DialogResult as Cancel
 * and the caller gets no amount.
 */
using System;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 备用金：开班时录入钱箱中的备用金额，确认后通过 TransfEvent 传回
    /// </summary>
    public partial class FrmPettycash : FormBase
    {
        public delegate void TransfDelegate(decimal je);
        public event TransfDelegate TransfEvent;

        public FrmPettycash()
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
        }

        /// <summary>
        /// The box starts as "0" from the designer. Selecting it here lets the first typed digit
        /// replace the zero instead of being appended to it.
        /// </summary>
        private void FrmPettycash_Shown(object sender, EventArgs e)
        {
            txtJe.Focus();
            txtJe.SelectAll();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                btnConfirm_Click(null, null);
                return true;
            }
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void txtJe_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBoxKeyPress(sender, e);
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            // An empty box cannot be confirmed, because TryParse fails on empty text and the error
            // message is shown.
            txtJe.Text = string.Empty;
            txtJe.Focus();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            decimal je;
            // Text that does not parse as a decimal, and any negative amount, is rejected and the
            // form stays open. Zero is accepted. For example, "abc" or "-5" shows the message,
            // while "0" or "200.50" passes.
            if (!decimal.TryParse(txtJe.Text.Trim(), out je) || je < 0)
            {
                using (var m = new Messages("请输入正确的备用金金额", false))
                {
                    m.ShowDialog(this);
                }
                txtJe.Focus();
                return;
            }
            // The event is raised before DialogResult is set, so subscribers run while this form
            // is still open. With no subscriber the amount is dropped, but the form still closes
            // with OK.
            TransfEvent?.Invoke(je.Digit(_je_digit));
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
