/*
 * Shows the local product list in the dgv1 grid, pulls changes from an external data source named
 * in the ini file, and drives sending to scales and syncing price labels. On Shown it moves old
 * ini keys into the ESLSETTING section, then starts a socket listener and four background loops:
 * MQTT messages, refresh requests, nightly cleanup and update, and periodic auto-send. LoadData
 * runs GetList off the UI thread and then BindData on it, and most buttons end by calling one of
 * these two. The loops reach controls only through Invoke, and they share the pause flag, the _run
 * guard and the countSuccess counters with the button handlers and ShowMessage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.CcTool.Model;
using static JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.Utility;
using JalriMex.DBAPI.IBLL;
using JalriMex.UI;
using JalriMex.DBAPI.Model;
using MiniExcelLibs;
using JalriMex.DBAPI.UI;
using JalriMex.CcTool.IBLL;
using System.IO;
using System.Data;
using Dapper;
using System.Xml.Linq;

namespace JalriMex.CcTool.UI
{
    public partial class FrmMamager2 : FrmBase
    {
        /// <summary>
        /// Set to true by BtnSendPriceLabel_Click while its dialogs are open, so that Async skips
        /// automatic sync and send during that time; every return path of that handler sets it back
        /// to false.
        /// </summary>
        private bool pause = false;
        /// <summary>
        /// None of these service properties is assigned in this class. They must be set before
        /// Shown fires, because the handlers and background loops call them without null checks.
        /// </summary>
        public ISendBLL SendBLL { get; set; }
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public ISocketBLL SocketBLL { get; set; }
        public IDbUpdateBLL DbUpdateBLL { get; set; }
        public IMQTTBLL MQTTBLL { get; set; }
        public ISysUpdateBLL SysUpdateBLL { get; set; }
        public FrmMamager2()
        {
            // Must come first: the lines below use dgv1 and btnDbConfig, which are created here.
            InitializeComponent();

            // Copying cells gives plain values without the header row, and cell selection lets a
            // user copy a single value.
            this.dgv1.dgv.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgv1.dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;

            // The CYVIBEX edition renames the config button; BtnDbConfig_Click also takes a
            // separate path for that edition.
            if (PUtil.TYPE == PTYPE.CYVIBEX)
            {
                btnDbConfig.Text = "连接配置".ToLang();
            }

            // Handles clicks on the action1 column; see Dgv_CellContentClick.
            dgv1.dgv.CellContentClick += Dgv_CellContentClick;
        }

        private async void FrmMamager2_Load(object sender, EventArgs e)
        {
            await Task.Run(() =>
            {
                return;
            });

            // Outside FrmMain the scale, price-label, filter and fishing buttons are all hidden.
            // In English mode inside FrmMain, only the price-label button stays visible among
            // those four.
            if (!(ParentForm is FrmMain))
            {
                btnSend.Visible = btnSendPriceLabel.Visible = btnFilter.Visible = btnFishing.Visible = false;
            }
            else if (JalriMex.DBAPI.Utility.Global.English)
            {
                btnSend.Visible = btnFilter.Visible = btnFishing.Visible = false;
            }
            // The designer starts the bottom menu hidden; it is shown only after the button
            // visibility above has been settled.
            this.lblMenu.Visible = true;

            // With MQTT on, UPDATE_SP_DJ is forced to "0". GetList and BtnDbConfig_Click pass
            // (UPDATE_SP_DJ != "0") to AddRang, so imports then pass false for that argument.
            if (ini.GetValue("ESLSETTING", "MQTT") == "1")
            {
                ini.SetValue("PRODUCT", "UPDATE_SP_DJ", "0");
            }
        }

        /// <summary>
        /// Background loop that runs roughly once a second on a pool thread until the form is
        /// disposed. Each pass counts as one tick in countTime. The pass on tick 0 and every
        /// 86400th tick after it runs DeleteAsyncData. Any pass in the 1 o'clock hour may check for
        /// a program update.
        /// </summary>
        private void Task3()
        {
            Task.Run(async () =>
            {
                // Keeps the update check to one run per calendar date. For example, a pass at
                // 01:00:05 stores today's date, and later passes up to 01:59:59 see the same date
                // and skip the check.
                var _lastExecutedDate = DateTime.MinValue;
                var countTime = 0L;
                while (!IsDisposed)
                {
                    try
                    {
                        if (countTime >= long.MaxValue)
                        {
                            countTime = 0;
                        }

                        if (countTime % 86400 == 0)
                        {
                            SendBLL.DeleteAsyncData(false);
                        }

                        var now = DateTime.Now;
                        if (now.Hour == 1 && now.Date != _lastExecutedDate.Date)
                        {
                            _lastExecutedDate = now.Date;
                            Log.Info("自动检查系统更新");
                            // When ExecUpdate reports true, the updater is started and this
                            // process is killed. Both steps run on the UI thread through Invoke.
                            if (SysUpdateBLL.ExecUpdate(Properties.Resources.AuxiliaryToolUpdate))
                            {
                                this.Invoke(new Action(() =>
                                {
                                    Log.Info("开始自动升级程序");
                                    System.Diagnostics.Process.Start(DirUtil.AuxiliaryToolUpdate);
                                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                                }));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Restarts the daily cycle. countTime is raised to 1 below, so the next
                        // DeleteAsyncData runs 86399 ticks later.
                        countTime = 0;
                        Log.Info("多线程异常=>" + ex.Message);
                    }

                    await Task.Delay(1000);
                    countTime++;
                }
            });
        }


        /// <summary>
        /// Wired to a click on the message panel title. It shrinks the panel to the 80x80 counter
        /// badge and stores MSGMIN=1 so the next start opens minimized. countSuccess restarts at 0,
        /// so the badge counts only messages that arrive after this point.
        /// </summary>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            ini.SetValue("REMEMBER", "MSGMIN", "1");
            countSuccess = 0;
            this.btnNormal.Text = string.Format("{0}", countSuccess);
            btnMessage.Size = btnNormal.Size;
            // Keeps a 20 px gap from the right and bottom edges of PNLMain. With the designer size
            // of 1366x662 and an 80x80 badge, Left = 1366-80-20 = 1266 and Top = 662-80-20 = 562.
            btnMessage.Left = PNLMain.Width - btnMessage.Width - 20;
            btnMessage.Top = PNLMain.Height - btnMessage.Height - 20;
            btnNormal.Visible = true;
            btnMessage.BackColor = Color.White;
        }

        /// <summary>
        /// Startup order matters here. Task1 starts first, so MQTT messages are processed while the
        /// later steps await. InitConfig may open the config dialog before any data load. The empty
        /// BindData leaves the grid empty until LoadData below fills it.
        /// </summary>
        private async void FrmMamager2_Shown(object sender, EventArgs e)
        {
            Task1();

            var init = ParentForm is FrmMain;
            // Tells the update step whether the form is hosted in FrmMain.
            DbUpdateBLL.Update(init);
            CheckNotUpload();
            await InitConfig();
            BindData(new List<Tb_Shopsp>());
            // Moves the old Product credential keys into ESLSETTING once and then clears them, so
            // later starts find nothing left to move. The password is stored as an MD5 hash, not
            // as it was entered.
            string EslUserName = ini.GetValue("Product", "EslUserName"), EslPwd = ini.GetValue("Product", "EslPwd"), AppID = ini.GetValue("Product", "AppID"), AppSecret = ini.GetValue("Product", "AppSecret"), EslShop = ini.GetValue("Product", "EslShop");
            if (!string.IsNullOrEmpty(EslUserName))
            {
                ini.SetValue("ESLSETTING", "USERCODE", EslUserName);
                ini.SetValue("Product", "EslUserName", null);
            }
            if (!string.IsNullOrEmpty(EslPwd))
            {
                ini.SetValue("ESLSETTING", "PASSWORD", EncryptUtil.MD5Encrypt(EslPwd));
                ini.SetValue("Product", "EslPwd", null);
            }
            if (!string.IsNullOrEmpty(EslShop))
            {
                ini.SetValue("ESLSETTING", "STORESCODE", EslShop);
                ini.SetValue("Product", "EslShop", null);
            }
            if (!string.IsNullOrEmpty(AppID))
            {
                ini.SetValue("ESLSETTING", "APPID", AppID);
                ini.SetValue("Product", "AppID", null);
            }
            if (!string.IsNullOrEmpty(AppSecret))
            {
                ini.SetValue("ESLSETTING", "APPSECRET", AppSecret);
                ini.SetValue("Product", "AppSecret", null);
            }
            this.Task2();
            this.Task3();
            LoadSocket();
            await LoadData();
            Task4();
            // The MQTT connection opens at startup only when ESLSETTING MQTT is "1";
            // BtnSendPriceLabel_Click checks the setting again later.
            if (ini.GetValue("ESLSETTING", "MQTT") == "1")
            {
                MQTTBLL.Connect();
            }

            // Restores the minimized panel state saved by BtnExit_Click in the last session.
            if (ini.GetValue("REMEMBER", "MSGMIN") == "1")
            {
                BtnExit_Click(null, null);
            }

            btnMessage.Tag = btnMessage.Location;
            btnMessage.BackColor = Color.FromArgb(101, 133, 243);
            // Clicking the badge brings back the full 460x160 panel with the same 20 px margins
            // and clears MSGMIN. Shown fires only once per form, so this handler is attached only
            // once.
            this.btnNormal.Click += (_o, _e) =>
            {
                ini.SetValue("REMEMBER", "MSGMIN", "0");
                btnMessage.Size = new Size(460, 160);
                btnMessage.Left = PNLMain.Width - btnMessage.Width - 20;
                btnMessage.Top = PNLMain.Height - btnMessage.Height - 20;
                btnNormal.Visible = false;
                btnMessage.BackColor = Color.FromArgb(101, 133, 243);
            };
        }

        /// <summary>
        /// Polls the MQTT queue once a second. It drains the queue, keeps for each barcode only the
        /// message with the latest rq_edit, and applies the batch with MQTTBLL.UpdateItems on the
        /// pool thread. It then logs one line per item on the UI thread. For example, two messages
        /// for one barcode edited at 10:00 and 10:05 apply only the 10:05 one.
        /// </summary>
        private void Task1()
        {
            Task.Run(async () =>
            {
                while (!IsDisposed)
                {
                    try
                    {
                        if (QueueUtil.mqttMsgs.Count > 0)
                        {
                            var list = new List<MqttMsg>();
                            // Takes everything queued at this moment; messages that arrive later
                            // wait for the next pass.
                            while (QueueUtil.mqttMsgs.TryDequeue(out var item))
                                list.Add(item);

                            var distinctList = list.GroupBy(p => new { p.barcode }).Select(g => g.OrderByDescending(p => p.rq_edit).First()).ToList();
                            MQTTBLL.UpdateItems(distinctList);
                            this.Invoke(new MethodInvoker(() =>
                            {
                                foreach (var item in distinctList)
                                {
                                    string ccTime = "";
                                    // The promotion window is shown only when a promotion price is
                                    // set. Missing start and end times are printed as 00:00 and
                                    // 23:59.
                                    if (item.dj_cx > 0)
                                    {
                                        var b = item.cx_time_b.ToTimeString("00:00");
                                        var e = item.cx_time_e.ToTimeString("23:59");
                                        ccTime = "，促销时间：" + "{0} {1} ~ {2} {3}".ToLang().FormatWith(item.cx_start?.ToString("yyyy-MM-dd"), b, item.cx_end?.ToString("yyyy-MM-dd"), e);
                                    }
                                    ShowMessage("{0}=>{1}:{2},{3}:{4},{5}:{6}{7}".FormatWith("MQTT修改商品".ToLang(), "品名".ToLang(), item?.mc, "零售价".ToLang(), item?.dj_ls.Digit(2), "促销价".ToLang(), item?.dj_cx.Digit(2), ccTime));
                                }
                                // Redraws through the keyword search, so the grid shows only rows
                                // that match the current keyword, and an empty keyword leaves it
                                // empty.
                                BtnKeyword_Click(null, null);
                            }));
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Info("MQTT多线程异常=>" + ex.Message);
                    }

                    await Task.Delay(1000);
                }
            });
        }

        /// <summary>
        /// Treats QueueRefresh as a signal. However many items are queued, they collapse into one
        /// LoadData call per pass, and errors are dropped so the loop keeps running.
        /// </summary>
        private void Task2()
        {
            Task.Run(async () =>
            {
                while (!IsDisposed)
                {
                    try
                    {
                        if (QueueUtil.QueueRefresh.Count > 0)
                        {
                            while (QueueUtil.QueueRefresh.TryDequeue(out var item)) { }
                            // The async lambda runs as async void, so Invoke returns at its first
                            // await and this loop does not wait for LoadData to finish.
                            this.Invoke(new MethodInvoker(async () =>
                            {
                                Log.Info("自动刷新界面");
                                await LoadData();
                            }));
                        }
                    }
                    catch
                    { }

                    await Task.Delay(1000);
                }
            });

        }

        /// <summary>
        /// Covers Main with a mask while GetList, which may pull from the external source, runs on
        /// a pool thread. BindData then runs on the UI thread.
        /// </summary>
        private async Task LoadData()
        {
            MaskPanel mask = new MaskPanel(Main, 10, true, "正在刷新".ToLang());
            var list = await Task.Run(() => GetList());
            mask?.Dispose();
            BindData(list);
        }

        private void LoadSocket()
        {
            Task.Run(() =>
            {
                // The TCP listener starts unless OFFTCP is "1"; it runs on a pool thread, so Shown
                // does not wait for it.
                if (ini.GetValue("REMEMBER", "OFFTCP") != "1")
                    SocketBLL.ListenSocket();
            });
        }

        /// <summary>
        /// Reads the local list first. When CODE is "EMPTY" it returns that list with no external
        /// pull. Otherwise it tries to pull from the source named by DBTYPE, stores the result, and
        /// reads the local list again. If the pull fails or throws, the list read earlier is still
        /// sorted by barcode and returned.
        /// </summary>
        private List<Tb_Shopsp> GetList()
        {
            var list = Tb_ShopspBLL.GetList();
            var code = ini.GetValue("PRODUCT", "CODE");
            if (code == "EMPTY") return list;

            try
            {
                var database = ini.GetValue("PRODUCT", "DATABASE").ToUpper();
                //第1步找出修改时间
                if (!string.IsNullOrEmpty(code)
                    && (code.ToUpper() == DBTYPE.TEXT.ToString().ToUpper()
                    || code.ToUpper() == DBTYPE.FILE.ToString().ToUpper()
                    || code.ToUpper() == DBTYPE.EXCEL.ToString().ToUpper()))
                {
                    if (code.ToUpper() != "EMPTY")
                    {
                        // For TEXT, FILE and EXCEL sources, a missing DATABASE file or one that is
                        // no newer than LASTWRITETIME skips the pull.
                        if (!File.Exists(database))
                        {
                            return list;
                        }
                        FileInfo fi = new FileInfo(database);
                        // A missing or unparsable stored time parses to DateTime.MinValue, so any
                        // existing file counts as newer, as after BtnRefresh_Click clears the key.
                        DateTime.TryParse(ini.GetValue("PRODUCT", "LASTWRITETIME"), out DateTime lastwritetime);
                        // The file time is cut to whole seconds before the comparison. A write at
                        // 10:15:30.700 becomes 10:15:30, which equals a stored 10:15:30, so no
                        // pull happens.
                        DateTime.TryParse(fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"), out DateTime lastwritetime1);
                        if (lastwritetime1 <= lastwritetime)
                        {
                            return list;
                        }
                        // The stored time is not moved forward while it holds the fixed value
                        // compared here, so in that state every pass reads the file again.
                        if (ini.GetValue("PRODUCT", "LASTWRITETIME") != "1900-01-01 00:00:00")
                            ini.SetValue("PRODUCT", "LASTWRITETIME", fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                }


                //第二部找出所有bm，查询
                var list0 = list.Where(t => t.flag_czfs == 0);
                // Joins the ids and bms of flag_czfs 0 items, using "," for CYSHYJ and ";"
                // otherwise. Each value is prefixed with the separator, and the first character is
                // removed afterwards: ids 3 and 7 give ";3;7", then "3;7".
                var splittag = code == "CYSHYJ" ? "," : ";";
                StringBuilder sb1 = new StringBuilder();
                StringBuilder sb2 = new StringBuilder();
                foreach (var item in list0)
                {
                    sb1.Append(splittag + item.id);
                    sb2.Append(splittag + item.bm);
                }
                var tag = "";
                if (sb1.Length > 0)
                {
                    sb1.Remove(0, 1);
                    // SPTYPE becomes "all" only when at least one flag_czfs 0 item exists;
                    // otherwise it is set to empty.
                    tag = "all";
                }
                if (sb2.Length > 0)
                {
                    sb2.Remove(0, 1);
                }
                TextUtil.WriteToFile(DirUtil.PtSpIdConfig, sb1.ToString());
                TextUtil.WriteToFile(DirUtil.PtSpBmConfig, sb2.ToString());
                var dbtype = ini.GetValue("PRODUCT", "DBTYPE");
                if (string.IsNullOrEmpty(dbtype))
                    return list;
                // DBTYPE names the type created by reflection. If it is empty or no type can be
                // created, the pull ends and the local list is returned.
                var bll = System.Windows.Utility.ReflectUtil.Create<IDBAPIBLL>(dbtype);
                if (bll == null) return list;
                var maxNlast = list0.OrderByDescending(t => t.nlast).FirstOrDefault()?.nlast;
                ini.SetValue("PRODUCT", "NLAST_PT", maxNlast.ToString());
                ini.SetValue("PRODUCT", "SPTYPE", tag);
                // Matches by substring after ToUpper, so any CODE that contains one of these
                // markers sets READTYPE to "1". This method never sets it back to another value.
                if (code.ToUpper().Contains("YUNPOS")
                    || code.ToUpper().Contains("CYSHYJ") 
                    || code.ToUpper().Contains("LHY")
                    || code.ToUpper().Contains("CYC8")
                    || code.ToUpper().Contains("CYSQJJ")
                    || code.ToUpper().Contains("CYZQSQL")
                    || code.ToUpper().Contains("CYSYLS") || code.ToUpper().Contains("CYHH"))
                {
                    ini.SetValue("PRODUCT", "READTYPE", "1");
                }
                var result = bll.GetList();
                // Sources may return Items; these are mapped to Tb_Shopsp before the shared
                // handling below.
                if (result.Data is List<Items> items1)
                    result.Data = EntityUtil.Mapper<Tb_Shopsp, Items>(items1);
                if (result.Data is List<Tb_Shopsp> data)
                {
                    // Numbers the rows from 1 and fills missing prices. A dj_tj or dj_yj of zero
                    // or less takes dj_ls, so dj_ls 12.5 with dj_tj 0 gives dj_tj 12.5.
                    var xh = 0;
                    foreach (var item in data)
                    {
                        xh++;
                        item.xh = xh;
                        if (item.dj_tj <= 0)
                        {
                            item.dj_tj = item.dj_ls;
                        }

                        if (item.dj_yj <= 0)
                        {
                            item.dj_yj = item.dj_ls;
                        }
                    }
                    // A missing UPDATE_SP_DJ key counts as true for the price-update argument. The
                    // extra category and supplier data is stored next, then the merged local list
                    // is read again.
                    Tb_ShopspBLL.AddRang(data, PriceFlow.AutoAsync, ini.GetValue("PRODUCT", "UPDATE_SP_DJ") != "0", false);
                    CyvibexAddExtDb(data);
                    CyAddExtDb(data);
                    list = Tb_ShopspBLL.GetList();
                }

                if (!result.Success)
                {
                    list = Tb_ShopspBLL.GetList();
                }
            }
            catch (Exception ex)
            {
                var s = ex.Message;
            }

            list = list.OrderBy(t => t.barcode).ToList();
            return list;
        }

        /// <summary>
        /// Keeps rows that are not deleted and whose state is 1. It merges rows with the same (bm,
        /// barcode) pair, treating empty strings as null so that "" and null group together, keeps
        /// the first row of each group, and drops rows that have neither code. The price fields are
        /// then rewritten on the passed objects themselves.
        /// </summary>
        private void BindData(List<Tb_Shopsp> list)
        {
            list = list.Where(t => t.flag_delete == 0 && t.flag_state == 1)
                .GroupBy(t => new { bm = string.IsNullOrEmpty(t.bm) ? null : t.bm, barcode = string.IsNullOrEmpty(t.barcode) ? null : t.barcode })
                .Select(g => g.First())
                .Where(t => !string.IsNullOrEmpty(t.bm) || !string.IsNullOrEmpty(t.barcode))
                .ToList();

            var id = 0;
            var convertToKG = ini.GetValue("REMEMBER", "CONVERTTOKG") == "1";
            foreach (var item in list)
            {
                // Applies only while the current price differs from the retail price. Before the
                // promotion start or after its end, dj_tj falls back to dj_ls.
                if (item.dj_tj != item.dj_ls)
                {
                    if (!string.IsNullOrEmpty(item.rq_tj_b))
                    {
                        var now = DateTime.Now;
                        // The start time is taken as the start date plus cx_time_b plus ":00". An
                        // unparsable value gives DateTime.MinValue, which is never later than now,
                        // so the promotion price is kept.
                        DateTime.TryParse(item.rq_tj_b + " " + item.cx_time_b + ":00", out DateTime start);
                        if (start > now)
                        {
                            item.dj_tj = item.dj_ls;
                        }
                    }
                    if (!string.IsNullOrEmpty(item.rq_tj_e))
                    {
                        var now = DateTime.Now;
                        // The end time gets ":59", so an end time of 18:30 lasts through 18:30:59.
                        // An unparsable value gives DateTime.MinValue, which is always earlier
                        // than now, so the price falls back.
                        DateTime.TryParse(item.rq_tj_e + " " + item.cx_time_e + ":59", out DateTime end);
                        if (end < now)
                        {
                            item.dj_tj = item.dj_ls;
                        }
                    }
                }

                //零售价转换为公斤
                int convert = 1;
                // With CONVERTTOKG "1", every price of a flag_czfs 1 item is doubled and rounded
                // to two places; for example 7.35 becomes 14.70.
                if (convertToKG && item.flag_czfs == 1)
                {
                    convert = 2;//2020-10-01 修改成斤，之前是公斤
                }

                id++;
                item.xh = id;
                item.dj_yj = (item.dj_yj * convert).Digit(2);
                item.dj_hy = (item.dj_hy * convert).Digit(2);
                item.dj_ls = (item.dj_ls * convert).Digit(2);
                item.dj_ls_old = (item.dj_ls_old * convert).Digit(2);
                item.dj_tj = (item.dj_tj * convert).Digit(2);
                // flag_czfs 1 is labeled as weighed, 2 as counted, and any other value as
                // ordinary.
                item.mc_czfs = (item.flag_czfs == 1 ? "称重" : (item.flag_czfs == 2 ? "计件" : "普通")).ToLang();
                // Every row starts checked, so send, export, price sync and delete act on all
                // shown rows unless the user unchecks some.
                item.check = true;
            }
            dgv1.Fill(list, true, null, null, ",plu,tare,spzh,rj,dj_yj,", true);
            // The headers are renamed after Fill, which creates the columns.
            dgv1.dgv.Columns["dj_tj"].HeaderText = "现售价".ToLang();
            dgv1.dgv.Columns["dj_ls"].HeaderText = "零售价".ToLang();
        }

        private void Dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = dgv1.dgv;

            // Nothing happens unless the grid is bound to Tb_Shopsp rows.
            if (!(dgv.DataSource is BindingList<Tb_Shopsp> source)) return;

            if (dgv.CurrentCell != null && dgv.CurrentCell.ColumnIndex == dgv.Columns["action1"].Index && dgv.CurrentCell.RowIndex > -1)
            {
                // The price history form receives the barcode of the clicked row as its _id_sp; a
                // null cell value is passed as "".
                var id_sp = dgv.Rows[dgv.CurrentCell.RowIndex].Cells["barcode"].Value?.ToString() ?? "";
                using (FrmPriceChangeHistory frmCusMgr = AutoFac.Resolve<FrmPriceChangeHistory>())
                {
                    frmCusMgr._id_sp = id_sp;
                    frmCusMgr.ShowDialog(this);
                }
            }


            // Clears the current cell after every click on the bound grid, whatever column was
            // clicked.
            dgv.CurrentCell = null;
        }

        public async void BtnRefresh_Click(object sender, EventArgs e)
        {
            Log.Info("点击【刷新列表】");
            // For the EXCEL source the user must choose a file first, and cancelling stops the
            // refresh. Clearing LASTWRITETIME makes GetList treat the file as newer and read it
            // again.
            if (ini.GetValue("PRODUCT", "CODE").ToUpper() == DBTYPE.EXCEL.ToString())
            {
                using (FrmFile frmFile = AutoFac.Resolve<FrmFile>())
                {
                    if (frmFile.ShowDialog(this) != DialogResult.OK) return;
                }
                ini.SetValue("PRODUCT", "LASTWRITETIME", null);
            }
            await LoadData();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter runs the keyword search from anywhere in the form; the key is still passed to
            // the base class afterwards.
            if (keyData == Keys.Enter)
            {
                BtnKeyword_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Searches the local list only, with no external pull. The match on mc, barcode and bm is
        /// case-sensitive; zjm is compared in lower case. An empty keyword shows an empty grid, and
        /// errors leave the grid unchanged.
        /// </summary>
        private void BtnKeyword_Click(object sender, EventArgs e)
        {
            try
            {
                var keyword = txtKeyword.Value;
                var list = Tb_ShopspBLL.GetList();
                if (list != null && !string.IsNullOrEmpty(keyword))
                {
                    var result = list.Where(t => (t.mc ?? "").Contains(keyword) || (t.barcode ?? "").Contains(keyword) || (t.bm ?? "").Contains(keyword) || (t.zjm ?? "").ToLower().Contains(keyword.ToLower())).ToList();
                    BindData(result);
                }
                else
                {
                    BindData(new List<Tb_Shopsp>());
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reached through the popup menu opened by SendOrHotKey_Click. It sends the checked rows,
        /// or all rows if none are checked, and only weighed or counted items are passed to
        /// FrmSend.
        /// </summary>
        private async void BtnSend_Click(object sender, EventArgs e)
        {
            Log.Info("点击【传电子秤】");
            if (!(dgv1.dgv.DataSource is BindingList<Tb_Shopsp> sourceList)) return;

            if (sourceList.Count <= 0)
            {
                using (Messages m = new Messages("没有读取到数据", true, true))
                {
                    m.ShowDialog(ParentForm);
                }
                return;
            }

            var count = sourceList.Count(t => t.check);
            if (count > 0)
            {
                using (Messages m = new Messages("是否下传已选商品？", false, false, "已选商品", "全部商品", remark: "已选商品数量：".ToLang() + count.ToString()))
                {
                    // A No answer stops here. Cancel reloads the list, which checks every row
                    // again. Any other answer keeps the current checks.
                    var ans = m.ShowDialog(ParentForm);
                    if (ans == DialogResult.No) return;
                    else if (ans == DialogResult.Cancel)
                    {
                        await LoadData();
                    }
                }
            }
            else
            {
                await LoadData();
            }
            // After a reload the grid is bound to a new list, so the selection is taken from it.
            if (dgv1.dgv.DataSource is BindingList<Tb_Shopsp> reloadedList) sourceList = reloadedList;
            List<Tb_Shopsp> list = new List<Tb_Shopsp>(sourceList);
            if (sourceList.FirstOrDefault(t => t.check) != null)
            {
                list = new List<Tb_Shopsp>(sourceList.Where(t => t.check).ToList());
            }

            // flag_czfs 0 items never go to the scale; if no other kind remains, the user gets a
            // message instead.
            list = list.Where(t => t.flag_czfs != 0).ToList();
            if (list.Count <= 0)
            {
                using (Messages m = new Messages("未查询到称重商品", true, true))
                {
                    m.ShowDialog(ParentForm);
                }
                return;
            }
            using (FrmSend frmSend = AutoFac.Resolve<FrmSend>())
            {
                frmSend._group = true;
                frmSend._ccgj = true;
                frmSend._list = list;
                frmSend.ShowDialog(this.ParentForm);
            }
        }

        private async void BtnSendPriceLabel_Click(object sender, EventArgs e)
        {
            Log.Info("点击【同步价签】");

            //执行期间，暂停定时传秤
            pause = true;

            // EndEdit commits a pending checkbox edit, so the check count below includes it.
            dgv1.dgv.EndEdit();
            if (!(dgv1.dgv.DataSource is BindingList<Tb_Shopsp> sourceList))
            {
                pause = false;
                                return;
            }

            bool is_partial = false;
            var count = sourceList.Count(t => t.check);
            if (count > 0 && count <= sourceList.Count)
            {
                using (Messages m = new Messages("是否同步已选商品？", false, false, "已选商品", "全部商品", remark: "已选商品数量：".ToLang() + count.ToString()))
                {
                    // No stops the sync and clears pause. Cancel reloads and syncs everything. Any
                    // other answer syncs only the checked rows.
                    var ans = m.ShowDialog(ParentForm);
                    if (ans == DialogResult.No)
                    {
                        pause = false;
                        return;
                    }
                    else if (ans == DialogResult.Cancel)
                    {
                        await LoadData();
                    }
                    else
                    {
                        is_partial = true;
                    }
                }
            }
            else
            {
                await LoadData();
            }

            using (FrmAsync frmAsync = AutoFac.Resolve<FrmAsync>())
            {
                // _list is set only for a partial sync; otherwise FrmAsync is opened without a
                // list.
                if (is_partial)
                {
                    List<Tb_Shopsp> list = new List<Tb_Shopsp>(sourceList);
                    if (sourceList.FirstOrDefault(t => t.check) != null)
                    {
                        list = new List<Tb_Shopsp>(sourceList.Where(t => t.check).ToList());
                        frmAsync._list = list;
                    }
                }
                frmAsync.ShowDialog(this.ParentForm);
            }

            // The MQTT setting is read again after the dialog closes. When it is on, the client
            // connects and UPDATE_SP_DJ is reset to "0"; when it is off, the client disconnects.
            if (ini.GetValue("ESLSETTING", "MQTT") == "1")
            {
                MQTTBLL.Connect();
                ini.SetValue("PRODUCT", "UPDATE_SP_DJ", "0");
            }
            else if (ini.GetValue("ESLSETTING", "MQTT") != "1")
            {
                MQTTBLL.DisconnectAsync();
            }
            //执行完成之后，任然定时传秤功能
            pause = false;

        }

        private void Task4()
        {
            Task.Run(async () =>
            {
                // The three message counters restart before the auto-send loop begins.
                countSuccess = 0;
                countSuccess1 = 0;
                countSuccess2 = 0;
                while (!IsDisposed)
                {
                    await Async();
                    await Task.Delay(1000);
                }


            });
        }

        /// <summary>
        /// countSuccess is the badge count of messages since the last minimize; countSuccess1 and
        /// countSuccess2 number the auto-sync and auto-send messages.
        /// </summary>
        long countSuccess = 0;
        long countSuccess1 = 0;
        long countSuccess2 = 0;

        /// <summary>
        /// Keeps SendBLL.Async from being entered again while an earlier call is still running.
        /// </summary>
        bool _run = false;
        /// <summary>
        /// Loops with no exit. Each pass that is not paused and has MQTT, AUTOSENDLABEL or AUTOSEND
        /// on runs GetList, which may pull from the external source. It then syncs labels and/or
        /// sends to scales. Every pass ends with a 60 s wait.
        /// </summary>
        private async Task Async()
        {
            while (true)
            {
                try
                {
                    if (countSuccess > long.MaxValue)
                    {
                        countSuccess = 0;
                    }

                    if (countSuccess1 > long.MaxValue)
                    {
                        countSuccess1 = 0;
                    }

                    if (countSuccess2 > long.MaxValue)
                    {
                        countSuccess2 = 0;
                    }

                    if (!pause && (ini.GetValue("ESLSETTING", "MQTT") == "1" || ini.GetValue("Product", "AUTOSENDLABEL") == "1" || ini.GetValue("Product", "AUTOSEND") == "1"))
                    {
                        // The pulled list only decides whether there is anything to send. With no
                        // local data and AUTOASYNC "1", it queues a refresh signal for Task2
                        // instead.
                        if (GetList().Any())
                        {
                            if (ini.GetValue("Product", "AUTOSENDLABEL") == "1" || ini.GetValue("ESLSETTING", "MQTT") == "1")
                            {
                                if (!_run)
                                {

                                    try
                                    {
                                        _run = true;
                                        var result = SendBLL.Async();
                                        countSuccess1++;
                                        ShowMessage($"{countSuccess1}{"自动同步".ToLang()}：{result?.Message?.FirstOrDefault()}");
                                    }
                                    catch
                                    { }
                                    finally
                                    {
                                        _run = false;
                                    }
                                }
                            }

                            if (ini.GetValue("Product", "AUTOSEND") == "1")
                            {
                                var result = SendBLL.Send(null, null, true);
                                countSuccess2++;
                                var errors = $"{countSuccess2}{"自动传秤".ToLang()}：{result?.Message?.FirstOrDefault()}";
                                Utility.Log.Info(errors);
                                ShowMessage(errors);
                            }

                            int.TryParse(ini.GetValue("Product", "AUTOSLEEP"), out int autoSleepNum);
                            // Adds AUTOSLEEP-1 minutes to the fixed 60 s wait. AUTOSLEEP 5 gives 4
                            // minutes plus 60 s, so about 5 minutes between passes; values of 1 or
                            // less, or text that does not parse, add nothing.
                            if (autoSleepNum > 1)
                            {
                                await Task.Delay((autoSleepNum - 1) * 1000 * 60);
                            }
                        }
                        else if (ini.GetValue("Product", "AUTOASYNC") == "1")
                        {
                            Utility.QueueUtil.QueueRefresh.Enqueue(1);
                        }
                    }
                }
                catch (Exception ex)
                {
                    JalriMex.CcTool.Utility.Log.Info("Exception=>" + ex.Message);
                }
                await Task.Delay(60000);
            }
        }

        /// <summary>
        /// Raises the badge counter on a pool thread, then appends a line with a millisecond
        /// timestamp on the UI thread and shows the panel. Selecting at MaxLength puts the caret at
        /// the end, so the newest line scrolls into view. Counts above 999 show as "999+".
        /// </summary>
        private void ShowMessage(string str)
        {
            Task.Run(() =>
            {
                countSuccess++;
                Invoke(new Action(() =>
                {
                    this.btnMessage.Visible = true;
                    this.btnMessage.BringToFront();
                    this.richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff") + " " + str + Environment.NewLine);
                    this.richTextBox1.Select(this.richTextBox1.MaxLength, 0);
                    this.richTextBox1.ScrollToCaret();
                    if (countSuccess > 999)
                    {
                        this.btnNormal.Text = "999+";
                    }
                    else
                    {
                        this.btnNormal.Text = countSuccess.ToString();
                    }
                }));
            });
        }

        private async void BtnDelete_Click(object sender, EventArgs e)
        {
            Log.Info("点击【批量移除】");
            if (!(dgv1.dgv.DataSource is BindingList<Tb_Shopsp> sourceList))
            {
                using (Messages m = new Messages("请选择移除的数据", true, true))
                {
                    m.ShowDialog(ParentForm);
                }
                return;
            }

            // Asks for confirmation and deletes only checked rows; with no checked row it shows a
            // message and stops.
            if (sourceList.FirstOrDefault(t => t.check) == null)
            {
                using (Messages m = new Messages("请勾选移除项", true, true))
                {
                    m.ShowDialog(ParentForm);
                }
                return;
            }

            using (Messages m = new Messages("确定移除已选数据吗？".ToLang()))
            {
                if (m.ShowDialog(ParentForm) != DialogResult.OK) return;
            }

            //批量移除会删除数据，重置时间，防止重读稳定
            ini.SetValue("PRODUCT", "LASTWRITETIME", null);

            var list = await Task.Run(() =>
            {
                var checkedList = sourceList.Where(t => t.check).ToList();
                Tb_ShopspBLL.BatchDelete(checkedList);
                return Tb_ShopspBLL.GetList();
            });

            var database = ini.GetValue("PRODUCT", "DATABASE");
            // Stores the file's current write time after the delete, so the next GetList does not
            // read the unchanged file again and bring back the removed items.
            if (!string.IsNullOrEmpty(database) && File.Exists(database))
            {
                //批量移除商品后，文件又被修改了，也要保存非自己修改时间
                FileInfo fi = new FileInfo(database);
                ini.SetValue("PRODUCT", "LASTWRITETIME", fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            // When the local list ends up empty, the three YUNPOS NLAST markers are cleared.
            if (list == null || list.Count <= 0)
            {
                ini.SetValue("PRODUCT", "YUNPOS_CX_NLAST", null);
                ini.SetValue("PRODUCT", "YUNPOS_SP_NLAST", null);
                ini.SetValue("PRODUCT", "YUNPOS_SPFL_NLAST", null);
            }

            BindData(list);
        }

        private async void BtnDbConfig_Click(object sender, EventArgs e)
        {
            Log.Info("点击【数据对接】");
            // The CYVIBEX edition uses FrmConfig through RefreshConfig and then reloads, skipping
            // the DBAPI dialog.
            if (PUtil.TYPE == PTYPE.CYVIBEX)
            {
                RefreshConfig(false);
                await LoadData();
                return;
            }
            using (var frmSetting = new JalriMex.DBAPI.UI.FrmMain())
            {
                if (frmSetting.ShowDialog(ParentForm) == DialogResult.OK)
                {
                    // After OK, the sync markers and the file time are reset, so the next pull
                    // starts without any of the earlier values.
                    ini.SetValue("ESLSETTING", "NLASTTIME", "");
                    ini.SetValue("ESLSETTING", "ASYNE_TYPE", "1");
                    ini.SetValue("PRODUCT", "LASTWRITETIME", null);

                    // When the dialog returns items in Tag, they are imported here the same way
                    // GetList imports them and then shown without a LoadData.
                    if (frmSetting.Tag is List<Items> items1)
                    {
                        var list = EntityUtil.Mapper<Tb_Shopsp, Items>(items1);
                        foreach (var item in list)
                        {
                            if (item.dj_tj <= 0)
                            {
                                item.dj_tj = item.dj_ls;
                            }

                            if (item.dj_yj <= 0)
                            {
                                item.dj_yj = item.dj_ls;
                            }
                        }
                        Tb_ShopspBLL.AddRang(list, PriceFlow.AutoAsync, ini.GetValue("PRODUCT", "UPDATE_SP_DJ") != "0", false);
                        CyvibexAddExtDb(list);
                        CyAddExtDb(list);
                        // When the source code changed (CODE_OLD differs from CODE), ClearDelete
                        // is called on the local store.
                        if (!string.IsNullOrEmpty(ini.GetValue("PRODUCT", "CODE_OLD")) && ini.GetValue("PRODUCT", "CODE_OLD") != ini.GetValue("PRODUCT", "CODE"))
                        {
                            Tb_ShopspBLL.ClearDelete();
                        }
                        var list0 = Tb_ShopspBLL.GetList();
                        BindData(list0);
                        return;
                    }

                    await LoadData();
                }
            }
        }

        private async Task InitConfig()
        {
            await Task.Run(async () => { await Task.Delay(100); });
            // The config dialog opens at startup only when SERVER or USERNAME is missing.
            if (string.IsNullOrEmpty(ini.GetValue("PRODUCT", "SERVER")) || string.IsNullOrEmpty(ini.GetValue("Product", "USERNAME")))
            {
                RefreshConfig(true);
            }
        }

        /// <summary>
        /// init is passed to FrmConfig as _init: InitConfig passes true and BtnDbConfig_Click
        /// passes false. Nothing happens unless the form is hosted in FrmMain.
        /// </summary>
        private void RefreshConfig(bool init = false)
        {
            // Only the CYVIBEX edition hosted in FrmMain uses this dialog. The product marker is
            // reset on both sides of it.
            if (PUtil.TYPE == PTYPE.CYVIBEX)
            {
                if (ParentForm is FrmMain frmMain)
                {
                    ini.SetValue("Product", "YUNPOS_SP_NLAST", "0");
                    using (FrmConfig frm = AutoFac.Resolve<FrmConfig>())
                    {
                        frm._init = init;
                        frm.ShowDialog(frmMain);
                    }
                    // The host reloads its icon after the dialog closes.
                    frmMain.LoadIcon();
                    ini.SetValue("Product", "YUNPOS_SP_NLAST", "0");
                }
            }
        }

        /// <summary>
        /// Called without await from Shown, so startup continues while the check runs on a pool
        /// thread; it runs only when APPID is set.
        /// </summary>
        private async void CheckNotUpload()
        {
            if (!string.IsNullOrEmpty(ini.GetValue("ESLSETTING", "APPID")))
            {
                await Task.Run(() =>
                {
                    SendBLL.CheckNotUpload();
                });
            }
        }

        /// <summary>
        /// A single popup is reused and created again only after it has been disposed.
        /// </summary>
        FrmPopupMenu frm;
        private void SendOrHotKey_Click(object sender, EventArgs e)
        {
            if (frm == null || frm.IsDisposed)
            {
                frm = AutoFac.Resolve<FrmPopupMenu>();
            }

            // Removing the handler before adding it keeps repeated clicks from subscribing
            // BtnSend_Click twice.
            frm.ReutrnModel -= BtnSend_Click;
            frm.ReutrnModel += BtnSend_Click;
            frm.TopMost = true;
            frm.StartPosition = FormStartPosition.Manual;
            // Centers the popup on btnSend. With a popup 200 wide and a button 100 wide, the popup
            // starts 50 px left of the button.
            frm.Left = ParentForm.Left + Left + btnSend.Left - ((frm.Width - btnSend.Width) / 2);
            // Places the popup so its bottom edge sits at the menu top plus a fixed 45 px offset.
            frm.Top = ParentForm.Top + 45 + this.lblMenu.Top - frm.Height;
            frm.Owner = this;
            frm.Show();
        }

        /// <summary>
        /// For DBTYPE SHYJAPI, it imports categories and suppliers from the temp JSON files when
        /// they exist, even if the item list is empty. Items are then added unless the list is
        /// empty or DBTYPE is SXOTHERAPI.
        /// </summary>
        private void CyvibexAddExtDb(List<Tb_Shopsp> list1)
        {
            var categoryTemp = JalriMex.DBAPI.Utility.DirUtil.CategoryTemp;
            var boolCYVIBEX = ini.GetValue("PRODUCT", "DBTYPE") == "SHYJAPI";
            if (boolCYVIBEX && File.Exists(categoryTemp))
            {
                var list2 = TextUtil.ReadToFile(categoryTemp).DeserializeObject<List<Tb_Spfl>>();
                Tb_ShopspBLL.AddCategory(list2);
            }

            var supplierTemp = JalriMex.DBAPI.Utility.DirUtil.SupplierTemp;
            if (boolCYVIBEX && File.Exists(supplierTemp))
            {
                var list3 = TextUtil.ReadToFile(supplierTemp).DeserializeObject<List<Tb_Gys>>();
                Tb_ShopspBLL.AddGys(list3);
            }

            if (list1.Count <= 0) return;
            if (ini.GetValue("PRODUCT", "DBTYPE") == "SXOTHERAPI") return;

            Tb_ShopspBLL.AddItems(list1);
        }

        private void CyAddExtDb(List<Tb_Shopsp> list1)
        {
            var categoryTemp = JalriMex.DBAPI.Utility.DirUtil.CategoryTemp;
            // Only the CYAPI source stores categories, through AddCategory_CY.
            if (ini.GetValue("PRODUCT", "DBTYPE") == "CYAPI" && File.Exists(categoryTemp))
            {
                var list2 = TextUtil.ReadToFile(categoryTemp).DeserializeObject<List<Tb_Spfl>>();
                Tb_ShopspBLL.AddCategory_CY(list2);
            }
        }

        private void BtnSelect_Click(object sender, EventArgs e)
        {
            Log.Info("点击【选择商品】");
            // With no DBTYPE, the config dialog opens first. BtnDbConfig_Click shows it modally
            // before its first await, so it closes before FrmSelect2 opens.
            if (string.IsNullOrEmpty(ini.GetValue("PRODUCT", "DBTYPE")))
            {
                BtnDbConfig_Click(sender, e);
            }

            using (FrmSelect2 frm = AutoFac.Resolve<FrmSelect2>())
            {
                // Every value change in the selector reloads the list, which may pull from the
                // external source.
                frm.ValueChanged += async (_o, _e) =>
                 {
                     await LoadData();
                 };
                frm.ShowDialog(this);
            }
        }

        private void BtnFilter_Click(object sender, EventArgs e)
        {
            Log.Info("点击【高级查询】");
            using (FrmFilter frmFilter = AutoFac.Resolve<FrmFilter>())
            {
                frmFilter.ReutrnModel += new FrmFilter.ValueHandle((string sql) =>
                {
                    try
                    {
                        // The filter runs GetList, including any external pull, on the UI thread.
                        var Shopsps = GetList();

                        DataTable dtfull = Shopsps.ToDataTable();
                        foreach (var item in Shopsps)
                        {
                            item.check = true;
                        }
                        DataTable tempDT = new DataTable();
                        tempDT = dtfull.Clone();
                        // sql is a DataTable.Select filter over the Tb_Shopsp columns. Matching
                        // rows are copied into an empty clone and mapped back to objects, and an
                        // invalid filter is shown to the user as a message.
                        foreach (var item in dtfull.Select(sql))
                        {
                            tempDT.Rows.Add(item.ItemArray);
                        }

                        List<Tb_Shopsp> list = tempDT.ToList<Tb_Shopsp>();
                        foreach (var item in list)
                        {
                            item.check = true;
                        }
                        BindData(list);
                    }
                    catch (Exception ex)
                    {
                        using (Messages m = new Messages(ex.Message, true))
                        {
                            m.ShowDialog(this);
                        }
                    }
                });
                frmFilter.ShowDialog(ParentForm);
            }
        }

        private void BtnFishing_Click(object sender, EventArgs e)
        {
            Log.Info("点击【上捞数据】");
            using (FrmFishing frm = AutoFac.Resolve<FrmFishing>())
            {
                frm.ShowDialog(ParentForm);
            }
            MaskPanel mask = new MaskPanel(Main, 10, true);
            // After the dialog the list is read only from the local store, with no external pull,
            // and is shown on the UI thread under a mask.
            var list = Tb_ShopspBLL.GetList();
            mask?.Dispose();
            BindData(list);
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            try
            {
                Log.Info("点击【导出数据】");
                if (!(dgv1.dgv.DataSource is BindingList<Tb_Shopsp> sourceList)) return;

                if (sourceList.Count <= 0)
                {
                    using (Messages m = new Messages("没有读取到数据", true, true))
                    {
                        m.ShowDialog(ParentForm);
                    }
                    return;
                }

                // Uses the same selection as sending: the checked rows, or all rows if none are
                // checked, and only weighed or counted items.
                List<Tb_Shopsp> list = new List<Tb_Shopsp>(sourceList);
                if (sourceList.FirstOrDefault(t => t.check) != null)
                {
                    list = new List<Tb_Shopsp>(sourceList.Where(t => t.check).ToList());
                }

                list = list.Where(t => t.flag_czfs != 0).ToList();
                if (list.Count <= 0)
                {
                    using (Messages m = new Messages("未查询到称重商品", true, true))
                    {
                        m.ShowDialog(ParentForm);
                    }
                    return;
                }

                SaveFileDialog saveFileDialog = new SaveFileDialog
                {
                    Filter = "Execl Files (*.xlsx)|*.xlsx",
                    FilterIndex = 0,
                    RestoreDirectory = true,
                    Title = "Export Excel File",
                    FileName = "导出商品数据".ToLang() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss")
                };

                if (saveFileDialog.ShowDialog(ParentForm) == DialogResult.OK)
                {

                    // Exports the displayed objects, so prices appear as BindData set them,
                    // including any doubling. An existing file is overwritten, and errors are only
                    // logged.
                    var value = Utility.ReflectUtil.GetData<Tb_Shopsp>(list);
                    MiniExcel.SaveAs(saveFileDialog.FileName, value, overwriteFile: true);

                    using (Messages m = new Messages("导出成功", true, true))
                    {
                        m.ShowDialog(ParentForm);
                    }
                }
            }
            catch (Exception ex)
            {
                Utility.Log.Info($"Exception=>{ex}");
            }
        }
    }
}
