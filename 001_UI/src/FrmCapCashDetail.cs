/*
 * Shows a paged, filterable detail report in a grid. A date range, set from the today/week/month
 * tabs or the pickers, and two optional item selections are sent through ReportBLL, and the
 * returned rows are bound to dataGridView1 with a total row. Build runs every query: the search
 * button, Enter and the page-size box call it with a pager rebuild, while the page buttons made in
 * PageControls only change _pageindex and reload. Paging state lives in static fields shared by
 * every instance of the form. Column widths and order are read from a JSON file named after the
 * form's Text, applied when Fill first creates columns, updated as the user drags columns, and
 * written back when the form closes.
 */
using BLL;
using Model;
using Utility;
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
using stringext = Utility.stringext;

namespace UI
{
    public partial class FrmCapCashDetail : FormBase
    {
        /// <summary>
        /// These paging fields are static, so they are shared by every instance of the form and
        /// keep their values after it closes. _pagetotal is the row count from the last query,
        /// _pagecount is derived from it, and _pageindex is the zero-based current page.
        /// </summary>
        private static int _pagetotal = 0;
        private static int _pagecount = 0;
        private static int _pageindex = 0;
        /// <summary>
        /// Rows per page. It starts at 0 and the constructor turns 0 into 20, so a size chosen in
        /// an earlier instance is kept on reopening.
        /// </summary>
        private static int _pagesize = 0;
        /// <summary>
        /// Set by updatetitle once a column move or resize has been recorded; FormClosing writes
        /// the layout file only when this is true.
        /// </summary>
        private bool isupdatelayout = false;
        /// <summary>
        /// Number of public properties on the bound row type, set in Fill and in xLabel2_Click. The
        /// display-index handler ignores events while the grid's column count differs from it.
        /// </summary>
        private int _entityCount = 0;
        private string _reportType = string.Empty;
        private string _reportType_last = string.Empty;
        /// <summary>
        /// Rows of the most recently loaded page, including the total row; btnExport_Click exports
        /// this list, so only one page is exported.
        /// </summary>
        List<CapCashMXModel> _list8 = new List<CapCashMXModel>();
        /// <summary>
        /// Used by DateTab_Click to work out the start and end of today, this week or this month.
        /// </summary>
        BLL.ReportBLL _reportBLL = new BLL.ReportBLL();
        /// <summary>
        /// Saved column layout entries (column name, display index, width). They are loaded in the
        /// Load handler, applied in Fill, edited by updatetitle and replaced by a full snapshot in
        /// FormClosing.
        /// </summary>
        private List<ReportColDetail> _reportColDetails = new List<ReportColDetail>();
        private Utility.FrmKeyboardNew frmKeyboard;
        /// <summary>
        /// Lock object so that concurrent updatetitle tasks edit _reportColDetails one at a time.
        /// </summary>
        private object obj = new object();
        /// <summary>
        /// Lets keyboard_Click tell a first press, which replaces any open keyboard, from later
        /// presses, which only close it.
        /// </summary>
        bool first = true;
        #region 初始化
        public FrmCapCashDetail()
        {
            InitializeComponent();
            // Only fall back to 20 when no size is stored yet; otherwise the static value from an
            // earlier instance is reused.
            _pagesize = _pagesize == 0 ? 20 : _pagesize;
            // An empty handler stops the grid from raising its default data-error dialog when a
            // cell value cannot be shown.
            dataGridView1.DataError += delegate { };

            // Every row paint colors whichever row is currently last, using the green tint given
            // to the total row after Build.
            dataGridView1.RowPrePaint += delegate(object _o, DataGridViewRowPrePaintEventArgs _e)
             {
                 dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E8FBF5");
                 dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1EB498");
             };

        }

