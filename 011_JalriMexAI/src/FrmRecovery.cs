/*
 * Lists backups of AI learning data from a local or a server source, pages them in a grid, deletes
 * a backup from the grid, and restores a chosen backup or a picked zip file. On load, the saved
 * restore type sets the radio images, then the local tab is selected, which sets PNLTab.Tag and
 * calls Build. Build fetches the whole list off the UI thread through GetList, slices one page and
 * hands it to Fill for binding and column setup. Delete and restore both run AIBLL calls on a
 * BackgroundWorker and share the bar field, so that one ProcessBar dialog opens per job.
 * BtnOK_Click reads the restore type from the ini key that PNL6_08_05_Click writes.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.AI
{
    public partial class FrmRecovery : FrmBase
    {
        /// <summary>
        /// Progress dialog of the running background job; null means none is open, which the
        /// ProgressChanged handlers check so that repeated reports open only one dialog. The
        /// completion handlers reset it to null.
        /// </summary>
        private ProcessBar bar;
        public IAIBLL AIBLL = new AIBLL();
        /// <summary>
        /// Rows shown per page; Build slices the full list with it.
        /// </summary>
        private int _pagesize = 7;

        /// <summary>
        /// Total items and page count from the last Build; Next_Click uses the page count to stop
        /// at the last page.
        /// </summary>
        private int _pagetotal = 0;
        private int _pagecount = 0;

        /// <summary>
        /// Zero-based current page, reset to 0 whenever the source changes or a delete completes.
        /// </summary>
        private int _pageindex = 0;

        public FrmRecovery()
        {
            InitializeComponent();
            MoveControl(lblTitle);
        }

        private void FrmAiRecovery_Load(object sender, EventArgs e)
        {
            // A missing value is saved as "1", so a first run starts in additive mode. Only "0" or
            // "1" marks a radio image; any other value leaves both unmarked, and BtnOK_Click then
            // treats it as the replacing mode.
            string val = ini.GetValue(Global.IniKey, "ai_restore_type");
            if (string.IsNullOrEmpty(val))
            {
                val = "1";
                ini.SetValue(Global.IniKey, "ai_restore_type", val);
            }
            PNL6_08_05.Image = val == "0" ? Properties.Resources.btnRadio1 : Properties.Resources.btnRadio2;
            PNL6_08_06.Image = val == "1" ? Properties.Resources.btnRadio1 : Properties.Resources.btnRadio2;
            
            // Selecting the local tab here also performs the first Build.
            TabLocal_Click(TabLocal, e);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Previous_Click(object sender, EventArgs e)
        {
            // Already on the first page, so nothing to reload.
            if (_pageindex < 1)
            {
                return;
            }

            _pageindex--;

            Build();
        }

        private void Next_Click(object sender, EventArgs e)
        {
            // The last page is _pagecount - 1; with an empty list _pagecount is 0, so 0 >= -1 and
            // nothing moves.
            if (_pageindex >= _pagecount - 1)
            {
                return;
            }

            _pageindex++;


            Build();
        }

        private void TabLocal_Click(object sender, EventArgs e)
        {
            // Shared by both tabs, so sender picks the branch. PNLTab.Tag keeps the source code (1
            // local, 2 server) that GetList and the delete call cast back to int.
            if (sender.Equals(TabLocal))
            {
                TabLocal.ForeColor = Color.White;
                TabLocal.BackColor = Color.FromArgb(36, 173, 142);
                TabServer.ForeColor = Color.FromArgb(51, 51, 51);
                TabServer.BackColor = Color.White;
                PNLTab.Tag = 1;
                this.lblLocalFile.Visible = true;
            }
            else
            {
                TabServer.ForeColor = Color.White;
                TabServer.BackColor = Color.FromArgb(36, 173, 142);
                TabLocal.ForeColor = Color.FromArgb(51, 51, 51);
                TabLocal.BackColor = Color.White;
                PNLTab.Tag = 2;
                // Clearing the file name makes BtnOK_Click use the grid selection instead of a
                // local file.
                lblFileName.Text = "";
                this.lblLocalFile.Visible = false;
            }
            // A new source gives a different list, so paging starts over.
            _pageindex = 0;
            Build();
        }

        private async void Build()
        {
            // The mask covers the panel while the list loads and is disposed once the await
            // returns.
            MaskPanel mask = new MaskPanel(PNLMain, 10);
            List<AIBackup> list = await GetList();
            mask.Dispose();

            // The whole list is fetched each time and paged in memory. For example, with 15 items
            // and page size 7, page count is (15 + 6) / 7 = 3, and page index 2 skips 14 and shows
            // 1 row.
            List<AIBackup> vals = list.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            _pagetotal = list.Count();
            _pagecount = (_pagetotal + _pagesize - 1) / _pagesize; // ceiling
            Fill(vals);
            lblCountTotal.Text = string.Format("共{0}条", _pagetotal);
        }

        private void Fill<T>(List<T> list)
        {
            // Setting null first forces the grid to drop the old columns before binding the new
            // list.
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = new SortableBindingList<T>(list);
            PropertyInfo[] pros = typeof(T).GetProperties();
            if (pros == null)
            {
                return;
            }
            // 行设置
            for (var j = 0; j < dataGridView1.Rows.Count; j++)
            {
                // 列设置
                for (var c = 0; c < dataGridView1.Columns.Count; c++)
                {
                    // Cells in a column named "action" are drawn red, both plain and selected; all
                    // other cells use dark gray.
                    if (dataGridView1.Columns[c].Name == "action")
                        dataGridView1[c, j].Style.ForeColor = dataGridView1[c, j].Style.SelectionForeColor = Color.Red;
                    else
                        dataGridView1[c, j].Style.ForeColor = dataGridView1[c, j].Style.SelectionForeColor = Color.FromArgb(51, 51, 51);
                }
            }

            int sum = 0;

            // Columns come from the public properties of T. A property with no attributes, or one
            // whose attribute Name is empty, is hidden. Otherwise the attribute gives header text,
            // width and alignment, and sorting is turned off.
            foreach (PropertyInfo pro in pros)
            {
                object[] atts = pro.GetCustomAttributes(false);
                // 列标题
                if (atts != null && atts.Length > 0)
                {
                    foreach (PropertyAttribute att in atts)
                    {
                        if (string.IsNullOrEmpty(att.Name))
                        {
                            dataGridView1.Columns[pro.Name].Visible = false;
                            continue;
                        }
                        dataGridView1.Columns[pro.Name].SortMode = DataGridViewColumnSortMode.NotSortable;
                        dataGridView1.Columns[pro.Name].HeaderCell.Value = att.Name;
                        dataGridView1.Columns[pro.Name].Width = att.Width;
                        dataGridView1.Columns[pro.Name].DefaultCellStyle.Alignment = att.Alignment;
                        sum += att.Width;
                    }
                }
                else
                {
                    dataGridView1.Columns[pro.Name].Visible = false;
                }
            }

            // When the visible widths add up to less than the grid width, automatic column sizing
            // is switched off, so the columns keep their set widths.
            if (dataGridView1.Width > sum)
            {
                dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            }
        }

        private async Task<List<AIBackup>> GetList()
        {
            // Runs the business call on a thread pool thread so the form stays responsive during
            // the await in Build.
            return await Task.Run(() =>
            {
                return AIBLL.GetBackupList((int)PNLTab.Tag);
            });
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Opens from both the file name label and the select button; only existing zip files
            // can be picked.
            OpenFileDialog sf = new OpenFileDialog
            {
                Filter = "备份压缩文件(*.zip)|*.zip;",
                FilterIndex = 0,
                Title = "打开",
                CheckFileExists = true,//如果找不到该文件则提示错误信息
                CheckPathExists = true
            };

            if (sf.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // A non-empty name here takes priority over the grid selection in BtnOK_Click.
            lblFileName.Text = sf.FileName;
        }

        /// <summary>
        /// Shared by both restore options. The choice is saved to the ini at once, as "0" for
        /// complete and "1" for incremental, and BtnOK_Click reads it back from there.
        /// </summary>
        private void PNL6_08_05_Click(object sender, EventArgs e)
        {
            if (sender.Equals(PNL6_08_05))
            {
                PNL6_08_05.Image = Properties.Resources.btnRadio1;
                PNL6_08_06.Image = Properties.Resources.btnRadio2;
                ini.SetValue(Global.IniKey, "ai_restore_type", "0");
            }
            else
            {
                PNL6_08_06.Image = Properties.Resources.btnRadio1;
                PNL6_08_05.Image = Properties.Resources.btnRadio2;
                ini.SetValue(Global.IniKey, "ai_restore_type", "1");
            }
        }

        private void DataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is the header row.
            if (e.RowIndex < 0)
                return;

            SortableBindingList<AIBackup> list = dataGridView1.DataSource as SortableBindingList<AIBackup>;
            if (list != null)
            {
                AIBackup model = list[e.RowIndex];

                // Column 6 is the delete column, fixed by position in the bound AIBackup columns.
                if (e.ColumnIndex == 6)
                {
                    // 删除备份的zip文件
                    using (Messages m = new Messages("确定删除备份文件吗？\r\n" + model.mc))
                    {
                        if (m.ShowDialog(this) != DialogResult.OK)
                        {
                            Log.Info("用户取消删除备份文件");
                            return;
                        }
                    }

                    Log.Info("开始删除备份文件：" + model.path);
                    var bw = new BackgroundWorker()
                    {
                        WorkerReportsProgress = true,
                        WorkerSupportsCancellation = true,
                    };

                    bw.DoWork += new DoWorkEventHandler(
                           delegate (object o,
                               DoWorkEventArgs e2)
                           {
                               if (e2.Cancel)
                               {
                                   return;
                               }
                               // The first progress report makes ProgressChanged open the progress
                               // dialog on the UI thread before the delete begins.
                               bw.ReportProgress(1);
                               BaseResult result = AIBLL.DeleteBackup(bw, model, (int)PNLTab.Tag);
                               e2.Result = result;
                           }
                        );

                    bw.ProgressChanged += new ProgressChangedEventHandler(
                            delegate (object o,
                                ProgressChangedEventArgs e2)
                            {
                                if (bar == null)
                                {
                                    bar = new ProcessBar(bw);
                                    // ShowDialog is modal, so this handler stays here until the
                                    // dialog closes.
                                    bar.ShowDialog(this);
                                }
                            }
                        );

                    bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                            delegate (object o,
                                RunWorkerCompletedEventArgs e2)
                            {
                                // After a delete, the list is reloaded from the first page so that
                                // a removed last item cannot leave the index past the end.
                                bar = null;
                                _pageindex = 0;
                                Build();
                            }
                        );

                    if (bw.IsBusy != true)
                    {
                        bw.RunWorkerAsync();
                    }
                }
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // A local file path wins; its path also serves as the display name in the
            // confirmation.
            string filename = lblFileName.Text;
            AIBackup model = new AIBackup();
            if (!string.IsNullOrEmpty(filename))
            {
                model.path = filename;
                model.mc = filename;
            }
            else
            {
                // 备份数据列表
                SortableBindingList<AIBackup> li = dataGridView1.DataSource as SortableBindingList<AIBackup>;
                if (li != null && li.Count > 0)
                {
                    // CurrentRow indexes the bound page slice, which is exactly the list bound in
                    // Fill.
                    model = li[dataGridView1.CurrentRow.Index];
                    Log.Info("选中备份数据文件：" + model.filename);
                }
                else
                {
                    using (Messages km = new Messages("没有备份文件数据", true))
                    {
                        km.ShowDialog(this);
                    }
                    return;
                }
            }

            string str = string.Empty;
            bool rec_cover = true;
            var w = ini.GetValue(Global.IniKey, "ai_restore_type");
            // Only "1" means adding to the existing data (rec_cover false); any other value
            // replaces the database.
            if (w == "1")
            {
                rec_cover = false;
                str = "（提示：现有数据库累加学习数据）";
            }
            else
            {
                rec_cover = true;
                str = "（提示：删除现有数据库，谨慎操作！）";
            }
            Log.Info(str);
            using (Messages m = new Messages("确定还原AI学习备份数据库吗？\r\n" + model.mc + "\r\n" + str))
            {
                if (m.ShowDialog(this) != DialogResult.OK)
                {
                    Log.Info("用户取消还原数据");
                    return;
                }
            }

            Log.Info("选中文件：" + model.mc);

            Log.Info("开始还原AI学习备份数据库");
            var bw = new BackgroundWorker()
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true,
            };

            bw.DoWork += new DoWorkEventHandler(
                   delegate (object o,
                       DoWorkEventArgs e2)
                   {
                       if (e2.Cancel)
                       {
                           return;
                       }
                       // As in the delete flow, this report opens the progress dialog before the
                       // restore call runs.
                       bw.ReportProgress(1);
                       BaseResult result = AIBLL.Recovery(bw, model.path, rec_cover);
                       e2.Result = result;
                   }
                );

            bw.ProgressChanged += new ProgressChangedEventHandler(
                    delegate (object o,
                        ProgressChangedEventArgs e2)
                    {
                        if (bar == null)
                        {
                            bar = new ProcessBar(bw);
                            bar.ShowDialog(this);
                            // The temporary backup folder is removed only after the modal dialog
                            // returns; a failure is logged and does not stop anything.
                            try
                            {
                                Directory.Delete(Global.AIBackupTemp, true);
                            }
                            catch (Exception ex)
                            {
                                Log.Info(ex.Message);
                            }
                        }
                    }
                );

            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                    delegate (object o,
                        RunWorkerCompletedEventArgs e2)
                    {
                        // Unlike the delete flow, completion only clears the dialog reference and
                        // does not reload the list.
                        bar = null;
                    }
                );

            if (bw.IsBusy != true)
            {
                bw.RunWorkerAsync();
            }
        }
    }
}
