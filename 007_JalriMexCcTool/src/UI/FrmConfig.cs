using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using static JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.Utility;
using JalriMex.DBAPI.IBLL;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
	public class FrmConfig : FrmBase
	{
		/// <summary>
		/// When true and no server is saved, closing offers to quit the whole program instead of
		/// just refusing.
		/// </summary>
		public bool _init = false;

		private IContainer components = null;

		private Panel Main;

		private TextBoxEx txtService;

		private LabelEx btnConfirm;

		private TextBoxEx txtUsername;

		private TextBoxEx txtPassword;

		private TextBoxEx txtCode;

		private LabelEx btnCancel;

		private TitleEx lblTitle;

		public ITb_ShopspBLL Tb_ShopspBLL
		{
			get;
			set;
		}
        /// <summary>
        /// Filled by Autofac property injection; BtnConfirm_Click uses it to ask which platform the
        /// server is.
        /// </summary>
        public ISettingBLL SettingBLL
        {
            get;
            set;
        }
        public FrmConfig()
        {
            this.InitializeComponent();
            // The check reads the saved ini SERVER, not the text box, so the form can only close
            // once a confirm has stored a server or the user agrees to quit.
            base.FormClosing += delegate (object _o, FormClosingEventArgs _e)
            {
                if (_init && string.IsNullOrEmpty(ini.GetValue("PRODUCT", "SERVER")))
                {
                    using (Messages messages = new Messages("确定退出当前程序吗？", false))
                    {
                        if (messages.ShowDialog(this) != DialogResult.OK)
                        {
                            _e.Cancel = true;
                            return;
                        }
                    }
                    // Kill ends the process at once, skipping the normal application shutdown.
                    Process.GetCurrentProcess().Kill();
                }
                else
                {
                    if (string.IsNullOrEmpty(ini.GetValue("PRODUCT", "SERVER")))
                    {
                        using (Messages messages = new Messages("服务器不可为空", true, true))
                        {
                            messages.ShowDialog(this);
                        }
                        _e.Cancel = true;
                    }
                }
            };
        }
		private void FrmApiConfig_Load(object sender, EventArgs e)
		{
			string text = ini.GetValue("PRODUCT", "SERVER");
			if (string.IsNullOrEmpty(text))
			{
				// With no saved server, the field is prefilled from the ApiUrl app setting.
				text = ConfigurationManager.AppSettings["ApiUrl"];
			}
			string value = ini.GetValue("PRODUCT", "USERNAME");
			string value2 = ini.GetValue("PRODUCT", "PASSWORD");
			string text3 = ini.GetValue("PRODUCT", "SHOP");
			this.txtService.Value = (text ?? "");
			string password = string.Empty;
			// The stored password is three random digits followed by the MD5Encrypt output, so
			// those digits are cut off before MD5Decrypt. A value of three characters or fewer
			// leaves the field empty.
			if (!string.IsNullOrWhiteSpace(value2) && value2.Length > 3)
			{
				password = EncryptUtil.MD5Decrypt(value2.Remove(0, 3));
			}
			this.txtPassword.Value = password;
			this.txtUsername.Value = value;
			this.txtCode.Value = text3;
			// These product keys are rewritten on every load, whatever was saved before.
			ini.SetValue("PRODUCT", "NAME", "示例商海赢家");
			ini.SetValue("PRODUCT", "CODE", "CYSHYJ");
			ini.SetValue("PRODUCT", "DBTYPE", "SHYJAPI");
            ini.SetValue("PRODUCT","SCALETYPE","DATABASE");
		}

		private void BtnExit_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private async void BtnConfirm_Click(object sender, EventArgs e)
		{
			string Url = this.txtService.Value;
			string UserName = this.txtUsername.Value;
			string Password = this.txtPassword.Value;
			string Shop = this.txtCode.Value;
			string text;
			if (string.IsNullOrEmpty(Url))
			{
				using (Messages messages = new Messages("服务器不可为空", true, true))
				{
					messages.ShowDialog(this);
					return;
				}
			}
			if(string.IsNullOrEmpty(UserName))
			{
				using(Messages messages=new Messages("用户名不可为空",true,true))
				{
					messages.ShowDialog(this);
					return;
				}
			}
            if (string.IsNullOrEmpty(Password))
            {
                using (Messages messages = new Messages("密码不可为空", true, true))
                {
                    messages.ShowDialog(this);
                    return;
                }
            }
			// A full-width colon in the account is turned into an ASCII colon, e.g. "a：b" becomes
			// "a:b".
			if (UserName.Contains("："))
			{
				UserName = UserName.Replace("：", ":");
			}
			if (!Url.Contains("http"))
			{
				Url = "http://" + Url;
			}
			if (!(await this.CheckUri(Url)))
			{
				using (Messages messages = new Messages("服务器地址不合法", true, true))
				{
					messages.ShowDialog();
					return;
				}
			}
			MaskPanel mask = new MaskPanel(this, 30, true, null);
			await Task.Run(delegate
			{
				// PNAME is cleared before the call, so it ends up LHY only when GetPlatform
				// succeeds and its Data prints as "1".
				PUtil.NAME = PNAME.NORMAL;
				ini.SetValue("PRODUCT", "PNAME", "");
				BaseResult platform = this.SettingBLL.GetPlatform(new Hashtable {
					{ "Url", Url}
				});
				if (platform != null && platform.Success && (platform.Data?.ToString() ?? "") == "1")
				{
					ini.SetValue("PRODUCT", "PNAME",PNAME.LHY.ToString());
				}
			});
			mask.Dispose();
			// Settings are saved after the address check but before the list fetch, so a failed
			// fetch still leaves a stored server and lets the form close.
			ini.SetValue("PRODUCT", "SERVER", Url);
			ini.SetValue("PRODUCT", "USERNAME", UserName);
			ini.SetValue("PRODUCT", "SHOP", Shop);
			text = string.Empty;
            string passwordSecret = null;
			if (!string.IsNullOrEmpty(Password))
			{
				passwordSecret = EncryptUtil.MD5Encrypt(Password);
				// Random.Next(100, 999) yields 100 to 998, always three digits, matching the
				// Remove(0, 3) on load.
				text = string.Format("{0}{1}", new Random().Next(100, 999), passwordSecret);
			}
			ini.SetValue("PRODUCT", "PASSWORD", text);
			mask = new MaskPanel(this, 30, true, null);
			// br is captured by the task below, which may replace it with GetList's result.
			DBAPI.Model.BaseResult br = new DBAPI.Model.BaseResult();
			DBAPI.Model.BaseResult baseResult = await Task.Run((Func<DBAPI.Model.BaseResult>)delegate
			{
				ini.SetValue("PRODUCT", "ID_USER", "");
				ini.SetValue("PRODUCT", "CODE", "CYSHYJ");
				ini.SetValue("PRODUCT", "DBTYPE", "SHYJAPI");
				// DBTYPE is written just above and then read back; the value names the
				// implementation that ReflectUtil.Create builds.
				string value = ini.GetValue("PRODUCT", "DBTYPE");
				if (string.IsNullOrEmpty(value))
				{
					br.Success = false;
					br.Message.Clear();
					br.Message.Add("获取数据失败");
					return br;
				}
				IDBAPIBLL iDBAPIBLL = ReflectUtil.Create<IDBAPIBLL>(value, null, null);
				if (iDBAPIBLL == null)
				{
					br.Success = false;
					br.Message.Clear();
					br.Message.Add("获取数据失败");
					return br;
				}
				br = iDBAPIBLL.GetList();
				// Items are mapped to Tb_Shopsp; if Data holds some other type it is left as it is
				// and the success branch below is skipped.
				List<DBAPI.Model.Items> list = br.Data as List<DBAPI.Model.Items>;
				if (list != null)
				{
					br.Data = EntityUtil.Mapper<Tb_Shopsp, DBAPI.Model.Items>(list);
				}
				List<Tb_Shopsp> list2 = br.Data as List<Tb_Shopsp>;
				// Success and the message are overwritten only for a non-empty list; otherwise
				// GetList's own Success and Message pass through unchanged.
				if (list2 != null && list2.Count > 0)
				{
					br.Success = true;
					br.Message.Clear();
					br.Message.Add(string.Format("{0} {1}", "获取数据成功".ToLang(), list2.Count));
					// br.Success is true here, so STATE is written as null.
					ini.SetValue("PRODUCT", "STATE", br.Success ? null : "Fail");
				}
				return br;
			});
			br = baseResult;
			mask.Dispose();
			using (Messages messages = new Messages(br.Message.FirstOrDefault(), true, true))
			{
				messages.ShowDialog(this);
			}
			if (br.Success)
			{
				// Setting DialogResult closes the modal dialog, which runs the FormClosing check;
				// SERVER is already saved by then.
				base.DialogResult = DialogResult.OK;
			}
		}

		private async Task<bool> CheckUri(string strUri)
		{
			MaskPanel maskPanel = new MaskPanel(this, 30, true, "正在验证".ToLang());
			bool result = await Task.Run(delegate
			{
				try
				{
					WebRequest webRequest = WebRequest.Create(strUri);
					// 3000 ms timeout; any exception from GetResponse, including an HTTP error
					// status, counts as unreachable and is logged.
					webRequest.Timeout = 3000;
					using (webRequest.GetResponse())
					{
						return true;
					}
				}
				catch (Exception ex)
				{
					Log.Info(strUri + "Exception=>" + ex.Message);
					return false;
				}
			});
			maskPanel.Dispose();
			return result;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Esc and Enter are caught here before child controls see them, so Enter confirms even
			// while a text box has focus.
			if (keyData == Keys.Escape)
			{
				BtnExit_Click(null, null);
				return true;
			}
			if (keyData == Keys.Return)
			{
				BtnConfirm_Click(null, null);
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a fixed 660×440 form: four labelled inputs 60 px apart at x=120, close and
		/// confirm buttons at the bottom right, and a 40 px title bar docked on top.
		/// </summary>
		private void InitializeComponent()
		{
			this.Main = new Panel();
			this.txtService = new TextBoxEx();
			this.txtUsername = new TextBoxEx();
			this.txtPassword = new TextBoxEx();
			this.btnCancel = new LabelEx();
			this.txtCode = new TextBoxEx();
			this.btnConfirm = new LabelEx();
			this.lblTitle = new TitleEx();
			this.Main.SuspendLayout();
			base.SuspendLayout();
			this.Main.Controls.Add(this.txtService);
			this.Main.Controls.Add(this.txtUsername);
			this.Main.Controls.Add(this.txtPassword);
			this.Main.Controls.Add(this.btnCancel);
			this.Main.Controls.Add(this.txtCode);
			this.Main.Controls.Add(this.btnConfirm);
			this.Main.Dock = DockStyle.Fill;
			this.Main.Location = new System.Drawing.Point(0, 40);
			this.Main.Name = "Main";
			this.Main.Size = new System.Drawing.Size(660, 400);
			this.Main.TabIndex = 0;
			this.txtService.BackColor = System.Drawing.Color.White;
			this.txtService.Button = false;
			this.txtService.Empty = false;
			this.txtService.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.txtService.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.txtService.Keyboard = false;
			this.txtService.Location = new System.Drawing.Point(120, 75);
			this.txtService.Margin = new Padding(50, 10, 10, 10);
			this.txtService.Name = "txtService";
			this.txtService.PasswordChar = '\0';
			this.txtService.Prompt = "例如：http://192.168.1.221:63350";
			this.txtService.ReadOnly = false;
			this.txtService.Required = false;
			this.txtService.Size = new System.Drawing.Size(430, 34);
			this.txtService.TabIndex = 0;
			this.txtService.Title = "服务器：";
			this.txtService.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtService.TitleWidth = 80;
			this.txtService.Value = "";
			this.txtUsername.BackColor = System.Drawing.Color.White;
			this.txtUsername.Button = false;
			this.txtUsername.Empty = false;
			this.txtUsername.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.txtUsername.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.txtUsername.Keyboard = false;
			this.txtUsername.Location = new System.Drawing.Point(120, 135);
			this.txtUsername.Margin = new Padding(50, 10, 10, 10);
			this.txtUsername.Name = "txtUsername";
			this.txtUsername.PasswordChar = '\0';
			this.txtUsername.Prompt = "请输入";
			this.txtUsername.ReadOnly = false;
			this.txtUsername.Required = false;
			this.txtUsername.Size = new System.Drawing.Size(430, 34);
			this.txtUsername.TabIndex = 1;
			this.txtUsername.Title = "账号：";
			this.txtUsername.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtUsername.TitleWidth = 80;
			this.txtUsername.Value = "";
			this.txtPassword.BackColor = System.Drawing.Color.White;
			this.txtPassword.Button = false;
			this.txtPassword.Empty = false;
			this.txtPassword.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.txtPassword.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.txtPassword.Keyboard = false;
			this.txtPassword.Location = new System.Drawing.Point(120, 195);
			this.txtPassword.Margin = new Padding(50, 10, 10, 10);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '●';
			this.txtPassword.Prompt = "请输入";
			this.txtPassword.ReadOnly = false;
			this.txtPassword.Required = false;
			this.txtPassword.Size = new System.Drawing.Size(430, 34);
			this.txtPassword.TabIndex = 2;
			this.txtPassword.Title = "密码：";
			this.txtPassword.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtPassword.TitleWidth = 80;
			this.txtPassword.Value = "";
			this.btnCancel._BackColor = System.Drawing.Color.Transparent;
			this.btnCancel._Border = 1;
			this.btnCancel._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
			this.btnCancel._Radius = 10;
			this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
			this.btnCancel.Location = new System.Drawing.Point(460, 356);
			this.btnCancel.Margin = new Padding(10);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 34);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "关闭(Esc)";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnCancel.Click += new System.EventHandler(BtnExit_Click);
			this.txtCode.BackColor = System.Drawing.Color.White;
			this.txtCode.Button = false;
			this.txtCode.Empty = false;
			this.txtCode.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.txtCode.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.txtCode.Keyboard = false;
			this.txtCode.Location = new System.Drawing.Point(120, 255);
			this.txtCode.Margin = new Padding(50, 10, 10, 10);
			this.txtCode.Name = "txtCode";
			this.txtCode.PasswordChar = '\0';
			this.txtCode.Prompt = "请输入";
			this.txtCode.ReadOnly = false;
			this.txtCode.Required = false;
			this.txtCode.Size = new System.Drawing.Size(430, 34);
			this.txtCode.TabIndex = 3;
			this.txtCode.Title = "机构编码：";
			this.txtCode.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtCode.TitleWidth = 80;
			this.txtCode.Value = "";
			this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
			this.btnConfirm._Border = 0;
			this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
			this.btnConfirm._Radius = 10;
			this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnConfirm.ForeColor = System.Drawing.Color.White;
			this.btnConfirm.Location = new System.Drawing.Point(560, 356);
			this.btnConfirm.Margin = new Padding(10);
			this.btnConfirm.Name = "btnConfirm";
			this.btnConfirm.Size = new System.Drawing.Size(90, 34);
			this.btnConfirm.TabIndex = 2;
			this.btnConfirm.Text = "确认(Enter)";
			this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnConfirm.Click += new System.EventHandler(BtnConfirm_Click);
			this.lblTitle.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
			this.lblTitle.Dock = DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.lblTitle.Image = null;
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(660, 40);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			base.AutoScaleMode = AutoScaleMode.None;
			base.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(660, 440);
			base.Controls.Add(this.Main);
			base.Controls.Add(this.lblTitle);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmConfig";
			base.ShowIcon = true;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "连接配置";
			base.Load += new System.EventHandler(this.FrmApiConfig_Load);
			this.Main.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
