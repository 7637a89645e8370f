/*
 * Shows a paged member top-up report in a grid. The user picks a date range with the
 * Today/Week/Month tabs and can pick a member; Build sends those filters, with the page index and
 * size, to ReportBLL.GeHycz and maps the returned rows to HyCzModel, turning payment, user and
 * handler ids into names from lists loaded in the constructor. PageControls draws a clickable page
 * bar whose handlers change the static page index and call Build again, and only a search rebuilds
 * that bar. Column widths and order are read from a JSON layout file on load, recorded as the user
 * changes columns, and written back on close when changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using BLL;
using Model;
using Utility;
using Utility.Common;
using Messages = Utility.Messages;

namespace UI
{
    public partial class FrmHyCz : FormBase
    {
        /// <summary>
        /// Total record count from the last Build. Like the other paging fields it is static, so
        /// its value is shared by every instance of this form and survives reopening it.
        /// </summary>
        private static int _pagetotal;
        /// <summary>
        /// Number of pages, computed in PageControls as a ceiling division of _pagetotal by
        /// _pagesize.
        /// </summary>
        private static int _pagecount;
        /// <summary>
        /// Zero-based page sent to the query as "page". The pager labels set it, and both a search
        /// and PageControls reset it to 0.
        /// </summary>
        private static int _pageindex;
        /// <summary>
        /// Rows per page. It is 0 on first use, which the constructor and
        /// Comsize_SelectionChangeCommitted turn into 20.
        /// </summary>
        private static int _pagesize;
        /// <summary>
        /// Property count of the bound model, set when Fill first builds the columns. Display-index
        /// changes are recorded only while it equals the grid's column count.
        /// </summary>
        private int _entityCount;
        /// <summary>
        /// Set once any column change has been recorded. FrmHyCz_FormClosing writes the layout file
        /// only when it is true.
        /// </summary>
        private bool isupdatelayout = false;
        /// <summary>
        /// Used by Build to turn comma-separated payment ids into payment names.
        /// </summary>
        private List<Tb_Pay> _paylist;
        /// <summary>
        /// Used by Build to turn user and handler ids into names.
        /// </summary>
        private List<Tb_User> _users;
        private FrmKeyboardNew frmKeyboard;
        string _reportType = string.Empty;
        string _reportType_last = string.Empty;
        /// <summary>
        /// Rows of the page now shown. btnExport_Click exports this list, so an export holds one
        /// page, not the whole date range.
        /// </summary>
        List<HyCzModel> _list4 = new List<HyCzModel>();
        ReportBLL _reportBLL = new ReportBLL();
        /// <summary>
        /// Saved column layout entries (form name, column name, display index, width). They are
        /// loaded in FrmHyCz_Load, updated by updatetitle and rewritten on close.
        /// </summary>
        private List<ReportColDetail> _reportColDetails = new List<ReportColDetail>();

        public FrmHyCz()
        {
            InitializeComponent();
            // Because the field is static, a page size chosen in an earlier instance is kept; only
            // the unset value 0 becomes 20.
            _pagesize = _pagesize == 0 ? 20 : _pagesize;
            // The empty handler stops the grid from showing its default error dialog when a cell
            // value can't be shown.
            this.dataGridView1.DataError += (_o, _e) =>
            {
            };
            // Runs for every row painted, but it always styles the last row in light green with
            // teal text; the export code treats that row as the totals row.
            this.dataGridView1.RowPrePaint += new DataGridViewRowPrePaintEventHandler((_o, _e) =>
            {
                this.dataGridView1.Rows[this.dataGridView1.RowCount - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E8FBF5");
                this.dataGridView1.Rows[this.dataGridView1.RowCount - 1].DefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1EB498");
            });
            // These lists are loaded once here. Ids added later show no name until the form is
            // reopened.
            _paylist = new Tb_PayBLL().GetAllList();
            _users = new Tb_UserBLL().GetAll();
        }

        private void FrmHyCz_Load(object sender, EventArgs e)
        {
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            //加载报表布局
            var jsonmenu = JsonUtil.Readjson_report("ReportLayout\\", this.Text + ".json");
            // A missing or empty file gives an empty list, and Fill then keeps the attribute
            // defaults.
            if (jsonmenu != null && jsonmenu != "")
            {
                _reportColDetails = JsonConvert.DeserializeObject<List<ReportColDetail>>(jsonmenu);
            }
            else
            {
                _reportColDetails = new List<ReportColDetail>();
            }
            // Selecting Today only fills the date boxes. No query runs until the user searches or
            // bindhy starts one.
            DateTab_Click(Today, null);
        }

        private void DataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Records every width change except those made by Fill, because Build detaches this
            // handler around Fill.
            updatetitle(e);
        }

        private void DataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Ignores display-index changes while the column count differs from the model's
            // property count, as it does before Fill has set _entityCount.
            if (this._entityCount != this.dataGridView1.Columns.Count)
            {
                return;
            }
            updatetitle(e);
        }

        /// <summary>
        /// Serialises changes to _reportColDetails made by the background tasks that updatetitle
        /// starts.
        /// </summary>
        object obj = new object();
        /// <summary>
        /// Records one column's name, display index and width as a layout entry on a background
        /// task. It replaces any earlier entry with the same form name and column name, so each
        /// column keeps a single entry, and marks the layout as changed. The column's values are
        /// read inside the task, after the event handler has returned, and errors are only logged.
        /// </summary>
        private void updatetitle(DataGridViewColumnEventArgs e)
        {
            Task.Run(() =>
            {
                lock (obj)
                {
                    string titlevalue = e.Column.Name;
                    int sort_id = e.Column.DisplayIndex;
                    int width = e.Column.Width;
                    try
                    {
                        var mod = new ReportColDetail();
                        mod.type = this.Name;
                        mod.titlevalue = titlevalue;
                        mod.sort_id = sort_id;
                        mod.width = width;
                        var mmodel = _reportColDetails.FirstOrDefault(a => a.type == mod.type && a.titlevalue == mod.titlevalue);
                        if (mmodel != null)
                        {
                            _reportColDetails.Remove(mmodel);
                        }
                        //存储对象
                        _reportColDetails.Add(mod);
                        isupdatelayout = true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info(ex.Message);
                    }
                }
            });
        }

        /// <summary>
        /// Rebuilds the pager: a record-count label, previous and next arrows, up to ten page
        /// labels and a page-size combo. It resets the page index to 0 and marks page 1 as current.
        /// The next arrow is added first, then the page labels from highest to lowest, then the
        /// previous arrow, the size combo and the count label.
        /// </summary>
        private void PageControls(int count)
        {
            aspNetPager.RemoveControls();
            var previous = aspNetPager.Controls.Find("Previous", false).FirstOrDefault();
            // If a label named Previous is still there after RemoveControls, the existing bar is
            // kept and the page index is not reset.
            if (previous != null) return;
            _pageindex = 0;
            aspNetPager.Padding = new Padding(0);
            var lblRecord = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                ImageAlign = ContentAlignment.MiddleRight,
                Size = new Size(100, 60),
                TextAlign = ContentAlignment.MiddleRight,
                Text = $"共{count}条",
            };
            var prevPage = new Label
            {
                Margin = new Padding(5),
                BackColor = Color.Transparent,
                Image = Properties.Resources.pageup,
                ImageAlign = ContentAlignment.MiddleRight,
                Name = "Previous",
                Size = new Size(50, 60),
            };
            prevPage.MouseDown += (o, e) =>
            {
                // Already on the first page, so nothing changes.
                if (_pageindex < 1) return;
                _pageindex--;
                // Finds the label for the new page by its text. When there is none, as for pages
                // hidden behind the ellipsis, the highlight stays where it was, but Build still
                // loads the new page.
                Label l = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_pageindex + 1).ToString());
                if (l != null)
                {
                    // The current page is the label drawn with white text.
                    Label currentPageLabel = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == System.Drawing.Color.White);
                    currentPageLabel.Image = Properties.Resources.pagenum;
                    currentPageLabel.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
                    l.Image = Properties.Resources.pagenum_on;
                    l.ForeColor = System.Drawing.Color.White;
                }
                // Calling Build without the search flag reloads only the grid and keeps this
                // pager.
                this.Build();
            };
            var nextPage = new Label
            {
                Margin = new Padding(5, 5, 5, 5),
                BackColor = Color.Transparent,
                Image = Properties.Resources.pagedown,
                ImageAlign = ContentAlignment.MiddleLeft,
                Name = "Next",
                Size = new Size(50, 60),
            };
            // Ceiling division: 45 records at 20 per page give (45 + 19) / 20 = 3 pages, and 40
            // records give 59 / 20 = 2.
            _pagecount = (_pagetotal + _pagesize - 1) / _pagesize;
            nextPage.MouseDown += (o, e) =>
            {
                // Stops at the last index, _pagecount - 1.
                if (_pageindex == _pagecount - 1) return;
                _pageindex++;
                Label l = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_pageindex + 1).ToString());
                if (l != null)
                {
                    Label currentPageLabel = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == System.Drawing.Color.White);
                    currentPageLabel.Image = Properties.Resources.pagenum;
                    currentPageLabel.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
                    l.Image = Properties.Resources.pagenum_on;
                    l.ForeColor = System.Drawing.Color.White;
                }
                this.Build();
            };
            aspNetPager.Controls.Add(nextPage);
            int iamount = _pagecount;
            // No more than ten page labels are created.
            if (_pagecount > 10) iamount = 10;
            for (int i = iamount; i > 0; i--)
            {
                int m = i;
                // With more than ten pages, the first label made (i = 10) shows the last page and
                // the second (i = 9) gets 0, shown as an ellipsis. The rest keep i, so 25 pages
                // give 25, ..., 8 down to 1, and pages 9 to 24 are reached only through the
                // arrows.
                if (_pagecount > 10)
                {
                    if ((_pagecount > iamount) && (m == iamount))
                    {
                        m = _pagecount;
                    }
                    else if (m + 1 == iamount)
                    {
                        m = 0;
                    }
                }
                var pageNum = new Label
                {
                    Margin = new Padding(5),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(30, 180, 152),
                    Image = Properties.Resources.pagenum,
                    Size = new Size(40, 60),
                    Text = m == 0 ? "..." : m.ToString(),
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                // Highlights page 1 to match _pageindex = 0 set above.
                if (i == 1)
                {
                    pageNum.Image = Properties.Resources.pagenum_on;
                    pageNum.ForeColor = Color.White;
                }
                pageNum.MouseDown += (o, e) =>
                {
                    // The ellipsis can't be clicked. Other labels set the zero-based index from
                    // their own text, so label 3 selects index 2.
                    if (pageNum.Text == "...") return;
                    _pageindex = Convert.ToInt32(pageNum.Text) - 1;
                    Label l = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == pageNum.Text);
                    if (l != null)
                    {
                        Label currentPageLabel = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == System.Drawing.Color.White);
                        currentPageLabel.Image = Properties.Resources.pagenum;
                        currentPageLabel.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
                        l.Image = Properties.Resources.pagenum_on;
                        l.ForeColor = System.Drawing.Color.White;
                    }
                    this.Build();
                };
                aspNetPager.Controls.Add(pageNum);
            }
            aspNetPager.Controls.Add(prevPage);
            var pageSize = new Panel
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Size = new Size(90, 60),
                BackgroundImage = Properties.Resources.rep_combox,
                BackgroundImageLayout = ImageLayout.Center,
            };
            // Each key is the localized "N rows/page" text, and each value is the size that
            // Comsize_SelectionChangeCommitted parses back.
            var comDataSource = new Dictionary<string, string>
            {
                { "20"+LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"), "20" },
                { "50"+LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"), "50" },
                { "100"+LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"), "100" },
                { "200"+LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"), "200" },
                { "500"+LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"), "500" }
            };
            var comsize = new ComboBox
            {
                Location = new Point(1, 16),
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                DropDownStyle = ComboBoxStyle.DropDownList,
                FlatStyle = FlatStyle.Flat,
                Name = "PageSize",
                Size = new Size(pageSize.Width - 2, 20),
            };
            comsize.DataSource = new BindingSource(comDataSource, null);
            comsize.DisplayMember = "Key";
            comsize.ValueMember = "Value";
            // SelectionChangeCommitted fires only when the user picks an item, so setting
            // SelectedValue below does not trigger a rebuild.
            comsize.SelectionChangeCommitted += Comsize_SelectionChangeCommitted;
            pageSize.Controls.Add(comsize);
            aspNetPager.Controls.Add(pageSize);
            aspNetPager.Controls.Add(lblRecord);
            // Selects the entry whose value matches the current page size as a string, such as
            // "50".
            comsize.SelectedValue = $"{ _pagesize}";
        }

        /// <summary>
        /// Applies a new page size. A value that doesn't parse, or is zero, falls back to 20. The
        /// pager is redrawn for the record total from the last Build, which returns to page 1, and
        /// the grid is reloaded.
        /// </summary>
        private void Comsize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (sender is ComboBox cbo)
            {
                int.TryParse(string.Concat(cbo.SelectedValue), out _pagesize);
                if (_pagesize == 0)
                {
                    _pagesize = 20; //默认20行
                }
                PageControls(_pagetotal);
                Build();
            }
        }

        /// <summary>
        /// Highlights the clicked period tab and fills the date boxes with the period's start at
        /// 00:00:00 and end at 23:59:59, computed by ReportBLL. A sender other than the three tabs
        /// keeps the Today range.
        /// </summary>
        private void DateTab_Click(object sender, EventArgs e)
        {
            var now = DateTime.Now;
            var TimeType = "Today";
            // All tabs go back to dark text before the chosen one turns white.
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
            (sender as Label).ForeColor = Color.White;
            // Only the date part of the computed value is kept, so the time of day of now does not
            // matter.
            date_b.Text = _reportBLL.GetTimeStartByType(TimeType, now).ToString("yyyy-MM-dd") + " 00:00:00";
            date_e.Text = _reportBLL.GetTimeEndByType(TimeType, now).ToString("yyyy-MM-dd") + " 23:59:59";
        }

        /// <summary>
        /// 根据时间类型取得开始时间
        /// </summary>
        /// <param name="TimeType">时间类型（Week,Month,Season,Year）</param>
        /// <param name="now">现在时段</param>
        /// <returns>开始时间</returns>
        public static DateTime GetTimeStartByType(string TimeType, DateTime now)
        {
            switch (TimeType)
            {
                case "Week":
                    // DayOfWeek counts Sunday as 0. On a Wednesday (3) this goes back 2 days to
                    // Monday; on a Sunday it goes forward 1 day to the next Monday.
                    return now.AddDays(-(int)now.DayOfWeek + 1);//这儿通过+1修改为周一
                case "Month":
                    // On the 17th this goes back 16 days to the 1st.
                    return now.AddDays(-now.Day + 1);
                case "Season":
                    // Moves back to the first month of the quarter: in May, (5 - 1) % 3 = 1, so
                    // one month back to April. AddMonths clamps the day, so the 31st becomes the
                    // 30th before the next line moves to the 1st.
                    DateTime SeasonTime = now.AddMonths(0 - (now.Month - 1) % 3);
                    return SeasonTime.AddDays(-SeasonTime.Day + 1);
                case "Year":
                    // Day 69 of the year goes back 68 days to day 1. The time of day is kept, as
                    // in every case here.
                    return now.AddDays(-now.DayOfYear + 1);
                default:    //Day 
                    // Any other type, including "Today", returns now unchanged.
                    return now;
            }
        }

        /// <summary>
        /// 根据时间类型取得结束时间
        /// </summary>
        /// <param name="TimeType">时间类型（Week,Month,Season,Year）</param>
        /// <param name="now">现在时段</param>
        /// <returns>结束时间</returns>
        public static DateTime GetTimeEndByType(string TimeType, DateTime now)
        {
            switch (TimeType)
            {
                case "Week":
                    // On a Wednesday (3) this adds 4 days, reaching Sunday. On a Sunday it adds 7,
                    // the Sunday ending the week whose start rule moves to the following Monday.
                    return now.AddDays(7 - (int)now.DayOfWeek);
                case "Month":
                    //当前月份+1月之后，日为1 再减去一天，获得当前月份的最后一天
                    DateTime nextMonthStrart = now.AddMonths(1);//添加一个月
                    // On the 31st of a month followed by a 28-day month, AddMonths(1) clamps to
                    // the 28th. Subtracting 27 days reaches the 1st, and the next line steps back
                    // to the 31st.
                    nextMonthStrart = nextMonthStrart.AddDays(-now.AddMonths(1).Day + 1);
                    DateTime monthEnd = nextMonthStrart.AddDays(-1);
                    return monthEnd;
                case "Season":
                    // In May, 3 - 1 - 1 = 1 month forward, to June, the last month of the quarter.
                    // The next lines move to the 1st of July and one day back to the 30th of June.
                    DateTime SeasonTime = now.AddMonths(3 - (now.Month - 1) % 3 - 1);//当前时间+（3-（月-1）%3-1）
                    DateTime SeasonEnd = SeasonTime.AddMonths(1);//当前时间+（3-（月-1）%3-1）+1
                    SeasonEnd = SeasonEnd.AddDays(-SeasonTime.AddMonths(1).Day + 1);//首先求出到下月1号的差额天数，首先上一行时间+一个月的天数，再减去现在的天数+1,+1是因为现在比如是3号还有再加上1天才是1号
                    return SeasonEnd.AddDays(-1);
                case "Year":
                    DateTime YearTime = now.AddYears(1);
                    // Subtracting the day number of the same date next year always lands on the
                    // last day of the current year. For example, the 10th of March in a non-leap
                    // year is day 69, and 69 days back is the 31st of December.
                    return YearTime.AddDays(-YearTime.DayOfYear);
                default:    //Day 
                    return now;
            }
        }

        /// <summary>
        /// 在表单上按键回车进行查询，先重写ProcessCmdKey
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter anywhere on the form starts a search. The key is still passed on to the base
            // handling.
            if (keyData == Keys.Return)
            {
                btnSearch_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search always starts at the first page and, through the flag, redraws the
            // pager for the new total.
            _pageindex = 0;
            Build(true);
        }

        /// <summary>
        /// Queries one page of the report and refills the grid. Dates are normalised to yyyy-MM-dd
        /// HH:mm:ss, and the page index and size come from the static paging fields. The flag is
        /// true only for a search: then the pager is redrawn after the result has set _pagetotal.
        /// Pager clicks pass false so their bar stays.
        /// </summary>
        private void Build(bool b = false)
        {
            var date_b2 = Convert.ToDateTime(date_b.Text).ToString("yyyy-MM-dd HH:mm:ss");
            var date_e2 = Convert.ToDateTime(date_e.Text).ToString("yyyy-MM-dd HH:mm:ss");
            // Tag holds the member id set by lbl_spfl_Click or bindhy. A null or empty Tag sends
            // an empty id, meaning no member filter.
            var id_hy = txt_spfl.Tag != null ? txt_spfl.Tag.ToString() : "";
            var ht8 = new Hashtable
                {
                    {"dateb",date_b2},
                    {"datee",date_e2},
                    {"id_hy",id_hy},
                    {"page",_pageindex},
                    {"pageSize",_pagesize}
                };
            // The first delegate runs the query, and the second handles its result. A failed
            // result leaves the grid and pager as they were.
            this.DoWorkAsync(br =>
            {
                br = new ReportBLL().GeHycz(ht8);
                return br;
            }, br =>
            {
                if (br.Success)
                {
                    // outstr carries the total record count and rList the rows of the page.
                    var view = JsonConvert.DeserializeObject<hycx>(br.Data.ToString());
                    foreach (var item in view.rList)
                    {
                        string s = "";
                        // Builds a name list from comma-separated payment ids. Ids "1,3" build
                        // ",name1,name3", and the Substring drops the leading comma. An unknown id
                        // leaves an empty slot between commas.
                        foreach (var id in item.id_pay.Split(','))
                        {
                            s += "," + _paylist.FirstOrDefault(d => d.id == id)?.mc;
                        }
                        item.id_pay = s.Substring(1, s.Length - 1);
                    }
                    // User and handler names stay null for ids not in _users. An empty date stays
                    // empty instead of being parsed.
                    var s_list = view.rList.Select(a => new HyCzModel
                    {
                        xh = a.row_no,
                        dh = a.dh,
                        mc_user = _users.FirstOrDefault(t => t.id == a.id_user_sh)?.name,
                        id_user = a.id_user_sh,
                        mc_jbr = _users.FirstOrDefault(t => t.id == a.id_jbr)?.name,
                        id_jbr = a.id_jbr,
                        rq_create = string.IsNullOrEmpty(a.rq) ? "" : Convert.ToDateTime(a.rq).ToString("yyyy-MM-dd HH:mm:ss"),
                        name = a.name,
                        membercard = a.membercard,
                        phone = a.phone,
                        je = a.je,
                        je_zs = a.je_zs,
                        pay_info = a.id_pay,
                    });
                    // Set before PageControls runs below, because the page count is derived from
                    // it.
                    _pagetotal = view.outstr;
                    // ToList evaluates the name lookups once, so the grid and a later export share
                    // the same row objects.
                    var top4 = s_list.ToList();
                    _list4 = top4;
                    // The layout handlers are detached so that widths and display indexes set by
                    // Fill are not recorded as user changes.
                    dataGridView1.ColumnDisplayIndexChanged -= DataGridView1_ColumnDisplayIndexChanged;
                    dataGridView1.ColumnWidthChanged -= DataGridView1_ColumnWidthChanged;
                    Fill(top4);
                    dataGridView1.ColumnDisplayIndexChanged += DataGridView1_ColumnDisplayIndexChanged;
                    dataGridView1.ColumnWidthChanged += DataGridView1_ColumnWidthChanged;
                    if (br.Success & b)
                    {
                        PageControls(_pagetotal);
                    }
                }
            });
        }

        /// <summary>
        /// Writes the grid as tab-separated text to a file with an .xls name. It writes a header
        /// line of visible column headers, then one line per row, with null cells written as empty
        /// text. The first cell of the last row is set to the totals label in the grid itself
        /// before it is written.
        /// </summary>
        private void ExportExcel(DataGridView myGrid, string title = "")
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Execl files (*.xls)|*.xls";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "Export Excel File";
            saveFileDialog.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Stream myStream;
                myStream = saveFileDialog.OpenFile();
                // Code page 0 selects the default encoding of the platform.
                StreamWriter sw = new StreamWriter(myStream, Encoding.GetEncoding(0));
                string str = "";
                try
                {
                    //写标题
                    for (int i = 0; i < dataGridView1.ColumnCount; i++)
                    {
                        if (myGrid.Columns[i].Visible == true)
                        {
                            if (i > 0)
                            {
                                str += "\t";
                            }
                            str += myGrid.Columns[i].HeaderText;
                        }
                    }
                    sw.WriteLine(str);
                    //写内容
                    for (int j = 0; j < myGrid.Rows.Count; j++)
                    {
                        string tempStr = "";
                        if (j == (myGrid.Rows.Count - 1) && myGrid.Columns.Count > 0) //合计行
                        {
                            myGrid.Rows[j].Cells[0].Value = "合计";
                        }
                        for (int k = 0; k < myGrid.Columns.Count; k++)
                        {
                            if (myGrid.Columns[k].Visible == true)
                            {
                                if (k > 0)
                                {
                                    tempStr += "\t";
                                }
                                tempStr += myGrid.Rows[j].Cells[k].Value ?? "".ToString();
                            }
                        }
                        sw.WriteLine(tempStr);
                    }
                    sw.Close();
                    myStream.Close();
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
                finally
                {
                    sw.Close();
                    myStream.Close();
                }
                // Shown whenever the user confirmed the dialog, because errors while writing are
                // only logged.
                new Messages("导出成功！").ShowDialog();
            }
        }

        /// <summary>
        /// Binds the list to the grid and configures columns only on the first call, when the grid
        /// has none yet. Each property with attributes gets width, localized header and alignment
        /// from its PropertyAttribute, and properties without attributes are hidden. Saved layout
        /// entries then set widths and display indexes, highest sort_id first, skipping entries
        /// whose column no longer exists.
        /// </summary>
        private void Fill<T>(List<T> list)
        {
            var isFilled = true;
            if (dataGridView1.Columns.Count <= 0) isFilled = false;
            dataGridView1.DataSource = new BindingList<T>(list);
            if (isFilled) return;
            PropertyInfo[] properties = typeof(T).GetProperties();
            if (properties == null) return;
            // Set here so that DataGridView1_ColumnDisplayIndexChanged starts recording once the
            // columns match the model.
            _entityCount = properties.Length;
            foreach (PropertyInfo pro in properties)
            {
                var attrs = pro.GetCustomAttributes(false);
                if (attrs != null && attrs.Length > 0)
                {
                    foreach (PropertyAttribute attr in attrs)
                    {
                        dataGridView1.Columns[pro.Name].Width = attr.Width;
                        dataGridView1.Columns[pro.Name].HeaderCell.Value = LangUtil.GetLanguageText(attr.Name);
                        dataGridView1.Columns[pro.Name].DefaultCellStyle.Alignment = attr.Alignment;
                    }
                }
                else
                {
                    dataGridView1.Columns[pro.Name].Visible = false;
                }
            }
            //获取布局文件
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

        /// <summary>
        /// Checks the report-export permission through GrantBLL. When the check returns Success,
        /// its first message is shown (or a default text if that is empty) and nothing is exported.
        /// Otherwise the rows of the current page are exported.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            var bf = Model.Enums.BmFunction.报表导出;
            GrantBLL grant = new GrantBLL();
            var br = grant.IsGrant(bf);
            if (br.Success)
            {
                using (var fs = new Utility.Messages(br.Message.FirstOrDefault() == null || br.Message.FirstOrDefault() == "" ? "您没有导出资料的权限" : br.Message.FirstOrDefault()))
                {
                    fs.ShowDialog();
                }
                return;
            }
            var name = "零售单报表";
            ExportExcelNPOI<HyCzModel>(_list4, name);
        }

        /// <summary>
        /// Exports a grid through ExcelHelperForCs after the user picks a file. The suggested name
        /// is the title plus a yyyyMMddHHmmss timestamp.
        /// </summary>
        private void ExportExcelNPOI(DataGridView myGrid, string title = "")
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Execl files (*.xls)|*.xls";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "Export Excel File";
            saveFileDialog.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ExcelHelperForCs.ExportToExcel(myGrid, title, saveFileDialog.FileName);
                new Messages("导出成功！").ShowDialog();
            }
        }

        /// <summary>
        /// Maps each attributed property name to its attribute name and exports the list with that
        /// map, so properties without attributes are left out of the file. It also resets the
        /// grid's headers to the untranslated attribute names, unlike Fill.
        /// </summary>
        private void ExportExcelNPOI<T>(List<T> data, string title = "") where T : class
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            PropertyInfo[] properties = typeof(T).GetProperties();
            if (properties == null) return;
            foreach (PropertyInfo pro in properties)
            {
                var attrs = pro.GetCustomAttributes(false);
                if (attrs != null && attrs.Length > 0)
                {
                    foreach (PropertyAttribute attr in attrs)
                    {
                        dic.Add(pro.Name, attr.Name);
                        if (dataGridView1.Columns[pro.Name] != null)
                            dataGridView1.Columns[pro.Name].HeaderCell.Value = attr.Name;
                    }
                }
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Execl files (*.xls)|*.xls";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "Export Excel File";
            saveFileDialog.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ExcelHelperForCs.ExportToExcel(data, dic.ToList(), title, saveFileDialog.FileName);
                new Messages("导出成功！").ShowDialog();
            }
        }

        /// <summary>
        /// Toggles the on-screen keyboard. An open keyboard form is closed, and on every click
        /// after the first such close the method stops there. Otherwise a new keyboard is shown,
        /// centred horizontally and aligned to the bottom of this form. The loop exits right after
        /// Close, so it does not keep enumerating the open-form collection.
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e)
        {
            //点击键盘的时候，先去关闭新窗体
            foreach (Form item in Application.OpenForms)
            {
                if (item is FrmKeyboardNew)
                {
                    //输入法
                    item.Close();
                    if (!first) return;
                    first = false;
                    break;
                }
            }
            frmKeyboard = new FrmKeyboardNew();
            frmKeyboard.StartPosition = FormStartPosition.Manual;
            // For example, a 1024-wide form and an 800-wide keyboard give an offset of 112 from
            // the form's left edge.
            var x = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            var y = this.Height - frmKeyboard.Height + this.Location.Y;
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // The keyboard stays above this form while focus returns here for typing.
            TopMost = false;
            frmKeyboard.TopMost = true;
            Focus();
        }

        /// <summary>
        /// True until keyboard_Click has found an open keyboard form once.
        /// </summary>
        bool first = true;

        /// <summary>
        /// Resets the layout. It deletes the saved file, empties the in-memory entries and
        /// reapplies attribute widths, headers and alignment. Display indexes are numbered 0, 1, 2
        /// ... in property order over attributed properties only, and headers use the untranslated
        /// attribute name. Once Build has attached the layout handlers, the changes made here can
        /// record entries again.
        /// </summary>
        private void xLabel2_Click(object sender, EventArgs e)
        {
            //删除json文件
            string path = AppDomain.CurrentDomain.BaseDirectory + "\\ReportLayout\\" + this.Text + ".json";
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            _reportColDetails = new List<ReportColDetail>();
            PropertyInfo[] properties = typeof(HyCzModel).GetProperties();
            if (properties == null) return;
            int count = 0;
            _entityCount = properties.Length;
            foreach (PropertyInfo pro in properties)
            {
                var attrs = pro.GetCustomAttributes(false);
                if (attrs != null && attrs.Length > 0)
                {
                    foreach (PropertyAttribute attr in attrs)
                    {
                        dataGridView1.Columns[pro.Name].Width = attr.Width;
                        dataGridView1.Columns[pro.Name].DisplayIndex = count;
                        dataGridView1.Columns[pro.Name].HeaderCell.Value = attr.Name;
                        dataGridView1.Columns[pro.Name].DefaultCellStyle.Alignment = attr.Alignment;
                        count++;
                    }
                }
                else
                {
                    dataGridView1.Columns[pro.Name].Visible = false;
                }
            }
        }

        /// <summary>
        /// Saves the layout only when entries exist and a change has been recorded. The entries are
        /// rebuilt from every grid column, hidden ones included, so the file holds final widths and
        /// indexes rather than single changes. Errors are only logged, and closing goes on.
        /// </summary>
        private void FrmHyCz_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_reportColDetails == null || _reportColDetails.Count() <= 0)
            {
                return;
            }

            if (!isupdatelayout)
            {
                return;
            }

            List<ReportColDetail> _reportColDetails2 = new List<ReportColDetail>();
            try
            {
                foreach (DataGridViewColumn item in this.dataGridView1.Columns)
                {
                    string titlevalue = item.Name;
                    int sort_id = item.DisplayIndex;
                    int width = item.Width;
                    var rMod = new ReportColDetail();
                    rMod.type = this.Name;
                    rMod.titlevalue = titlevalue;
                    rMod.sort_id = sort_id;
                    rMod.width = width;
                    _reportColDetails2.Add(rMod);
                }
                _reportColDetails = _reportColDetails2;
                var s = JsonConvert.SerializeObject(_reportColDetails, "");
                JsonUtil.Writejson("ReportLayout\\", this.Text + ".json", s);
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
        }

        #region 会员

        /// <summary>
        /// Opens the member picker. Its callback stores the chosen member's name for display and
        /// its id in Tag for Build, or clears both when it passes null.
        /// </summary>
        private void lbl_spfl_Click(object sender, EventArgs e)
        {
            using (FrmSelectHy f = new FrmSelectHy())
            {
                //在主窗体中绑定事件
                f.TransfEvent += (Tb_Hy_Query hy) =>
                {
                    if (hy == null)
                    {
                        txt_spfl.Text = "";
                        txt_spfl.Tag = "";
                    }
                    else
                    {
                        txt_spfl.Text = hy.name;
                        txt_spfl.Tag = hy.id;
                    }
                };
                f.ShowDialog(this);
            }
        }

        private void txt_spfl_TextChanged(object sender, EventArgs e)
        {
            // The label is visible only while the box holds at most one character.
            lbl_spfl.Visible = txt_spfl.Text.Length > 1 ? false : true;
        }

        /// <summary>
        /// 绑定会员信息
        /// </summary>
        /// <param name="ht"></param>
        public void bindhy(Hashtable ht)
        {
            if (ht.ContainsKey("member"))
            {
                Model.Member member = ht["member"] as Model.Member;
                if (member != null)
                {
                    txt_spfl.Text = member.baseinfo.name;
                    txt_spfl.Tag = member.baseinfo.id;
                    btnSearch_Click(null, null);
                }
            }
        }
        #endregion
    }
}
