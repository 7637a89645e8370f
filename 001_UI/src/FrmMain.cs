/*
 * Hosts the main point-of-sale window: it builds its own layout, swaps working pages into
 * mainBody, turns key presses into shortcut actions, and starts the long-lived background jobs of
 * a running till. FrmMain_Load first runs the layout builder with window redraw switched off. It
 * then starts threads and tasks that refresh badge counts, poll and auto-accept online orders,
 * download update packages, upload requested logs, resend the previous day's bills, retry failed
 * requests, restart the program overnight and read the NFC device serial. Those loops run off the
 * UI thread and push label changes back through the shared static SynContext. FrmMain_Shown
 * depends on the mainBuilde created in Load to load the retail layout JSON. Closing the form ends
 * the whole process, which also stops every background loop.
 */
using BLL;
using Model;
using static Model.Enums;
using Model.Other;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// Main shell form: the title bar, navigation bar and body panels are public so other builders
    /// and controllers can add controls and pages to them.
    /// </summary>
    public class FrmMain : FormBase
    {
        /// <summary>
        /// Creation time of the newest online order already announced by voice. The polling loop
        /// announces only when the latest order is newer than this value and then moves it forward,
        /// so the fixed past starting value makes the first order found after start-up trigger one
        /// announcement.
        /// </summary>
        private DateTime _MaxTime = Convert.ToDateTime("2020-07-01 00:00:00");
        /// <summary>
        /// Shared by UploadLog, which runs both on the log-upload thread and from the MQTT
        /// "uploadlog" message handler.
        /// </summary>
        private Tb_LogUploadBLL tb_LogUploadBLL = new Tb_LogUploadBLL();
        /// <summary>
        /// Created in FrmMain_Load and used again in FrmMain_Shown, so Shown relies on Load having
        /// built it first.
        /// </summary>
        private IMainBuilde mainBuilde;
        /// <summary>
        /// Pause between log uploads in milliseconds: 1,800,000 ms is 30 minutes.
        /// </summary>
        private int timeAP = 1800000;
        /// <summary>
        /// Started with Run in FrmMain_Load; reloadls reads its uploadpostype and calls
        /// Command("unload", start, end) to resend a day's bills.
        /// </summary>
        private JalriMex.EDI.BLL.MainController EDIBLL = new JalriMex.EDI.BLL.MainController();
        public Panel titlebarpanle;
        /// <summary>
        /// Auto-accept switch filled by ParamLoad from the local setting "is_auto_wlddjd"; only the
        /// value "1" turns on automatic acceptance in the online-order loop, and a missing setting
        /// leaves it null, which means off.
        /// </summary>
        private string _is_auto_wlddjd;
        /// <summary>
        /// Static BLL used by RefreshCount to read the pending retail count from the background
        /// refresh thread.
        /// </summary>
        private static BLL.Td_Ls_1BLL td_Ls_1BLL = new BLL.Td_Ls_1BLL();
        /// <summary>
        /// Static so every background loop can reach it. The constructor assigns it again after
        /// InitializeComponent; once controls exist on the UI thread, Current is the Windows Forms
        /// context, so Post runs delegates on the UI thread. Loops check it for null before
        /// posting.
        /// </summary>
        private static SynchronizationContext SynContext = SynchronizationContext.Current;
        public Panel navigationbarpanle;
        public Panel mainBody;
        public ToolTip tip;
        /// <summary>
        /// Shortcut definitions loaded once when the form is constructed; ProcessCmdKey compares
        /// each key_name with the key pressed, so definitions changed later are not seen by this
        /// form instance.
        /// </summary>
        private List<Model.Ts_Key> list = new Ts_KeyBLL().GetCustomList();
        private GrantBLL grantBLL = new GrantBLL();
        private Control _tips;
        /// <summary>
        /// Lock object that stops two RefreshCount calls from querying and updating the badge at
        /// the same time.
        /// </summary>
        object _countlock = new object();
        /// <summary>
        /// Win32 WM_SETREDRAW message: sending it with wParam 0 stops the window repainting and
        /// with wParam 1 turns repainting back on.
        /// </summary>
        private const int WM_SETREDRAW = 11;
        /// <summary>
        /// Holds the device-info callback in a field, so the form keeps the delegate referenced for
        /// as long as it lives.
        /// </summary>
        private alipaynfc.CallbackFunc _nfcFinishCallback;
        private IContainer components;

        /// <summary>
        /// Native SendMessage, used here only to send WM_SETREDRAW around the layout build in
        /// FrmMain_Load.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        #region 窗体事件    
        /// <summary>
        /// Sets the double-buffered paint styles, builds the three designer panels and opens
        /// maximized. The title comes from PublicUtil.productName and is then passed through
        /// Tolang, so the designer's Text is overwritten.
        /// </summary>
        public FrmMain()
        {
            Log.Info("初始化主窗体开始");

            DoubleBuffer(Controls);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            InitializeComponent();
            this.Minimized = true;
            this.WindowState = FormWindowState.Maximized;

            Log.Info("加载主页信息");

            this.Text = PublicUtil.productName;

            // Captured again here because controls now exist on this thread, so Current is the UI
            // context that later Posts must use.
            SynContext = SynchronizationContext.Current;

            this.Text = this.Text.Tolang();
            Log.Info("主界面加载完毕");
        }

        /// <summary>
        /// Builds the layout and then starts every background job. The number of jobs is fixed by
        /// this handler, so it must run only once for each form instance.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {

            try
            {
                // Repainting is stopped before the builder adds its many controls and is turned
                // back on in finally, so a failed build still leaves a window that repaints.
                SendMessage(this.Handle, WM_SETREDRAW, 0, 0);
                this.SuspendLayout();

                Log.Info("构建界面控制器");

                new MainController();
                mainBuilde = new MainBuilde(this);
                mainBuilde.Builder();
                // The DjqHelper device is started only when its IsStart flag is the string "1";
                // StartQjq returns 1 for success, and any other value is logged as a failure.
                if (DjqHelper.IsStart == "1")
                {
                    int result_djq_start = new DjqHelper().StartQjq();
                    Log.Info("启动监控叠加器 " + (result_djq_start == 1 ? "成功" : "失败"));

                }
            }
            catch (System.Exception ex)
            {
                // Build errors are logged and swallowed, so the code after the try block,
                // including EDIBLL.Run and every background job, still runs after a partial
                // layout.
                Log.Info(ex.Message);
            }
            finally
            {
                this.ResumeLayout(true);
                SendMessage(this.Handle, WM_SETREDRAW, 1, 0);
                this.Refresh();

            }
            EDIBLL.Run();
            // Pending-count thread: waits 60 s after start, then calls RefreshCount on each cycle,
            // but skips the refresh while a form named FrmPaymentScan or FrmPayment is open, so
            // the count query does not run during a payment.
            Thread threadUpdate = new Thread(new ThreadStart(() =>
            {
                Thread.Sleep(60000);
                while (true)
                {
                    bool flag = true;
                    foreach (Form child in Application.OpenForms)
                    {
                        if (child.Name == "FrmPaymentScan" || child.Name == "FrmPayment")
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag)
                    {
                        int _tempcount = 0;
                        // The count written back through ref is not used here; RefreshCount
                        // updates the badge itself.
                        RefreshCount(ref _tempcount);
                    }
                    Thread.Sleep(100000);//100s执行一次遍历
                }
            }));
            // Background threads do not keep the process alive; when the form closes,
            // Environment.Exit ends them anyway.
            threadUpdate.IsBackground = true;
            threadUpdate.Start();

            // Update thread: waits 60 s, then runs UpdateAsync, which only checks for and
            // downloads a package, and repeats after each 18,000,000 ms pause.
            Thread threadUpdate2 = new Thread(new ThreadStart(() =>
            {
                Thread.Sleep(60000);
                while (true)
                {
                    UpdateAsync();
                    Thread.Sleep(18000000);//5小时检查一次更新
                }
            }));
            threadUpdate2.IsBackground = true;
            threadUpdate2.Start();

            // Must run before the order task below, because that task reads _is_auto_wlddjd on
            // every poll.
            ParamLoad();
            //自动接单===============================
            Log.Info("初始化获取网上订单线程");
            // Badge control for online orders found anywhere inside the navigation bar; it can be
            // null when the layout has no such control, and the UI update checks for that.
            _tips = navigationbarpanle.Controls.Find("TIPS_ONLINE_ORDER", true).FirstOrDefault();
            Td_Ls_Dd_1BLL ddBLL = new Td_Ls_Dd_1BLL();
            BLL.SaveBillBLL saveBLL = new BLL.SaveBillBLL();
            Tb_ShopspBLL spBLL = new Tb_ShopspBLL();

            Td_Ls_Dd_UpdateBLL ddUpdateBLL = new Td_Ls_Dd_UpdateBLL();
            // Online-order loop. It returns at once unless the shop parameter wsc_business is "1".
            // Otherwise each pass reads the pending count, announces new orders, auto-accepts them
            // if enabled, updates the badge and waits 30 s; exceptions are logged and the loop
            // goes on.
            Task.Run(() =>
            {
                //1、启动时提示
                if (new Ts_Parm_ShopBLL().Get("wsc_business") != "1")
                {
                    Log.Info("当前门店未开通微商城(Ts_Parm_Shop:wsc_business),停止自动查询网上订单");
                    return;
                }
                while (true)
                {
                    try
                    {
                        BaseResult resultTotal = new BaseResult();

                        ordercount countTotal = ddBLL.GetCount();

                        // With no count object or no newest creation time, the pass waits 60 s;
                        // continue skips the 30 s sleep at the end of the loop, so only the 60 s
                        // wait applies.
                        if (countTotal == null)
                        {
                            Thread.Sleep(60000);
                            continue;
                        }

                        if (countTotal.max_rq_create == "")
                        {
                            Thread.Sleep(60000);
                            continue;
                        }
                        // A time string that cannot be parsed throws here; the catch below logs
                        // it, and the loop tries again after 30 s.
                        DateTime _rq_create = Convert.ToDateTime(countTotal.max_rq_create);
                        //总订单数大于0并且最后一笔订单晚于上次播报时间，调用语音播报
                        if (countTotal.count > 0 && _MaxTime < _rq_create)
                        {
                            new Hardware().AsyncCall(VoiceType.OnlineOrder, countTotal.count, "支付");
                            Log.Info("调用语音播报");
                            _MaxTime = _rq_create;
                        }
                        //开启自动接单功能
                        if (_is_auto_wlddjd == "1" && countTotal.count > 0)
                        {
                            // Without the OnlineOrderAccept grant the pass waits 60 s and starts
                            // over, skipping the badge update as well.
                            if (!grantBLL.IsGrant(BmFunction.OnlineOrderAccept).Success)
                            {
                                Log.Info("当前用户没有接单权限. 停止自动接单");
                                Thread.Sleep(60000);
                                continue;
                            }

                            Log.Info($"开始自动接单业务，单据总条数：{countTotal.count}");

                            // GetList returns its Data as JSON with head and body lists; the heads
                            // are then sorted by rq newest first, so the most recent orders are
                            // converted first.
                            Model.Td_Ls_Dd_Query queryResutl = JsonConvert.DeserializeObject<Model.Td_Ls_Dd_Query>(Convert.ToString(ddBLL.GetList("", "", "nojd").Data));
                            if (queryResutl != null)
                            {
                                //按时间排序后在转换为零售单
                                queryResutl.head = queryResutl.head.OrderByDescending(a => a.rq).ToList();
                            }
                            foreach (var itemhead in queryResutl.head)
                            {
                                //未支付的不处理
                                if (itemhead.je_pay <= 0 && itemhead.je_ys > 0)
                                {
                                    continue;
                                }
                                //订单表中有已接单信息
                                if (ddUpdateBLL.GetCount(itemhead.id) > 0)
                                {
                                    Log.Info("订单已经接单,订单状态未更新，单号id_bill=" + itemhead.id);
                                    //更新订单状态
                                    ddBLL.Update(itemhead.id, "", "");
                                    continue;
                                }
                                //转换为本地订单=================================start
                                //1、获取会员信息
                                Member member = new Member();
                                // Member lookup by the order's id_hy. On failure member stays a
                                // new empty Member rather than null, so shr and shr_phone come out
                                // null through the ?. on baseinfo.
                                BaseResult result = new BLL.MemberBLL().GetMemberByPhone("", itemhead?.id_hy);
                                if (result.Success)
                                {
                                    if (result.Data is Member _member)
                                    {
                                        member = _member;
                                    }
                                }
                                itemhead.shr = member?.baseinfo?.name;
                                itemhead.shr_phone = member?.baseinfo?.phone;

                                //2、获取单明细信息
                                List<Model.Td_Ls_Dd_2> itembodys = queryResutl.body
                                    .Where(a => a.id_bill == itemhead.id).ToList();

                                if (itembodys != null)
                                {
                                    //3、补充其他信息
                                    foreach (Model.Td_Ls_Dd_2 item in itembodys)
                                    {
                                        // Each line gets its product name from the local product
                                        // table; a bz note that contains the text {" is treated as
                                        // embedded JSON and cleared before saving.
                                        Model.Tb_Shopsp sp = spBLL.GetItem(new { id = item.id_sp });
                                        item.mc_sp = sp?.mc;
                                        if (!string.IsNullOrEmpty(item.bz) && item.bz.Contains("{\""))
                                        {
                                            item.bz = "";
                                        }
                                    }
                                }
                                Log.Info("单据转为零售单并保存");
                                //4、单据转换
                                string id = Guid.NewGuid().ToString();
                                // SaveOnline turns the online order into a local retail bill under
                                // the new GUID; the same id is later passed to Transfer so the EDI
                                // copy refers to this bill.
                                Model.BaseResult resultData = saveBLL.SaveOnline(itemhead, itembodys, id);
                                if (!resultData.Success)
                                {
                                    //单据转换失败
                                    return;
                                }
                                // The order is marked as converted straight after saving and
                                // before the status update, so a later failed step cannot lead to
                                // a second conversion on the next poll.
                                ddUpdateBLL.Add(itemhead.id);
                                Log.Info("更新接单完成状态");
                                //5、将本地订单信息单据状态修改为已支付
                                string order_state = "completed";
                                if (itemhead.bm_djlx == "WD001" || itemhead.bm_djlx == "WD002")
                                {
                                    order_state = "completed";
                                }
                                else if (itemhead.bm_djlx == "WD003" || itemhead.bm_djlx == "WD004"
                                    || itemhead.bm_djlx == "WD005")
                                {
                                    order_state = "confirmok";
                                }
                                var updateResult = ddBLL.Update(itemhead.id, itemhead.pay_type, order_state);
                                if (!updateResult.Success)
                                {
                                    return;
                                }
                                //6、零售单开始往EDI表里传值
                                BaseResult transferResult = new BLL.SaveBillBLL().Transfer(id);
                                // Transfer copies the saved retail bill into the EDI tables for
                                // upload; printing below happens only after the status update and
                                // this transfer have both succeeded.
                                if (!transferResult.Success)
                                {
                                    return;
                                }
                                //7、传单完成零售单打印
                                if (resultData.Data is Model.Td_Ls_Dd_1_Print printBill)
                                {
                                    // Printing runs only when SaveOnline returned a
                                    // Td_Ls_Dd_1_Print. Each mapped print line is matched to its
                                    // body row by id and filled with product details; sps collects
                                    // the products found, for the coupon call.
                                    List<Tb_Shopsp> sps = new List<Tb_Shopsp>();
                                    List<Model.Line> printLines = EntityUtil.Mapper<Model.Line, Model.Td_Pos_2>(printBill.body);
                                    foreach (var item in printBill.body)
                                    {
                                        //获取当前明细对应的商品信息
                                        Model.Line entity = printLines.FirstOrDefault<Model.Line>(t => t.id == item.id);
                                        if (entity != null)
                                        {
                                            Model.Tb_Shopsp shopsp = spBLL.GetItem(new { id_sp = entity.id_sp });
                                            //为明细补充打印需要的商品信息
                                            entity.mc = shopsp?.mc;
                                            entity.id_spfl = shopsp?.id_spfl;
                                            entity.gg = shopsp?.gg;
                                            entity.barcode = shopsp?.barcode;
                                            entity.dw = shopsp?.dw;
                                            if (shopsp != null)
                                            {
                                                sps.Add(shopsp);
                                            }
                                        }
                                    }
                                    //单打印
                                    Print(printBill, itemhead, printLines, member);
                                    //外卖单闭环会员成长值
                                    try
                                    {
                                        // Member growth and coupon processing for the order; a
                                        // failure here is only logged and does not undo the saved,
                                        // transferred and printed bill.
                                        new CouponBLL().ConsumeById_Give(member?.baseinfo, sps, itemhead, itembodys);
                                    }
                                    catch (Exception eu)
                                    {
                                        Log.Info(eu.Message);
                                    }
                                }
                                Log.Info("自动接单业务结束\r\n");

                                //转换为本地订单=================================end
                            }
                            // The count is read again after processing, so the badge shows what is
                            // still open rather than the count from before acceptance.
                            countTotal = ddBLL.GetCount();
                        }
                        //调用UI刷新
                        if (SynContext != null)
                        {
                            // Runs on the UI thread: the badge text is set to the count, and the
                            // badge shows only when there are orders and the current page in
                            // mainBody is not FrmOrderList, so it stays hidden while that page is
                            // open.
                            SynContext.Post(d =>
                            {
                                if (_tips != null)
                                {
                                    _tips.Text = countTotal.count.ToString();
                                    if (mainBody.Controls.Count > 0)
                                    {
                                        Control mainform = mainBody.Controls[0];
                                        _tips.Visible = (countTotal.count > 0 && !(mainform is FrmOrderList)) ? true : false;
                                    }
                                }
                            }, null);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                    Thread.Sleep(30000);
                }
            });
            //=====================================
            //上传操作日志
            Thread upLoad = new Thread(new ThreadStart(() =>
            {
                // First upload comes 300,000 ms (5 minutes) after start; later ones follow every
                // timeAP.
                Thread.Sleep(300000);
                while (true)
                {
                    UploadLog();
                    Thread.Sleep(timeAP);
                }
            }));
            upLoad.IsBackground = true;
            upLoad.Start();
            //服务器迁移完成处理线程
            JalriMex.EDI.BLL.MQTTBLL.ReceiveMqttUpdateData += (type, data) =>
            {
                // MQTT messages are matched on the lower-cased type; "uploadlog" runs UploadLog at
                // once on the thread that raised the event, and other types are ignored apart from
                // "ts_parm".
                switch (type.ToLower())
                {
                    case "uploadlog":
                        UploadLog();
                        break;
                    case "ts_parm":
                        {
                            //服务器迁移完成后,通知到门店通知门店服务重启,该通知是服务器任务发来的,无法自检,需要主动处理
                            //读取迁移任务完成标记,判断是不是迁移服务器上传的单据
                            ServerMigrationBLL bll = new ServerMigrationBLL();
                            // Reloads the migration parameters into static fields before
                            // server_migration_completed is read; the restart prompt appears only
                            // when that value is "1" and needrestart returns true.
                            ServerMigrationBLL.GetServerMigrationParm();
                            if (ServerMigrationBLL.server_migration_completed == "1" && bll.needrestart())
                            {
                                // The event arrives off the UI thread, so the dialog is queued
                                // with BeginInvoke; restart happens only when the user confirms
                                // with OK.
                                this.BeginInvoke((MethodInvoker)delegate
                                {
                                    using (Messages messages = new Messages("服务器迁移任务已完成,是否立即重启?", false, false, "是", "否", 5))
                                    {
                                        if (messages.ShowDialog(this) == DialogResult.OK)
                                        {
                                            Utility.SystemUtil.Restart();
                                        }
                                    }
                                });
                            }
                        }
                        break;
                }
            };
            // Each of these returns right after scheduling its own background loop, except
            // getAlipayNFC_DeviceInfo, which starts a single task that finishes once the serial is
            // reported.
            UploadSpecialLog();
            reloadls();
            RefreshExecptionCount();
            RefreshNotificationCount();
            try_fail_request();
            RestartSoftware();
            getAlipayNFC_DeviceInfo();

        }
        /// <summary>
        /// 上传特殊日志
        /// </summary>

        private void UploadSpecialLog()
        {
            // Uploads the special log every 4 hours (14,400,000 ms) on a long-running task; this
            // catch handles only a failure to start the task, not errors raised inside the loop.
            try
            {
                Task.Factory.StartNew(() =>
                {
                    while (true)
                    {
                        new Tb_SpecialLogBLL().UploadSpeicalLog();
                        Thread.Sleep(4 * 60 * 60 * 1000);
                    }
                }, TaskCreationOptions.LongRunning);
            }
            catch (Exception ex)
            {
                Log.Info("上传特殊日志失败:" + ex.Message);
            }

        }

        /// <summary>
        /// 开机重传
        /// </summary>

        private void reloadls()
        {
            // Resends the previous day's bills at start-up at most once per day, using
            // LastReloadTime and Reload in the settings ini; when the upload type is "interface"
            // nothing is resent.
            try
            {
                string uploadpostype = this.EDIBLL.uploadpostype;
                Log.Info("读取单据上传方式 " + uploadpostype);
                if (uploadpostype == "interface") return;
                //开机重传前一日的单据
                System.Threading.Tasks.Task.Factory.StartNew(

                    () =>
                    {
                        try
                        {
                            IniUtil iniUtil = new IniUtil(PublicUtil.SettingIni);
                            string lastdateTime = iniUtil.GetValue("Update", "LastReloadTime");
                            string Reload = iniUtil.GetValue("Update", "Reload");

                            var now = DateTime.Now;
                            var last = now.AddDays(-1);
                            // Example, with today the 10th: LastReloadTime on the 9th and Reload
                            // set gives begin = end = the 9th, 0 days, so nothing is resent.
                            // LastReloadTime on the 7th gives 2 days, so the 9th is resent. If
                            // either key is empty, the resend always runs.
                            var iniLastTime = Convert.ToDateTime((lastdateTime == "") ? last.ToString("yyyy-MM-dd") : lastdateTime);
                            var begin = Convert.ToDateTime($"{iniLastTime.Year}-{iniLastTime.Month}-{iniLastTime.Day}");
                            var end = Convert.ToDateTime($"{last.Year}-{last.Month}-{last.Day}");

                            if (lastdateTime != "" && Reload != "")
                            {
                                var dateTime = end - begin;
                                var dateLeast = dateTime.Days;
                                if (dateLeast < 1)
                                {
                                    return;
                                }
                            }

                            string startTime = string.Empty;
                            string endTime = string.Empty;
                            // The window always covers only yesterday, 00:00:00 to 23:59:59, even
                            // when several days have passed since the last resend.
                            startTime = last.ToString("yyyy-MM-dd") + " 00:00:00";
                            endTime = last.ToString("yyyy-MM-dd") + " 23:59:59";

                            Log.Info("开机第一次登陆重传前一天的单据 " + startTime + " ~ " + endTime);
                            this.EDIBLL.Command("unload", startTime, endTime);
                            // Recording yesterday here is what makes the check above skip a second
                            // start-up on the same day.
                            iniUtil.SetValue("Update", "LastReloadTime", last.ToString("yyyy-MM-dd HH:mm:ss"));
                            iniUtil.SetValue("Update", "Reload", "Reload");
                        }
                        catch (Exception ex)
                        {
                            Log.Info("登录重传单据失败:" + ex.Message);
                        }


                    }
                );

            }
            catch (Exception ex)
            {
                Log.Info("开机重传单据失败:" + ex.Message);
            }
        }

        /// <summary>
        /// Picks the retail layout. With no saved template or file name and a screen at most 1024
        /// pixels wide, it loads CustomLayout\1024x768.json and saves both settings so later starts
        /// take the other branch. Otherwise it loads the saved file and falls back to a serialized
        /// default Jsontemplate.
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            List<Model.Ts_Local> LocalList = new Ts_LocalBLL().Get();
            string jsonfilename = LocalList.FirstOrDefault(a => a.bm == "jsonfilename")?.value ?? "";
            string templateName = LocalList.FirstOrDefault(a => a.bm == "ls_layout_template")?.value ?? "";

            var resolution_Height = Screen.PrimaryScreen.Bounds.Height;
            var resolution_width = Screen.PrimaryScreen.Bounds.Width;
            Log.Info("屏幕分辨率 " + resolution_width + "*" + resolution_Height);
            string jsonString;
            if (templateName == "" && jsonfilename == "" && resolution_width <= 1024)
            {
                jsonString = JsonUtil.Readjson("CustomLayout\\", "1024x768.json");

                if (jsonString != null && jsonString != "")
                {
                    new Ts_LocalBLL().Add(new Ts_Local { bm = "ls_layout_template", value = "LsBuild" });
                    new Ts_LocalBLL().Add(new Ts_Local { bm = "jsonfilename", value = "1024x768" });

                }
                mainBuilde.BuilderLs(jsonString);
            }
            else
            {
                // With no saved file name this looks for a file named just ".json"; a null or
                // empty result falls back to the default template, so a wide screen with no
                // settings still gets a layout.
                jsonString = JsonUtil.Readjson("CustomLayout\\", jsonfilename + ".json");
                if (jsonString == null || jsonString == "")
                {
                    jsonString = JsonConvert.SerializeObject(new Jsontemplate(), "");
                }

                mainBuilde.BuilderLs(jsonString);
            }
            // The secondary screen is opened only after the main layout has been built.
            new HardwareHandle().OpenViceSceeen();
        }

        #endregion 窗体事件

        /// <summary>
        /// 界面跳转
        /// </summary>
        /// <param name="frmFrame"></param>
        public void Redirect(FormBase frmFrame)
        {
            // Shows the page in mainBody and then moves the navigation highlight. The old
            // highlighted label (#207C5A) is reset to #2BAD8F first and the new one set
            // afterwards, so only the target stays highlighted. FrmLsTable shares the FrmLs
            // button.
            try
            {
                this.ShowForm(mainBody, frmFrame);

                Label lblSelected = navigationbarpanle.Controls.Find<FlowLayoutPanel>(true).FirstOrDefault()
                    .Controls.Find<Label>(true).FirstOrDefault(t => t.BackColor == ColorTranslator.FromHtml("#207C5A"));
                if (lblSelected != null)
                {
                    lblSelected.BackColor = ColorTranslator.FromHtml("#2BAD8F");
                }

                Control refresh = navigationbarpanle.Controls.Find<FlowLayoutPanel>(true).FirstOrDefault()
                    .Controls.Find(frmFrame.Name == "FrmLsTable" ? "FrmLs" : frmFrame.Name, true).FirstOrDefault();
                if (refresh != null)
                {
                    refresh.BackColor = ColorTranslator.FromHtml("#207C5A");
                }
            }
            catch (Exception ex)
            {
                Log.Error("FrmMain.Redirect" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 监听键盘事件
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+F12 opens the database dialog; this branch does not return, so after the dialog
            // closes the key still goes to base.ProcessCmdKey.
            if (keyData == (Keys.F12 | Keys.Control))
            {
                using (FrmDatabase frm = new FrmDatabase())
                {
                    frm.ShowDialog(this);
                }
            }
            else if (keyData == (Keys.Control | Keys.ControlKey)
               || keyData == (Keys.Shift | Keys.ShiftKey) //SftLeft
               || keyData == (Keys.Shift | Keys.ProcessKey) //Process
               || keyData == (Keys.Alt | Keys.Menu)
               )
            {
                // A modifier pressed on its own is not handled, so it never matches a shortcut and
                // reaches the focused control.
                return false;
            }
            else
            {
                // Keys.ToString lists the flags separated by ", ", for example "D8, Shift";
                // removing spaces gives "D8,Shift", which the checks below map to "*". Numpad and
                // main-keyboard variants of * / - . + map to the same symbol.
                string key = keyData.ToString().Replace(" ", "");
                if (key == "Multiply" ||
                    key == "D8,Shift")
                {
                    key = "*";
                }
                else if (key == "Divide" ||
                    key == "OemQuestion")
                {
                    key = "/";
                }
                else if (key == "Subtract" ||
                    key == "OemMinus")
                {
                    key = "-";
                }
                else if (key == "Decimal" ||
                    key == "OemPeriod")
                {
                    key = ".";
                }
                else if (key == "Add" ||
                    key == "Oemplus,Shift")
                {
                    key = "+";
                }
                else if (key == "Return")
                {
                    key = "Enter";
                }
                else if (key == "Next")
                {
                    key = "PageDown";
                }
                else if (key == "Escape")
                {
                    // Escape runs the title bar's exit action, and then still goes through
                    // shortcut matching as "Escape".
                    new TitleBar(this, titlebarpanle, mainBody, tip).Exit_Click(null, null);
                }


                // Parts of the pressed key, for example ["P","Control"] for Ctrl+P, compared below
                // with each definition split on '+'.
                string[] keys = key.Split(',');

                BaseResult result = new BaseResult();

                foreach (Model.Ts_Key item in list)
                {
                    string skey = item.key_name;
                    string[] skeys;
                    // A key_name made only of plus signs, such as "+", is split on spaces instead;
                    // splitting "+" on '+' would give two empty parts and never match the single
                    // "+" part made above.
                    if (skey.Replace("+", "").Length == 0)
                    {
                        //处理键盘scancode为+号的情况
                        skeys = skey.Split(' ');
                    }
                    else
                    {
                        skeys = skey.Split('+');
                    }

                    // Parts are matched regardless of order, so "Control+P" in the definition
                    // matches the pressed ["P","Control"].
                    if (compareArr(skeys, keys))
                    {

                        // Each case opens its dialog modally on this form. Whatever funcname is,
                        // including one not listed, a matching definition returns true below, so
                        // the key is consumed and never reaches base.
                        switch (item.funcname)
                        {
                            case "spquery":
                                using (FrmFoodSearch frm = new FrmFoodSearch())
                                {
                                    frm.ShowDialog(this);
                                    break;
                                }
                            case "hycz":
                                using (FrmMemberJeCz frm = new FrmMemberJeCz(null, null))
                                {
                                    frm.ShowDialog(this);
                                    break;
                                }
                            case "th":
                                using (FrmRefund frm = new FrmRefund(null, null))
                                {
                                    frm.ShowDialog(this);
                                    break;
                                }
                            case "lshh":
                                using (FrmHH frm = new FrmHH(null))
                                {
                                    frm.ShowDialog(this);
                                    break;
                                }
                            case "lsjb":
                                result = grantBLL.IsGrant(BmFunction.Virement);
                                // Permission rule shared with openmoneybox: a Confirm-level
                                // failure asks for authorisation through FrmGrant, and cancelling
                                // swallows nothing but returns false. Any other failure shows its
                                // first message and returns the false result.
                                if (!result.Success && result.Level == ErrorLevel.Confirm)
                                {
                                    using (FrmGrant grant = new FrmGrant(BmFunction.Virement))
                                    {
                                        if (grant.ShowDialog(this) != DialogResult.OK)
                                        {
                                            return false;
                                        }
                                    }
                                }
                                else if (!result.Success)
                                {
                                    new Messages(result.Message.FirstOrDefault(), false).ShowDialog();
                                    return result.Success;
                                }
                                Log.Info("快捷键- 交班");
                                using (FrmNextshift frm = new FrmNextshift(false))
                                {
                                    frm.ShowDialog(this);
                                    break;
                                }
                            case "hyadd"://新增会员
                                using (FrmMemberAdd frm = new FrmMemberAdd()) { frm.ShowDialog(this); break; }
                            case "download":
                                new TitleBar(this, titlebarpanle, mainBody, tip).Download_Click(null, null); break;
                            case "uploadbill":
                                new TitleBar(this, titlebarpanle, mainBody, tip).Upload_Click(null, null); break;
                            case "lockscreen":
                                new TitleBar(this, titlebarpanle, mainBody, tip).Lock_Click(null, null); break;//锁屏
                            // The print button is passed as the sender so Print_Click acts on that
                            // control; if the title bar has no btnPrint, nothing happens.
                            case "printstate":
                                Control Content = titlebarpanle.Controls.Find("btnPrint", true).FirstOrDefault();
                                if (Content != null)
                                {
                                    new TitleBar(this, titlebarpanle, mainBody, tip).Print_Click(Content, null);
                                }
                                break;
                            case "openmoneybox":
                                result = new GrantBLL().IsGrant(BmFunction.LSKey);
                                if (!result.Success && result.Level == ErrorLevel.Confirm)
                                {
                                    using (FrmGrant grant = new FrmGrant(BmFunction.LSKey))
                                    {
                                        if (grant.ShowDialog(this) != DialogResult.OK)
                                        {
                                            return false;
                                        }
                                    }
                                }
                                else if (!result.Success)
                                {
                                    new Messages(result.Message.FirstOrDefault(), false).ShowDialog();
                                    return false;
                                }
                                result = new Hardware().OpenCashBox();
                                string message = result.Message.FirstOrDefault();
                                if (!result.Success)
                                {
                                    if (string.IsNullOrEmpty(message))
                                    {
                                        message = "检查钱箱设置";
                                    }
                                    using (Messages frm = new Messages(message, false))
                                    {
                                        frm.ShowDialog();
                                    }
                                }
                                break;
                            case "print_bp"://报单打印
                                using (FrmPrintTicket frm = new FrmPrintTicket("re_print_xp", null))
                                {
                                    frm.ShowDialog(this);
                                    break;
                                }
                            case "spadd":
                                using (FrmAddShopSp frm = new FrmAddShopSp())
                                {
                                    frm.ShowDialog(this);
                                }
                                break;
                            // Goes back to the retail page by calling Redirect through the FrmMain
                            // and FrmLs of a new MainController.
                            case "return_ls":
                                MainController mainbl = new MainController();
                                mainbl.FrmMain.Redirect(mainbl.FrmLs);
                                break;

                        }

                        // Only the first matching definition is used; the loop ends here.
                        return true;
                    }
                }
            }

            // Keys that match no definition keep normal form handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 比较两个字符串组的值是否一致, 注:两个字符串组的长度必须一致
        /// </summary>
        /// <param name="arr1"></param>
        /// <param name="arr2"></param>
        /// <returns></returns>
        public static bool compareArr(string[] arr1, string[] arr2)
        {
            // Join pairs each element of arr1 with every equal element of arr2. With equal lengths
            // and a pair count equal to that length, the arrays match: ["Control","P"] against
            // ["P","Control"] gives 2 pairs with length 2, so true.
            var sameArr = arr1.Join(arr2, a => a, b => b, (a, b) => a);
            var samecount = sameArr.Count();
            return arr1.Length == arr2.Length && samecount == arr1.Length;
        }

        /// <summary>
        /// 刷新零售待办数量
        /// </summary>
        /// <param name="Count"></param>
        public void RefreshCount(ref int Count)
        {
            // The lock keeps the count query and the badge comparison from overlapping when the
            // refresh thread and another caller run at once.
            lock (_countlock)
            {
                try
                {
                    // Looks only in the first FlowLayoutPanel directly inside the title bar; a
                    // missing or disposed badge ends the call without querying.
                    Control updateCount = titlebarpanle.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault()
                                                  .Controls.Find("updateCount", true).FirstOrDefault();
                    if (updateCount == null || updateCount.IsDisposed)
                    {
                        //exit
                        return;
                    }

                    int _count = td_Ls_1BLL.GetCount();
                    Count = _count;
                    // When the badge already shows this number, nothing is posted, which avoids a
                    // UI update every 100 s when nothing has changed.
                    if (updateCount.Text.Trim().Equals(_count.ToString()))
                    {
                        //exit
                        return;
                    }
                    // Text and visibility change on the UI thread; a count of 0 hides the badge.
                    if (SynContext != null)
                    {
                        SynContext.Post(d =>
                        {
                            updateCount.Text = _count.ToString();
                            updateCount.Visible = _count == 0 ? false : true;

                        }, null);
                    }
                    else
                    {
                        Log.Info("SynContext is null");
                    }

                    //exit
                    return;
                }
                catch (Exception ex)
                {
                    Log.Error("FrmMain.RefreshCount" + ex.Message + ex.StackTrace);
                }
            }
        }
        /// <summary>
        /// 刷新异常订单数量
        /// </summary>
        public void RefreshExecptionCount()
        {
            // Finds the exception badge on the calling thread and then starts an endless task that
            // updates it; without a badge no task is started.
            try
            {
                Control updateCount = titlebarpanle.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault()
                                                  .Controls.Find("exceptionCount", true).FirstOrDefault();
                if (updateCount == null || updateCount.IsDisposed)
                {
                    return;
                }

                Ts_ExceptionBLL exceptionBLL = new Ts_ExceptionBLL();
                // One FrmException instance is created here and reused on every pass for autoexec.
                FrmException frm = new FrmException();
                Task.Factory.StartNew(() =>
                {
                    while (true)
                    {
                        bool paying = false;
                        foreach (Form child in Application.OpenForms)
                        {
                            if (child is FrmPaymentScan || child is FrmPayment)
                            {
                                paying = true;
                                break;
                            }
                        }
                        // While a payment form is open the pass is skipped and checked again 5
                        // minutes later, so autoexec never runs during a payment.
                        if (paying)
                        {
                            //检测到付款界面打开，跳过这5分钟执行
                            Thread.Sleep(5 * 1000 * 60);
                            continue;
                        }
                        frm.autoexec();

                        DateTime todaytime = DateTime.Now;
                        // The count covers today only, from 00:00:00 to 23:59:59 on the date of
                        // each pass.
                        string startTime = todaytime.ToString("yyyy-MM-dd") + " 00:00:00";
                        string endTime = todaytime.ToString("yyyy-MM-dd") + " 23:59:59";
                        int _count = exceptionBLL.GetCount(startTime, endTime);

                        if (SynContext != null)
                        {
                            SynContext.Post(d =>
                            {
                                updateCount.Text = _count.ToString();
                                updateCount.Visible = _count == 0 ? false : true;

                            }, null);
                        }

                        Thread.Sleep(10 * 1000 * 60);//10 分钟执行一次遍历
                    }
                });
            }
            catch (Exception ex)
            {
                Log.Error("FrmMain.RefreshExecptionCount" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 刷新门店消息未读条数
        /// </summary>
        public void RefreshNotificationCount()
        {
            try
            {
                // The notification badge is refreshed only when the parameter iskt_notification is
                // "1"; otherwise no task is started.
                if(new Ts_ParmBLL().Get("iskt_notification")!="1")
                {
                    return;
                }
                Control updateCount = titlebarpanle.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault()
                                                  .Controls.Find("NotificationCount", true).FirstOrDefault();
                if (updateCount == null || updateCount.IsDisposed)
                {
                    return;
                }

                NotificationBLL notificationbll = new NotificationBLL();
                Task.Factory.StartNew(() =>
                {
                    while (true)
                    {
                        // A failed call or empty data leaves _count at 0, which hides the badge
                        // until a later pass succeeds.
                        BaseResult result = notificationbll.GetNotification("2");
                        int _count = 0;
                        if(result.Success && result.Data!=null)
                        {
                            List<Model.Notification> newslist = JsonConvert.DeserializeObject<List<Model.Notification>>(result.Data.ToString());
                            // Only entries with flag_read 0 are counted as unread.
                            _count = newslist.Count(a=>a.flag_read==0);
                        }


                        if (SynContext != null)
                        {
                            SynContext.Post(d =>
                            {
                                updateCount.Text = _count.ToString();
                                updateCount.Visible = _count == 0 ? false : true;

                            }, null);
                        }

                        Thread.Sleep(180 * 1000);//3 分钟执行一次遍历
                    }
                });
            }
            catch (Exception ex)
            {
                Log.Error("FrmMain.RefreshExecptionCount" + ex.Message + ex.StackTrace);
            }
        }
        #region 重试失败的请求
        /// <summary>
        /// 重试失败的请求
        /// </summary>
        public void try_fail_request()
        {
            // The first retry comes 30 s after start and covers the whole current day through
            // tryRequest_oneday; after that, tryRequest runs once a minute without end.
            try
            {
                Tz_Fail_RequestBLL tbll = new Tz_Fail_RequestBLL();
                Task.Factory.StartNew(() =>
                {
                    //第一次启动30秒后会重试开始当天的支付单据  后续判断stattime为每分钟执行一次
                    Thread.Sleep(30 * 1000);
                    tbll.tryRequest_oneday();
                    while (true)
                    {
                        tbll.tryRequest();
                        Thread.Sleep(60 * 1000);//1minute执行一次遍历
                    }
                });
            }
            catch (Exception ex)
            {
                Log.Error("FrmMain.try_fail_request" + ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region 获取碰一碰设备序列号
        private void getAlipayNFC_DeviceInfo()
        {

            // StartNew with an async lambda returns a task that wraps the inner task; both are
            // discarded, so the form never waits for this work.
            _ = Task.Factory.StartNew(async () =>
             {
                 try
                 {

                     // Before querying the device, removes every .png in the program folder whose
                     // name starts with "1000", matching the extension without regard to case.
                     string rootpath = AppDomain.CurrentDomain.BaseDirectory;
                     if (Directory.Exists(rootpath))
                     {
                         string[] filenames = Directory.GetFiles(rootpath);
                         foreach (var filename in filenames)
                         {
                             var fileinfo = new FileInfo(filename);
                             if (fileinfo.Name.StartsWith("1000") &&
                             fileinfo.Extension.Equals(".png", StringComparison.OrdinalIgnoreCase)
                             )
                             {
                                 File.Delete(filename);
                             }
                         }
                     }




                     Ts_LocalBLL ts_bll = new Ts_LocalBLL();
                     Ts_Local nfc_enable = ts_bll.GetItem("nfc_enable");
                     Ts_Local nfc_enable_last = ts_bll.GetItem("nfc_enable_last");//只有nfc_enable_last为空时才写nfc_enable
                     // Stops when the feature was already set once (nfc_enable_last exists) and is
                     // now switched off with "0", so a deliberate disable is not overridden.
                     if (nfc_enable_last != null && nfc_enable.value == "0") return;

                     TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();

                     alipaynfc alipaynfc = new alipaynfc();

                     // When check fails, an empty sn is uploaded and the task stops.
                     if (!alipaynfc.check())
                     {
                         //关闭碰一碰
                         _ = new alipaynfcservice().alipaynfc_sn_upload(new Hashtable { { "sn", "" } });
                         return;
                     }
                     // Initialises the device and waits 60,000 ms (1 minute) before asking for its
                     // details.
                     alipaynfc.nfcinit(true, "init");
                     await Task.Delay(1 * 1 * 60000);
                     // Result callback: with code 1000 and a successful parsed result the serial
                     // is read. Whatever the outcome, the sn, empty when none was found, is
                     // uploaded, and the awaited task is completed.
                     _nfcFinishCallback = (p_arg, code, sub_code, sub_msg, result) =>
                     {
                         try
                         {
                             string sn = string.Empty;
                             if (code == 1000)
                             {
                                 NFCDevice_Result _result = JsonConvert.DeserializeObject<NFCDevice_Result>(result);
                                 if (_result != null && _result.success)
                                 {
                                     sn = _result.result.sn;
                                 }
                                 Log.Info("获取碰一碰设备号sn:" + sn);
                                 //如果设备是第一次启用碰一碰，则自动开启碰一碰
                                 if (nfc_enable == null || nfc_enable.value == "0")
                                 {
                                     // Auto-enabling happens only on a device never set before:
                                     // nfc_enable missing or "0" and no nfc_enable_last record.
                                     if (nfc_enable_last == null)
                                     {
                                         ts_bll.Add(new Ts_Local { bm = "nfc_enable", value = "1" });
                                         Log.Info("自动启用碰一碰");
                                     }
                                 }
                             }
                             //调用方法回传到云端
                             Hashtable reuturnParm = new Hashtable { { "sn", sn } };
                             _ = new alipaynfcservice().alipaynfc_sn_upload(reuturnParm);
                             tcs.SetResult(true);
                         }
                         catch (Exception ex)
                         {
                             Log.Info("getAlipayNFC_DeviceInfo_on_finish异常:" + ex.Message);
                         }
                     };
                     // The request returns before the result arrives; await tcs.Task holds this
                     // task open until the callback calls SetResult.
                     alipaynfc.nfcDeviceInfo(_nfcFinishCallback);
                     await tcs.Task;
                 }
                 catch (Exception ex)
                 {
                     Log.Info("getAlipayNFC_DeviceInfo异常:" + ex.Message);
                 }


             });
        }
        #endregion
        #region
        /// <summary>
        /// Shape of one entry in the update server's reply; UpdateAsync reads only version and url
        /// from it.
        /// </summary>
        public class UpdateResult
        {
            public string dbdate { get; set; }
            /// <summary>
            /// 方向,up:升级,down:降级
            /// </summary>
            public string direct { get; set; }
            /// <summary>
            /// 更新产品规则
            /// </summary>
            public string bm_soft { get; set; }
            /// <summary>
            /// 安装类型
            /// </summary>
            public string kind { get; set; }
            /// <summary>
            /// 安装方式(silent:静默安装，exe文件)
            /// </summary>
            public string setup { get; set; }
            /// <summary>
            /// 进程保护
            /// </summary>
            public string process { get; set; }
            /// <summary>
            /// 更新包下载路径
            /// </summary>
            public string url { get; set; }
            /// <summary>
            /// 版本更新信息
            /// </summary>
            public string info { get; set; }
            /// <summary>
            /// 文件扩展名
            /// </summary>
            public string ext { get; set; }
            /// <summary>
            /// 文件名
            /// </summary>
            public string prefix { get; set; }
            /// <summary>
            /// 要更新版本号
            /// </summary>
            public string version { get; set; }
        }
        /// <summary>
        /// Checks for an update package and downloads it to Update\Download. It runs synchronously
        /// on the update thread, and any failure simply ends the check until the next cycle.
        /// </summary>
        private void UpdateAsync()
        {
            string responseText = "";

            try
            {
                // Reads the Update section of Setting.ini in the program folder; Url, FileName,
                // ProductName and Version must all be present or the check stops.
                IniUtil iniFile = new IniUtil(AppDomain.CurrentDomain.BaseDirectory + "\\Setting.ini");
                string host = iniFile.GetValue("Update", "Url");

                string filename = iniFile.GetValue("Update", "FileName");
                string productName = iniFile.GetValue("Update", "ProductName");
                string version = iniFile.GetValue("Update", "Version");
                string AllowKey = "YOUR_ALLOW_KEY";
                string ID = "YOUR_APP_ID";

                string tempFilePath = AppDomain.CurrentDomain.BaseDirectory + "Update\\Download\\";
                string tempFileName = Path.GetDirectoryName(filename);


                BaseResult result = new BaseResult();
                result.Success = true;
                result.Message = new List<string>();
                if (string.IsNullOrEmpty(host) || string.IsNullOrEmpty(filename) || string.IsNullOrEmpty(productName) || string.IsNullOrEmpty(version))
                {
                    result.Success = true;
                    result.Message.Add("已经是最新版本！");
                    Log.Info("检查更新参数异常");
                    return;
                }
                string newversion = new Ts_Parm_TerraceBLL().Get("posnetsoftversion");
                // Example: local version 105 with server parameter 104 or 105 stops here; 106, or
                // a value that is not a whole number, goes on to ask the server.
                if (long.TryParse(newversion, out long result1) && result1 <= long.Parse(version))
                {
                    Log.Info("预下载更新包-后台设置版本比当前版本低不需要下载更新包." + newversion + "<=" + version);
                    return;
                }

                Dictionary<string, string> dic2 = new Dictionary<string, string>();
                // The request body is a single form field named obj holding a script-style object
                // with the product code and current version.
                dic2.Add("obj", "{AllowKey:'" + AllowKey + "',ID:'" + ID + "',Soft:'[{bm_soft:\\'" + productName + "\\',version:\\'" + version + "\\'}]'}");

                Log.Info("检查是否有安装包下载");
                // Post returns null on any error, which the next check handles by ending this
                // cycle.
                responseText = Post(host, dic2, timeout: 20000);
                Log.Info("检查是否有安装包end");

                if (responseText == null)
                {
                    result.Success = false;
                    result.Message.Add("未连接到互联网，远程服务器连接失败！");
                    return;
                }


                ServiceResult httpResult = new ServiceResult();
                try
                {
                    httpResult = JsonConvert.DeserializeObject<ServiceResult>(responseText);
                }
                catch
                {
                    result.Success = false;
                    result.Message.Add("未连接到互联网，远程服务器连接失败！");
                    return;
                }
                // Any State other than "Done" ends the check.
                if (httpResult.State != "Done")
                {
                    result.Success = true;
                    result.Message.Add("已经是最新版本，当前版本：" + version);
                    return;
                }
                // Message is read as a single-element array: every '[' and ']' is removed and the
                // rest parsed as one UpdateResult, with an empty one used when parsing gives null.
                UpdateResult updateResult = (JsonConvert.DeserializeObject<UpdateResult>(httpResult.Message.ToString().Replace("[", "").Replace("]", "")) ?? new UpdateResult());

                // Both versions must be whole numbers; a value that is not numeric throws, and the
                // outer catch logs it.
                if (Convert.ToInt64(version) >= Convert.ToInt64(updateResult.version))
                {
                    result.Success = true;
                    result.Message.Add("已经是最新版本，当前版本：" + version);
                    return;
                }

                if (!Directory.Exists(tempFilePath)) Directory.CreateDirectory(tempFilePath);



                // The file name is the part after the last "/": a url ending in
                // "/pkg/setup_106.exe" gives "setup_106.exe".
                int lastIndex = updateResult.url.LastIndexOf("/") + 1;
                string tempFileName2 = Path.GetFileName(updateResult.url.Substring(lastIndex, updateResult.url.Length - lastIndex));

                string downloadDir = Path.GetFullPath(tempFilePath);
                string path = Path.GetFullPath(Path.Combine(downloadDir, tempFileName2 ?? ""));
                // The combined full path must lie inside the download folder and be longer than
                // it, so an empty name, or one that resolves above or equal to the folder, is
                // refused.
                if (string.IsNullOrEmpty(tempFileName2)
                    || !path.StartsWith(downloadDir, StringComparison.OrdinalIgnoreCase)
                    || path.Length <= downloadDir.Length)
                {
                    result.Success = false;
                    result.Message.Add("下载更新包失败！");
                    Log.Info("更新包文件名无效:" + updateResult.url);
                    return;
                }
                // DownLoad resumes a partial .tmp file if there is one, so a cut-off download
                // continues on the next cycle instead of starting again.
                if (!DownLoad(updateResult.url, path))
                {
                    result.Success = false;
                    result.Message.Add("下载更新包失败！");
                    return;
                }



            }
            catch (Exception ex)
            {

                Log.Info(ex.Message);
            }



        }
        /// <summary>
        /// Asks for the size of the file at url with a HEAD request (5 s timeout). Returns
        /// ContentLength on 200 OK, 0 on any other status or a WebException; ContentLength is -1
        /// when the server sends no length.
        /// </summary>
        private static long GetHttpLength(String url)
        {
            long length = 0;
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.CreateDefault(new Uri(url));
                req.Method = "HEAD";
                req.Timeout = 5000;
                HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
                if (resp.StatusCode == HttpStatusCode.OK)
                {
                    length = resp.ContentLength;
                }
                resp.Close();
                return length;
            }
            catch (WebException)
            {
                return 0L;
            }

        }

        /// <summary>
        /// 发起POST请求
        /// </summary>
        /// <param name="url">UplaodURL</param>
        /// <param name="parameters">Parameters</param>
        /// <param name="timeout">TimeOut(Default:20000)</param>
        /// <returns>Request Result</returns>
        public static string Post(string url, Dictionary<string, string> parameters, int timeout = 20000)
        {
            // Sends parameters as an application/x-www-form-urlencoded POST and returns the body
            // read as UTF-8, or null when any exception occurs.
            try
            {
                GC.Collect();
                HttpWebResponse response = null;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Proxy = null;
                // Redirects are not followed and no proxy is used, so a redirect reply is read as
                // the response body as it stands.
                request.AllowAutoRedirect = false;
                request.Method = "POST";
                request.Timeout = timeout;
                request.ContentType = "application/x-www-form-urlencoded";
                byte[] postData = Encoding.UTF8.GetBytes(BuildQuery(parameters));
                request.ContentLength = postData.Length;
                // Turning off Expect: 100-continue sends the body straight away instead of waiting
                // for the server's go-ahead.
                request.ServicePoint.Expect100Continue = false;
                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(postData, 0, postData.Length);
                    reqStream.Close();
                }
                Stream receiveStream = ((HttpWebResponse)request.GetResponse()).GetResponseStream();
                string responseResult = string.Empty;
                using (StreamReader readStream = new StreamReader(receiveStream, Encoding.UTF8))
                {
                    responseResult = readStream.ReadToEnd();
                }
                if (response != null)
                {
                    response.Close();
                }
                if (request != null)
                {
                    request.Abort();
                }
                return responseResult;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Joins the pairs sorted by key as key=value separated by &amp;, leaving out pairs whose
        /// key or value is empty, for example {obj:x, a:1} gives "a=1&amp;obj=x". Values are
        /// inserted as given, and null or empty input gives "".
        /// </summary>
        private static string BuildQuery(IDictionary<string, string> parameters)
        {
            if (parameters != null && parameters.Count > 0)
            {
                IEnumerator<KeyValuePair<string, string>> dem
                      = new SortedDictionary<string, string>(parameters).GetEnumerator();
                StringBuilder query = new StringBuilder();
                while (dem.MoveNext())
                {
                    string key = dem.Current.Key;
                    string value = dem.Current.Value;
                    if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                    {
                        query.AppendFormat("{0}={1}&", key, value);
                    }
                }
                // Removes the trailing & left by the last appended pair.
                if (query.Length > 0)
                {
                    return query.Remove(query.Length - 1, 1).ToString();
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// 文件下载
        /// </summary>
        /// <param name="url">要下载文件的URL</param>
        /// <param name="fileName">本地文件路径</param>
        public bool DownLoad(string url, string fileName)
        {
            // Resumable download: bytes go to fileName + ".tmp" and are renamed to fileName only
            // when complete, so a partial file never sits under the final name.
            bool flag = false;
            long localFileSize = 0;
            string tempFileName = fileName + ".tmp";
            FileStream sm;

            #region 1、判断文件是否存在，文件存储的位置
            //1、判断文件是否存在，文件存储的位置
            long newversionlength = GetHttpLength(url);
            // An existing final file whose length equals the server's size counts as already
            // downloaded, and the method returns true without a request.
            if (System.IO.File.Exists(fileName))
            {

                //1.1、判断文件是否下载完整的，完整不再下载
                sm = System.IO.File.OpenWrite(fileName);
                if (sm.Length == newversionlength)
                {
                    Log.Info("更新包已存在");
                    sm.Close();//记得关闭
                    return true;
                }
                sm.Close();
            }
            #endregion

            string downloadFileSpeed = string.Empty;//下载速度(KB/S)
            // Speed timer: its first tick comes after 1 ms and then switches to 1000 ms, so the
            // speed reported each tick is the bytes gained in one second.
            System.Timers.Timer timer = new System.Timers.Timer() { AutoReset = true, Enabled = true, Interval = 1 };

            #region 判断临时存储文件是否存在
            //判断临时存储文件是否存在  已经存在的情况下，进行覆盖或断点下载
            if (System.IO.File.Exists(tempFileName))
            {
                // An existing .tmp is kept and appended to: when its length already equals the
                // server size, it is just renamed over the final file.
                sm = System.IO.File.OpenWrite(tempFileName);
                //进行断点下载
                localFileSize = sm.Length;
                if (localFileSize == newversionlength)
                {
                    sm.Close();//记得关闭 
                    //下载完成后，删除原文件，更新文件重命名
                    if (System.IO.File.Exists(fileName)) System.IO.File.Delete(fileName);
                    //修改名称
                    FileInfo fi = new FileInfo(tempFileName);
                    fi.MoveTo(fileName);
                    return true;
                }
                // OpenWrite starts at position 0, so seeking forward by the current length puts
                // the stream at the end: a 3,000,000-byte .tmp of a 5,000,000-byte file gets the
                // remaining 2,000,000 bytes appended.
                sm.Seek(localFileSize, SeekOrigin.Current);//剩余文件字节流写在后面

            }
            else
            {
                //覆盖下载（正常的下载）
                sm = new FileStream(tempFileName, FileMode.Create);
                //因为正常的下载是下载整个文件包，文件包大小要等于最新版本大小，所以这个值先定义为0，最后在去加上最新版本大小
                localFileSize = 0;
            }
            #endregion
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                // For a resume, the request asks for bytes from the local length onward, matching
                // the append position set above.
                if (localFileSize > 0)
                    request.AddRange((int)localFileSize);
                Stream ns = request.GetResponse().GetResponseStream();
                HttpWebResponse rq = (HttpWebResponse)request.GetResponse();
                // Copies the response in 512-byte blocks until Read returns 0, adding each block's
                // size to localFileSize.
                byte[] nbytes = new byte[512];
                int nReadSize = 0;
                nReadSize = ns.Read(nbytes, 0, 512);

                long tempFileSize = 0;
                //下载速度计时启动
                timer.Elapsed += new ElapsedEventHandler((o, e) =>
                {
                    // Example: localFileSize 2,048,000 bytes higher than at the last tick gives
                    // "2000KB/S".
                    downloadFileSpeed = (localFileSize - tempFileSize) / 1024 + "KB/S";//每秒下载文件量(KB)
                    tempFileSize = localFileSize;
                    if (timer.Interval == 1) timer.Interval = 1000;
                });
                timer.Start();
                while (nReadSize > 0)
                {
                    localFileSize += nReadSize;
                    sm.Write(nbytes, 0, nReadSize);
                    nReadSize = ns.Read(nbytes, 0, nbytes.Length);
                    int value = Convert.ToInt32((localFileSize * 100 / newversionlength));
                }
                //停止速度计时
                timer.Stop();
                sm.Close();
                ns.Close();

                //下载完成后，删除原文件，更新文件重命名
                if (System.IO.File.Exists(fileName)) System.IO.File.Delete(fileName);
                //修改名称
                FileInfo fi = new FileInfo(tempFileName);
                // The old final file is deleted before the rename because FileInfo.MoveTo will not
                // overwrite an existing target.
                fi.MoveTo(fileName);
                flag = true;
            }
            catch (Exception)
            {
                // On failure the .tmp file stays on disk, so the next call resumes from its
                // length.
                sm.Close();
                flag = false;
            }
            return flag;

        }

        #endregion

        #region 参数维护
        /// <summary>
        /// 参数加载
        /// </summary>
        public void ParamLoad()
        {
            //自动接单
            _is_auto_wlddjd = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "is_auto_wlddjd")?.value;
        }

        /// <summary>
        /// Prints an auto-accepted order. A takeout order's head is switched to the confirmed
        /// takeout type before printing, which changes the print object passed in. Takeout-platform
        /// orders go to the takeout print with the title set; others go to the order print.
        /// </summary>
        private void Print(Td_Ls_Dd_1_Print print, Model.Td_Ls_Dd_1 _td_1, List<Model.Line> _lines, Member member)
        {
            BaseResult resultData = new BaseResult();
            if (print.head.flag_type == (int)TableType.Take_Out)
            {
                print.head.flag_type = (int)TableType.Take_Out_Confirmed;
            }
            PrinterBLL printBLL = new PrinterBLL();
            // The print routines read these Hashtable keys; "member" is added only when a member
            // object exists.
            Hashtable parms = new Hashtable
            { {"_head",print.head},
                {"_lines",_lines},
                {"_sks",print.sks},
                {"_dd_1",_td_1}
            };
            if (member != null)
            {
                parms.Add("member", member);
            }
            if (printBLL.IsTakeoutPlatform(print.head.bm_djlx_origin))
            {
                parms.Add("_title", "外卖单");
                resultData = printBLL.Print_Wmd(parms);
                Log.Info("自动接单时外卖单打印 " + resultData.Message.FirstOrDefault());
            }
            else
            {
                resultData = printBLL.Print_Order(parms);
                Log.Info("自动接单时结账单打印 " + resultData.Message.FirstOrDefault());
            }
            // A kitchen ticket is printed as well when BaseBLL._ScanOrder is "1", using the same
            // parameters.
            if (BaseBLL._ScanOrder == "1")
            {
                resultData = new PrinterBLL().Print_Cf(parms);
                Log.Info("自动接单时厨房打印 " + resultData.Message.FirstOrDefault());
            }
        }
        #endregion

        #region 关闭窗体事件
        /// <summary>
        /// Releases the DjqHelper device and the card reader link, logging any error, and then ends
        /// the process.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {

            try
            {
                if (DjqHelper.IsStart == "1")
                {
                    int re = DjqHelper.clear();
                    re = DjqHelper.exitWfSDK();
                    Log.Info("关闭监控叠加器 " + (re == 1 ? "成功" : "失败"));

                }
                //关闭cardmachine.dll资源
                new CardHelper().closeLink();
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
            Application.Exit();
            // Environment.Exit(0) ends the process at once, including every background loop and
            // the foreground tasks started in Load.
            Environment.Exit(0);
        }
        #endregion

        #region 上传操作日志
        /// <summary>
        /// 上传日志
        /// </summary>
        private void UploadLog()
        {
            // Maps the type codes in rz_lx to log file prefixes; codes not in this table are
            // skipped.
            Dictionary<string, string> logFileType = new Dictionary<string, string>
            {
                {"1","sys"},
                {"2","update"},
                {"3","scale"},
                {"4","api"},
                {"5","edi"},
                {"6","pay"}
            };
            try
            {

                // Reads the upload requests; only requests whose file_path is null or empty are
                // handled, and each is stored locally if its id is not yet known.
                BaseResult logBase = tb_LogUploadBLL.GetLog();
                if (!logBase.Success)
                {
                    return;
                }
                if (logBase.Data == null)
                {
                    return;
                }
                List<Model.TB_LogUpload> logUploads = JsonConvert.DeserializeObject<List<Model.TB_LogUpload>>(logBase.Data.ToString());
                logUploads = logUploads.Where(a => a.file_path == null || a.file_path == "").ToList();

                foreach (var uploadLog in logUploads)
                {
                    if (tb_LogUploadBLL.GetCount(new { id = uploadLog.id }) == 0)
                    {
                        tb_LogUploadBLL.Insert(uploadLog);
                    }
                    // The request covers whole days: Days of the span gives the extra days after
                    // rq_begin, so begin and end on the same date give one day, and two days apart
                    // give three.
                    DateTime dtBegin = Convert.ToDateTime(uploadLog.rq_begin);
                    DateTime dtEnd = Convert.ToDateTime(uploadLog.rq_end);
                    var tSpan = dtEnd.Subtract(dtBegin);
                    int dayDiff = dtBegin.Day;//时间起始差
                    int dayDiffCount = tSpan.Days;//时间相差天数
                    //文件类型
                    string[] fileLx = uploadLog.rz_lx.Split(',');

                    //获取日志文件路径
                    string filepath = AppDomain.CurrentDomain.BaseDirectory + "Log\\";
                    //创建临时压缩路径
                    string tempPath = AppDomain.CurrentDomain.BaseDirectory + "Log\\LogZip";
                    //是否有文件，压缩上传
                    bool isupload = false;

                    // Without a Log folder the method returns completely, so no request is updated
                    // in this run.
                    if (!Directory.Exists(filepath))
                    {
                        return;
                    }
                    // The LogZip folder is emptied before each request so one request's files
                    // never go into another's zip.
                    if (Directory.Exists(tempPath))
                    {
                        Directory.Delete(tempPath, true);
                    }
                    Directory.CreateDirectory(tempPath);

                    //根据时间查找截止到当前买单至间的所有日志
                    for (int i = 0; i <= dayDiffCount; i++)
                    {
                        //根据单据相差时间获取文件
                        string newDayDiff = dtBegin.ToString("yyyyMMdd");
                        for (int j = 0; j < fileLx.Length; j++)
                        {
                            if (logFileType.ContainsKey(fileLx[j]))
                            {
                                // Example: code "1" on a given day copies sys{yyyyMMdd}.txt and
                                // also the rollovers sys{yyyyMMdd}.txt.1 and .2 if they exist.
                                string fileName = logFileType[fileLx[j]] + newDayDiff + ".txt";

                                string filePath_Current = filepath + fileName;
                                string filePath_UpLoadTemp = tempPath + "\\" + fileName;
                                if (File.Exists(filePath_Current))
                                {
                                    if (File.Exists(filePath_UpLoadTemp))
                                    {
                                        File.Delete(filePath_UpLoadTemp);
                                    }
                                    File.Copy(filePath_Current, filePath_UpLoadTemp);
                                    isupload = true;
                                }

                                // Only the base .txt file sets isupload; rollovers found without
                                // their base file are copied but do not cause an upload.
                                fileName = logFileType[fileLx[j]] + newDayDiff + ".txt" + ".1";
                                filePath_Current = filepath + fileName;
                                filePath_UpLoadTemp = tempPath + "\\" + fileName;
                                if (File.Exists(filePath_Current))
                                {
                                    if (File.Exists(filePath_UpLoadTemp))
                                    {
                                        File.Delete(filePath_UpLoadTemp);
                                    }
                                    File.Copy(filePath_Current, filePath_UpLoadTemp);
                                }

                                fileName = logFileType[fileLx[j]] + newDayDiff + ".txt" + ".2";
                                filePath_Current = filepath + fileName;
                                filePath_UpLoadTemp = tempPath + "\\" + fileName;
                                if (File.Exists(filePath_Current))
                                {
                                    if (File.Exists(filePath_UpLoadTemp))
                                    {
                                        File.Delete(filePath_UpLoadTemp);
                                    }
                                    File.Copy(filePath_Current, filePath_UpLoadTemp);
                                }
                            }

                        }

                        dtBegin = dtBegin.AddDays(1);
                    }

                    if (isupload)
                    {
                        string strZipname = uploadLog.id + ".zip";
                        // A zip failure is only logged; the upload below is still attempted with
                        // the expected zip path.
                        if (!ZipFileUtil.ExeComp1(tempPath, Path.GetFullPath(Path.Combine(tempPath, strZipname))))
                        {
                            Log.Info("压缩日志失败");
                        }
                        //上传压缩文件
                        logBase = tb_LogUploadBLL.LogToUpload(uploadLog.id, tempPath + "\\" + strZipname);
                        // On success the returned file path and upload time are stored on the
                        // entry, and the temporary folder is removed; on failure it stays until
                        // the next request clears it.
                        if (logBase.Success && logBase.Data != null)
                        {
                            //获取文件路径
                            FileAttr entity = JsonConvert.DeserializeObject<FileAttr>(logBase.Data.ToString());

                            uploadLog.file_path = entity.filepath;
                            uploadLog.rq_upload = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            //删除临时压缩文件夹
                            Directory.Delete(tempPath, true);
                        }
                    }


                }

                // Entries whose file_path differs from the empty string are sent back through
                // UpdateLogDownload; DeleteLogUpload then removes old local records.
                if (logUploads.Where(a => a.file_path != "").Count() > 0)
                {
                    tb_LogUploadBLL.UpdateLogDownload(logUploads.Where(a => a.file_path != "").ToList());
                }
                //删除15天前的操作日志
                tb_LogUploadBLL.DeleteLogUpload();
                Log.Info("上传操作日志");
            }

            catch (Exception ex)
            {
                Log.Info("上传日志失败:" + ex.Message);
            }
        }
        #endregion

        #region 刷新主窗体内容
        /// <summary>
        /// Reloads the page currently shown in mainBody; each known page type has its own refresh
        /// call, and other page types are left unchanged.
        /// </summary>
        public void RefreshForm()
        {
            try
            {
                // An empty mainBody throws here; the catch logs it and the call does nothing else.
                Control con = mainBody.Controls[0];
                Log.Info("刷新" + con.Text + "页面");
                FrmLs FrmLs = con as FrmLs;
                if (FrmLs != null)
                {
                    FrmLs.BindGoods(null, false);
                    return;
                }

                // FrmLsTable is left unchanged, as its own comment notes, so a refresh cannot
                // disturb its paging.
                if (con is FrmLsTable)//处理零售下不能切换page问题
                {
                    return;
                }

                FrmTj FrmTj = con as FrmTj;
                if (FrmTj != null)
                {
                    FrmTj.BindCategory("catepanel0", null, false);
                    return;
                }
                FrmMemberList frmMemberList = con as FrmMemberList;
                if (frmMemberList != null)
                {
                    frmMemberList.BindData();
                    return;
                }

                FrmOrderList FrmOrderList = con as FrmOrderList;
                if (FrmOrderList != null)
                {
                    FrmOrderList.BindData(ischeckserver: true);
                    return;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return;
        }
        #endregion
        #region 自动重启软件
        /// <summary>
        /// Overnight restart loop, checking once an hour. During hour 3 it restarts only if it has
        /// not done so today, no retail bill exists from the last hour, and the mouse has not moved
        /// for about five minutes.
        /// </summary>
        public void RestartSoftware()
        {
            try
            {
                Task.Factory.StartNew(() =>
                {
                    while (true)
                    {
                        try
                        {
                            DateTime nowTime = DateTime.Now;
                            var currentime = nowTime.ToString("yyyy-MM-dd HH:mm:ss");

                            if (nowTime.Hour == 3)
                            {
                                Log.Info("启动自动重启任务");
                                //先检查设置ini文件配置
                                IniUtil iniFile = new IniUtil(PublicUtil.SettingIni);

                                //读取重启时间是否为今天
                                var RestartSoftwareDate = iniFile.GetValue("UISetting", "RestartSoftwareDate");
                                // Same day and month as the last recorded restart means today's
                                // restart is done, so the loop sleeps an hour, which moves it past
                                // hour 3.
                                if (!string.IsNullOrEmpty(RestartSoftwareDate) &&  DateTime.TryParse(RestartSoftwareDate, out DateTime result)&& result.Day == nowTime.Day && result.Month == nowTime.Month)
                                {
                                    Thread.Sleep(60 * 60 * 1000);
                                    continue;
                                }

                                //读取前1小时内是否有单据
                                Hashtable parmhash = new Hashtable
                                {
                                    { "___", SCBuild.Text("rq > '"+nowTime.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss")+"'") }
                                };
                                // Any retail bill with rq within the past hour cancels tonight's
                                // attempt; after the one-hour sleep the clock is past hour 3, so
                                // there is no second try that night.
                                var list = new Td_Ls_1cBLL().GetList(parmhash);
                                if (list.Count() > 0)
                                {
                                    Log.Info($"{nowTime}附近存在零售单,取消自动重启任务");
                                    Thread.Sleep(60 * 60 * 1000);
                                    continue;
                                }

                                //读取当前鼠标停留坐标点
                                Point startPi = System.Windows.Forms.Cursor.Position;

                                // Checks the cursor once a second; the loop breaks when n passes
                                // 300, so about 301 seconds of stillness lead to a restart.
                                int n = 0;
                                while (true)
                                {
                                    //检查是否有操作,5分钟后重启
                                    if (n > 300) { break; }

                                    Point currentPi = System.Windows.Forms.Cursor.Position;
                                    // Any cursor movement resets n to 0 and cancels the attempt;
                                    // the next hourly check is after hour 3, so it is not tried
                                    // again that night.
                                    if (startPi.X != currentPi.X || startPi.Y != currentPi.Y)
                                    {
                                        Log.Info($"检测到鼠标移动,取消自动重启任务");
                                        n = 0;
                                        break;
                                    }
                                    Thread.Sleep(1000);
                                    n++;
                                }

                                // The restart date is written before restarting, so the new
                                // process sees today as done and does not restart again during
                                // hour 3.
                                if (n >= 300)
                                {
                                    //5分钟内系统是空闲状态
                                    iniFile.SetValue("UISetting", "RestartSoftwareDate", nowTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                    Log.Info($"系统空闲 定时自动重启软件");
                                    Utility.SystemUtil.Restart();
                                }

                            }

                            // Passes outside hour 3 just sleep; errors also sleep an hour before
                            // logging, so a failing check never loops quickly.
                            Thread.Sleep(60 * 60 * 1000);//每1小时检查一次后续执行

                        }
                        catch (Exception ex)
                        {
                            Thread.Sleep(60 * 60 * 1000);
                            Log.Info($"FrmMain.RestartSoftware.{ex.Message}{ex.StackTrace}");
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                Log.Error($"FrmMain.RestartSoftware{ex.Message}{ex.StackTrace}");
            }
        }
        #endregion

        #region 窗体设计
        /// <summary>
        /// Disposes the designer components container, which owns the tooltip, before the base form
        /// cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 50-pixel title bar docked top, a 67-pixel navigation bar docked left,
        /// and mainBody filling the rest. mainBody is added first and so docks last, after the top
        /// and left panels have taken their edges.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMain));
            this.titlebarpanle = new Panel();
            this.navigationbarpanle = new Panel();
            this.mainBody = new Panel();
            this.tip = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // titlebarpanle
            // 
            this.titlebarpanle.BackColor = Color.White;
            this.titlebarpanle.Dock = DockStyle.Top;
            this.titlebarpanle.Location = new Point(0, 0);
            this.titlebarpanle.Name = "titlebarpanle";
            this.titlebarpanle.Size = new Size(1024, 50);
            this.titlebarpanle.TabIndex = 0;
            // 
            // navigationbarpanle
            // 
            this.navigationbarpanle.BackColor = Color.Transparent;
            this.navigationbarpanle.BackgroundImageLayout = ImageLayout.Stretch;
            this.navigationbarpanle.Dock = DockStyle.Left;
            this.navigationbarpanle.Location = new Point(0, 50);
            this.navigationbarpanle.Name = "navigationbarpanle";
            this.navigationbarpanle.Size = new Size(67, 718);
            this.navigationbarpanle.TabIndex = 1;
            // 
            // mainBody
            // 
            this.mainBody.BackColor = Color.White;
            this.mainBody.Dock = DockStyle.Fill;
            this.mainBody.Location = new Point(67, 50);
            this.mainBody.Name = "mainBody";
            this.mainBody.Size = new Size(957, 718);
            this.mainBody.TabIndex = 2;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.mainBody);
            this.Controls.Add(this.navigationbarpanle);
            this.Controls.Add(this.titlebarpanle);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Minimized = true;
            this.Name = "FrmMain";
            this.ShowInTaskbar = true;
            this.Text = "超赢云POS";
            this.FormClosed += new FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new EventHandler(this.FrmMain_Load);
            this.Shown += new EventHandler(this.FrmMain_Shown);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
