/*
 * Runs a WinForms report screen that loads LsjbModel rows for a date range through ReportBLL,
 * shows them one page at a time in a grid, and exports the full result. On load it restores a
 * saved column layout from a JSON file named after the form's Text and sets the range to today. A
 * search, from the button or the Enter key, calls Build, which fetches the rows, sorts them by xh,
 * cuts out the current page and binds it. PageControls then redraws the pager from the row total
 * that Build just stored. Column moves and resizes are recorded in _reportColDetails and flagged,
 * and closing writes the grid's current layout back to the same file. Paging state lives in static
 * fields, so every instance of the form shares it.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using UI.Properties;
using Utility;
using Utility.Common;

namespace UI
{
    public class FrmJb : FormBase
    {
        /// <summary>
        /// Static, so the total, count, index and size are shared by all open instances and outlive
        /// the form; Build sets _pagetotal and PageControls reads it.
        /// </summary>
        private static int _pagetotal = 0;
        private static int _pagecount = 0;
        private static int _pageindex = 0;
        /// <summary>
        /// Stays 0 until the first constructor sets it to 20, and afterwards keeps the last size
        /// picked in the pager combo.
        /// </summary>
        private static int _pagesize = 0;
        /// <summary>
        /// Number of public properties on the bound row type, set when columns are first
        /// configured; reorder events are ignored until the grid has that many columns.
        /// </summary>
        private int _entityCount;

        private string _reportType = string.Empty;
        private string _reportType_last = string.Empty;
        private bool isupdatelayout = false;
        /// <summary>
        /// Full sorted result of the last Build, not only the visible page; export writes this
        /// list.
        /// </summary>
        List<LsjbModel> _list6 = new List<LsjbModel>();
        ReportBLL _reportBLL = new ReportBLL();
        /// <summary>
        /// Holds one entry per column (matched on type and titlevalue) with its display index and
        /// width; it is loaded from JSON, updated from grid events and rebuilt from the grid on
        /// close.
        /// </summary>
        private List<ReportColDetail> _reportColDetails = new List<ReportColDetail>();
        /// <summary>
        /// Lock that serializes updatetitle's background edits of _reportColDetails.
        /// </summary>
        Object obj = new Object();

        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel aspNetPager;
        private XLabel btnSearch;
        private Panel repDate;
        private Label Today;
        private Label Tomonth;
        private Label Toweek;
        private XLabel btnExport;
        private XPanel searchDate;
        private Label dateline;
        private CustomDateTime date_e;
        private CustomDateTime date_b;
        private Panel footer;
        private DataGridView dataGridView1;
        private FlowLayoutPanel header;
        private Panel body;
        private Label keyboard;
        private XLabel xLabel2;

        public FrmJb()
        {
            InitializeComponent();
            // The default of 20 applies only while the static size is still 0, so a size picked
            // earlier in another instance carries over.
            _pagesize = _pagesize == 0 ? 20 : _pagesize;
            this.dataGridView1.DataError += new DataGridViewDataErrorEventHandler(delegate (object _o, DataGridViewDataErrorEventArgs _e)
            {
                //这里什么都不用做，但必须挂这个事件的代理
                //否则程序就会关闭  
            });
        }

        private void DataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            updatetitle(e);
        }

        private void DataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Skips display-index events raised before all of the row type's columns exist, so
            // only reordering of a complete grid is recorded.
            if (this._entityCount != this.dataGridView1.Columns.Count)
            {
                return;
            }
            updatetitle(e);
        }

        private void updatetitle(DataGridViewColumnEventArgs e)
        {
            // The column's name, display index and width are read inside the task under the lock,
            // so they are the values at the moment the task runs. Any entry with the same form
            // type and column name is removed before the new one is added, which keeps one entry
            // per column. isupdatelayout tells FormClosing there is something to save.
            Task.Run(() =>
            {
                lock (obj)
                {
                    string titlevalue = e.Column.Name;
                    int sort_id = e.Column.DisplayIndex;
                    int width = e.Column.Width;
                    try
                    {
                        var reportColDetail = new ReportColDetail { type = this.Name, titlevalue = titlevalue, sort_id = sort_id, width = width };
                        var reportColDetail1 = _reportColDetails.FirstOrDefault(a => a.type == reportColDetail.type && a.titlevalue == reportColDetail.titlevalue);
                        if (reportColDetail1 != null)
                        {
                            _reportColDetails.Remove(reportColDetail1);
                        }
                        _reportColDetails.Add(reportColDetail);
                        isupdatelayout = true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info(ex.Message);
                    }
                }
            });
        }


        private void FrmJb_Load(object sender, EventArgs e)
        {
            dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;

            // The file is ReportLayout\{Text}.json, the same name that FormClosing writes and
            // xLabel2_Click deletes; null or empty content means there is no saved layout.
            var layoutjson = JsonUtil.Readjson_report("ReportLayout\\", $"{this.Text}.json");
            if (layoutjson != null && layoutjson != "")
            {
                _reportColDetails = JsonConvert.DeserializeObject<List<ReportColDetail>>(layoutjson);
            }
            else
            {
                _reportColDetails = new List<ReportColDetail>();
            }

            // Acts as a click on the Today tab, so the pickers start at today 00:00:00 to
            // 23:59:59; no search runs until the user asks for one.
            DateTab_Click(this.Today, null);
        }

        void PageControls(int count)
        {
            // RemoveControls is an extension on the panel; if a label named Previous is still
            // present after it, the existing pager is left unchanged.
            aspNetPager.RemoveControls();

            if (aspNetPager.Controls.Find("Previous", false).FirstOrDefault() != null)
            {
                return;
            }
            // Rebuilding always returns to the first page, matching the label numbered 1 that is
            // highlighted below.
            _pageindex = 0;
            aspNetPager.Padding = new System.Windows.Forms.Padding(0);
            Label lbl_total = new Label() { Margin = new Padding(0), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), ImageAlign = ContentAlignment.MiddleRight, Size = new Size(100, 60), TextAlign = ContentAlignment.MiddleRight, Text = string.Format("共{0}条", count) };

            Label lbl_prev = new Label() { Margin = new Padding(5, 5, 5, 5), BackColor = Color.Transparent, Image = Resources.pageup, ImageAlign = ContentAlignment.MiddleRight, Name = "Previous", Size = new Size(50, 60) };
            lbl_prev.MouseDown += (o, e) =>
            {
                // Moves back one page. The highlight moves only if some label shows the new page
                // number; the current label is found by its white text. Build runs either way.
                if (_pageindex < 1)
                {
                    return;
                }
                _pageindex--;
                var item = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_pageindex + 1).ToString());
                if (item != null)
                {
                    var on = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    on.Image = Resources.pagenum;
                    on.ForeColor = Color.FromArgb(30, 180, 152);

                    item.Image = Resources.pagenum_on;
                    item.ForeColor = Color.White;
                }
                Build();
            };

            Label lbl_next = new Label() { Margin = new Padding(5, 5, 5, 5), BackColor = Color.Transparent, Image = Resources.pagedown, ImageAlign = ContentAlignment.MiddleLeft, Name = "Next", Size = new Size(50, 60) };

            // Ceiling division: 45 rows at 20 per page gives (45 + 19) / 20 = 3 pages.
            _pagecount = (_pagetotal + _pagesize - 1) / _pagesize;
            lbl_next.MouseDown += (o, e) =>
            {
                // Stops at the last page index, which is _pagecount - 1.
                if (_pageindex == _pagecount - 1)
                {
                    return;
                }
                _pageindex++;
                // With more than ten pages, pages 9 up to the one before last have no label.
                // Stepping onto them leaves the old highlight in place while Build still loads the
                // page.
                var item = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_pageindex + 1).ToString());
                if (item != null)
                {
                    var on = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    on.Image = Resources.pagenum;
                    on.ForeColor = Color.FromArgb(30, 180, 152);

                    item.Image = Resources.pagenum_on;
                    item.ForeColor = Color.White;
                }
                Build();
            };
            // The panel flows right to left, so the first controls added sit rightmost; on screen
            // the order is total, size combo, Previous, page numbers ascending, Next.
            aspNetPager.Controls.Add(lbl_next);

            var showcnt = _pagecount;
            if (_pagecount > 10)
            {
                showcnt = 10;
            }
            // With more than ten pages only ten labels are built: i = 10 becomes the last page and
            // i = 9 becomes an ellipsis, so 25 pages show 1 to 8, ..., 25.
            for (int i = showcnt; i > 0; i--)
            {
                var cur = i;
                if (_pagecount > 10)
                {
                    if (_pagecount > showcnt && cur == showcnt)
                    {
                        cur = _pagecount;
                    }
                    else if (cur + 1 == showcnt)
                    {
                        cur = 0;
                    }
                }
                var pageNum = new Label() { Margin = new Padding(5, 5, 5, 5), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(30, 180, 152), Image = Resources.pagenum, Size = new Size(40, 60), Text = cur == 0 ? "..." : cur.ToString(), TextAlign = ContentAlignment.MiddleCenter };
                // Label 1 starts highlighted because _pageindex was just reset to 0.
                if (i == 1)
                {
                    pageNum.Image = Resources.pagenum_on;
                    pageNum.ForeColor = Color.White;
                }
                pageNum.MouseDown += (o, e) =>
                {
                    // The ellipsis is not a page, so clicks on it do nothing.
                    if (pageNum.Text == "...")
                    {
                        return;
                    }
                    // Labels show 1-based page numbers, while _pageindex is 0-based.
                    _pageindex = Convert.ToInt32(pageNum.Text) - 1;
                    var item = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == pageNum.Text);
                    if (item != null)
                    {
                        var on = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                        on.Image = Resources.pagenum;
                        on.ForeColor = Color.FromArgb(30, 180, 152);

                        item.Image = Resources.pagenum_on;
                        item.ForeColor = Color.White;
                    }
                    Build();
                };
                aspNetPager.Controls.Add(pageNum);
            }
            aspNetPager.Controls.Add(lbl_prev);

            Panel pan_p = new Panel() { Margin = new Padding(0), BackColor = Color.Transparent, Size = new Size(90, 60), BackgroundImage = Resources.rep_combox, BackgroundImageLayout = ImageLayout.Center };
            var items1 = new Dictionary<string, string> { { "20" + LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"), "20" }, { "50" + LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"), "50" }, { "100" + LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"), "100" }, { "200" + LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"), "200" }, { "500" + LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"), "500" } };
            ComboBox combox = new ComboBox { Location = new Point(1, 16), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList, FlatStyle = FlatStyle.Flat, Name = "PageSize", Size = new Size(pan_p.Width - 2, 20) };
            combox.DataSource = new BindingSource(items1, null);
            combox.DisplayMember = "Key";
            combox.ValueMember = "Value";
            combox.SelectionChangeCommitted += Comsize_SelectionChangeCommitted;
            pan_p.Controls.Add(combox);
            aspNetPager.Controls.Add(pan_p);

            aspNetPager.Controls.Add(lbl_total);
            // Setting SelectedValue from code does not raise SelectionChangeCommitted, so this
            // only syncs the combo with the stored size and does not reload.
            combox.SelectedValue = _pagesize.ToString();
        }

        void Comsize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox combox;
            if ((combox = sender as ComboBox) != null)
            {
                // A value that fails to parse leaves 0, which then falls back to 20.
                int.TryParse(combox.SelectedValue + "", out _pagesize);
                if (_pagesize == 0)
                {
                    _pagesize = 20;
                }
                // PageControls resets to page 1 using the existing total, then Build loads that
                // page at the new size.
                PageControls(_pagetotal);
                Build();
            }
        }

        private void DateTab_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            string Date = "Today";
            // All three tabs go back to dark text first, then only the clicked one turns white.
            this.Toweek.ForeColor = this.Tomonth.ForeColor = (this.Today.ForeColor = Color.FromArgb(54, 54, 54));
            if (sender.Equals(Today))
            {
                this.repDate.BackgroundImage = (Resources.rep_date);
                Date = "Today";
            }
            else if (sender.Equals(Toweek))
            {
                this.repDate.BackgroundImage = (Resources.rep_date_2);
                Date = "Week";
            }
            else if (sender.Equals(Tomonth))
            {
                this.repDate.BackgroundImage = (Resources.rep_date_3);
                Date = "Month";
            }
            ((Label)sender).ForeColor = Color.White;

            // The range bounds come from ReportBLL, not from the static helpers below, and the
            // time part is forced to the start and end of the day.
            this.date_b.Text = _reportBLL.GetTimeStartByType(Date, now).ToString("yyyy-MM-dd") + " 00:00:00";
            this.date_e.Text = _reportBLL.GetTimeEndByType(Date, now).ToString("yyyy-MM-dd") + " 23:59:59";
        }

        /// <summary>
        /// Returns the start of the named period and keeps now's time of day; unknown names return
        /// now. Week: DayOfWeek 3 moves back 2 days to DayOfWeek 1. Season: month 5 gives (5 - 1) %
        /// 3 = 1, so it steps back to month 4 and then to day 1 of that month.
        /// </summary>
        public static DateTime GetTimeStartByType(string TimeType, DateTime now)
        {
            switch (TimeType)
            {
                case "Week":
                    return now.AddDays(-(int)now.DayOfWeek + 1);
                case "Month":
                    return now.AddDays(-now.Day + 1);
                case "Season":
                    var now2 = now.AddMonths(0 - (now.Month - 1) % 3);
                    return now2.AddDays(-now2.Day + 1);
                case "Year":
                    return now.AddDays(-now.DayOfYear + 1);
                default:
                    return now;
            }
        }

        /// <summary>
        /// Week: DayOfWeek 3 plus 7 - 3 = 4 days reaches DayOfWeek 0. Month: adding a month,
        /// stepping back to that month's day 1, then back one more day gives the last day of now's
        /// month, even when AddMonths clamps a 31st to a shorter month. Season: month 5 gives 3 - 1
        /// - 1 = 1, so it moves to month 6 and then to its last day. Year: one year ahead minus
        /// that day's DayOfYear lands on the last day of now's year.
        /// </summary>
        public static DateTime GetTimeEndByType(string TimeType, DateTime now)
        {
            switch (TimeType)
            {
                case "Week":
                    return now.AddDays(7 - (int)now.DayOfWeek);
                case "Month":
                    var dt = now.AddMonths(1);
                    dt = dt.AddDays(-now.AddMonths(1).Day + 1);
                    return dt.AddDays(-1);
                case "Season":
                    var now2 = now.AddMonths(3 - (now.Month - 1) % 3 - 1);
                    var dt2 = now2.AddMonths(1);
                    dt2 = dt2.AddDays(-now2.AddMonths(1).Day + 1);
                    return dt2.AddDays(-1);
                case "Year":
                    var now3 = now.AddYears(1);
                    return now3.AddDays(-now3.DayOfYear);
                default:
                    return now;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter anywhere on the form starts a search, and the key is still passed on to the
            // base handler.
            if (keyData == Keys.Enter)
            {
                btnSearch_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Returns to the first page; Build must run before PageControls because it sets the
            // _pagetotal that the pager uses to count pages.
            _pageindex = 0;
            Build();
            PageControls(_pagetotal);
        }

        void Build(bool b = false)
        {
            // The pickers' text is parsed back into DateTime and reformatted for the query table
            // under the keys dateb and datee.
            string dateb = Convert.ToDateTime(this.date_b.Text).ToString("yyyy-MM-dd HH:mm:ss");
            string datee = Convert.ToDateTime(this.date_e.Text).ToString("yyyy-MM-dd HH:mm:ss");

            Hashtable table = new Hashtable();
            table.Add("dateb", dateb);
            table.Add("datee", datee);
            // All matching rows are fetched and ordered by xh, and paging happens in memory: page
            // index 2 at 20 per page skips 40 rows and takes rows 41 to 60.
            List<LsjbModel> list = new ReportBLL().GetLsjb(table).OrderBy(t => t.xh).ToList();
            List<LsjbModel> list2 = list.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            _pagetotal = list.Count;

            // The handlers are detached while binding, so the widths and display indexes that Fill
            // restores are not recorded as user layout changes.
            this.dataGridView1.ColumnDisplayIndexChanged -= DataGridView1_ColumnDisplayIndexChanged;
            this.dataGridView1.ColumnWidthChanged -= DataGridView1_ColumnWidthChanged;
            Fill(list2);
            this.dataGridView1.ColumnDisplayIndexChanged += DataGridView1_ColumnDisplayIndexChanged;
            this.dataGridView1.ColumnWidthChanged += DataGridView1_ColumnWidthChanged;

            _list6 = list;
        }


        private void Fill<T>(List<T> list)
        {
            var hasColumns = true;
            // Whether columns existed is checked before binding, because binding a new list
            // generates columns from T's properties.
            if (this.dataGridView1.Columns.Count <= 0)
            {
                hasColumns = false;
            }
            this.dataGridView1.DataSource = new BindingList<T>(list);

            // Columns are configured only on the first fill; later fills reuse them with their
            // current widths and order.
            if (hasColumns)
            {
                return;
            }

            PropertyInfo[] properties = typeof(T).GetProperties();
            if (properties == null)
                return;
            _entityCount = properties.Length;
            foreach (PropertyInfo propertyInfo in properties)
            {
                //关键代码获取自定义属性
                object[] customObject = propertyInfo.GetCustomAttributes(false);
                if (customObject != null && customObject.Length > 0)
                {
                    // Every custom attribute on a property is cast to PropertyAttribute, so T's
                    // properties may carry no other attribute type; each gives the column's width,
                    // translated header and alignment. Properties without attributes stay as
                    // hidden columns.
                    foreach (PropertyAttribute attribute in customObject)
                    {
                        this.dataGridView1.Columns[propertyInfo.Name].Width = attribute.Width;
                        this.dataGridView1.Columns[propertyInfo.Name].HeaderCell.Value = LangUtil.GetLanguageText(attribute.Name);
                        this.dataGridView1.Columns[propertyInfo.Name].DefaultCellStyle.Alignment = attribute.Alignment;
                    }
                }
                else
                {
                    this.dataGridView1.Columns[propertyInfo.Name].Visible = false;
                }
            }

            // The saved layout is applied last, from the highest sort_id down, and entries for
            // columns that do not exist are skipped.
            if (_reportColDetails != null && _reportColDetails.Count > 0)
            {
                foreach (var item in _reportColDetails.OrderByDescending(a => a.sort_id))
                {
                    if (dataGridView1.Columns[item.titlevalue] != null)
                    {
                        dataGridView1.Columns[item.titlevalue].Width = item.width;
                        dataGridView1.Columns[item.titlevalue].DisplayIndex = item.sort_id;
                    }
                }
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            Enums.BmFunction function = Enums.BmFunction.Export;
            var t = new GrantBLL();
            {
                //权限验证
                var r = t.IsGrant(function);
                // When the grant result reports Success, its first message (or a fixed fallback
                // text) is shown and nothing is exported; otherwise the whole last result, not
                // just the visible page, is exported.
                if (r.Success)
                {
                    using (var msg = new Messages(r.Message.FirstOrDefault() == null || r.Message.FirstOrDefault() == "" ? "您没有导出资料的权限" : r.Message.FirstOrDefault(), false))
                    {
                        msg.ShowDialog();
                    }
                    return;
                }

                string title = "交班报表";
                this.ExportExcelNPOI<LsjbModel>(_list6, title);
            }
        }

        /// <summary>
        /// Writes the visible columns as tab-separated text lines into the chosen .xls file, using
        /// the encoding that Encoding.GetEncoding(0) returns.
        /// </summary>
        private void ExportExcel(DataGridView myGrid, string title = "")
        {
            var fileDlg = new SaveFileDialog();
            fileDlg.Filter = "Execl files (*.xls)|*.xls";
            fileDlg.FilterIndex = 0;
            fileDlg.RestoreDirectory = true;
            fileDlg.Title = "Export Excel File";
            fileDlg.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (fileDlg.ShowDialog() == DialogResult.OK)
            {
                Stream myStream = fileDlg.OpenFile();
                StreamWriter sw = new StreamWriter(myStream, System.Text.Encoding.GetEncoding(0));

                string columnTitle = "";
                try
                {
                    //写入标题
                    for (int i = 0; i < dataGridView1.ColumnCount; i++)
                    {
                        if (myGrid.Columns[i].Visible)
                        {
                            if (i > 0)
                            {
                                columnTitle += "\t";
                            }
                            columnTitle += myGrid.Columns[i].HeaderText;
                        }
                    }
                    sw.WriteLine(columnTitle);
                    //写入列内容
                    for (int j = 0; j < myGrid.Rows.Count; j++)
                    {
                        string columnValue = "";
                        // Before the last row is written, its first cell is overwritten in the
                        // grid itself with a total caption.
                        if (j == myGrid.Rows.Count - 1 && myGrid.Columns.Count > 0)
                        {
                            myGrid.Rows[j].Cells[0].Value = "合计";
                        }
                        for (int k = 0; k < myGrid.Columns.Count; k++)
                        {
                            if (myGrid.Columns[k].Visible)
                            {
                                if (k > 0)
                                {
                                    columnValue += "\t";
                                }
                                if (myGrid.Rows[j].Cells[k].Value == null)
                                    columnValue += "" + "".ToString();
                                else
                                    columnValue += myGrid.Rows[j].Cells[k].Value + "".ToString();
                            }
                        }
                        sw.WriteLine(columnValue);
                    }
                    sw.Close();
                    myStream.Close();
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
                finally
                {
                    sw.Close();
                    myStream.Close();
                }
                new Messages("导出成功！", false).ShowDialog();
            }

        }

        /// <summary>
        /// Uses the same file dialog as the other exports and hands the grid to ExcelHelperForCs to
        /// write.
        /// </summary>
        private void ExportExcelNPOI(DataGridView myGrid, string title = "")
        {
            var fileDlg = new SaveFileDialog();
            fileDlg.Filter = "Execl files (*.xls)|*.xls";
            fileDlg.FilterIndex = 0;
            fileDlg.RestoreDirectory = true;
            fileDlg.Title = "Export Excel File";
            fileDlg.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (fileDlg.ShowDialog() == DialogResult.OK)
            {
                Utility.Common.ExcelHelperForCs.ExportToExcel(myGrid, title, fileDlg.FileName);
                new Messages("导出成功！", false).ShowDialog();
            }
        }

        private void ExportExcelNPOI<T>(List<T> data, string title = "") where T : class
        {

            // Maps each attributed property name to its attribute's Name; this map, in property
            // order, decides which fields are exported and their captions.
            var dic = new Dictionary<string, string>();
            PropertyInfo[] properties = typeof(T).GetProperties();
            if (properties == null)
                return;
            foreach (PropertyInfo propertyInfo in properties)
            {
                //关键代码获取自定义属性
                object[] customObject = propertyInfo.GetCustomAttributes(false);
                if (customObject != null && customObject.Length > 0)
                {
                    foreach (PropertyAttribute attribute in customObject)
                    {
                        dic.Add(propertyInfo.Name, attribute.Name);

                        // Also resets matching grid headers to the untranslated attribute names.
                        if (this.dataGridView1.Columns[propertyInfo.Name] != null)
                            this.dataGridView1.Columns[propertyInfo.Name].HeaderCell.Value = attribute.Name;
                    }
                }
            }

            var fileDlg = new SaveFileDialog();
            fileDlg.Filter = "Execl files (*.xls)|*.xls";
            fileDlg.FilterIndex = 0;
            fileDlg.RestoreDirectory = true;
            fileDlg.Title = "Export Excel File";
            fileDlg.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (fileDlg.ShowDialog() == DialogResult.OK)
            {
                Utility.Common.ExcelHelperForCs.ExportToExcel<T>(data, dic.ToList(), title, fileDlg.FileName);
                new Messages("导出成功！", false).ShowDialog();
            }
        }

        FrmKeyboardNew frmKeyboard;
        private void keyboard_Click(object sender, EventArgs e)
        {
            // Toggles the on-screen keyboard. While first is still true, a click that finds an
            // open keyboard closes it, clears first and opens a new one; every later click that
            // finds one only closes it. The loop is left right after Close.
            foreach (Form item in Application.OpenForms)
            {
                if (item is FrmKeyboardNew)
                {
                    item.Close();
                    if (!first) return;
                    else first = false;
                    break;
                }
            }

            frmKeyboard = new Utility.FrmKeyboardNew();
            frmKeyboard.StartPosition = FormStartPosition.Manual;
            // Centered horizontally over this form and aligned with its bottom edge.
            var x = ((this.Width - frmKeyboard.Width) / 2) + Location.X;
            var y = (this.Height - frmKeyboard.Height) + Location.Y;
            frmKeyboard.Location = new Point(x, y);

            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // Focus goes back to this form while the keyboard stays on top.
            this.TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }

        bool first = true;
        private void xLabel2_Click(object sender, EventArgs e)
        {
            // Deletes the saved layout under the application's base directory and clears the
            // in-memory list. If the grid has columns, attribute widths, untranslated headers and
            // alignment are reapplied, and attributed columns get display indexes 0, 1, 2 and so
            // on in property order. The layout handlers stay attached here, so these changes can
            // pass through updatetitle and mark the layout for saving again.
            var path = AppDomain.CurrentDomain.BaseDirectory + "\\ReportLayout\\" + this.Text + ".json";
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            _reportColDetails = new List<ReportColDetail>();
            PropertyInfo[] properties = typeof(LsjbModel).GetProperties();

            if (properties == null || this.dataGridView1.Columns.Count <= 0)
                return;
            int i = 0;
            _entityCount = properties.Length;
            foreach (PropertyInfo propertyInfo in properties)
            {
                //关键代码获取自定义属性
                object[] customObject = propertyInfo.GetCustomAttributes(false);
                if (customObject != null && customObject.Length > 0)
                {
                    foreach (PropertyAttribute attribute in customObject)
                    {
                        this.dataGridView1.Columns[propertyInfo.Name].Width = attribute.Width;
                        this.dataGridView1.Columns[propertyInfo.Name].HeaderCell.Value = attribute.Name;
                        this.dataGridView1.Columns[propertyInfo.Name].DefaultCellStyle.Alignment = attribute.Alignment;
                        this.dataGridView1.Columns[propertyInfo.Name].DisplayIndex = i;
                        i++;
                    }
                }
                else
                {
                    this.dataGridView1.Columns[propertyInfo.Name].Visible = false;
                }
            }
        }

        private void FrmJb_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nothing is written unless some entry exists and a column change was recorded.
            if (_reportColDetails == null || _reportColDetails.Count() <= 0)
                return;
            if (isupdatelayout == false)
                return;
            var reportColDetails1 = new List<ReportColDetail>();
            try
            {
                // The snapshot is taken from every grid column, hidden ones included, rather than
                // from the recorded entries.
                foreach (DataGridViewColumn col in this.dataGridView1.Columns)
                {
                    string titlevalue = col.Name;
                    int sort_id = col.DisplayIndex;
                    int width = col.Width;
                    var reportColDetail = new ReportColDetail { type = this.Name, titlevalue = titlevalue, sort_id = sort_id, width = width };
                    reportColDetails1.Add(reportColDetail);
                }
                _reportColDetails = reportColDetails1;
                var json = JsonConvert.SerializeObject(_reportColDetails);
                // Written under the same ReportLayout\{Text}.json name that Load reads; failures
                // are only logged.
                JsonUtil.Writejson("ReportLayout\\", $"{this.Text}.json", json);
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        /// <summary>
        /// Disposes the designer component container if one was created, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Body, header and footer are added in that order. Docking is laid out from the last-added
        /// control back, so the bottom footer and top header take their space first and the
        /// fill-docked body gets the rest. The grid starts with full-row selection, which Load
        /// switches to cell selection.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.body = new Panel();
            this.dataGridView1 = new DataGridView();
            this.header = new FlowLayoutPanel();
            this.repDate = new Panel();
            this.Tomonth = new Label();
            this.Toweek = new Label();
            this.Today = new Label();
            this.searchDate = new XPanel();
            this.date_e = new CustomDateTime();
            this.date_b = new CustomDateTime();
            this.dateline = new Label();
            this.btnSearch = new XLabel();
            this.xLabel2 = new XLabel();
            this.footer = new Panel();
            this.keyboard = new Label();
            this.btnExport = new XLabel();
            this.aspNetPager = new FlowLayoutPanel();
            this.body.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.header.SuspendLayout();
            this.repDate.SuspendLayout();
            this.searchDate.SuspendLayout();
            this.footer.SuspendLayout();
            this.SuspendLayout();
            // 
            // body
            // 
            this.body.Controls.Add(this.dataGridView1);
            this.body.Dock = DockStyle.Fill;
            this.body.Location = new Point(0, 60);
            this.body.Name = "body";
            this.body.Size = new Size(954, 603);
            this.body.TabIndex = 4;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = Color.FromArgb(242, 242, 242);
            headerStyle.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            headerStyle.ForeColor = Color.FromArgb(51, 51, 51);
            headerStyle.SelectionBackColor = Color.White;
            headerStyle.SelectionForeColor = Color.FromArgb(51, 51, 51);
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeight = 42;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.White;
            cellStyle.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            cellStyle.ForeColor = Color.FromArgb(67, 67, 67);
            cellStyle.SelectionBackColor = Color.FromArgb(240, 245, 253);
            cellStyle.SelectionForeColor = Color.FromArgb(67, 67, 67);
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = cellStyle;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = Color.FromArgb(198, 206, 219);
            this.dataGridView1.Location = new Point(15, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = Color.White;
            rowHeaderStyle.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            rowHeaderStyle.ForeColor = Color.FromArgb(51, 51, 51);
            rowHeaderStyle.SelectionBackColor = Color.White;
            rowHeaderStyle.SelectionForeColor = Color.FromArgb(51, 51, 51);
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridView1.RowHeadersVisible = false;
            rowsStyle.BackColor = Color.White;
            this.dataGridView1.RowsDefaultCellStyle = rowsStyle;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dataGridView1.RowTemplate.Height = 42;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(924, 603);
            this.dataGridView1.TabIndex = 0;
            // 
            // header
            // 
            this.header.AutoScroll = true;
            this.header.Controls.Add(this.repDate);
            this.header.Controls.Add(this.searchDate);
            this.header.Controls.Add(this.btnSearch);
            this.header.Controls.Add(this.xLabel2);
            this.header.Dock = DockStyle.Top;
            this.header.Location = new Point(0, 0);
            this.header.Name = "header";
            this.header.Padding = new Padding(10, 0, 0, 0);
            this.header.Size = new Size(954, 60);
            this.header.TabIndex = 3;
            // 
            // repDate
            // 
            this.repDate.BackgroundImage = Resources.rep_date;
            this.repDate.Controls.Add(this.Tomonth);
            this.repDate.Controls.Add(this.Toweek);
            this.repDate.Controls.Add(this.Today);
            this.repDate.Location = new Point(15, 9);
            this.repDate.Margin = new Padding(5, 9, 0, 0);
            this.repDate.Name = "repDate";
            this.repDate.Size = new Size(189, 42);
            this.repDate.TabIndex = 1;
            // 
            // Tomonth
            // 
            this.Tomonth.BackColor = Color.Transparent;
            this.Tomonth.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Tomonth.ForeColor = Color.FromArgb(54, 54, 54);
            this.Tomonth.Location = new Point(126, 0);
            this.Tomonth.Name = "Tomonth";
            this.Tomonth.Size = new Size(63, 42);
            this.Tomonth.TabIndex = 1;
            this.Tomonth.Text = "本月";
            this.Tomonth.TextAlign = ContentAlignment.MiddleCenter;
            this.Tomonth.Click += new EventHandler(this.DateTab_Click);
            // 
            // Toweek
            // 
            this.Toweek.BackColor = Color.Transparent;
            this.Toweek.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Toweek.ForeColor = Color.FromArgb(54, 54, 54);
            this.Toweek.Location = new Point(63, 0);
            this.Toweek.Name = "Toweek";
            this.Toweek.Size = new Size(63, 42);
            this.Toweek.TabIndex = 1;
            this.Toweek.Text = "本周";
            this.Toweek.TextAlign = ContentAlignment.MiddleCenter;
            this.Toweek.Click += new EventHandler(this.DateTab_Click);
            // 
            // Today
            // 
            this.Today.BackColor = Color.Transparent;
            this.Today.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Today.ForeColor = Color.White;
            this.Today.Location = new Point(0, 0);
            this.Today.Name = "Today";
            this.Today.Size = new Size(63, 42);
            this.Today.TabIndex = 1;
            this.Today.Text = "今日";
            this.Today.TextAlign = ContentAlignment.MiddleCenter;
            this.Today.Click += new EventHandler(this.DateTab_Click);
            // 
            // searchDate
            // 
            this.searchDate._BackColor = Color.White;
            this.searchDate._Border = 1;
            this.searchDate._BorderColor = Color.FromArgb(201, 201, 201);
            this.searchDate._Radius = 8;
            this.searchDate.Controls.Add(this.date_e);
            this.searchDate.Controls.Add(this.date_b);
            this.searchDate.Controls.Add(this.dateline);
            this.searchDate.Location = new Point(209, 9);
            this.searchDate.Margin = new Padding(5, 9, 0, 0);
            this.searchDate.Name = "searchDate";
            this.searchDate.Size = new Size(394, 42);
            this.searchDate.TabIndex = 1;
            // 
            // date_e
            // 
            this.date_e.CalendarFont = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.date_e.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.date_e.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.date_e.Format = DateTimePickerFormat.Custom;
            this.date_e.Location = new Point(218, 9);
            this.date_e.Name = "date_e";
            this.date_e.Size = new Size(173, 26);
            this.date_e.TabIndex = 1;
            // 
            // date_b
            // 
            this.date_b.CalendarFont = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.date_b.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.date_b.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.date_b.Format = DateTimePickerFormat.Custom;
            this.date_b.Location = new Point(7, 8);
            this.date_b.Name = "date_b";
            this.date_b.Size = new Size(173, 26);
            this.date_b.TabIndex = 1;
            // 
            // dateline
            // 
            this.dateline.AutoSize = true;
            this.dateline.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dateline.ForeColor = Color.FromArgb(54, 54, 54);
            this.dateline.Location = new Point(187, 11);
            this.dateline.Name = "dateline";
            this.dateline.Size = new Size(23, 20);
            this.dateline.TabIndex = 1;
            this.dateline.Text = "至";
            this.dateline.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnSearch
            // 
            this.btnSearch._BackColor = Color.FromArgb(30, 180, 152);
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = Color.White;
            this.btnSearch._ForeColor = Color.White;
            this.btnSearch._Radius = 12;
            this.btnSearch.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = Color.White;
            this.btnSearch.Location = new Point(608, 9);
            this.btnSearch.Margin = new Padding(5, 9, 0, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(72, 42);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "查询";
            this.btnSearch.TextAlign = ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // xLabel2
            // 
            this.xLabel2._BackColor = Color.FromArgb(30, 180, 152);
            this.xLabel2._Border = 0;
            this.xLabel2._BorderColor = Color.White;
            this.xLabel2._ForeColor = Color.White;
            this.xLabel2._Radius = 12;
            this.xLabel2.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel2.ForeColor = Color.White;
            this.xLabel2.Location = new Point(685, 9);
            this.xLabel2.Margin = new Padding(5, 9, 0, 0);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Size = new Size(98, 42);
            this.xLabel2.TabIndex = 5;
            this.xLabel2.Text = "恢复默认布局";
            this.xLabel2.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel2.Click += new EventHandler(this.xLabel2_Click);
            // 
            // footer
            // 
            this.footer.BackColor = Color.White;
            this.footer.Controls.Add(this.keyboard);
            this.footer.Controls.Add(this.btnExport);
            this.footer.Controls.Add(this.aspNetPager);
            this.footer.Dock = DockStyle.Bottom;
            this.footer.Location = new Point(0, 663);
            this.footer.Name = "footer";
            this.footer.Size = new Size(954, 60);
            this.footer.TabIndex = 1;
            // 
            // keyboard
            // 
            this.keyboard.BackColor = Color.Transparent;
            this.keyboard.Image = Resources.keyboard_sx;
            this.keyboard.Location = new Point(146, 21);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new Size(50, 30);
            this.keyboard.TabIndex = 24;
            this.keyboard.Click += new EventHandler(this.keyboard_Click);
            // 
            // btnExport
            // 
            this.btnExport._BackColor = Color.FromArgb(30, 180, 152);
            this.btnExport._Border = 0;
            this.btnExport._BorderColor = Color.White;
            this.btnExport._ForeColor = Color.White;
            this.btnExport._Radius = 12;
            this.btnExport.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnExport.ForeColor = Color.White;
            this.btnExport.Location = new Point(15, 9);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(120, 42);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "导出";
            this.btnExport.TextAlign = ContentAlignment.MiddleCenter;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // aspNetPager
            // 
            this.aspNetPager.BackColor = Color.Transparent;
            this.aspNetPager.Dock = DockStyle.Fill;
            this.aspNetPager.FlowDirection = FlowDirection.RightToLeft;
            this.aspNetPager.Location = new Point(0, 0);
            this.aspNetPager.Name = "aspNetPager";
            this.aspNetPager.RightToLeft = RightToLeft.No;
            this.aspNetPager.Size = new Size(954, 60);
            this.aspNetPager.TabIndex = 1;
            // 
            // FrmJb
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.ClientSize = new Size(954, 723);
            this.Controls.Add(this.body);
            this.Controls.Add(this.header);
            this.Controls.Add(this.footer);
            this.Name = "FrmJb";
            this.Text = "交班报表";
            this.FormClosing += new FormClosingEventHandler(this.FrmJb_FormClosing);
            this.Load += new EventHandler(this.FrmJb_Load);
            this.body.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.header.ResumeLayout(false);
            this.repDate.ResumeLayout(false);
            this.searchDate.ResumeLayout(false);
            this.searchDate.PerformLayout();
            this.footer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