        private void FrmCapCashDetail_Load(object sender, EventArgs e)
        {
            // Overrides the designer's full-row selection, so clicks select single cells.
            dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // Sizes the pager strip to the footer width less the keyboard label's width and left
            // offset and a 50 pixel gap. For example, 954 - 50 - 161 - 50 = 693.
            this.aspNetPager.Width = this.footer.Width - this.keyboard.Width - keyboard.Location.X - 50;
            // The layout file name comes from the form's Text, so changing the caption loses the
            // saved layout. FormClosing writes to the same folder and name.
            string json = Utility.JsonUtil.Readjson_report("ReportLayout\\", this.Text + ".json");
            if (json != null && json != "")
            {
                // Nothing is applied to the grid here; Fill uses these entries the first time it
                // creates columns.
                _reportColDetails = JsonConvert.DeserializeObject<List<ReportColDetail>>(json);
            }
            else
            {
                _reportColDetails = new List<ReportColDetail>();
            }
            // Sets the pickers to today's range and highlights the Today tab. No query runs until
            // the user searches.
            DateTab_Click(Today, null);
        }



        #endregion

        /// <summary>
        /// Column resizes are recorded for saving on close. This handler is attached only after
        /// Fill, so columns sized by the code itself are not recorded.
        /// </summary>
        private void DataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            updatetitle(e);
        }
       

