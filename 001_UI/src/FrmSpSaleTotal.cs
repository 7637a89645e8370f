/*
 * Shows a product sales summary for a date range, sale type and category set, one page at a time
 * with a totals row, and lets the user export, print and rearrange its columns. Load fills the
 * filter choices, reads the saved column layout and sets today's range. Search or Enter calls
 * Build, which reads the filters on the UI thread and fetches the whole list in the background. It
 * keeps one page plus totals for the grid and the full list for export and print, then binds the
 * grid through Fill and, on a new search, rebuilds the pager with PageControls. Column moves and
 * resizes are recorded into the layout list, which is written to a JSON file when the form closes.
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
using static Model.Enums;
using Utility;
using Utility.Common;

namespace UI
{
    public partial class FrmSpSaleTotal : FormBase
    {
        /// <summary>
        /// The two report-type strings are not read or written by any of the methods below.
        /// </summary>
        private string _reportType = string.Empty;
        private string _reportType_last = string.Empty;

        /// <summary>
        /// The paging fields are static, so every instance of this form shares them and they keep
        /// their values after the form closes. _pagetotal counts the rows of the last query without
        /// the totals row, _pagecount is the number of pages, and _pageindex is zero-based.
        /// </summary>
        private static int _pagetotal;
        private static int _pagecount;
        private static int _pageindex;
        private static int _pagesize;
        /// <summary>
        /// Holds the full result of the last query with the totals row appended last; export and
        /// print use it rather than the visible page.
        /// </summary>
        private List<CpxshzModel> _list1 = new List<CpxshzModel>();
        private ReportBLL _reportBLL = new ReportBLL();
        /// <summary>
        /// One entry per column (form name, column name, display index, width); Fill applies it to
        /// the grid and FormClosing saves it.
        /// </summary>
        private List<ReportColDetail> _reportColDetails = new List<ReportColDetail>();

        /// <summary>
        /// Only "1" keeps the tax columns visible; Load replaces this with the stored local
        /// setting.
        /// </summary>
        string print_sp_tax = "0";

        /// <summary>
        /// Loaded in Load and used only by the layout reset, where a flag_delete of "0" hides the
        /// purchase price or gross margin columns.
        /// </summary>
        private Tb_Role_Dataauthority _role_Dataauthoritie_jh = null;//进货价权限
        private Tb_Role_Dataauthority _role_Dataauthoritie_ml = null;//毛利权限
        /// <summary>
        /// The model's property count, set when columns are first configured; column reorder events
        /// are ignored until the grid has this many columns.
        /// </summary>
        private int _entityCount;
        /// <summary>
        /// Set once a column move or resize has been recorded; FormClosing writes the layout file
        /// only when it is true.
        /// </summary>
        private bool isupdatelayout;

        /// <summary>
        /// Lock that serialises the background tasks in updatetitle, which all change the same
        /// layout list.
        /// </summary>
        object obj = new object();

        public FrmSpSaleTotal()
        {
            InitializeComponent();
            // Keeps a page size chosen earlier, since the field is static, and falls back to 20
            // only while it is still zero.
            _pagesize = _pagesize == 0 ? 20 : _pagesize;

            // Handling DataError with an empty body stops the grid from showing its own error
            // dialog when a cell value cannot be displayed.
            dataGridView1.DataError += (_o, _e) =>
            {

            };

            // Every row paint recolours the last row, which Build always fills with the totals
            // model, so the totals stay highlighted on each page.
            dataGridView1.RowPrePaint += (_o, _e) =>
            {
                dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E8FBF5");
                dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1EB498");
            };

        }

        private void DataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Any width change is recorded, including the ones Fill makes while it applies widths.
            updatetitle(e);
        }

        private void DataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // While columns are still being generated, the count differs from _entityCount and the
            // reorder is not recorded.
            if (_entityCount != dataGridView1.Columns.Count)
            {
                return;
            }
            updatetitle(e);
        }

        private void updatetitle(DataGridViewColumnEventArgs e)
        {
            // The record is made on a pool thread, and the lock keeps two quick moves from
            // changing the list at the same moment.
            Task.Run(() =>
            {
                lock (obj)
                {
                    string colname = e.Column.Name;
                    int colln = e.Column.DisplayIndex;
                    int width = e.Column.Width;
                    try
                    {
                        // type is the form's Name, so entries from different forms can share one
                        // list format.
                        ReportColDetail model = new ReportColDetail { type = Name, titlevalue = colname, sort_id = colln, width = width };

                        // An existing entry for the same form and column is replaced, so the list
                        // never holds two entries for one column.
                        ReportColDetail model1 = _reportColDetails.FirstOrDefault<ReportColDetail>(a => a.type == model.type && a.titlevalue == model.titlevalue);
                        if (model1 != null)
                        {
                            _reportColDetails.Remove(model1);
                        }
                        _reportColDetails.Add(model);

                        // Marks the layout as changed so FormClosing will write it.
                        isupdatelayout = true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info(ex.Message);
                    }
                }
            });


        }

        private void FrmSpSaleTotal_Load(object sender, EventArgs e)
        {
            dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;//设置dataGridView单元格选中
            // The null-conditional leaves print_sp_tax null when no setting exists, and null is
            // not "1", so the tax columns stay hidden.
            print_sp_tax = new Ts_LocalBLL().GetItem("print_sp_tax")?.value;//是否打印商品小票的税金信息，0不打印，1打印
            //商品分类
            List<Tb_Spfl> dtms = new Tb_SpflBLL().GetList();
            // An entry with an empty id heads the category list so the user can choose every
            // category.
            dtms.Insert(0, new Tb_Spfl { id = "", mc = "全部类别" });
            comboBox0.DataSource = dtms;
            comboBox0.DisplayMember = "mc";
            comboBox0.ValueMember = "id";
            //页面选择 加载报表要加载的形式
            Dictionary<string, string> dictionary = new Dictionary<string, string>
            {
                {LangUtil.GetLanguageText("全部"),"0"},
                {LangUtil.GetLanguageText("仅查退货商品"),"1"},
                {LangUtil.GetLanguageText("仅查赠送商品"),"2"}
            };
            // Values "0", "1" and "2" mean all rows, returned goods only and gifted goods only;
            // Build sends the selected value as djlx.
            cb_djlx.DataSource = new BindingSource(dictionary, null);
            cb_djlx.DisplayMember = "Key";
            cb_djlx.ValueMember = "Value";
            _role_Dataauthoritie_jh = new GrantBLL().Dataauthority("authority_dj_jh").FirstOrDefault<Tb_Role_Dataauthority>();
            _role_Dataauthoritie_ml = new GrantBLL().Dataauthority("authority_ml").FirstOrDefault<Tb_Role_Dataauthority>();

            // A missing or empty layout file leaves an empty list, so Fill keeps the widths and
            // order from the model's attributes.
            string res_layout = JsonUtil.Readjson_report("ReportLayout\\", Text + ".json");

            if (res_layout != null && res_layout != "")
            {
                _reportColDetails = Utility.JsonConvert.DeserializeObject<List<ReportColDetail>>(res_layout);
            }
            else
            {
                _reportColDetails = new List<ReportColDetail>();
            }

            // Passing the Today label as sender selects today's tab and fills the date boxes with
            // today's 00:00:00 to 23:59:59 range.
            DateTab_Click(Today, null);
        }

        private void PageControls(int count)
        {
            // The pager is cleared and rebuilt; if a control named Previous survives the clearing,
            // the rest is skipped.
            this.aspNetPager.RemoveControls();
            if (aspNetPager.Controls.Find("Previous", false).FirstOrDefault<Control>() != null)
            {
                return;
            }

            // A rebuilt pager always starts on the first page, matching Build(true), which also
            // resets the index.
            _pageindex = 0;
            aspNetPager.Padding = new Padding(0);
            Label txtTotalNumber = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                ImageAlign = ContentAlignment.MiddleRight,
                Size = new Size(100, 60),
                TextAlign = ContentAlignment.MiddleRight,
                Text = string.Format("共{0}条", count)
            };
            Label lbPrevious = new Label
            {
                Margin = new Padding(5),
                BackColor = Color.Transparent,
                Image = Properties.Resources.pageup,
                ImageAlign = ContentAlignment.MiddleRight,
                Name = "Previous",
                Size = new Size(50, 60)
            };
            lbPrevious.MouseDown += delegate (object o, MouseEventArgs e)
            {
                // Already on the first page, so nothing changes.
                if (_pageindex < 1)
                {
                    return;
                }

                _pageindex--;
                // Labels show one-based page numbers, so the new page's label has the text
                // _pageindex + 1. When that page has no label, because it sits behind "...", the
                // highlight stays where it was but the page still loads.
                Label label = FormControlExtensions.Find<Label>(this.aspNetPager.Controls, false).FirstOrDefault<Label>((t) => (t.Text == (_pageindex + 1).ToString()));
                if (label != null)
                {
                    // The label currently highlighted is found by its white text and set back to
                    // the normal colour and image.
                    Label label2 = FormControlExtensions.Find<Label>(this.aspNetPager.Controls, false).FirstOrDefault<Label>((t) => (t.ForeColor == Color.White));
                    label2.Image = Properties.Resources.pagenum;
                    label2.ForeColor = Color.FromArgb(30, 180, 152);
                    label.Image = Properties.Resources.pagenum_on;
                    label.ForeColor = Color.White;
                }

                // Build(false) keeps _pageindex and the pager and only loads the new page.
                this.Build(false);
            };
            Label lbNext = new Label
            {
                Margin = new Padding(5),
                BackColor = Color.Transparent,
                Image = Properties.Resources.pagedown,
                ImageAlign = ContentAlignment.MiddleLeft,
                Name = "Next",
                Size = new Size(50, 60)
            };
            // Integer ceiling division: 45 rows with 20 per page gives (45 + 19) / 20 = 3 pages.
            _pagecount = (_pagetotal + _pagesize - 1) / _pagesize;
            lbNext.MouseDown += delegate (object o, MouseEventArgs e)
            {
                // Already on the last page, so nothing changes.
                if (_pageindex == _pagecount - 1)
                {
                    return;
                }
                _pageindex++;
                Label label = FormControlExtensions.Find<Label>(this.aspNetPager.Controls, false).FirstOrDefault<Label>((t) => (t.Text == (_pageindex + 1).ToString()));
                if (label != null)
                {
                    Label label2 = FormControlExtensions.Find<Label>(this.aspNetPager.Controls, false).FirstOrDefault<Label>((t) => (t.ForeColor == Color.White));
                    label2.Image = Properties.Resources.pagenum;
                    label2.ForeColor = Color.FromArgb(30, 180, 152);
                    label.Image = Properties.Resources.pagenum_on;
                    label.ForeColor = Color.White;
                }

                this.Build(false);
            };
            // Next is added first, the page labels from the highest down to 1 next, then Previous,
            // the size box and the total, and the pager receives them in that order.
            this.aspNetPager.Controls.Add(lbNext);
            int end = _pagecount;
            // Only ten page labels are shown when there are more than ten pages.
            if (_pagecount > 10)
            {
                end = 10;
            }

            // With more than ten pages the tenth label shows the last page and the ninth shows
            // "...". For 25 pages the labels are 1 to 8, "..." and 25.
            for (int i = end; i > 0; i--)
            {
                int pagenum = i;
                if (_pagecount > 10)
                {
                    if (_pagecount > end && pagenum == end)
                    {
                        pagenum = _pagecount;
                    }
                    else if (pagenum + 1 == end)
                    {
                        pagenum = 0;
                    }
                }

                Label pageNum = new Label
                {
                    Margin = new Padding(5, 5, 5, 5),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(30, 180, 152),
                    Image = Properties.Resources.pagenum,
                    Size = new Size(40, 60),
                    Text = pagenum == 0 ? "..." : pagenum.ToString(),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                // Page 1 starts highlighted because a rebuilt pager always shows the first page.
                if (i == 1)
                {
                    pageNum.Image = Properties.Resources.pagenum_on;
                    pageNum.ForeColor = Color.White;
                }
                pageNum.MouseDown += delegate (object o, MouseEventArgs e)
                {
                    // The "..." label stands for hidden pages and does nothing when clicked.
                    if (pageNum.Text == "...")
                    {
                        return;
                    }
                    // The label text is the one-based page number, so subtracting one gives the
                    // index; clicking "25" loads index 24.
                    _pageindex = Convert.ToInt32(pageNum.Text) - 1;
                    Label label = FormControlExtensions.Find<Label>(this.aspNetPager.Controls, false).FirstOrDefault<Label>((t) => (t.Text == pageNum.Text));
                    if (label != null)
                    {
                        Label label2 = FormControlExtensions.Find<Label>(this.aspNetPager.Controls, false).FirstOrDefault<Label>((t) => (t.ForeColor == Color.White));
                        label2.Image = Properties.Resources.pagenum;
                        label2.ForeColor = Color.FromArgb(30, 180, 152);
                        label.Image = Properties.Resources.pagenum_on;
                        label.ForeColor = Color.White;
                    }

                    this.Build(false);
                };
                aspNetPager.Controls.Add(pageNum);//在程序运行时动态添加页码

            }
            this.aspNetPager.Controls.Add(lbPrevious);
            Panel panel_size = new Panel
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Size = new Size(90, 60),
                BackgroundImage = Properties.Resources.rep_combox,
                BackgroundImageLayout = ImageLayout.Center
            };
            Dictionary<string, string> dictionary = new Dictionary<string, string>
            {
                {"20" +LangUtil.GetLanguageText("条") + "/" +LangUtil.GetLanguageText("页"),"20"},
                {"50" +LangUtil.GetLanguageText("条") + "/" +LangUtil.GetLanguageText("页"),"50"},
                {"100" +LangUtil.GetLanguageText("条") + "/" +LangUtil.GetLanguageText("页"),"100"},
                {"200" +LangUtil.GetLanguageText("条") + "/" +LangUtil.GetLanguageText("页"),"200"},
                {"500" +LangUtil.GetLanguageText("条") + "/" +LangUtil.GetLanguageText("页"),"500"}
            };
            ComboBox com_size = new ComboBox
            {
                Location = new Point(1, 16),
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                DropDownStyle = ComboBoxStyle.DropDownList,
                FlatStyle = FlatStyle.Flat,
                Name = "PageSize",
                Size = new Size(panel_size.Width - 2, 20)
            };
            // The values are the page sizes as strings; Comsize_SelectionChangeCommitted parses
            // them into _pagesize.
            com_size.DataSource = new BindingSource(dictionary, null);
            com_size.DisplayMember = "Key";
            com_size.ValueMember = "Value";
            com_size.SelectionChangeCommitted += Comsize_SelectionChangeCommitted;
            panel_size.Controls.Add(com_size);
            this.aspNetPager.Controls.Add(panel_size);
            this.aspNetPager.Controls.Add(txtTotalNumber);
            // Set after data binding so the box shows the current page size rather than the first
            // entry.
            com_size.SelectedValue = _pagesize.ToString();
        }
        private void Comsize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox combobox = sender as ComboBox;
            if (combobox != null)
            {
                // If parsing fails, _pagesize becomes 0 and the next lines fall back to 20.
                int.TryParse(combobox.SelectedValue + "", out _pagesize);
                if (_pagesize == 0)
                {
                    _pagesize = 20;
                }
                // A new page size changes the page count, so Build(true) returns to the first page
                // and rebuilds the pager.
                Build(true);
            }
        }

        private void DateTab_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            string type = "Today";
            // All three tabs are reset to dark text before the clicked one turns white, so only
            // one looks selected.
            Toweek.ForeColor = Tomonth.ForeColor = Today.ForeColor = Color.FromArgb(54, 54, 54);
            if (sender.Equals(Today))
            {
                repDate.BackgroundImage = Properties.Resources.rep_date;
                type = "Today";
            }
            else if (sender.Equals(Toweek))
            {
                repDate.BackgroundImage = Properties.Resources.rep_date_2;
                type = "Week";
            }
            else if (sender.Equals(Tomonth))
            {
                repDate.BackgroundImage = Properties.Resources.rep_date_3;
                type = "Month";
            }

            ((Label)sender).ForeColor = Color.White;
            // Only the date part of each bound is used, so the range always spans 00:00:00 on the
            // first day to 23:59:59 on the last.
            date_b.Text = _reportBLL.GetTimeStartByType(type, now).ToString("yyyy-MM-dd") + " 00:00:00";
            date_e.Text = _reportBLL.GetTimeEndByType(type, now).ToString("yyyy-MM-dd") + " 23:59:59";
        }

        #region 获取时间范围
        /// <summary>
        /// 获取起始时间
        /// </summary>
        public static DateTime GetTimeStartByType(string TimeType, DateTime now)
        {
            switch (TimeType)
            {
                case "Week":    //周起始时间
                    // DayOfWeek counts Sunday as 0. On a Wednesday (3) this adds -2 days, giving
                    // Monday; the time of day from now is kept.
                    return now.AddDays((0 - (int)now.DayOfWeek) + 1);
                case "Month":   //月起始时间
                    // On day 15 this adds -14 days, giving the 1st of the month.
                    return now.AddDays((0 - now.Day) + 1);
                case "Season":  //季起始时间
                    // Moves back to the quarter's first month: for May, (5 - 1) % 3 = 1, so one
                    // month back gives April, and the next line moves to 1 April.
                    DateTime quarterTime = now.AddMonths(0 - (now.Month - 1) % 3);//本季度初
                    return quarterTime.AddDays((0 - quarterTime.Day) + 1);
                case "Year":    //年起始时间
                    // On day 40 of the year this adds -39 days, giving 1 January.
                    return now.AddDays((0 - now.DayOfYear) + 1);
                default:        //当日起始时间
                    return now;
            }
        }

        /// <summary>
        /// 获取结束时间
        /// </summary>
        public static DateTime GetTimeEndByType(string TimeType, DateTime now)
        {
            switch (TimeType)
            {
                case "Week":    //周结束时间
                    // On a Wednesday (3) this adds 4 days, giving Sunday.
                    return now.AddDays(7 - (int)now.DayOfWeek);
                case "Month":   //月结束时间
                    // One month ahead, then back to the 1st of that month, then one day back. From
                    // 15 March: 15 April, then 1 April, then 31 March.
                    DateTime month = now.AddMonths(1);
                    month = month.AddDays(0 - now.AddMonths(1).Day + 1);
                    return month.AddDays(-1);
                case "Season":  //季结束时间
                    // Moves to the quarter's last month: for May, 3 - 1 - 1 = 1 month ahead gives
                    // June. The next lines step to 1 July and back one day to 30 June.
                    DateTime quarterTime = now.AddMonths(3 - (now.Month - 1) % 3 - 1);//本季度最后一个月
                    DateTime quarterEndTime = quarterTime.AddMonths(1);
                    quarterEndTime = quarterEndTime.AddDays(0 - (quarterTime.AddMonths(1).Day) + 1);
                    return quarterEndTime.AddDays(-1);
                case "Year":    //年结束时间
                    // Going one year ahead and back by that date's day of the year lands on 31
                    // December of the current year.
                    DateTime yearTime = now.AddYears(1);
                    return yearTime.AddDays(0 - yearTime.DayOfYear);
                default:        //当日结束时间
                    return now;
            }
        }
        #endregion

        /// <summary>
        /// 回车搜索
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                // Enter searches from anywhere on the form, and the key is still passed on to the
                // base handler afterwards.
                this.btnSearch_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.Build(true);
        }

        private void Build(bool b = false)
        {
            // The layout handlers are detached so that column changes made while rebinding are not
            // recorded; they are attached again when the work finishes.
            this.dataGridView1.ColumnDisplayIndexChanged -= this.DataGridView1_ColumnDisplayIndexChanged;
            this.dataGridView1.ColumnWidthChanged -= this.DataGridView1_ColumnWidthChanged;
            // The filters are read here on the UI thread because the background work must not
            // touch controls.
            string dateb = Convert.ToDateTime(this.date_b.Text).ToString("yyyy-MM-dd HH:mm:ss");
            string datee = Convert.ToDateTime(this.date_e.Text).ToString("yyyy-MM-dd HH:mm:ss");
            // The Tag holds the comma-joined category ids set by txt_spfl_Click, and an empty
            // string means no category filter.
            string id_spfl = txt_spfl.Tag==null?"":txt_spfl.Tag.ToString();
            string djlx = cb_djlx.SelectedValue + "";
            if (b)
            {
                // A new search always starts from the first page.
                _pageindex = 0;
            }

            this.DoWorkAsync((BaseResult br) =>
            {
                Hashtable ht = new Hashtable();
                ht.Add("dateb", dateb);
                ht.Add("datee", datee);
                ht.Add("djlx", djlx);
                ht.Add("id_spfl", id_spfl);
                // The whole result is fetched and ordered by xh, and paging is done in memory on
                // that list.
                List<CpxshzModel> list = new ReportBLL().GetCpxshz(ht).OrderBy(t => t.xh).ToList();
                // With 45 rows, 20 per page and _pageindex 2, Skip(40).Take(20) keeps the last 5
                // rows.
                List<CpxshzModel> tempList = list.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                // The total is taken before the totals row is added, so the pager counts only real
                // rows.
                _pagetotal = list.Count;
                // The totals cover every page, not just the visible one, and are rounded to the
                // quantity or amount digit settings.
                CpxshzModel model_hj = new CpxshzModel()
                {
                    sl = (list.Sum(t => t.sl)).Digit(_sl_digit),
                    je = (list.Sum(t => t.je)).Digit(_je_digit),
                    je_zk = (list.Sum(t => t.je_zk)).Digit(_je_digit),
                    je_ss = (list.Sum(t => t.je_ss)).Digit(_je_digit),
                    je_ls = (list.Sum(t => t.je_ls)).Digit(_je_digit),
                    je_not_tax = (list.Sum(t => t.je_not_tax)).Digit(_je_digit),
                    je_tax = (list.Sum(t => t.je_tax)).Digit(_je_digit),
                };
                // The same totals object ends both lists: it is the last grid row, which
                // RowPrePaint colours, and the last row of the export and print data.
                tempList.Add(model_hj);
                list.Add(model_hj);
                _list1 = list;
                br.Data = tempList;
                return br;
            }, (BaseResult br) =>
            {
                if (br.Data != null)
                {
                    Fill<CpxshzModel>(br.Data as List<CpxshzModel>);
                }
                this.dataGridView1.ColumnDisplayIndexChanged += this.DataGridView1_ColumnDisplayIndexChanged;
                this.dataGridView1.ColumnWidthChanged += this.DataGridView1_ColumnWidthChanged;
                if (b)
                {
                    // Only a new search rebuilds the pager; page clicks keep the existing labels.
                    this.PageControls(_pagetotal);
                }
            });
        }

        private void Fill<T>(List<T> list)
        {
            // Columns are set up only on the first fill, when the grid had no columns before
            // binding. Later fills just rebind and keep the user's widths and order.
            bool flag = true;
            if (this.dataGridView1.Columns.Count <= 0)
            {
                flag = false;
            }
            // Binding auto-generates one column per property the first time, and the code below
            // looks those columns up by property name.
            this.dataGridView1.DataSource = new BindingList<T>(list);
            if (flag)
            {
                return;
            }

            PropertyInfo[] properties = typeof(T).GetProperties();
            if (properties == null)
            {
                return;
            }
            // Stored so DataGridView1_ColumnDisplayIndexChanged can tell when the columns are
            // fully generated.
            _entityCount = properties.Length;
            foreach (PropertyInfo propertyInfo in properties)
            {
                object[] customAttributes = propertyInfo.GetCustomAttributes(false);
                if (customAttributes != null && customAttributes.Length != 0)
                {
                    // Each attribute is cast to PropertyAttribute, which supplies the width, the
                    // header text (translated) and the alignment.
                    foreach (PropertyAttribute propertyAttribute in customAttributes)
                    {
                        this.dataGridView1.Columns[propertyInfo.Name].Width = propertyAttribute.Width;
                        this.dataGridView1.Columns[propertyInfo.Name].HeaderCell.Value = LangUtil.GetLanguageText(propertyAttribute.Name);
                        this.dataGridView1.Columns[propertyInfo.Name].DefaultCellStyle.Alignment = propertyAttribute.Alignment;
                        // The tax rate, tax amount and amount-before-tax columns are shown only
                        // when print_sp_tax is "1".
                        if (propertyInfo.Name == "tax_rate_out" || propertyInfo.Name == "je_tax" || propertyInfo.Name == "je_not_tax")
                        {
                            if (print_sp_tax != "1")
                            {
                                this.dataGridView1.Columns[propertyInfo.Name].Visible = false;
                            }
                        }
                    }
                }
                else
                {
                    // Properties with no attribute are hidden, so only attributed properties
                    // appear.
                    this.dataGridView1.Columns[propertyInfo.Name].Visible = false;
                }
            }

            if (_reportColDetails != null && _reportColDetails.Count > 0)
            {
                // The saved layout is applied from the highest sort_id down to the lowest; entries
                // whose column no longer exists are skipped.
                foreach (ReportColDetail item in _reportColDetails.OrderByDescending(a => a.sort_id))
                {
                    if (this.dataGridView1.Columns[item.titlevalue] != null)
                    {
                        this.dataGridView1.Columns[item.titlevalue].Width = item.width;
                        this.dataGridView1.Columns[item.titlevalue].DisplayIndex = item.sort_id;
                    }
                }
            }

        }
        /// <summary>
        /// 导出
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            BmFunction function = BmFunction.商品销售报表明细导出;
            GrantBLL grantBLL = new GrantBLL();
            // A successful result here carries the denial message, so the export only runs when
            // Success is false.
            var br = grantBLL.IsGrant(function);
            if (br.Success)
            {
                // If the first message is missing or empty, a default no-permission text is shown
                // instead.
                using (Messages messages = new Messages(br.Message.FirstOrDefault() == null || br.Message.FirstOrDefault() == "" ? "您没有导出资料的权限" : br.Message.FirstOrDefault()))
                {
                    messages.ShowDialog();
                }

            }
            else
            {
                string title = "商品零售汇总";
                // _list1 is exported, so the file holds every page plus the totals row, not just
                // the page on screen.
                this.ExportExcelNPOI(_list1, title);
            }


        }
        /// <summary>
        /// 导出Excel文件 (网格式)
        /// </summary>
        /// <param name="myGrid"></param>
        /// <param name="title">文件名头</param>
        private void ExportExcel(DataGridView myGrid, string title = "")
        {
            SaveFileDialog sfd = new SaveFileDialog
            {
                Filter = "Execl files (*.xls)|*.xls",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss")
            };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                Stream myStream = sfd.OpenFile();
                // Code page 0 selects the system's default encoding. The file is tab-separated
                // text saved under an .xls name.
                StreamWriter sw = new StreamWriter(myStream, Encoding.GetEncoding(0));
                string str = "";
                try
                {
                    for (int i = 0; i < this.dataGridView1.ColumnCount; i++)
                    {
                        if (myGrid.Columns[i].Visible)
                        {
                            // A tab goes before every visible column except the first, so columns
                            // line up with the header row.
                            if (i > 0)
                            {
                                str += "\t";
                            }
                            str += myGrid.Columns[i].HeaderText;
                        }
                    }
                    sw.WriteLine(str);
                    for (int j = 0; j < myGrid.Rows.Count; j++)
                    {
                        string value = "";
                        //判断是否为最后一行
                        if (j == myGrid.Rows.Count - 1 && myGrid.Columns.Count > 0)
                        {
                            // The label is written into the grid's own first cell, so it also
                            // stays visible on screen after the export.
                            myGrid.Rows[j].Cells[0].Value = "合计";
                        }
                        for (int k = 0; k < myGrid.Columns.Count; k++)
                        {
                            if (myGrid.Columns[k].Visible)
                            {
                                if (k > 0)
                                {
                                    value += "\t";
                                }
                                value += myGrid.Rows[j].Cells[k].Value ?? "";
                            }
                        }
                        sw.WriteLine(value);
                    }
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
                finally
                {
                    // The writer and stream are closed in finally so the file handle is released
                    // even if writing fails.
                    sw.Close();
                    myStream.Close();
                }
                Messages msg = new Messages("导出成功！", false);
                msg.ShowDialog();
            }
        }

        private void ExportExcelNPOI(DataGridView myGrid, string title = "")
        {
            SaveFileDialog sfd = new SaveFileDialog
            {
                Filter = "Execl files (*.xls)|*.xls",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss")
            };
            if (sfd.ShowDialog() == DialogResult.OK)
            {

                ExcelHelperForCs.ExportToExcel(myGrid, title, sfd.FileName);
                Messages msg = new Messages("导出成功！", false);
                msg.ShowDialog();
            }

        }

        private void ExportExcelNPOI<T>(List<T> data, string title = "") where T : class
        {
            // Maps each property name to its attribute's display name, in property order, to give
            // the export's column headers.
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            PropertyInfo[] properties = typeof(T).GetProperties();
            if (properties == null)
            {
                return;
            }
            foreach (var item in properties)
            {
                object[] customAttributes = item.GetCustomAttributes(false);
                if (customAttributes != null && customAttributes.Length != 0)
                {
                    foreach (PropertyAttribute propertyAttribute in customAttributes)
                    {
                        dictionary.Add(item.Name, propertyAttribute.Name);
                        // The grid headers are set to the attribute names without translation, so
                        // the visible headers change as well.
                        this.dataGridView1.Columns[item.Name].HeaderCell.Value = propertyAttribute.Name;
                    }
                }
            }
            SaveFileDialog sfd = new SaveFileDialog
            {
                Filter = "Execl files (*.xls)|*.xls",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss")
            };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The list of pairs keeps the property order, which sets the order of the exported
                // columns.
                ExcelHelperForCs.ExportToExcel<T>(data, dictionary.ToList(), title, sfd.FileName);
                Messages msg = new Messages("导出成功！", false);
                msg.ShowDialog();
            }

        }
        /// <summary>
        /// first lets the first click that finds a keyboard already open close it and open a fresh
        /// one, while later clicks on an open keyboard only close it.
        /// </summary>
        private FrmKeyboardNew frmKeyboard;
        private bool first = true;
        /// <summary>
        /// 软键盘
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e)
        {
            // The loop ends right after Close, by break or return, so Application.OpenForms is not
            // enumerated after it changes.
            foreach (Form form in Application.OpenForms)
            {
                if (form is FrmKeyboardNew)
                {
                    form.Close();
                    if (!first)
                    {
                        return;
                    }
                     first = false;
                    break;
                }
            }
            frmKeyboard = new FrmKeyboardNew { StartPosition = FormStartPosition.Manual };
            // Centres the keyboard horizontally over this form and aligns it to the bottom edge: a
            // 1000-wide form at X 100 with a 600-wide keyboard gives x = 200 + 100 = 300.
            int x = (Width - frmKeyboard.Width) / 2 + Location.X;
            int y = Height - frmKeyboard.Height + Location.Y;
             frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle();
            frmKeyboard.Show();
            // This form gives up TopMost so the keyboard can stay above it, and focus returns here
            // so typing reaches this form's fields.
            TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }


        private void xLabel1_Click(object sender, EventArgs e)
        {

        }

        private void xLabel2_Click(object sender, EventArgs e)
        {
            //清空布局重新读取，删除json文件，重新赋值，重新生成json
            string path = AppDomain.CurrentDomain.BaseDirectory + "\\ReportLayout\\" + this.Text + ".json";
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            // With the list empty, FormClosing writes nothing unless the user moves or resizes a
            // column again.
            _reportColDetails = new List<ReportColDetail>();
            PropertyInfo[] properties = typeof(CpxshzModel).GetProperties();
            if (properties == null)
            {
                return;
            }
            _entityCount = properties.Length;
            int j = 0;
            foreach (PropertyInfo propertyInfo in properties)
            {
                object[] customAttributes = propertyInfo.GetCustomAttributes(false);
                if (customAttributes != null && customAttributes.Length != 0)
                {
                    foreach (PropertyAttribute propertyAttribute in customAttributes)
                    {
                        this.dataGridView1.Columns[propertyInfo.Name].Width = propertyAttribute.Width;
                        this.dataGridView1.Columns[propertyInfo.Name].HeaderCell.Value = propertyAttribute.Name;
                        this.dataGridView1.Columns[propertyInfo.Name].DefaultCellStyle.Alignment = propertyAttribute.Alignment;
                        // Columns with attributes get display indexes 0, 1, 2 and so on in
                        // property order.
                        this.dataGridView1.Columns[propertyInfo.Name].DisplayIndex = j;
                        j++;
                        if (propertyInfo.Name == "je_jh")
                        {
                            // Without permission to see purchase prices (flag_delete "0"), the
                            // purchase amount column is hidden.
                            if (_role_Dataauthoritie_jh != null && _role_Dataauthoritie_jh.flag_delete == "0")
                            {
                                this.dataGridView1.Columns[propertyInfo.Name].Visible = false;
                            }
                        }
                        // Both gross margin columns are hidden the same way when the margin
                        // permission has flag_delete "0".
                        if (propertyInfo.Name == "ml" || propertyInfo.Name == "mll")
                        {
                            if (_role_Dataauthoritie_ml != null && _role_Dataauthoritie_ml.flag_delete == "0")
                            {
                                this.dataGridView1.Columns[propertyInfo.Name].Visible = false;
                            }
                        }

                    }
                }
                else
                {
                    this.dataGridView1.Columns[propertyInfo.Name].Visible = false;
                }
            }


        }

        private void FrmSpSaleTotal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nothing is written when there is no layout list or no move or resize has been
            // recorded since it was loaded.
            if (_reportColDetails == null || _reportColDetails.Count() <= 0)
            { return; }
            if (!isupdatelayout)
            { return; }
            List<ReportColDetail> _reportColDetails_new = new List<ReportColDetail>();
            try
            {
                // The saved layout is a fresh snapshot of every column's current index and width,
                // not only the ones that changed.
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    string colname = dataGridView1.Columns[i].Name;
                    int colln = dataGridView1.Columns[i].DisplayIndex;
                    int width = dataGridView1.Columns[i].Width;

                    ReportColDetail model = new ReportColDetail { type = Name, titlevalue = colname, sort_id = colln, width = width };
                    _reportColDetails_new.Add(model);
                }
                _reportColDetails = _reportColDetails_new;

                string str_reportColDetails = Utility.JsonConvert.SerializeObject(_reportColDetails);
                // A write failure is only logged, so the form still closes.
                Utility.JsonUtil.Writejson("ReportLayout\\", Text + ".json", str_reportColDetails);
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }

        }
        //打印
        private void btn_print_Click(object sender, EventArgs e)
        {
            Hashtable data = new Hashtable();
            data.Add("title", stringext.Tolang("商品销售报表"));
            data.Add("date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // Printing uses _list1, the full result with the totals row, not just the visible
            // page.
            data.Add("list", _list1);
            // Only the dates are printed; the times in the date boxes are dropped.
            string dateb = Convert.ToDateTime(this.date_b.Text).ToString("yyyy-MM-dd");
            string datee = Convert.ToDateTime(this.date_e.Text).ToString("yyyy-MM-dd");
            data.Add("datebegin", dateb);
            data.Add("dateend", datee);
            var br = new PrinterBLL().Print_SpSaleTotal(data);
        }
        /// <summary>
        /// 点击选择商品分类
        /// </summary>
        private void txt_spfl_Click(object sender, EventArgs e)
        {
            using (FrmSelectSpfl frm = new FrmSelectSpfl())
            {
                // The dialog returns comma-joined ids and names; the names go in the box and the
                // ids in Tag.
                frm.TransfEvent += (string ids, string mcs) =>
                {
                    this.txt_spfl.Text = mcs;
                    this.txt_spfl.Tag = ids;
                    if (!string.IsNullOrEmpty(ids))
                    {
                        StringBuilder sb = new StringBuilder();
                        List<Tb_Spfl> spflList = new Tb_SpflBLL().GetList().ToList();//所有分类信息
                        string[] idsStr = ids.Split(',');
                        foreach (string idStr in idsStr)
                        {
                            if (!string.IsNullOrEmpty(idStr))
                            {
                                List<Tb_Spfl> reList = new List<Tb_Spfl>();
                                // Every descendant of each chosen category is included. Choosing
                                // A, whose child is B and B's child is C, yields "B,C,A,", with a
                                // trailing comma.
                                getChildList(idStr, reList, spflList);
                                foreach (Tb_Spfl model in reList)
                                {
                                    sb.Append(model.id + ",");
                                }
                                sb.Append(idStr + ",");
                            }
                        }
                        // Tag then holds the expanded ids that Build sends as id_spfl. If no ids
                        // were chosen, Tag keeps the value returned by the dialog.
                        this.txt_spfl.Tag = sb.ToString();
                    }
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 递归获取子分类
        /// </summary>
        /// <param name="pId">上级ID</param>
        /// <param name="reList">返回的子分类</param>
        /// <param name="spflList">所有分类</param>
        /// <returns></returns>
        private List<Tb_Spfl> getChildList(string pId, List<Tb_Spfl> reList, List<Tb_Spfl> spflList)
        {
            // Depth-first walk: each direct child is added, followed at once by its own
            // descendants, into the reList that is passed in and returned.
            foreach (Tb_Spfl item in spflList)
            {
                if (item.id_father == pId)
                {
                    reList.Add(item);
                    // The check only avoids a call that would add nothing, because a category with
                    // no children adds no entries.
                    if (ifChilds(item.id, spflList))
                    {
                        getChildList(item.id, reList, spflList);
                    }
                }
            }
            return reList;
        }

        /// <summary>
        /// 是否有子分类
        /// </summary>
        private bool ifChilds(string pId, List<Tb_Spfl> spflList)
        {
            bool b = false;
            foreach (Tb_Spfl item in spflList)
            {
                if (item.id_father == pId)
                {
                    b = true;
                    break;
                }
            }
            return b;
        }

        private void txt_spfl_TextChanged(object sender, EventArgs e)
        {
            // The hint label is visible only while the category box is empty.
            lbl_spfl.Visible = txt_spfl.Text.Length<1;
        }
    }
}
