/*
 * Queries stock per product one page at a time and shows it in a grid, with a pager, saved column
 * layout, export, print and an on-screen keyboard. Build collects the filter boxes into a
 * Hashtable, fetches one page through ReportBLL inside DoWorkAsync, maps the rows to SPKCModel and
 * hands them to Fill. A new search or page-size change also calls PageControls to rebuild the
 * pager, whose labels call Build again for other pages. The static paging fields are shared by
 * Build, PageControls and the pager handlers. Column moves and resizes pass through updatetitle
 * into _reportColDetails, which Load reads and FormClosing writes to a JSON file named after the
 * form's Text.
 */
using BLL;
using IBLL;
using Model;
using static Model.Enums;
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
using System.Timers;
using System.Windows.Forms;
using Utility;
using Utility.Common;

namespace UI
{
    public partial class FrmSpKc : FormBase
    {
        /// <summary>
        /// Static, so the paging state is shared by every instance of this form and outlives it;
        /// _pagetotal is the row count the server reports, _pagecount the number of pages,
        /// _pageindex the 0-based current page.
        /// </summary>
        private static int _pagetotal;
        private static int _pagecount;
        private static int _pageindex;
        /// <summary>
        /// Also static: a page size chosen in one opening of the form becomes the default for the
        /// next, because the constructor only sets 20 while it is still zero.
        /// </summary>
        private static int _pagesize;
        /// <summary>
        /// First data-authority entry for "authority_dj_jh", or null; when it is non-null with
        /// flag_delete "0", the dj and je columns are hidden in the grid and left out of the
        /// export.
        /// </summary>
        private Tb_Role_Dataauthority _role_Dataauthoritie;
        /// <summary>
        /// Set once a column is moved or resized; FormClosing saves the layout only when this is
        /// true.
        /// </summary>
        private bool isupdatelayout;
        private string _reportType = string.Empty;
        private string _reportType_last = string.Empty;
        /// <summary>
        /// Rows of the page now shown; export and print read this list, so they cover the current
        /// page rather than the whole result.
        /// </summary>
        private List<SPKCModel> _list8 = new List<SPKCModel>();//库存
        private ReportBLL _reportBLL = new ReportBLL();
        /// <summary>
        /// Saved column layout, one entry per column, keyed by form Name and column name and
        /// holding display index and width.
        /// </summary>
        private List<ReportColDetail> _reportColDetails = new List<ReportColDetail>();
        /// <summary>
        /// Property count of the bound model; the display-index handler ignores events while the
        /// grid has a different number of columns.
        /// </summary>
        private int _entityCount;//总共多少列
        /// <summary>
        /// Lock taken by the background tasks in updatetitle while they edit _reportColDetails.
        /// </summary>
        private object obj = new object();
        private FrmKeyboardNew frmKeyboard;
        /// <summary>
        /// Lets keyboard_Click go on to open a new keyboard after closing an open one, but only the
        /// first time that happens.
        /// </summary>
        private bool first = true;
        public FrmSpKc()
        {
            InitializeComponent();
            // Keeps a page size left by an earlier instance; only while it is still zero does it
            // start from 20.
            _pagesize = _pagesize == 0 ? 20 : _pagesize;
            // Grid data errors are dropped, so bad cell values do not raise the default error
            // dialog.
            dataGridView1.DataError += (_o, _e) =>
            {
                //忽略数据异常
            };
            // On each row paint the grid's last row is recoloured with a light green back colour
            // and a darker green text, so it stands apart from the other rows; with no rows this
            // handler is not raised.
            dataGridView1.RowPrePaint += (_o, _e) =>
            {
                dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E8FBF5");
                dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1EB498");
            };
        }
        private void FrmSpKc_Load(object sender, EventArgs e)
        {
            // Replaces the FullRowSelect set in the designer with single-cell selection.
            dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            //状态
            Dictionary<string, string> dic4 = new Dictionary<string, string>
            {
                { LangUtil.GetLanguageText("全部状态"),""},
                {LangUtil.GetLanguageText("正常"),"1"},
                {LangUtil.GetLanguageText("停用"),"2"}
            };
            // The values "", "1" and "2" are sent as flag_state by Build; the empty value asks for
            // every state.
            comboBox4.DataSource = new BindingSource(dic4, null);//添加状态选项
            comboBox4.DisplayMember = "Key";
            comboBox4.ValueMember = "Value";
            _role_Dataauthoritie = new GrantBLL().Dataauthority("authority_dj_jh").FirstOrDefault();
            // The pager gets the footer width minus the keyboard icon width, its left offset and a
            // 50-pixel gap; with the designer sizes that is 954 - 50 - 161 - 50 = 693.
            aspNetPager.Width = footer.Width - keyboard.Width - keyboard.Location.X - 50;
            // The layout file is found by the form's Text, the same name FormClosing writes and
            // xLabel2_Click deletes; a missing or empty result gives an empty layout.
            var _jsonPath1 = JsonUtil.Readjson_report("ReportLayout\\", this.Text + ".json");
            if (_jsonPath1 != null && _jsonPath1 != "")
            {
                _reportColDetails = JsonConvert.DeserializeObject<List<ReportColDetail>>(_jsonPath1);
            }
            else
            {
                _reportColDetails = new List<ReportColDetail>();
            }
            // The designer starts the box checked, so this change raises CheckedChanged, which
            // swaps in the unchecked image; the default search therefore includes products without
            // stock.
            ck_kc.Checked = false;
        }
        private void DataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            updatetitle(e);
        }
        private void DataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (_entityCount != dataGridView1.Columns.Count) return;
            updatetitle(e);
        }
        /// <summary>
        /// Records one column's name, display index and width in _reportColDetails on a background
        /// task, replacing any older entry for the same form Name and column, and marks the layout
        /// as changed so closing saves it. The lock keeps two quick column events from editing the
        /// list at the same time.
        /// </summary>
        private void updatetitle(DataGridViewColumnEventArgs e)
        {
            Task.Run(() =>
            {
                lock (obj)
                {
                    string prop = e.Column.Name;
                    int index = e.Column.DisplayIndex;
                    int width = e.Column.Width;
                    try
                    {
                        ReportColDetail model1 = new ReportColDetail { type = this.Name, titlevalue = prop, sort_id = index, width = width };
                        var model2 = _reportColDetails.FirstOrDefault(a => a.type == model1.type && a.titlevalue == model1.titlevalue);
                        if (model2 != null)
                        {
                            _reportColDetails.Remove(model2);
                        }
                        _reportColDetails.Add(model1);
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
        /// 根据单据量，分页的设计
        /// </summary>
        /// <param name="count"></param>
        private void PageControls(int count)
        {
            aspNetPager.RemoveControls();
            // If a control named "Previous" is still in the pager after RemoveControls, the method
            // returns and no new pager is built.
            if (aspNetPager.Controls.Find("Previous", false).FirstOrDefault() != null) return;
            // A rebuilt pager always starts on page one, matching the page 0 that Build asks for
            // on a new search.
            _pageindex = 0;
            aspNetPager.Padding = new Padding(0);
            //计数
            Label lblCount = new Label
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
            Label lblPrevious = new Label()
            {
                Margin = new Padding(5),
                BackColor = Color.Transparent,
                Image = Properties.Resources.pageup,
                ImageAlign = ContentAlignment.MiddleRight,
                Name = "Previous",
                Size = new Size(50, 60)
            };
            // Moves one page back and stops at the first page; the highlight moves to the new
            // page's label only if such a label is on show, then Build reloads while keeping the
            // pager.
            lblPrevious.MouseDown += (o, e) =>
            {
                if (_pageindex < 1)
                {
                    return;
                }
                _pageindex--;
                // Labels show 1-based numbers, so the label for the new index carries _pageindex +
                // 1.
                var pageindex = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_pageindex + 1).ToString());
                if (pageindex != null)
                {
                    //还原选中页码
                    var la = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    la.Image = Properties.Resources.pagenum;
                    la.ForeColor = Color.FromArgb(30, 180, 152);
                    //选中当前页码
                    pageindex.Image = Properties.Resources.pagenum_on;
                    pageindex.ForeColor = Color.White;
                }
                Build();
            };
            Label lblNext = new Label()
            {
                Margin = new Padding(5),
                BackColor = Color.Transparent,
                Image = Properties.Resources.pagedown,
                ImageAlign = ContentAlignment.MiddleLeft,
                Name = "Next",
                Size = new Size(50, 60)
            };
            // Ceiling division: 45 rows at 20 per page give (45 + 19) / 20 = 3 pages; 0 rows give
            // 0 pages.
            _pagecount = (_pagetotal + _pagesize - 1) / _pagesize;
            // Stops once _pageindex reaches the last page index, _pagecount - 1, and otherwise
            // works like Previous in the other direction.
            lblNext.MouseDown += (o, e) =>
            {
                if (_pageindex == _pagecount - 1)
                {
                    return;
                }
                _pageindex++;
                var pageindex = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_pageindex + 1).ToString());
                if (pageindex != null)
                {
                    //还原选中页码
                    var la = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    la.Image = Properties.Resources.pagenum;
                    la.ForeColor = Color.FromArgb(30, 180, 152);
                    //选中当前页码
                    pageindex.Image = Properties.Resources.pagenum_on;
                    pageindex.ForeColor = Color.White;
                }
                Build();
            };
            // The pager flows right to left, so the first control added sits furthest right:
            // adding Next, the numbers from high to low, Previous, the size box and the count
            // makes them read left to right as count, size box, Previous, 1..n, Next.
            aspNetPager.Controls.Add(lblNext);
            var pageCount = _pagecount;
            // No more than ten number labels are made.
            if (_pagecount > 10)
            {
                pageCount = 10;
            }
            for (int i = pageCount; i > 0; i--)
            {
                var pageNo = i;
                // With more than ten pages the tenth label shows the last page and the ninth an
                // ellipsis; 25 pages show 1 to 8, "...", 25, and pages 9 to 24 are reached only
                // with Previous and Next, which then leave the highlight where it was.
                if (_pagecount > 10)
                {
                    if (_pagecount > pageCount && pageNo == pageCount)
                    {
                        pageNo = _pagecount;
                    }
                    else if (pageNo + 1 == pageCount)
                    {
                        pageNo = 0;
                    }
                }
                Label pageNum = new Label()
                {
                    Margin = new Padding(5),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(30, 180, 152),
                    Image = Properties.Resources.pagenum,
                    Size = new Size(40, 60),
                    Text = pageNo == 0 ? "..." : pageNo.ToString(),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                // Page 1 starts highlighted; the pager handlers later find the highlighted label
                // by its white text.
                if (i == 1)
                {
                    pageNum.Image = Properties.Resources.pagenum_on;
                    pageNum.ForeColor = Color.White;
                }
                // The ellipsis label does nothing; any other label sets the 0-based index from its
                // number and reloads without rebuilding the pager.
                pageNum.MouseDown += (o, e) =>
                {
                    if (pageNum.Text == "...")
                    {
                        return;
                    }
                    _pageindex = Convert.ToInt32(pageNum.Text) - 1;
                    var pageindex = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == pageNum.Text);
                    if (pageindex != null)
                    {
                        //还原选中页码
                        var la = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                        la.Image = Properties.Resources.pagenum;
                        la.ForeColor = Color.FromArgb(30, 180, 152);
                        //选中当前页码
                        pageindex.Image = Properties.Resources.pagenum_on;
                        pageindex.ForeColor = Color.White;
                    }
                    Build();
                };
                aspNetPager.Controls.Add(pageNum);
            }
            aspNetPager.Controls.Add(lblPrevious);
            //每页记录条数
            Panel pl7 = new Panel
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Size = new Size(90, 60),
                BackgroundImage = Properties.Resources.rep_combox,
                BackgroundImageLayout = ImageLayout.Center
            };
            Dictionary<string, string> rec = new Dictionary<string, string>
            {
                {"20"+LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"),"20" },
                {"50"+LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"),"50"},
                {"100"+LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"),"100"},
                {"200"+LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"),"200"},
                {"500"+LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"),"500"}
            };
            ComboBox comboSize = new ComboBox
            {
                Location = new Point(1, 16),
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                DropDownStyle = ComboBoxStyle.DropDownList,
                FlatStyle = FlatStyle.Flat,
                Name = "PageSize",
                Size = new Size(pl7.Width - 2, 20)
            };
            comboSize.DataSource = new BindingSource(rec, null);//添加记录条数选项
            comboSize.DisplayMember = "Key";
            comboSize.ValueMember = "Value";
            comboSize.SelectionChangeCommitted += new EventHandler(Comsize_SelectionChangeCommitted);
            pl7.Controls.Add(comboSize);
            aspNetPager.Controls.Add(pl7);
            aspNetPager.Controls.Add(lblCount);
            //绑定默认数据
            comboSize.SelectedValue = _pagesize.ToString();

        }
        private void Comsize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            if (combo != null)
            {
                // A value that does not parse leaves 0, which falls back to 20.
                int.TryParse(combo.SelectedValue + "", out _pagesize);
                if (_pagesize == 0) _pagesize = 20;
                // The rows reload with the new page size from the first page, and the page
                // buttons are rebuilt because Build is called with true.
                Build(true);
            }
        }
        /// <summary>
        /// Each grey label lies over its text box as a placeholder, and clicking it focuses that
        /// box; the category label is wired to txt_spfl_Click instead.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lbl_barcode))
            {
                txt_barcode.Focus();
            }
            else if (sender.Equals(lbl_mc))
            {
                txt_mc.Focus();
            }
            else if (sender.Equals(lbl_bm))
            {
                txt_bm.Focus();
            }
            else if (sender.Equals(lbl_zjm))
            {
                txt_zjm.Focus();
            }
        }
        /// <summary>
        /// Shows a box's placeholder only while the box is empty.
        /// </summary>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txt_barcode))
            {
                lbl_barcode.Visible = txt_barcode.Text.Length <1;
            }
            else if (sender.Equals(txt_mc))
            {
                lbl_mc.Visible = txt_mc.Text.Length < 1;
            }
            else if (sender.Equals(txt_bm))
            {
                lbl_bm.Visible = txt_bm.Text.Length < 1;
            }
            else if (sender.Equals(txt_zjm))
            {
                lbl_zjm.Visible = txt_zjm.Text.Length < 1;
            }
            else if (sender.Equals(txt_spfl))
            {
                lbl_spfl.Visible = txt_spfl.Text.Length < 1;
            }
        }
        /// <summary>
        /// Clearing the text raises TextChanged, which shows the placeholder again; the category
        /// box has no clear button, so its Tag keeps the chosen ids.
        /// </summary>
        private void Clean_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchClean3))
            {
                txt_barcode.Text = string.Empty;
            }
            else if (sender.Equals(searchClean5))
            {
                txt_mc.Text = string.Empty;
            }
            else if (sender.Equals(btn_bm_clear))
            {
                txt_bm.Text = string.Empty;
            }
            else if (sender.Equals(btn_zjm_clear))
            {
                txt_zjm.Text = string.Empty;
            }
        }
        /// <summary>
        /// 按下确定键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter anywhere on the form starts a new search, and the key is still passed on to
            // the base handling.
            if (keyData == Keys.Enter)
            {
                btnSearch_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            Build(true);
        }
        /// <summary>
        /// b is true only for a new search or a new page size, which also rebuilds the pager. Paging
        /// calls pass false and keep the pager as it is.
        /// </summary>
        private void Build(bool b = false)
        {
            // Category ids come from the Tag set by txt_spfl_Click; with none chosen the filter is
            // "".
            string ids = txt_spfl.Tag == null ? "" : txt_spfl.Tag.ToString();
            Tb_Shopsp _shopsp = null;
            SearchGoodsBLL _search = new SearchGoodsBLL();
            // A barcode filter must resolve to exactly one product; a failed search, no match or
            // several matches show a message and stop before any stock query.
            if (txt_barcode.Text != "")
            {
                //搜索
                BaseResult br = _search.Search(txt_barcode.Text, false, true, false, false);
                if (br.Success)
                {
                    var list = br.Data as List<Tb_Shopsp>;
                    if (list != null && list.Count() == 1)
                    {
                        _shopsp = list[0];
                    }
                }
                if (_shopsp == null)
                {
                    using (Messages messages = new Messages("条码不存在"))
                    {
                        messages.ShowDialog(this);
                    }
                    return;
                }
            }
            // page is the 0-based _pageindex. A new search asks for page 0, and
            // PageControls resets _pageindex to 0 after the results come back.
            Hashtable ht8 = new Hashtable
            {
                { "id_spfl",ids},
                { "bm",txt_bm.Text},
                { "onlykc",ck_kc.Checked?"1":"0"},
                { "mc_sp",txt_mc.Text},
                { "zjm",txt_zjm.Text},
                { "flag_state",comboBox4.SelectedValue},
                { "page",b ? 0 : _pageindex},
                { "pageSize",_pagesize}
            };
            // The matched product's id_kcsp is sent as id_sp; without a barcode the empty string
            // is sent.
            if (_shopsp != null)
                ht8.Add("id_sp", _shopsp.id_kcsp);
            else
                ht8.Add("id_sp", "");
            // The first delegate fetches the page and the second handles the result, doing nothing
            // when the fetch failed.
            this.DoWorkAsync(br =>
            {
                br = new ReportBLL().GeSPKC(ht8);
                return br;
            }, br =>
            {
                if (!br.Success) return;
                SPKC model1 = JsonConvert.DeserializeObject<SPKC>((br.Data).ToString());
                // xh is incremented inside the deferred Select, which ToList runs once, so rows
                // are numbered 1..n within each page and numbering restarts at 1 on every page.
                int xh = 1;
                IEnumerable<SPKCModel> entities = model1.rList.Select(a => new SPKCModel()
                {
                    xh = xh++,
                    mc = a.mc_sp,
                    mc_spfl = a.mc_spfl,
                    barcode = a.barcode,
                    dw = a.dw,
                    bm = a.bm,
                    gg = a.gg,
                    sl_kc = (a.sl_qm).Digit(_sl_digit).ToString(),
                    dj = (a.dj_cb).Digit(_dj_digit).ToString(),
                    je = (a.je_cb).Digit(_je_digit).ToString(),
                    color = a.color,
                    size = a.size
                });
                // outstr carries the total row count that PageControls uses to count pages.
                _pagetotal = model1.outstr;
                List<SPKCModel> list = entities.ToList();
                _list8 = list;
                // The column handlers are detached while Fill applies widths and order from the
                // saved layout, so those changes are not recorded as user edits; removing a
                // handler that was never added has no effect, which covers the first load.
                dataGridView1.ColumnDisplayIndexChanged -= DataGridView1_ColumnDisplayIndexChanged;
                dataGridView1.ColumnWidthChanged -= DataGridView1_ColumnWidthChanged;
                Fill(list);
                dataGridView1.ColumnDisplayIndexChanged += DataGridView1_ColumnDisplayIndexChanged;
                dataGridView1.ColumnWidthChanged += DataGridView1_ColumnWidthChanged;
                // Only a new search or a page-size change rebuilds the pager; paging keeps it.
                if (br.Success && b)
                {
                    PageControls(_pagetotal);
                }
            });
        }
        private void Fill<T>(List<T> list)
        {
            bool fill = true;
            if (dataGridView1.Columns.Count > 0)
            {
                fill = false;
            }
            dataGridView1.DataSource = new BindingList<T>(list);
            if (!fill) return;
            var propArr = typeof(T).GetProperties();
            if (propArr == null) return;
            // Set before the columns are configured, so the display-index handler accepts events
            // once all columns exist.
            _entityCount = propArr.Length;
            foreach (var prop in propArr)
            {
                object[] attributes = prop.GetCustomAttributes(false);
                // Properties with attributes take width, translated header and alignment from
                // them; properties without any are hidden.
                if (attributes != null && attributes.Length > 0)
                {
                    foreach (PropertyAttribute pa in attributes)
                    {
                        dataGridView1.Columns[prop.Name].Width = pa.Width;
                        dataGridView1.Columns[prop.Name].HeaderCell.Value = LangUtil.GetLanguageText(pa.Name);
                        dataGridView1.Columns[prop.Name].DefaultCellStyle.Alignment = pa.Alignment;
                        if (prop.Name == "je" || prop.Name == "dj")
                        {
                            if (_role_Dataauthoritie != null && _role_Dataauthoritie.flag_delete == "0")
                            {
                                dataGridView1.Columns[prop.Name].Visible = false;
                            }
                        }
                    }
                }
                else
                {
                    dataGridView1.Columns[prop.Name].Visible = false;
                }
                // The color and size columns stay visible only when the user's flag_industry is
                // 90.
                if (LogonModel.user.flag_industry != 90)
                {
                    if (prop.Name == "color" || prop.Name == "size")
                    {
                        dataGridView1.Columns[prop.Name].Visible = false;
                    }
                }
            }
            // Saved widths and positions are applied from the highest sort_id down; setting one
            // column's DisplayIndex shifts others, so the order of these assignments shapes the
            // final arrangement, and entries naming columns the grid lacks are skipped.
            if (_reportColDetails != null && _reportColDetails.Count > 0)
            {
                var _sort = _reportColDetails.OrderByDescending(a => a.sort_id);
                foreach (var item in _sort)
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
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            BmFunction bmf = BmFunction.Report_Agent_Export;
            GrantBLL _grantBLL = new GrantBLL();
            // A successful IsGrant result is the case that stops the export here: its first
            // message, or the default text when that is empty or missing, is shown and nothing is
            // written.
            BaseResult br = _grantBLL.IsGrant(bmf);
            if (br.Success)
            {
                using (Messages messages = new Messages(br.Message.FirstOrDefault() == null || br.Message.FirstOrDefault() == "" ? "您没有导出资料的权限" : br.Message.FirstOrDefault(), false))
                {
                    messages.ShowDialog();
                }
                return;
            }
            string title = "商品库存报表";
            // Exports the rows in _list8, the current page, rather than the grid contents.
            ExportExcelNPOI(_list8, title);
        }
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
                StreamWriter sw = new StreamWriter(myStream, Encoding.GetEncoding(0));
                string str = "";
                try
                {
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
                    for (int j = 0; j < myGrid.Rows.Count; j++)
                    {
                        string tempStr = "";
                        if (j == myGrid.Rows.Count - 1 && myGrid.Columns.Count > 0)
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
                                tempStr += (myGrid.Rows[j].Cells[k].Value == null ? ("".ToString()) : (myGrid.Rows[j].Cells[k].Value));
                            }
                        }
                        sw.WriteLine(tempStr);
                    }
                    sw.Close(); myStream.Close();
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
                finally
                {
                    sw.Close(); myStream.Close();
                }
                new Messages("导出成功！", false).ShowDialog();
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
                new Messages("导出成功！", false).ShowDialog();
            }
        }
        /// <summary>
        /// Builds a property-name to header-text map from the model's attributes, leaving out dj
        /// and je when the data authority hides them, then passes it with the rows to
        /// ExcelHelperForCs for the chosen .xls file; cancelling the dialog writes nothing.
        /// </summary>
        private void ExportExcelNPOI<T>(List<T> data, string title = "")
            where T : class
        {
            Dictionary<string, string> dr = new Dictionary<string, string>();
            var propArr = typeof(T).GetProperties();
            if (propArr == null) return;
            foreach (var prop in propArr)
            {
                object[] attributes = prop.GetCustomAttributes(false);
                if (attributes != null && attributes.Length > 0)
                {
                    foreach (PropertyAttribute pa in attributes)
                    {
                        if (prop.Name == "je" || prop.Name == "dj")
                        {
                            if (_role_Dataauthoritie != null && _role_Dataauthoritie.flag_delete == "0")
                            {
                                continue;
                            }
                        }
                        dr.Add(prop.Name, pa.Name);
                        // Also writes the untranslated attribute name into the grid header,
                        // replacing the translated text Fill set.
                        dataGridView1.Columns[prop.Name].HeaderCell.Value = pa.Name;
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
                ExcelHelperForCs.ExportToExcel(data, dr.ToList(), title, sfd.FileName);
                new Messages("导出成功！", false).ShowDialog();
            }
        }
        /// <summary>
        /// Toggles the on-screen keyboard: an open keyboard is closed and the method returns,
        /// except the first time one is found open, when it goes on to open a new one. With none
        /// open, a new keyboard is centred over the form, aligned with its bottom edge, kept on
        /// top, and focus returns to this form.
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (Form item in Application.OpenForms)
            {
                if (item is FrmKeyboardNew)
                {
                    item.Close();
                    if (!first)
                    {
                        return;
                    }
                    else
                    {
                        first = false;
                        break;
                    }
                }
            }
            frmKeyboard = new FrmKeyboardNew() { StartPosition = FormStartPosition.Manual };
            // Centring example: a 954-wide form at X 100 and an 800-wide keyboard give left = (954
            // - 800) / 2 + 100 = 177.
            int left = (this.Width - frmKeyboard.Width) / 2 + Location.X;
            int bottom = Height - frmKeyboard.Height + Location.Y;
            frmKeyboard.Location = new Point(left, bottom);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            this.TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }
        private void xLabel1_Click(object sender, EventArgs e)//保存
        {
            Task.Run(() =>
            {
                List<ReportColDetail> _reportDetailModels = new List<ReportColDetail>();
                try
                {
                    foreach (DataGridViewColumn dataGridViewColumn in dataGridView1.Columns)
                    {
                        string prop = dataGridViewColumn.Name;
                        int index = dataGridViewColumn.DisplayIndex;
                        int width = dataGridViewColumn.Width;
                        ReportColDetail model = new ReportColDetail { type = this.Name, titlevalue = prop, sort_id = index, width = width };
                        _reportDetailModels.Add(model);
                    }
                    this._reportColDetails = _reportDetailModels;
                    new Messages("保存成功！", false).ShowDialog();
                }
                catch (Exception ex)
                {
                    Log.Info(ex.Message);
                }
            });
        }
        /// <summary>
        /// Deletes the saved layout file and resets columns to the attribute widths, untranslated
        /// headers and alignment, numbering display positions in property order over attributed
        /// properties only; with no columns yet it stops after clearing the list. Build has already
        /// attached the column handlers by then, so these changes are recorded again and closing
        /// saves this default layout.
        /// </summary>
        private void xLabel2_Click(object sender, EventArgs e)//还原此页布局
        {
            string _jsonPath = AppDomain.CurrentDomain.BaseDirectory + "\\ReportLayout\\" + this.Text + ".json";
            if (System.IO.File.Exists(_jsonPath))
            {
                System.IO.File.Delete(_jsonPath);
            }
            _reportColDetails = new List<ReportColDetail>();
            var propArr = typeof(SPKCModel).GetProperties();
            if (propArr == null || dataGridView1.Columns.Count == 0) return;
            int index = 0;
            _entityCount = propArr.Length;
            foreach (var prop in propArr)
            {
                object[] attributes = prop.GetCustomAttributes(false);
                if (attributes != null && attributes.Length > 0)
                {
                    foreach (PropertyAttribute pa in attributes)
                    {
                        dataGridView1.Columns[prop.Name].Width = pa.Width;
                        dataGridView1.Columns[prop.Name].DisplayIndex = index;
                        dataGridView1.Columns[prop.Name].HeaderCell.Value = pa.Name;
                        dataGridView1.Columns[prop.Name].DefaultCellStyle.Alignment = pa.Alignment;
                        index++;
                        if (prop.Name == "je" || prop.Name == "dj")
                        {
                            if (_role_Dataauthoritie != null && _role_Dataauthoritie.flag_delete == "0")
                            {
                                dataGridView1.Columns[prop.Name].Visible = false;
                            }
                        }
                    }
                }
                else
                {
                    dataGridView1.Columns[prop.Name].Visible = false;
                }
            }
        }
        //退出时保存最有布局
        private void FrmSpKc_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nothing is written unless a layout exists and the user changed it.
            if (this._reportColDetails == null || _reportColDetails.Count() <= 0 || !isupdatelayout)
            {
                return;
            }
            List<ReportColDetail> _reportDetailModels = new List<ReportColDetail>();
            try
            {
                // Saves every column's current display index and width, not only the edited ones,
                // to the same file Load reads; a failure is logged and the form still closes.
                foreach (DataGridViewColumn dataGridViewColumn in dataGridView1.Columns)
                {
                    string prop = dataGridViewColumn.Name;
                    int index = dataGridViewColumn.DisplayIndex;
                    int width = dataGridViewColumn.Width;
                    ReportColDetail model = new ReportColDetail { type = this.Name, titlevalue = prop, sort_id = index, width = width };
                    _reportDetailModels.Add(model);
                }
                this._reportColDetails = _reportDetailModels;
                var _Json = JsonConvert.SerializeObject(_reportColDetails, "");
                JsonUtil.Writejson("ReportLayout\\", this.Text + ".json", _Json);
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }
        /// <summary>
        /// The checkbox draws as a button, so its tick is this image, swapped to follow the checked
        /// state.
        /// </summary>
        private void ck_base_tj_scale_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ck = (sender as CheckBox);
            if (ck.Checked)
            {
                ck.Image = Properties.Resources.check_on;
            }
            else
            {
                ck.Image = Properties.Resources.check_off;
            }
        }
        /// <summary>
        /// Copies the current page rows into the print model, turning null quantity, price and
        /// amount strings into empty text, and opens the template picker modally with them.
        /// </summary>
        private void btn_print_Click(object sender, EventArgs e)
        {
            using (FrmPrintReportTemplateSelect frmPrintReportTemplateSelect = new FrmPrintReportTemplateSelect(FlagBill.商品库存报表))
            {
                List<SPKCModelAR> SPKCModelARs = new List<SPKCModelAR>();
                int index = 0;
                foreach (var item in _list8)
                {
                    index++;
                    SPKCModelARs.Add(new SPKCModelAR()
                    {
                        序号 = item.xh + "",
                        单位 = item.dw,
                        商品名称 = item.mc,
                        库存数量 = item.sl_kc ?? "",
                        成本单价 = item.dj ?? "",
                        成本金额 = item.je ?? "",
                        条码 = item.barcode,
                        类别 = item.mc_spfl,
                        编码 = item.bm,
                        规格 = item.gg
                    });
                }
                frmPrintReportTemplateSelect._data = SPKCModelARs;
                frmPrintReportTemplateSelect.ShowDialog(this);
            }
        }
        /// <summary>
        /// Opens the category picker; its callback puts the names in the read-only box, which hides
        /// the placeholder through TextChanged, and the ids in Tag, which Build sends as id_spfl.
        /// </summary>
        private void txt_spfl_Click(object sender, EventArgs e)
        {
            using (var db = new FrmSelectSpfl())
            {
                db.TransfEvent += (string ids, string mcs) =>
                {
                    this.txt_spfl.Text = mcs;
                    this.txt_spfl.Tag = ids;
                };
                db.ShowDialog(this);
            }
        }
    }
}
