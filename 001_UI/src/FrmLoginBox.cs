/*
 * Base dialog for entering an account and a password. Derived forms override btnConfirm_Click and
 * fill in the protected title, tip and button controls. This class itself only sets focus, routes
 * Enter and Esc, and cancels.
 */
using System;
using System.Windows.Forms;

namespace UI
{
    /// <summary>
    /// 账号密码输入窗体：标题栏、账号框、密码框、提示和确定按钮；账号框回车跳到密码框，否则确定，Esc 取消。
    /// 权限授权、门店注册由此派生，各自给出标题、提示、按钮文字和确定的处理
    /// </summary>
    public partial class FrmLoginBox : FormBase
    {
        public FrmLoginBox()
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
        }

        private void FrmLoginBox_Shown(object sender, EventArgs e)
        {
            txtUser.Focus();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // Enter in the account box moves to an empty password box; if a password is
                // already typed, or focus is elsewhere, Enter confirms.
                if (txtUser.Focused && string.IsNullOrEmpty(txtPwd.Text))
                {
                    txtPwd.Focus();
                }
                else
                {
                    btnConfirm_Click(null, null);
                }
                return true;
            }
            if (keyData == Keys.Escape)
            {
                btnExit_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Empty here, so a form used without a subclass can only be cancelled.
        /// </summary>
        protected virtual void btnConfirm_Click(object sender, EventArgs e)
        {
        }
    }
}
