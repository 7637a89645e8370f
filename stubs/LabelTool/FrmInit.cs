// Stand-in for the label-printing tool, a separate program that is not part of this project:
// SSOLogin returns a plain window that names the signed-in account and says the tool is absent; Print prints nothing.
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.Model
{
    /// <summary>
    /// 登录账号（由调用程序传给标签工具）
    /// </summary>
    public class Account
    {
        public string id_user_master { get; set; }
        public string id_shop { get; set; }
        public string id_shop_master { get; set; }
        public string id_user { get; set; }
        public string id_cyuser { get; set; }
        public string mc_user { get; set; }
        public string mc_shop { get; set; }
        public string bm_shop { get; set; }
        public string busin_url { get; set; }
        public string appserviceadress { get; set; }
        public string ticket { get; set; }
        public int flag_industry { get; set; }
        public string username { get; set; }
        public string password { get; set; }
    }
}

namespace JalriMex.UI
{
    /// <summary>
    /// 标签打印工具入口
    /// </summary>
    public class FrmInit
    {
        /// <summary>
        /// 以给定账号登录标签工具，返回其主窗体
        /// </summary>
        public Form SSOLogin(JalriMex.Model.Account account, int flag, int type = 0)
        {
            var frm = new Form { Size = new Size(600, 400), BackColor = Color.White, FormBorderStyle = FormBorderStyle.None };
            frm.Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "标签打印工具未安装\r\n" + account?.mc_shop + " " + account?.mc_user
            });
            return frm;
        }

        /// <summary>
        /// 按商品列表（json）和标签模板名称打印标签：工具未安装，不打印
        /// </summary>
        public void Print(string json, string mc)
        {
        }

        /// <summary>
        /// 按商品、数量、单价、金额打印一张标签（公斤转斤、条码，可带模板名称）：工具未安装，不打印
        /// </summary>
        public void Print(string id_shopsp, decimal sl, decimal dj, decimal je, bool kg_to_jin, string barcode, string mc = "")
        {
        }
    }
}
