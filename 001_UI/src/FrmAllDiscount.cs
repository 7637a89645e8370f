/*
 * Keypad dialog for a whole-order discount rate. It shows the current rate and a lower bound taken
 * from the role function's maxvalue. Confirm rejects values outside 0.01–1.00 or below that bound,
 * raises TransfEvent with the value and then closes with OK.
 */
using Model;
using System;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 整单打折：输入折扣率(0.01-1.00)，确认后通过 TransfEvent 传回；角色权限 maxvalue 为可给的最低折扣率
    /// </summary>
    public partial class FrmAllDiscount : FrmKeypad
    {
        public delegate void TransfDelegate(decimal val);
        public event TransfDelegate TransfEvent;

        private Tb_Role_Pos_Function _function;

        public FrmAllDiscount(decimal zk, Tb_Role_Pos_Function function)
        {
            InitializeComponent();
            _function = function;
            lblOld.Text = LangUtil.GetLanguageText("当前折扣") + ": " + zk;
            lblMax.Text = MinValue() > 0 ? LangUtil.GetLanguageText("最低折扣") + ": " + MinValue() : "";
            txtValue.Text = zk.ToString("0.##");
        }

        /// <summary>
        /// Lower bound for the rate: a null function or an unparsable maxvalue yields 0, which
        /// means no bound; "0.8" yields 0.8.
        /// </summary>
        private decimal MinValue()
        {
            decimal.TryParse(_function?.maxvalue, out decimal min);
            return min;
        }

        protected override void btnConfirm_Click(object sender, EventArgs e)
        {
            // Unparsable input becomes 0 and fails the range check; with a bound of 0.8, an input
            // of 0.75 passes the range but is rejected by the next check.
            decimal.TryParse(txtValue.Text, out decimal value);
            if (value < 0.01M || value > 1.00M)
            {
                using (var m = new Messages("折扣范围为0.01-1.00，请重新输入", true))
                    m.ShowDialog(this);
                return;
            }
            if (MinValue() > 0 && value < MinValue())
            {
                using (var m = new Messages($"整单折扣不能小于{MinValue()}", true))
                    m.ShowDialog(this);
                return;
            }
            // Subscribers get the value before the dialog closes; cancelling never raises the
            // event.
            TransfEvent?.Invoke(value);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
