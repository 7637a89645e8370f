/*
 * Verifies the store with a back-office account and registers this terminal, reusing the
 * FrmLoginBox layout. The constructor shows the product name and the local MAC address. Confirm
 * routes into btnRegister_Click, which checks the input and disables the button. It then runs
 * VerifyStores in the background with the MD5 of the password. The completion callback re-enables
 * the button, then either shows an error or closes with OK.
 */
using BLL;
using Model;
using System;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 门店注册：首次启动（或门店未验证）时用后台账号和密码验证门店并注册本终端
    /// </summary>
    public partial class FrmRegister : FrmLoginBox
    {
        private AuthenMgrBLL _bll = new AuthenMgrBLL();

        public FrmRegister()
        {
            InitializeComponent();
            Text = PublicUtil.productName;
            lblmac.Text = LangUtil.GetLanguageText("MAC地址") + ": " + SystemUtil.GetMacLocal();
        }

        /// <summary>
        /// The base confirm handler is redirected, so the base button triggers registration instead
        /// of login.
        /// </summary>
        protected override void btnConfirm_Click(object sender, EventArgs e)
        {
            btnRegister_Click(sender, e);
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            string username = txtUser.Text.Trim();
            string password = txtPwd.Text.Trim();
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
            {
                lblTip.Text = LangUtil.GetLanguageText("账号、密码不能为空");
                return;
            }
            // Enabled acts as a busy flag; btnRegister is the same control as btnConfirm. A repeat
            // click during verification returns here. It comes after the empty check so that empty
            // input still gets its message.
            if (!btnRegister.Enabled)
            {
                return;
            }
            btnRegister.Enabled = false;
            lblTip.Text = LangUtil.GetLanguageText("正在验证门店，请稍等") + "...";
            Log.Info("门店注册,账号:" + username);
            // The first delegate runs the verification and returns its result, and the second
            // receives that result and updates the form.
            this.DoWorkAsync(br =>
            {
                // 后台校验的是密码的MD5
                br = _bll.VerifyStores(new Tb_User() { username = username, password = EncryptUtil.Md5(password) });
                return br;
            }, br =>
            {
                // The button is re-enabled on both outcomes so a failed attempt can be retried.
                btnRegister.Enabled = true;
                if (!br.Success)
                {
                    // Skips null or empty messages, so messages {"", "X"} yield "X". An empty list
                    // falls back to "注册失败".
                    string message = br.Message.FirstOrDefault(t => !string.IsNullOrEmpty(t)) ?? "注册失败";
                    Log.Info("门店注册失败:" + message);
                    lblTip.Text = LangUtil.GetLanguageText(message);
                    txtPwd.Focus();
                    return;
                }
                Log.Info("门店注册成功");
                DialogResult = DialogResult.OK;
                Close();
            });
        }
    }
}
