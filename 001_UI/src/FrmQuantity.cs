/*
 * Shows the current quantity, rounded to the quantity decimal setting, in the keypad box, and
 * accepts only digits, a single decimal point and backspace. Confirm hands the typed text to
 * ModifyPrice_Click. It rounds the value and rejects it if it is not positive or if quantity times
 * the line's dj exceeds the sz_max parameter. Otherwise it logs the change, raises TransfEvent and
 * closes with OK.
 */
using Model;
using System;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 修改数量：确认后通过 TransfEvent 传回新数量；ModifyPrice_Click 不打开窗口直接使用给定的值
    /// </summary>
    public partial class FrmQuantity : FrmKeypad
    {
        public delegate void TransfDelegate(decimal sl);
        public event TransfDelegate TransfEvent;

        private Line _line;

        public FrmQuantity(decimal sl, Line line)
        {
            InitializeComponent();
            _line = line;
            lblMc.Text = line?.mc;
            lblOld.Text = LangUtil.GetLanguageText("原数量") + ": " + sl.Digit(_sl_digit);
            txtValue.Text = sl.Digit(_sl_digit).ToString();
        }

        protected override void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 只允许数字、一个小数点和退格
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || (e.KeyChar == '.' && !txtValue.Text.Contains(".")));
        }

        protected override void btnConfirm_Click(object sender, EventArgs e)
        {
            ModifyPrice_Click(txtValue.Text);
        }

        /// <summary>
        /// 使用给定的数量：大于0、不超过系统最大值，按数量小数位取舍
        /// </summary>
        public void ModifyPrice_Click(string val)
        {
            // A failed parse leaves value at 0, so unparsable text ends in the "must be greater
            // than 0" message, as does any value that rounds to zero.
            decimal.TryParse(val, out decimal value);
            value = value.Digit(_sl_digit);
            if (value <= 0)
            {
                using (var m = new Messages("数量必须大于0", false))
                    m.ShowDialog();
                return;
            }
            // The limit applies to the line amount, not the quantity. With sz_max 10000 and dj 25,
            // quantity 401 gives 10025 and is rejected, while 400 passes. A missing or
            // non-positive sz_max, or no line (dj taken as 0), disables the check.
            decimal.TryParse(new ParamController().GetParam("sz_max"), out decimal maxval);
            if (maxval > 0 && value * (_line?.dj ?? 0) > maxval)
            {
                using (var m = new Messages("超过系统最大值" + string.Format("{0:N}", maxval), true, false, null, null, 5, true))
                    m.ShowDialog();
                return;
            }
            Log.Info(string.Format("修改数量, 商品({0}-{1}) 原数量: {2} 现数量: {3}", _line?.bm, _line?.mc, _line?.sl, value));
            // Subscribers receive the rounded value, not the raw text, before the form closes.
            TransfEvent?.Invoke(value);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