        private void DataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Skips moves while the grid's columns do not match the bound type's property count,
            // such as before Fill has set _entityCount.
            if (_entityCount != dataGridView1.Columns.Count)
            {
                return;
            }
            updatetitle(e);
        }
       

        /// <summary>
        /// 调用保存报表布局（异步）
        /// </summary>
        /// <param name="e"></param>
        private void updatetitle(DataGridViewColumnEventArgs e)
        {
            // Runs on a thread-pool task and reads the column's name, display index and width
            // there. The lock keeps the remove-then-add on _reportColDetails from overlapping with
            // another resize or move.
            Task.Run(() =>
            {
                lock (obj)
                {
                    string titlevalue = e.Column.Name;
                    int sort_id = e.Column.DisplayIndex;
                    int width = e.Column.Width;
                    try
                    {

                        ReportColDetail reportColDetail = new ReportColDetail()
                        {
                            type = this.Name,
                            titlevalue = titlevalue,
                            sort_id = sort_id,
                            width = width
                        };

                        // Each column keeps at most one entry per form name: an older entry with
                        // the same type and column name is dropped before the new one is added.
                        ReportColDetail reportColDetail2 = _reportColDetails.FirstOrDefault(a => a.type == reportColDetail.type && a.titlevalue == reportColDetail.titlevalue);
                        if (reportColDetail2 != null)
                        {
                            _reportColDetails.Remove(reportColDetail2);
                        }
                        _reportColDetails.Add(reportColDetail);
                        isupdatelayout = true;
                    }
                    catch (System.Exception ex)
                    {
                        Log.Info(ex.Message);
                    }
                }
            });
        }
        /// <summary>
        /// 生成AspNetPager分页控件
        /// </summary>
        /// <param name="count"></param>
        private void PageControls(int count)
        {
            // Clears the pager strip. If a control named Previous is still there afterwards, the
            // pager is left as it is.
            this.aspNetPager.RemoveControls();
            if (this.aspNetPager.Controls.Find("Previous", false).FirstOrDefault() != null)
            {
                return;
            }

            //页面打开时默认第一页
            _pageindex = 0;
            this.aspNetPager.Padding = new Padding(0);
            // Label showing the total row count, for example 共45条 for 45 rows. It is added last,
            // so it sits at the far left.
            Label record = new Label()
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

            Label buttonPrevious = new Label()
            {
                Margin = new Padding(5, 5, 5, 5),
                BackColor = Color.Transparent,
                Image = Properties.Resources.pageup,
                ImageAlign = ContentAlignment.MiddleRight,
                Name = "Previous",
                Size = new Size(50, 60),
            };


            // Steps back one page unless already on the first page. If a numbered label for the
            // new page exists, its highlight moves there; the pager is not rebuilt.
            buttonPrevious.MouseDown += (o, e) =>
            {
                if (_pageindex < 1)
                {
                    return;
                }
                _pageindex--;

                Label labelNext = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_pageindex + 1).ToString());
                if (labelNext != null)
                {
                    // The current page is the only pager label drawn in white. Its image and color
                    // are swapped back to the normal look before the new page label is
                    // highlighted.
                    Label last = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    last.Image = Properties.Resources.pagenum;
                    last.ForeColor = Color.FromArgb(30, 180, 152);
                    labelNext.Image = Properties.Resources.pagenum_on;
                    labelNext.ForeColor = Color.White;
                }
                Build();
            };



            Label buttonNext = new Label()
            {
                Margin = new Padding(5, 5, 5, 5),
                BackColor = Color.Transparent,
                Image = Properties.Resources.pagedown,
                ImageAlign = ContentAlignment.MiddleLeft,
                Name = "Next",
                Size = new Size(50, 60)
            };

            // Ceiling division of the row total by the page size: 45 rows at 20 per page gives (45
            // + 19) / 20 = 3 pages, and 0 rows gives 0.
            _pagecount = (_pagetotal + _pagesize - 1) / _pagesize;

            // Steps forward unless on the last page. A target page with no numbered label, such as
            // one hidden behind the ellipsis, still loads, but the highlight stays where it was.
            buttonNext.MouseDown += (o, e) =>
            {
                if (_pageindex == _pagecount - 1)
                {
                    return;
                }

                _pageindex++;

                Label labelNext = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_pageindex + 1).ToString());
                if (labelNext != null)
                {
                    Label last = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    last.Image = Properties.Resources.pagenum;
                    last.ForeColor = Color.FromArgb(30, 180, 152);
                    labelNext.Image = Properties.Resources.pagenum_on;
                    labelNext.ForeColor = Color.White;
                }

                Build();
            };
            // The strip flows right to left, so the first control added is rightmost. Added order
            // Next, pages high to low, Previous, size box, count gives left to right: count, size
            // box, Previous, 1..n, Next.
            aspNetPager.Controls.Add(buttonNext);

            // At most ten page labels are created.
            int j = _pagecount;
            if (_pagecount > 10)
            {
                j = 10;
            }
            
            for (int i = j; i > 0; i--)
            {
                int page = i;
                // With more than ten pages, slot 10 shows the last page and slot 9 shows an
                // ellipsis. For 25 pages the labels read 1 to 8, "...", 25.
                if (_pagecount > 10)
                {
                    if (_pagecount > j)
                    {
                        if (page == j)
                        {
                            page = _pagecount;
                        }
                        else
                        {
                            if ((page + 1) == j)
                            {
                                page = 0;
                            }
                        }
                    }
                    
                }
                Label pageNum = new Label()
                {
                    Margin = new Padding(5, 5, 5, 5),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(30, 180, 152),
                    Image = Properties.Resources.pagenum,
                    Size = new Size(40, 60),
                    Text = page == 0 ? "..." : page.ToString(),
                    TextAlign = ContentAlignment.MiddleCenter
                };

                // Slot 1 is always page 1, which starts highlighted.
                if (i == 1)
                {
                    pageNum.Image = Properties.Resources.pagenum_on;
                    pageNum.ForeColor = Color.White;
                }

                // Clicking the ellipsis does nothing. A number label jumps to that page; its text
                // minus one becomes the zero-based _pageindex.
                pageNum.MouseDown += (o, e) =>
                {
                    if (pageNum.Text == "...")
                    {
                        return;
                    }
                    _pageindex = Convert.ToInt32(pageNum.Text) - 1;

                    Label labelNext = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == pageNum.Text);
                    if (labelNext != null)
                    {
                        Label last = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                        last.Image = Properties.Resources.pagenum;
                        last.ForeColor = Color.FromArgb(30, 180, 152);
                        labelNext.Image = Properties.Resources.pagenum_on;
                        labelNext.ForeColor = Color.White;
                    }
                    Build();
                };
                aspNetPager.Controls.Add(pageNum);
            }
      
            aspNetPager.Controls.Add(buttonPrevious);

            // 生成页面选择行数下拉框
            Panel pagesizepnl = new Panel
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Size = new Size(90, 60),
                BackgroundImage = Properties.Resources.rep_combox,
                BackgroundImageLayout = ImageLayout.Center
            };

            // The display text is the translated rows-per-page caption and the value is the size
            // string that Comsize_SelectionChangeCommitted parses.
            Dictionary<string, string> ds = new Dictionary<string, string>
            {
                { "20" + LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"), "20" },
                { "50" + LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"), "50" },
                { "100" + LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"), "100" },
                { "200" + LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"), "200" },
                { "500" + LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"), "500" }
            };

            ComboBox comPagesize = new ComboBox
            {
                Location = new Point(1, 16),
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                DropDownStyle = ComboBoxStyle.DropDownList,
                FlatStyle = FlatStyle.Flat,
                Name = "PageSize",
                Size = new Size(pagesizepnl.Width - 2, 20),
                DataSource = new BindingSource(ds, null),
                DisplayMember = "Key",
                ValueMember = "Value"
            };
            // SelectionChangeCommitted fires only on a user choice, so selecting the current size
            // below does not start another query.
            comPagesize.SelectionChangeCommitted += Comsize_SelectionChangeCommitted;
            pagesizepnl.Controls.Add(comPagesize);

            aspNetPager.Controls.Add(pagesizepnl);

            //添加共*条记录
            aspNetPager.Controls.Add(record);
            //设置默认选定下拉框
            comPagesize.SelectedValue = _pagesize.ToString();
        }

        

        private void Comsize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (sender is ComboBox p)
            {
                // An empty or non-numeric selected value parses to 0 and then falls back to 20.
                // Changing the page size reloads from the first page and rebuilds the pager.
                int.TryParse(p.SelectedValue + "", out _pagesize);
                if (_pagesize == 0)
                {
                    _pagesize = 20;
                }
                _pageindex = 0;
                Build(true);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter anywhere on the form runs a fresh search from page 1. The key is still passed
            // on to the base handling afterwards.
            if (keyData == Keys.Return)
            {
                this.btnSearch_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #region 构建布局和数据字段
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search always starts on the first page, and true makes Build rebuild the pager
            // from the new total.
            _pageindex = 0;
            Build(true);
        }


        /// <summary>
        /// When b is true the pager is rebuilt after a successful load; page buttons pass false so
        /// their own highlight stays in place.
        /// </summary>
        private void Build(bool b = false)
        {
            // Picker text is parsed and re-formatted so both bounds reach the query as yyyy-MM-dd
            // HH:mm:ss.
            string begindate = Convert.ToDateTime(this.date_b.Text).ToString("yyyy-MM-dd HH:mm:ss");
            string enddate = Convert.ToDateTime(this.date_e.Text).ToString("yyyy-MM-dd HH:mm:ss");
            // page is the zero-based _pageindex. The two item filters send the selected id from
            // the labels' Tag, or an empty string when nothing is selected.
            Hashtable ht8 = new Hashtable()
                {
                    { "dateb", begindate }, { "datee", enddate }, { "page", _pageindex },
                    { "pageSize", _pagesize },
                    { "id_sp_cap", lbl_cap.Tag ?? "" },
                    { "id_shopsp", lbl_sp.Tag ?? "" },
                };
            // The first delegate runs the query through a ReportBLL of its own and returns the
            // result; the second handles that result.
            this.DoWorkAsync(p =>
            {
                BLL.ReportBLL _reportBLL = new BLL.ReportBLL();
                p = _reportBLL.GeCapCash_hz_Service(ht8);
                return p;
            }, p =>
            {
                // A failed result leaves the grid and pager as they were.
                if (!p.Success)
                {
                    return;
                }
                try
                {
                    CapCashMX capCashMX = JsonConvert.DeserializeObject<CapCashMX>(p.Data.ToString());
                    List<CapCashMXModel> tmpList = capCashMX.rList;
                    // The row whose xh is exactly 999999 is the total row. A row with a null xh
                    // does not match because HasValue is also checked.
                    CapCashMXModel hjmodel = tmpList.FirstOrDefault(a =>
                    {
                        int? num = a.xh;
                        int num2 = 999999;

                        return num.GetValueOrDefault() == num2 && num.HasValue;
                    });
                    if (hjmodel != null)
                    {
                        // The total row loses its marker number and shows the translated total
                        // caption in shop_mc.
                        hjmodel.xh = null;
                        hjmodel.shop_mc = Utility.LangUtil.GetLanguageText("合计");
                    }
                    foreach (var item in tmpList)
                    {
                        // Each numeric column goes through Digit with the quantity, price or
                        // amount digit setting.
                        item.sl_cap = item.sl_cap.Digit(_sl_digit);
                        item.sl_sp = item.sl_sp.Digit(_sl_digit);
                        item.sl_qm = item.sl_qm.Digit(_sl_digit);
                        item.dj_cb = item.dj_cb.Digit(_dj_digit);
                        item.je_cb_total = item.je_cb_total.Digit(_je_digit);
                    }

                    // outstr is the total row count for the whole query, not just this page;
                    // PageControls and the page-count formula use it.
                    _pagetotal = capCashMX.outstr;

                    List<CapCashMXModel> list8 = tmpList.ToList();
                    _list8 = list8;
                    // The layout handlers are detached while binding, so column creation and
                    // restoring the saved layout are not recorded as user changes, then attached
                    // again.
                    this.dataGridView1.ColumnDisplayIndexChanged -= this.DataGridView1_ColumnDisplayIndexChanged;
                    this.dataGridView1.ColumnWidthChanged -= this.DataGridView1_ColumnWidthChanged;
                    this.Fill(list8);
                    this.dataGridView1.ColumnDisplayIndexChanged += this.DataGridView1_ColumnDisplayIndexChanged;
                    this.dataGridView1.ColumnWidthChanged += this.DataGridView1_ColumnWidthChanged;
                    if (p.Success && b)
                    {
                        this.PageControls(_pagetotal);
                    }
                }
                catch (Exception)
                {
                    // A reply that cannot be read or processed clears the grid by binding an empty
                    // list; the pager is left untouched.
                    this.Fill(new List<CapCashMXModel>());
                }
            }, true, 0, null, true);
        }


        private void Fill<T>(List<T> list)
        {
            bool flag = true;
            // Columns are set up only on the first bind, when the grid has none yet. Later calls
            // just swap the data source and keep the user's widths and order.
            if (this.dataGridView1.Columns.Count <= 0)
            {
                flag = false;
            }
            // Binding generates one column per public property of T, named after the property,
            // which is what the name lookups below rely on.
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
            this._entityCount = properties.Length;
            PropertyInfo[] array = properties;
            for (int i = 0; i < array.Length; i++)
            {
                PropertyInfo propertyInfo = array[i];
                // Each attribute on a property is read as a PropertyAttribute that supplies width,
                // header text, translated here, and alignment. Properties without attributes get
                // hidden columns.
                object[] customAttributes = propertyInfo.GetCustomAttributes(false);
                if (customAttributes != null && customAttributes.Length != 0)
                {
                    object[] array2 = customAttributes;
                    for (int j = 0; j < array2.Length; j++)
                    {
                        PropertyAttribute propertyAttribute = (PropertyAttribute)array2[j];
                        this.dataGridView1.Columns[propertyInfo.Name].Width = propertyAttribute.Width;
                        this.dataGridView1.Columns[propertyInfo.Name].HeaderCell.Value = Utility.LangUtil.GetLanguageText(propertyAttribute.Name);
                        this.dataGridView1.Columns[propertyInfo.Name].DefaultCellStyle.Alignment = propertyAttribute.Alignment;
                    }
                }
                else
                {
                    this.dataGridView1.Columns[propertyInfo.Name].Visible = false;
                }
                // The color and size columns stay visible only when the logged-on user's
                // flag_industry is 90.
                if (Utility.LogonModel.user.flag_industry != 90)
                    if (propertyInfo.Name == "color" || propertyInfo.Name == "size")
                        this.dataGridView1.Columns[propertyInfo.Name].Visible = false;
            }
            if (this._reportColDetails != null && this._reportColDetails.Count > 0)
            {
                // Saved entries are applied from the highest sort_id down. Entries whose column
                // name no longer exists in the grid are skipped.
                using (IEnumerator<ReportColDetail> enumerator = (from a in this._reportColDetails
                                                                  orderby a.sort_id descending
                                                                  select a).GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ReportColDetail reportColDetail = enumerator.Current;
                        if (dataGridView1.Columns[reportColDetail.titlevalue] != null)
                        {
                            dataGridView1.Columns[reportColDetail.titlevalue].Width = reportColDetail.width;
                            dataGridView1.Columns[reportColDetail.titlevalue].DisplayIndex = reportColDetail.sort_id;
                        }
                    }
                    return;
                }
            }
        }

        #endregion

        #region 导出报表
        private void btnExport_Click(object sender, EventArgs e)
        {
            Model.Enums.BmFunction bmFun = Model.Enums.BmFunction.导出资料;
            var gbll = new GrantBLL();
            var ret = gbll.IsGrant(bmFun);
            // A successful IsGrant result stops the export and shows its first message, or a
            // default no-permission text when that message is missing or empty.
            if (ret.Success)
            {
                using (Utility.Messages fr = new Utility.Messages((ret.Message.FirstOrDefault() == null || ret.Message.FirstOrDefault() == "") ? "您没有导出资料的权限" : ret.Message.FirstOrDefault(), false))
                {
                    fr.ShowDialog();
                }
                return;
            }
            string excelname = "商品毛利报表";

            // Exports the rows of the page currently loaded, not the whole query.
            ExportExcelNPOI(_list8, excelname);

        }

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
                Stream myStream = saveFileDialog.OpenFile();
                // Code page 0 gives the system's default encoding. Rows are written as
                // tab-separated text under the .xls name.
                StreamWriter sWriter = new StreamWriter(myStream, Encoding.GetEncoding(0));
                string ColumnStr = "";
                try
                {
                    for (int i = 0; i < dataGridView1.ColumnCount; i++)
                    {
                        if (myGrid.Columns[i].Visible)
                        {
                            if (i > 0)
                            {
                                ColumnStr += "\t";
                            }
                            ColumnStr += myGrid.Columns[i].HeaderText;
                        }
                    }
                    sWriter.WriteLine(ColumnStr);
                    for (int j = 0; j < myGrid.Rows.Count; j++)
                    {
                        string rowstr = "";
                        // Before its row is written, the last row's first cell is overwritten with
                        // 合计 in the grid itself, not only in the file.
                        if (j == myGrid.Rows.Count - 1)//最后一行，修改第一列标题为“合计”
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
                                    rowstr += "\t";
                                }
                                rowstr += myGrid.Rows[j].Cells[k].Value == null ? "".ToString() : myGrid.Rows[j].Cells[k].Value;
                            }
                        }

                        sWriter.WriteLine(rowstr);
                    }

                    // The stream and writer are closed again in finally, so they are closed
                    // whether or not writing throws.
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
                // The success message is shown after the try block, so it also appears when an
                // error was logged.
                Utility.Messages frmpara = new Utility.Messages("导出成功！", false);
                frmpara.ShowDialog();
            }
        }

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
                // Formatting and writing are left to ExcelHelperForCs, given the grid, the title
                // and the chosen path.
                Utility.Common.ExcelHelperForCs.ExportToExcel(myGrid, title, saveFileDialog.FileName);
                Utility.Messages frmpara = new Utility.Messages("导出成功！", false);
                frmpara.ShowDialog();
            }
        }

        private void ExportExcelNPOI<T>(List<T> data, string title = "") where T : class
        {
            Type type = typeof(T);
            Dictionary<string, string> keyValuePairs = new Dictionary<string, string>();
            PropertyInfo[] properties = type.GetProperties();
            if (properties == null)
            {
                return;
            }
            // Builds the property-name to header-text map in property order. The map selects and
            // labels the exported columns, and the grid headers are reset to the attribute names.
            foreach (PropertyInfo propertyInfo in properties)
            {
                object[] customAttributes = propertyInfo.GetCustomAttributes(false);
                if (customAttributes.Length != 0)
                {
                    foreach (PropertyAttribute propertyAttribute in customAttributes)
                    {
                        keyValuePairs.Add(propertyInfo.Name, propertyAttribute.Name);
                        dataGridView1.Columns[propertyInfo.Name].HeaderCell.Value = propertyAttribute.Name;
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
                // The generic helper writes the list rows using the property/header pairs
                // collected above.
                Utility.Common.ExcelHelperForCs.ExportToExcel<T>(data, keyValuePairs.ToList(), title, saveFileDialog.FileName);
                Utility.Messages frmpara = new Utility.Messages("导出成功！", false);
                frmpara.ShowDialog();
            }
        }


        #endregion

        private void keyboard_Click(object sender, EventArgs e)
        {
            // The loop stops as soon as a keyboard form is closed, because closing changes
            // Application.OpenForms while it is being enumerated.
            foreach (Form form in Application.OpenForms)
            {
                if (form is FrmKeyboardNew)
                {
                    form.Close();
                    // On the first press an open keyboard is closed and a new one is created
                    // below. After that, pressing while one is open only closes it, so the button
                    // toggles.
                    if (first)
                    {
                        first = false;
                        break;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            frmKeyboard = new FrmKeyboardNew();
            frmKeyboard.StartPosition = FormStartPosition.Manual;
            // Centers the keyboard horizontally over this form and aligns its bottom edge with the
            // form's bottom. A 954 wide form at X = 100 and an 800 wide keyboard give left = 77 +
            // 100 = 177.
            int left = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            int top = this.Height - frmKeyboard.Height + this.Location.Y; ;
            frmKeyboard.Location = new Point(left, top);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // This form drops TopMost and the keyboard takes it, so the keyboard stays in front
            // while this form keeps focus for typing.
            this.TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();

        }

        private void xLabel1_Click(object sender, EventArgs e)
        {
            // Takes a snapshot of every grid column's name, display index and width into
            // _reportColDetails. It does not write the file or set isupdatelayout.
            Task.Run(() =>
            {
                List<ReportColDetail> reportlist = new List<ReportColDetail>();
                try
                {

                    foreach (DataGridViewColumn column in dataGridView1.Columns)
                    {
                        var titlevalue = column.Name;
                        var sort_id = column.DisplayIndex;
                        var width = column.Width;

                        ReportColDetail reportColDetail = new ReportColDetail()
                        {
                            type = this.Name,
                            titlevalue = titlevalue,
                            sort_id = sort_id,
                            width = width
                        };
                        reportlist.Add(reportColDetail);
                    }
                    _reportColDetails = reportlist;
                    Utility.Messages frmpara = new Utility.Messages("保存成功！", false);
                    frmpara.ShowDialog();
                }
                catch (System.Exception ex)
                {
                    Log.Info(ex.Message);
                }
            });
        }

        private void xLabel2_Click(object sender, EventArgs e)
        {
            // Deletes the saved layout file and clears the loaded entries, then reapplies the
            // attribute defaults to the current columns.
            string path = AppDomain.CurrentDomain.BaseDirectory + "\\ReportLayout\\" + this.Text + ".json";
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            _reportColDetails = new List<ReportColDetail>();
            Type type = typeof(Model.CapCashMXModel);
            PropertyInfo[] properties = type.GetProperties();
            if (properties == null)
            {
                return;
            }
            // Display indexes are counted only over properties that have attributes, so visible
            // columns are numbered 0, 1, 2 in property order.
            int i = 0;
            _entityCount = properties.Length;
            foreach (PropertyInfo propertyInfo in properties)
            {
                object[] customAttributes = propertyInfo.GetCustomAttributes(false);
                if (customAttributes != null && customAttributes.Length != 0)
                {
                    foreach (PropertyAttribute propertyAttribute in customAttributes)
                    {
                        // If a search has already attached the grid's change handlers, these width
                        // and order changes go through updatetitle and can be queued again for
                        // saving on close.
                        dataGridView1.Columns[propertyInfo.Name].Width = propertyAttribute.Width;
                        dataGridView1.Columns[propertyInfo.Name].DisplayIndex = i;
                        dataGridView1.Columns[propertyInfo.Name].HeaderCell.Value = propertyAttribute.Name;
                        dataGridView1.Columns[propertyInfo.Name].DefaultCellStyle.Alignment = propertyAttribute.Alignment;
                        i = i + 1;
                    }
                }
                else
                {
                    dataGridView1.Columns[propertyInfo.Name].Visible = false;
                }
            }
        }

        private void FrmCapCashDetail_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nothing is written when no layout entries exist or no column change has been
            // recorded since the form opened.
            if (_reportColDetails == null || _reportColDetails.Count() <= 0)
            {
                return;
            }
            if (!isupdatelayout)
            {
                return;
            }
            List<ReportColDetail> reportlist = new List<ReportColDetail>();
            try
            {

                // Saves a full snapshot of every column, hidden ones included, rather than only
                // the columns that changed.
                foreach (DataGridViewColumn column in dataGridView1.Columns)
                {
                    var titlevalue = column.Name;
                    var sort_id = column.DisplayIndex;
                    var width = column.Width;

                    ReportColDetail reportColDetail = new ReportColDetail()
                    {
                        type = this.Name,
                        titlevalue = titlevalue,
                        sort_id = sort_id,
                        width = width
                    };
                    reportlist.Add(reportColDetail);
                }
                _reportColDetails = reportlist;
                string path = AppDomain.CurrentDomain.BaseDirectory + "\\ReportLayout\\" + this.Text + ".json";

                string json = JsonConvert.SerializeObject(_reportColDetails, "");
                // Writes to the same ReportLayout folder and Text-based name that the Load handler
                // reads from.
                Utility.JsonUtil.Writejson("ReportLayout\\", this.Text + ".json", json);
            }
            catch (System.Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        private void ck_base_tj_scale_CheckedChanged(object sender, EventArgs e)
        {
            // Swaps the checkbox image to show its checked or unchecked state.
            CheckBox ck = sender as CheckBox;
            if (ck.Checked)
            {
                ck.Image = Properties.Resources.check_on;
            }
            else
            {
                ck.Image = Properties.Resources.check_off;
            }
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
            
        }

       

        
        private void DateTab_Click(object sender, EventArgs e)
        {
            DateTime datetime = DateTime.Now;
            string type = "Today";
            // All three tabs are reset to dark text. The background image, which draws the
            // highlighted tab, is then swapped and the clicked tab's text turned white.
            Today.ForeColor = Tomonth.ForeColor = Toweek.ForeColor = Color.FromArgb(54, 54, 54);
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

            Label checkDate = (Label)sender;
            if (checkDate.Equals(Today) || checkDate.Equals(Tomonth) || checkDate.Equals(Toweek))
            {
                // Begin is the start day of the chosen period at 00:00:00 and end is its end day
                // at 23:59:59; both days come from ReportBLL. Only the pickers change; no query
                // runs.
                date_b.Text = _reportBLL.GetTimeStartByType(type, datetime).ToString("yyyy-MM-dd") + " 00:00:00"; // 开始时间
                date_e.Text = _reportBLL.GetTimeEndByType(type, datetime).ToString("yyyy-MM-dd") + " 23:59:59";    // 结束时间
            }
        }

        private void Label_Click(object sender, EventArgs e)
        {
                // Both filter labels open the same product list dialog. Only the first selected
                // item is taken, and its id goes into the label's Tag, which Build sends as
                // id_sp_cap or id_shopsp.
                using (FrmShopspList frmShopspList = new FrmShopspList(null, false, false, true, true, false))
                {
                    if (frmShopspList.ShowDialog(this) == DialogResult.OK)
                    {
                        Tb_Shopsp_Query tb_Shopsp_Query = frmShopspList._listsptj2.FirstOrDefault();
                        if (sender.Equals(this.lbl_sp))
                        {
                            this.lbl_sp.Text = tb_Shopsp_Query.mc;
                            this.lbl_sp.Tag = tb_Shopsp_Query.id;

                        }
                        else if(sender.Equals(this.lbl_cap))
                        {
                            this.lbl_cap.Text = tb_Shopsp_Query.mc;
                            this.lbl_cap.Tag = tb_Shopsp_Query.id;

                        }
                    }
                }
        }
        private void Clean_Click(object sender, EventArgs e)
        {
            // Each clear button restores its label's translated placeholder and clears its Tag, so
            // the next Build sends an empty filter.
            if (sender.Equals(btn_cap_clear))
            {
                this.lbl_cap.Text = stringext.Tolang("选择兑换物");
                lbl_cap.Tag = null;
                return;
            }
            else if (sender.Equals(btn_sp_clear))
            {
                this.lbl_sp.Text = stringext.Tolang("选择兑换商品");
                lbl_sp.Tag = null;
                return;
            }

        }
    }
}
