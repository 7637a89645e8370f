/*
 * A keypad dialog that stores part of the change in the member account. The constructor shows the
 * change and the limit and prefills the smaller of the two, or the whole change when max is 0.
 * Confirm checks the entry against the change and then the limit, and returns the stored amount
 * and what is left.
 */
using System;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 存零：把找零的一部分存入会员账户；确认后通过 TransfEvent 传回存零金额和余下的找零
    /// </summary>
    public partial class FrmJeCl : FrmKeypad
    {
        public delegate void TransfDelegate(decimal je_cl, decimal je_zh);
        public event TransfDelegate TransfEvent;

        private decimal _zhaoling;
        private decimal _max;

        /// <param name="zhaoling">找零金额</param>
        /// <param name="max">最多可存金额，0 为不限</param>
        public FrmJeCl(decimal zhaoling, decimal max)
        {
            InitializeComponent();
            _zhaoling = zhaoling;
            _max = max;
            lblZl.Text = LangUtil.GetLanguageText("找零金额") + ": " + zhaoling.Digit(_je_digit);
            lblMax.Text = max > 0 ? LangUtil.GetLanguageText("最多可存") + ": " + max.Digit(_je_digit) : "";
            // Example: change 8.5 with max 5 prefills 5; with max 0 it prefills 8.5.
            txtValue.Text = (max > 0 && zhaoling > max ? max : zhaoling).Digit(_je_digit).ToString();
        }

        protected override void btnConfirm_Click(object sender, EventArgs e)
        {
            // Text that fails to parse leaves value at 0, which the next check rejects.
            decimal.TryParse(txtValue.Text, out decimal value);
            value = value.Digit(_je_digit);
            if (value <= 0 || value > _zhaoling)
            {
                using (var m = new Messages("存零金额必须大于0且不能大于找零金额", true))
                    m.ShowDialog(this);
                return;
            }
            if (_max > 0 && value > _max)
            {
                using (var m = new Messages($"存零金额不能大于{_max.Digit(_je_digit)}", true))
                    m.ShowDialog(this);
                return;
            }
            // Example: storing 5 out of 8.5 change raises (5, 3.5).
            TransfEvent?.Invoke(value, _zhaoling - value);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
