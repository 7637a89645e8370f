/*
 * Shows a paged retail sale detail report in a grid, filtered by a date range and by sale or
 * return type, with Excel export, printing and a per-form column layout kept in a JSON file.
 * Search, the Enter key, page-size changes and pager clicks all lead to Build. Build queries
 * ReportBLL.GetCpxsmx with an offset taken from the static _pageindex and _pagesize, appends a
 * totals row and passes the list to Fill; only a new search or page size rebuilds the pager
 * through PageControls. Fill sets up columns once and then applies the layout in
 * _reportColDetails, which Load reads from the file. Column resizes and moves update that layout
 * and set isupdatelayout, and FormClosing writes the grid's current layout back to the same file
 * only when the flag is set.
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
using Utility;
using Utility.Common;
using Model;
using static Model.Enums;

namespace UI
{
    public class FrmSpSaleDetail : FormBase
    {
        private string _reportType = string.Empty;
        private string _reportType_last = string.Empty;
        /// <summary>
        /// _pagetotal, _pagecount, _pageindex and _pagesize are static, so every instance of this
        /// form shares them, and the page size chosen last stays in effect when the form is opened
        /// again.
        /// </summary>
        private static int _pagetotal;
        private static int _pagecount;
        /// <summary>
        /// Zero-based index of the page shown; Build multiplies it by _pagesize to get the query
        /// offset.
        /// </summary>
        private static int _pageindex;
        private static int _pagesize;
        /// <summary>
        /// Number of public properties of the row model, set when Fill first builds columns; the
        /// display-index handler ignores events until the grid's column count equals it.
        /// </summary>
        private int _entityCount;
        /// <summary>
        /// Set by updatetitle after a recorded column change; FormClosing writes the layout file
        /// only when it is true.
        /// </summary>
        private bool isupdatelayout;

        private List<CpxshzModel> _list1 = new List<CpxshzModel>();
        /// <summary>
        /// Rows of the last loaded page plus the totals row; btn_print_Click reads it.
        /// </summary>
        private List<CpxsmxModel> _list2 = new List<CpxsmxModel>();
        private List<SybbModel> _list3 = new List<SybbModel>();
        private List<XsdModel> _list4 = new List<XsdModel>();
        private List<XsrbbModel> _list5 = new List<XsrbbModel>();
        private List<LsjbModel> _list6 = new List<LsjbModel>();
        private List<CXCXModel> _list7 = new List<CXCXModel>();
        private List<SPKCModel> _list8 = new List<SPKCModel>();

        private ReportBLL _reportBLL = new ReportBLL();
        /// <summary>
        /// Column layout entries keyed by form Name and column name: Load fills it from the file,
        /// updatetitle edits it and Fill applies it.
        /// </summary>
        private List<ReportColDetail> _reportColDetails = new List<ReportColDetail>();
        /// <summary>
        /// Lock object that makes updatetitle's background edits of _reportColDetails run one at a
        /// time.
        /// </summary>
        private object obj = new object();

        public FrmSpSaleDetail()
        {
            InitializeComponent();
            // Keeps a page size left by an earlier instance; only the first opening falls back to
            // 20.
            _pagesize = _pagesize == 0 ? 20 : _pagesize;
            // Swallows grid data errors so a bad cell value doesn't bring up the grid's default
            // error dialog.
            dataGridView1.DataError += (_o, _e) => { };
            // Colours the last row, which Build always fills with the totals model; it runs on
            // every row prepaint and always targets the last row, whichever row is being painted.
            dataGridView1.RowPrePaint += (_o, _e) =>
            {
                dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.BackColor =
                    ColorTranslator.FromHtml("#E8FBF5");
                dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.ForeColor =
                    ColorTranslator.FromHtml("#1EB498");
            };
        }
        
        private void DataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // A width change is recorded as it happens, with no column-count check.
            updatetitle(e);
        }

        private void DataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Moves are recorded only when the grid has exactly _entityCount columns, as it does
            // once Fill has built all model columns; before the first Fill the count is 0.
            if (_entityCount != dataGridView1.Columns.Count) return;
            updatetitle(e);
        }

        /// <summary>
        /// 绑定布局json
        /// </summary>
        /// <param name="e"></param>
        private void updatetitle(DataGridViewColumnEventArgs e)
        {
            // Captures the column's name, display index and width on a pool thread under the obj
            // lock, so events that arrive together edit the list one at a time.
            Task.Run(() => {
                lock (obj)
                {
                    string titlevalue = e.Column.Name;
                    int sort_id = e.Column.DisplayIndex;
                    int width = e.Column.Width;


                        try
                        {
                            ReportColDetail model = new ReportColDetail()
                            {
                                type = this.Name,
                                titlevalue = titlevalue,
                                sort_id = sort_id,
                                width = width
                            };

                            // The entry for the same form and column is replaced rather than
                            // duplicated: a column dragged twice keeps only its latest index and
                            // width.
                            var existing = _reportColDetails.FirstOrDefault(a => a.type == model.type && a.titlevalue == model.titlevalue);
                            if (existing != null)
                            {
                                _reportColDetails.Remove(existing);
                            }
                            _reportColDetails.Add(model);
                            // Marks the layout as changed so FormClosing rewrites the file.
                            isupdatelayout = true;

                        }
                        catch(Exception ex)
                        {
                            Log.Info(ex.Message);
                        }
                }
            });
           
        }

        private void FrmSpSaleDetail_Load(object sender, EventArgs e)
        {

            // Overrides the designer's FullRowSelect so that single cells can be selected.
            dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // The empty value means no type filter; "1" and "2" are the codes that Build and
            // btnExport_Click map to bm_djlx and to the mc_type text filter.
            Dictionary<string, string> lxdic = new Dictionary<string, string>
                {
                    {LangUtil.GetLanguageText("全部类型"), "" },
                    {LangUtil.GetLanguageText("销售"), "1" },
                    {LangUtil.GetLanguageText("退货"), "2" },
                };
            comboBox1.DataSource = new BindingSource(lxdic, null);
            comboBox1.DisplayMember = "Key";
            comboBox1.ValueMember = "Value";

            #region 获取系统设置的布局
            // The file is named after the form's Text, the same name FormClosing writes and
            // xLabel2_Click deletes; a missing or empty file leaves an empty layout, so Fill keeps
            // the attribute defaults.
            string layoutjson = JsonUtil.Readjson_report("ReportLayout\\", this.Text + ".json");
            if(layoutjson!=null && layoutjson != "")
            {
                _reportColDetails = JsonConvert.DeserializeObject<List<ReportColDetail>>(layoutjson);
            }
            else
            {
                _reportColDetails = new List<ReportColDetail>();
            }
            #endregion
            // Sets the range to today and highlights the Today tab; no query runs here, so the
            // grid stays empty until a search.
            DateTab_Click(Today, null);
        }

        //分页控件
        private void PageControls(int count)
        {
            // If a Previous label is still present after RemoveControls, the method returns and
            // keeps the pager that is already there.
            aspNetPager.RemoveControls();
            if (aspNetPager.Controls.Find("Previous", false).FirstOrDefault() != null) return;
            // A rebuilt pager starts on the first page, matching the page-1 label that is
            // highlighted below.
            _pageindex = 0;
            aspNetPager.Padding = new Padding(0);
            Label lbInfo = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                ImageAlign = ContentAlignment.MiddleRight,
                Size = new Size(100, 60),
                TextAlign = ContentAlignment.MiddleRight,
                Text = $"共{count}条"
            };
            Label llPrevious = new Label()
            {
                Margin = new Padding(5, 5, 5, 5),
                BackColor = Color.Transparent,
                Image = Properties.Resources.pageup,
                ImageAlign = ContentAlignment.MiddleRight,
                Name = "Previous",
                Size = new Size(50, 60),
            };
            // Previous does nothing on the first page; otherwise it moves the highlight to the new
            // page's label and reloads with Build(), which leaves the pager as it is.
            llPrevious.MouseDown += (o, e) =>
            {
                if (_pageindex < 1)
                    return;
                _pageindex--;
                // The current page is the label drawn in white; when the target number is hidden
                // behind "...", no label matches, so the highlight stays where it was but the page
                // still loads.
                var label = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_pageindex + 1).ToString());
                if (label != null)
                {
                    var s = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);

                    s.Image = Properties.Resources.pagenum;
                    s.ForeColor = Color.FromArgb(30, 180, 152);

                    label.Image = Properties.Resources.pagenum_on;
                    label.ForeColor = Color.White;
                }
                Build();
            };
            Label label_pagedown = new Label()
            {
                Margin = new Padding(5, 5, 5, 5),
                BackColor = Color.Transparent,
                Image = Properties.Resources.pagedown,
                ImageAlign = ContentAlignment.MiddleLeft,
                Name = "Next",
                Size = new Size(50, 60),
            };
            // Ceiling division: 45 rows at 20 per page gives (45+19)/20 = 3 pages; 0 rows gives 0
            // pages and no number labels.
            _pagecount = (_pagetotal + _pagesize - 1) / _pagesize;
            label_pagedown.MouseDown += (o, e) =>
            {
                // Next does nothing when the index is already on the last page.
                if (_pageindex == _pagecount - 1)
                    return;
                _pageindex++;
                var label = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_pageindex + 1).ToString());
                if (label != null)
                {
                    var f = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);

                    f.Image = Properties.Resources.pagenum;
                    f.ForeColor = Color.FromArgb(30, 180, 152);

                    label.Image = Properties.Resources.pagenum_on;
                    label.ForeColor = Color.White;
                }
                Build();
            };
            // The pager flows right to left, so the control added first sits furthest right: Next,
            // then page numbers from the highest down to 1, then Previous, the page-size box and
            // the count label.
            aspNetPager.Controls.Add(label_pagedown);
            int pagenums = _pagecount;
            // No more than 10 number labels are created.
            if (_pagecount > 10)
                pagenums = 10;
            for (int i = pagenums; i > 0; i--)
            {
                int pagevalue = i;
                if (_pagecount > 10)
                {
                    // With more than 10 pages, the tenth slot shows the last page and the ninth
                    // shows "...": for 25 pages the labels read 1 to 8, then "...", then 25.
                    if (_pagecount > pagenums && pagevalue == pagenums)
                        pagevalue = _pagecount;
                    else if (pagevalue + 1 == pagenums)
                        pagevalue = 0;
                }

                Label pageNum = new Label()
                {
                    Margin = new Padding(5, 5, 5, 5),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(30, 180, 152),
                    Image = Properties.Resources.pagenum,
                    Size = new Size(40, 60),
                    Text = (pagevalue == 0 ? "..." : pagevalue.ToString()),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                // Page 1 starts highlighted, matching _pageindex = 0.
                if (i == 1)
                {
                    pageNum.Image = Properties.Resources.pagenum_on;
                    pageNum.ForeColor = Color.White;
                }
                pageNum.MouseDown += (o, e) =>
                {
                    // The "..." label has no page behind it, so a click on it is ignored.
                    if (pageNum.Text == "...")
                        return;
                    // The label text is the one-based page number, so clicking "3" sets the index
                    // to 2.
                    _pageindex = Convert.ToInt32(pageNum.Text) - 1;
                    var label = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == pageNum.Text);
                    if (label != null)
                    {
                        var v = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);

                        v.Image = Properties.Resources.pagenum;
                        v.ForeColor = Color.FromArgb(30, 180, 152);

                        label.Image = Properties.Resources.pagenum_on;
                        label.ForeColor = Color.White;
                    }
                    Build();
                };
                aspNetPager.Controls.Add(pageNum);
            }
            aspNetPager.Controls.Add(llPrevious);
            Panel panel1 = new Panel()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Size = new Size(90, 60),
                BackgroundImage = Properties.Resources.rep_combox,
                BackgroundImageLayout = ImageLayout.Center,
            };
            Dictionary<string, string> pagesizedic = new Dictionary<string, string>
            {
                {20+LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"),"20" },
                {50+LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"),"50" },
                {100+LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"),"100" },
                {200+LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"),"200" },
                {500+LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"),"500" },
            };
            ComboBox comboBox = new ComboBox()
            {
                Location = new Point(1, 16),
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                DropDownStyle = ComboBoxStyle.DropDownList,
                FlatStyle = FlatStyle.Flat,
                Name = "PageSize",
                Size = new Size(panel1.Width - 2, 20),
                DataSource = new BindingSource(pagesizedic, null),
                DisplayMember = "Key", ValueMember = "Value"
            };
            // SelectionChangeCommitted fires only on a user's pick, so setting SelectedValue at
            // the end of this method doesn't trigger a reload.
            comboBox.SelectionChangeCommitted += Comsize_SelectionChangeCommitted;
            panel1.Controls.Add(comboBox);
            aspNetPager.Controls.Add(panel1);
            aspNetPager.Controls.Add(lbInfo);
            // Shows the size already in use, which carries over between instances through the
            // static field.
            comboBox.SelectedValue = _pagesize.ToString();
        }
        //下拉选择
        private void Comsize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (sender is ComboBox combox)
            {
                // A failed parse leaves _pagesize at 0, which then falls back to 20.
                Int32.TryParse(combox.SelectedValue + "", out _pagesize);
                if (_pagesize == 0)
                    _pagesize = 20;
                // Reloads the data from the first page and rebuilds the pager for the new size.
                _pageindex = 0;
                Build(true);
            }
        }

        //日期选择
        private void DateTab_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            string timetype = "Today";
            // All three tabs are reset to the normal colour before the clicked one is drawn white,
            // so only one looks selected.
            Toweek.ForeColor = Tomonth.ForeColor = Today.ForeColor = Color.FromArgb(54, 54, 54);
            if (sender.Equals(Today))
            {
                repDate.BackgroundImage = Properties.Resources.rep_date;
                timetype = "Today";
            }
            else if (sender.Equals(Toweek))
            {
                repDate.BackgroundImage = Properties.Resources.rep_date_2;
                timetype = "Week";
            }
            else if (sender.Equals(Tomonth))
            {
                repDate.BackgroundImage = Properties.Resources.rep_date_3;
                timetype = "Month";
            }
            ((Label)sender).ForeColor = Color.White;
            // The start is set to 00:00:00 and the end to 23:59:59 so the range covers whole days;
            // the day boundaries come from ReportBLL.
            this.date_b.Text = _reportBLL.GetTimeStartByType(timetype, now).ToString("yyyy-MM-dd") + " 00:00:00";
            this.date_e.Text = _reportBLL.GetTimeEndByType(timetype, now).ToString("yyyy-MM-dd") + " 23:59:59";
        }
        
        /// <summary>
        /// 根据时间类型获取开始时间
        /// </summary>
        /// <param name="TimeType"></param>
        /// <param name="now"></param>
        /// <returns></returns>
        public static DateTime GetTimeStartByType(string TimeType, DateTime now)
        {
            // Each case keeps now's time of day and moves only the date.
            switch (TimeType)
            {
                case "Week":
                    // Steps back to Monday: a Wednesday (DayOfWeek 3) moves 3 - 1 = 2 days back.
                    // Sunday has DayOfWeek 0, so it moves one day forward.
                    return now.AddDays((int)now.DayOfWeek * -1 + 1);
                case "Month":
                    // Day 15 moves back 14 days to the 1st.
                    return now.AddDays(now.Day * -1 + 1);
                case "Season":
                    {
                        // Moves back to the first month of the quarter: in May, (5 - 1) % 3 = 1,
                        // so one month back to April and then to its 1st.
                        DateTime first = now.AddMonths(((now.Month - 1) % 3) * -1);
                        return first.AddDays(first.Day * -1 + 1);
                    }
                case "Year":
                    // Day of year 40 moves back 39 days to 1 January.
                    return now.AddDays(now.DayOfYear * -1 + 1);
                default:
                    // Any other type, "Today" included, returns now unchanged.
                    return now;
            }
        }
        /// <summary>
        /// 根据时间类型获取结束时间
        /// </summary>
        /// <param name="TimeType"></param>
        /// <param name="now"></param>
        /// <returns></returns>
        public static DateTime GetTimeEndByType(string TimeType, DateTime now)
        {
            DateTime first;
            switch (TimeType)
            {
                case "Week":
                    // Moves forward to Sunday: a Wednesday (3) moves 4 days, and a Sunday (0)
                    // moves 7.
                    return now.AddDays(7 - (int)now.DayOfWeek);
                case "Month":
                    // Last day of the month: from 31 January, AddMonths(1) gives 28 February in a
                    // common year; stepping back to its 1st and then one more day gives 31
                    // January.
                    var d = now.AddMonths(1);
                    d = d.AddDays(now.AddMonths(1).Day * -1 + 1);
                    return d.AddDays(-1);
                case "Season":
                    {
                        // Moves to the last month of the quarter: in May, 3 - 1 - 1 = 1 month
                        // forward to June, whose last day, 30 June, is found the same way as in
                        // the Month case.
                        first = now.AddMonths(3 - ((now.Month - 1) % 3) - 1);
                        DateTime nextMonthStart = first.AddMonths(1);
                        nextMonthStart = nextMonthStart.AddDays(first.AddMonths(1).Day * -1 + 1);
                        return nextMonthStart.AddDays(-1);
                    }
                case "Year":
                    // One year ahead minus its day of year lands on 31 December of now's year:
                    // from 1 March 2023, 1 March 2024 is day 61, and 61 days back is 31 December
                    // 2023.
                    DateTime date = now.AddYears(1);
                    return date.AddDays(date.DayOfYear * -1);
                default:
                    return now;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter runs a search from whichever control has focus, and the key is still passed on
            // to the base handler afterwards.
            if (keyData == Keys.Return)
            {
                btnSearch_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        //点击搜索
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search starts on the first page and rebuilds the pager for the new total.
            _pageindex = 0;
            Build(true);
        }
        /// <summary>
        /// b is true only for a new search or a new page size, and only then is the pager rebuilt.
        /// Page changes reuse the pager that is already shown.
        /// </summary>
        private void Build(bool b = false)
        {
            // The date picker text is read again on every call, so paging uses whatever range is
            // shown at that moment.
            var dateb = Convert.ToDateTime(date_b.Text).ToString("yyyy-MM-dd HH:mm:ss");
            var datee = Convert.ToDateTime(date_e.Text).ToString("yyyy-MM-dd HH:mm:ss");
            string flag_type = comboBox1.SelectedValue + "";

            // offset is the number of rows to skip: page index 2 at 20 per page gives 40.
            var ht2 = new Hashtable
            {
                {"dateb", dateb},
                 {"datee", datee},
                 {"spfl", ""},
                 {"mc", ""},
                 {"bm_djlx", flag_type == "1" ? "LS010" : flag_type == "2" ? "LS020" : ""},
                 { "offset",_pageindex * _pagesize},
                 {"pagesize", _pagesize}
            };
            // GetCpxsmx sets this through ref inside the worker callback, and the value is then
            // copied to _pagetotal.
            int iRowCount2 = 0;
            this.DoWorkAsync(brr =>
            {
               
                var l2 = new ReportBLL().GetCpxsmx(ht2, ref iRowCount2).OrderBy(t => t.xh).ToList();
                // The query already keeps only the chosen sale or return lines (bm_djlx), so its
                // count and pages follow the filter; the mc_type test below keeps the same rows.
                if (!string.IsNullOrEmpty(flag_type) && flag_type == "1")
                    l2 = l2.Where(t => t.mc_type == "销售").ToList();
                else if (!string.IsNullOrEmpty(flag_type) && flag_type == "2")
                    l2 = l2.Where(t => t.mc_type == "退货").ToList();
                // _pagetotal is the query's row count and sizes the pager; the totals row added
                // below is not counted.
                _pagetotal = iRowCount2;
                // Totals over this page's rows; dj stays null so the unit price cell is blank on
                // the summary line that RowPrePaint colours.
                CpxsmxModel model = new CpxsmxModel
                {
                    dj = null,
                    sl = l2.Sum(t => t.sl).Digit(_sl_digit),
                    je = l2.Sum(t => t.je).Digit(_je_digit),
                    je_yh = l2.Sum(t => t.je_yh).Digit(_je_digit),
                    je_ys = l2.Sum(t => t.je_ys).Digit(_je_digit)
                };
                l2.Add(model);
                brr.Data = l2;
                // Kept so btn_print_Click can print the loaded page.
                _list2 = l2;
                return brr;
            }, br =>
            {
                // The column handlers are detached while Fill creates or adjusts columns, so those
                // changes are not recorded as user layout edits, and are attached again
                // afterwards.
                dataGridView1.ColumnDisplayIndexChanged -= new DataGridViewColumnEventHandler(this.DataGridView1_ColumnDisplayIndexChanged);
                dataGridView1.ColumnWidthChanged -= new DataGridViewColumnEventHandler(this.DataGridView1_ColumnWidthChanged);
                if (br.Data != null)
                    Fill(br.Data as List<CpxsmxModel>);
                dataGridView1.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(this.DataGridView1_ColumnDisplayIndexChanged);
                dataGridView1.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.DataGridView1_ColumnWidthChanged);
                // The pager is built in the result callback because only then is the new
                // _pagetotal known.
                if (b)
                    PageControls(_pagetotal);

            });
        }

        /// <summary>
        /// 最后填充DataGridView
        /// </summary>
        private void Fill<T>(List<T> list)
        {
            // Columns exist only after the first binding; later calls just rebind the data and
            // keep the current widths, order and headers.
            bool columnready = true;
            if (dataGridView1.Columns.Count <= 0)
            {
                columnready = false;
            }

            dataGridView1.DataSource = new BindingList<T>(list);

            if (columnready)
            {
                return;
            }

            PropertyInfo[] properties = typeof(T).GetProperties();
            if (properties == null) return;
            // Recording the count lets DataGridView1_ColumnDisplayIndexChanged start accepting
            // moves.
            _entityCount = properties.Length;
            int width = 0;
            foreach (var item in properties)
            {
                var attr = item.GetCustomAttributes(false);
                // Properties with attributes take width, translated header and alignment from
                // them; properties without any are hidden.
                if (attr != null && attr.Length > 0)
                {
                    foreach (PropertyAttribute a in attr)
                    {
                        dataGridView1.Columns[item.Name].Width = a.Width;
                        dataGridView1.Columns[item.Name].HeaderCell.Value = LangUtil.GetLanguageText(a.Name);
                        dataGridView1.Columns[item.Name].DefaultCellStyle.Alignment = a.Alignment;
                        width += a.Width;
                    }
                }
                else
                    dataGridView1.Columns[item.Name].Visible = false;
                //行业版本
                if (LogonModel.user.flag_industry != (int)IndustryEnum.行业版)
                {
                    if (item.Name == "color" || item.Name=="size")
                    {
                        dataGridView1.Columns[item.Name].Visible = false;
                    }
                }
            }
            // If the attribute widths add up to less than the grid's width, the columns stretch to
            // fill it.
            if (dataGridView1.Width > width)
            {
                dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }

            #region 设置列展示
            // The saved layout overrides the attribute widths and order; entries for columns that
            // no longer exist are skipped, and entries are applied from the highest sort_id down.
            if(_reportColDetails !=null && _reportColDetails.Count>0)
            {
                foreach (ReportColDetail model in
                    _reportColDetails.OrderByDescending(a => a.sort_id))
                {
                    if (dataGridView1.Columns[model.titlevalue] != null)
                    {
                        dataGridView1.Columns[model.titlevalue].Width = model.width;
                        dataGridView1.Columns[model.titlevalue].DisplayIndex = model.sort_id;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 导出excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            var function = BmFunction.商品零售明细;
            GrantBLL dj = new GrantBLL();
            // Export needs the grant for this report; a refusal shows the grant's first message,
            // or a default text when that message is missing or empty.
            var grantResult = dj.IsGrant(function);
            if (!grantResult.Success)
            {
                using (var msg = new Messages(grantResult.Message.FirstOrDefault() == null ||
                                              grantResult.Message.FirstOrDefault() == ""
                                  ? "您没有导出资料的权限"
                                  : grantResult.Message.FirstOrDefault()))
                {
                    msg.ShowDialog();
                }
                return;
            }


            var title = "商品零售明细";
            var dateb = Convert.ToDateTime(date_b.Text).ToString("yyyy-MM-dd HH:mm:ss");
            var datee = Convert.ToDateTime(date_e.Text).ToString("yyyy-MM-dd HH:mm:ss");
            string flag_type = comboBox1.SelectedValue + "";

            // Same filters as Build, but with offset 0 and pagesize 0 in place of the current
            // page.
            var ht2 = new Hashtable
            {
                {"dateb", dateb},
                {"datee", datee},
                {"spfl", ""},
                {"mc", ""},
                {"bm_djlx", flag_type == "1" ? "LS010" : flag_type == "2" ? "LS020" : ""},
                {"offset",  0},
                {"pagesize", 0}
            };
            int iRowCount3 = 0;
            var l2 = new ReportBLL().GetCpxsmx(ht2, ref iRowCount3).OrderBy(t => t.xh).ToList();
            // The query keeps only the chosen sale or return lines (bm_djlx); this filter keeps
            // the same rows by their mc_type text, as the on-screen one does.
            if (!string.IsNullOrEmpty(flag_type))
                l2 = l2.Where(t => t.mc_type == (flag_type == "1" ? "销售" : "退货")).ToList();
            _pagetotal = iRowCount3;
            CpxsmxModel model = new CpxsmxModel
            {
                dj = null,
                sl = l2.Sum(t => t.sl).Digit(0),
                je = l2.Sum(t => t.je).Digit(2),
                je_yh = l2.Sum(t => t.je_yh).Digit(2),
            };
            // The totals row goes last, as it does on screen.
            l2.Add(model);

            // Column names come from the model's attributes in ExportExcelNPOI<T>, not from the
            // grid.
            ExportExcelNPOI(l2, title);
        }
        //导出excel
        private void ExportExcel(DataGridView myGrid, string title = "")
        {
            // Create a SaveFileDialog to request a path and file name to save to.
            SaveFileDialog saveFile1 = new SaveFileDialog
            {
                //设置文件类型
                Filter = "Execl files (*.xls)|*.xls",

                //设置默认文件类型显示顺序
                FilterIndex = 0,

                //保存对话框是否记忆上次打开的目录
                RestoreDirectory = true,

                Title = "Export Excel File",

                //设置默认的文件名显示（不显示则为空白）
                FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss"),
            };

            //点了保存按钮进入
            if (saveFile1.ShowDialog() == DialogResult.OK)
            {
                Stream myStream;

                myStream = saveFile1.OpenFile();

                StreamWriter sw = new StreamWriter(myStream, Encoding.GetEncoding(0));
                string str = "";
                try
                {
                    //写标题
                    for (int i = 0; i < dataGridView1.ColumnCount; i++)
                    {

                        // Only visible columns are written, separated by tabs, with the header row
                        // first.
                        if (myGrid.Columns[i].Visible)
                        {
                            if (i > 0)
                                str += "\t";
                            str += myGrid.Columns[i].HeaderText;
                        }
                    }
                    sw.WriteLine(str);

                    //写内容
                    for (int j = 0; j < myGrid.Rows.Count; j++)
                    {
                        string tempStr = "";
                        // The last row is the totals row; its first cell is set to 合计 before
                        // writing, which also changes that cell in the grid.
                        if (j == myGrid.Rows.Count - 1 && myGrid.Columns.Count > 0)
                        {
                            myGrid.Rows[j].Cells[0].Value = "合计";
                        }
                        for (int k = 0; k < myGrid.Columns.Count; k++)
                        {
                            if (myGrid.Columns[k].Visible)
                            {
                                if (k > 0)
                                    tempStr += "\t";
                                // Null cells are written as empty text.
                                tempStr += (myGrid.Rows[j].Cells[k].Value ?? "".ToString());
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

                new Messages("导出成功！", false).ShowDialog();
            }
        }

        private void ExportExcelNPOI(DataGridView myGrid, string title = "")
        {
            // Create a SaveFileDialog to request a path and file name to save to.
            SaveFileDialog saveFile1 = new SaveFileDialog
            {
                //设置文件类型
                Filter = "Execl files (*.xls)|*.xls",

                //设置默认文件类型显示顺序
                FilterIndex = 0,

                //保存对话框是否记忆上次打开的目录
                RestoreDirectory = true,

                Title = "Export Excel File",

                //设置默认的文件名显示（不显示则为空白）
                FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss"),
            };

            //点了保存按钮进入
            if (saveFile1.ShowDialog() == DialogResult.OK)
            {
                #region 从DataGridView导出
                // The target file is the one picked in the dialog, whose default name is the title
                // followed by a yyyyMMddHHmmss timestamp.
                ExcelHelperForCs.ExportToExcel(myGrid, title, saveFile1.FileName);


                new Messages("导出成功！", false).ShowDialog();
                #endregion
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <param name="title"></param>
        private void ExportExcelNPOI<T>(List<T> data, string title = "") where T : class
        {
            
            // Maps each property name to its attribute's display name; properties without
            // attributes are left out, and matching grid headers are set to the same untranslated
            // names.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            PropertyInfo[] properties = typeof(T).GetProperties();
            if (properties == null) return;
            foreach (var item in properties)
            {
                var attr = item.GetCustomAttributes(false);
                if (attr != null && attr.Length > 0)
                {
                    foreach (PropertyAttribute a in attr)
                    {
                        dic.Add(item.Name, a.Name);
                        if (dataGridView1.Columns[item.Name] != null)
                            dataGridView1.Columns[item.Name].HeaderCell.Value = a.Name;
                    }
                }
            }

            // Create a SaveFileDialog to request a path and file name to save to.
            SaveFileDialog saveFile1 = new SaveFileDialog
            {
                //设置文件类型
                Filter = "Execl files (*.xls)|*.xls",

                //设置默认文件类型显示顺序
                FilterIndex = 0,

                //保存对话框是否记忆上次打开的目录
                RestoreDirectory = true,

                Title = "Export Excel File",

                //设置默认的文件名显示（不显示则为空白）
                FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss"),
            };

            //点了保存按钮进入
            if (saveFile1.ShowDialog() == DialogResult.OK)
            {
                // The mapping is passed as a list of property-name and display-name pairs, along
                // with the rows and the chosen file name.
                ExcelHelperForCs.ExportToExcel(data, dic.ToList(), title, saveFile1.FileName);


                new Messages("导出成功！", false).ShowDialog();
            }
        }

        /// <summary>
        /// 软键盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void keyboard_Click(object sender, EventArgs e)
        {
            // The first time an open keyboard is found, it is closed and replaced by a new one and
            // first becomes false; after that, a click with a keyboard open only closes it, and a
            // click with none open opens one.
            foreach (var frm in Application.OpenForms)
            {
                if (frm is FrmKeyboardNew)
                {
                    ((Form)frm).Close();
                    if (!first)
                        return;
                    first = false;
                    break;
                }
            }
            frmKeyboard = new FrmKeyboardNew { StartPosition = FormStartPosition.Manual };
            // Centres the keyboard horizontally on the form and lines its bottom up with the
            // form's bottom edge.
            var left = (Width - frmKeyboard.Width) / 2 + Location.X;
            var top = Height - frmKeyboard.Height + Location.Y;
            frmKeyboard.Location = new Point(left, top);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // The keyboard stays on top while focus comes back to this form.
            TopMost = false;
            frmKeyboard.TopMost = true;
            Focus();
        }

        /// <summary>
        /// True until keyboard_Click first finds a keyboard already open.
        /// </summary>
        private bool first = true;
        private FrmKeyboardNew frmKeyboard;
        /// <summary>
        /// 保存布局
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xLabel1_Click(object sender, EventArgs e)
        {
            // Copies every column's name, display index and width into _reportColDetails in memory
            // only; isupdatelayout is not set here, so the file is written at closing only if a
            // recorded column change has also set it.
            Task.Run(() =>
            {

                List<ReportColDetail> list = new List<ReportColDetail>();
                try
                {
                    foreach (DataGridViewColumn dc in this.dataGridView1.Columns)
                    {
                        string titlevalue = dc.Name;
                        int sort_id = dc.DisplayIndex;
                        int width = dc.Width;

                        ReportColDetail model = new ReportColDetail()
                        {
                            type = this.Name,
                            titlevalue = titlevalue,
                            sort_id = sort_id,
                            width = width
                        };
                        list.Add(model);
                    }
                    _reportColDetails = list;
                    new Messages("保存成功！", false).ShowDialog();
                }
                catch (Exception ex)
                {
                    Log.Info(ex.Message);
                }
            });
        }
        /// <summary>
        /// 恢复默认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xLabel2_Click(object sender, EventArgs e)
        {
            // Deletes the layout file under the application base directory so the next Load starts
            // from the defaults.
            string LayoutFile = AppDomain.CurrentDomain.BaseDirectory + "\\ReportLayout\\" + this.Text + ".json";
            if (File.Exists(LayoutFile))
            {
                File.Delete(LayoutFile);
            }
            // With the list empty, FormClosing returns early unless later column events add
            // entries again.
            _reportColDetails = new List<ReportColDetail>();
            PropertyInfo[] properties = typeof(CpxsmxModel).GetProperties();
            if (properties == null) return;
            _entityCount = properties.Length;
            int width = 0;
            int index = 0;
            foreach (var item in properties)
            {
                if (dataGridView1.Columns[item.Name] == null)
                    continue;
                var attr = item.GetCustomAttributes(false);
                if (attr != null && attr.Length > 0)
                {
                    foreach (PropertyAttribute a in attr)
                    {
                        // Setting Width and DisplayIndex can raise the grid's column events while
                        // their handlers are attached, and those events feed updatetitle.
                        dataGridView1.Columns[item.Name].Width = a.Width;
                        // Display indexes follow property order and count only columns with
                        // attributes.
                        dataGridView1.Columns[item.Name].DisplayIndex = index;
                        dataGridView1.Columns[item.Name].HeaderCell.Value = a.Name;
                        dataGridView1.Columns[item.Name].DefaultCellStyle.Alignment = a.Alignment;
                        width += a.Width;
                        index++;
                    }
                }
                else
                    dataGridView1.Columns[item.Name].Visible = false;
            }
        }

        private void FrmSpSaleDetail_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nothing is written when no layout is held or no column change has been recorded
            // since the form opened.
            if (_reportColDetails == null || _reportColDetails.Count() <= 0)
            {
                return;
            }
            if (!isupdatelayout)
            {
                return;
            }
            List<ReportColDetail> list = new List<ReportColDetail>();
            try
            {
                // The file records the grid's full current state, not just the entries that
                // changed.
                foreach (DataGridViewColumn dc in this.dataGridView1.Columns)
                {
                    string titlevalue = dc.Name;
                    int sort_id = dc.DisplayIndex;
                    int width = dc.Width;

                    ReportColDetail model = new ReportColDetail()
                    {
                        type = this.Name,
                        titlevalue = titlevalue,
                        sort_id = sort_id,
                        width = width
                    };
                    list.Add(model);
                }
                _reportColDetails = list;
                #region 保存到文件
                string jsonlayout = JsonConvert.SerializeObject(_reportColDetails, "");
                // Written to the same folder and file name that Load reads.
                JsonUtil.Writejson("ReportLayout\\", this.Text + ".json", jsonlayout);
                #endregion
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
            using (FrmPrintReportTemplateSelect frmPrintReportTemplateSelect = new FrmPrintReportTemplateSelect(FlagBill.商品零售明细))
            {
                // Turns the loaded page, totals row included, into print rows with string values
                // numbered from 1.
                List<CpxsmxModelAR> list = new List<CpxsmxModelAR>();

                int xh = 0;
                foreach (CpxsmxModel m in _list2)
                {
                    xh++;

                    list.Add(new CpxsmxModelAR
                    {
                        单位 = m.dw,
                        商品名称 = m.mc,
                        商品编码 = m.bm,
                        序号 = xh + "",
                        应收金额 = m.je_ys + "",
                        数量 = m.sl + "",
                        条码 = m.barcode,
                        优惠金额 = m.je_yh + "",
                        会员 = m.hy,
                        单价 = m.dj + "",
                        单号 = m.dh,
                        折扣 = m.zk ?? "",
                        收银员 = m.mc_jbr,
                        日期 = m.rq,
                        明细序号 = m.xh_detatil + "",
                        类型 = m.mc_type,
                        金额 = m.je + "",
                    });
                }
                // The template selector gets the rows before it is shown modally over this form.
                frmPrintReportTemplateSelect._data = list;
                frmPrintReportTemplateSelect.ShowDialog(this);
            }
        }

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container together with the form.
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
        /// Builds the header with the date tabs, date pickers, type box and search and reset
        /// buttons, the grid in the body, and the footer with export, a hidden print button, the
        /// keyboard icon and the right-to-left pager panel; Today starts with white text, matching
        /// Load.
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
            this.dateline = new Label();
            this.xPanel2 = new XPanel();
            this.comboBox1 = new ComboBox();
            this.btnSearch = new XLabel();
            this.xLabel2 = new XLabel();
            this.footer = new Panel();
            this.btn_print = new XLabel();
            this.keyboard = new Label();
            this.btnExport = new XLabel();
            this.aspNetPager = new FlowLayoutPanel();
            this.date_e = new CustomDateTime();
            this.date_b = new CustomDateTime();
            this.body.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.header.SuspendLayout();
            this.repDate.SuspendLayout();
            this.searchDate.SuspendLayout();
            this.xPanel2.SuspendLayout();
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
            this.dataGridView1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(242, 242, 242);
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.SelectionBackColor = Color.White;
            dataGridViewCellStyle1.SelectionForeColor = Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeight = 42;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.White;
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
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
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.SelectionBackColor = Color.White;
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = Color.White;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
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
            this.header.Controls.Add(this.xPanel2);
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
            this.Tomonth.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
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
            this.Toweek.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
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
            this.Today.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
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
            // dateline
            // 
            this.dateline.AutoSize = true;
            this.dateline.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dateline.ForeColor = Color.FromArgb(54, 54, 54);
            this.dateline.Location = new Point(183, 11);
            this.dateline.Name = "dateline";
            this.dateline.Size = new Size(23, 20);
            this.dateline.TabIndex = 1;
            this.dateline.Text = "至";
            this.dateline.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = Color.FromArgb(201, 201, 201);
            this.xPanel2._Radius = 8;
            this.xPanel2.Controls.Add(this.comboBox1);
            this.xPanel2.Location = new Point(608, 9);
            this.xPanel2.Margin = new Padding(5, 9, 0, 0);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new Size(160, 42);
            this.xPanel2.TabIndex = 2;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FlatStyle = FlatStyle.Flat;
            this.comboBox1.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.comboBox1.ForeColor = Color.FromArgb(54, 54, 54);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(5, 7);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(150, 28);
            this.comboBox1.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch._BackColor = Color.FromArgb(30, 180, 152);
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = Color.White;
            this.btnSearch._ForeColor = Color.White;
            this.btnSearch._Radius = 12;
            this.btnSearch.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = Color.White;
            this.btnSearch.Location = new Point(773, 9);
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
            this.xLabel2.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel2.ForeColor = Color.White;
            this.xLabel2.Location = new Point(850, 9);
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
            this.btn_print.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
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
            this.keyboard.Location = new Point(284, 21);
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
            this.btnExport.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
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
            // date_e
            // 
            this.date_e.CalendarFont = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.date_e.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.date_e.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.date_e.Format = DateTimePickerFormat.Custom;
            this.date_e.Location = new Point(217, 8);
            this.date_e.Name = "date_e";
            this.date_e.Size = new Size(173, 26);
            this.date_e.TabIndex = 2;
            // 
            // date_b
            // 
            this.date_b.CalendarFont = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.date_b.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.date_b.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.date_b.Format = DateTimePickerFormat.Custom;
            this.date_b.Location = new Point(4, 8);
            this.date_b.Name = "date_b";
            this.date_b.Size = new Size(173, 26);
            this.date_b.TabIndex = 3;
            // 
            // FrmSpSaleDetail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.ClientSize = new Size(954, 723);
            this.Controls.Add(this.body);
            this.Controls.Add(this.header);
            this.Controls.Add(this.footer);
            this.Name = "FrmSpSaleDetail";
            this.Text = "商品零售明细";
            this.FormClosing += new FormClosingEventHandler(this.FrmSpSaleDetail_FormClosing);
            this.Load += new EventHandler(this.FrmSpSaleDetail_Load);
            this.body.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.header.ResumeLayout(false);
            this.repDate.ResumeLayout(false);
            this.searchDate.ResumeLayout(false);
            this.searchDate.PerformLayout();
            this.xPanel2.ResumeLayout(false);
            this.footer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Panel that PageControls fills with the count label, page-size box and navigation labels.
        /// </summary>
        private FlowLayoutPanel aspNetPager;
        private XLabel btnSearch;
        private Panel repDate;
        /// <summary>
        /// The date tabs share DateTab_Click, which tells them apart by reference.
        /// </summary>
        private Label Today;
        private Label Tomonth;
        private Label Toweek;
        private XLabel btnExport;
        private XPanel searchDate;
        private Label dateline;
        private Panel footer;
        private DataGridView dataGridView1;
        private FlowLayoutPanel header;
        private Panel body;
        private XPanel xPanel2;
        /// <summary>
        /// Type filter whose value is "", "1" or "2", from the dictionary bound in Load.
        /// </summary>
        private ComboBox comboBox1;
        private Label keyboard;
        /// <summary>
        /// Restores the default column layout through xLabel2_Click.
        /// </summary>
        private XLabel xLabel2;
        private XLabel btn_print;
        /// <summary>
        /// End of the range; Build and btnExport_Click parse its text.
        /// </summary>
        private CustomDateTime date_e;
        private CustomDateTime date_b;
    }
}
