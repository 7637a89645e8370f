/*
 * Settings page that prepares data files for an AI scale module and hosts that module's settings
 * form inside itself. On load it gathers products with flag_czfs 1 or 2, pairs each with a picture
 * file, and writes items.json and account.json under AI\Data. It then records enable_identify from
 * the AI ini, sets ai_enable to 1, and embeds the form returned by FrmScale.AIBLL.Setting() in the
 * container panel. The back action compares enable_identify with the value recorded at load and
 * refreshes the FrmLs form only if it changed.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Utility;

namespace UI
{
    public class FrmSettingAIScale : FormBase
    {
        private Form frm;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnGoback;
        private System.Windows.Forms.Panel body;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Panel container;
        /// <summary>
        /// Holds enable_identify as read during load, so the back action can detect a change; it
        /// stays "0" if load failed before reading it.
        /// </summary>
        private string _enable_identify = "0";

        public FrmSettingAIScale()
        {
            InitializeComponent();
            this.Name = "FrmSettingAIScale";
        }
        private void btnGoback_Click(object sender, EventArgs e)
        {
            MainController mC = new MainController();
            var iniFile = new IniUtil(PublicUtil.AiSettingIni);
            var _enable_identify1 = iniFile.GetValue("parameter", "enable_identify");
            // The form is refreshed only when the setting changed while this page was open.
            if (_enable_identify!= _enable_identify1)
            {
                if (mC.FrmLs is FrmLs mainFrm)
                {
                    mainFrm.Refresh_Form();
                }

                frm.Hide();
            }
            // A new FrmSetting is assigned before redirecting, so the settings page is rebuilt
            // rather than reused.
            MainController._FrmSetting = new FrmSetting();
            mC.FrmMain.Redirect(mC.FrmSetting);
        }

        private void FrmSettingAIScale_Load(object sender, EventArgs e)
        {
            try
            {
                var hash = new Hashtable { { "___", SCBuild.Text("a.flag_czfs in ('1','2')") } };
                //查询所有地磅商品
                List<Tb_Shopsp_Query> list = new Tb_ShopspBLL().Search(hash);

                var list_shopsp = new List<shopsp_ai_setting>();

                // Stays null when the picture directory is missing; the null-conditional lookup
                // below then finds no picture and picname stays empty.
                System.IO.FileInfo[] files = null;
                var path = PublicUtil.PicPath;
                if (Directory.Exists(path))
                {
                    DirectoryInfo directoryInfo = new DirectoryInfo(path);
                    files = directoryInfo.GetFiles();
                }

                foreach (Tb_Shopsp shopsp in list)
                {
                    // 增加商品与图片对应
                    var filename = "";
                    if (shopsp.flag_czfs == 1 || shopsp.flag_czfs == 2)
                    {
                        // A substring match, so the first file in directory order whose name
                        // contains id_sp anywhere is taken.
                        var file = files?.FirstOrDefault(t => t.Name.Contains(shopsp.id_sp));
                        if (file != null)
                        {
                            filename = file.FullName;
                        }
                        var shopsp1 = new shopsp_ai_setting
                        {
                            id = shopsp.id,
                            mc = shopsp.mc,
                            dj = shopsp.dj_ls,
                            dw = shopsp.dw,
                            barcode = shopsp.barcode,
                            picname = filename,
                        };
                        list_shopsp.Add(shopsp1);
                    }
                }
                string jsonitems = JsonConvert.SerializeObject(list_shopsp);
                JsonUtil.Writejson("AI\\Data\\", "items.json", jsonitems);
                // The account fields come from local key/value rows; a missing key leaves its
                // field null.
                var list1 = new Ts_LocalBLL().Get();
                var account = new ai_account
                {
                    username = LogonModel.user.username,
                    password = LogonModel.user.password,
                    id_cyuser = (list1.FirstOrDefault(a => a.bm == "id_cyuser"))?.value,
                    id_masteruser = (list1.FirstOrDefault(a => a.bm == "id_masteruser"))?.value,
                    id_shop = (list1.FirstOrDefault(a => a.bm == "id_shop"))?.value,
                    id_lszd = (list1.FirstOrDefault(a => a.bm == "id_lszd"))?.value
                };
                string jsonaccount = JsonConvert.SerializeObject(account);
                JsonUtil.Writejson("AI\\Data\\", "account.json", jsonaccount);
                var iniFile = new IniUtil(PublicUtil.AiSettingIni);
                _enable_identify = iniFile.GetValue("parameter", "enable_identify");
                iniFile.SetValue("Parameter", "ai_enable", "1");
                JalriMex.AI.Global.SSOUrl = PublicUtil.SSOUrl;
                frm = FrmScale.AIBLL.Setting();
                container.Controls.Clear();
                frm.Dock = DockStyle.Fill;
                // A Form must stop being top-level before it can be parented inside a panel;
                // WinForms rejects adding a top-level form as a child control.
                frm.TopLevel = false;
                frm.Size = container.Size;
                frm.Parent = container;
                frm.Show();
            }
            catch (Exception exception)
            {
                // Any failure above is only logged, leaving the container empty or partly set up.
                Log.Info("AI设置" + exception.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Header is docked to the top at 50 pixels with the back label and title; body fills the
        /// rest and holds the container that receives the embedded form.
        /// </summary>
        private void InitializeComponent()
        {
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.body = new System.Windows.Forms.Panel();
            this.container = new System.Windows.Forms.Panel();
            this.header = new System.Windows.Forms.Panel();
            this.btnGoback = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.body.SuspendLayout();
            this.header.SuspendLayout();
            this.SuspendLayout();
            // 
            // body
            // 
            this.body.BackColor = System.Drawing.Color.White;
            this.body.Controls.Add(this.container);
            this.body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.body.Location = new System.Drawing.Point(0, 50);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(1266, 718);
            this.body.TabIndex = 0;
            // 
            // container
            // 
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.Location = new System.Drawing.Point(0, 0);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(1266, 718);
            this.container.TabIndex = 0;
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.header.Controls.Add(this.btnGoback);
            this.header.Controls.Add(this.lblTitle);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(1266, 50);
            this.header.TabIndex = 0;
            // 
            // btnGoback
            // 
            this.btnGoback.BackColor = System.Drawing.Color.Transparent;
            this.btnGoback.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnGoback.ForeColor = System.Drawing.Color.White;
            this.btnGoback.Image = global::UI.Properties.Resources.set_back;
            this.btnGoback.Location = new System.Drawing.Point(30, 8);
            this.btnGoback.Name = "btnGoback";
            this.btnGoback.Size = new System.Drawing.Size(65, 34);
            this.btnGoback.TabIndex = 0;
            this.btnGoback.Text = " 返回";
            this.btnGoback.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGoback.Click += new System.EventHandler(this.btnGoback_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(1266, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "AI秤设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmSettingAIScale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1266, 768);
            this.Controls.Add(this.body);
            this.Controls.Add(this.header);
            this.Name = "FrmSettingAIScale";
            this.Text = "AI秤设置";
            this.Load += new System.EventHandler(this.FrmSettingAIScale_Load);
            this.body.ResumeLayout(false);
            this.header.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
