/*
 * Drives the maximized login window, from layout and shop details through credential checks to
 * first-run data setup. The constructor splits the screen into two panels, fills in shop name,
 * MAC, fingerprint and a first-login hint, and FrmLogin_Shown then applies industry-based theming,
 * a logo file found on disk, focus placement and the saved remember-me choice. Login_Click
 * validates the fields, stores a key in the settings INI and hands SendLoading and RecvLoading to
 * DoWorkAsync, where verification, parameter loading and merchant checks run and the outcome is
 * turned into dialogs, a store re-check or a call to Init. Init closes the form with
 * DialogResult.OK, downloading base data first when no pay or product rows exist yet. The language
 * dropdown writes the chosen id to the INI and restarts the program.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Utility;
using Utility.Controls.Keyboard;

namespace UI
{
    public partial class FrmLogin : FormBase
    {
        public FrmLogin()
        {
            InitializeComponent();

            this.TopMost = false;
            int width = Screen.PrimaryScreen.Bounds.Width;
            int height = Screen.PrimaryScreen.Bounds.Height;
            WindowState = FormWindowState.Maximized;
            // The login panel takes 45% of the screen width and the advert panel takes the rest;
            // on a 1920-pixel screen that is 864 and 1056 pixels, so the login panel is moved to x
            // = 1056 on the right edge.
            int loginBackWidth = Convert.ToInt32(width * 0.45);
            loginBack.Width = loginBackWidth;
            loginBack.Height = height;
            advertBack.Width = width - loginBackWidth;
            advertBack.Height = height;

            loginBack.Location = new Point(advertBack.Width, loginBack.Location.Y);

            // Centres the main input block inside the login panel, using the panel width rather
            // than the full screen width.
            main.Location = new Point((loginBackWidth - main.Width) / 2, (height - main.Height) / 2);

            StartPosition = FormStartPosition.Manual;
            Location = new Point((Screen.PrimaryScreen.Bounds.Width - Width) / 2, (Screen.PrimaryScreen.Bounds.Height - Height) / 2);

            // Prepares the user box's autocomplete, then prefills it with the remembered account
            // name when one is stored.
            RemindUtil.InitAutoCompleteCustomSource(txtUser);
            string remind = RemindUtil.GetRemind();

            if (!string.IsNullOrEmpty(remind))
            {
                txtUser.Text = remind;
            }

            var shop = new Tb_ShopBLL().GetItem();

            var locals = new Ts_LocalBLL().Get();

            string mc_shop = shop?.mc;
            string shopBm = shop?.bm;

            // Falls back to the local key/value table (keys "mc_shop" and "bm") when no shop
            // record or shop name is found, so the labels can still show a name and code.
            if (string.IsNullOrEmpty(mc_shop))
            {
                mc_shop = locals.FirstOrDefault(t => t.bm == "mc_shop")?.value;
                shopBm = locals.FirstOrDefault(t => t.bm == "bm")?.value;
            }

            lblShopName.Text = mc_shop;
            lbl_bm.Text = shopBm;

            // 版本号
            lblVersion.Text = "V2.0.1 " + VersionUtil.LASTVERSION;

            var mac = locals.FirstOrDefault(t => t.bm == "mac")?.value;

            // An empty or missing stored "mac" value is replaced by the address read from the
            // machine, and the "unknown" result becomes a not-networked notice.
            if (mac == "" || mac == null)
            {
                mac = SystemUtil.GetMacLocal();//获取本地mac
            }

            if (mac == "unknown")
            {
                mac = "设备未联网";
            }
            lblmac.Text = LangUtil.GetLanguageText("MAC地址") + ": " + mac;
            lbl_code.Text = LangUtil.GetLanguageText("唯一码") + " : " + FingerPrintHelper.Value();

            try
            {
                var version = "";

                // The version comes from the first user whose id_shop matches the shop code,
                // falling back to the local "version" entry; versions "5" and "10" get the fixed
                // account 0001 in the hint, others get "0" plus the shop code, so shop code 123
                // shows user 0123.
                var tb_User = new Tb_UserBLL().GetAll().FirstOrDefault(a => a.id_shop == shopBm);
                if (tb_User != null)
                {
                    version = tb_User.version.ToString();
                }
                else
                {
                    version = locals.FirstOrDefault(t => t.bm == "version")?.value;
                }

                if (version == "5" || version == "10")
                {
                    txtTips.Text = "首次登录，用户:0001，密码:123456，进入系统后请修改密码";
                }
                else
                {
                    txtTips.Text = "首次登录，用户:0" + shopBm + "，密码:123456，进入系统后请修改密码";
                }
            }
            catch (Exception)
            {
            }
            getlang();
            Text = PublicUtil.productName;
            Text = Text.Tolang();
        }

        /// <summary>
        /// Static, so the remember-me state is shared by every login form in the process and is not
        /// reset when a new form is built.
        /// </summary>
        private static bool remeberme = true;

        private Utility.FrmKeyboardNew frmKeyboard;

        /// <summary>
        /// Image used for the checked remember-me state; FrmLogin_Shown replaces it with the green
        /// variant so later toggles keep the theme.
        /// </summary>
        private Image img_check = Properties.Resources.check_on_blue;

        private AuthenMgrBLL bll = new AuthenMgrBLL();

        private Tb_PayBLL Tb_PayBLL = new Tb_PayBLL();

        private Tb_ShopspBLL Tb_ShopspBLL = new Tb_ShopspBLL();

        /// <summary>
        /// Loaded once when the form is built, keeping only language packs whose flag_state is 1;
        /// xPanel1_Click adds Chinese and English entries when it is empty.
        /// </summary>
        private List<Ts_Langpack> list = new LangPacketBLL().getlist(true).Where(a => a.flag_state == 1).ToList();

        private void lblTips_MouseHover(object sender, EventArgs e)
        {
            txtTips.Visible = true;
        }
        private void lblTips_MouseLeave(object sender, EventArgs e)
        {
            txtTips.Visible = false;
        }

        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lblUser))
            {
                txtUser.Focus();
            }
            else if (sender.Equals(lblPwd))
            {
                txtPwd.Focus();
            }
        }

        /// <summary>
        /// Shows each placeholder label only while its text box is empty, so the label disappears
        /// as soon as one character is typed.
        /// </summary>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtUser))
            {
                lblUser.Visible = txtUser.Text.Length < 1;
            }
            else if (sender.Equals(txtPwd))
            {
                lblPwd.Visible = txtPwd.Text.Length < 1;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter in the user box with no password typed moves to the password box; Enter
            // anywhere else starts a login. The key is still passed to the base handler
            // afterwards.
            if (keyData == Keys.Return)
            {
                if (txtUser.Focused && string.IsNullOrEmpty(txtPwd.Text))
                {
                    txtPwd.Focus();
                }
                else
                {
                    Login_Click(null, null);
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Flips the static flag and its check image, then persists "1" or "0" so FrmLogin_Shown
        /// can restore the choice next time.
        /// </summary>
        private void Remember_Click(object sender, EventArgs e)
        {
            if (remeberme)
            {
                remember.Image = Properties.Resources.check_off;
                remeberme = false;
            }
            else
            {
                remember.Image = img_check;
                remeberme = true;
            }

            IniUtil ini = new IniUtil(PublicUtil.SettingIni);
            ini.SetValue("Remember", "remeberme", remeberme ? "1" : "0");
        }

        private void FrmLogin_Shown(object sender, EventArgs e)
        {
            bool isGreen = true;

            // Only the first user's flag_industry is used; an industry with code "40" keeps the
            // green theme, any other found industry turns it off, and with no users or no match
            // the green theme stays on.
            var tb_Users = new Tb_UserBLL().GetAll();
            if (tb_Users.Count > 0)
            {
                var model = new Tb_IndustryBLL().Get().Where(a => a.id == tb_Users[0].flag_industry.ToString()).FirstOrDefault();
                if (model != null)
                {
                    isGreen = model.bm == "40" ? true : false;
                    var label_txt = model.mc == "便利店" ? LangUtil.GetLanguageText("超市便利") : model.mc;
                    label3.Text = label_txt;
                }
            }
            // Breaks the industry caption after its eleventh character, so a 12-character name is
            // shown on two lines while shorter names are untouched.
            label3.Text = label3.Text.Length < 11 ? label3.Text : label3.Text.Insert(11, "\r\n");
            // The on-screen number pad is built here rather than in the designer and is centred
            // horizontally in the main block at y = 360.
            var keyboardNumericpro = new KeyboardNumericpro(Color.FromArgb(30, 180, 152))
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                BackColor = Color.White,
                Location = new Point((main.Width - 295) / 2, 360),
                Name = "keyboardNumericpro1",
                Size = new Size(295, 252),
                TabIndex = 11,
            };
            main.Controls.Add(keyboardNumericpro);
            if (isGreen)
            {
                advertBack.BackgroundImage = Properties.Resources.login_advert_sx;
                keyboard.Image = Properties.Resources.keyboard_sx;
                // Reassigns img_check as well as the current image, so Remember_Click restores the
                // green check instead of the blue one.
                remember.Image = img_check = Properties.Resources.check_on;
                remember.ForeColor = Color.FromArgb(30, 180, 152);
                label1.BackgroundImage = Properties.Resources.login_logo_sx;
                if (PublicUtil.productName == "超赢领航云")
                {
                    label1.BackgroundImage = Properties.Resources.login_logo_LHX_sx;
                }
                else if (PublicUtil.productName == "商海赢家")
                {
                    label1.BackgroundImage = Properties.Resources.login_logo_CYVIBEX_sx;
                }
                else if (!string.IsNullOrEmpty(LangUtil.Lang) && LangUtil.Lang != "1")
                {
                    label1.BackgroundImage = Properties.Resources.login_logo_en_sx;
                }
            }
            else
            {
                advertBack.BackgroundImage = Properties.Resources.login_advert;
                if (PublicUtil.productName == "超赢领航云")
                {
                    label1.BackgroundImage = Properties.Resources.login_logo_LHX_sx;
                }
                else if (PublicUtil.productName == "商海赢家")
                {
                    label1.BackgroundImage = Properties.Resources.login_logo_CYVIBEX_sx;
                }
                else if (!string.IsNullOrEmpty(LangUtil.Lang) && LangUtil.Lang != "1")
                {
                    label1.BackgroundImage = Properties.Resources.login_logo_en_sx;
                }
            }

            // A login_logo.png under the program's image folder, or a .jpg when no png is read,
            // overrides whichever built-in logo was chosen above.
            string file = AppDomain.CurrentDomain.BaseDirectory + "image\\login_logo";

            // 登录logo
            Image backimg = StreamUtil.ReadImageFile(file + ".png");
            if (backimg == null)
            {
                backimg = StreamUtil.ReadImageFile(file + ".jpg");
            }
            if (backimg != null)
            {
                label1.BackgroundImage = backimg;
            }

            // 设置鼠标光标位置：根据账号和密码设置光标位置
            if (!string.IsNullOrEmpty(txtUser.Text) && string.IsNullOrEmpty(txtPwd.Text))
            {
                txtPwd.Focus();
                txtPwd.Select(txtPwd.MaxLength, 0); // 光标定位到文本最后
            }
            else if (string.IsNullOrEmpty(txtUser.Text) && string.IsNullOrEmpty(txtPwd.Text))
            {
                txtUser.Focus();
                txtUser.Select(txtUser.MaxLength, 0); // 光标定位到文本最后
            }
            else
            {
                Login.Focus();
            }
            // The flag starts true, so one call to the toggle applies a saved "0"; the toggle also
            // writes "0" back to the INI.
            if (new IniUtil(PublicUtil.SettingIni).GetValue("Remember", "remeberme") == "0")
            {
                Remember_Click(null, null);
            }
        }

        private void Keyboard_Click(object sender, EventArgs e)
        {
            // Only one FrmKeyboardNew may be open; if any open form is one, the click does
            // nothing.
            foreach (Form item in Application.OpenForms)
            {
                if (item is FrmKeyboardNew)
                {
                    return;
                }
            }
            frmKeyboard = new Utility.FrmKeyboardNew
            {
                StartPosition = FormStartPosition.Manual
            };
            // Places the keyboard so its bottom-right corner sits at the mouse pointer, then
            // returns focus to this form.
            frmKeyboard.Location = new Point(Control.MousePosition.X - frmKeyboard.Width, Control.MousePosition.Y - frmKeyboard.Height);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            this.Focus();
        }

        private void Close_Click(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        private void Login_Click(object sender, EventArgs e)
        {
            string username = txtUser.Text.Trim();
            string password = txtPwd.Text.Trim();

            StringBuilder msg = new StringBuilder();
            // Builds one message for whichever fields are empty: with both empty the text is
            // "、账号、密码", and removing the first character leaves "账号、密码" before the suffix is
            // added.
            if (string.IsNullOrEmpty(username))
            {
                msg.Append("、账号");
            }
            if (string.IsNullOrEmpty(password))
            {
                msg.Append("、密码");
            }
            if (msg.Length > 0)
            {
                msg.Remove(0, 1);
                msg.Append("不能为空");
                using (Messages messages = new Messages(msg.ToString(), false))
                {
                    messages.ShowDialog();
                    msg.Length = 0;
                }
                return;
            }

            string PasswordMD5 = EncryptUtil.MD5Encrypt(password);

            // The stored key is the user name, a pipe, a random number from 100 to 998 and the MD5
            // of the password, so a user 0001 with draw 537 gives "0001|537" followed by the hash.
            string key = $"{username}|{new Random().Next(100,999)}{PasswordMD5}";

            #region 记住我
            // The user name is remembered only when remember-me is on and this is not a demo
            // login; otherwise the stored "UserName" entry is removed.
            if (remeberme && FoodDemoUtil.IS_DEMO_LOGIN == false)
            {
                RemindUtil.SaveRemind(username);
            }
            else
            {
                RemindUtil.RemoveRemind("UserName");
            }
            #endregion

            var ini = new IniUtil(PublicUtil.SettingIni);
            ini.SetValue("Remember", "Key", key);

            // Shows a working caption on the button; every failure path in RecvLoading sets the
            // caption back before returning.
            Login.Text = LangUtil.GetLanguageText("登录中") + "...";
            btnExit.Focus();
            // SendLoading produces the result that is handed to RecvLoading, so RecvLoading must
            // cope with every result SendLoading can return.
            this.DoWorkAsync(SendLoading, RecvLoading);
            return;

            Model.BaseResult SendLoading(Model.BaseResult br)
            {
                Log.Info("登录账号:" + username);
                Tb_User user = new Tb_User()
                {
                    username = username,
                    password = password
                };

                // Credentials are checked first; a failed check is returned at once and none of
                // the parameter or merchant steps run.
                br = bll.VerifyUser(user, true);
                if (!br.Success)
                {
                    return br;
                }

                try
                {
                    // Loads general, POS, shop and user-function parameters in that order, each
                    // step running only if the one before succeeded.
                    Model.BaseResult parm = new Ts_ParmBLL().GetParm();

                    if (parm.Success)
                    {
                        parm = new Ts_Parm_PosBLL().GetPosParm();
                    }
                    if (parm.Success)
                    {
                        parm = new Ts_Parm_ShopBLL().GetShopParm();
                    }
                    if (parm.Success)
                    {
                        parm = new GrantBLL().GetPosUserFunction();
                    }
                    // A failed merchant check is returned; the later update step is returned early
                    // only when it asks for a new login.
                    br = bll.MsfMerchantCheck();
                    if (!br.Success)
                    {
                        return br;
                    }
                    br = bll.UpdateLszdForApi();
                    if (!br.Success && br.Level == ErrorLevel.重新登录)
                    {
                        return br;
                    }
                }
                catch (Exception ex)
                {
                    Log.Info(ex.Message);
                }
                return br;
            }

            void RecvLoading(Model.BaseResult br)
            {
                if (!br.Success)
                {
                    txtPwd.Focus();
                    Login.Text = LangUtil.GetLanguageText("登 录");

                    // 是否需要强制升级程序
                    if (br.Level == ErrorLevel.提示 || br.Data != null)
                    {
                        using (Messages sugg = new Messages(br.Message.FirstOrDefault(), true, false))
                        {
                            sugg.ShowDialog(this);
                        }
                    }
                    else if (br.Level == ErrorLevel.重新登录)
                    {
                        using (Messages tip = new Messages(br.Message.FirstOrDefault(), true, false))
                        {
                            tip.ShowDialog(this);
                        }
                        Log.Info(br.Message.FirstOrDefault());

                        // When Td_Ls_Jb_1BLL returns a record, the user is told to hand over the
                        // shift and FrmNextshift opens; cancelling it resets the form and stops.
                        var jbmodel = new Td_Ls_Jb_1BLL().GetModel();

                        if (jbmodel != null)
                        {
                            using (Messages tip = new Messages("当前系统未交班,请交班再登录", true, false))
                            {
                                tip.ShowDialog(this);
                                using (FrmNextshift frm = new FrmNextshift(true))
                                {
                                    if (frm.ShowDialog(this) == DialogResult.OK)
                                    {
                                        Log.Info("交班完成");
                                    }
                                    else
                                    {
                                        txtPwd.Focus();
                                        Login.Text = LangUtil.GetLanguageText("登 录");
                                        return;
                                    }
                                }
                            }
                        }

                        // Checked again after the handover form closes, so a record that still
                        // exists stops the flow before the store re-check.
                        if (new Td_Ls_Jb_1BLL().GetModel() != null)
                        {
                            txtPwd.Focus();
                            Login.Text = LangUtil.GetLanguageText("登 录");
                            return;
                        }

                        Log.Info("开始重新验证门店");
                        //重新验证门店
                        br = this.bll.IsVerifyStores("", true);

                        if (!br.Success)
                        {
                            Log.Info(br.Message.FirstOrDefault());
                            using (Messages tip = new Messages(br.Message.FirstOrDefault(), true, false))
                            {
                                tip.ShowDialog(this);
                            }
                        }
                        else
                        {
                            using (Messages tip = new Messages("验证成功,请重新登录", true, false))
                            {
                                tip.ShowDialog(this);
                            }
                        }
                    }
                    else
                    {
                        // Ordinary failures clear the password; messages shorter than 8 characters
                        // use one Messages style and longer or empty ones use the other.
                        txtPwd.Text = string.Empty;
                        var lenth = br.Message.FirstOrDefault();
                        if (!string.IsNullOrEmpty(lenth) && lenth.Length < 8)
                        {
                            using (var msg_ = new Messages(br.Message.FirstOrDefault(), false))
                            {
                                msg_.ShowDialog(this);
                            }
                        }
                        else
                        {
                            using (Messages tip = new Messages(br.Message.FirstOrDefault(), true, false))
                            {
                                tip.ShowDialog(this);
                            }
                        }
                    }
                    return;
                }
                else
                {
                    // successful
                    BLL.ServerMigrationBLL serverMigrationBLL = new BLL.ServerMigrationBLL();

                    // Migration parameters are loaded before the flag is read; a completed
                    // migration that needs a restart offers one, and choosing "否" continues the
                    // login.
                    BLL.ServerMigrationBLL.GetServerMigrationParm();

                    if (BLL.ServerMigrationBLL.server_migration_completed == "1" && serverMigrationBLL.needrestart()) // 服务器迁移任务已完成
                    {
                        using (Messages messages1 = new Messages("服务器迁移任务已完成,是否立即重启?", false, false, "是", "否"))
                        {
                            if (messages1.ShowDialog(this) == DialogResult.OK)
                            {
                                SystemUtil.Restart(null); // 重启程序
                                return;
                            }
                        }
                    }

                    // A hint-level success with a non-empty message requires the user to confirm
                    // with OK; any other answer resets the button and stops the login.
                    if (br.Level == ErrorLevel.提示)
                    {
                        if (!string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                        {
                            using (Messages message = new Messages(br.Message.FirstOrDefault(), false, false))
                            {
                                if (message.ShowDialog(this) != DialogResult.OK)
                                {
                                    txtPwd.Focus();
                                    Login.Text = LangUtil.GetLanguageText("登 录");
                                    return;
                                }
                            }
                        }
                    }

                    if (br.Success && br.Data != null)
                    {
                        // Data is compared case-insensitively: "NotAllowUse" shows the message and
                        // ends the login, while "NeedRemind" only shows it and carries on.
                        if (br.Data.ToString().ToLower() == "NotAllowUse".ToLower())
                        {
                            using (Messages message = new Messages(br.Message.FirstOrDefault(), true, false))
                            {
                                Login.Text = LangUtil.GetLanguageText("登 录");
                                message.ShowDialog(this);
                            }
                            return;
                        }
                        else if (br.Data.ToString().ToLower() == "NeedRemind".ToLower())
                        {
                            using (Messages message = new Messages(br.Message.FirstOrDefault(), true, false))
                            {
                                message.ShowDialog(this);
                            }
                        }
                    }

                    // A non-empty result from VerifyTime blocks the login with its message; only
                    // an empty result records the login date and continues to Init.
                    string time = VerifyTime();
                    if (time != "")
                    {
                        using (Messages tip = new Messages(time, true, false))
                        {
                            tip.ShowDialog();
                            txtPwd.Focus();
                            Login.Text = LangUtil.GetLanguageText("登 录");
                        }
                    }
                    else
                    {
                        ini.SetValue("Remember", "LastLoginTime", DateTime.Now.ToString("yyyy-MM-dd")); // 授权登录时间
                                                                                                         // 系统初始化
                        if (frmKeyboard != null)
                        {
                            frmKeyboard.Close();
                        }
                        Init();
                    }
                }
            }
        }

        private void Init()
        {
            // With any pay or shop product rows present, no setup is needed and the form closes
            // with OK immediately.
            if (Tb_PayBLL.GetCount() > 0 || Tb_ShopspBLL.GetCount() > 0)
            {
                DialogResult = DialogResult.OK;
                return;
            }

            Messages mm = new Messages("初始化中，请稍后...", true);
            // The progress callback opens the waiting dialog when Send reports 3; Recv closes it
            // once the work has finished.
            this.DoWorkAsync(Send, Recv, c =>
            {
                if (c.ProgressPercentage == 3)
                {
                    mm.ShowDialog();
                }
            });


            Model.BaseResult Send(Model.BaseResult br, BackgroundWorker bw)
            {
                bw.ReportProgress(3);
                var sysbll = new Ts_LocalBLL();
                // Adds the local "downsppic" = "1" entry before the full "all" command runs.
                sysbll.Add(new Ts_Local { bm = "downsppic", value = "1" });
                new JalriMex.EDI.BLL.MainController().Command("all", "", "");
                // Success is set unconditionally once the command returns, so the failure branch
                // in Recv is reached only if br arrives there already unsuccessful.
                br.Success = true;
                return br;
            }

            void Recv(Model.BaseResult br)
            {
                mm.Close();
                if (!br.Success)
                {
                    using (var message = new Messages("初始化失败", false))
                    {
                        message.ShowDialog();
                    }
                    return;
                }
                DialogResult = DialogResult.OK;
            }
        }

        private string VerifyTime()
        {
            string msg = string.Empty;
            // 授权有效日期
            string frm = "yyyy-MM-dd";
            // A missing "date_now" value converts to DateTime.MinValue, which lies in the past and
            // raises no message.
            var time = new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "date_now")?.value;
            DateTime TimeEnd = Convert.ToDateTime(time);
            // Days counts whole days only: a stored date two days ahead gives 2 and a warning,
            // while one twelve hours ahead gives 0 and passes.
            if (TimeEnd.Subtract(DateTime.Now).Days > 0)
            {
                msg = $"{"您软件注册日期：" + TimeEnd.ToString(frm) + "\r       "}" +
                    $"{"超过当前的电脑日期：" + DateTime.Now.ToString(frm) + "\r"}" +
                    $"{"请修改电脑日期                         "}";
            }
            return msg;
        }

        private void label2_DoubleClick(object sender, EventArgs e)
        {
            using (Messages sugg = new Messages("清除计价秤设置", false, false, "是", "否"))
            {
                if (sugg.ShowDialog(this) == DialogResult.OK)
                {
                    if (new Ts_LocalBLL().ClearJJC())
                    {
                        using (Messages messages = new Messages("清除成功", false))
                        {
                            messages.ShowDialog();
                        }
                    }
                }
            }
        }

        private void getlang()
        {
            try
            {
                // The language panel is shown for any language other than "1" or when the process
                // name is the English one.
                if (LangUtil.Lang != "1" || Process.GetCurrentProcess().ProcessName == "yposnet_en")
                {
                    xPanel1.Visible = true;
                }
                // Under the English process with language "3" or "lang", the English pack is
                // looked up and, if its xlsx exists in the Files folder, its id is saved and the
                // program restarts.
                if (LangUtil.Lang == "3" || LangUtil.Lang == "lang")
                {
                    if (Process.GetCurrentProcess().ProcessName == "yposnet_en")
                    {
                        var model = new LangPacketBLL().getlocallang(new { name = "English" });
                        var LocalXlsx = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files") + "\\" + model?.id + ".xlsx";
                        if (model != null && System.IO.File.Exists(LocalXlsx))
                        {
                            IniUtil ini = new IniUtil(PublicUtil.SettingIni);
                            ini.SetValue("Remember", "Lang", model.id); // 选择的语言
                            SystemUtil.Restart();
                        }
                    }
                }
                // Uses the name of the matching active pack, falling back to fixed Chinese or
                // English text for the built-in ids; any error is only logged.
                var item = list.FirstOrDefault(a => a.id == LangUtil.Lang);
                if (item != null)
                {
                    lbl_select_lang.Text = item.name;
                }
                else if (LangUtil.Lang == "1")
                {
                    lbl_select_lang.Text = "中文";
                }
                else if (LangUtil.Lang == "3" || LangUtil.Lang == "lang")
                {
                    lbl_select_lang.Text = "English";
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }

        }

        private void xPanel1_Click(object sender, EventArgs e)
        {
            // The dropdown items are built on the first open only; later clicks just toggle
            // visibility.
            if (xPanel2.Controls.Count == 0)
            {
                if (list.Count == 0)
                {
                    list.Add(new Ts_Langpack() { name = "中文", id = "1" });
                    list.Add(new Ts_Langpack() { name = "English", id = "3" });
                }
                foreach (var item in list)
                {
                    // Each language becomes a clickable label holding the language id in Tag,
                    // followed by a one-pixel white divider.
                    System.Windows.Forms.Label lbl_item_zw = new System.Windows.Forms.Label
                    { BackColor = System.Drawing.Color.FromArgb(43, 131, 112), AutoSize = false, Size = new System.Drawing.Size(this.xPanel2.Width - 9, 25), ForeColor = System.Drawing.Color.White, Font = new System.Drawing.Font("微软雅黑", 16F, GraphicsUnit.Pixel), Text = item.name, Tag = item.id };
                    System.Windows.Forms.Label lbl_down_line = new System.Windows.Forms.Label
                    { BackColor = System.Drawing.Color.White, AutoSize = false, Size = new System.Drawing.Size(this.xPanel2.Width - 9, 1) };
                    this.xPanel2.Controls.Add(lbl_item_zw);
                    this.xPanel2.Controls.Add(lbl_down_line);
                    lbl_item_zw.Click += new System.EventHandler(this.lbl_item_zw_Click);
                }
                // Places the dropdown just above the language panel, 5 pixels clear of it.
                this.xPanel2.Location = new System.Drawing.Point(this.xPanel1.Location.X, this.xPanel1.Location.Y - xPanel2.Height - 5);
            }
            xPanel2.Visible = !xPanel2.Visible;
            if (xPanel2.Visible)
            {
                this.lbl_icon_jt.Image = global::UI.Properties.Resources.icon_down;
            }
            else
            {
                this.lbl_icon_jt.Image = global::UI.Properties.Resources.icon_up;
            }
        }

        private void lbl_item_zw_Click(object sender, EventArgs e)
        {
            // Calling the toggle first closes the dropdown before the choice is handled.
            this.xPanel1_Click(null, null);
            Control c = sender as Control;
            var txt = c.Text;
            var lang = c.Tag;

            // Picking the current language does nothing; any other id is confirmed, saved to the
            // INI and applied by restarting.
            if (LangUtil.Lang != lang.ToString())
            {
                using (Messages sugg = new Messages("确定更改语言为" + txt + "吗？", false, false, "确定", "取消"))
                {
                    if (sugg.ShowDialog(this) == DialogResult.OK)
                    {
                        IniUtil ini = new IniUtil(PublicUtil.SettingIni);
                        ini.SetValue("Remember", "Lang", lang.ToString()); // 选择的语言
                        SystemUtil.Restart();
                    }
                }
            }
        }
    }
}
