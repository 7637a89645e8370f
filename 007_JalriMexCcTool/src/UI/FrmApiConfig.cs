/*
 * Lets the user edit server, user name, password and shop code, loads and saves them in the
 * "Product" section of the ini settings, then tests the connection by fetching the item list in
 * the background. Load fills the fields, decoding the stored password, and rewrites fixed product
 * keys. Confirm validates the fields, saves them and starts a BackgroundWorker. The worker gets
 * items through an implementation created by ReflectUtil, replaces the local item table, and hands
 * a success flag and message to the completion handler. That handler records "State" and closes
 * the form with OK on success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JalriMex.CcTool.BLL;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;

namespace JalriMex.CcTool.UI
{
    public partial class FrmApiConfig : FrmBase
    {
        /// <summary>
        /// Progress dialog, created on the first progress report and reset to null on completion so
        /// each run opens a new one.
        /// </summary>
        private FrmProgress bar;

        /// <summary>
        /// Used by the worker to empty and refill the local item table after a successful fetch.
        /// </summary>
        public ITb_ShopspBLL Tb_ShopspBLL = new Tb_ShopspBLL();

        public FrmApiConfig()
        {
            InitializeComponent();
        }

        private void FrmApiConfig_Load(object sender, EventArgs e)
        {
            string Service = ini.GetValue("Product", "Server");
            string Username = ini.GetValue("Product", "UserName");
            string Password = ini.GetValue("Product", "Password");
            string Code = ini.GetValue("Product", "Shop");

            txtService.Value = Service;

            string pwd = string.Empty;
            // The stored password is three random digits followed by the encrypted text, so the
            // first three characters are stripped before decrypting; blank values or values of
            // three characters or fewer show an empty field.
            if (!string.IsNullOrWhiteSpace(Password) && Password.Length > 3)
            {
                pwd = EncryptUtil.MD5Decrypt(Password.Remove(0, 3));
            }
            txtPassword.Value = pwd;
            txtUsername.Value = Username;
            txtCode.Value = Code;

            // These keys are rewritten every time the form opens, whether or not the user
            // confirms.
            ini.SetValue("Product", "Name", "示例零售管理");
            ini.SetValue("Product", "Code", "cyshyj");
            ini.SetValue("Product", "DbType", "cyshyj");
            ini.SetValue("Product", "ScaleType", "Database");
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            string Service = txtService.Value;
            string Username = txtUsername.Value;
            string Password = txtPassword.Value;
            string Code = txtCode.Value;

            // The first empty field shows a modal message and returns before anything is saved;
            // the shop code is not required.
            if (string.IsNullOrEmpty(Service))
            {
                using (Messages tips = new Messages("服务器不可为空", true, true))
                {
                    tips.ShowDialog(this);
                }
                return;
            }

            if (string.IsNullOrEmpty(Username))
            {
                using (Messages tips = new Messages("用户名不可为空", true, true))
                {
                    tips.ShowDialog(this);
                }
                return;
            }

            if (string.IsNullOrEmpty(Password))
            {
                using (Messages tips = new Messages("密码不可为空", true, true))
                {
                    tips.ShowDialog(this);
                }
                return;
            }

            // Settings are saved before the connection attempt, so they persist even if the fetch
            // fails.
            ini.SetValue("Product", "Server", Service);
            ini.SetValue("Product", "UserName", Username);
            ini.SetValue("Product", "Shop", Code);
            
            string encryptPassword = string.Empty;
            if (!string.IsNullOrEmpty(Password))
            {
                string pwd = EncryptUtil.MD5Encrypt(Password);
                // Random.Next(100, 999) returns 100 to 998, always three digits, which matches the
                // Remove(0, 3) in the Load handler.
                encryptPassword = $"{new Random().Next(100, 999)}{pwd}";
            }
            ini.SetValue("Product", "Password", encryptPassword);

            if (bar != null)
            {
                bar = null;
            }

            BackgroundWorker bw = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            bw.DoWork += new DoWorkEventHandler(delegate (object _o, DoWorkEventArgs _e)
            {
                if (_e.Cancel)
                {
                    return;
                }
                // The first report makes ProgressChanged create FrmProgress with this worker and
                // show it modally.
                bw.ReportProgress(1);
                bw.ReportProgress(10, "正在连接，请稍等...");

                BaseResult br = new BaseResult { Success = false, Message = new List<string> { "连接失败" } };

                string type = "cyshyj";
                ini.SetValue("Product", "Code", type);

                // The implementation is chosen from the type key and the "Tb_Shopsp_" prefix.
                IGetItemBaseBLL getItemBaseBLL = ReflectUtil.Create<IGetItemBaseBLL>(type, "Tb_Shopsp_");

                br = getItemBaseBLL.GetList();
                List<Tb_Shopsp> sps = br.Data as List<Tb_Shopsp>;
                // The result stays a failure with the default message unless a non-empty list
                // comes back; on success the table is deleted, then refilled from a second GetList
                // call, and the count comes from the first list.
                if (sps != null && sps.Count > 0)
                {
                    br = getItemBaseBLL.GetList();
                    if (br.Data is List<Tb_Shopsp> cps)
                    {
                        Tb_ShopspBLL.Delete();
                        Tb_ShopspBLL.AddRang(cps, true);
                    }

                    br.Success = true;
                    br.Message.Clear();
                    br.Message.Add($"获取数据成功{sps.Count}条");
                }
                _e.Result = new Tuple<bool, string>(br.Success, br.Message.FirstOrDefault());
            });
            bw.ProgressChanged += new ProgressChangedEventHandler(delegate (object _o, ProgressChangedEventArgs _e)
            {
                if (bar == null)
                {
                    bar = new FrmProgress(bw);
                    bar.ShowDialog(this);
                }
            });
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(delegate (object _o, RunWorkerCompletedEventArgs _e)
            {
                bar = null;
                // An exception thrown in DoWork arrives here as Error; State is set to "Fail" and
                // the form stays open.
                if (_e.Error != null)
                {
                    ini.SetValue("Product", "State", "Fail");
                    return;
                }
                if (_e.Result is Tuple<bool, string> result)
                {
                    // Success writes null to State and sets DialogResult to OK, which closes the
                    // form; failure writes "Fail".
                    ini.SetValue("Product", "State", result.Item1 ? null : "Fail");
                    if (result.Item1)
                    {
                        DialogResult = DialogResult.OK;
                    }
                }
            });
            // Guards against starting the worker while it is still running.
            if (!bw.IsBusy)
            {
                bw.RunWorkerAsync();
            }
        }
    }
}
