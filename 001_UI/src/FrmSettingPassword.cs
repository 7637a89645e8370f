/*
 * Lets the logged-in user change their password. The constructor shows who is logged in; the save
 * handler checks the three boxes and only then runs Tb_UserBLL.UpdatePwd through DoWorkAsync,
 * reporting the result in a Messages dialog. The back handler puts a new FrmSetting in
 * MainController._FrmSetting and redirects the main form to it.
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
    /// 修改密码：修改当前收银员的登录密码
    /// </summary>
    public partial class FrmSettingPassword : FormBase
    {
        public FrmSettingPassword()
        {
            InitializeComponent();
            this.Name = "FrmSetting";
            // The null-conditionals keep this from throwing when no user is logged in; both name
            // parts are then empty.
            lbl_user.Text = "当前用户：".Tolang() + LogonModel.user?.username + " " + LogonModel.user?.name;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string old_pwd = txt_old.Text;
            string new_pwd = txt_new.Text;
            string msg = null;
            // Only the first failing check sets msg. For example, an empty new password is
            // reported as empty even if the confirmation also differs. The old password is not
            // checked for emptiness here.
            if (string.IsNullOrEmpty(new_pwd))
            {
                msg = "新密码不能为空";
            }
            else if (old_pwd == new_pwd)
            {
                msg = "新密码与旧密码不能相同";
            }
            else if (new_pwd != txt_new2.Text)
            {
                msg = "两次输入的新密码必须一致";
            }
            if (msg != null)
            {
                using (Messages frm = new Messages(msg, true)) { frm.ShowDialog(this); }
                return;
            }
            this.DoWorkAsync(br =>
            {
                br = new Tb_UserBLL().UpdatePwd(new_pwd, old_pwd);
                return br;
            }, br =>
            {
                // The first non-empty message from the result is shown; if there is none, a
                // generic success or failure text is used. The boxes are cleared only on success,
                // so a failed attempt can be corrected.
                using (Messages frm = new Messages(br.Message.FirstOrDefault(t => !string.IsNullOrEmpty(t)) ?? (br.Success ? "修改成功" : "修改失败"), true)) { frm.ShowDialog(this); }
                if (br.Success)
                {
                    txt_old.Text = txt_new.Text = txt_new2.Text = string.Empty;
                }
            });
        }

        private void btnGoback_Click(object sender, EventArgs e)
        {
            var main = new MainController();
            MainController._FrmSetting = new FrmSetting();
            main.FrmMain.Redirect(main.FrmSetting);
        }
    }
}
