/*
 * Shows a paged report grid of exchange records for a chosen date range, with a totals row and a
 * column layout the user can change and keep. A search or a date tab sets the range; Build loads
 * all rows, slices one page, adds a summed totals entity and binds it through Fill; PageControls
 * then builds the pager from the row count that Build just set. Column drags and resizes are
 * recorded by updatetitle into _reportColDetails. That list is read from a JSON file on load,
 * applied on each Fill, written back on closing and wiped by the reset button. Paging state lives
 * in static fields, so every instance of this form shares it.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utility;
using System.Linq;
using UI.Properties;

namespace UI
{
    public partial class FrmHxTotal : FormBase
    {
        /// <summary>
        /// Sets the default page size and hooks two grid events that depend on the row order Build
        /// produces, where the totals row always comes last.
        /// </summary>
        public FrmHxTotal()
        {
            InitializeComponent();
            // _pagesize is static, so a value chosen on an earlier instance of this form is kept;
            // only an unset value of zero falls back to 20 rows.
            _pagesize = _pagesize == 0 ? 20 : _pagesize;
            // An empty DataError handler stops the grid from raising its default error dialog for
            // binding or format errors.
            this.dataGridView1.DataError += (_o, _e) =>
            {
            };
            // Runs before each row paints but always restyles the last row, which after Build is
            // the totals entity, giving it a tinted background and colored text.
            dataGridView1.RowPrePaint += (_o, _e) =>
            {
                dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E8FBF5");
                dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1EB498");
            };
        }
        
        /// <summary>
        /// Fires for every width change the user makes, but only while Build or the reset button
        /// have the handler attached.
        /// </summary>
        private void DataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            updatetitle(e);
        }

        private void DataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Records a move only while the grid has one column per bound model property (the
            // count Fill stores), so events from a column set that does not yet match are ignored.
            if (_entityCount != dataGridView1.Columns.Count)
            {
                return;
            }
            updatetitle(e);
        }


        /// <summary>
        /// Number of public properties on the bound model type, set by Fill and the reset button
        /// and compared with the grid's column count.
        /// </summary>
        int _entityCount = 0;

        /// <summary>
        /// Set once any column change is recorded; FormClosing saves the layout only when it is
        /// true.
        /// </summary>
        bool isupdatelayout = false;
        /// <summary>
        /// Lock object that makes the background updates in updatetitle run one at a time.
        /// </summary>
        object obj = new object();
        /// <summary>
        /// Saved column layout: one entry per column name, holding its display index and width.
        /// </summary>
        private List<ReportColDetail> _reportColDetails = new List<ReportColDetail>();
        /// <summary>
        /// Records one column's name, display index and width on a pool thread under the lock. An
        /// existing entry with the same form name and column name is removed first, so the list
        /// keeps at most one entry per column and the latest change wins.
        /// </summary>
        private void updatetitle(DataGridViewColumnEventArgs e)
        {
            Task.Run(() =>
            {
                lock (obj)
                {
                    var titles = e.Column.Name;
                    var indexs = e.Column.DisplayIndex;
                    var width = e.Column.Width;
                    try
                    {
                        var _list = new ReportColDetail()
                        {
                            type = this.Name,
                            titlevalue = titles,
                            sort_id = indexs,
                            width = width
                        };
                        var existing = _reportColDetails.FirstOrDefault(a => a.type == _list.type && a.titlevalue == _list.titlevalue);
                        if (existing != null)
                        {
                            _reportColDetails.Remove(existing);
                        }
                        _reportColDetails.Add(_list);
                        // Marks the layout as changed so that FormClosing writes it to disk.
                        isupdatelayout = true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info(ex.Message);
                    }
                }
            });
        }

        private BLL.ReportBLL _reportBLL = new BLL.ReportBLL();
        /// <summary>
        /// Prepares the form: switches selection mode, loads the saved layout and fills the date
        /// pickers with today's range; no data is queried until a search runs.
        /// </summary>
        private void FrmHxTotal_Load(object sender, EventArgs e)
        {
            // Overrides the FullRowSelect mode set in the designer with single-cell selection.
            dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;

            // The layout file is named after the window caption, so forms with different captions
            // keep separate layouts.
            string bumen = JsonUtil.Readjson_report(@"ReportLayout\", this.Text + ".json");

            // A missing or empty file leaves an empty layout, so Fill keeps the widths and order
            // given by the model's attributes.
            if (bumen != null && bumen != "")
            {
                _reportColDetails = JsonConvert.DeserializeObject<List<ReportColDetail>>(bumen);
            }
            else
            {
                _reportColDetails = new List<ReportColDetail>();
            }

            // Simulates a click on the Today tab so that the tab styling and both date pickers
            // start on the current day.
            DateTab_Click(Today, null);
        }
        /// <summary>
        /// Paging state shared by every instance because the fields are static: total row count
        /// from the last Build, number of pages, zero-based current page and rows per page.
        /// </summary>
        private static int _pagetotal;

        private static int _pagecount;
        private static int _pageindex;
        private static int _pagesize;
        #region 分页控件
        /// <summary>
        /// Rebuilds the pager for count rows and resets to the first page. It reads _pagetotal and
        /// _pagesize, so it must run after Build has set the total. Because the panel flows right
        /// to left, the first control added appears rightmost: the result reads, left to right,
        /// count label, page-size box, Previous, page numbers, Next.
        /// </summary>
        private void PageControls(int count)
        {
            // If a control named Previous is still present after RemoveControls, the method stops
            // and the existing pager is left as it is.
            aspNetPager.RemoveControls();

            var fs = aspNetPager.Controls.Find("Previous", false).FirstOrDefault();
            if (fs != null) return;

            // Any rebuild starts again on the first page, which matches the page-1 label
            // highlighted below.
            _pageindex = 0;
            aspNetPager.Padding = new Padding(0);

            Label lbpager = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                ImageAlign = ContentAlignment.MiddleRight,
                Size = new Size(100, 60),
                TextAlign = System.Drawing.ContentAlignment.MiddleRight,
                Text = $"共{count}条",
            };
            Label lbPrevious = new Label
            {
                Margin = new Padding(5, 5, 5, 5),
                BackColor = Color.Transparent,
                Image = Resources.pageup,
                ImageAlign = ContentAlignment.MiddleRight,
                Name = "Previous",
                Size = new Size(50, 60),
            };
            // Steps back one page unless already on the first. The highlight moves only when a
            // label showing the new page number exists; the page still reloads either way.
            lbPrevious.MouseDown += (o, e) =>
            {
                if (_pageindex < 1) return;
                _pageindex = _pageindex - 1;
                var newnow = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == $"{_pageindex + 1}");
                if (newnow != null)
                {
                    // The current page is tracked only by label color: the one label with white
                    // text is taken as the highlighted page.
                    var oldnow = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    oldnow.Image = Resources.pagenum;
                    oldnow.ForeColor = Color.FromArgb(30, 180, 152);
                    newnow.Image = Resources.pagenum_on;
                    newnow.ForeColor = Color.White;
                }

                Build(false);
            };

            Label lbNext = new Label
            {
                Margin = new Padding(5, 5, 5, 5),
                BackColor = Color.Transparent,
                Image = Resources.pagedown,
                ImageAlign = ContentAlignment.MiddleLeft,
                Name = "Next",
                Size = new Size(50, 60),
            };

            // Ceiling division for the page count: 45 rows at 20 per page gives (45 + 19) / 20 = 3
            // pages, and 40 rows gives exactly 2.
            _pagecount = (_pagetotal + _pagesize - 1) / _pagesize;
            lbNext.MouseDown += (o, e) =>
            {
                // Stops at the last page, whose zero-based index is _pagecount - 1.
                if (_pageindex == _pagecount - 1) return;
                _pageindex = _pageindex + 1;
                var newnow = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == $"{_pageindex + 1}");
                if (newnow != null)
                {
                    var oldnow = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    oldnow.Image = Resources.pagenum;
                    oldnow.ForeColor = Color.FromArgb(30, 180, 152);
                    newnow.Image = Resources.pagenum_on;
                    newnow.ForeColor = Color.White;
                }
                Build(false);
            };
            // Added first, so with right-to-left flow Next sits at the far right.
            aspNetPager.Controls.Add(lbNext);

            var count0 = _pagecount;
            // At most 10 number labels are built.
            if (_pagecount > 10) count0 = 10;
            for (int i = count0; i > 0; i--)
            {
                int index = i;
                if (_pagecount > 10)
                {
                    // With more than 10 pages, slot 10 shows the last page and slot 9 becomes
                    // "...". For 25 pages the labels read 1 to 8, "...", 25. Going past page 8
                    // with Next loads the data, but no label is highlighted for it.
                    if (_pagecount > count0 && index == count0) index = _pagecount;
                    else if (index + 1 == count0) index = 0;
                }
                Label pageNum = new Label
                {
                    Margin = new Padding(5, 5, 5, 5),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(30, 180, 152),
                    Image = Resources.pagenum,
                    Size = new Size(40, 60),
                    Text = index == 0 ? "..." : index.ToString(),
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter
                };
                // Labels are added from the highest slot down, so slot 1 is added last among them
                // and appears leftmost; it starts highlighted to match _pageindex 0.
                if (i == 1)
                {
                    pageNum.Image = Resources.pagenum_on;
                    pageNum.ForeColor = Color.White;
                }
                // Clicking a number turns its text into a zero-based page index, moves the
                // highlight and reloads the page; the "..." label does nothing.
                pageNum.MouseDown += (o, e) =>
                {

                    if (pageNum.Text == "...") return;
                    var oldnow = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    var newnow = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == pageNum.Text);
                    _pageindex = Convert.ToInt32(pageNum.Text) - 1;
                    if (newnow != null)
                    {
                        oldnow.Image = Resources.pagenum;
                        oldnow.ForeColor = Color.FromArgb(30, 180, 152);
                        newnow.Image = Resources.pagenum_on;
                        newnow.ForeColor = Color.White;
                    }
                    Build(false);
                };
                aspNetPager.Controls.Add(pageNum);
            }

            aspNetPager.Controls.Add(lbPrevious);

            var pageSize1 = new Panel
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Size = new Size(90, 60),
                BackgroundImage = Properties.Resources.rep_combox,
                BackgroundImageLayout = ImageLayout.Center
            };
            // Maps each localized page-size caption to its row count; the value is what gets
            // parsed into _pagesize.
            var dic = new Dictionary<string, string>
            {
                {$@"20{LangUtil.GetLanguageText("条")}/{LangUtil.GetLanguageText("页")}", "20"},
                {$@"50{LangUtil.GetLanguageText("条")}/{LangUtil.GetLanguageText("页")}", "50"},
                {$@"100{LangUtil.GetLanguageText("条")}/{LangUtil.GetLanguageText("页")}", "100"},
                {$@"200{LangUtil.GetLanguageText("条")}/{LangUtil.GetLanguageText("页")}", "200"},
                {$@"500{LangUtil.GetLanguageText("条")}/{LangUtil.GetLanguageText("页")}", "500"}
            };

            var combox = new ComboBox
            {
                Location = new Point(1, 16),
                BackColor = System.Drawing.Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                DropDownStyle = ComboBoxStyle.DropDownList,
                FlatStyle = FlatStyle.Flat,
                Name = "PageSize",
                Size = new Size(pageSize1.Width - 2, 20)
            };
            combox.DataSource = new BindingSource(dic, null);
            combox.DisplayMember = "Key";
            combox.ValueMember = "Value";

            // SelectionChangeCommitted fires only when the user commits a choice, so setting
            // SelectedValue below does not trigger a rebuild.
            combox.SelectionChangeCommitted += Comsize_SelectionChangeCommitted;

            pageSize1.Controls.Add(combox);
            aspNetPager.Controls.Add(pageSize1);
            aspNetPager.Controls.Add(lbpager);
            // Shows the current size in the box; this only matches an entry when _pagesize is 20,
            // 50, 100, 200 or 500.
            combox.SelectedValue = _pagesize.ToString();
        }

        /// <summary>
        /// Applies a new page size. A value that fails to parse leaves zero, which falls back to
        /// 20. The pager is rebuilt first, which resets to page 1, and then that page is loaded.
        /// The total from the last Build is reused, since the row count does not change with page
        /// size.
        /// </summary>
        private void Comsize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (sender is ComboBox combox)
            {
                int.TryParse($@"{combox.SelectedValue}", out _pagesize);
                if (_pagesize == 0)
                    _pagesize = 20;
                PageControls(_pagetotal);
                Build(false);
            }
        }
        #endregion
        #region 日期
        #region 日期切换
        /// <summary>
        /// Handles the three period tabs. It resets all tab text to the dark color, swaps the
        /// strip's background image, turns the clicked tab's text white and fills the pickers with
        /// the whole-day bounds of the range. It does not run a query.
        /// </summary>
        private void DateTab_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            var timeType = "Today";
            Today.ForeColor = Tomonth.ForeColor = Toweek.ForeColor = Color.FromArgb(54, 54, 54);
            if (sender.Equals(Today))
            {
                this.repDate.BackgroundImage = Resources.rep_date;
                timeType = "Today";
            }
            else if (sender.Equals(Toweek))
            {
                this.repDate.BackgroundImage = Resources.rep_date_2;
                timeType = "Week";
            }
            else if (sender.Equals(Tomonth))
            {
                this.repDate.BackgroundImage = Resources.rep_date_3;
                timeType = "Month";
            }
            (sender as Label).ForeColor = Color.White;
            // The start and end days come from ReportBLL; only the date part is kept, and the
            // times are fixed to the first and last second of the day.
            this.date_b.Text = _reportBLL.GetTimeStartByType(timeType, now).ToString("yyyy-MM-dd") + " 00:00:00";
            this.date_e.Text = _reportBLL.GetTimeEndByType(timeType, now).ToString("yyyy-MM-dd") + " 23:59:59";
        }
        /// <summary>
        /// Returns a day inside the period that starts the range and keeps now's time of day; any
        /// other type string returns now unchanged.
        /// </summary>
        public static DateTime GetTimeStartByType(string TimeType, DateTime now)
        {
            switch (TimeType)
            {
                case "Week":
                    // DayOfWeek counts from Sunday as 0. For a Wednesday (3) this adds -2 days,
                    // giving that week's Monday.
                    return now.AddDays(-(int)now.DayOfWeek + 1);
                case "Month":
                    // On the 17th this adds -16 days, landing on the 1st of the month.
                    return now.AddDays(-now.Day + 1);
                case "Season":
                    // Moves back to the first month of the quarter: in May, (5 - 1) % 3 = 1, so
                    // one month back to April; the next line then goes to the 1st.
                    var date = now.AddMonths(0 - (now.Month - 1) % 3);
                    return date.AddDays(-date.Day + 1);
                case "Year":
                    // Subtracting DayOfYear - 1 days gives the first day of the year.
                    return now.AddDays(-now.DayOfYear + 1);
            }
            return now;
        }
        /// <summary>
        /// Returns the last day of the period with now's time of day; any other type string returns
        /// now.
        /// </summary>
        public static DateTime GetTimeEndByType(string TimeType, DateTime now)
        {
            switch (TimeType)
            {
                case "Week":
                    // For a Wednesday (3) this adds 4 days, giving Sunday.
                    return now.AddDays(7 - (int)now.DayOfWeek);
                case "Month":
                    {
                        // Goes one month ahead, then back to the 1st of that month, then one more
                        // day back, giving the last day of the current month. On the 31st of a
                        // month followed by a shorter one, AddMonths clamps to that month's last
                        // day and the steps still end on the 31st.
                        var date = now.AddMonths(1);
                        date = date.AddDays(-(now.AddMonths(1).Day) + 1);
                        return date.AddDays(-1);
                    }
                case "Season":
                    {
                        // Goes to the quarter's last month: in May, 3 - 1 - 1 = 1 month ahead to
                        // June. The same first-of-next-month-minus-one-day steps as Month then
                        // give June's last day.
                        var date0 = now.AddMonths(3 - (now.Month - 1) % 3 - 1);
                        var date = date0.AddMonths(1);
                        date = date.AddDays(-(date0.AddMonths(1).Day) + 1);
                        return date.AddDays(-1);
                    }
                case "Year":
                    {
                        // In the next year, subtracting its DayOfYear lands on the last day of the
                        // current year.
                        var date = now.AddYears(1);
                        return date.AddDays(-date.DayOfYear);
                    }
            }
            return now;
        }
        #endregion
        #endregion


        /// <summary>
        /// Enter runs a search from anywhere on the form and is then still passed on to the base
        /// handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                this.btnSearch_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Build must run before PageControls, because the pager's page count comes from the
        /// _pagetotal that Build sets.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {

            _pageindex = 0;
            Build(false);
            PageControls(_pagetotal);
        }

        /// <summary>
        /// Every row from the last query plus the totals row; this is the list the export writes.
        /// </summary>
        private List<HxModel> _list3 = new List<HxModel>();
        /// <summary>
        /// Queries the whole date range on each call, including page changes, and slices the
        /// current page in memory. Column-change handlers are detached around Fill, so layout
        /// changes made by binding do not count as user edits.
        /// </summary>
        private void Build(bool b = false)
        {

            // The picker text is parsed and reformatted so the query always receives the
            // yyyy-MM-dd HH:mm:ss form.
            var d1 = Convert.ToDateTime(this.date_b.Text).ToString("yyyy-MM-dd HH:mm:ss");
            var d2 = Convert.ToDateTime(this.date_e.Text).ToString("yyyy-MM-dd HH:mm:ss");
            Hashtable listparamter = new Hashtable { { "dateb", d1 }, { "datee", d2 } };

            // Rows are sorted by xh before slicing, so page boundaries follow that field.
            var listAll = new BLL.ReportBLL().GetHx(listparamter).OrderBy(t => t.xh).ToList();

            // Page 3 (index 2) at 20 rows per page skips 40 rows and takes the next 20; a short
            // last page takes whatever remains.
            var list1 = listAll.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            _pagetotal = listAll.Count;
            // The totals entity sums three amount fields over all rows, not just the current page,
            // and rounds each with Digit using _je_digit.
            HxModel countentity = new HxModel()
            {
                je_sm = listAll.Sum(t => t.je_sm).Digit(_je_digit),
                je_hx = listAll.Sum(t => t.je_hx).Digit(_je_digit),
                je_ss = listAll.Sum(t => t.je_ss).Digit(_je_digit)
            };
            // The totals row goes at the end of both the displayed page and the export list, which
            // is the row the RowPrePaint handler styles.
            list1.Add(countentity);
            listAll.Add(countentity);
            _list3 = listAll;
            dataGridView1.ColumnDisplayIndexChanged -= DataGridView1_ColumnDisplayIndexChanged;
            dataGridView1.ColumnWidthChanged -= DataGridView1_ColumnWidthChanged;
            Fill(list1, countentity);
            dataGridView1.ColumnDisplayIndexChanged += DataGridView1_ColumnDisplayIndexChanged;
            dataGridView1.ColumnWidthChanged += DataGridView1_ColumnWidthChanged;
        }

        /// <summary>
        /// Binds the list and sets up columns from the model's attributes, then applies the saved
        /// layout on top. Every attribute on a property is cast to PropertyAttribute, so the
        /// model's properties must carry no other attribute type.
        /// </summary>
        private void Fill<T>(List<T> list, HxModel entity)
        {
            dataGridView1.DataSource = new BindingList<T>(list);

            PropertyInfo[] PropertyInfos = typeof(T).GetProperties();
            if (PropertyInfos == null) return;
            // Stored so the display-index handler can tell when the grid columns match the model.
            _entityCount = PropertyInfos.Length;

            foreach (PropertyInfo pi in PropertyInfos)
            {
                var obj = pi.GetCustomAttributes(false);
                if (obj != null && obj.Length > 0)
                {
                    // Each attribute gives the column's width, translated header text and cell
                    // alignment.
                    foreach (PropertyAttribute pa in obj)
                    {
                        dataGridView1.Columns[pi.Name].Width = pa.Width;

                        dataGridView1.Columns[pi.Name].HeaderCell.Value = LangUtil.GetLanguageText(pa.Name);

                        dataGridView1.Columns[pi.Name].DefaultCellStyle.Alignment = pa.Alignment;
                    }
                }
                else
                {
                    // Properties without attributes have their column hidden.
                    dataGridView1.Columns[pi.Name].Visible = false;
                }

                // Decimal columns are hidden when their value in the totals entity is zero and
                // shown otherwise. This also decides visibility for a decimal property with no
                // attribute: a nonzero total makes it visible.
                if (pi.PropertyType.Name == "Decimal")
                {
                    if (decimal.TryParse(pi.GetValue(entity).ToString(), out var outvalue))
                    {
                        if (outvalue == 0)
                        {
                            dataGridView1.Columns[pi.Name].Visible = false;
                        }
                        else
                        {
                            dataGridView1.Columns[pi.Name].Visible = true;
                        }
                    }
                }
            }
            if (_reportColDetails != null && _reportColDetails.Count > 0)
            {
                // Saved entries are applied from the highest display index down; entries naming a
                // column the grid does not have are skipped.
                var _list = _reportColDetails.OrderByDescending(a => a.sort_id);
                foreach (var item in _list)
                {
                    if (dataGridView1.Columns[item.titlevalue] != null)
                    {
                        dataGridView1.Columns[item.titlevalue].Width = item.width;
                        dataGridView1.Columns[item.titlevalue].DisplayIndex = item.sort_id;
                    }
                }
            }
        }
        /// <summary>
        /// Exports the full result list, including the totals row, as an Excel file; before any
        /// search runs, _list3 is empty.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            Model.Enums.BmFunction bmFunction = Model.Enums.BmFunction.HxReportExport;
            GrantBLL bll = new GrantBLL();
            BaseResult result = bll.IsGrant(bmFunction);
            // Here a successful IsGrant result stops the export. Its first message is shown, or a
            // default no-permission text when that message is missing or empty.
            if (result.Success)
            {
                using (Messages ms = new Messages(result.Message.FirstOrDefault() == null || result.Message.FirstOrDefault() == "" ? $"您没有导出资料的权限" : result.Message.FirstOrDefault(), false))
                {
                    ms.ShowDialog();
                }
                return;
            }
            var name = "换现";
            this.ExportExcelNPOI<HxModel>(_list3, name);
        }

        /// <summary>
        /// Writes the visible grid cells as tab-separated text into a file saved with an .xls
        /// extension.
        /// </summary>
        private void ExportExcel(DataGridView myGrid, string title = "")
        {
            SaveFileDialog sdg = new SaveFileDialog();
            sdg.Filter = "Execl files (*.xls)|*.xls";
            sdg.FilterIndex = 0;
            sdg.RestoreDirectory = true;
            sdg.Title = "Export Excel File";
            sdg.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (sdg.ShowDialog() == DialogResult.OK)
            {
                Stream myStream;
                myStream = sdg.OpenFile();
                // Encoding.GetEncoding(0) gives the system's default code page.
                StreamWriter sw = new StreamWriter(myStream, System.Text.Encoding.GetEncoding(0));
                string columnTitle = "";
                try
                {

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
                    for (int j = 0; j < myGrid.Rows.Count; j++)
                    {
                        string columnValue = "";
                        // Overwrites the first cell of the grid's last row with a fixed label
                        // before writing it, so the label also shows in the grid.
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
                                // A null cell value is written as an empty field.
                                columnValue += (myGrid.Rows[j].Cells[k].Value ?? "".ToString());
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

                // The success message is shown even when an exception was caught and logged above.
                Messages msg = new Messages("导出成功！");
                msg.ShowDialog();
            }
        }

        /// <summary>
        /// Asks for a file name and hands the grid itself to ExcelHelperForCs for writing.
        /// </summary>
        private void ExportExcelNPOI(DataGridView myGrid, string title = "")
        {
            SaveFileDialog sdg = new SaveFileDialog();
            sdg.Filter = "Execl files (*.xls)|*.xls";
            sdg.FilterIndex = 0;
            sdg.RestoreDirectory = true;
            sdg.Title = "Export Excel File";
            sdg.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (sdg.ShowDialog() == DialogResult.OK)
            {
                Utility.Common.ExcelHelperForCs.ExportToExcel(myGrid, title, sdg.FileName);
                Messages msg = new Messages("导出成功！");
                msg.ShowDialog();
            }
        }

        /// <summary>
        /// Builds a map from property name to the attribute's raw Name for the export helper. Along
        /// the way it resets the grid headers to that untranslated name, replacing the translated
        /// text that Fill set.
        /// </summary>
        private void ExportExcelNPOI<T>(List<T> data, string title = "") where T : class
        {
            var keyValues = new Dictionary<string, string>();
            PropertyInfo[] PropertyInfos = typeof(T).GetProperties();
            if (PropertyInfos == null) return;
            foreach (PropertyInfo pi in PropertyInfos)
            {
                var obj = pi.GetCustomAttributes(false);
                if (obj != null && obj.Length > 0)
                {
                    foreach (PropertyAttribute pa in obj)
                    {
                        // Dictionary.Add throws on a repeated key, so a property carrying more
                        // than one attribute would stop the export.
                        keyValues.Add(pi.Name, pa.Name);
                        dataGridView1.Columns[pi.Name].HeaderCell.Value = pa.Name;
                    }
                }
            }
            SaveFileDialog sdg = new SaveFileDialog();
            sdg.Filter = "Execl files (*.xls)|*.xls";
            sdg.FilterIndex = 0;
            sdg.RestoreDirectory = true;
            sdg.Title = "Export Excel File";
            sdg.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (sdg.ShowDialog() == DialogResult.OK)
            {
                Utility.Common.ExcelHelperForCs.ExportToExcel<T>(data, keyValues.ToList(), title, sdg.FileName);

                Messages msg = new Messages("导出成功！");
                msg.ShowDialog();
            }
        }
        /// <summary>
        /// On-screen keyboard window and a flag that is true until the first time a keyboard is
        /// found already open.
        /// </summary>
        private FrmKeyboardNew frmKeyboard;
        bool first = true;
        /// <summary>
        /// Toggles the on-screen keyboard. If one is open it is closed; on the first such case a
        /// new one is still opened, later cases just close it. A new keyboard is centered
        /// horizontally on this form and aligned to its bottom edge.
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (Form fm in Application.OpenForms)
            {
                if (fm is FrmKeyboardNew)
                {
                    fm.Close();
                    if (first)
                    {
                        first = false;
                        break;
                    }
                    return;
                }
            }
            frmKeyboard = new FrmKeyboardNew();
            frmKeyboard.StartPosition = FormStartPosition.Manual; 
            // With a form 954 wide and a keyboard 800 wide, the left edge is (954 - 800) / 2 = 77
            // pixels right of the form's left edge.
            int left = (this.Width - frmKeyboard.Width) / 2 + Location.X;
            int top = this.Height - frmKeyboard.Height + Location.Y;
            frmKeyboard.Location = new Point(left, top);
            frmKeyboard.KeyboardStyle(false);//设置默认的样式 
            frmKeyboard.Show();
            this.TopMost = false;
            // The keyboard stays on top while focus returns to this form.
            this.frmKeyboard.TopMost = true;
            this.Focus(); 
        }

        /// <summary>
        /// Restores the default column layout: deletes the saved file, clears the layout list and
        /// reapplies widths, order and alignment from the model attributes. Headers get the raw
        /// attribute names here, not the translated text.
        /// </summary>
        private void xLabel2_Click(object sender, EventArgs e)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "\\ReportLayout\\" + this.Text + ".json";

            if (File.Exists(path))
            {
                File.Delete(path);
            }

            _reportColDetails = new List<ReportColDetail>();

            // Display indexes are given in the order of the properties that have attributes,
            // counting from 0.
            PropertyInfo[] PropertyInfos = typeof(HxModel).GetProperties();
            if (PropertyInfos == null) return;
            int i = 0;
            _entityCount = PropertyInfos.Length;
            // Handlers are detached so the reset itself is not recorded as a user change.
            dataGridView1.ColumnDisplayIndexChanged -= DataGridView1_ColumnDisplayIndexChanged;
            dataGridView1.ColumnWidthChanged -= DataGridView1_ColumnWidthChanged;
            foreach (PropertyInfo pi in PropertyInfos)
            {
                var obj = pi.GetCustomAttributes(false);
                if (obj != null && obj.Length > 0)
                {
                    foreach (PropertyAttribute pa in obj)
                    {
                        dataGridView1.Columns[pi.Name].Width = pa.Width;

                        dataGridView1.Columns[pi.Name].DisplayIndex = i;

                        dataGridView1.Columns[pi.Name].HeaderCell.Value = pa.Name;

                        dataGridView1.Columns[pi.Name].DefaultCellStyle.Alignment = pa.Alignment;
                        i++;
                    }
                }
                else
                {
                    dataGridView1.Columns[pi.Name].Visible = false;
                }
            }
            dataGridView1.ColumnDisplayIndexChanged += DataGridView1_ColumnDisplayIndexChanged;
            dataGridView1.ColumnWidthChanged += DataGridView1_ColumnWidthChanged;
        }

        /// <summary>
        /// Saves the layout on closing, but only when a layout list exists and a change was
        /// recorded; an empty list, as after a reset with no later change, writes nothing.
        /// </summary>
        private void FrmHxTotal_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_reportColDetails != null && _reportColDetails.Count() > 0)
            {
                if (!isupdatelayout) return;

                var _reportColDetailss = new List<ReportColDetail>();

                try
                {
                    // Snapshots every grid column's current name, display index and width, not
                    // only the changed ones, and replaces the list before writing it.
                    foreach (DataGridViewColumn item in dataGridView1.Columns)
                    {

                        var titles = item.Name;
                        var indexs = item.DisplayIndex;
                        var width = item.Width;

                        var _list = new ReportColDetail()
                        {
                            type = this.Name,
                            titlevalue = titles,
                            sort_id = indexs,
                            width = width
                        };
                        _reportColDetailss.Add(_list);
                    }
                    this._reportColDetails = _reportColDetailss;
                    var json = JsonConvert.SerializeObject(this._reportColDetails, "");
                    JsonUtil.Writejson(@"ReportLayout\", this.Text + ".json", json);
                }
                catch (Exception ex)
                {
                    Log.Info(ex.Message);
                }
            }
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
        }
    }
}
