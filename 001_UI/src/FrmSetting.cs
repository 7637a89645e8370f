/*
 * Shows the POS settings hub. On load it reads shop and local parameters to decide whether the
 * back bar appears and which setting entries exist, then builds a header and one clickable tile
 * per entry inside the flow panel. Clicking a tile first checks the operator's permission,
 * possibly through an authorization dialog. It then opens a modal form or an external tool, or
 * assigns a new page to MainController._FrmSetting, and finally asks the main form to redirect.
 * The click switch matches on each tile's Name, which holds its dictionary key, so keys and case
 * labels must stay identical.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Utility;
using static Model.Enums;
using Model;
using BLL;
using IBLL;
using Autofac;

namespace UI
{
    public partial class FrmSetting : FormBase
    {
        public FrmSetting()
        {
            InitializeComponent();
 
        }

        /// <summary>
        /// Adds the header label, then one 164x58 XPanel with a rounded orange border per
        /// dictionary entry, each holding a label. The FlowLayoutPanel places every added control
        /// after panel_back, so the Location values set here give way to the flow, and the right
        /// and bottom margins make the 18 px gaps.
        /// </summary>
        void BuildControls(string head, Dictionary<string, object> dic)
        {
                Label labelhead = new Label()
                {
                    BackColor = Color.White,
                    Font = new Font("微软雅黑", 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(27, 27, 27),
                    Image = Properties.Resources.set_head,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    Location = new Point(20, 20),
                    Margin = new System.Windows.Forms.Padding(0, 0, 18, 18),
                    Size = new Size(container.Width, 30),
                    TabIndex = 0,
                    Text = "  " + head,
                    TextAlign = ContentAlignment.MiddleLeft,
                };
                container.Controls.Add(labelhead);

                foreach (KeyValuePair<string, object> item in dic)
                {
                    Label label = new Label()
                    {
                        BackColor = Color.Transparent,
                        Dock = DockStyle.Fill,
                        Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(27, 27, 27),
                        Image = LangUtil.Lang != "1" ? null : (Bitmap)item.Value,
                        ImageAlign = ContentAlignment.MiddleLeft,
                        Location = new Point(0, 0),
                        Margin = new System.Windows.Forms.Padding(0),
                        Padding = new System.Windows.Forms.Padding(20, 0, 0, 0),
                        Size = new Size(164, 58),
                        TabIndex = 0,
                        Text = "        " + item.Key,
                        TextAlign = ContentAlignment.MiddleLeft,
                        Name = item.Key
                    };

                    XPanel xPanel = new XPanel()
                    {
                        Location = new Point(20, 68),
                        Margin = new System.Windows.Forms.Padding(0, 0, 18, 18),
                        Size = new Size(164, 58),
                        TabIndex = 0,
                        _Border = 1,
                        _BorderColor = Color.FromArgb(241, 171, 66),
                        _Radius = 8,
                    };
                    xPanel.Controls.Add(label);
                    container.Controls.Add(xPanel);
                    // The handler is attached to the label, not the XPanel; the label docks Fill
                    // so it covers the tile's whole inner area.
                    label.Click += Setfuction_Click;
                }
            
        }

        private void FrmSetting_Load(object sender, EventArgs e)
        {
            // The back bar is shown only when the local layout template is "LsTableBuild" and this
            // shop parameter is "1". Any other value, or no local row (which gives null), leaves
            // it hidden.
            var islsleft = new BLL.Ts_Parm_ShopBLL().Get("pos_auto_hide_leftcolumn");
            string local_layout_template = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "ls_layout_template")?.value;
            if (local_layout_template == "LsTableBuild" && islsleft == "1") {
                panel_back.Visible = true;
            }
            string headTitle = "POS设置";
            Dictionary<string, object> lsDefault = new Dictionary<string, object>()
            {
                {"通用设置",Properties.Resources.set_con_ty},
                {"标签打印",Properties.Resources.set_con_bp},
                {"小票设置",Properties.Resources.set_con_xp},
                {"快捷键设置",Properties.Resources.set_con_kjj},
                {"副屏设置",Properties.Resources.set_con_fp},
                {"硬件设置",Properties.Resources.set_con_yj},
                {"计价秤设置",Properties.Resources.set_con_jjc},
                {"卡读写器",Properties.Resources.set_con_kjj},
                {"人脸验证",Properties.Resources.set_face},
                { "界面设置", Properties.Resources.set_con_ui },
                { "AI秤设置", Properties.Resources.set_con_ui },
            };
            // The language-pack tile is added when the language is anything other than "1", or
            // when the running process is named yposnet_en regardless of language.
            if(Utility.LangUtil.Lang!="1" || System.Diagnostics.Process.GetCurrentProcess().ProcessName=="yposnet_en")
            {
               lsDefault.Add("语言包", Properties.Resources.set_con_lang);
            }
            // The kitchen-print tile is added only when BaseBLL._ScanOrder is "1".
            if (BaseBLL._ScanOrder == "1")
            {
                lsDefault.Add("厨打设置", Properties.Resources.set_con_cd);
            }
            BuildControls(headTitle, lsDefault);
        }

        private void Setfuction_Click(object sender, EventArgs e)
        {
            // Only label senders are handled; any other sender makes the click do nothing.
            if (sender is Label)
            {
                Label self = sender as Label;
                GrantBLL grant = new GrantBLL();
                // The system-settings permission is checked for every tile, except tiles whose
                // trimmed text is "修改密码" or "语言包", which use their own function codes. Trimming is
                // needed because Text starts with padding spaces.
                BmFunction bm = BmFunction.系统设置;
                if (self.Text.Trim() == "修改密码")
                {
                    bm = BmFunction.修改密码;
                }else if (self.Text.Trim() == "语言包"){
                    bm = BmFunction.语言包设置;
                }

                // If the check fails with level 丢弃请求, FrmGrant is opened and the flow continues
                // only when it returns OK. Any other failure shows the first message and stops.
                // Success goes straight on.
                BaseResult baseResult = grant.IsGrant(bm);
                if (!baseResult.Success && baseResult.Level == ErrorLevel.丢弃请求)
                {
                    using (FrmGrant frm = new FrmGrant(bm))
                    {
                        if (frm.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                else if (!baseResult.Success)
                {
                    new Messages(baseResult.Message.FirstOrDefault(), false).ShowDialog();
                    return;
                }
                MainController mainController = new MainController();
                switch (self.Name.Trim())
                {
                    case "通用设置":
                        MainController._FrmSetting = new FrmSettingGeneral();
                        break;
                    case "标签打印":
                        string local_lableprint = new BLL.Ts_LocalBLL().GettUIIni("local_lableprint");
                        // An empty or "0" ini value means the label-print tool form is shown
                        // modally instead of the FrmSettingLabel page.
                        if (string.IsNullOrEmpty(local_lableprint) || local_lableprint == "0")
                        {
                            MainController. FrmLabelPrint_dtk=null;
                         using (Form frmdtk = MainController.FrmLabelPrint_dtk)
                        {
                            int Height = Screen.PrimaryScreen.Bounds.Height;//获取高度
                            int Width = Screen.PrimaryScreen.Bounds.Width;//获取宽度
                            // A 1920x1080 primary screen gives a 1820x980 dialog. The using block
                            // disposes it once closed, and the break skips the FrmSettingLabel
                            // assignment.
                            frmdtk.Size = new Size(Width -100, Height-100);
                                frmdtk.ShowDialog();
                             }
                            break;
                        }
                        MainController._FrmSetting = new FrmSettingLabel();
                        break;
                    case "副屏设置":
                        MainController._FrmSetting = new FrmSettingVicescreen();
                        break;
                    case "界面设置":
                        MainController._FrmSetting = new FrmSettingLayout();
                        break;
                    case "快捷键设置":
                        MainController._FrmSetting = new FrmSettingShortcuts(false);
                        break;
                    case "计价秤设置":
                        MainController._FrmSetting = new FrmSettingScale();
                        break;
                    case "硬件设置":
                        MainController._FrmSetting = new FrmSettingHardware();
                        break;
                    case "人脸验证":
                        MainController._FrmSetting = new FrmSettingHyFace();
                        break;
                    case "小票设置":
                        MainController._FrmSetting = new FrmSettingTicket();
                        break;
                    case "卡读写器":
                        MainController._FrmSetting = new FrmSettingReadCard();
                        break;
                    case "修改密码":
                        MainController._FrmSetting = new FrmSettingPassword();
                        break;
                    case "查看日志":
                        MainController._FrmSetting = new FrmSettingLogs();
                        break;
                    case "关于我们":
                        MainController._FrmSetting = new FrmSettingAbout();
                        break;
                    case "远程协助":
                        // Launches remote.exe from the application base directory instead of
                        // assigning a page, so _FrmSetting keeps whatever value it had.
                        System.Diagnostics.Process process = new System.Diagnostics.Process();
                        System.Diagnostics.ProcessStartInfo startInfo =
                            new System.Diagnostics.ProcessStartInfo(AppDomain.CurrentDomain.BaseDirectory + "remote.exe");
                        startInfo.CreateNoWindow = true;//不显示cmd窗口
                        startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;//程序窗口的状态）
                        process.StartInfo = startInfo;
                        process.Start();
                        break;
                    case "AI秤设置":
                        MainController._FrmSetting = new FrmSettingAIScale();
                        break;
                    case "语言包":
                        MainController._FrmSetting = new FrmSettingLang();
                        break;
                    case "厨打设置":
                        MainController._FrmSetting = new FrmSettingKitchenConfig();
                        break;
                    default:
                        break;

                }
                // This runs after every case, including the label dialog, the remote launch and
                // default, so the redirect happens even when the switch assigned no new page.
                mainController.FrmMain.Redirect(mainController.FrmSetting);
            }

        }

        /// <summary>
        /// The back bar returns to the FrmLs page through the same main-form redirect.
        /// </summary>
        private void btnGoback_Click(object sender, EventArgs e)
        {
            MainController mainController = new MainController();
            mainController.FrmMain.Redirect(mainController.FrmLs);
        }
    }
}
