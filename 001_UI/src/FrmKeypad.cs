/*
 * Base keypad dialog that derived forms extend, adding info lines under the title with
 * AddInfoLabel and overriding btnConfirm_Click. Once shown, the input box is focused with its text
 * selected. Enter routes to the confirm handler and Escape closes.
 */
using System;
using System.Windows.Forms;

namespace UI
{
    /// <summary>
    /// 数字键盘输入窗体：标题栏、提示、输入框、数字键盘和确定按钮；回车确定，Esc 关闭。
    /// 整单打折、整单优惠、存零、修改数量、会员支付密码由此派生，各自加上标题下的说明行和确定的处理
    /// </summary>
    public partial class FrmKeypad : FormBase
    {
        public FrmKeypad()
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
        }

        /// <summary>
        /// 在标题下加一行说明（top 为纵坐标）
        /// </summary>
        protected Label AddInfoLabel(string name, int top, int tabIndex)
        {
            // X 73 and width 319 match lblTip and the input panel, so info lines line up with the
            // input box.
            Label label = new Label();
            label.BackColor = System.Drawing.Color.Transparent;
            label.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            label.Location = new System.Drawing.Point(73, top);
            label.Size = new System.Drawing.Size(319, 30);
            label.Text = "";
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label.Name = name;
            label.TabIndex = tabIndex;
            Controls.Add(label);
            return label;
        }

        private void FrmKeypad_Shown(object sender, EventArgs e)
        {
            txtValue.Focus();
            // With the text selected, the first keystroke replaces the prefilled value.
            txtValue.SelectAll();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // Calls the virtual handler with null sender and args, so overrides must not rely
                // on them.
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

        protected virtual void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBoxKeyPress(sender, e);
        }

        /// <summary>
        /// Empty here, so Enter and the confirm button do nothing unless a derived form overrides
        /// this.
        /// </summary>
        protected virtual void btnConfirm_Click(object sender, EventArgs e)
        {
        }
    }
}
