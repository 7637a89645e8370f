/*
 * Shows a cashier takings report in a paged grid for a chosen date range, with export, print, an
 * on-screen keyboard and user-adjustable column layout. A date tab or the two pickers set the
 * range; search or Enter runs Build, which queries the report rows, keeps the full list plus a
 * totals row in _list3, binds one page to the grid through Fill and then PageControls rebuilds the
 * pager from the new total. Pager clicks and page-size changes move the shared static page index
 * and call Build again. Column drags and resizes are collected in _reportColDetails, and on
 * closing the whole grid layout is written to a JSON file named after the form text, which Load
 * reads back.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utility;
using Utility.Common;

namespace UI
{
    public partial class FrmSy : FormBase
    {
        /// <summary>
        /// The paging fields are static, so every open FrmSy shares them. This one is the full row
        /// count of the last Build, not the page's count.
        /// </summary>
        private static int _pagetotal = 0; //总记录数
        /// <summary>
        /// Set by PageControls as the ceiling of _pagetotal / _pagesize; the Next arrow stops at
        /// _pagecount - 1.
        /// </summary>
        private static int _pagecount = 0; //总页数
        /// <summary>
        /// Zero-based; Build skips _pageindex * _pagesize rows, so page 3 at 20 rows per page
        /// starts at row 40.
        /// </summary>
        private static int _pageindex = 0; //当前页
        private static int _pagesize = 0;

        /// <summary>
        /// Property count of the bound row type, set in Fill; the display-index handler records
        /// nothing until the grid has exactly this many columns.
        /// </summary>
        private int _entityCount = 0; //实体类属性个数

        private string _reportType = String.Empty;
        private string _reportType_last = String.Empty;
        /// <summary>
        /// Every queried row plus the totals row at the end, not just the visible page; export and
        /// print read from here.
        /// </summary>
        private List<SybbModel> _list3 = new List<SybbModel>();
        private ReportBLL _reportBLL = new ReportBLL();
        /// <summary>
        /// Saved column layout entries, one per column name; Fill applies them after binding and
        /// the closing handler rewrites the file from the grid.
        /// </summary>
        private List<ReportColDetail> _reportColDetails = new List<ReportColDetail>();

        /// <summary>
        /// Set when a user width or order change is recorded; without it, closing writes no layout
        /// file.
        /// </summary>
        private bool isupdatelayout = false;
        /// <summary>
        /// Serialises the background layout updates so two changes cannot edit _reportColDetails at
        /// the same time.
        /// </summary>
        private object obj = new object();
        Utility.FrmKeyboardNew frmKeyboard;

        /// <summary>
        /// Payment methods loaded at Load; getname maps column headers of the form name:flag onto
        /// these, and printing passes them on.
        /// </summary>
        List<Tb_Pay> pays= new List<Tb_Pay>();
        public FrmSy()
        {
            InitializeComponent();
            // Because _pagesize is static, a page size chosen in an earlier instance carries over;
            // only the first instance falls back to 20.
            _pagesize = _pagesize == 0 ? 20 : _pagesize;
            this.dataGridView1.DataError += (_o, _e) => { }; //防止出現報錯
            // The last grid row is the totals row that Build appends, so on each row paint that
            // row is tinted to stand out from the data rows.
            this.dataGridView1.RowPrePaint += (_o, _e) =>
            {
                dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#E8FBF5");
                dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#1EB498");
            };
        }

        #region dataGridView事件       

        /// <summary>
        /// 拉伸自動記錄到json
        /// </summary>
        private void DataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Every width change, including those on hidden columns, is queued for saving.
            updatetitle(e);
        }

        /// <summary>
        /// 拖動列事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // While columns are still being generated by a new binding, the count differs from
            // _entityCount and the intermediate index shifts are ignored.
            if (this._entityCount != dataGridView1.Columns.Count) return;
            updatetitle(e);
        }

        private void updatetitle(DataGridViewColumnEventArgs e)
        {
            // Runs on a thread pool task so the grid event returns at once; the column's name,
            // index and width are read when the task runs.
            Task.Run(() =>
            {
                lock (obj)
                {
                    string titlevalue = e.Column.Name;
                    int sortid = e.Column.DisplayIndex;
                    int width = e.Column.Width;
                    try
                    {
                        ReportColDetail _model = new ReportColDetail
                        {
                            type = this.Name,
                            titlevalue = titlevalue,
                            sort_id = sortid,
                            width = width
                        };

                        // Replaces any entry for the same form and column, so the list holds at
                        // most one entry per column and the newest change wins.
                        var model = this._reportColDetails.FirstOrDefault(a => a.type == _model.type && a.titlevalue == _model.titlevalue);
                        if (model != null)
                        {
                            this._reportColDetails.Remove(model);
                        }
                        this._reportColDetails.Add(_model);
                        // Marks the layout as changed so the closing handler will persist it.
                        this.isupdatelayout = true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info(ex.Message);
                    }
                }
            });
        }

        /// <summary>
        /// 收银报表界面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSy_Load(object sender, EventArgs e)
        {
            // Loaded before any header is built, because getname looks up payment names in this
            // list.
            pays = new Tb_PayBLL().GetAllList();

            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // The layout file is keyed by the form's display text; an empty or missing result
            // leaves an empty layout, so Fill keeps the attribute defaults.
            string text = JsonUtil.Readjson_report("ReportLayout\\", this.Text + ".json");
            if (text != null && text != "")
            {
                this._reportColDetails = JsonConvert.DeserializeObject<List<ReportColDetail>>(text);
            }
            else
            {
                this._reportColDetails = new List<ReportColDetail>();
            }
            // Selecting the Today tab only fills the two pickers; no query runs, so the grid stays
            // empty until a search.
            DateTab_Click(Today, null);
        }

        /// <summary>
        /// 生成页切换控件
        /// </summary>
        /// <param name="count"></param>
        private void PageControls(int count)
        {
            // Clears the previous pager; if a Previous control is still present afterwards the
            // method stops, which keeps a second pager from being built on top.
            aspNetPager.RemoveControls();
            if (aspNetPager.Controls.Find("Previous", false).FirstOrDefault() != null) return;
            // A rebuilt pager always starts on page 1 and highlights label 1.
            _pageindex = 0;
            aspNetPager.Padding = new Padding(0);

            Label lblRecordCount = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                ImageAlign = ContentAlignment.MiddleRight,
                Size = new Size(100, 60),
                TextAlign = ContentAlignment.MiddleRight,
                Text = $"共{count}条"
            };
            //创建左箭头
            Label lblPrevious = new Label()
            {
                Margin = new Padding(5, 5, 5, 5),
                BackColor = Color.Transparent,
                Image = Properties.Resources.pageup,
                ImageAlign = ContentAlignment.MiddleRight,
                Name = "Previous",
                Size = new Size(50, 60)
            };
            // Steps back one page. The highlight moves only if a label showing the new page number
            // exists; if the page sits behind the ellipsis, the data still reloads but no label
            // lights up.
            lblPrevious.MouseDown += (o, e) =>
            {
                if (_pageindex < 1) return;
                _pageindex--;
                Label work = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_pageindex + 1).ToString());
                if (work != null)
                {
                    // The active page is marked only by white text, so this search finds it and
                    // returns it to the normal look.
                    Label page_on = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    page_on.Image = Properties.Resources.pagenum;
                    page_on.ForeColor = Color.FromArgb(30, 180, 152);

                    work.Image = Properties.Resources.pagenum_on;
                    work.ForeColor = Color.White;
                }

                Build();
            };

            //創建右箭頭
            Label lblNext = new Label()
            {
                Margin = new Padding(5, 5, 5, 5),
                BackColor = Color.Transparent,
                Image = Properties.Resources.pagedown,
                ImageAlign = ContentAlignment.MiddleLeft,
                Name = "Next",
                Size = new Size(50, 60)
            };
            // Ceiling division: 45 rows at 20 per page gives (45 + 19) / 20 = 3 pages.
            _pagecount = (_pagetotal + _pagesize - 1) / _pagesize;
            // Mirrors the Previous handler, stopping on the last page.
            lblNext.MouseDown += (o, e) =>
            {
                if (_pageindex == _pagecount - 1) return;
                _pageindex++;
                Label work = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_pageindex + 1).ToString());
                if (work != null)
                {
                    Label page_on = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    page_on.Image = Properties.Resources.pagenum;
                    page_on.ForeColor = Color.FromArgb(30, 180, 152);

                    work.Image = Properties.Resources.pagenum_on;
                    work.ForeColor = Color.White;
                }

                Build();
            };
            // The pager flows right to left, so controls added first end up rightmost: Next, then
            // page numbers from highest down, then Previous, the size box and the record count,
            // which reads left to right as count, size, Previous, 1..N, Next.
            aspNetPager.Controls.Add(lblNext);
            int pageCount = _pagecount;
            // More than ten pages are shown as ten slots.
            if (_pagecount > 10)
            {
                pageCount = 10;
            }
            for (int i = pageCount; i > 0; i--)
            {
                int index = i;
                // With over ten pages, slot 10 shows the last page number and slot 9 becomes the
                // ellipsis; for 25 pages the labels are 1 to 8, "...", 25.
                if (_pagecount > 10)
                {
                    if (_pagecount > pageCount && index == pageCount)
                    {
                        index = _pagecount;
                    }
                    else if (index + 1 == pageCount)
                    {
                        index = 0;
                    }
                }
                //创建页码标签
                Label pageNum = new Label()
                {
                    Margin = new Padding(5, 5, 5, 5),
                    BackColor = Color.Transparent,
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(30, 180, 152),
                    Image = Properties.Resources.pagenum,
                    Size = new Size(40, 60),
                    Text = index == 0 ? "..." : index.ToString(),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                // Page 1 starts highlighted, matching the reset of _pageindex to 0 above.
                if (i == 1)
                {
                    pageNum.Image = Properties.Resources.pagenum_on;
                    pageNum.ForeColor = Color.White;
                }

                // Jumps to the page in the label's own text; the ellipsis label does nothing.
                pageNum.MouseDown += (o, e) =>
                {
                    if (pageNum.Text == "...") return;
                    _pageindex = Convert.ToInt32(pageNum.Text) - 1;
                    Label work = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == pageNum.Text);
                    if (work != null)
                    {
                        Label page_on = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                        page_on.Image = Properties.Resources.pagenum;
                        page_on.ForeColor = Color.FromArgb(30, 180, 152);

                        work.Image = Properties.Resources.pagenum_on;
                        work.ForeColor = Color.White;
                    }
                    Build();
                };

                aspNetPager.Controls.Add(pageNum);
            }
            aspNetPager.Controls.Add(lblPrevious);

            //创建下拉控件容器
            Panel panel = new Panel()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Size = new Size(90, 60),
                BackgroundImage = Properties.Resources.rep_combox,
                BackgroundImageLayout = ImageLayout.Center,
            };

            // Display text is the localised rows-per-page caption; the value is the size as a
            // string, which the handler parses back into _pagesize.
            Dictionary<string, string> pageSizeList = new System.Collections.Generic.Dictionary<string, string>
            {
                { 20+LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"), "20" },
                { 50+LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"), "50" },
                { 100+LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"), "100" },
                { 200+LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"), "200" },
                { 500+LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"), "500" }
            };
            ComboBox comSize = new ComboBox()
            {
                Location = new Point(1, 16),
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                DropDownStyle = ComboBoxStyle.DropDownList,
                FlatStyle = FlatStyle.Flat,
                Name = "PageSize",
                Size = new Size(panel.Width - 2, 20),
                DataSource = new BindingSource(pageSizeList, null),
                DisplayMember = "Key",
                ValueMember = "Value"
            };
            // SelectionChangeCommitted is raised only for a user's choice, so setting
            // SelectedValue below does not trigger a reload.
            comSize.SelectionChangeCommitted += Comsize_SelectionChangeCommitted;

            panel.Controls.Add(comSize);
            aspNetPager.Controls.Add(panel);

            aspNetPager.Controls.Add(lblRecordCount);
            // Set last, after the box is bound and placed, so it shows the current page size.
            comSize.SelectedValue = _pagesize.ToString();
        }


        private void Comsize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (sender is ComboBox _con)
            {
                // A value that fails to parse leaves 0, which falls back to 20.
                int.TryParse(_con.SelectedValue + "", out _pagesize);
                if (_pagesize == 0) _pagesize = 20;
                // The pager is rebuilt first because it resets _pageindex to 0 and recounts pages
                // from the previous total; 45 rows at 50 per page become a single page before
                // Build reloads page 1.
                PageControls(_pagetotal);
                Build();
            }
        }
        #endregion

        #region 按钮点击事件

        /// <summary>
        /// 点击日期页签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DateTab_Click(object sender, EventArgs e)
        {
            // One clock reading feeds both ends of the range so start and end come from the same
            // moment.
            DateTime now = DateTime.Now;
            string TimeType = "Today";
            // All tabs are reset to dark text, then the clicked one is turned white; the
            // background image supplies the selected-tab shape.
            Today.ForeColor = Toweek.ForeColor = Tomonth.ForeColor = Color.FromArgb(54, 54, 54);
            if (sender.Equals(Today))
            {
                this.repDate.BackgroundImage = Properties.Resources.rep_date;
                TimeType = "Today";
            }
            else if (sender.Equals(Toweek))
            {
                this.repDate.BackgroundImage = Properties.Resources.rep_date_2;
                TimeType = "Week";
            }
            else if (sender.Equals(Tomonth))
            {
                this.repDate.BackgroundImage = Properties.Resources.rep_date_3;
                TimeType = "Month";
            }

            ((Label)sender).ForeColor = Color.White;

            // Only the date part of the computed start and end is kept; the start is pinned to the
            // beginning of its day and the end to its last second, so Today covers the whole
            // current day.
            date_b.Text = this._reportBLL.GetTimeStartByType(TimeType, now).ToString("yyyy-MM-dd") + " 00:00:00";
            date_e.Text = this._reportBLL.GetTimeEndByType(TimeType, now).ToString("yyyy-MM-dd") + " 23:59:59";
        }

        /// <summary>
        /// 返回TimeType的开始时间
        /// </summary>
        /// <param name="TimeType">时间类型</param>
        /// <param name="now">传入日期</param>
        /// <returns></returns>
        public static DateTime GetTimeStartByType(string TimeType, DateTime now)
        {
            switch (TimeType)
            {
                case "Week": //当前周开始时间
                    // DayOfWeek counts Monday as 1, so for a Wednesday (3) this subtracts 2 days
                    // and lands on Monday; the time of day is kept.
                    return now.AddDays(-(int)now.DayOfWeek + 1);
                case "Month": //当前开始时间
                    return now.AddDays(-now.Day + 1);
                case "Season": //当前季节开始时间
                    // (Month - 1) % 3 is how far into its quarter the month is; May gives 1, so
                    // this moves back to April and the next line goes to day 1.
                    DateTime d1 = now.AddMonths(0 - (now.Month - 1) % 3);
                    return d1.AddDays(-d1.Day + 1);
                case "Year": //当前年开始时间
                    // Subtracting DayOfYear - 1 days lands on January 1 of the same year.
                    return now.AddDays(-now.DayOfYear + 1);
                default:
                    return now;
            }
        }

        /// <summary>
        /// 返回TimeType的结束时间
        /// </summary>
        /// <param name="TimeType">时间类型</param>
        /// <param name="now">传入日期</param>
        /// <returns></returns>
        public static DateTime GetTimeEndByType(string TimeType, DateTime now)
        {
            switch (TimeType)
            {
                case "Week": //当前周结束时间
                    // For a Wednesday (3) this adds 4 days and lands on Sunday.
                    return now.AddDays(7 - (int)now.DayOfWeek);
                case "Month": //当前月结束时间               
                    // Steps to next month, back to its first day, then one day earlier, giving the
                    // last day of the current month; AddMonths clamps, so January 31 becomes the
                    // last day of February, then February 1, then January 31.
                    DateTime d1 = now.AddMonths(1);
                    d1 = d1.AddDays(-now.AddMonths(1).Day + 1);
                    return d1.AddDays(-1);
                case "Season": //当前季节结束时间   
                    // Moves to the last month of the quarter (May adds 1 to reach June), then uses
                    // the same first-of-next-month-minus-one-day step to reach June 30.
                    DateTime d2 = now.AddMonths(3 - (now.Month - 1) % 3 - 1);
                    DateTime d3 = d2.AddMonths(1);
                    d3 = d3.AddDays(-d2.AddMonths(1).Day + 1);
                    return d3.AddDays(-1);
                case "Year": //当前年结束时间
                    // A year ahead minus that date's day-of-year gives December 31 of the current
                    // year.
                    DateTime d4 = now.AddYears(1);
                    return d4.AddDays(-d4.DayOfYear);
                default:
                    return now;
            }
        }


        /// <summary>
        /// 功能介面的回车搜尋
        /// 以ProcessCmdKey（）方法最妥，順序：preprocesskeymessage（），processCmdKey（），iskeyinputnotification（）
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //这里可以根据keyData来进行判断
            if (keyData == Keys.Return)
            {
                // Enter from any control on the form runs a search; the key is still passed on to
                // the base handler afterwards.
                btnSearch_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 查询事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search always shows page 1; Build must run before PageControls, which reads
            // the _pagetotal that Build sets.
            _pageindex = 0;
            Build(false);
            PageControls(_pagetotal);
        }
        #endregion

        #region 方法
        //创建DataGridView结构并生成数据
        private void Build(bool b = false)
        {
            // The pickers' text is reparsed and reformatted so the query receives full date-time
            // strings.
            string start = Convert.ToDateTime(date_b.Text).ToString("yyyy-MM-dd HH:mm:ss");
            string end = Convert.ToDateTime(date_e.Text).ToString("yyyy-MM-dd HH:mm:ss");

            Hashtable ht = new Hashtable
            {
                { "dateb", start },
                { "datee", end }
            };

            // Every row for the range is fetched and ordered by xh; paging happens in memory
            // below.
            List<SybbModel> list = new ReportBLL().GetSybb(ht).OrderBy(t => t.xh).ToList();

            var items = list.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            _pagetotal = list.Count;

            // The totals are summed over all rows in the range, not just the current page, and
            // each is rounded to _je_digit places.
            SybbModel total = new SybbModel()
            {
                je_czk = DecimalExtension.Digit(list.Sum(t => t.je_czk), _je_digit),
                je_gwq = DecimalExtension.Digit(list.Sum(t => t.je_gwq), _je_digit),
                je_hyck = DecimalExtension.Digit(list.Sum(t => t.je_hyck), _je_digit),
                je_jd = DecimalExtension.Digit(list.Sum(t => t.je_jd), _je_digit),
                je_jfdx = DecimalExtension.Digit(list.Sum(t => t.je_jfdx), _je_digit),
                je_qt1 = DecimalExtension.Digit(list.Sum(t => t.je_qt1), _je_digit),
                je_qt2 = DecimalExtension.Digit(list.Sum(t => t.je_qt2), _je_digit),
                je_qt3 = DecimalExtension.Digit(list.Sum(t => t.je_qt3), _je_digit),
                je_qt4 = DecimalExtension.Digit(list.Sum(t => t.je_qt4), _je_digit),
                je_qt5 = DecimalExtension.Digit(list.Sum(t => t.je_qt5), _je_digit),
                je_qt6 = DecimalExtension.Digit(list.Sum(t => t.je_qt6), _je_digit),
                je_qt7 = DecimalExtension.Digit(list.Sum(t => t.je_qt7), _je_digit),
                je_qt8 = DecimalExtension.Digit(list.Sum(t => t.je_qt8), _je_digit),
                je_qt9 = DecimalExtension.Digit(list.Sum(t => t.je_qt9), _je_digit),
                je_qt10 = DecimalExtension.Digit(list.Sum(t => t.je_qt10), _je_digit),
                je_qt11 = DecimalExtension.Digit(list.Sum(t => t.je_qt11), _je_digit),
                je_qt12 = DecimalExtension.Digit(list.Sum(t => t.je_qt12), _je_digit),
                je_total = DecimalExtension.Digit(list.Sum(t => t.je_total), _je_digit),
                je_wx = DecimalExtension.Digit(list.Sum(t => t.je_wx), _je_digit),
                je_wxrl = DecimalExtension.Digit(list.Sum(t => t.je_wxrl), _je_digit),
                je_xj = DecimalExtension.Digit(list.Sum(t => t.je_xj), _je_digit),
                je_yhk = DecimalExtension.Digit(list.Sum(t => t.je_yhk), _je_digit),
                je_ysf = DecimalExtension.Digit(list.Sum(t => t.je_ysf), _je_digit),
                je_yzf = DecimalExtension.Digit(list.Sum(t => t.je_yzf), _je_digit),
                je_zfb = DecimalExtension.Digit(list.Sum(t => t.je_zfb), _je_digit),
                je_szrmb = DecimalExtension.Digit(list.Sum(t => t.je_szrmb), _je_digit),
                je_dycoupon = DecimalExtension.Digit(list.Sum(t => t.je_dycoupon), _je_digit)
            };
            // The totals row is appended to the page and to the full list, so it is the last grid
            // row and the last exported or printed row.
            items.Add(total);
            list.Add(total);
            _list3 = list;
            // The layout handlers are detached while Fill sets widths and display indexes, so
            // programmatic changes are not recorded as user edits; detaching first also keeps them
            // from being attached twice.
            this.dataGridView1.ColumnDisplayIndexChanged -= DataGridView1_ColumnDisplayIndexChanged;
            this.dataGridView1.ColumnWidthChanged -= DataGridView1_ColumnWidthChanged;
            Fill<SybbModel>(items, total);
            this.dataGridView1.ColumnDisplayIndexChanged += DataGridView1_ColumnDisplayIndexChanged;
            this.dataGridView1.ColumnWidthChanged += DataGridView1_ColumnWidthChanged;
        }

        private void Fill<T>(List<T> list, SybbModel entity)
        {
            int count = this.dataGridView1.Columns.Count;
            // Rebinding regenerates the columns, one per public property and named after it, which
            // is what the Columns[item.Name] lookups below depend on.
            this.dataGridView1.DataSource = new BindingList<T>(list);
            PropertyInfo[] props = typeof(T).GetProperties();

            if (props == null) return;
            _entityCount = props.Length;

            foreach (var item in props)
            {
                Object[] objects = item.GetCustomAttributes(false);
                if (objects != null && objects.Length > 0)
                {
                    // Each custom attribute on a property is cast to PropertyAttribute, so a
                    // property carrying any other attribute type would throw here.
                    foreach (PropertyAttribute g in objects)
                    {
                        this.dataGridView1.Columns[item.Name].HeaderCell.Value = getname(g.Name);
                        this.dataGridView1.Columns[item.Name].Width = g.Width;
                        this.dataGridView1.Columns[item.Name].DefaultCellStyle.Alignment = g.Alignment;
                    }
                }
                else
                {
                    // Properties without an attribute are hidden, though a decimal one can be
                    // shown again by the check below.
                    this.dataGridView1.Columns[item.Name].Visible = false;
                }

                // Decimal columns follow the totals row: a column whose range total is zero is
                // hidden and any nonzero one is shown, so unused payment methods drop out of the
                // report.
                if (item.PropertyType.Name == "Decimal")
                {
                    if (decimal.TryParse(item.GetValue(entity).ToString(), out decimal result))
                    {
                        if (result == 0)
                        {
                            this.dataGridView1.Columns[item.Name].Visible = false;
                        }
                        else
                        {
                            this.dataGridView1.Columns[item.Name].Visible = true;
                        }
                    }
                }
            }

            if (_reportColDetails != null && _reportColDetails.Count > 0)
            {
                // Saved widths and positions are applied from the highest sort_id down, and
                // entries naming a column the grid does not have are skipped.
                foreach (var item in _reportColDetails.OrderByDescending(a => a.sort_id))
                {
                    if (this.dataGridView1.Columns[item.titlevalue] != null)
                    {
                        this.dataGridView1.Columns[item.titlevalue].Width = item.width;
                        this.dataGridView1.Columns[item.titlevalue].DisplayIndex = item.sort_id;
                    }
                }
            }
        }

        //导出Excel
        private void btnExport_Click(object sender, EventArgs e)
        {
            Model.Enums.BmFunction grant = Model.Enums.BmFunction.导出报表;
            GrantBLL GrantBLL = new GrantBLL();
            var IsGrant = GrantBLL.IsGrant(grant);
            // When the check reports Success, the first returned message is shown, or the default
            // no-permission text if it is empty, and the export is skipped.
            if (IsGrant.Success)
            {
                using (Messages Message = new Messages(string.IsNullOrEmpty(IsGrant.Message.FirstOrDefault()) || IsGrant.Message.FirstOrDefault()
                    == "" ? "您没有导出资料的权限" : IsGrant.Message.FirstOrDefault(), false))
                {
                    Message.ShowDialog();
                }
                return;
            }

            string title_name = "收银报表";
            // Exports _list3, so every row in the range plus the totals row is written, not only
            // the page on screen.
            ExportExcelNPOI<SybbModel>(_list3, title_name);
        }

        private void ExportExcel(DataGridView myGrid, string title = "")
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog()
            {
                Filter = "Execl files (*.xls)|*.xls",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss")
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Stream myStream = saveFileDialog.OpenFile();
                // Writes tab-separated text in the system default code page under an .xls name,
                // not a binary workbook.
                StreamWriter sw = new StreamWriter(myStream, Encoding.GetEncoding(0));
                string columnTitle = "";
                try
                {
                    //写入列标题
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
                        // The first cell of the last row, the totals row, is labelled 合计 in the
                        // grid itself before being written.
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
                                columnValue += myGrid.Rows[j].Cells[k].Value ?? "";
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

                using (Messages Message = new Messages("导出成功！", false))
                {
                    Message.ShowDialog();
                }
            }
        }

        private void ExportExcelNPOI(DataGridView myGrid, string title = "")
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog()
            {
                Filter = "Execl files (*.xls)|*.xls",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss")
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The grid is handed to the shared helper, which writes the file at the chosen
                // path.
                ExcelHelperForCs.ExportToExcel(myGrid, title, saveFileDialog.FileName);

                using (Messages Message = new Messages("导出成功！", false))
                {
                    Message.ShowDialog();
                }
            }
        }

        private void ExportExcelNPOI<T>(List<T> data, string title = "") where T : class
        {
            Dictionary<string, string> columns = new Dictionary<string, string>();
            PropertyInfo[] props = typeof(T).GetProperties();

            if (props == null) return;

            // Builds a property-name to header-text map from the attributes; Dictionary.Add throws
            // if one property carries two attributes.
            foreach (var item in props)
            {
                Object[] objects = item.GetCustomAttributes(false);
                if (objects != null && objects.Length > 0)
                {
                    foreach (PropertyAttribute g in objects)
                    {
                        columns.Add(item.Name, getname(g.Name));
                    }
                }
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog()
            {
                Filter = "Execl files (*.xls)|*.xls",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss")
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Columns come from the attributes rather than grid visibility, so columns hidden
                // for a zero total are still exported.
                ExcelHelperForCs.ExportToExcel(data, columns.ToList(), title, saveFileDialog.FileName);
                using (Messages Message = new Messages("导出成功！", false))
                {
                    Message.ShowDialog();
                }
            }
        }
        #endregion

        private void keyboard_Click(object sender, EventArgs e)
        {
            // Any open keyboard window is closed first. On the first click that finds one, a fresh
            // keyboard still opens below; on later clicks that find one it only closes, so the
            // button toggles the keyboard.
            foreach (var item in System.Windows.Forms.Application.OpenForms)
            {
                if (item is Utility.FrmKeyboardNew)
                {
                    ((Form)item).Close();
                    if (first == false)
                    {
                        return;
                    }
                    first = false;
                    break;
                }
            }
            frmKeyboard = new Utility.FrmKeyboardNew
            {
                StartPosition = FormStartPosition.Manual
            };
            // Centres the keyboard horizontally over the form and aligns its bottom with the
            // form's bottom; a 954-wide form with an 800-wide keyboard gives x = 77 plus the
            // form's left edge.
            int x = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            int y = this.Height - frmKeyboard.Height + this.Location.Y;
            frmKeyboard.Location = new System.Drawing.Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // The keyboard stays on top of this form, and focus returns here so its keys reach the
            // form's controls.
            TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }

        /// <summary>
        /// True until the first keyboard click that closes an already open keyboard window.
        /// </summary>
        private bool first = true;

        /// <summary>
        /// Restores the default layout: the saved file is deleted, the in-memory list cleared, and
        /// header, width, order and alignment reapplied from the attributes. It expects the grid to
        /// already hold columns from a search.
        /// </summary>
        private void xLabel2_Click(object sender, EventArgs e)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "\\ReportLayout\\" + this.Text + ".json";
            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
            }
            this._reportColDetails = new List<ReportColDetail>();
            PropertyInfo[] props = typeof(SybbModel).GetProperties();

            if (props == null) return;
            int index_1 = 0;
            _entityCount = props.Length;
            foreach (var item in props)
            {
                Object[] objects = item.GetCustomAttributes(false);
                if (objects != null && objects.Length > 0)
                {
                    foreach (PropertyAttribute g in objects)
                    {
                        this.dataGridView1.Columns[item.Name].HeaderCell.Value = getname(g.Name);
                        this.dataGridView1.Columns[item.Name].Width = g.Width;
                        // Attributed columns are numbered 0, 1, 2… in property order, which
                        // becomes their left-to-right order.
                        this.dataGridView1.Columns[item.Name].DisplayIndex = index_1;
                        this.dataGridView1.Columns[item.Name].DefaultCellStyle.Alignment = g.Alignment;
                        index_1++;
                    }
                }
                else
                {
                    this.dataGridView1.Columns[item.Name].Visible = false;
                }
            }
        }

        private void FrmSy_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this._reportColDetails != null && this._reportColDetails.Count() > 0)
            {
                // Nothing is written unless a user change was recorded since the form opened.
                if (!this.isupdatelayout) return;
                List<ReportColDetail> _reportlist = new List<ReportColDetail>();
                try
                {
                    // The file is rebuilt from the grid's current state for every column,
                    // including hidden ones, rather than from the incremental list.
                    foreach (DataGridViewColumn column in this.dataGridView1.Columns)
                    {
                        string titlevalue = column.Name;
                        int sortid = column.DisplayIndex;
                        int width = column.Width;
                        ReportColDetail _model = new ReportColDetail
                        {
                            type = this.Name,
                            titlevalue = titlevalue,
                            sort_id = sortid,
                            width = width
                        };
                        _reportlist.Add(_model);
                    }
                    _reportColDetails = _reportlist;
                    var filepath = AppDomain.CurrentDomain.BaseDirectory + "\\ReportLayout\\" + this.Text + ".json";
                    string json = JsonConvert.SerializeObject(_reportColDetails, "");
                    JsonUtil.Writejson("ReportLayout\\", this.Text + ".json", json);
                }
                catch(Exception ex)
                {
                    Log.Info(ex.Message);
                };
            }
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
            Hashtable hashtable = new Hashtable();
            // The print job gets the localised title, the print time, the full list with totals,
            // the payment methods and the range as plain dates.
            hashtable.Add("title", "收银员收银报表".Tolang());
            hashtable.Add("date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            hashtable.Add("list", _list3);
            hashtable.Add("pays", pays);
            string start = Convert.ToDateTime(date_b.Text).ToString("yyyy-MM-dd");
            string end = Convert.ToDateTime(date_e.Text).ToString("yyyy-MM-dd");
            hashtable.Add("datebegin", start);
            hashtable.Add("dateend", end);
            new PrinterBLL().Print_SY(hashtable);
        }

        private string getname(string headercellname)
        {
            // Headers of the form A:3 name a payment column; the text after the colon must be an
            // integer matched against flag_type, and a match shows that method's name with a 元
            // suffix.
            if (headercellname.Contains(":") == true)
            {
                string[] names = headercellname.Split(':');
                var pay = pays.FirstOrDefault(a => a.flag_type == Convert.ToInt32(names[1]));
                if (pay != null)
                {
                    return pay.mc + "(元)";
                }
                else
                {
                    // With no matching payment method, the text before the colon is the header.
                    return names[0];
                }
            }
            // Headers without a colon are only passed through the language lookup.
            return LangUtil.GetLanguageText(headercellname);
        }
    }
}
