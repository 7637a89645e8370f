/*
 * Shows a daily sales report in a paged grid, with date-range tabs, Excel export, printing and a
 * saved column layout. A search, from the button or Enter, calls Build: it queries ReportBLL,
 * takes one page, appends a total row and binds it through Fill. PageControls then rebuilds the
 * pager from the row count Build stored, and pager clicks change the static page index and call
 * Build again. Column moves and resizes are gathered by updatetitle into _reportColDetails and
 * written to a JSON file on closing. Fill reapplies that file the next time the grid creates its
 * columns.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utility;
using Utility.Common;

namespace UI
{
    public partial class FrmSaleBillDay : FormBase
    {
        /// <summary>
        /// Paging state is static, so every instance of this form shares it and it outlives closing
        /// the form; a page size chosen once stays in force for later instances.
        /// </summary>
        static int _pagetotal; // 总记录数
        static int _pagecount; // 总页数
        /// <summary>
        /// Zero-based; page labels show _pageindex + 1.
        /// </summary>
        static int _pageindex; // 当前页码
        static int _pagesize; // 每页最大条数

        private string _reportType = string.Empty; // 报表类型 
        private string _reportType_last = string.Empty;
        /// <summary>
        /// Holds the list set by the last Build and stays empty until the first search.
        /// </summary>
        private List<XsrbbModel> _list5 = new List<XsrbbModel>();

        private ReportBLL _reportBLL = new ReportBLL();
        /// <summary>
        /// Saved column layout entries (column name, display index, width). They are loaded on
        /// Load, reapplied in Fill, updated by updatetitle and rewritten on closing.
        /// </summary>
        private List<ReportColDetail> _reportColDetails = new List<ReportColDetail>();

        /// <summary>
        /// Number of properties on the bound model. DataGridView1_ColumnDisplayIndexChanged ignores
        /// events while the grid's column count differs from it.
        /// </summary>
        int _entityCount = 0;
        /// <summary>
        /// Set once the user changes a column; FrmSaleBillDay_FormClosing writes the layout file
        /// only when this is true.
        /// </summary>
        bool isupdatelayout;
        /// <summary>
        /// Lock that serializes the background edits updatetitle makes to _reportColDetails.
        /// </summary>
        object obj = new object();
        public FrmSaleBillDay()
        {
            InitializeComponent();

            // A page size left by an earlier instance is kept; only when none was set does the
            // form fall back to 20 rows.
            _pagesize = _pagesize == 0 ? 20 : _pagesize;
            // The empty handler swallows binding and formatting errors, so the grid never shows
            // its default error dialog.
            dataGridView1.DataError += (_o, _e) =>
            {
            };
            // Each row paint restyles the last row, which Build always fills with the page total,
            // so that row shows green text on a pale green background.
            dataGridView1.RowPrePaint += (_o, _e) =>
            {
                dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E8FBF5");
                dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1EB498");
            };
        }

        /// <summary>
        /// Any column resize counts as a layout change. Build detaches this handler while binding,
        /// so the widths that Fill sets are not recorded.
        /// </summary>
        private void DataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            updatetitle(e);
        }

        private void DataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Reorder events that arrive while the column set does not match the model are
            // skipped.
            if (_entityCount != dataGridView1.Columns.Count)
            {
                return;
            }
            updatetitle(e);
        }

        private void updatetitle(DataGridViewColumnEventArgs e)
        {
            // The update runs on a thread-pool task, and the lock keeps two quick column events
            // from editing the list at the same time.
            Task.Run(() =>
            {
                lock (obj)
                {
                    string _titlevalue = e.Column.Name;
                    int _sort_id = e.Column.DisplayIndex;
                    int _width = e.Column.Width;
                    try
                    {
                        ReportColDetail reportColDetails = new ReportColDetail()
                        {
                            type = this.Name,
                            titlevalue = _titlevalue,
                            sort_id = _sort_id,
                            width = _width
                        };

                        // Entries are keyed by form name plus column name, so a second change to
                        // the same column replaces the earlier entry instead of adding a
                        // duplicate.
                        ReportColDetail _data = _reportColDetails.FirstOrDefault(a => a.type == reportColDetails.type && a.titlevalue == reportColDetails.titlevalue);
                        if (_data != null)
                        {
                            _reportColDetails.Remove(_data);
                        }
                        _reportColDetails.Add(reportColDetails);
                        isupdatelayout = true;
                    }
                    catch (Exception ex)
                    {
                        // Errors are only logged, and that column change is then not recorded.
                        Log.Info(ex.Message);
                    }
                }
            });
        }

        private void FrmSaleBillDay_Load(object sender, EventArgs e)
        {
            // 设定datagridview为选中列
            dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;

            // The layout file sits in the ReportLayout folder and is named after the form caption.
            // A missing or empty file gives an empty layout, so Fill keeps the attribute defaults.
            string _reportCol = JsonUtil.Readjson_report("ReportLayout\\", this.Text + ".json");
            if (_reportCol != null && _reportCol != "")
            {
                _reportColDetails = JsonConvert.DeserializeObject<List<ReportColDetail>>(_reportCol);
            }
            else
            {
                _reportColDetails = new List<ReportColDetail>();
            }

            // Selecting the Today tab only fills the pickers with today's range. No query runs
            // until the user searches, so the grid starts empty.
            DateTab_Click(Today, null);
        }

        /// <summary>
        /// 控制分页插件
        /// </summary>
        /// <param name="count"></param>
        private void PageControls(int count)
        {
            // The pager is rebuilt from scratch. If a "Previous" label is still present after
            // RemoveControls, the method stops and keeps the existing pager.
            aspNetPager.RemoveControls();

            if (aspNetPager.Controls.Find("Previous", false).FirstOrDefault() != null) { return; }
            // A rebuild always returns to the first page, and the loop below highlights label 1 to
            // match.
            _pageindex = 0;
            aspNetPager.Padding = new Padding(0);
            // 共 X 条
            Label PreviousPage = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                ImageAlign = ContentAlignment.MiddleRight,
                Size = new Size(100, 60),
                TextAlign = ContentAlignment.MiddleRight,
                Text = string.Format("共{0}条", count)
            };
            // 上一页图片
            Label pageindex = new Label()
            {
                Margin = new Padding(5, 5, 5, 5),
                BackColor = Color.Transparent,
                Image = Properties.Resources.pageup,
                ImageAlign = ContentAlignment.MiddleRight,
                Name = "Previous",
                Size = new Size(50, 60)
            };
            // Previous stops at index 0. Otherwise it steps back, moves the highlight from the
            // white label to the label showing the new page number (if one exists) and reloads the
            // data.
            pageindex.MouseDown += (object o, MouseEventArgs e) =>
            {
                if (_pageindex < 1) { return; }
                _pageindex--;
                Label target = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_pageindex + 1).ToString());
                if (target != null)
                {
                    Label target1 = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    target1.Image = Properties.Resources.pagenum;
                    target1.ForeColor = Color.FromArgb(30, 180, 152);
                    target.Image = Properties.Resources.pagenum_on;
                    target.ForeColor = Color.White;
                }
                Build();
            };
            // 下一页图片
            Label Nextpage = new Label()
            {
                Margin = new Padding(5, 5, 5, 5),
                BackColor = Color.Transparent,
                Image = Properties.Resources.pagedown,
                ImageAlign = ContentAlignment.MiddleLeft,
                Name = "Next",
                Size = new Size(50, 60)
            };
            // Ceiling division: 45 rows at 20 per page give (45 + 19) / 20 = 3 pages, and 0 rows
            // give 0 pages.
            _pagecount = (_pagetotal + _pagesize - 1) / _pagesize;
            // Next stops at the last index. When the new page has no numbered label, because it is
            // hidden behind the ellipsis, the highlight stays put but Build still loads the new
            // page.
            Nextpage.MouseDown += (object o, MouseEventArgs e) =>
            {
                if (_pageindex == _pagecount - 1) { return; }
                _pageindex++;
                Label target = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_pageindex + 1).ToString());
                if (target != null)
                {
                    Label target1 = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    target1.Image = Properties.Resources.pagenum;
                    target1.ForeColor = Color.FromArgb(30, 180, 152);
                    target.Image = Properties.Resources.pagenum_on;
                    target.ForeColor = Color.White;
                }
                Build();
            };
            // The pager flows right to left, so the first control added sits at the far right.
            // Read left to right, the order is: count, page-size box, Previous, page numbers,
            // Next.
            aspNetPager.Controls.Add(Nextpage);

            // At most ten number labels are made. With 25 pages, the tenth slot shows 25, the
            // ninth shows "..." and slots 1 to 8 show pages 1 to 8; pages 9 to 24 can be reached
            // only through Next or Previous.
            int size = _pagecount;
            if (_pagecount > 10) { size = 10; }
            for (int i = size; i > 0; i--)
            {
                int ts = i;
                if (_pagecount > 10)
                {
                    if (_pagecount > size && ts == size) { ts = _pagecount; }
                    else if (ts + 1 == size) { ts = 0; }

                }

                Label pageNum = new Label()
                {
                    Margin = new Padding(5, 5, 5, 5),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(30, 180, 152),
                    Image = Properties.Resources.pagenum,
                    Size = new Size(40, 60),
                    Text = ts == 0 ? "..." : ts.ToString(),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                // Page 1 starts highlighted. The white fore color is also how the click handlers
                // find the currently highlighted label.
                if (i == 1)
                {
                    pageNum.Image = Properties.Resources.pagenum_on;
                    pageNum.ForeColor = Color.White;
                }
                pageNum.MouseDown += (object o, MouseEventArgs e) =>
                {
                    // The ellipsis label is not a page and ignores clicks.
                    if (pageNum.Text == "...") { return; }
                    // The label text is the one-based page number, so subtracting one gives the
                    // index Build uses for Skip.
                    _pageindex = Convert.ToInt32(pageNum.Text) - 1;
                    Label target = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == pageNum.Text);
                    if (target != null)
                    {
                        Label target1 = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                        target1.Image = Properties.Resources.pagenum;
                        target1.ForeColor = Color.FromArgb(30, 180, 152);
                        target.Image = Properties.Resources.pagenum_on;
                        target.ForeColor = Color.White;
                    }
                    Build();
                };
                aspNetPager.Controls.Add(pageNum);
            }

            aspNetPager.Controls.Add(pageindex);

            Panel myPanel = new Panel()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Size = new Size(90, 60),
                BackgroundImage = Properties.Resources.rep_combox,
                BackgroundImageLayout = ImageLayout.Center
            };

            // The display text is the localized "N rows/page"; the value is the numeric size that
            // Comsize_SelectionChangeCommitted reads back.
            Dictionary<string, string> PageSize = new Dictionary<string, string>()
            {
                {20+ LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"),"20"},
                {50+ LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"),"50"},
                {100+ LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"),"100"},
                {200+ LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"),"200"},
                {500+ LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"),"500"},
            };
            ComboBox Comsize = new ComboBox()
            {
                Location = new Point(1, 16),
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                DropDownStyle = ComboBoxStyle.DropDownList,
                FlatStyle = FlatStyle.Flat,
                Name = "PageSize",
                Size = new Size(myPanel.Width - 2, 20)
            };
            Comsize.DataSource = new BindingSource(PageSize, null);
            Comsize.DisplayMember = "Key";
            Comsize.ValueMember = "Value";
            Comsize.SelectionChangeCommitted += Comsize_SelectionChangeCommitted;
            myPanel.Controls.Add(Comsize);
            aspNetPager.Controls.Add(myPanel);

            aspNetPager.Controls.Add(PreviousPage);
            // Setting the value after binding makes the box show the size in use. A programmatic
            // change does not raise SelectionChangeCommitted, so no reload happens here.
            Comsize.SelectedValue = _pagesize.ToString();
        }

        /// <summary>
        /// 调整分页大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">事件</param>
        void Comsize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (sender is ComboBox comboBox)
            {
                // An unparsable value leaves zero, which is replaced by 20, so the page arithmetic
                // never divides by zero.
                int.TryParse(comboBox.SelectedValue + "", out _pagesize);
                if (_pagesize == 0) { _pagesize = 20; }
                // The pager is rebuilt first, which resets the index to 0, and then the first page
                // is reloaded at the new size. The total from the previous Build is reused because
                // resizing does not change it.
                PageControls(_pagetotal);
                Build();
            }
        }



        /// <summary>
        /// 切换日期
        /// </summary>
        private void DateTab_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            string tag = "Today";
            // All three tabs go back to dark text before the clicked tab turns white and its
            // matching background image is shown.
            Today.ForeColor = Toweek.ForeColor = Tomonth.ForeColor = Color.FromArgb(54, 54, 54);
            if (sender.Equals(Today))
            {
                repDate.BackgroundImage = Properties.Resources.rep_date;
                tag = "Today";
            }
            else if (sender.Equals(Toweek))
            {
                repDate.BackgroundImage = Properties.Resources.rep_date_2;
                tag = "Week";
            }
            else if (sender.Equals(Tomonth))
            {
                repDate.BackgroundImage = Properties.Resources.rep_date_3;
                tag = "Month";
            }
            ((Label)sender).ForeColor = Color.White;
            // The pickers get whole days from ReportBLL's range for the chosen tab: the start date
            // at midnight and the end date at 23:59:59.
            date_b.Text = _reportBLL.GetTimeStartByType(tag, now).ToString("yyyy-MM-dd") + " 00:00:00";
            date_e.Text = _reportBLL.GetTimeEndByType(tag, now).ToString("yyyy-MM-dd") + " 23:59:59";
        }

        //获取时间段
        public static DateTime GetTimeStartByType(string TimeType, DateTime now)
        {
            // Week start: DayOfWeek counts Sunday as 0, so a Wednesday (3) moves back 2 days to
            // Monday. The time of day is kept, and callers drop it by formatting only the date.
            switch (TimeType)
            {
                case "Week":
                    return now.AddDays(-(int)now.DayOfWeek + 1);
                case "Month":
                    // Month start: a 15th moves back 14 days to the 1st.
                    return now.AddDays(-now.Day + 1);
                case "Season":
                    // Quarters start in January, April, July and October. For May, (5 - 1) % 3 =
                    // 1, so one month back gives April, and the day is then reset to April 1.
                    DateTime dt2 = now.AddMonths(-((now.Month - 1) % 3));
                    return dt2.AddDays(-dt2.Day + 1);
                case "Year":
                    // Subtracting DayOfYear - 1 days lands on January 1.
                    return now.AddDays(-now.DayOfYear + 1);
                default:
                    return now;
            }
        }

        public static DateTime GetTimeEndByType(string TimeType, DateTime now)
        {

            switch (TimeType)
            {
                case "Week":
                    // Week end: a Wednesday moves forward 7 - 3 = 4 days to Sunday.
                    return now.AddDays(7 - (int)now.DayOfWeek);
                case "Month":
                    // Month end: go to the next month, back to its 1st, then one day back. From
                    // March 15 this gives April 15, April 1, then March 31. Because AddMonths
                    // clamps, January 31 gives February 28 or 29, then February 1, then January
                    // 31.
                    DateTime dt0 = now.AddMonths(1);
                    dt0 = dt0.AddDays(-now.AddMonths(1).Day + 1);
                    return dt0.AddDays(-1);
                case "Season":
                    // For May this moves 3 - 1 - 1 = 1 month to June, the quarter's last month;
                    // the next-month, first-day, minus-one steps then give June 30.
                    DateTime dt2 = now.AddMonths(3 - ((now.Month - 1) % 3) - 1);
                    DateTime dt3 = dt2.AddMonths(1);
                    dt3 = dt3.AddDays(-dt2.AddMonths(1).Day + 1);
                    return dt3.AddDays(-1);
                case "Year":
                    // One year ahead, minus that date's day of year, lands on December 31 of the
                    // current year.
                    DateTime dt = now.AddYears(1);
                    return dt.AddDays(-dt.DayOfYear);
                default:
                    return now;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter anywhere on the form runs a search, and the key still goes on to the base
            // handling afterwards.
            if (keyData == Keys.Enter)
            {
                btnSearch_Click(null, null);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The index is reset so a new search starts on page 1. Build must run before
            // PageControls because it sets _pagetotal, which the pager uses to count pages.
            _pageindex = 0;
            Build();
            PageControls(_pagetotal);
        }

        /// <summary>
        /// 构造表格数据
        /// </summary>
        private void Build(bool b = false)
        {
            // The picker texts are parsed back to DateTime; a text that cannot be parsed throws
            // here.
            string dateb = Convert.ToDateTime(date_b.Text).ToString("yyyy-MM-dd HH:mm:ss");
            string datee = Convert.ToDateTime(date_e.Text).ToString("yyyy-MM-dd HH:mm:ss");

            Hashtable ht = new Hashtable
            {
                { "dateb", dateb },
                { "datee", datee }
            };

            // Every call, page changes included, fetches the whole result for the range and sorts
            // it by xh; paging happens in memory.
            List<XsrbbModel> result = new ReportBLL().GetXsrbb(ht).OrderBy(t => t.xh).ToList();

            // Page slice: index 2 at 20 per page skips 40 rows and takes rows 41 to 60. The last
            // page may be shorter.
            List<XsrbbModel> listPageSource = result.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();

            // Counted before any total row is added, so the totals never inflate the row count.
            _pagetotal = result.Count;

            // The page total row sums the money columns (each passed through Digit with _je_digit)
            // and sl_rs over this page's rows only. dj_rs stays null, so that cell is blank.
            var pageSummary = new XsrbbModel()
            {
                je_ys = (listPageSource.Sum(t => t.je_ys)).Digit(_je_digit),
                je_ss = (listPageSource.Sum(t => t.je_ss)).Digit(_je_digit),
                je_yh = (listPageSource.Sum(t => t.je_yh)).Digit(_je_digit),
                sl_rs = listPageSource.Sum(t => t.sl_rs),
                dj_rs = null
            };
            listPageSource.Add(pageSummary);

            // The full list gets its own summary row over all its rows. Print and export
            // therefore receive every row followed by the total of the whole result.
            result.Add(new XsrbbModel()
            {
                je_ys = (result.Sum(t => t.je_ys)).Digit(_je_digit),
                je_ss = (result.Sum(t => t.je_ss)).Digit(_je_digit),
                je_yh = (result.Sum(t => t.je_yh)).Digit(_je_digit),
                sl_rs = result.Sum(t => t.sl_rs),
                dj_rs = null
            });

            _list5 = result;

            // 绑定数据源
            dataGridView1.ColumnDisplayIndexChanged -= DataGridView1_ColumnDisplayIndexChanged;
            // Both layout handlers are detached while binding, so the widths and order set by Fill
            // are not saved as user edits, then reattached. Removing them first keeps repeated
            // Build calls from attaching them twice.
            dataGridView1.ColumnWidthChanged -= DataGridView1_ColumnWidthChanged;
            Fill(listPageSource);
            dataGridView1.ColumnDisplayIndexChanged += DataGridView1_ColumnDisplayIndexChanged;
            dataGridView1.ColumnWidthChanged += DataGridView1_ColumnWidthChanged;
        }





        private void Fill<T>(List<T> list)
        {
            // Headers, widths and the saved layout are applied only when the grid has no columns
            // yet, which means the first bind; later binds just swap the data source.
            var b = true;
            if (dataGridView1.Columns.Count <= 0)
            {
                b = false;
            }
            // Wrapping the list in a BindingList lets the grid generate one column per public
            // property on the first bind.
            dataGridView1.DataSource = new BindingList<T>(list);
            if (b) { return; }
            PropertyInfo[] properties = typeof(T).GetProperties();
            if (properties == null) { return; }
            // Stored so DataGridView1_ColumnDisplayIndexChanged can tell when the generated column
            // set is complete.
            _entityCount = properties.Length;
            // 循环所有列 绑定中文列名
            foreach (PropertyInfo propertyInfo in properties)
            {
                object[] objattr = propertyInfo.GetCustomAttributes(false);
                if (objattr != null && objattr.Length > 0)
                {
                    // Each custom attribute is cast to PropertyAttribute and supplies the width,
                    // localized header text and alignment. Properties without attributes get
                    // hidden columns.
                    foreach (PropertyAttribute proobj in objattr)
                    {
                        dataGridView1.Columns[propertyInfo.Name].Width = proobj.Width;
                        dataGridView1.Columns[propertyInfo.Name].HeaderCell.Value = LangUtil.GetLanguageText(proobj.Name);
                        dataGridView1.Columns[propertyInfo.Name].DefaultCellStyle.Alignment = proobj.Alignment;
                    }
                }
                else
                {
                    dataGridView1.Columns[propertyInfo.Name].Visible = false;
                }
            }

            if (_reportColDetails != null && _reportColDetails.Count > 0)
            {
                // Saved entries are applied from the highest display index down. Entries naming
                // columns the grid lacks are skipped.
                var reportColDetails = _reportColDetails.OrderByDescending(a => a.sort_id);
                foreach (var item in reportColDetails)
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
            //判断是否有访问的权限
            Model.Enums.BmFunction _bmFunction = Model.Enums.BmFunction.导出;
            GrantBLL _grantBLL = new GrantBLL();
            Model.BaseResult _rs = _grantBLL.IsGrant(_bmFunction);
            // When IsGrant reports Success, the method shows the result's first message (or a
            // default text if that is empty) and does not export. Export continues only when
            // Success is false.
            if (_rs.Success)
            {
                using (Messages messages = new Messages(_rs.Message.FirstOrDefault() == null || _rs.Message.FirstOrDefault() == "" ? "您没有导出资料的权限" : _rs.Message.FirstOrDefault()))
                {
                    messages.ShowDialog();
                }
                return;
            }


            var title = "销售日报表";
            // This exports the full result list plus its summary row, not just the rows shown in
            // the grid.
            ExportExcelNPOI(_list5, title);
        }


        #region 导出excel
        /// <summary>         
        /// 导出excel
        /// </summary>         
        /// <param name="myGrid">DataGridView对象</param>         
        /// <param name="title">导出的文件名（选填）</param>
        private void ExportExcel(DataGridView myGrid, string title = "")
        {

            //点击开始导出
            SaveFileDialog FileDialog = new SaveFileDialog();
            // The output is tab-separated text with an .xls name. The default file name is the
            // title followed by a yyyyMMddHHmmss timestamp.
            FileDialog.Filter = "Execl files (*.xls)|*.xls";
            FileDialog.FilterIndex = 0;
            FileDialog.RestoreDirectory = true;
            FileDialog.Title = "Export Excel File";
            FileDialog.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                System.IO.Stream stream = FileDialog.OpenFile();
                // GetEncoding(0) selects the system's default ANSI code page.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(stream, Encoding.GetEncoding(0));
                string stOutput = "";
                try
                {
                    for (int i = 0; i < dataGridView1.ColumnCount; i++)
                    {
                        if (myGrid.Columns[i].Visible)
                        {
                            if (i > 0)
                                stOutput += "\t";
                            stOutput += myGrid.Columns[i].HeaderText;
                        }
                    }
                    sw.WriteLine(stOutput);
                    for (int rowCount = 0; rowCount < myGrid.Rows.Count; rowCount++)
                    {
                        string stLine = "";
                        // The last grid row is Build's total row. Its first cell is overwritten in
                        // the grid itself with the "合计" label before it is written.
                        if (rowCount == myGrid.Rows.Count - 1 && myGrid.Columns.Count > 0)
                        {
                            myGrid.Rows[rowCount].Cells[0].Value = "合计";
                        }
                        for (int i = 0; i < myGrid.Columns.Count; i++)
                        {
                            if (myGrid.Columns[i].Visible)
                            {
                                if (i > 0)
                                    stLine += "\t";
                                stLine += myGrid.Rows[rowCount].Cells[i].Value == null ? "" : myGrid.Rows[rowCount].Cells[i].Value.ToString();
                            }

                        }
                        sw.WriteLine(stLine);
                    }
                    sw.Close();
                    stream.Close();
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
                finally
                {
                    sw.Close();
                    stream.Close();
                }
                Messages messages1 = new Messages("导出成功！");
                messages1.ShowDialog();
            }

        }

        /// <summary>         
        /// 导出excel
        /// </summary>         
        /// <param name="myGrid">DataGridView对象</param>         
        /// <param name="title">导出的文件名（选填）</param>
        private void ExportExcelNPOI(DataGridView myGrid, string title = "")
        {
            SaveFileDialog FileDialog = new SaveFileDialog();
            FileDialog.Filter = "Execl files (*.xls)|*.xls";
            FileDialog.FilterIndex = 0;
            FileDialog.RestoreDirectory = true;
            FileDialog.Title = "Export Excel File";
            FileDialog.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                // Writing the file is left to ExcelHelperForCs, which gets the grid, the title and
                // the chosen path.
                ExcelHelperForCs.ExportToExcel(myGrid, title, FileDialog.FileName);
                Messages messages1 = new Messages("导出成功！");
                messages1.ShowDialog();
            }
        }

        private void ExportExcelNPOI<T>(List<T> data, string title = "") where T : class
        {
            // Maps each property name to its attribute's display name, in property order.
            // Properties without attributes are left out of the export.
            Dictionary<string, string> excelFileInfo = new Dictionary<string, string>();
            PropertyInfo[] properties = typeof(T).GetProperties();
            if (properties == null) { return; }
            // 循环所有列 绑定中文列名
            foreach (PropertyInfo propertyInfo in properties)
            {
                object[] objattr = propertyInfo.GetCustomAttributes(false);
                if (objattr != null && objattr.Length > 0)
                {
                    foreach (PropertyAttribute proobj in objattr)
                    {
                        excelFileInfo.Add(propertyInfo.Name, proobj.Name);
                        if (dataGridView1.Columns[propertyInfo.Name] != null)
                        {
                            // The grid headers are also set to the raw attribute names, without
                            // the LangUtil translation that Fill applies.
                            dataGridView1.Columns[propertyInfo.Name].HeaderCell.Value = proobj.Name;
                        }
                    }
                }
            }

            SaveFileDialog FileDialog = new SaveFileDialog();
            FileDialog.Filter = "Execl files (*.xls)|*.xls";
            FileDialog.FilterIndex = 0;
            FileDialog.RestoreDirectory = true;
            FileDialog.Title = "Export Excel File";
            FileDialog.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                // The helper receives the full list and the column map; the dialog setup matches
                // the other export methods.
                ExcelHelperForCs.ExportToExcel(data, excelFileInfo.ToList(), title, FileDialog.FileName);
                Messages messages1 = new Messages("导出成功！");
                messages1.ShowDialog();
            }
        }



        #endregion 导出excel

        FrmKeyboardNew frmKeyboard;
        bool first = true;
        private void keyboard_Click(object sender, EventArgs e)
        {
            // Acts as a toggle: an open on-screen keyboard is closed and the method returns. On
            // the very first call only, the close is followed by opening a fresh keyboard.
            // Breaking or returning right after Close stops the loop over OpenForms once the
            // collection has changed.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is FrmKeyboardNew)
                {
                    frm.Close();
                    if (!first)
                        return;
                    first = false;
                    break;
                }
            }
            frmKeyboard = new FrmKeyboardNew
            {
                StartPosition = FormStartPosition.Manual
            };
            // Centers the keyboard horizontally over this form and lines its bottom up with the
            // form's bottom. For a 954-wide form and an 800-wide keyboard, x = 77 plus the form's
            // left edge.
            int x = (this.Width - frmKeyboard.Width) / 2 + Location.X;
            int y = this.Height - frmKeyboard.Height + Location.Y;//使虚拟键盘位于界面正底部
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // This form gives up TopMost so the keyboard can stay above it, and focus comes back
            // here once the keyboard is shown.
            TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }

        private void xLabel2_Click(object sender, EventArgs e)
        {
            // Restoring the default deletes the saved layout file and clears the in-memory
            // entries.
            var filepath = AppDomain.CurrentDomain.BaseDirectory + "\\ReportLayout\\" + this.Text + ".json";

            if (System.IO.File.Exists(filepath))
            {
                System.IO.File.Delete(filepath);
            }
            _reportColDetails = new List<ReportColDetail>();
            PropertyInfo[] properties = typeof(XsrbbModel).GetProperties();
            if (properties == null) { return; }
            // Display indexes follow property order and count only properties that carry
            // attributes. Columns the grid lacks are skipped, so before the first search nothing
            // changes on screen.
            int sort_id = 0;
            _entityCount = properties.Length;

            // 循环所有列 绑定中文列名
            foreach (PropertyInfo propertyInfo in properties)
            {
                if (dataGridView1.Columns[propertyInfo.Name] == null)
                {
                    continue;
                }
                object[] objattr = propertyInfo.GetCustomAttributes(false);
                if (objattr != null && objattr.Length > 0)
                {
                    foreach (PropertyAttribute proobj in objattr)
                    {
                        // Once Build has attached the column handlers, any width or order that
                        // actually changes here fires them. updatetitle then records the default
                        // layout again and sets isupdatelayout, so closing writes it back to the
                        // file.
                        dataGridView1.Columns[propertyInfo.Name].Width = proobj.Width;
                        dataGridView1.Columns[propertyInfo.Name].DisplayIndex = sort_id;
                        dataGridView1.Columns[propertyInfo.Name].HeaderCell.Value = proobj.Name;
                        dataGridView1.Columns[propertyInfo.Name].DefaultCellStyle.Alignment = proobj.Alignment;
                        sort_id++;
                    }
                }
                else
                {
                    dataGridView1.Columns[propertyInfo.Name].Visible = false;
                }
            }

        }

        private void FrmSaleBillDay_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nothing is written when no layout entries exist or no column changed during this
            // session.
            if (_reportColDetails == null || _reportColDetails.Count() <= 0)
            {
                return;
            }
            if (isupdatelayout == false)
            {
                return;
            }
            List<ReportColDetail> reportColDetails = new List<ReportColDetail>();
            try
            {
                // The saved layout is a fresh snapshot of every grid column, hidden ones included,
                // and it replaces the entries updatetitle collected. JsonUtil writes it under
                // ReportLayout, using the form caption as the file name, which is the same file
                // Load reads.
                foreach (DataGridViewColumn item in dataGridView1.Columns)
                {
                    string _titlevalue = item.Name;
                    int _sort_id = item.DisplayIndex;
                    int _width = item.Width;
                    ReportColDetail temp = new ReportColDetail()
                    {
                        type = this.Name,
                        titlevalue = _titlevalue,
                        sort_id = _sort_id,
                        width = _width
                    };
                    reportColDetails.Add(temp);
                }
                _reportColDetails = reportColDetails;
                var path = AppDomain.CurrentDomain.BaseDirectory + "\\ReportLayout\\" + this.Text + ".json";
                var reportColsJson = JsonConvert.SerializeObject(_reportColDetails);
                JsonUtil.Writejson("ReportLayout\\", this.Text + ".json", reportColsJson);

            }
            catch (Exception ex)
            {
                // A failure is only logged, and the form still closes.
                Log.Info(ex.Message);
            }
        }



        private void btn_print_Click(object sender, EventArgs e)
        {
            Hashtable obj = new Hashtable();
            obj.Add("title", ("日销售报表").Tolang());
            obj.Add("date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // Before any search this is still the empty list from the field initializer.
            obj.Add("list", _list5);
            // Only the date part of each picker is passed as the printed range.
            string dateb = Convert.ToDateTime(date_b.Text).ToString("yyyy-MM-dd");
            string datee = Convert.ToDateTime(date_e.Text).ToString("yyyy-MM-dd");
            obj.Add("datebegin", dateb);
            obj.Add("dateend", datee);
            PrinterBLL _printerBLL = new PrinterBLL();
            _printerBLL.Print_SaleBillDay(obj);
        }




    }
}
