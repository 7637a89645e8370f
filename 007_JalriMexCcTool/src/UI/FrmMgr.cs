/*
 * Shows product rows (Tb_Shopsp) in the grid of bodyPanel1 and keeps them in step with an outside
 * source and with the scales. GetList starts from the stored rows and can merge in rows from a
 * source class picked through ReflectUtil by the ScaleType or DbType setting in the ini "Product"
 * section. On load the form runs DbUpdateBLL.Update, starts a poller for QueueUtil.QueueRefresh,
 * runs SetInit, starts the socket listener and fills the grid, and only then starts the endless
 * AsyncAuto loop. GetList, Async1, Async2, the delete handler and the config handler share the ini
 * key LastWriteTime as their marker of which source-file version has already been read or sent.
 * The fields pause, sending and scaleChanged let the UI thread and the background loop coordinate
 * with each other.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using JalriMex.CcTool.Utility;
using JalriMex.CcTool.Model;
using static JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.BLL;
using System.IO;
using System.Text;

namespace JalriMex.CcTool.UI
{
    public partial class FrmMgr : FrmBase
    {
        /// <summary>
        /// 第三方对接
        /// </summary>
        public IThirdServiceBLL ThirdServiceBLL = new ThirdServiceBLL();

        /// <summary>
        /// Store that the grid rows are read from (GetList) and rewritten into (Delete, AddRang,
        /// BatchDelete).
        /// </summary>
        public ITb_ShopspBLL Tb_ShopspBLL = new Tb_ShopspBLL();

        /// <summary>
        /// Socket
        /// </summary>
        public ISocketBLL SocketBLL = new SocketBLL();

        /// <summary>
        /// 数据库更新 
        /// </summary>
        public IDbUpdateBLL DbUpdateBLL = new DbUpdateBLL();

        public FrmMgr()
        {
            InitializeComponent();

            // CYVIBEX builds relabel this button, because it opens the API settings instead of the
            // database connection dialog.
            if (Global.TYPE == PROGRAMTYPE.CYVIBEX)
            {
                btnDbConfig.Text = "连接配置";
            }
        }

        #region Event

        /// <summary>
        /// DbUpdateBLL.Update runs to completion first. SetInit is async void and is not awaited,
        /// so the first LoadData starts while DeletePrice may still be running on its pool thread.
        /// AsyncAuto starts only after that first grid fill has finished.
        /// </summary>
        private async void FrmMamager_Load(object sender, EventArgs e)
        {
            DbUpdateBLL.Update();

            RefreshData();
            SetInit();
            LoadSocket();
            await LoadData();
            AsyncAuto();
        }

        /// <summary>
        /// 刷新页面功能
        /// </summary>
        private void RefreshData()
        {
            // Runs on a pool thread for the life of the form and checks the refresh queue every 10
            // ms.
            Task.Run(() =>
            {
                while (true)
                {
                    try
                    {
                        int countqz = QueueUtil.QueueRefresh.Count;
                        if (countqz > 0)
                        {
                            // Only the count read above is drained, so items queued after that
                            // read wait for the next pass. Three queued requests give three
                            // dequeues and a single LoadData(true).
                            for (int i = 0; i < countqz; i++)
                            {
                                int intStr;
                                QueueUtil.QueueRefresh.TryDequeue(out intStr);
                            }

                            // Invoke moves the reload to the UI thread, because LoadData touches
                            // bodyPanel1 and creates a MaskPanel. The async lambda returns at its
                            // first await, so the poller does not wait for the reload to finish.
                            this.Invoke((MethodInvoker)(async () =>
                            {
                                await LoadData(true);
                            }));
                        }
                    }
                    catch
                    {
                        // Errors are dropped and the finally block still sleeps, so the poller
                        // keeps running.
                        continue;
                    }
                    finally
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                }
            });
        }

        /// <summary>
        /// 初始化设置
        /// </summary>
        private async void SetInit()
        {
            await Task.Run(() =>
            {
                // Stored prices are cleared off the UI thread before the CYVIBEX server check.
                Tb_ShopspBLL.DeletePrice();
            });

            // Only CYVIBEX builds need a Server value. When it is missing, the API dialog is shown
            // modally and the list is loaded again afterwards.
            if (Global.TYPE == PROGRAMTYPE.CYVIBEX)
            {
                string serverIp = ini.GetValue("Product", "Server");
                if (string.IsNullOrEmpty(serverIp))
                {
                    using (FrmApiConfig frm = new FrmApiConfig())
                    {
                        frm.ShowDialog(this);
                    }
                    await LoadData();
                }
            }
        }

        /// <summary>
        /// 加载页面数据
        /// </summary>
        /// <param name="refresh"></param>
        private async Task LoadData(bool refresh = false)
        {
            // A null LastWriteTime makes GetList treat the source file as changed. TryParse of
            // null fails and leaves DateTime.MinValue, so any file time compares as newer. The
            // stored value is then no longer the sentinel string, so the new time gets recorded.
            ini.SetValue("Product", "LastWriteTime", null);
            // The grid is emptied first so old rows are not shown while the load runs. The last
            // argument is true only when the MoreInfo setting is "1".
            bodyPanel1.Fill<Tb_Shopsp>(new List<Tb_Shopsp>(), false, null, null, null, ini.GetValue("Product", "MoreInfo") == "1");

            // The mask covers Main while GetList runs off the UI thread, and it is removed before
            // the rows are bound.
            var mask = new MaskPanel(this.Main, size: 10);
            List<Tb_Shopsp> list = await Task.Run(() =>
            {
                return GetList(refresh);
            });
            mask?.Dispose();
            BindData(list);
        }

        /// <summary>
        /// Socket接收数据
        /// </summary>
        private void LoadSocket()
        {
            Task.Run(() =>
            {
                SocketBLL.ListenSocket();
            });
        }

        /// <summary>
        /// 获取要对接的列表
        /// </summary>
        /// <returns></returns>
        private List<Tb_Shopsp> GetList(bool refresh = false)
        {
            // These stored rows are returned unchanged whenever the outside source is skipped,
            // gives no list, or throws, because the catch below drops every exception.
            List<Tb_Shopsp> list = Tb_ShopspBLL.GetList();

            try
            {
                string fileName = ini.GetValue("Product", "Database");

                string scaleType = ini.GetValue("Product", "ScaleType");
                // Every type except Database, "EMPTY" and an empty value is treated as file based.
                // For these a missing file means only the stored rows are returned.
                if (scaleType != ScaleType.Database.ToString()
                    && scaleType != "EMPTY"
                    && !string.IsNullOrEmpty(scaleType))
                {
                    if (!File.Exists(fileName))
                    {
                        return list;
                    }

                    FileInfo fileInfo = new FileInfo(fileName);
                    // A ticket-free version check: both times are compared as text to the second.
                    // If the file's time is not newer than the stored one, it is not read again.
                    DateTime.TryParse(ini.GetValue("Product", "LastWriteTime"), out DateTime oldFileUpdateTime);
                    DateTime.TryParse(fileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"), out DateTime newFileUpdateTime);
                    if (newFileUpdateTime <= oldFileUpdateTime)
                    {
                        return list;
                    }

                    // While the stored value equals this sentinel timestamp, no new time is
                    // recorded. The file then always compares as newer and is read again on every
                    // call.
                    if (ini.GetValue("Product", "LastWriteTime") != "1900-01-01 00:00:00")
                    {
                        ini.SetValue("Product", "LastWriteTime", fileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                }

                // A non-empty DbType overrides ScaleType when the source class is picked. That
                // name and the prefix "Tb_Shopsp_" are passed to ReflectUtil.Create.
                string dbType = ini.GetValue("Product", "DbType");
                if (!String.IsNullOrEmpty(dbType))
                {
                    scaleType = dbType;
                }

                IGetItemBaseBLL connect = ReflectUtil.Create<IGetItemBaseBLL>(scaleType, "Tb_Shopsp_");
                if (connect == null)
                {
                    // With no source class and refresh set, the stored rows are deleted and the
                    // same rows are added back.
                    if (refresh)
                    {
                        Tb_ShopspBLL.Delete();
                        Tb_ShopspBLL.AddRang(list, true);
                    }
                    return list;
                }

                // Only ordinary items (flag_czfs 0) go into bms, each barcode prefixed by the
                // separator, and the first character is cut off afterwards. With ";" and barcodes
                // A and B this gives ";A;B" and then "A;B". The separator is "," when Code is
                // "cyshyj".
                IEnumerable<Tb_Shopsp> spList = list.Where(t => t.flag_czfs == 0);
                string baseString = ini.GetValue("Product", "Code") == "cyshyj" ? "," : ";";
                StringBuilder bms = new StringBuilder();
                foreach (Tb_Shopsp item in spList)
                {
                    bms.Append(baseString + item.barcode);
                }
                if (bms.Length > 0)
                {
                    bms.Remove(0, 1);
                }
                // sptype and bms are written to the ini just before connect.GetList() is called.
                ini.SetValue("Product", "sptype", string.Empty);
                ini.SetValue("Product", "bms", bms.ToString());
                List<Tb_Shopsp> newlist = connect.GetList().Data as List<Tb_Shopsp>;
                // The stored rows are replaced on a refresh and added to otherwise. The store is
                // then read again, so the returned list matches what is stored.
                if (newlist != null)
                {
                    if (refresh)
                    {
                        Tb_ShopspBLL.Delete();
                    }
                    Tb_ShopspBLL.AddRang(newlist, true);
                    list = Tb_ShopspBLL.GetList();
                }
            }
            catch (Exception) { }

            return list;
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="list">数据列表</param>
        private void BindData(List<Tb_Shopsp> list)
        {
            // Numbers the rows from 1 in list order and rounds the four prices to 2 digits with
            // Digit. It sets the display text from flag_czfs: 1 is 称重, 2 is 计件, and any other
            // value is 普通. The passed items are changed in place.
            int i = 0;
            foreach (var item in list)
            {
                i += 1;
                item.xh = i; //序号
                item.dj_hy = item.dj_hy.Digit(2);
                item.dj_ls = item.dj_ls.Digit(2);
                item.dj_ls_old = item.dj_ls_old.Digit(2);
                item.dj_tj = item.dj_tj.Digit(2);
                item.mc_czfs = item.flag_czfs == 1 ? "称重" : item.flag_czfs == 2 ? "计件" : "普通";
            }

            bodyPanel1.Fill<Tb_Shopsp>(list, false, null, null, null, ini.GetValue("Product", "MoreInfo") == "1");
        }

        /// <summary>
        /// 刷新点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtnRefresh_Click(object sender, EventArgs e)
        {
            // For an Excel source the user picks a file first, and then a full refresh reloads the
            // grid.
            string scaleType = ini.GetValue("Product", "ScaleType");
            if (scaleType == ScaleType.Excel.ToString())
            {
                using (FrmSelectFile frm = new FrmSelectFile())
                {
                    frm.ShowDialog(this);
                }
            }

            await LoadData(true);
        }

        /// <summary>
        /// 重写系统方法
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter anywhere on the form runs the keyword search. The base method is still called,
            // so normal key handling goes on.
            if (keyData == Keys.Enter)
            {
                BtnKeyword_Click(null, null);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnKeyword_Click(object sender, EventArgs e)
        {
            // mc, barcode and bm match case-sensitively and zjm matches case-insensitively. An
            // empty key keeps every row. GetList runs on the UI thread here and can read the
            // outside source again.
            string key = txtKeyword.Value;
            List<Tb_Shopsp> list = GetList().Where(t => t.mc.Contains(key) || t.barcode.Contains(key) || t.bm.Contains(key) || t.zjm.ToLower().Contains(key.ToLower())).ToList();

            BindData(list);
        }

        /// <summary>
        /// 传电子秤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSend_Click(object sender, EventArgs e)
        {
            // The handler does nothing unless the grid holds a BindingList of Tb_Shopsp.
            var o = bodyPanel1.DataGridView.DataSource;
            BindingList<Tb_Shopsp> list;
            if ((list = o as BindingList<Tb_Shopsp>) == null)
            {
                return;
            }

            if (list.Count <= 0)
            {
                using (Messages msg = new Messages("没有读取到数据"))
                {
                    msg.ShowDialog(this.ParentForm);
                }

                return;
            }

            if (list.Where(t => t.check).FirstOrDefault() == null)
            {
                using (Messages msg = new Messages("请勾选下传数据"))
                {
                    msg.ShowDialog(this.ParentForm);
                }

                return;
            }

            List<Tb_Shopsp> tempList = new List<Tb_Shopsp>(list.Where(t => t.check).ToList());

            // Only weighed or counted items (flag_czfs not 0) are sent. If 3 rows are checked and
            // one is ordinary, FrmSend gets 2 rows. If none are left, a message is shown instead.
            tempList = tempList.Where(t => t.flag_czfs != 0).ToList();
            if (tempList.Count <= 0)
            {
                using (Messages msg = new Messages("未查询到称重商品"))
                {
                    msg.ShowDialog(this.ParentForm);
                }

                return;
            }

            using (FrmSend frm = new FrmSend())
            {
                frm._list = tempList;
                frm.ShowDialog(this.ParentForm);
            }
        }

        /// <summary>
        /// While this is true, Async1 skips its pass. Only the price-label handler sets it, and it
        /// clears it again on every exit path.
        /// </summary>
        private bool pause = false;

        private async void BtnSendPriceLabel_Click(object sender, EventArgs e)
        {
            pause = true;
            // The list is reloaded with refresh before the price-label dialog opens.
            await LoadData(true);
            var o = bodyPanel1.DataGridView.DataSource;
            BindingList<Tb_Shopsp> list;
            if ((list = o as BindingList<Tb_Shopsp>) == null)
            {
                pause = false;
                return;
            }

            if (list.Count <= 0)
            {
                using (Messages msg = new Messages("没有读取到数据"))
                {
                    msg.ShowDialog(this.ParentForm);
                }
                pause = false;
                return;
            }

            using (FrmSendPriceLabel frm = new FrmSendPriceLabel())
            {
                frm.ShowDialog(this.ParentForm);
            }
            pause = false;
        }

        /// <summary>
        /// Running success counts that ShowMessage puts into lblInfo. countSuccess1 belongs to the
        /// price-label channel and countSuccess2 to the scale channel.
        /// </summary>
        private long countSuccess1 = 0;
        private long countSuccess2 = 0;
        /// <summary>
        /// sending stops Async2 from starting again while an earlier pass is still running. Async1
        /// sets scaleChanged when it sees a newer file. This matters because Async1's GetList may
        /// already have recorded the new file time, and then Async2 would otherwise find nothing
        /// newer. Async2 clears the flag.
        /// </summary>
        private volatile bool sending = false;
        private volatile bool scaleChanged = false;

        /// <summary>
        /// Both steps run one after the other on one pool thread, forever. Async2 is async void, so
        /// the loop goes on at Async2's first real await. sending stays true until that send ends,
        /// so Async2 returns at once in the meantime.
        /// </summary>
        private void AsyncAuto()
        {
            //同步价格签
            Task.Run(() =>
            {
                countSuccess1 = 0;
                countSuccess2 = 0;

                while (true)
                {
                    Async1();

                    Async2();
                }
            });
        }

        /// <summary>
        /// 自动更新-更新价格签
        /// </summary>
        private void Async1()
        {
            // Works only when AutoSendLabel is "1" and pause is off. For a file source it goes on
            // only when the file is newer. It then loads the list, which may import the file and
            // record its time, and calls ThirdServiceBLL.Async. Each success adds to countSuccess1
            // and is shown.
            try
            {
                string flag = ini.GetValue("Product", "AutoSendLabel");
                if (flag == "1")
                {
                    if (pause)
                    {
                        return;
                    }

                    string fileName = ini.GetValue("Product", "Database");

                    // 判断参数对接文件是否发生变化
                    string scaleType = ini.GetValue("Product", "ScaleType");
                    if (scaleType != ScaleType.Database.ToString()
                        && scaleType != "EMPTY"
                        && !string.IsNullOrEmpty(scaleType))
                    {
                        if (!File.Exists(fileName))
                        {
                            return;
                        }

                        FileInfo fileInfo = new FileInfo(fileName);
                        DateTime.TryParse(ini.GetValue("Product", "LastWriteTime"), out DateTime oldFileUpdateTime);
                        DateTime.TryParse(fileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"), out DateTime newFileUpdateTime);
                        if (newFileUpdateTime <= oldFileUpdateTime)
                        {
                            return;
                        }
                        scaleChanged = true;
                    }

                    List<Tb_Shopsp> list = GetList();
                    if (list == null || !list.Any())
                    {
                        Log.Info("没有数据");
                        return;
                    }

                    var result1 = ThirdServiceBLL.Async();
                    if (result1.Success)
                    {
                        countSuccess1 += 1;
                        ShowMessage(result1.Message.FirstOrDefault(), countSuccess1);
                    }

                    if (scaleType == ScaleType.Database.ToString())
                    {
                        int.TryParse(ini.GetValue("Product", "AutoSleep"), out int sleepTime);
                        if (sleepTime <= 0)
                        {
                            sleepTime = 1;
                        }
                        // AutoSleep counts in steps of 30 seconds, with at least 1 step. An
                        // AutoSleep of 4 waits 4 × 1000 × 30 = 120000 ms.
                        System.Threading.Thread.Sleep((sleepTime * 1000 * 30));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info("AsyncAutoSendLabel=>Exception=>" + ex.Message);
            }
            finally
            {
                // This short pause runs on every pass, even when nothing was done.
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 自动更新-下传电子秤
        /// </summary>
        private async void Async2()
        {
            if (sending)
            {
                return;
            }
            sending = true;
            try
            {
                string flag = ini.GetValue("Product", "AutoSend");
                if (flag != "1")
                {
                    return;
                }

                string fileName = ini.GetValue("Product", "Database");

                // 判断参数对接文件是否发生变化
                string scaleType = ini.GetValue("Product", "ScaleType");
                // Unlike in Async1, every ScaleType except Database goes through the file check
                // here, including "EMPTY" and an empty value.
                if (scaleType != ScaleType.Database.ToString())
                {
                    if (!File.Exists(fileName))
                    {
                        return;
                    }

                    FileInfo fileInfo = new FileInfo(fileName);
                    DateTime.TryParse(ini.GetValue("Product", "LastWriteTime"), out DateTime oldFileUpdateTime);
                    DateTime.TryParse(fileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"), out DateTime newFileUpdateTime);
                    // A send happens when the file is newer or when Async1 has already flagged a
                    // change.
                    if (newFileUpdateTime <= oldFileUpdateTime && !scaleChanged)
                    {
                        return;
                    }
                    scaleChanged = false;
                }

                List<Tb_Shopsp> list = GetList();
                if (list == null || !list.Any())
                {
                    Log.Info("没有数据需要下传");
                    return;
                }

                // Scale addresses are read as a JSON list of Ts_IpAddress from Global.IPConfig.
                // Only checked entries with a valid ip are used.
                if (!File.Exists(Global.IPConfig))
                {
                    Log.Info("没有配置IP地址");
                    return;
                }

                string json = TextUtil.ReadToFile(Global.IPConfig);
                List<Ts_IpAddress> ips = JsonConvert.DeserializeObject<List<Ts_IpAddress>>(json);
                if (ips == null || !ips.Any())
                {
                    Log.Info("没有配置IP地址");
                    return;
                }

                Hashtable ht = new Hashtable();
                foreach (var ipAddress in ips)
                {
                    if (!ipAddress.check)
                    {
                        continue;
                    }

                    if (!VerifyUtil.CheckIPValid(ipAddress.ip))
                    {
                        Log.Info($"第{ipAddress.xh}行IP地址不合法");
                        continue;
                    }

                    // The scale class is picked per address from bm_dzc. When it cannot be
                    // created, the whole pass ends here, so later addresses are skipped and
                    // LastWriteTime is not recorded.
                    IScaleModelBaseBLL baseBLL = ReflectUtil.Create<IScaleModelBaseBLL>(ipAddress.bm_dzc, "ScaleModel");
                    if (baseBLL == null)
                    {
                        Log.Info("没有选择下传品牌");
                        return;
                    }

                    // Each message from the scale class adds to countSuccess2 and shows the
                    // message.
                    baseBLL.MessageChange += (index, message) =>
                    {
                        countSuccess2 += 1;
                        ShowMessage(message, countSuccess2);
                    };

                    // The one Hashtable is cleared for each address, so every Send gets a list
                    // with a single address plus the full product list.
                    ht.Clear();
                    ht.Add("ips", new List<Ts_IpAddress>() { ipAddress });
                    ht.Add("items", list);

                    Log.Info("[自动同步]电子秤IP=" + ipAddress.ip);
                    // Addresses are sent one at a time; the next starts only after this Send
                    // finishes.
                    var result = await baseBLL.Send(ht);
                    baseBLL = null;
                }

                // Recording the file time after all addresses marks this version as sent. Later
                // passes skip until the file changes again, unless scaleChanged is set.
                if (File.Exists(fileName))
                {
                    FileInfo fileInfo = new FileInfo(fileName);
                    ini.SetValue("Product", "LastWriteTime", fileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"));
                }

                if (scaleType == ScaleType.Database.ToString())
                {
                    int.TryParse(ini.GetValue("Product", "AutoSleep"), out int sleepTime);
                    if (sleepTime <= 0)
                    {
                        sleepTime = 1;
                    }
                    System.Threading.Thread.Sleep((sleepTime * 1000 * 30));
                }
            }
            catch (Exception ex)
            {
                Log.Info("AsyncAutoSendScales=>Exception=>" + ex.Message);
            }
            finally
            {
                // Cleared in finally, so early returns and errors still let the next pass run.
                sending = false;
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 回发消息
        /// </summary>
        /// <param name="str">消息内容</param>
        /// <param name="count">自动运行次数</param>
        private void ShowMessage(string str, long count)
        {
            // Called from background threads, so the text is set through BeginInvoke without
            // blocking the caller. A result reads like "[HH:mm:ss]第3次自动同步 message".
            lblInfo.BeginInvoke((MethodInvoker)(() =>
            {
                this.lblInfo.Text = $"[{DateTime.Now.ToString("HH:mm:ss")}]第{count}次自动同步 {str}";
            }
            ));
        }

        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtnDelete_Click(object sender, EventArgs e)
        {
            // Deletion needs the grid source to be a SortableBindingList of Tb_Shopsp, and at
            // least one checked row.
            DataGridView dv = bodyPanel1.DataGridView;
            SortableBindingList<Tb_Shopsp> list;
            if ((list = dv.DataSource as SortableBindingList<Tb_Shopsp>) == null)
            {
                using (Messages msg = new Messages("请选择移除的数据"))
                {
                    msg.ShowDialog(this.ParentForm);
                }

                return;
            }

            if (list.Where(v => v.check).FirstOrDefault() == null)
            {
                using (Messages frm = new Messages("请勾选移除项"))
                {
                    frm.ShowDialog(this.ParentForm);
                }

                return;
            }

            string message = "确定移除已选数据吗？";
            string scaleType = ini.GetValue("Product", "ScaleType");
            if (scaleType == ScaleType.Database.ToString())
            {
                message = "此对接方式仅可移除普通商品";
            }

            using (Messages frm = new Messages(message, false, false))
            {
                DialogResult dialogResult = frm.ShowDialog(this.ParentForm);
                if (dialogResult != DialogResult.OK)
                {
                    return;
                }
            }

            // itemList holds the rows to show afterwards. With a Database source only checked
            // ordinary rows are removed. If checked rows A (普通) and B (称重) are deleted, A is
            // removed and B stays.
            List<Tb_Shopsp> itemList = list.Where(v => !v.check).ToList();
            if (scaleType == ScaleType.Database.ToString())
            {
                itemList = list.Where(v => !v.check || v.flag_czfs != 0).ToList();
            }

            await Task.Run(() =>
                {
                    List<Tb_Shopsp> delList = list.Where(v => v.check).ToList();

                    if (scaleType == ScaleType.Database.ToString())
                    {
                        delList = delList.Where(t => t.flag_czfs == 0).ToList();
                    }

                    Tb_ShopspBLL.BatchDelete(delList);
                });

            // Recording the file time means that, for file sources, GetList sees the file as
            // already read. It then returns the stored rows instead of importing the deleted ones
            // again.
            string dataBase = ini.GetValue("Product", "Database");
            if (!string.IsNullOrEmpty(dataBase))
            {
                FileInfo fileInfo = new FileInfo(dataBase);
                ini.SetValue("Product", "LastWriteTime", fileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            // The grid is refilled from the kept rows without reading the store again.
            BindData(itemList);
        }

        /// <summary>
        /// 连接配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtnDbConfig_Click(object sender, EventArgs e)
        {
            // CYVIBEX builds open the API dialog and always reload. Other builds reload only when
            // the connection dialog returns OK, and they clear LastWriteTime first so the file is
            // read again.
            if (Global.TYPE == PROGRAMTYPE.CYVIBEX)
            {
                using (FrmApiConfig frm = new FrmApiConfig())
                {
                    frm.ShowDialog(this);
                }
                await LoadData();
                return;
            }

            using (FrmConnectData frmSetting = new FrmConnectData())
            {
                DialogResult dialogResult = frmSetting.ShowDialog(this.ParentForm);
                if (dialogResult == DialogResult.OK)
                {
                    ini.SetValue("Product", "LastWriteTime", null);
                    await LoadData();
                }
            }
        }

        /// <summary>
        /// 商品管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtnSelect_Click(object sender, EventArgs e)
        {
            // Without a ScaleType, the connection dialog opens first. Its ShowDialog runs before
            // that handler's first await, so FrmSelect opens only after it has closed.
            if (string.IsNullOrEmpty(ini.GetValue("Product", "ScaleType")))
            {
                BtnDbConfig_Click(sender, e);
            }

            using (FrmSelect frm = new FrmSelect())
            {
                frm.ShowDialog(this);
            }

            await LoadData();
        }

        /// <summary>
        /// 高级查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnFilter_Click(object sender, EventArgs e)
        {
            // FrmFilter raises ReutrnModel with a filter expression for DataTable.Select. Matching
            // rows are copied out, turned back into Tb_Shopsp objects and bound. A bad expression
            // throws, and its message is shown in a Messages dialog.
            using (FrmFilter frm = new FrmFilter())
            {
                frm.ReutrnModel += (sql) =>
                {
                    try
                    {
                        var list = GetList();
                      System. Data.DataTable dtSource = list.ToDataTable();
                        System.Data.DataTable dtDestination = new System.Data.DataTable();
                        // Clone copies only the column layout, so the selected rows can be added
                        // through their ItemArray values.
                        dtDestination = dtSource.Clone();//复制dtSource的结构给dtDestination

                        //执行你的过滤条件
                        foreach (System.Data.DataRow row in dtSource.Select(sql))
                        {
                            dtDestination.Rows.Add(row.ItemArray);//将过滤出的DataRow对象添加到dtDestination中
                        }
                        var myList = dtDestination.ToList<Tb_Shopsp>();
                        BindData(myList);
                    }
                    catch (Exception ex)
                    {
                        using (Messages msg = new Messages(ex.Message, true, false, waitTimer: 1))
                        {
                            msg.ShowDialog(this);
                        }
                    }
                };
                frm.ShowDialog(this.ParentForm);
            }
        }
        #endregion
    }
}
