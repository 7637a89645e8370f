/*
 * Takes a back-end server address, normalizes it and checks it against the server on a background
 * task. Only after that check does it save the address and product settings to the app config and
 * an INI file, and close with OK. The constructor's url, when not empty, is filled in and
 * submitted on Load without user input. The two DoWorkAsync callbacks share the captured address
 * and productName: the first may change productName, and the second writes it out.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmInsertAdderss : FormBase
    {
        public string _url = string.Empty;
        public FrmInsertAdderss(string url)
        {
            InitializeComponent();
            this._url = url;
        }
        private void FrmInsertAdderss_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        private void Close_Click(object sender, EventArgs e)
        {
            // Ends the whole process, not just this dialog, so closing here stops the application.
            Environment.Exit(0);
        }
        private void FrmInsertAdderss_Load(object sender, EventArgs e)
        {
            if(!string.IsNullOrEmpty(_url))
            {
                this.txtAccount.Text = _url;
                // Submits on load with null sender and args; the save handler does not read
                // either.
                btnSave_Click(null,null);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtAccount.Text.Trim() == "")
            {
                return;
            }
            string adderss = txtAccount.Text.Trim();

            if (!adderss.ToLower().Contains("http"))
            {
                adderss = "http://" + adderss;
            }
            if (adderss.Contains("："))
            {
                adderss = adderss.Replace("：", ":");
            }
            string productName = "商海赢家";
            this.DoWorkAsync(br => {
                
                br= new SytemDateBLL().TestService(adderss);
                if (!br.Success)
                {
                    return br;
                }
                // Runs only after TestService succeeds. A platform check returning Data "1"
                // switches the product name that the second callback saves.
                var iPlatform = new AuthenMgrBLL().IsPlatform(adderss);
                if (iPlatform.Success && iPlatform.Data?.ToString() == "1")
                {
                    productName = "超赢领航云";
                }
                return br;
            }, br=> {
                
                if (br.Message.Count==0)
                {
                    using (Messages msg = new Messages("连接服务器失败,请检查输入地址！", true))
                    {
                        msg.ShowDialog();
                    }
                }
                else
                {
                    //赋值AppSettings  
                    Configuration xe = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    // Each key is removed before it is added, so the saved config holds just the
                    // value written here.
                    xe.AppSettings.Settings.Remove("SSOUrl");
                    xe.AppSettings.Settings.Add("SSOUrl", adderss);
                    xe.AppSettings.Settings.Remove("ProductCode");
                    xe.AppSettings.Settings.Add("ProductCode", "SHYJPOS");
                    xe.AppSettings.Settings.Remove("productName");
                    xe.AppSettings.Settings.Add("productName", productName);
                    xe.Save();

                    IniUtil ini = new IniUtil(PublicUtil.SettingIni);
                    ini.SetValue("config", "SSOUrl", adderss);

                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            },true);
        }
    }
}
