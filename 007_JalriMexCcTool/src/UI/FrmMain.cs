/*
 * Hosts one of two manager forms inside the main panel, keeps a clock label ticking and, once the
 * tray icon exists, turns closing or minimizing the window into hiding it in the tray.
 * FrmMain_Load chooses the hosted form, starts an endless clock loop and starts a service
 * watchdog. FrmMain_Shown builds the tray icon and only then hooks Resize. The trayIcon field and
 * the ini settings are shared state: FormClosing checks trayIcon to choose between hiding and
 * confirm-then-kill, and Resize stores the window state that OnRestore reads back.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.CcTool.Model;
using static JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.Utility;
using JalriMex.UI;

namespace JalriMex.CcTool.UI
{
    public partial class FrmMain : FrmBase
    {
        /// <summary>
        /// Set in FrmMain_Shown; while it is still null, FormClosing skips hiding and goes straight
        /// to the exit confirmation.
        /// </summary>
        private NotifyIcon trayIcon;

        private ContextMenuStrip trayMenu;

        /// <summary>
        /// One popup is reused across clicks and recreated only when it was never made or has
        /// already been disposed.
        /// </summary>
        private FrmUserInfo frm = null;

        public FrmMain()
        {
            this.InitializeComponent();
            this.lblTitle.Image = new System.Drawing.Bitmap(1, 1);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Normal;
            // Maximizing fills the primary screen's working area, which leaves out the taskbar.
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            this.ShowInTaskbar = true;

            this.lblLogo.SizeChanged += LblLogo_SizeChanged;
        }

        void LblLogo_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the version label just right of the logo whenever the logo resizes; a logo at
            // x=8 that grows to 120 wide puts UI02 at x=128.
            this.UI02.Left = this.lblLogo.Right;
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close with the tray icon present hides the window; other close reasons,
            // including Application.Exit from the tray menu, reach the confirmation branch.
            if (this.trayIcon != null && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.WindowState = FormWindowState.Minimized;
                this.Hide();
                this.trayIcon.Visible = true;
            }
            else
            {
                // 是否自动发送
                if (ini.GetValue("Product", "AutoSend") == "1")
                {
                    if (new Messages("已启用自动下传电子秤功能，确定退出吗？").ShowDialog(this) != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if (ini.GetValue("Product", "AutoSendLabel") == "1")
                {
                    if (new Messages("已启用自动下传电子价签功能，确定退出吗？").ShowDialog(this) != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    using (Messages msg = new Messages("确定退出当前程序吗？"))
                    {
                        // 取消窗口关闭
                        if (msg.ShowDialog(this) != DialogResult.OK)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }

                Log.Info("手动退出程序");
                // Killing the process ends it at once, which also stops the endless clock loop and
                // the watchdog task; nothing after this line runs.
                Process.GetCurrentProcess().Kill();
            }
        }

        private void LblVersion_Click(object sender, EventArgs e)
        {
            if (this.frm == null || this.frm.IsDisposed)
            {
                this.frm = AutoFac.Resolve<FrmUserInfo>();
            }

            this.frm.TopMost = true;
            this.frm.StartPosition = FormStartPosition.Manual;
            // Lines the popup's right edge up with the version label's right edge and places it
            // just below the title bar; form Left 100, UI02.Right 492 and popup width 300 give
            // Left 292.
            this.frm.Left = this.Left + (this.UI02.Right - this.frm.Width);
            this.frm.Top = this.Top + this.lblTitle.Height;
            this.frm.Owner = this;
            this.frm.Show();
        }

        private void BtnDownload_MouseLeave(object sender, EventArgs e)
        {
            // Any Label wired to these two handlers turns dark blue while the mouse moves over it
            // and takes the title bar color back on leave.
            Label lbl = sender as Label;
            if (lbl != null)
            {
                lbl.BackColor = this.lblTitle.BackColor;
            }
        }

        private void BtnDownload_MouseMove(object sender, MouseEventArgs e)
        {
            Label lbl = sender as Label;
            if (lbl != null)
            {
                lbl.BackColor = System.Drawing.Color.FromArgb(43, 59, 88);
            }
        }

        private void UI08_Click(object sender, EventArgs e)
        {
            // The settings dialog is modal and disposed on return, so the refresh below runs only
            // after it closes.
            using (FrmSetting frm = AutoFac.Resolve<FrmSetting>())
            {
                frm.ShowDialog(this);
            }

            // Looks the form up by its Name among all open forms, so the refresh happens only when
            // a FrmMamager2 is currently open.
            FrmMamager2 frm2 = Application.OpenForms.Cast<Form>().FirstOrDefault(t => t.Name == "FrmMamager2") as FrmMamager2;
            if (frm2 != null)
            {
                frm2.BtnRefresh_Click(sender, e);
            }
        }

        public void LoadIcon()
        {
            this.lblLogo.Refresh();
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.UI02.Text = string.Format("V{0}    ", VersionUtil.winversion);

            // Outside DLL mode, a Data folder under the base directory selects FrmMamager and its
            // absence selects FrmMamager2; DLL mode always uses FrmMamager.
            if (PUtil.TYPE != PTYPE.DLL)
            {
                if (System.IO.Directory.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "Data"))
                {
                    this.ShowForm(this.PNLMain, AutoFac.Resolve<FrmMamager>());
                }
                else
                {
                    this.ShowForm(this.PNLMain, AutoFac.Resolve<FrmMamager2>());
                }
            }
            else
            {
                this.ShowForm(this.PNLMain, AutoFac.Resolve<FrmMamager>());
            }

            // The loop never ends; each second it marshals the update onto the UI thread through
            // Invoke, and any exception there is logged and the loop simply tries again. The shown
            // time is 500 ms ahead of the system clock.
            Task.Run(() =>
            {
                while (true)
                {
                    try
                    {
                        this.Invoke(new Action(() =>
                        {
                            this.UI09.Text = DateTime.Now.AddMilliseconds(500).ToString("yyyy/MM/dd HH:mm:ss");
                        }));
                    }
                    catch (Exception ex)
                    {
                        Log.Info("Exception=>" + ex.Message);
                    }
                    finally
                    {
                        Thread.Sleep(1000);
                    }
                }
            });

            this.CheckSvc();
        }

        /// <summary>
        /// 加载图标
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // 托盘菜单
            this.trayMenu = new ContextMenuStrip();
            this.trayMenu.Items.Add("打开".ToLang(), null, this.OnRestore);
            this.trayMenu.Items.Add("退出".ToLang(), null, this.OnExit);

            // 托盘图标
            this.trayIcon = new NotifyIcon()
            {
                Text = "瑞拓®电子价签及传秤同步工具".ToLang(),
                Icon = Properties.Resources.icon,
                ContextMenuStrip = this.trayMenu
            };

            // 托盘图标双击事件
            this.trayIcon.DoubleClick += new EventHandler(OnRestore);
            this.trayIcon.Visible = true;

            // Resize is hooked only here, so minimizing sends the window to the tray only after
            // the form has first been shown.
            this.Resize += new EventHandler(this.FrmMain_Resize);
        }

        private void FrmMain_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
                this.trayIcon.Visible = true;
            }
            else
            {
                // Stores the state's name, such as "Maximized", which OnRestore turns back into
                // the enum.
                ini.SetValue("Remember", "WindowState", this.WindowState.ToString());
            }
        }

        /// <summary>
        /// 托盘图标单击事件
        /// </summary>
        private void OnRestore(object sender, EventArgs e)
        {
            this.Show();

            string tmp = ini.GetValue("Remember", "WindowState");
            if (!string.IsNullOrEmpty(tmp))
            {
                // Enum.Parse throws if the stored text is not a FormWindowState name.
                FormWindowState fws = (FormWindowState)Enum.Parse(typeof(FormWindowState), tmp);
                this.WindowState = fws;
            }

            // 还原最小化
            WINAPI.ShowWindowAsync(this.Handle, WINAPI.SW_SHOWNORMAL);
            // 设置顶层显示
            WINAPI.SetForegroundWindow(this.Handle);
        }

        /// <summary>
        /// 托盘菜单退出按钮
        /// </summary>
        private void OnExit(object sender, EventArgs e)
        {
            Log.Info("正在退出程序");
            // Application.Exit raises FormClosing with a non-user reason, so the exit confirmation
            // in FrmMain_FormClosing still decides whether the process ends.
            Application.Exit();
        }

        /// <summary>
        /// Ctrl+F12 打开数据库管理
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks Ctrl+F12 as handled so the focused control does not also
            // receive it.
            if (keyData == (Keys.F12 | Keys.Control))
            {
                FrmDbMgr frm = AutoFac.Resolve<FrmDbMgr>();
                frm.ShowDialog(this);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void CheckSvc()
        {
            // This try only guards starting the task; errors inside the loop are caught and logged
            // per iteration.
            try
            {
                Task.Run(async () =>
                {
                    IniUtil svcini = new IniUtil(DirUtil.SvcDir + "cache\\Setting.ini");
                    string serviceName = Global.ServiceName;
                    int count = 0;

                    // Every minute while the form is not disposed and ENABLESVC is "1", checks
                    // that the service is running and restarts it otherwise, unless the service's
                    // own settings file flags it as uninstalled or stopped.
                    while (!this.IsDisposed)
                    {
                        try
                        {
                            if (ini.GetValue("ESLSETTING", "ENABLESVC") == "1")
                            {
                                // 手动卸载和停用服务则不检查
                                string uninstallFlag = svcini.GetValue("Remember", "Uninstall");
                                string stopSvcFlag = svcini.GetValue("Remember", "StopSvc");
                                if (uninstallFlag == "1" || stopSvcFlag == "1")
                                {
                                    // continue still runs the finally block, so every path, skips
                                    // included, waits one minute before the next check.
                                    continue;
                                }

                                ServiceUtil su = new ServiceUtil(serviceName);
                                if (su.GetService() != null && su.GetStatus() == CustomServiceStatus.Running)
                                {
                                    Log.Info("检查本地价签服务状态：正常");
                                    // Seeing the service running resets the failure count; a
                                    // successful restart alone does not.
                                    count = 0;
                                    continue;
                                }
                                else
                                {
                                    // Each check that finds the service not running adds one, so
                                    // after 30 such checks in a row (about 30 minutes) the next
                                    // one ends the watchdog for the rest of the process.
                                    if (count >= 30)
                                    {
                                        Log.Info($"尝试第{count}次自动重启服务失败，不再自动重启，请联系管理员检查");
                                        return;
                                    }

                                    Log.Info("检查本地价签服务状态：异常");

                                    count++;
                                    Log.Info($"开始尝试第{count}次自动重启服务");
                                    if (!su.Restart())
                                    {
                                        Log.Info("自动重启服务失败");
                                        continue;
                                    }
                                    Log.Info("自动重启服务成功");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Info("Exception=>" + ex.Message);
                            continue;
                        }
                        finally
                        {
                            await Task.Delay(TimeSpan.FromMinutes(1));
                        }
                    }
                });
            }
            catch
            {
            }
        }
    }
}
