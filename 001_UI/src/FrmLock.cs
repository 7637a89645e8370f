/*
 * Covers the primary screen with a topmost window that only the logged-in cashier can dismiss.
 * Enter or the button sends the typed password, with LogonModel.user's username, to VerifyUser.
 * The closing handler blocks user closes until a successful check sets _unlock.
 */
using BLL;
using Model;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 锁屏：盖住整个屏幕，输入当前收银员的密码后解锁
    /// </summary>
    public partial class FrmLock : FormBase
    {
        /// <summary>
        /// Set only after VerifyUser succeeds; FrmLock_FormClosing reads it to tell an unlock from
        /// a user close.
        /// </summary>
        private bool _unlock = false;

        public FrmLock()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(0, 0);
            this.Size = Screen.PrimaryScreen.Bounds.Size;
            // Centres the card on the resized form: a 1920x1080 screen gives ((1920-440)/2,
            // (1080-380)/2) = (740, 350).
            main.Location = new Point((this.Width - main.Width) / 2, (this.Height - main.Height) / 2);
            lblUser.Text = LangUtil.GetLanguageText("当前收银员") + "：" + (LogonModel.user?.name ?? LogonModel.user?.username);
        }

        private void FrmLock_Shown(object sender, EventArgs e)
        {
            txtPwd.Focus();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // Enter runs the same check as the button, and returning true stops further
                // handling of the key.
                btnUnlock_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnUnlock_Click(object sender, EventArgs e)
        {
            string password = txtPwd.Text.Trim();
            if (string.IsNullOrEmpty(password))
            {
                lblTip.Text = LangUtil.GetLanguageText("请输入密码");
                txtPwd.Focus();
                return;
            }
            var br = new AuthenMgrBLL().VerifyUser(new Tb_User() { username = LogonModel.user?.username, password = password });
            if (!br.Success)
            {
                // Shows the first non-empty message from the check, or a fixed text, and clears
                // the box for another try.
                lblTip.Text = LangUtil.GetLanguageText(br.Message.FirstOrDefault(t => !string.IsNullOrEmpty(t)) ?? "密码错误");
                txtPwd.Text = string.Empty;
                txtPwd.Focus();
                return;
            }
            Log.Info("解除锁屏");
            _unlock = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void FrmLock_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 未输入正确密码不能关闭锁屏
            if (!_unlock && e.CloseReason == CloseReason.UserClosing)
            {
                // Other close reasons, such as Application.Exit or Windows shutdown, still close
                // the form.
                e.Cancel = true;
            }
        }
    }
}
