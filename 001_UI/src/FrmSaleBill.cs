/*
 * Shows a paged retail sales report in a grid, filtered by a date range and a payment type, with a
 * totals row, Excel export, printing and a column layout the user can change. Load fills the
 * payment-type list, reads any saved column layout and sets today's range. A search then runs
 * Build, which fetches every matching row, slices out the current page, appends a totals row and
 * binds the result through Fill; PageControls then rebuilds the pager. Column moves and resizes
 * are recorded by updatetitle into _reportColDetails, and on closing the current layout is written
 * back to JSON. The paging fields are static, so page size, index and totals are shared by every
 * instance of the form.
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
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utility;
using Utility.Common;

namespace UI
{
    public class FrmSaleBill : FormBase
    {
        /// <summary>
        /// Row count of the last Build, without the totals row. Like the other three paging fields
        /// it is static, so it outlives the form instance.
        /// </summary>
        private static int _pagetotal;//总数量
        /// <summary>
        /// Pages needed for _pagetotal, set in PageControls by ceiling division: 45 rows at 20 per
        /// page gives (45 + 19) / 20 = 3.
        /// </summary>
        private static int _pagecount;//总页数
        /// <summary>
        /// Zero-based index of the page shown; the pager labels display it plus one.
        /// </summary>
        private static int _pageindex = 0;//当前第几页
        /// <summary>
        /// Rows per page, chosen in the pager combo. A value of 0 is replaced by 20 in the
        /// constructor and in Comsize_SelectionChangeCommitted.
        /// </summary>
        private static int _pagesize;//每页数量

        /// <summary>
        /// Property count of the bound row type, set the first time Fill builds the columns. The
        /// display-index handler ignores events until the grid has this many columns.
        /// </summary>
        private int _entityCount;
        private string _reportType = string.Empty, _reportType_last = string.Empty;
        /// <summary>
        /// Every row of the last Build plus its totals row as the last item. Export and print use
        /// this list rather than the page on screen.
        /// </summary>
        private List<Model.XsdModel> _list4 = new List<Model.XsdModel>();
        /// <summary>
        /// Set once a column move or resize has been recorded; FormClosing writes the layout only
        /// when it is true.
        /// </summary>
        private bool isupdatelayout;
        ReportBLL _reportBLL = new ReportBLL();

        /// <summary>
        /// Saved or recorded column layout for this form. Fill applies it, and updatetitle keeps
        /// one entry per form Name and column name.
        /// </summary>
        private List<ReportColDetail> _reportColDetails = new List<ReportColDetail>();
        public FrmSaleBill()
        {
            InitializeComponent();
            // Keeps a page size left by an earlier instance, since the field is static, and falls
            // back to 20 only when none was set.
            _pagesize = _pagesize == 0 ? 20 : _pagesize;

            // Swallows grid data errors, so a bad cell value does not bring up the grid's default
            // error dialog.
            this.dataGridView1.DataError += (_o, _e) => { return; };
            this.dataGridView1.RowPrePaint += (_o, _e) =>
            {
                // Recolors the last row on every row paint, because Build always appends the
                // totals row at the end of the bound list.
                dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E8FBF5");
                dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1EB498"); ;
            };
        }

        private void FrmSaleBill_Load(object sender, EventArgs e)
        {

            // Payment types for the filter combo. A translated "all" entry is inserted at index 0,
            // so it is the first item bound.
            var list = new Tb_PayBLL().GetAllList();
            list.Insert(0, new Tb_Pay
            {
                mc = "全部".Tolang(),
                id = ""
            });
            this.cb_paytype.DataSource = new BindingSource(list, null);
            this.cb_paytype.DisplayMember = "mc";
            this.cb_paytype.ValueMember = "id";

            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // Loads the saved layout named after the form's Text. A null or empty result leaves an
            // empty list, so Fill keeps the attribute defaults.
            string _reportcolstr = JsonUtil.Readjson_report("ReportLayout\\", this.Text + ".json");
            if (_reportcolstr != null && _reportcolstr != "")
            {
                _reportColDetails = JsonConvert.DeserializeObject<List<ReportColDetail>>(_reportcolstr);
            }
            else
            {
                _reportColDetails = new List<ReportColDetail>();
            }
            // Treats the form as if the Today tab were clicked, to fill the date pickers; no data
            // is loaded until a search.
            this.DateTab_Click(this.Today, null);
        }

        private void DataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            updatetitle(e);
        }

        private void DataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // While columns are still being generated the count differs from _entityCount, so
            // those automatic index changes are not recorded as layout edits.
            if (this._entityCount != this.dataGridView1.Columns.Count)
            {
                return;
            }
            updatetitle(e);
        }

        /// <summary>
        /// Lock that serializes the background updates updatetitle makes to _reportColDetails.
        /// </summary>
        readonly object obj = new object();

        //修改布局标题显示顺序及宽度操作
        private void updatetitle(DataGridViewColumnEventArgs e)
        {
            // The record is made on a pool thread. The lock keeps overlapping events from
            // interleaving the find, remove and add on the shared list.
            Task.Run(() =>
            {
                lock (obj)
                {
                    string _titlevalue = e.Column.Name;
                    int _sort_id = e.Column.DisplayIndex;
                    int _width = e.Column.Width;

                    try
                    {
                        ReportColDetail _reportColDetail = new ReportColDetail()
                        {
                            type = this.Name,
                            titlevalue = _titlevalue,
                            sort_id = _sort_id,
                            width = _width
                        };
                        // Replaces any earlier entry for the same form and column, so the list
                        // holds the latest width and position per column. Resizing a column twice
                        // leaves only the second width.
                        var _model = _reportColDetails.FirstOrDefault(a => a.type == _reportColDetail.type && a.titlevalue == _reportColDetail.titlevalue);
                        if (_model != null)
                        {
                            _reportColDetails.Remove(_model);
                        }
                        _reportColDetails.Add(_reportColDetail);
                        isupdatelayout = true;
                    }
                    catch (Exception ee)
                    {
                        Log.Info(ee.Message);
                    }

                }
            });
        }

        private void PageControls(int count)
        {
            // Clears the pager first; the bar is rebuilt only when no control named Previous
            // remains afterwards.
            aspNetPager.RemoveControls();

            if (aspNetPager.Controls.Find("Previous", false).FirstOrDefault() == null)
            {
                // A rebuilt pager always starts on page one, matching the label highlighted below.
                _pageindex = 0;
                aspNetPager.Padding = new Padding(0);

                Label label1 = new Label()
                {
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    ImageAlign = ContentAlignment.MiddleRight,
                    Size = new Size(100, 60),
                    TextAlign = ContentAlignment.MiddleRight,
                    Text = string.Format("共{0}条", count)
                };

                Label labelprevious = new Label()
                {
                    Margin = new Padding(5, 5, 5, 5),
                    BackColor = Color.Transparent,
                    Image = Properties.Resources.pageup,
                    ImageAlign = ContentAlignment.MiddleRight,
                    Name = "Previous",
                    Size = new Size(50, 60)
                };
                labelprevious.MouseDown += (o, e) =>
                {
                    // Already on the first page, so nothing changes.
                    if (_pageindex < 1)
                    {
                        return;
                    }
                    _pageindex--;
                    // Finds the label for the new page by its number text. The old highlight is
                    // the label with white text. If the new page has no label on the bar (page 9
                    // of 25, say), the highlight stays where it was but the data still reloads.
                    var labelselect = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_pageindex + 1).ToString());
                    if (labelselect != null)
                    {
                        Label labelselectold = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White); ;
                        labelselectold.Image = Properties.Resources.pagenum;
                        labelselectold.ForeColor = Color.FromArgb(30, 180, 152);

                        labelselect.Image = Properties.Resources.pagenum_on;
                        labelselect.ForeColor = Color.White;
                    }

                    Build();
                };

                Label labelnext = new Label()
                {
                    Margin = new Padding(5, 5, 5, 5),
                    BackColor = Color.Transparent,
                    Image = Properties.Resources.pagedown,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    Name = "Next",
                    Size = new Size(50, 60)
                };

                // Computed here, before the Next handler and the number labels need it. 45 rows at
                // 20 per page give 3 pages; 0 rows give 0 pages.
                _pagecount = (_pagetotal + _pagesize - 1) / _pagesize;

                labelnext.MouseDown += (o, e) =>
                {
                    // Stops on the last page. With 0 pages the bound is -1, so Next never moves.
                    if (_pageindex >= _pagecount - 1)
                    {
                        return;
                    }
                    _pageindex++;
                    var labelselect = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_pageindex + 1).ToString());
                    if (labelselect != null)
                    {
                        Label labelselectold = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White); ;
                        labelselectold.Image = Properties.Resources.pagenum;
                        labelselectold.ForeColor = Color.FromArgb(30, 180, 152);

                        labelselect.Image = Properties.Resources.pagenum_on;
                        labelselect.ForeColor = Color.White;
                    }
                    Build();
                };
                // Next is added first and the panel flows right to left, so Next sits at the right
                // end. To its left come the page numbers, then Previous, the size selector and the
                // count label.
                aspNetPager.Controls.Add(labelnext);


                int _count = _pagecount;
                // At most ten number labels are shown.
                if (_pagecount > 10)
                {
                    _count = 10;
                }
                for (int i = _count; i > 0; i--)
                {
                    int _pagenum = i;
                    // With more than ten pages, slot 10 shows the last page and slot 9 becomes an
                    // ellipsis. For 25 pages the bar reads 1 to 8, then "...", then 25.
                    if (_pagecount > 10)
                    {
                        if (_pagecount > _count && _pagenum == _count)//最后一个
                        {
                            _pagenum = _pagecount;
                        }
                        else if (_pagenum + 1 == _count)
                        {
                            _pagenum = 0;
                        }
                    }

                    Label pageNum = new Label()
                    {
                        Margin = new Padding(5, 5, 5, 5),
                        BackColor = Color.Transparent,
                        Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(30, 180, 152),
                        Image = Properties.Resources.pagenum,
                        Size = new Size(40, 60),
                        Text = _pagenum == 0 ? "..." : _pagenum.ToString(),
                        TextAlign = ContentAlignment.MiddleCenter
                    };
                    // Page one starts highlighted.
                    if (i == 1)
                    {
                        pageNum.Image = Properties.Resources.pagenum_on;
                        pageNum.ForeColor = Color.White;
                    }
                    pageNum.MouseDown += (o, e) =>
                    {

                        // The ellipsis is not a page, so a click on it does nothing.
                        if (pageNum.Text == "...")
                        {
                            return;
                        }
                        // The label text is the one-based page number, so "3" sets index 2.
                        _pageindex = Convert.ToInt32(pageNum.Text) - 1;

                        var labelselect = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == pageNum.Text);
                        if (labelselect != null)
                        {
                            var labelselectold = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White); ;
                            labelselectold.Image = Properties.Resources.pagenum;
                            labelselectold.ForeColor = Color.FromArgb(30, 180, 152);

                            labelselect.Image = Properties.Resources.pagenum_on;
                            labelselect.ForeColor = Color.White;
                        }
                        Build();
                    };
                    aspNetPager.Controls.Add(pageNum);
                }

                aspNetPager.Controls.Add(labelprevious);

                #region PageSize
                Panel panel = new Panel()
                {
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Size = new Size(90, 60),
                    BackgroundImage = Properties.Resources.rep_combox,
                    BackgroundImageLayout = ImageLayout.Center
                };

                //每页数量
                Dictionary<string, string> _list_base = new Dictionary<string, string>()
                {
                    { "20" + LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"), "20" },
                    { "50" + LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"), "50" },
                    { "100" + LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"), "100" },
                    { "200" + LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"), "200" },
                    { "500" + LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"), "500" }
                };
                // Page-size selector. Its display text is the translated "N rows/page" and its
                // value the plain number, which Comsize_SelectionChangeCommitted parses.
                ComboBox comsize = new ComboBox()
                {
                    Location = new Point(1, 16),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    DropDownStyle = ComboBoxStyle.DropDownList,
                    FlatStyle = FlatStyle.Flat,
                    Name = "PageSize",
                    Size = new Size(panel.Width - 2, 20)
                };
                comsize.DataSource = new BindingSource(_list_base, null);
                comsize.DisplayMember = "Key";
                comsize.ValueMember = "Value";

                comsize.SelectionChangeCommitted += Comsize_SelectionChangeCommitted;
                panel.Controls.Add(comsize);

                aspNetPager.Controls.Add(panel);
                #endregion

                aspNetPager.Controls.Add(label1);
                // Shows the current size without raising SelectionChangeCommitted, which fires
                // only on a user selection.
                comsize.SelectedValue = _pagesize.ToString();
            }
        }

        private void Comsize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (sender is ComboBox item)
            {
                // A failed parse leaves 0, which falls back to 20.
                int.TryParse((item.SelectedValue + ""), out _pagesize);
                if (_pagesize == 0)
                {
                    _pagesize = 20;
                }
                // PageControls recomputes the page count for the new size and, when it rebuilds
                // the bar, resets to page one; Build then loads that page.
                PageControls(_pagetotal);
                Build();
            }
        }

        private void DateTab_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            string _type = "Today";

            // All three tabs go back to dark text, then the clicked one turns white and the
            // matching background image is shown. A sender that matches no tab keeps the Today
            // range.
            this.Today.ForeColor = this.Tomonth.ForeColor = this.Toweek.ForeColor = Color.FromArgb(54, 54, 54);
            if (sender.Equals(this.Today))
            {
                this.repDate.BackgroundImage = Properties.Resources.rep_date;
                _type = "Today";
            }
            else if (sender.Equals(this.Toweek))
            {
                this.repDate.BackgroundImage = Properties.Resources.rep_date_2;
                _type = "Week";
            }
            else if (sender.Equals(this.Tomonth))
            {
                this.repDate.BackgroundImage = Properties.Resources.rep_date_3;
                _type = "Month";
            }
            ((Label)sender).ForeColor = Color.White;

            // Whole-day range: 00:00:00 on the start day and 23:59:59 on the end day returned by
            // ReportBLL. Build parses these back from the picker text.
            this.date_b.Text = _reportBLL.GetTimeStartByType(_type, dt).ToString("yyyy-MM-dd") + " 00:00:00";
            this.date_e.Text = _reportBLL.GetTimeEndByType(_type, dt).ToString("yyyy-MM-dd") + " 23:59:59";
        }

        /// <summary>
        /// 根据所传日期，生成相应的 开始 日期。并返回
        /// </summary>
        /// <param name="TimeType">年月日分类</param>
        /// <param name="now">当前时间，计算的依据</param>
        public static DateTime GetTimeStartByType(string TimeType, DateTime now)
        {
            // Moves back from now and keeps the time of day. Week subtracts DayOfWeek - 1 days, so
            // a Wednesday (3) goes back 2 days to Monday. Month subtracts Day - 1. Season goes
            // back (Month - 1) % 3 months and then to day 1, so month 5 day 15 becomes month 4 day
            // 1. Year goes to the first day of the year. Any other type returns now.
            switch (TimeType)
            {
                case "Week": //获取本周一的时间
                    return now.AddDays(-(int)now.DayOfWeek + 1);

                case "Month"://获取月初的时间
                    return now.AddDays(-now.Day + 1);

                case "Season":
                    var season_temp = now.AddMonths(0 - (now.Month - 1) % 3);
                    return season_temp.AddDays(-season_temp.Day + 1);

                case "Year":
                    return now.AddDays(-now.DayOfYear + 1);

                default:
                    return now;
            }

        }
        /// <summary>
        /// 根据所传日期，生成相应的 结束 日期。并返回
        /// </summary>
        /// <param name="TimeType">年月日分类</param>
        /// <param name="now">当前时间，计算的依据</param>
        public static DateTime GetTimeEndByType(string TimeType, DateTime now)
        {
            // Week adds 7 - DayOfWeek days, so a Wednesday moves 4 days on to Sunday. Month steps
            // to the same day next month, back to day 1 of that month, then one more day back, so
            // the 31st lands on the month's last day. Season does the same from the quarter's
            // third month: month 5 day 15 goes to month 6 day 15, then month 7 day 1, then month 6
            // day 30. Year goes one year ahead and subtracts that date's DayOfYear, giving this
            // year's last day.
            switch (TimeType)
            {
                case "Week": //获取到本周日的时间   
                    return now.AddDays(7 - (int)now.DayOfWeek);

                case "Month"://获取月末时间
                    DateTime month = now.AddMonths(1);
                    month = month.AddDays(-now.AddMonths(1).Day + 1);
                    return month.AddDays(-1);

                case "Season":
                    DateTime season = now.AddMonths(3 - (now.Month - 1) % 3 - 1); month = season.AddMonths(1);
                    month = month.AddDays(-season.AddMonths(1).Day + 1);
                    return month.AddDays(-1);

                case "Year":
                    DateTime year = now.AddYears(1);
                    return year.AddDays(-year.DayOfYear);

                default:
                    return now;
            }

        }

        /// <summary>
        /// 表单按钮捕获
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //搜索
            if (keyData == Keys.Return)
            {
                // Enter runs a search from anywhere on the form; the key is still passed on to the
                // base handler.
                btnSearch_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A search returns to page one. Build must run before PageControls, so the pager
            // counts the new _pagetotal.
            _pageindex = 0;
            Build();
            PageControls(_pagetotal);

        }

        private void Build(bool b = false)
        {
            // Reparses the picker text so both dates are sent in one fixed format.
            string _dateb = Convert.ToDateTime(this.date_b.Text).ToString("yyyy-MM-dd HH:mm:ss");
            string _datee = Convert.ToDateTime(this.date_e.Text).ToString("yyyy-MM-dd HH:mm:ss");



            // Query parameters for GetXsd; id_pay is the id of the payment type selected in the
            // combo.
            Hashtable _hashtable = new Hashtable()
            {
                { "dateb",_dateb},
                { "datee",_datee},
                { "id_pay",cb_paytype.SelectedValue}
            };
            // Fetches every matching row, ordered by xh, and pages in memory: with 20 per page,
            // index 2 takes rows 41 to 60.
            List<Model.XsdModel> _rows = new ReportBLL().GetXsd(_hashtable).OrderBy(t => t.xh).ToList();
            List<Model.XsdModel> _pageRows = _rows.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            // Counts only real rows; the totals row is added afterwards.
            _pagetotal = _rows.Count;
            //统计
            Model.XsdModel model = new Model.XsdModel
            {
                zk = null,
                je_ys = _rows.Sum(t => t.je_ys).Digit(_je_digit),
                je_ss = _rows.Sum(t => t.je_ss).Digit(_je_digit),
                je_yh = _rows.Sum(t => t.je_yh).Digit(_je_digit),
                je = _rows.Sum(t => t.je).Digit(_je_digit),
                je_zh = _rows.Sum(t => t.je_zh).Digit(_je_digit),
                jf = _rows.Sum(t => t.jf).Digit(2),
            };
            // The totals cover all matching rows, not just this page, and go in as the page's last
            // row, which RowPrePaint colors. zk stays null, so the discount cell is blank.
            _pageRows.Add(model);

            //解绑事件布局修改，数据加载完成后再绑定事件
            this.dataGridView1.ColumnDisplayIndexChanged -= this.DataGridView1_ColumnDisplayIndexChanged;
            // Both layout handlers are detached while binding, so generated columns and the
            // restored layout are not recorded as user edits; they are attached again below.
            this.dataGridView1.ColumnWidthChanged -= this.DataGridView1_ColumnWidthChanged;

            this.Fill(_pageRows);
            // _list4 gets all rows plus the same totals object, for export and print.
            _rows.Add(model);
            _list4 = _rows;


            //绑定事件布局修改
            this.dataGridView1.ColumnDisplayIndexChanged += this.DataGridView1_ColumnDisplayIndexChanged;
            this.dataGridView1.ColumnWidthChanged += this.DataGridView1_ColumnWidthChanged;

        }

        private void Fill<T>(List<T> list)
        {
            // Column setup runs only on the first bind, while the grid still has no columns. The
            // check comes before binding because binding the list generates the columns.
            bool _iscommon = true;
            if (this.dataGridView1.Columns.Count <= 0)
            {
                _iscommon = false;
            }
            this.dataGridView1.DataSource = new BindingList<T>(list);


            if (_iscommon)
            {
                return;
            }
            PropertyInfo[] properties = typeof(T).GetProperties();
            if (properties == null)
            {
                return;
            }
            // Counts hidden properties too, matching the generated column count that the
            // display-index handler compares against.
            this._entityCount = properties.Length;
            foreach (PropertyInfo info in properties)
            {
                object[] customAttributes = info.GetCustomAttributes(false);
                if ((customAttributes != null) && (customAttributes.Length > 0))
                {
                    // Each attributed property gets the width, translated header and alignment
                    // from its attribute; properties without attributes are hidden.
                    foreach (PropertyAttribute _propertyInfo in customAttributes)
                    {
                        this.dataGridView1.Columns[info.Name].Width = _propertyInfo.Width;
                        this.dataGridView1.Columns[info.Name].HeaderCell.Value = LangUtil.GetLanguageText(_propertyInfo.Name);
                        this.dataGridView1.Columns[info.Name].DefaultCellStyle.Alignment = _propertyInfo.Alignment;

                    }
                }
                else
                {
                    this.dataGridView1.Columns[info.Name].Visible = false;
                }
            }

            // The saved layout then overrides width and position for each saved column that
            // exists, applied in descending sort_id order. Saved names with no matching column are
            // skipped.
            if (this._reportColDetails != null && this._reportColDetails.Count > 0)
            {
                foreach (var _reportColDetail in this._reportColDetails.OrderByDescending(a => a.sort_id))
                {
                    if (this.dataGridView1.Columns[_reportColDetail.titlevalue] != null)
                    {
                        this.dataGridView1.Columns[_reportColDetail.titlevalue].Width = _reportColDetail.width;
                        this.dataGridView1.Columns[_reportColDetail.titlevalue].DisplayIndex = _reportColDetail.sort_id;
                    }
                }
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            BmFunction _bmFunction = BmFunction.报表导出;
            GrantBLL _grantBLL = new GrantBLL();
            BaseResult _baseResult = _grantBLL.IsGrant(_bmFunction);
            // A Success result from the export grant check shows the first message, or a default
            // no-permission text if that is empty, and nothing is exported.
            if (_baseResult.Success)
            {
                using (Messages m = new Messages(string.IsNullOrEmpty(_baseResult.Message.FirstOrDefault()) ? "您没有导出资料的权限" : _baseResult.Message.FirstOrDefault(), false))
                {
                    m.ShowDialog();
                }
                return;
            }
            else
            {
                string _title = "零售单报表";
                // Exports _list4, so the file holds every matching row plus the totals row, not
                // only the current page.
                ExportExcelNPOI(this._list4, _title);
            }


        }

        private void ExportExcel(DataGridView myGrid, string title = "")
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "Execl files (*.xls)|*.xls",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss"),
            };
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Stream myStream = saveFileDialog.OpenFile();
                StreamWriter sWriter = new StreamWriter(myStream, Encoding.GetEncoding(0));
                string str = "";
                try
                {
                    for (int i = 0; i < this.dataGridView1.ColumnCount; i++)
                    {
                        if (myGrid.Columns[i].Visible)
                        {
                            if (i > 0)
                            {
                                str = str + "\t";
                            }
                            str = str + myGrid.Columns[i].HeaderText;
                        }
                    }
                    sWriter.WriteLine(str);
                    for (int j = 0; j < myGrid.Rows.Count; j++)
                    {
                        string tempStr = "";

                        if (j == myGrid.Rows.Count - 1)
                        {
                            if (myGrid.Columns.Count > 0)
                            {
                                myGrid.Rows[j].Cells[0].Value = "合计";
                            }
                        }
                        for (int k = 0; k < myGrid.Columns.Count; k++)
                        {
                            if (myGrid.Columns[k].Visible)
                            {
                                if (k > 0)
                                {
                                    tempStr = tempStr + "\t";
                                }
                                tempStr += myGrid.Rows[j].Cells[k].Value ?? "".ToString();
                            }
                        }
                        sWriter.WriteLine(tempStr);
                    }
                    sWriter.Close();
                    myStream.Close();
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
                finally
                {
                    sWriter.Close();
                    myStream.Close();
                }
                Messages m = new Messages("导出成功！", false);
                m.ShowDialog();
            }
        }


        private void ExportExcelNPOI(DataGridView myGrid, string title = "")
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "Execl files (*.xls)|*.xls",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss"),
            };
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ExcelHelperForCs.ExportToExcel(myGrid, title, saveFileDialog.FileName);

                Messages m = new Messages("导出成功！", false);
                m.ShowDialog();
            }
        }


        private void ExportExcelNPOI<T>(List<T> data, string title = "") where T : class
        {
            // Maps each attributed property name to the attribute's Name, used as the export
            // header; properties without attributes are left out.
            Dictionary<string, string> _keyValues = new Dictionary<string, string>();

            PropertyInfo[] properties = typeof(T).GetProperties();
            if (properties == null)
            {
                return;
            }
            foreach (PropertyInfo info in properties)
            {
                object[] customAttributes = info.GetCustomAttributes(false);
                if (customAttributes != null && customAttributes.Length > 0)
                {
                    foreach (PropertyAttribute _propertyInfo in customAttributes)
                    {
                        _keyValues.Add(info.Name, _propertyInfo.Name);
                        if (dataGridView1.Columns[info.Name] != null)
                        {
                            // Also sets the grid header to the untranslated attribute name,
                            // replacing the translated text Fill set.
                            dataGridView1.Columns[info.Name].HeaderCell.Value = _propertyInfo.Name;
                        }
                    }
                }
            }


            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "Execl files (*.xls)|*.xls",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss"),
            };
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Writes the data with the header pairs to the chosen file; the success message
                // follows once ExportToExcel returns.
                ExcelHelperForCs.ExportToExcel<T>(data, _keyValues.ToList(), title, saveFileDialog.FileName);
                Messages m = new Messages("导出成功！", false);
                m.ShowDialog();
            }
        }

        /// <summary>
        /// The on-screen keyboard most recently opened here.
        /// </summary>
        private FrmKeyboardNew frmKeyboard;
        /// <summary>
        /// True until an open keyboard has been found once; keyboard_Click uses it to decide
        /// between replacing and only closing.
        /// </summary>
        bool first = true;

        private void keyboard_Click(object sender, EventArgs e)
        {
            // Toggles the keyboard. The first time an open keyboard is found it is closed and a
            // new one takes its place; on later clicks an open keyboard is only closed. The loop
            // stops right after Close, so the open-forms collection is not walked further.
            foreach (var item in Application.OpenForms)
            {
                if (item is FrmKeyboardNew)
                {
                    ((Form)item).Close();

                    if (!first)
                    {
                        return;
                    }
                    else
                    {
                        first = false;
                    }

                    break;
                }
            }
            frmKeyboard = new FrmKeyboardNew();
            frmKeyboard.StartPosition = FormStartPosition.Manual;
            // Centers the keyboard horizontally on this form and lines up its bottom with the
            // form's bottom. A 954-wide form and an 800-wide keyboard give x = 77 plus the form's
            // left edge.
            int _x = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            int _y = this.Height - frmKeyboard.Height + this.Location.Y;
            frmKeyboard.Location = new Point(_x, _y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // The keyboard stays above other windows while focus returns to this form.
            TopMost = false;

            frmKeyboard.TopMost = true;
            Focus();
        }

        private void xLabel2_Click(object sender, EventArgs e)
        {
            // Resets the layout by deleting the saved file under the application base directory
            // and emptying the recorded layout.
            string _path2 = AppDomain.CurrentDomain.BaseDirectory + "\\ReportLayout\\" + this.Text + ".json";
            if (File.Exists(_path2))
            {
                File.Delete(_path2);
            }
            this._reportColDetails = new List<ReportColDetail>();

            PropertyInfo[] properties = typeof(Model.XsdModel).GetProperties();
            if (properties == null)
            {
                return;
            }
            // Columns get consecutive display indexes in property order, counting only attributed
            // properties, with width, untranslated header and alignment from the attribute.
            // Columns not yet generated are skipped. The layout handlers are attached at this
            // point, so the changes can be recorded again through updatetitle.
            int _temp = 0;
            this._entityCount = properties.Length;
            foreach (PropertyInfo info in properties)
            {
                if (this.dataGridView1.Columns[info.Name] == null)
                {
                    continue;
                }
                object[] customAttributes = info.GetCustomAttributes(false);
                if ((customAttributes != null) && (customAttributes.Length > 0))
                {
                    foreach (PropertyAttribute _propertyInfo in customAttributes)
                    {
                        this.dataGridView1.Columns[info.Name].Width = _propertyInfo.Width;
                        this.dataGridView1.Columns[info.Name].DisplayIndex = _temp;
                        this.dataGridView1.Columns[info.Name].HeaderCell.Value = _propertyInfo.Name;
                        this.dataGridView1.Columns[info.Name].DefaultCellStyle.Alignment = _propertyInfo.Alignment;
                        _temp++;
                    }
                }
                else
                {
                    this.dataGridView1.Columns[info.Name].Visible = false;
                }
            }
        }

        private void FrmSaleBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves only when a layout exists and a move or resize has been recorded.
            if (this._reportColDetails == null || this._reportColDetails.Count() <= 0)
            {
                return;
            }
            if (!this.isupdatelayout)
            {
                return;
            }
            List<ReportColDetail> _reportColDetails_ = new List<ReportColDetail>();

            try
            {
                // Snapshots every column, hidden ones included, with its current display index and
                // width, replacing the partial list built by updatetitle.
                foreach (DataGridViewColumn item in this.dataGridView1.Columns)
                {
                    string _titlevalue = item.Name;
                    int _sort_id = item.DisplayIndex;
                    int _width = item.Width;
                    ReportColDetail _reportColDetail = new ReportColDetail()
                    {
                        type = this.Name,
                        titlevalue = _titlevalue,
                        sort_id = _sort_id,
                        width = _width
                    };
                    _reportColDetails_.Add(_reportColDetail);
                }
                this._reportColDetails = _reportColDetails_;

                var _reportcolstr = JsonConvert.SerializeObject(this._reportColDetails, "");
                // Written to the ReportLayout folder with the form's Text as the file name, the
                // name Load reads. A failure is only logged and does not stop the form from
                // closing.
                JsonUtil.Writejson("ReportLayout\\", this.Text + ".json", _reportcolstr);

            }
            catch (Exception ee)
            {
                Log.Info(ee.Message);
            }
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
            // The template dialog is disposed once it closes.
            using (var _print = new FrmPrintReportTemplateSelect(FlagBill.零售单))
            {
                List<Model.XsdModelAR> _data = new List<XsdModelAR>();
                // Converts every row in _list4, totals row included, to the print model, whose
                // properties are the printed column names. Values become strings, so a null number
                // prints empty.
                this._list4.ForEach(t =>
                {
                    _data.Add(new XsdModelAR()
                    {
                        序号 = t.xh + "",
                        日期 = t.rq ?? "",
                        应收金额 = t.je_ys + "",
                        优惠金额 = t.je_yh + "",
                        实收金额 = t.je_ss + "",
                        会员 = t.mc_hy,
                        单号 = t.dh,
                        原单类型 = t.djlx_origin,
                        备注 = t.bz,
                        找回金额 = t.je_zh + "",
                        收银员 = t.mc_jbr,
                        营业员 = t.mc_yyy,
                        整单折扣 = t.zk ?? "",
                        金额 = t.je + "",
                        积分 = t.jf + "",
                        类型 = t.flag_type
                    });
                });
                _print._data = _data;
                _print.ShowDialog(this);
            }
        }

        #region Designer

        private IContainer components = null;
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
        private XLabel xLabel2;
        private Label keyboard;
        private XLabel btn_print;
        private XPanel xPanel2;
        private ComboBox cb_paytype;

        /// <summary>
        /// Disposes the designer components before the base form.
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
        /// Builds the layout: the header holds the date tabs, the date range pickers, search,
        /// reset-layout and the payment-type combo; the body holds the grid; the footer holds
        /// export, print, keyboard and the right-to-left pager panel. The grid is read-only, adds
        /// no rows and lets users reorder columns, which feeds the layout handlers. Today starts
        /// with white text, matching the tab that Load selects.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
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
            this.btn_print = new XLabel();
            this.keyboard = new Label();
            this.btnExport = new XLabel();
            this.aspNetPager = new FlowLayoutPanel();
            this.xPanel2 = new XPanel();
            this.cb_paytype = new ComboBox();
            this.body.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.header.SuspendLayout();
            this.repDate.SuspendLayout();
            this.searchDate.SuspendLayout();
            this.footer.SuspendLayout();
            this.xPanel2.SuspendLayout();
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
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(242, 242, 242);
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.SelectionBackColor = Color.White;
            dataGridViewCellStyle1.SelectionForeColor = Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeight = 42;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.White;
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(67, 67, 67);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(240, 245, 253);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(67, 67, 67);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = Color.FromArgb(198, 206, 219);
            this.dataGridView1.Location = new Point(15, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.SelectionBackColor = Color.White;
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = Color.White;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle4;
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
            this.header.Controls.Add(this.xPanel2);
            this.header.Dock = DockStyle.Top;
            this.header.Location = new Point(0, 0);
            this.header.Name = "header";
            this.header.Padding = new Padding(10, 0, 0, 0);
            this.header.Size = new Size(954, 60);
            this.header.TabIndex = 3;
            // 
            // repDate
            // 
            this.repDate.BackgroundImage = Properties.Resources.rep_date;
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
            this.searchDate.Size = new Size(397, 42);
            this.searchDate.TabIndex = 1;
            // 
            // date_e
            // 
            this.date_e.CalendarFont = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.date_e.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.date_e.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.date_e.Format = DateTimePickerFormat.Custom;
            this.date_e.Location = new Point(214, 8);
            this.date_e.Name = "date_e";
            this.date_e.Size = new Size(175, 26);
            this.date_e.TabIndex = 1;
            // 
            // date_b
            // 
            this.date_b.CalendarFont = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.date_b.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.date_b.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.date_b.Format = DateTimePickerFormat.Custom;
            this.date_b.Location = new Point(2, 8);
            this.date_b.Name = "date_b";
            this.date_b.Size = new Size(173, 26);
            this.date_b.TabIndex = 1;
            // 
            // dateline
            // 
            this.dateline.AutoSize = true;
            this.dateline.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dateline.ForeColor = Color.FromArgb(54, 54, 54);
            this.dateline.Location = new Point(178, 11);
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
            this.btnSearch.Location = new Point(611, 9);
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
            this.xLabel2.Location = new Point(688, 9);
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
            this.footer.Controls.Add(this.btn_print);
            this.footer.Controls.Add(this.keyboard);
            this.footer.Controls.Add(this.btnExport);
            this.footer.Controls.Add(this.aspNetPager);
            this.footer.Dock = DockStyle.Bottom;
            this.footer.Location = new Point(0, 663);
            this.footer.Name = "footer";
            this.footer.Size = new Size(954, 60);
            this.footer.TabIndex = 1;
            // 
            // btn_print
            // 
            this.btn_print._BackColor = Color.FromArgb(30, 180, 152);
            this.btn_print._Border = 0;
            this.btn_print._BorderColor = Color.White;
            this.btn_print._ForeColor = Color.White;
            this.btn_print._Radius = 12;
            this.btn_print.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btn_print.ForeColor = Color.White;
            this.btn_print.Location = new Point(156, 9);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new Size(120, 42);
            this.btn_print.TabIndex = 26;
            this.btn_print.Text = "打印";
            this.btn_print.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_print.Visible = false;
            this.btn_print.Click += new EventHandler(this.btn_print_Click);
            // 
            // keyboard
            // 
            this.keyboard.BackColor = Color.Transparent;
            this.keyboard.Image = Properties.Resources.keyboard_sx;
            this.keyboard.Location = new Point(161, 21);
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
            // xPanel2
            // 
            this.xPanel2._BackColor = Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = Color.FromArgb(201, 201, 201);
            this.xPanel2._Radius = 8;
            this.xPanel2.Controls.Add(this.cb_paytype);
            this.xPanel2.Location = new Point(791, 9);
            this.xPanel2.Margin = new Padding(5, 9, 0, 0);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new Size(138, 42);
            this.xPanel2.TabIndex = 6;
            // 
            // cb_paytype
            // 
            this.cb_paytype.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_paytype.FlatStyle = FlatStyle.Flat;
            this.cb_paytype.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cb_paytype.ForeColor = Color.FromArgb(54, 54, 54);
            this.cb_paytype.FormattingEnabled = true;
            this.cb_paytype.Location = new Point(5, 7);
            this.cb_paytype.Name = "cb_paytype";
            this.cb_paytype.Size = new Size(129, 28);
            this.cb_paytype.TabIndex = 1;
            // 
            // FrmSaleBill
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.ClientSize = new Size(954, 723);
            this.Controls.Add(this.body);
            this.Controls.Add(this.header);
            this.Controls.Add(this.footer);
            this.Name = "FrmSaleBill";
            this.Text = "零售单";
            this.FormClosing += new FormClosingEventHandler(this.FrmSaleBill_FormClosing);
            this.Load += new EventHandler(this.FrmSaleBill_Load);
            this.body.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.header.ResumeLayout(false);
            this.repDate.ResumeLayout(false);
            this.searchDate.ResumeLayout(false);
            this.searchDate.PerformLayout();
            this.footer.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
