/*
 * Shows goods that have AI learning data as a paged grid in bodyPanel1, and lets the user search
 * them, delete learning data for checked rows or for everything, and open a learning form for one
 * row. BindData loads one page on a worker thread and refills the grid; the pager buttons, search
 * button, delete handlers and Shown all call it. Each long AIBLL call runs in a BackgroundWorker
 * whose first progress report opens a modal ProcessBar, held in the shared bar field. _is_delete
 * is set after a selected deletion and cleared by delete-all; on exit, a set flag makes the form
 * call ResetService before it closes.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.AI
{
    public partial class FrmItems : FrmBase
    {
        /// <summary>
        /// 进度条
        /// </summary>
        private ProcessBar bar;

        /// <summary>
        /// 每页数
        /// </summary>
        private int _pagesize = 10;

        /// <summary>
        /// 总页数
        /// </summary>
        private int _pagecount = 1;

        /// <summary>
        /// Zero-based page number; BindData shows it plus one, so index 0 of 2 pages reads "1/2页".
        /// </summary>
        private int _pageindex = 0;

        /// <summary>
        /// 是否删除
        /// </summary>
        private bool _is_delete;

        /// <summary>
        /// 学习API接口
        /// </summary>
        private IAIBLL AIBLL = new AIBLL();

        /// <summary>
        /// Source of the paged goods list used by BindData.
        /// </summary>
        private ISPBLL SPBLL = new SPBLL();

        /// <summary>
        /// 初始
        /// </summary>
        public FrmItems()
        {
            InitializeComponent();

            MoveControl(lblTitle);
            // Replaces the designer's 1100x670 client size.
            this.Size = new System.Drawing.Size(1366, 768);

            // Handles clicks in the "btnStudy" button column that BindData adds.
            bodyPanel1.DataGridView.CellContentClick += DataGridView_CellContentClick;
        }

        private void FrmItems_Load(object sender, EventArgs e)
        {         
            btnPrevious.Click += delegate
            {
                // Already on the first page.
                if (_pageindex < 1) return;

                _pageindex -= 1;

                BindData();
            };
            btnNext.Click += delegate
            {
                // Stops at the last page: with _pagecount 2 and index 1, 1 >= 1 returns; a
                // _pagecount of 0 also blocks, because 0 >= -1.
                if (_pageindex >= _pagecount - 1) return;

                _pageindex += 1;

                BindData();
            };

            // Shows an empty grid before the first asynchronous load finishes.
            bodyPanel1.Fill(new List<GoodsModel> { }, false);
            // BindData also runs again when the Shown worker completes, so the page loads twice on
            // open.
            BindData();
        }

        private void FrmItems_Shown(object sender, EventArgs e)
        {
            Log.Info("加载商品学习数据管理");

            // Cleared so that the first progress report creates a new dialog.
            bar = null;

            BackgroundWorker bw = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            bw.DoWork += (_o, _e) =>
            {
                if (_e.Cancel)
                    return;

                // Raises ProgressChanged on the UI thread, which opens the modal progress dialog
                // while the worker keeps running.
                bw.ReportProgress(1);

                try
                {
                    _e.Result = AIBLL.GetCount(bw);
                }
                catch (Exception)
                {
                    // Rethrowing lets the worker report the exception as _e.Error in
                    // RunWorkerCompleted.
                    throw;
                }  
            };
            bw.ProgressChanged += (_o, _e) =>
            {
                // Only the first report creates the dialog; later reports do nothing here.
                if (bar == null)
                {
                    bar = new ProcessBar(bw);
                    // ShowDialog blocks this handler until bar closes, so RunWorkerCompleted runs
                    // inside the dialog's message loop.
                    bar.ShowDialog(this);
                }
            };
            bw.RunWorkerCompleted += (_o, _e) =>
            {
                // On error, lblCount keeps its previous text.
                if (_e.Error == null)
                    lblCount.Text = string.Format("AI学习总数：{0}", _e.Result);

                BindData();

                // Closing the dialog here lets the ShowDialog call in ProgressChanged return.
                bar.Close();
                bar = null;
            };

            if (!bw.IsBusy)
            {
                bw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private async void BindData()
        {
            // Any exception is swallowed, so a failed load leaves the grid and pager unchanged.
            try
            {
                var ht = new Hashtable();
                string keyword = txtKeyword.Text.Trim();
                // Filters by the trimmed search text and "ai" = "1"; these are the only two
                // filters SPBLL.GetPage receives.
                ht.Add("keyword", keyword);
                ht.Add("ai", "1");

                var param = new PageParameters
                {
                    PageIndex = _pageindex,
                    PageSize = _pagesize
                };

                // Runs the query on a worker thread; the await resumes on the UI thread, so the
                // controls can be updated below.
                var aR = await Task.Run(() => SPBLL.GetPage(param, ht));
                if (!aR.Success)
                    return;

                // Sets the upper bound that the next-page handler checks.
                _pagecount = aR.PageCount;

                // The "as" cast yields null if Data is not a List<GoodsModel>.
                List<GoodsModel> goods = aR.Data as List<GoodsModel>;
                lblPager.Text = string.Format("共{0}条 {1}/{2}页", aR.TotalCount, _pageindex + 1, _pagecount);

                // Adds a button column bound to the "study" property; its name "btnStudy" is what
                // DataGridView_CellContentClick matches.
                List<DataGridViewButtonColumn> columns = new List<DataGridViewButtonColumn>
                {
                    new DataGridViewButtonColumn
                    {
                        Name = "btnStudy",
                        DataPropertyName = "study",
                        HeaderText = "AI学习",
                        FlatStyle = FlatStyle.Standard,
                        DefaultCellStyle = new DataGridViewCellStyle { Padding = new Padding(5), Alignment = DataGridViewContentAlignment.MiddleCenter },
                        Width=100,
                        DisplayIndex = 8
                    }        
                    };

                bodyPanel1.Fill(goods, false, columns: columns);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Search_Click(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            // If no selected deletion has happened since the last delete-all, the form closes at
            // once.
            if (!_is_delete)
            {
                this.Close();
                return;
            }

            BackgroundWorker bw = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            bw.DoWork += (_o, _e) =>
            {
                if (_e.Cancel)
                    return;

                bw.ReportProgress(1);

                // After selected deletions, ResetService(bw, true) runs before the form closes.
                _e.Result = AIBLL.ResetService(bw, true);
            };
            bw.ProgressChanged += (_o, _e) =>
            {
                if (bar == null)
                {
                    bar = new ProcessBar(bw);
                    bar.ShowDialog(this);
                }
            };
            bw.RunWorkerCompleted += (_o, _e) =>
            {
                // The form closes whatever result ResetService returns.
                bar = null;
                this.Close();
            };

            if (!bw.IsBusy)
            {
                bw.RunWorkerAsync();
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDeleteAi_Click(object sender, EventArgs e)
        {
            var dt = bodyPanel1.DataGridView;

            List<string> list = new List<string>();

            // Collects the "mc" value of every row whose "check" cell is checked.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                object check = dt.Rows[i].Cells["check"].Value;

                string code = dt.Rows[i].Cells["mc"].Value.ToString();

                // Only a boxed bool true counts as checked; null or false do not.
                if (check.Equals(true))
                    list.Add(code);
            }

            // With nothing checked, the form shows a notice and deletes nothing.
            if (list.Count <= 0)
            {
                using (Messages msg = new Messages("请先勾选", true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            using (Messages msg = new Messages("无法恢复已删除的学习数据，确定删除吗？", false, false))
            {
                // Any result other than OK cancels the deletion.
                if (msg.ShowDialog(this) != DialogResult.OK)
                    return;
            }

            Log.Info("操作删除AI数据");

            BackgroundWorker bw = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            bw.DoWork += (_o, _e) =>
            {
                if (_e.Cancel)
                    return;

                bw.ReportProgress(1);

                // Deletes first, then asks for the count; the count's result is discarded, so
                // lblCount is not refreshed.
                var b = AIBLL.Delete(list, bw);
                AIBLL.GetCount(bw);// 学习总数

                Log.Info("list=" + JsonConvert.SerializeObject(list));

                _e.Result = b;
            };
            bw.ProgressChanged += (_o, _e) =>
            {
                if (bar == null)
                {
                    bar = new ProcessBar(bw);
                    bar.ShowDialog(this);
                }
            };
            bw.RunWorkerCompleted += (_o, _e) =>
            {
                // Set whatever Delete returned, which makes the exit path call ResetService.
                _is_delete = true;

                BindData();

                bar = null;
            };

            if (!bw.IsBusy)
            {
                bw.RunWorkerAsync();
            }
        }
        /// <summary>
        /// 删除全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteAll_Click(object sender, System.EventArgs e)
        {
            using (Messages msg = new Messages("确定删除本地AI数据吗？\r\n删除后所有商品必须重新学习", false, false, "确定", "取消", 1))
            {
                if (msg.ShowDialog(this) == DialogResult.OK)
                {
                    Log.Info("开始删除本地AI数据");

                    bar = null;

                    BackgroundWorker bw = new BackgroundWorker
                    {
                        WorkerReportsProgress = true,
                        WorkerSupportsCancellation = true
                    };
                    bw.DoWork += (_o, _e) =>
                    {
                        if (_e.Cancel)
                            return;

                        bw.ReportProgress(1);

                        // DeleteData's result becomes the worker's result, and the refreshed count
                        // is again discarded.
                        _e.Result = AIBLL.DeleteData(bw);

                        AIBLL.GetCount(bw);// 学习总数
                    };
                    bw.ProgressChanged += (_o, _e) =>
                    {
                        if (bar == null)
                        {
                            bar = new ProcessBar(bw);
                            bar.ShowDialog(this);
                        }
                    };
                    bw.RunWorkerCompleted += (_o, _e) =>
                    {
                        bar = null;

                        // Cleared so that exiting after a delete-all closes without calling
                        // ResetService.
                        _is_delete = false;

                        BindData();
                    };

                    if (!bw.IsBusy)
                    {
                        bw.RunWorkerAsync();
                    }
                }
            }
        }

        private void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            // A RowIndex of -1 is the header row, which has no study button.
            if (dgv.Columns[e.ColumnIndex].Name == "btnStudy" && e.RowIndex >= 0)
            {
                // string.Format turns a null cell value into "", so a missing name fails the empty
                // check below.
                var mc = string.Format("{0}", dgv.Rows[e.RowIndex].Cells["mc"].Value);

                BaseResult aR = new BaseResult { Success = true };
                //验证
                if (string.IsNullOrEmpty(mc))
                {
                    aR.Success = false;
                    aR.Message.Clear();
                    aR.Message.Add("名称不可为空");

                    if (!aR.Success)
                    {
                        using (Messages msg = new Messages(aR.Message.FirstOrDefault(), aR.Success))
                        {
                            msg.ShowDialog(this);
                        }
                    }

                    return;
                }

                // Opens the learning form modally, with a query that holds only the row's mc.
                FrmReinforce frm = new FrmReinforce();

                Log.Info("开始对【" + mc + "】进行AI学习");
                frm._Query = new GoodsModel { mc = mc };
                frm.ShowDialog(this);
            }
        }
    }
}
