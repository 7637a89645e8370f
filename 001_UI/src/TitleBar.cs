/*
 * Sets up the title bar of the main form and runs its controls. BindEvent fills the version, shop
 * and clock labels from business-layer lookups, sizes them by the primary screen width, and
 * attaches click handlers to the labels in the bar's FlowLayoutPanel by their Name. Two background
 * loops run forever on pool threads: a clock that ticks every second and a network check that runs
 * every minute. Both post their updates through the SynchronizationContext captured when the
 * instance is created, so the instance must be built on the UI thread; if that context is null,
 * the loops never post anything. Upload and download run through the main form's DoWorkAsync,
 * whose second delegate reports the result.
 */
using BLL;
using Model;
using static Model.Enums;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 标题栏
    /// </summary>
    public class TitleBar
    {
        /// <summary>
        /// 标题栏
        /// </summary>
        public Panel _TitleBarPanle { get; set; }
        /// <summary>
        /// 菜单栏
        /// </summary>
        public Panel _MainBodyPanle { get; set; }

        /// <summary>
        /// Shared tooltip that Print_Click and GetPrintSeting use to show the print button's on or
        /// off hint.
        /// </summary>
        public ToolTip _Tip { get; set; }

        /// <summary>
        /// 窗体
        /// </summary>
        private Form _frmMain { get; set; }

        /// <summary>
        /// Holds the control named "updateCount", which BindEvent finds inside the title bar's
        /// FlowLayoutPanel.
        /// </summary>
        private Control _Uploadtips;

        /// <summary>
        /// Width of the primary screen in pixels, read once when the instance is created. Widths
        /// below 1366 select the compact layout in BindEvent and SyncTime, which uses shorter
        /// texts, smaller fonts and a shorter date format.
        /// </summary>
        int SW = Screen.PrimaryScreen.Bounds.Width;
        /// <summary>
        /// 上下文  UI
        /// </summary>
        SynchronizationContext context = SynchronizationContext.Current;

        /// <summary>
        /// Its Command result becomes br.Success inside DoWorkAsync: "ywzl" is passed for upload
        /// and "all" for download.
        /// </summary>
        JalriMex.EDI.BLL.MainController EDIBLL = new JalriMex.EDI.BLL.MainController();

        /// <summary>
        /// Only stores references. No controls are looked up and no events are bound until
        /// BindEvent is called.
        /// </summary>
        public TitleBar(Form frmMain, Panel TitleBarPanle, Panel MainBodyPanle, ToolTip tip)
        {
            _frmMain = frmMain;
            this._TitleBarPanle = TitleBarPanle;
            this._MainBodyPanle = MainBodyPanle;
            this._Tip = tip;
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        public void BindEvent()
        {
            // Find with true also searches nested controls, and FirstOrDefault yields null for a
            // missing name. The version and shop labels are used below without a null check, and
            // so is the time label on narrow screens, so the panel must contain all three.
            Control lblTime = this._TitleBarPanle.Controls.Find("lblDATE", true).FirstOrDefault();
            Control lblVersion = this._TitleBarPanle.Controls.Find("version", true).FirstOrDefault();
            Control lblShop = this._TitleBarPanle.Controls.Find("phone_shopname", true).FirstOrDefault();
            string bm = "";
            // Matches the industry row whose id equals the logged-in user's flag_industry as a
            // string. Its mc value becomes bm, which is shown in the version label and stays empty
            // when no row matches.
            Tb_Industry where = (from a in (new Tb_IndustryBLL()).Get() where (a.id == Utility.LogonModel.user.flag_industry.ToString()) select a).FirstOrDefault();
            if (where != null)
            {
                bm = where.mc;
            }

            // Takes the username of user id 1. An 11-character value keeps its first three and
            // last four characters with the middle masked, e.g. "12345678901" becomes
            // "123****8901"; any other length is shown as is.
            string mobileno = (new Tb_UserBLL()).GetItem(new { id = 1 })?.username;
            if (mobileno != null && mobileno.Length == 11)
            {
                mobileno = mobileno.Substring(0, 3) + "****" + mobileno.Substring(7);
            }

            // Falls back from the logon model's shop to the shop table and then to an empty
            // string, so shopname is never null when the Length checks below run.
            string shopname = Utility.LogonModel.shop?.mc ?? new Tb_ShopBLL().GetItem()?.mc ?? "";
            // Compact layout: a shop name longer than 10 characters is cut to its first 6 (12
            // characters become 6), while names of up to 10 stay whole. The industry text is cut
            // to 4 characters, and pixel-unit fonts of 18 and 15 are applied.
            if (SW < 1366)
            {
                if (shopname.Length > 10)
                {
                    shopname = shopname.Substring(0, 6);
                }

                if (bm.Length > 4)
                {
                    bm = bm.Substring(0, 4);
                }

                lblTime.Font = new System.Drawing.Font(Utility.PublicUtil.DefaultFontName, 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                lblVersion.Font = new System.Drawing.Font(Utility.PublicUtil.DefaultFontName, 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                lblShop.Font = new System.Drawing.Font(Utility.PublicUtil.DefaultFontName, 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            }
            else
            {
                // On wide screens, only names longer than 13 characters are cut, down to 13.
                if (shopname.Length > 13)
                {
                    shopname = shopname.Substring(0, 13);
                }
            }

            // The version line is the translated industry text, then " V" and the version number,
            // with a suffix appended when the demo login flag is set.
            lblVersion.Text = Utility.LangUtil.GetLanguageText(bm) + " V" + Utility.VersionUtil.VERSION + (FoodDemoUtil.IS_DEMO_LOGIN ? "演示版" : "");
            // Places the shop label 5 pixels right of the version label and centres it vertically
            // for a 40-pixel height: a 60-pixel panel gives y = (60 - 40) / 2 = 10.
            lblShop.Location = new System.Drawing.Point(lblVersion.Right + 5, (_TitleBarPanle.Height - (40)) / 2);
            // The masked username goes on the first line and the shop name on the second.
            lblShop.Text = mobileno + "\r\n" + shopname;
            // On narrow screens the clock follows the shop label, so this step must come after the
            // shop label is positioned.
            if (SW < 1366)
            {
                lblTime.Location = new System.Drawing.Point(lblShop.Right + 5, (_TitleBarPanle.Height - lblTime.Height) / 2);
            }
            Log.Info("构建动态时间");
            if (lblTime != null)
            {
                // Starts an endless per-second loop. Calling BindEvent again would start a second
                // one.
                this.SyncTime(lblTime);
            }
            Log.Info("初始化单据上传线程");
            this._Uploadtips = _TitleBarPanle.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault().Controls.Find("updateCount", true).FirstOrDefault();
            MainController mc = new MainController();
            FlowLayoutPanel flpn = _TitleBarPanle.Controls.Find<FlowLayoutPanel>(true).FirstOrDefault();
            // Without a FlowLayoutPanel no buttons get handlers, while the labels above are
            // already filled.
            if (flpn == null)
            {
                return;
            }

            // Every child is made visible, but only Labels with one of the names below get a
            // handler; other names and non-label controls get none. Handlers are added with +=, so
            // binding twice would fire each one twice.
            for (int i = 0; i < flpn.Controls.Count; i++)
            {
                Control item = flpn.Controls[i];
                item.Visible = true;

                if (item is Label label)
                {
                    switch (label.Name)
                    {
                        case "btnMore":
                            label.Click += this.btnMore_Click;
                            break;
                        case "btnPrint":
                            label.Click += this.Print_Click;
                            // Sets the initial print icon and tooltip from the stored setting, so
                            // the button shows the current state before any click.
                            GetPrintSeting(label);
                            break;
                        case "btnUpload":
                            label.Click += this.Upload_Click;
                            break;
                        case "btnDownload":
                            label.Click += this.Download_Click;
                            break;
                        case "lblWLAN":
                            label.Click += this.CheckWLAN_Click;
                            // The network loop never ends. It posts checkwlan to the UI context at
                            // once and then every 60 seconds, so the label's image changes on the
                            // UI thread. While the label has no handle or is disposed, it skips
                            // posting but keeps looping.
                            Task.Factory.StartNew(() =>
                            {
                                while (true)
                                {
                                    if (!label.IsDisposed && label.IsHandleCreated && this.context != null)
                                    {
                                        context.Post(t =>
                                        {
                                            checkwlan(label);
                                        }, null);
                                    }
                                    Thread.Sleep(60000);
                                }
                            });
                            break;
                        case "btnMinimized":
                            label.Click += this.Minimized_Click;
                            break;
                        case "btnExit":
                            label.Click += this.Exit_Click;
                            break;
                        case "btnlock":
                            label.Click += this.Lock_Click;
                            break;
                        case "btnexception":
                            label.Click += this.Exception_Click;
                            break;
                        case "btnNotification":
                            label.Click += this.Notification_Click;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing for a null control. Otherwise the date format is chosen once, before the
        /// loop: wide screens show the full date, time and weekday. Narrow screens show only the
        /// time when the "iskt_notification" parameter equals "1", and month/day plus time
        /// otherwise. The loop then posts the current time every second, passing the control as the
        /// post's state.
        /// </summary>
        public void SyncTime(Control control)
        {
            if (control != null)
            {
                Task.Factory.StartNew(() =>
                {
                    string is_kitchenPrint = new Ts_ParmBLL().Get("iskt_notification");
                    string datetimeformat = string.Empty;
                    if (SW >= 1366)
                    {
                        datetimeformat = "yyyy/MM/dd HH:mm:ss dddd";
                    }
                    else
                    {
                        if (is_kitchenPrint == "1")
                        {
                            datetimeformat = "HH:mm:ss";
                        }
                        else
                        {
                            datetimeformat = "MM/dd HH:mm:ss";
                        }
                    }

                    while (true)
                    {
                        if (!control.IsDisposed && control.IsHandleCreated && this.context != null)
                        {
                            context.Post(t =>
                            {
                                ((Control)t).Text = DateTime.Now.ToString(datetimeformat);
                            }, control);
                        }

                        Thread.Sleep(1000);
                    }
                });
            }
        }

        /// <summary>
        /// Shows FrmFunction modally, owned by the title bar panel, and disposes it when it closes.
        /// </summary>
        private void btnMore_Click(object sender, EventArgs e)
        {
            using (FrmFunction frm = new FrmFunction())
            {
                frm.ShowDialog(this._TitleBarPanle);
            }
        }

        /// <summary>
        /// Flips the stored "print" value, treating a missing row as "0". A value of "1" writes "0"
        /// and shows the off icon and tooltip; any other value writes "1" and shows the on icon.
        /// The click sender must be a Label, because its Image is set directly.
        /// </summary>
        public void Print_Click(object sender, EventArgs e)
        {
            Label sr = sender as Label;
            BLL.Ts_LocalBLL localbll = new BLL.Ts_LocalBLL();
            string ifPrint = localbll.Get().Where(t => t.bm == "print")?.FirstOrDefault()?.value ?? "0";
            if (ifPrint == "1")
            {
                sr.Image = global::UI.Properties.Resources.print_off;
                Model.Ts_Local local = new Model.Ts_Local()
                {
                    bm = "print",
                    value = "0"
                };
                localbll.Add(local);
                this._Tip.SetToolTip(sr, LangUtil.GetLanguageText("收款后不打印小票"));//新增标签提示
            }
            else
            {
                sr.Image = global::UI.Properties.Resources.print;
                Model.Ts_Local local = new Model.Ts_Local()
                {
                    bm = "print",
                    value = "1"
                };
                localbll.Add(local);
                this._Tip.SetToolTip(sr, LangUtil.GetLanguageText("收款后打印小票"));
            }

        }

        /// <summary>
        /// Reads the same "print" value as Print_Click but writes nothing; it only makes the icon
        /// and tooltip match the stored state. A sender that is not a Label is ignored.
        /// </summary>
        private void GetPrintSeting(object sender)
        {

            string ifPrint = new BLL.Ts_LocalBLL().Get().Where(t => t.bm == "print")?.FirstOrDefault()?.value;
            if (ifPrint == null)
            {
                ifPrint = "0";
            }
            Label sr = sender as Label;
            if (ifPrint == "1" && sr != null)
            {
                sr.Image = global::UI.Properties.Resources.print;
                this._Tip.SetToolTip(sr, LangUtil.GetLanguageText("收款后打印小票")); //新增标签提示
            }
            else if (sr != null)
            {
                sr.Image = global::UI.Properties.Resources.print_off;
                this._Tip.SetToolTip(sr, LangUtil.GetLanguageText("收款后不打印小票"));
            }

        }

        /// <summary>
        /// RefreshCount returns a count through its ref argument. Zero stops with a message before
        /// any upload, and so does an active server migration. After the "ywzl" command, the
        /// completion delegate counts again and reports success only when the count is zero, so
        /// br.Success is not consulted here.
        /// </summary>
        public void Upload_Click(object sender, EventArgs e)
        {
            Log.Info("点击了上传数据");
            MainController mc = new MainController();

            int _count = 0;
            mc.FrmMain.RefreshCount(ref _count);
            if (_count == 0)
            {
                using (Messages fm = new Messages("无数据上传", false))
                {
                    fm.ShowDialog();
                }
                return;
            }

            if (new BLL.ServerMigrationBLL().isserver_migration())
            {
                using (Messages fm = new Messages("正在迁移数据,不能上传", false))
                {
                    fm.ShowDialog();
                }
                return;
            }

            _frmMain.DoWorkAsync(br =>
            {
                br.Success = EDIBLL.Command("ywzl", "", "");
                return br;
            }, br =>
            {
                mc.FrmMain.RefreshCount(ref _count);
                string msg = string.Empty;
                if (_count == 0)
                {
                    msg = "单据上传成功";
                }
                else
                {
                    msg = "单据上传失败";
                }
                using (Messages fm = new Messages(msg, false))
                {
                    fm.ShowDialog();
                    fm.Dispose();
                }
            }, true);
        }



        /// <summary>
        /// Runs the "all" command in the background. Only a successful result shows a message and
        /// refreshes the visible page; a failure shows nothing. Exceptions in the completion
        /// delegate are logged instead of being raised.
        /// </summary>
        public void Download_Click(object sender, EventArgs e)
        {
            Log.Info("点击了下载数据");

            _frmMain.DoWorkAsync(br =>
            {
                br.Success = EDIBLL.Command("all", "", "");
                return br;
            }, br =>
            {
                try
                {
                    Log.Info("下载数据结束");
                    if (br.Success)
                    {
                        using (Messages fm = new Messages("下载成功", false))
                        {
                            fm.ShowDialog();
                        }
                        RefreshForm();
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("FrmMain.Download_Click下载数据" + ex.Message + ex.StackTrace);
                }
            }, true);
        }

        /// <summary>
        /// 刷新页面
        /// </summary>
        private void RefreshForm()
        {
            // Treats the first control in the main body panel as the current page; an empty panel
            // throws, and the error is logged. The FrmLs check stands apart from the chain below,
            // so an FrmLs page rebinds its categories and then passes through the chain, in which
            // an FrmLsTable page is left unchanged.
            try
            {

                Control form = _MainBodyPanle.Controls[0];
                Log.Info("刷新" + form.Text + "页面");
                if (form is FrmLs)
                {
                    (form as FrmLs).BindCategory("catepanel0", null, false);
                }
                if (form is FrmLsTable)
                {

                }
                else if (form is FrmTj)
                {
                    (form as FrmTj).BindCategory("catepanel0", null, false);
                }
                else if (form is FrmMemberList)
                {
                    (form as FrmMemberList).BindData();
                }
                else if (form is FrmOrderList)
                {
                    (form as FrmOrderList).BindData(true);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }


        /// <summary>
        /// Runs the same check as the background loop, updating the icon, then reports the result
        /// in a message box.
        /// </summary>
        private void CheckWLAN_Click(object sender, EventArgs e)
        {
            Log.Info("点击了检查网络");
            Control ctr = sender as Control;
            if (checkwlan(ctr))
            {

                using (Messages fm = new Messages("网络连接正常", false))
                {
                    fm.ShowDialog();
                }
            }
            else
            {
                using (Messages fm = new Messages("无法连接到互联网", false))
                {
                    fm.ShowDialog();
                }
            }

        }

        /// <summary>
        /// The label's Tag caches the last state: "1" means connected and "-1" means disconnected.
        /// The image is replaced only when the Tag is null or the state has changed, so repeated
        /// checks with the same result leave it alone. Non-label controls get the result without
        /// any change, and each failed check is logged, which means once a minute while offline.
        /// </summary>
        private bool checkwlan(Control ctr)
        {
            if (Utility.SystemUtil.ConnectedInternet)
            {
                if (ctr.Tag == null || ctr.Tag.ToString() == "-1")
                {
                    if (ctr is Label label)
                    {
                        label.Image = global::UI.Properties.Resources.wlan;
                        label.Tag = "1";
                    }
                }

                return true;
            }
            else
            {
                if (ctr.Tag == null || ctr.Tag.ToString() == "1")
                {
                    if (ctr is Label label)
                    {
                        label.Image = global::UI.Properties.Resources.wlan_off;
                        label.Tag = "-1";
                    }
                }
                Log.Info("自动检测 - 网络异常");
                return false;
            }
        }

        /// <summary>
        /// 最小化程序
        /// </summary>
        private void Minimized_Click(object sender, EventArgs e)
        {
            (_MainBodyPanle.Parent as FrmMain).WindowState = FormWindowState.Minimized;
        }


        /// <summary>
        /// 退出系统
        /// </summary>
        public async void Exit_Click(object sender, EventArgs e)
        {
            // Refuses to exit while the page held by mc.FrmLs, as either FrmLs or FrmLsTable,
            // still has lines, showing a message for 5 seconds. Otherwise it asks with three
            // choices, and any result other than OK or Yes does nothing.
            MainController mc = new MainController();

            var frmnow = _MainBodyPanle.Controls[0];
            FrmLs FrmLs = mc.FrmLs as FrmLs;
            if (FrmLs != null && FrmLs._lines != null && FrmLs._lines.Count > 0)
            {
                using (Messages frm = new Messages("当前零售单未收款，不能退出", true, false, stay_seconds: 5))
                {
                    frm.ShowDialog(this._MainBodyPanle);
                }
                return;
            }
            FrmLsTable FrmLsTable = mc.FrmLs as FrmLsTable;
            if (FrmLsTable != null && FrmLsTable._lines != null && FrmLsTable._lines.Count > 0)
            {
                using (Messages frm = new Messages("当前零售单未收款，不能退出", true, false, stay_seconds: 5))
                {
                    frm.ShowDialog(this._MainBodyPanle);
                }
                return;
            }
            using (Messages frm = new Messages("是否退出系统？", "取消", "直接退出", "交班并退出"))
            {
                frm.ShowDialog(this._MainBodyPanle);
                if (frm.DialogResult == DialogResult.OK)
                {
                    // The log upload runs off the UI thread and is awaited, so exit follows only
                    // after it completes.
                    await Task.Run(() =>
                    {
                        (new Tb_SpecialLogBLL()).UploadSpeicalLog();
                    });

                    Log.Info("直接退出系统" + "\r\n");
                    Application.Exit();
                    // Ends the process at once with code 0 instead of waiting for the message loop
                    // to unwind after Application.Exit.
                    Environment.Exit(0);
                    return;
                }

                if (frm.DialogResult == DialogResult.Yes)
                {
                    // The Yes path also uploads the log first, then checks the shift-handover
                    // permission before opening the handover form.
                    await Task.Run(() =>
                   {
                       (new Tb_SpecialLogBLL()).UploadSpeicalLog();
                   });
                    GrantBLL grantBLL = new GrantBLL();
                    var grantResult = grantBLL.IsGrant(BmFunction.Nextshift);
                    // A Stop-level denial offers FrmGrant, and anything but OK from it returns
                    // without handover. Any other denial shows the first message and returns,
                    // while a granted result goes straight to handover.
                    if (!grantResult.Success && grantResult.Level == ErrorLevel.Stop)
                    {
                        using (FrmGrant grant = new FrmGrant(BmFunction.Nextshift))
                        {

                            if (grant.ShowDialog(_MainBodyPanle) != DialogResult.OK)
                            {
                                return;
                            }

                        }
                    }
                    else if (!grantResult.Success)
                    {
                        new Messages(grantResult.Message.FirstOrDefault(), false).ShowDialog();
                        return;
                    }
                    Log.Info("退出系统前进入交班");
                    using (FrmNextshift nextshift = new FrmNextshift(false))
                    {
                        nextshift.ShowDialog(_MainBodyPanle);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the lock form modally over the main form; the call blocks until the form closes.
        /// </summary>
        public void Lock_Click(object sender, EventArgs e)
        {
            FrmLock FrmLock = new FrmLock();
            FrmLock.ShowDialog(_frmMain);
        }


        /// <summary>
        /// Shows the exception form modally over the main form and disposes it afterwards.
        /// </summary>
        public void Exception_Click(object sender, EventArgs e)
        {
            using (FrmException FrmException = new FrmException())
            {
                FrmException.ShowDialog(_frmMain);
            }
        }

        /// <summary>
        /// After the notification form closes, refreshes the "NotificationCount" badge. A
        /// background fetch with "2" counts the items whose flag_read is 0, and BeginInvoke applies
        /// the count on the UI thread: three unread items show "3", while zero, a failed fetch or
        /// null data hides the badge. A missing or disposed badge skips the fetch.
        /// </summary>
        public void Notification_Click(object sender, EventArgs e)
        {
            using (FrmNotification FrmNotification = new FrmNotification())
            {
                FrmNotification.ShowDialog(_frmMain);
                var updateCount = _TitleBarPanle.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault().Controls.Find("NotificationCount", true).FirstOrDefault();
                if (updateCount == null || updateCount.IsDisposed)
                {
                    return;
                }
                var notificationbll = new NotificationBLL();
                Task.Factory.StartNew(() =>
                {
                    BaseResult result = notificationbll.GetNotification("2");
                    int _count = 0;
                    if (result.Success && result.Data != null)
                    {
                        var notification = Utility.JsonConvert.DeserializeObject<List<Model.Notification>>(result.Data.ToString());
                        _count = notification.Count(a => a.flag_read == 0);
                    }
                    _frmMain.BeginInvoke(new MethodInvoker(() =>
                    {
                        updateCount.Text = _count.ToString();
                        updateCount.Visible = _count == 0 ? false : true;
                    }));
                });
            }
        }


        /// <summary>
        /// One static logger named "SYSLOG", shared by every instance and used for the progress and
        /// error messages above.
        /// </summary>
        protected static ILog Log = LogManager.GetLogger("SYSLOG");
    }
}
