/*
 * Fills the about screen on load with the product name from app settings, the version pair, and
 * the logged-in shop and cashier. The back button replaces the static settings form with a new one
 * and redirects the main form to it.
 */
using System;
using System.Configuration;
using Utility;

namespace UI
{
    /// <summary>
    /// 关于我们：产品名称、版本、门店和当前用户
    /// </summary>
    public partial class FrmSettingAbout : FormBase
    {
        public FrmSettingAbout()
        {
            InitializeComponent();
            this.Name = "FrmSetting";
        }

        private void FrmSettingAbout_Load(object sender, EventArgs e)
        {
            lbl_product.Text = ConfigurationManager.AppSettings["productName"];
            lbl_version.Text = "版本号：".Tolang() + VersionUtil.VERSION + " (" + VersionUtil.LASTVERSION + ")";
            // If the shop or the user is null, the label shows only its prefix.
            lbl_shop.Text = "门店：".Tolang() + LogonModel.shop?.mc;
            lbl_user.Text = "收银员：".Tolang() + LogonModel.user?.name;
        }

        private void btnGoback_Click(object sender, EventArgs e)
        {
            var main = new MainController();
            // A new FrmSetting is stored in the static field before the redirect, so the settings
            // screen is shown freshly built.
            MainController._FrmSetting = new FrmSetting();
            main.FrmMain.Redirect(main.FrmSetting);
        }
    }
}
