/*
 * Logs a user in from this form. Both paths check that account and password are filled in, then
 * run DbUpdateBLL.Update and AccountBLL.Login on a BackgroundWorker. The first progress report
 * opens a modal Loading dialog, and a successful result closes the form with DialogResult.OK. The
 * manual path also saves the remember-me choices to the ini store, and Load reads them back.
 * AutoLoginHandle runs the same login with credentials that are passed in, and both paths share
 * the bar field.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using JalriMex.ERP.Utility;
using JalriMex.ERP.IBLL;
using static JalriMex.ERP.Model.Enums;
using JalriMex.ERP.Model;
using System.Drawing.Imaging;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 用户登录
    /// </summary>
    public partial class FrmLogin : FrmBase
    {
        /// <summary>
        /// Loading dialog for the login in progress. It is created by the first progress report so
        /// that the second report does not open another one, and it is reset to null on completion
        /// so the next attempt opens a fresh dialog.
        /// </summary>
        private Loading bar;

        /// <summary>
        /// Both services are called from the worker thread and must be assigned before any login
        /// starts.
        /// </summary>
        public IAccountBLL AccountBLL { get; set; }
        public IDbUpdateBLL DbUpdateBLL { get; set; }

        public IDataSyncBLL ServiceBLL { get; set; }
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        /// <summary>
        /// Key handlers are attached to the inner txtText boxes, where typing actually happens, so
        /// that Enter can move through the form.
        /// </summary>
        public FrmLogin()
        {
            InitializeComponent();
            this.ShowInTaskbar = true;
            lbl_ProductName.Text = "启航POS管理后台";


            //添加键盘按下触发事件
            txtAccount.txtText.KeyDown += new KeyEventHandler(txtAccount_KeyDown);
            txtPassword.txtText.KeyDown += new KeyEventHandler(txtPassword_KeyDown);

        }

        /// <summary>
        /// Ends the process at once instead of closing the form through the normal path.
        /// </summary>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// Reads the value that BtnLogin_Click writes as
        /// remAccount|remPassword|account|encryptedPassword. For example "1|0|admin|" fills in the
        /// account only. Reading fields 2 and 3 needs all four fields, which that writer always
        /// produces.
        /// </summary>
        private void FrmLogin_Load(object sender, EventArgs e)
        {
            this.Tag = this.Top;
            //加载记住的账号密码
            string strRemember = FrmLogin.ini.GetValue("Remember", "Key");
            lblx_version.Text = $"V{VersionUtil.winversion}";
            txtAccount.txtText.Focus();
            txtAccount.txtText.Select(0, txtAccount.Value.Length);
            if (!string.IsNullOrEmpty(strRemember))
            {
                string[] strRemembers = strRemember.Split('|');
                if (strRemembers[0] == "1")//记住账号
                {
                    txtAccount.Value = strRemembers[2];
                }
                if (strRemembers[1] == "1")//记住密码
                {
                    // Reverses the EncryptUtil.MD5Encrypt applied when saving, so the two calls
                    // must stay inverses.
                    txtPassword.Value = JalriMex.ERP.Utility.EncryptUtil.MD5Decrypt(strRemembers[3]);//密码解密
                }
                btnAccount.Checked = strRemembers[0] == "1";
                btnPassword.Checked = strRemembers[1] == "1";
                Shown += (_o, _e) =>
                 {
                 };
            }
        }

        /// <summary>
        /// Together with BtnPassword_CheckedChanged this keeps one rule: the password is remembered
        /// only if the account is. Clearing the account box clears the password box too.
        /// </summary>
        private void BtnUserName_CheckedChanged(object sender, EventArgs e)
        {
            if (!btnAccount.Checked)
                btnPassword.Checked = false;
        }

        /// <summary>
        /// Checking the password box also checks the account box.
        /// </summary>
        private void BtnPassword_CheckedChanged(object sender, EventArgs e)
        {
            if (btnPassword.Checked)
                btnAccount.Checked = true;
        }

        /// <summary>
        /// Enter moves focus to the password and selects its text. Every key, not only Enter, is
        /// marked handled.
        /// </summary>
        private void txtAccount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
                txtPassword.txtText.Focus();
                txtPassword.txtText.Select(0, txtPassword.Value.Length);
            }
            e.Handled = true;
        }
        /// <summary>
        /// Enter runs the same code as clicking Login. Passing null is fine because BtnLogin_Click
        /// never reads its arguments.
        /// </summary>
        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                btnLogin._BackColor = Color.FromArgb(99, 180, 250);
                BtnLogin_Click(null, null);
                btnLogin._BackColor = Color.FromArgb(99, 180, 250);
            }
            e.Handled = true;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void BtnLogin_Click(object sender, EventArgs e)
        {
            //校验用户输入的数据
            StringBuilder strb = new StringBuilder();
            // Only the account is trimmed, so spaces inside the password are kept.
            var strUserName = txtAccount.Value.Trim();
            var strPassword = txtPassword.Value;
            // The labels are appended in order, so when both fields are empty the message names
            // both before the suffix.
            if (string.IsNullOrEmpty(strUserName))
                strb.Append("账号");
            if (string.IsNullOrEmpty(strPassword))
                strb.Append("密码");

            if (!string.IsNullOrEmpty(strb.ToString()))
            {
                strb.Append("不能为空");
                using (Messages m = new Messages(strb.ToString()))
                {
                    m.ShowDialog(this);
                }
                // When both fields are empty the password focus runs last and wins.
                if (string.IsNullOrEmpty(strUserName))
                {
                    txtAccount.Focus();
                }
                if (string.IsNullOrEmpty(strPassword) || strPassword == "")
                {
                    txtPassword.Focus();
                }
                return;
            }
            else
            {
                int RemAccount, RemPassword;
                RemAccount = btnAccount.Checked ? 1 : 0;//是否记住账号
                RemPassword = btnPassword.Checked ? 1 : 0;//是否记住密码
                // Account remembered without the password gives "1|0|admin|". The stored password
                // uses the reversible MD5Encrypt, while the request sends EncryptUtil.Md5 of the
                // same text.
                var strVal = string.Format("{0}|{1}|{2}|{3}", RemAccount, RemPassword, RemAccount == 1 ? strUserName : string.Empty,
                     RemPassword == 1 ? EncryptUtil.MD5Encrypt(strPassword) : string.Empty);
                //记住账号密码到配置文件
                FrmLogin.ini.SetValue("Remember", "Key", strVal);

                var bw = new BackgroundWorker();
                bw.WorkerReportsProgress = true;
                bw.WorkerSupportsCancellation = true;
                bw.DoWork += (_o, _e) =>
                {
                    if (_e.Cancel) return;

                    // Raised on the UI thread, the first report finds bar null and shows Loading
                    // modally, owned by this form. Later reports find bar already set.
                    bw.ReportProgress(1);
                    bw.ReportProgress(10, "正在登录中，请稍等...");
                    var _param = new Hashtable
                    {
                        {"username",strUserName },
                        {"password",EncryptUtil.Md5(strPassword) }
                    };

                    //请求后台
                    DbUpdateBLL.Update();
                    var _res = AccountBLL.Login(_param);
                    _e.Result = _res;

                };
                bw.ProgressChanged += (_o, _e) =>
                {
                    if (bar == null)
                    {
                        bar = new Loading(bw);
                        bar.ShowDialog(this);
                    }
                };
                bw.RunWorkerCompleted += (_o, _e) =>
                 {
                     // Only the reference is cleared here; closing the Loading dialog is left to
                     // Loading itself.
                     bar = null;
                     if (_e.Error != null)
                     {
                         using (Messages m = new Messages(_e.Error.Message))
                         {
                             m.ShowDialog(this);
                         }
                         return;
                     }
                     // A result that is null or not a BaseResult ends the handler without any
                     // message.
                     var _res = _e.Result as BaseResult;
                     if (_res == null) return;

                     if (_res.Success)
                     {
                         // The caller learns that login succeeded from DialogResult.OK.
                         DialogResult = DialogResult.OK;
                         Close();
                     }

                     // Only APIInvalid failures send focus back to the account with its text
                     // selected; other failures leave focus where it is.
                     if (!_res.Success && _res.Level == ErrorLevel.APIInvalid)
                     {
                         SendKeys.SendWait("{Tab}");
                         txtAccount.txtText.Focus();
                         txtAccount.txtText.Select(0, txtAccount.Value.Length);
                     }

                 };
                if (!bw.IsBusy)
                    bw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// 自动登录调用
        /// </summary>
        /// <param name="loginModel"></param>
        public BaseResult AutoLoginHandle(AutoLoginModel loginModel)
        {
            var _res = new BaseResult { Success = true };
            txtAccount.Value = loginModel.Usercode;
            StringBuilder strb = new StringBuilder();
            var strUserName = txtAccount.Value.Trim();
            // This password is sent to Login unchanged, whereas the manual path sends the Md5 of
            // the typed text.
            var strPassword = loginModel.Password;
            if (string.IsNullOrEmpty(strUserName))
                strb.Append("账号");
            if (string.IsNullOrEmpty(strPassword))
                strb.Append("密码");

            if (!string.IsNullOrEmpty(strb.ToString()))
            {
                strb.Append("不能为空");
                using (Messages m = new Messages(strb.ToString()))
                {
                    m.ShowDialog(this);
                }
                if (string.IsNullOrEmpty(strUserName))
                {
                    txtAccount.Focus();
                }
                if (string.IsNullOrEmpty(strPassword) || strPassword == "")
                {
                    txtPassword.Focus();
                }
                _res.Message.Clear();
                _res.Message.Add("账号密码异常");
                _res.Success = false;
                return _res;
            }
            var bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += (_o, _e) =>
            {
                if (_e.Cancel) return;

                bw.ReportProgress(1);
                bw.ReportProgress(10, "正在登录中，请稍等...");
                var _param = new Hashtable
                    {
                        {"username",strUserName },
                        {"password",strPassword }
                    };

                //请求后台
                DbUpdateBLL.Update();
                var _ress = AccountBLL.Login(_param);
                _ress.Level = ErrorLevel.APIInvalid;
                _e.Result = _ress;

            };
            bw.ProgressChanged += (_o, _e) =>
            {
                if (bar == null)
                {
                    bar = new Loading(bw);
                    // Unlike the manual path, the dialog has no owner and is centred on the
                    // screen.
                    bar.StartPosition = FormStartPosition.CenterScreen;
                    bar.ShowDialog();
                }
            };
            bw.RunWorkerCompleted += (_o, _e) =>
            {
                bar = null;
                // A worker error is treated like a missing result, so the form stays open and no
                // message is shown.
                var __res = _e.Error == null ? _e.Result as BaseResult : null;
                if (__res != null)
                {
                    if (__res.Success)
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        // On failure the form closes without DialogResult.OK being set.
                        Thread.Sleep(100);
                        Close();
                    }
                }

            };
            if (!bw.IsBusy)
                bw.RunWorkerAsync();

            return _res;
        }
    }
}
