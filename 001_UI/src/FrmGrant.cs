/*
 * Check asks GrantBLL.IsGrant and returns true without any UI on success; on a Warning-level
 * refusal it opens this form modally and returns true only for DialogResult.OK, and on any other
 * refusal it shows the message and returns false. In the form, input without a password is
 * verified as a qxm code, otherwise as account and password, and the verified user is then checked
 * with IsGrantHeight for the same function before TransfEvent fires and the dialog closes.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 授权：当前收银员无权限时，由有此权限的用户输入账号密码（或刷权限码）授权；
    /// 授权成功后通过 TransfEvent 传回权限结果（Data 为授权用户的 Tb_Role_Pos_Function）
    /// </summary>
    public partial class FrmGrant : FrmLoginBox
    {
        public delegate void TransfDelegate(BaseResult br);
        /// <summary>
        /// Raised only after both checks pass; Check does not subscribe, so its callers get just
        /// the bool.
        /// </summary>
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Fixed at construction and used for both the height check and the log line.
        /// </summary>
        private BmFunction _bm_function;
        private AuthenMgrBLL _authenMgrBLL = new AuthenMgrBLL();

        public FrmGrant(BmFunction bm_function)
        {
            InitializeComponent();
            _bm_function = bm_function;
        }

        /// <summary>
        /// 检查权限：无权限时可由有权限的用户在本窗体授权
        /// </summary>
        public static bool Check(BmFunction bm, IWin32Window owner)
        {
            var grant = new GrantBLL().IsGrant(bm);
            if (grant.Success)
            {
                return true;
            }
            if (grant.Level == ErrorLevel.Warning)
            {
                using (var frm = new FrmGrant(bm))
                {
                    return frm.ShowDialog(owner) == DialogResult.OK;
                }
            }
            // This message box is shown without an owner.
            using (var msg = new Messages(grant.Message.FirstOrDefault() ?? "无权限操作此功能", false))
                msg.ShowDialog();
            return false;
        }

        protected override void btnConfirm_Click(object sender, EventArgs e)
        {
            string username = txtUser.Text.Trim();
            // Trimmed, so a whitespace-only password also selects the code path.
            string password = txtPwd.Text.Trim();
            if (string.IsNullOrEmpty(username))
            {
                lblTip.Text = LangUtil.GetLanguageText("请输入授权账号或刷权限码");
                txtUser.Focus();
                return;
            }

            BaseResult br;
            // 只输入账号不输密码时，按权限码验证
            if (string.IsNullOrEmpty(password))
            {
                br = _authenMgrBLL.VerifyUserByqxm(new Tb_User() { qxm = username });
                // Gives the code path its own text instead of the generic "账号或密码错误" fallback
                // below.
                if (!br.Success && br.Message.Count == 0)
                {
                    br.Message.Add("权限码无效");
                }
            }
            else
            {
                br = _authenMgrBLL.VerifyUser(new Tb_User() { username = username, password = password });
            }
            if (!br.Success)
            {
                lblTip.Text = LangUtil.GetLanguageText(br.Message.FirstOrDefault(t => !string.IsNullOrEmpty(t)) ?? "账号或密码错误");
                // Only the password is cleared, so the account stays for another try.
                txtPwd.Text = string.Empty;
                return;
            }

            Tb_User user = br.Data as Tb_User;
            // br is replaced here, so TransfEvent carries the IsGrantHeight result rather than the
            // verification result; a Data that is not a Tb_User passes a null id.
            br = new GrantBLL().IsGrantHeight(_bm_function, user?.id);
            if (!br.Success)
            {
                lblTip.Text = LangUtil.GetLanguageText(br.Message.FirstOrDefault() ?? "此用户无权限操作此功能");
                txtPwd.Text = string.Empty;
                return;
            }
            Log.Info(string.Format("授权成功,功能:{0},授权人:{1}", _bm_function, user?.username));
            TransfEvent?.Invoke(br);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
