/*
 * Wires the main window's navigation bar: it attaches click handlers to the back-office button and
 * to the menu labels, then switches the body panel to the chosen form. A menu click maps the
 * label's Name to a permission check, finds the matching FormBase through a property of
 * MainController with the same name, and shows it through Redirect. It then updates the
 * online-order badge and reloads that form's data in RefreshForm. The back-office button saves the
 * user's ERP-or-web choice and either runs a local executable with login arguments or opens a
 * single sign-on URL in the browser.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UI;
using Utility;

namespace UI
{
    public class NavigationBar
    {
        /// <summary>
        /// Searched by control name for the back-office button, the menu FlowLayoutPanel and the
        /// order badge; the menu handlers exist only after BindEvent has run.
        /// </summary>
        public Panel _NavigationBarPanle { get; set; }
        /// <summary>
        /// Host for the shown forms and owner of the permission dialogs; Redirect casts its Parent
        /// to FrmMain, so it must sit directly on that form.
        /// </summary>
        public Panel _MainBodyPanle { get; set; }

        /// <summary>
        /// One instance is shared by every permission check made from the menu handlers.
        /// </summary>
        private GrantBLL grantBLL = new GrantBLL();

        public NavigationBar(Panel NavigationBarPanle, Panel MainBodyPanle)
        {
            _NavigationBarPanle = NavigationBarPanle;
            _MainBodyPanle = MainBodyPanle;
        }

        /// <summary>
        /// Call this once after both panels are built, because each call adds another handler to
        /// the same controls.
        /// </summary>
        public void BindEvent()
        {
            #region 启用后台

            var barbtnOpenManage = _NavigationBarPanle.Controls.Find("btnOpenWeb", true).FirstOrDefault();
            if (barbtnOpenManage != null)
            {
                // Every failure inside the handler is logged at Info level and swallowed, so the
                // user gets no message box.
                barbtnOpenManage.Click += (sender, e) =>
                {
                    
                    try
                    {
                        var openType = "";
                        // OK means launch the desktop ERP and Cancel means use the web back
                        // office; either choice is saved under the "openmanag" key. Any other
                        // result, such as closing the dialog, exits without launching anything.
                        using(MessagesOpenMange frmMessagesOpenMange = new MessagesOpenMange())
                        {
                            var dialogResult = frmMessagesOpenMange.ShowDialog(_NavigationBarPanle);
                            if (dialogResult == DialogResult.OK)
                            {
                                openType = "erp";
                                new Ts_LocalBLL().SaveUIIni(new Model.Ts_Local() { bm = "openmanag", value = openType });
                            }
                            else if (dialogResult == DialogResult.Cancel)
                            {
                                openType = "web";
                                new Ts_LocalBLL().SaveUIIni(new Model.Ts_Local() { bm = "openmanag", value = openType });
                            }
                            else
                            {
                                return;
                            }
                        }

                        var userInfo = string.Empty;
                        var erpPath = string.Empty;
                        // Used as a breakable block rather than a real loop, since every path ends
                        // in break and the body runs at most once.
                        while (openType == "erp")
                        {
                            var agruments = string.Empty;

                            // A master user passes only their own username; anyone else is sent as
                            // "admin:user", where admin is the username of the record with id 1.
                            // If that record is missing, the user part is left empty.
                            if (LogonModel.user.flag_master == 1)
                            {
                                agruments = LogonModel.user.username;
                            }
                            else
                            {
                                var UserAdminModel = new Tb_UserBLL().GetItem(new { id = 1 });
                                if (UserAdminModel != null)
                                {
                                    agruments = $"{UserAdminModel.username}:{LogonModel.user.username}";
                                }
                            }
                            // The password is passed on the command line as plain text inside a
                            // brace-wrapped, single-quoted key/value string; a username or
                            // password containing a single quote would break that format.
                            // 整体加双引号：Windows 与 Mono 都把它当作一个参数并保留其中的单引号
                            userInfo = $@" ""{{Usercode:'{agruments}',Password:'{LogonModel.user.password}'}}""";

                            var installPath = AppDomain.CurrentDomain.BaseDirectory + @"\ERPInstall\JalriMex.ERP.Install.exe";
                            // Lookup order is the saved "erppath" setting if present, otherwise a
                            // fixed default path, then the installer under the application folder.
                            erpPath = @"D:\JALRIMEX_ERP\JalriMex.ERP.exe";
                            var erpInstallPath = new Ts_LocalBLL().GettUIIni("erppath");
                            if (!string.IsNullOrEmpty(erpInstallPath))
                            {
                                Log.Info("打开后台 - Erp安装目录更换  " + erpInstallPath);
                                erpPath = erpInstallPath;
                            }
                            if (File.Exists(erpPath))
                            {
                                break;
                            }

                            Log.Info("打开后台 - Erp安装目录不存在  " + erpPath);
                            erpPath = installPath;
                            if (File.Exists(erpPath))
                            {
                                break;
                            }

                            Log.Info("打开后台 - Erp安装包不存在  " + erpPath);

                            // With neither executable found, clearing openType sends control to
                            // the web branch, so the ERP choice falls back to the browser.
                            openType = "";
                            break;
                        }

                        if (openType == "erp")
                        {
                            SystemUtil.RunEXE(erpPath, userInfo);
                        }
                        else
                        {
                            // The configured SSO URL is the fallback; it is replaced only when
                            // account_login succeeds and its Data renders as a string.
                            var url = PublicUtil.SSOUrl;
                            _MainBodyPanle.DoWorkAsync(
                            func: (BaseResult br) =>
                            {
                                #region SSO

                                br = new AuthenMgrBLL().account_login();
                                #endregion

                                return br;
                            },
                            act: br =>
                            {
                                #region ERP跳转

                                if (br.Success)
                                {
                                    url = ((dynamic)br.Data)?.ToString();
                                }
                                #endregion

                                SystemUtil.OpenBrowserUrl(url);
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Info("打开后台 - " + ex.Message);
                    }
                    
                };
            }
            #endregion

            // The first FlowLayoutPanel in the bar is taken to be the menu strip, and only its
            // direct Label children are treated as menus.
            var flpMenus = _NavigationBarPanle.Controls.Find<FlowLayoutPanel>(true).FirstOrDefault();

            for (int i = 0; i < flpMenus.Controls.Count; i++)
            {
                if (flpMenus.Controls[i] is Label menus)
                {
                    menus.MouseDown += (sender, e) =>
                    {
                        Menus_MouseDown(sender, e);
                    };

                    // Child labels placed on a menu, such as its icon or caption, route to the
                    // same handler so clicks on them also open the menu.
                    foreach (Label childMenus in menus.Controls.Find<Label>(false))
                    {
                        childMenus.MouseDown += (sender, e) =>
                        {
                            Menus_MouseDown(sender, e);
                        };
                    }

                    //消息点击
                    if (menus.Name.ToUpper() == "FRMORDERLIST")
                    {
                        // On the order-list menu, the first nested label found is treated as the
                        // message badge and gets a separate handler.
                        menus.Controls.Find<Label>(true).FirstOrDefault().MouseDown += (sender, e) =>
                        {
                            Tips_MouseDown(sender, e);
                        };
                    }
                }
            }
        }

        /// <summary>
        /// 跳转页面
        /// </summary>
        /// <param name="frmFrame"></param>
        public void Redirect(FormBase frmFrame)
        {
            try
            {
                (_MainBodyPanle.Parent as FrmMain).ShowForm(_MainBodyPanle, frmFrame);

                //菜单背景
                var label = _NavigationBarPanle.Controls.Find<FlowLayoutPanel>(true).FirstOrDefault().Controls.Find<Label>(true).FirstOrDefault(t => t.BackColor == ColorTranslator.FromHtml("#207C5A"));
                if (label != null)
                {
                    label.BackColor = Color.FromArgb(30, 180, 151);
                }

                // The table cashier form has no menu of its own, so FrmLsTable lights up the FrmLs
                // menu; every other form is matched by its Name.
                var control = _NavigationBarPanle.Controls.Find<FlowLayoutPanel>(true).FirstOrDefault().Controls.Find(frmFrame.Name == "FrmLsTable" ? "FrmLs" : frmFrame.Name, true).FirstOrDefault();
                if (control != null)
                {
                    control.BackColor = ColorTranslator.FromHtml("#207C5A");
                }
            }
            catch (Exception ex)
            {
                Log.Error("FrmMain.Redirect" + ex.Message + ex.StackTrace);
            }
        }

        #region Event
        /// <summary>
        /// Clicking the badge builds a throwaway Label carrying the order-list form's Name and
        /// Text, so Menus_MouseDown handles it like a click on the order menu.
        /// </summary>
        private void Tips_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is Label label)
            {
                MainController oMainController = new MainController();
                Label oLabel = new Label() { Name = oMainController.FrmOrderList.Name, Text = oMainController.FrmOrderList.Text };
                Menus_MouseDown(oLabel, e);
            }
        }

        /// <summary>
        /// 菜单控件点击后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Menus_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is Label label)
            {
                #region 模块权限控制

                var bmFunction = (BmFunction)0;
                // Only the member-list menu is gated; the order list and every unlisted name keep
                // 0 and skip the check.
                switch (label.Name.ToUpper())
                {
                    case "FRMMEMBERLIST":
                        bmFunction = BmFunction.后台_365_会员;
                        break;
                    case "FRMORDERLIST":
                        break;
                }

                if (bmFunction != 0)
                {
                    var modelResult = grantBLL.IsGrant(bmFunction);
                    // A plain NotGrant failure lets a user with rights approve through FrmGrant,
                    // and navigation continues only on OK. Any other failure shows its first
                    // message and stops.
                    if (!modelResult.Success && modelResult.Level == ErrorLevel.NotGrant)
                    {
                        using (FrmGrant frmGrant = new FrmGrant(bmFunction))
                        {
                            if (frmGrant.ShowDialog(_MainBodyPanle) != DialogResult.OK)
                            {
                                return;
                            }
                        }
                    }
                    else if (!modelResult.Success)
                    {
                        var frmMesssage = new Messages(message: modelResult.Message.FirstOrDefault());
                        frmMesssage.ShowDialog();
                        return;
                    }
                }

                #endregion

                //获取属性，查找属性内容
                MainController oMainController = new MainController();
                // Reflection matches the label's Name to a MainController property name, ignoring
                // case; a missing property or a value that is not a FormBase ends the click
                // silently.
                var item = oMainController.GetType().GetProperties().FirstOrDefault(t => t.Name.ToUpper() == label.Name.ToUpper())
                    ?.GetValue(oMainController, null) as FormBase;

                if (item == null)
                {
                    return;
                }
                Log.Info("打开" + label.Text + "页面");
                Redirect(item);

                var control = _NavigationBarPanle.Controls.Find<FlowLayoutPanel>(true).FirstOrDefault().Controls.Find("TIPS_ONLINE_ORDER", true).FirstOrDefault();

                if (control != null)
                {
                    // Entering the order list hides the pending-order badge; on any other menu it
                    // shows again unless its text is "0".
                    if (label.Name.ToUpper() == "FRMORDERLIST")
                    {
                        control.Visible = false;
                    }
                    else
                    {
                        control.Visible = control.Text != "0";
                    }
                }
                // Data is reloaded on every navigation, not only on first show, so switching back
                // to a form shows current data.
                RefreshForm(item);

            }
        }

        /// <summary>
        /// 跳转时页面刷新
        /// </summary>
        /// <param name="item"></param>
        private void RefreshForm(FormBase item)
        {
            try
            {
                Log.Info("刷新" + item.Text + "页面");
                //收银
                if (item as FrmLs is FrmLs oFrmLs)
                {
                    oFrmLs.Refresh_Form();
                    oFrmLs.BindGoods();
                }
                if (!(item is FrmLsTable))
                {
                    if (item as FrmTj is FrmTj oFrmTj)
                    {
                        // Binds the special-price category list into "catepanel0" and then moves
                        // focus to the form.
                        oFrmTj.BindCategory("catepanel0", null, false);//特价商品分类_列表
                        oFrmTj.setFocus();
                    }
                    //会员
                    else if (item as FrmMemberList is FrmMemberList oFrmMemberList)
                    {
                        oFrmMemberList.BindData();
                    }
                    //交易
                    else if (item as FrmOrderList is FrmOrderList oFrmOrderList)
                    {
                        oFrmOrderList.BindData(true);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        #endregion
        /// <summary>
        /// One logger named "SYSLOG" is shared by all instances and used from both handlers and
        /// Redirect.
        /// </summary>
        protected static log4net.ILog Log = log4net.LogManager.GetLogger("SYSLOG");
    }
}
