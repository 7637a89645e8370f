/*
 * Entry points used when the tool runs inside a host program. SSOLogin saves the host's account to
 * the ini file, sets the product type and theme, and returns the matching main form. FastSend
 * reads the scale configuration and the saved item list, then sends every item to every configured
 * scale. ShowSetting and FrmMamager open modal forms resolved from AutoFac and dispose them after
 * they close.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using static JalriMex.CcTool.Model.Enums;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// 传秤工具作为组件被收银端、后台打开时的入口：单点登录、快速传秤、秤设置、调价传秤
    /// </summary>
    public class FrmInit : Form
    {
        /// <summary>
        /// Resolved when the form is constructed. Because the properties are public, a caller can
        /// replace them before use.
        /// </summary>
        public ISendBLL SendBLL { get; set; } = AutoFac.Resolve<ISendBLL>();
        public ISettingBLL SettingBLL { get; set; } = AutoFac.Resolve<ISettingBLL>();

        private static readonly IniUtil ini = new IniUtil(null);

        /// <summary>
        /// 用宿主程序的账号登录，返回传秤主界面
        /// </summary>
        /// <param name="account">宿主的登录信息</param>
        /// <param name="type">产品类型 PTYPE，宿主中为 DLL</param>
        /// <param name="theme">界面主题 Theme</param>
        public Form SSOLogin(Account account, int type = (int)PTYPE.DLL, int theme = (int)Theme.Default)
        {
            // With a null account, each of these keys is written with null.
            ini.SetValue("REMEMBER", "STOREID", account?.id_shop);
            ini.SetValue("REMEMBER", "ID_MASTERUSER", account?.id_masteruser);
            ini.SetValue("REMEMBER", "ID_USER", account?.id_user);
            ini.SetValue("REMEMBER", "BUSIN_URL", account?.busin_url);
            ini.SetValue("REMEMBER", "TICKET", account?.ticket);
            // The ints are cast to the enums without a range check. The product type then decides
            // which main form comes back: DLL gives FrmMamager, and any other value gives
            // FrmMamager2.
            PUtil.TYPE = (PTYPE)type;
            UIConfig.Theme = (Theme)theme;
            if (PUtil.TYPE == PTYPE.DLL)
                return AutoFac.Resolve<global::JalriMex.CcTool.UI.FrmMamager>();
            return AutoFac.Resolve<FrmMamager2>();
        }

        /// <summary>
        /// 把传秤商品下传到所有已设置的电子秤。没有设置电子秤时 Level 为 Setting，没有传秤商品时为 NoCC
        /// </summary>
        public Task<BaseResult> FastSend()
        {
            // Everything runs on the thread pool, so the caller awaits the result instead of
            // blocking the UI thread.
            return Task.Run(() =>
            {
                var result = new BaseResult();
                // Runs first so that setup is done before the configuration files are read.
                SettingBLL.SetNetPosInitData();
                var ips = File.Exists(DirUtil.IPConfig) ? JsonConvert.DeserializeObject<List<Ts_IpAddress>>(TextUtil.ReadToFile(DirUtil.IPConfig, null)) : null;
                // A missing file, a null result and an empty list all end here with Level Setting,
                // before any items are read.
                if (ips == null || !ips.Any())
                {
                    result.Level = ErrorLevel.Setting;
                    result.Message.Add("请先设置电子秤".ToLang());
                    return result;
                }
                string filePath = DirUtil.ItemsDir + "items_cc.json";
                var items = File.Exists(filePath) ? JsonConvert.DeserializeObject<List<Tb_Shopsp>>(TextUtil.ReadToFile(filePath), false) : null;
                // Checked after the scales, so a run with neither scales nor items reports
                // Setting, not NoCC.
                if (items == null || !items.Any())
                {
                    result.Level = ErrorLevel.NoCC;
                    result.Message.Add("没有传秤商品".ToLang());
                    return result;
                }
                // Sets check on every configured scale, the flag the grid dialogs use for a ticked
                // row. Send's result is then returned as it is.
                ips.ForEach(t => t.check = true);
                return SendBLL.Send(items, ips);
            });
        }

        /// <summary>
        /// 打开电子秤设置
        /// </summary>
        public void ShowSetting(Form owner)
        {
            // The form is disposed when its modal session ends.
            using (var frmSend = AutoFac.Resolve<FrmSend>())
            {
                // The flag and an empty item list are set before ShowDialog, so the form opens
                // with no items to send.
                frmSend._ccgj = true;
                frmSend._list = new List<Tb_Shopsp>();
                frmSend.ShowDialog(owner);
            }
        }

        /// <summary>
        /// 带入商品打开传秤界面（后台调价单传秤）
        /// </summary>
        public void FrmMamager(List<Tb_Shopsp> list, Form owner)
        {
            using (var frm = AutoFac.Resolve<global::JalriMex.CcTool.UI.FrmMamager>())
            {
                // The host's items are set before ShowDialog so the form starts with them.
                frm.ApiShopspList = list;
                frm.ShowDialog(owner);
            }
        }
    }
}
