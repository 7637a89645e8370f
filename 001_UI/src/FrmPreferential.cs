/*
 * Keypad dialog for a whole-order discount. The constructor shows the amount due and, when the
 * role sets one, the largest allowed discount, then fills the box with the current discount.
 * Confirm checks the typed value against the amount due and against that cap. Only a value that
 * passes both checks is sent through TransfEvent before the form closes with OK.
 */
using Model;
using System;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 整单优惠：输入整单优惠金额，确认后通过 TransfEvent 传回；角色权限 maxvalue 为可优惠的最大金额
    /// </summary>
    public partial class FrmPreferential : FrmKeypad
    {
        public delegate void TransfDelegate(decimal val);
        public event TransfDelegate TransfEvent;

        private decimal _je_ys;
        private Tb_Role_Pos_Function _function;

        public FrmPreferential(decimal je_yhzd, decimal je_ys, Tb_Role_Pos_Function function)
        {
            InitializeComponent();
            _je_ys = je_ys;
            _function = function;
            lblYs.Text = LangUtil.GetLanguageText("应收金额") + ": " + je_ys.Digit(_je_digit);
            lblMax.Text = MaxValue() > 0 ? LangUtil.GetLanguageText("最大优惠金额") + ": " + MaxValue().Digit(_je_digit) : "";
            txtValue.Text = je_yhzd.Digit(_je_digit).ToString();
        }

        /// <summary>
        /// maxvalue is text on the role function. A null function, or a value that is null or not
        /// numeric, leaves max at 0, and every caller treats 0 as no cap.
        /// </summary>
        private decimal MaxValue()
        {
            decimal.TryParse(_function?.maxvalue, out decimal max);
            return max;
        }

        protected override void btnConfirm_Click(object sender, EventArgs e)
        {
            // Text that fails to parse becomes 0, so an empty box confirms a zero discount.
            decimal.TryParse(txtValue.Text, out decimal value);
            value = value.Digit(_je_digit);
            // The check uses the value after Digit, which is the same value that is sent. For
            // example, with 100 due, an entry of 120 is rejected and an entry of 100 passes this
            // test.
            if (value < 0 || value > _je_ys)
            {
                using (var m = new Messages("优惠金额不能小于0且不能大于应收金额", true))
                    m.ShowDialog(this);
                return;
            }
            // The cap applies only when it is above 0. For example, with a cap of 20 and 100 due,
            // an entry of 30 is rejected even though it is below the amount due.
            if (MaxValue() > 0 && value > MaxValue())
            {
                using (var m = new Messages($"整单优惠不能大于{MaxValue()}", true))
                    m.ShowDialog(this);
                return;
            }
            TransfEvent?.Invoke(value);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
