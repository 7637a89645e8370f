/*
 * Runs a paged report query from the filter header, binds the returned rows to the grid, and
 * builds the pager in the footer. Load reads any saved column layout and sets the date range to
 * today. A search or page-size change calls Build(true), which resets to page 1 and rebuilds the
 * pager; page clicks call Build() and keep it. Fill creates and configures the columns on the
 * first bind, and column move and resize events then record layout changes that FormClosing writes
 * back to the same JSON file. The paging fields are static, so every instance of the form shares
 * them.
 */
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using BLL;
using Utility;
using UI.Properties;
using Utility.Common;
using static Model.Enums;

namespace UI
{
    public partial class FrmML : UI.FormBase
    {
        /// <summary>
        /// Total record count reported by the last successful query (spMl.outstr). PageControls
        /// shows it and derives the page count from it.
        /// </summary>
        private static int _pagetotal;
        /// <summary>
        /// Page count as computed in PageControls by ceiling division: 45 rows at 20 per page give
        /// (45 + 19) / 20 = 3.
        /// </summary>
        private static int _pagecount;
        /// <summary>
        /// Zero-based page index sent to the service as "page". The pager label N maps to index N -
        /// 1.
        /// </summary>
        private static int _pageindex;
        /// <summary>
        /// Rows per page. Because the field is static, a size chosen in one instance is kept when
        /// the form is opened again.
        /// </summary>
        private static int _pagesize;
        /// <summary>
        /// Data-authority records loaded on Load, or null when none exists. A record whose
        /// flag_delete is "0" hides the je_jh column (first field) or the je_ml, mll and mll_show
        /// columns (second field). A null record hides nothing.
        /// </summary>
        private Tb_Role_Dataauthority _role_Dataauthoritie_jh;
        private Tb_Role_Dataauthority _role_Dataauthoritie_ml;
        /// <summary>
        /// Set when a recorded column move or resize happens. FormClosing writes the layout file
        /// only when this is true.
        /// </summary>
        private bool isupdatelayout;
        /// <summary>
        /// Number of public properties on the row type, set when columns are first configured. It
        /// lets DataGridView1_ColumnDisplayIndexChanged ignore reorder events until the grid has
        /// one column per property.
        /// </summary>
        private int _entityCount;
        private string _reportType = string.Empty;
        private string _reportType_last = string.Empty;
        /// <summary>
        /// Rows of the page currently shown, including any totals row. Export and print read this
        /// list, so they cover only the current page.
        /// </summary>
        private List<SpMlModel> _list8 = new List<SpMlModel>();
        ReportBLL _reportBLL = new ReportBLL();
        /// <summary>
        /// Saved per-column layout entries (column name, display index, width). They are loaded
        /// from JSON, updated by the column events, and applied by Fill on the first bind.
        /// </summary>
        private List<ReportColDetail> _reportColDetails = new List<ReportColDetail>();
        /// <summary>
        /// Lock that serialises the background tasks started by updatetitle, since each of them
        /// modifies _reportColDetails.
        /// </summary>
        private object obj = new object();
        /// <summary>
        /// Decides whether keyboard_Click, on finding an open keyboard form, only closes it or also
        /// opens a fresh one. See that method.
        /// </summary>
        private bool first = true;
        public FrmML()
        {
            InitializeComponent();
            // Keeps a static size left by an earlier instance; the first instance starts with 20.
            _pagesize = _pagesize == 0 ? 20 : _pagesize;
            // An empty DataError handler stops the grid from showing its default error dialog when
            // a cell value cannot be formatted or parsed.
            this.dataGridView1.DataError += (_o, _e) => { };
            // Each row paint recolours the grid's last row, not the row being painted, so the
            // final row always carries the highlight background and text colours.
            dataGridView1.RowPrePaint += (_o, _e) =>
            {
                this.dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#E8FBF5");
                this.dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#1EB498");
            };

        }


        private void FrmML_Load(object sender, EventArgs e)
        {

            // Replaces the designer's full-row selection with single-cell selection.
            dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;

            // Each key yields its first matching authority record, or null, which Fill and
            // xLabel2_Click treat as unrestricted.
            _role_Dataauthoritie_jh = new GrantBLL().Dataauthority("authority_dj_jh").FirstOrDefault();
            _role_Dataauthoritie_ml = new GrantBLL().Dataauthority("authority_ml").FirstOrDefault();


            // With the designer sizes this is 954 - 50 - 161 - 50 = 693 pixels.
            aspNetPager.Width = footer.Width - keyboard.Width - keyboard.Location.X - 50;

            // The file name is the form's Text plus ".json", the same name that FormClosing writes
            // and xLabel2_Click deletes.
            var _reportColStr = JsonUtil.Readjson_report("ReportLayout\\", this.Text + ".json");

            // A missing or empty file gives an empty layout, so Fill keeps the widths and order
            // taken from the property attributes.
            if (_reportColStr != null && _reportColStr != "")
            {

                _reportColDetails = JsonConvert.DeserializeObject<List<ReportColDetail>>(_reportColStr);
            }
            else
            {
                _reportColDetails = new List<ReportColDetail>();
            }
            // Simulates a click on the "today" tab to fill the date pickers. No query runs here,
            // so the grid stays empty until the first search.
            DateTab_Click(Today, null);
        }


        /// <summary>
        /// Any width change made after Fill is recorded for saving.
        /// </summary>
        private void DataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            updatetitle(e);
        }
        private void DataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Before the first Fill, _entityCount is 0, so reorder events are ignored while the
            // column count differs from the property count.
            if (_entityCount != dataGridView1.Columns.Count)
            {
                return;
            }

            updatetitle(e);
        }
        /// <summary>
        /// Reads the column's name, display index and width on a background task, under the lock.
        /// It removes the first entry with the same form Name and column name, appends the new one,
        /// and marks the layout as changed. Exceptions are only logged.
        /// </summary>
        private void updatetitle(DataGridViewColumnEventArgs e)
        {

            Task.Run(() =>
            {
                lock (obj)
                {
                    var columnName = e.Column.Name;
                    var displayindex = e.Column.DisplayIndex;
                    var width = e.Column.Width;
                    try
                    {
                        var item = new ReportColDetail()
                        {
                            type = this.Name,
                            titlevalue = columnName,
                            sort_id = displayindex,
                            width = width
                        };

                        var q = _reportColDetails.FirstOrDefault(a => a.type == item.type && a.titlevalue == item.titlevalue);
                        if (q != null)
                        {
                            _reportColDetails.Remove(q);
                        }
                        _reportColDetails.Add(item);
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
        /// Rebuilds the pager inside a right-to-left flow panel, so controls added earlier appear
        /// further right. Added as Next, page labels from highest to 1, Previous, size box, total,
        /// they read left to right as total, size box, Previous, 1…N, Next.
        /// </summary>
        private void PageControls(int count)
        {
            aspNetPager.RemoveControls();
            // If a control named Previous is still present after clearing, the existing pager is
            // kept and nothing is rebuilt.
            if (aspNetPager.Controls.Find("Previous", false).FirstOrDefault() != null)
                return;
            // A new pager always starts on the first page, which the highlighted label "1"
            // reflects.
            _pageindex = 0;
            aspNetPager.Padding = new Padding(0);
            Label lbTotal = new Label()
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
            Label lbPrevious = new Label()
            {
                Margin = new Padding(5, 5, 5, 5),
                BackColor = Color.Transparent,
                Image = Resources.pageup,
                ImageAlign = ContentAlignment.MiddleRight,
                Name = "Previous",
                Size = new Size(50, 60),

            };
            // Previous does nothing on the first page. Otherwise it moves back one page, moves the
            // highlight to that page's label if one is shown, and reloads without rebuilding the
            // pager. The current label is the only one with white text.
            lbPrevious.MouseDown += (object o, MouseEventArgs e) =>
            {
                if (_pageindex < 1) return;
                _pageindex--;

                Label next_page = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_pageindex + 1).ToString());
                if (next_page != null)
                {
                    Label current_page = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    current_page.Image = Resources.pagenum;
                    current_page.ForeColor = Color.FromArgb(30, 180, 152);
                    next_page.Image = Resources.pagenum_on;
                    next_page.ForeColor = Color.White;
                }


                Build();
            };
            Label lbNext = new Label()
            {
                Margin = new Padding(5, 5, 5, 5),
                BackColor = Color.Transparent,
                Image = Resources.pagedown,
                ImageAlign = ContentAlignment.MiddleLeft,
                Name = "Next",
                Size = new Size(50, 60)
            };
            //计算总页数
            _pagecount = (_pagetotal + _pagesize - 1) / _pagesize;
            // Next stops at index _pagecount - 1. If the new page has no label (for example page 9
            // when only 1–8, "…" and 25 are shown), the highlight stays where it was.
            lbNext.MouseDown += (object o, MouseEventArgs e) =>
            {
                if (_pageindex == _pagecount - 1) return;
                _pageindex++;

                Label next_page = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_pageindex + 1).ToString());
                if (next_page != null)
                {
                    Label current_page = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    current_page.Image = Resources.pagenum;
                    current_page.ForeColor = Color.FromArgb(30, 180, 152);
                    next_page.Image = Resources.pagenum_on;
                    next_page.ForeColor = Color.White;
                }

                Build();
            };
            aspNetPager.Controls.Add(lbNext);
            // At most ten labels are shown. With more pages, the tenth becomes the last page
            // number and the ninth becomes "…".
            int end = _pagecount;
            if (_pagecount > 10)
            {
                end = 10;
            }
            // The loop counts down so that, in the right-to-left panel, labels read 1, 2, 3 from
            // left to right. With 25 pages, i = 10 shows 25, i = 9 shows "…", and i = 8 down to 1
            // show 8…1.
            for (int i = end; i > 0; i--)
            {
                int num = i;
                if (_pagecount > 10)
                {
                    if (_pagecount > end && num == end)
                    {
                        num = _pagecount;
                    }
                    else if (num + 1 == end)
                    {
                        num = 0;
                    }
                }
                Label pageNum = new Label()
                {
                    Margin = new Padding(5, 5, 5, 5),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(30, 180, 152),
                    Image = Resources.pagenum,
                    Size = new Size(40, 60),
                    Text = num == 0 ? "..." : num.ToString(),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                // Page 1 starts highlighted because the page index was just reset to 0.
                if (i == 1)
                {
                    pageNum.Image = Resources.pagenum_on;
                    pageNum.ForeColor = Color.White;
                }

                // Clicking "…" is ignored. Any other label sets the page index from its text
                // (label "25" gives index 24), moves the highlight and reloads the rows.
                pageNum.MouseDown += (object o, MouseEventArgs e) =>
                {
                    if (pageNum.Text == "...")
                        return;
                    _pageindex = Convert.ToInt32(pageNum.Text) - 1;
                    Label next_page = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == pageNum.Text);
                    if (next_page != null)
                    {
                        Label current_page = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                        current_page.Image = Resources.pagenum;
                        current_page.ForeColor = Color.FromArgb(30, 180, 152);
                        next_page.Image = Resources.pagenum_on;
                        next_page.ForeColor = Color.White;
                    }

                    Build();
                };
                aspNetPager.Controls.Add(pageNum);

            }

            aspNetPager.Controls.Add(lbPrevious);
            Panel panelSize = new Panel()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Size = new Size(90, 60),
                BackgroundImage = Resources.rep_combox,
                BackgroundImageLayout = ImageLayout.Center
            };
            // Keys are the displayed texts, built with localized unit words; values are the size
            // strings that Comsize_SelectionChangeCommitted parses.
            Dictionary<string, string> comboBoxItem = new Dictionary<string, string>()
            {
                { "20"+LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"),"20"},
                { "50"+ LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"),"50"},
                { "100"+ LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"),"100"},
                { "200"+ LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"),"200"},
                { "500"+ LangUtil.GetLanguageText("条")+"/"+LangUtil.GetLanguageText("页"),"500"},
            };

            ComboBox combox = new ComboBox()
            {
                Location = new Point(1, 16),
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                DropDownStyle = ComboBoxStyle.DropDownList,
                FlatStyle = FlatStyle.Flat,
                Name = "PageSize",
                Size = new Size(panelSize.Width - 2, 20)
            };
            // Binding a dictionary yields key/value pairs, which is why DisplayMember is "Key" and
            // ValueMember is "Value".
            combox.DataSource = new BindingSource(comboBoxItem, null);
            combox.DisplayMember = "Key";
            combox.ValueMember = "Value";
            // SelectionChangeCommitted fires only on a user choice, so setting SelectedValue below
            // to show the current size does not trigger a reload.
            combox.SelectionChangeCommitted += new EventHandler(Comsize_SelectionChangeCommitted);

            panelSize.Controls.Add(combox);

            aspNetPager.Controls.Add(panelSize);
            aspNetPager.Controls.Add(lbTotal);
            // Set after the box is added so the list shows the size currently in use.
            combox.SelectedValue = _pagesize.ToString();
        }

        void Comsize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox combox = sender as ComboBox;
            if (combox != null)
            {
                // TryParse leaves 0 on failure, which the next check turns back into the default
                // of 20.
                int.TryParse(combox.SelectedValue + "", out _pagesize);
                if (_pagesize == 0)
                {
                    _pagesize = 20;
                }
                // Reloads from the first page with the new size and rebuilds the pager.
                Build(true);
            }
        }


        //绑定回车
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter anywhere on the form runs a search. The key is still passed to base processing
            // afterwards.
            if (keyData == Keys.Return)
            {
                btnSearch_Click(null, null);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }


        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A search or a page size change rebuilds the pager and resets to page 1. Paging
            // clicks call Build() and keep the existing pager.
            Build(true);
        }

        /// <summary>
        /// Reads all filters, validates a barcode when one is given, queries one page, and binds
        /// it. When b is true it also starts from page 0 and rebuilds the pager after a successful
        /// load.
        /// </summary>
        private void Build(bool b = false)
        {
            // The picker text is parsed and written back in a fixed pattern. The pickers already
            // use this format, as set by DateTab_Click.
            var StrTime = Convert.ToDateTime(date_b.Text).ToString("yyyy-MM-dd HH:mm:ss");
            var EndTime = Convert.ToDateTime(date_e.Text).ToString("yyyy-MM-dd HH:mm:ss");
            // The Tag holds the comma-separated ids, including descendants, set by lbl_spfl_Click.
            // It is empty when no category is chosen.
            string id_spfl = txt_spfl.Tag == null ? "" : txt_spfl.Tag.ToString();
            Tb_Shopsp tb = null;
            // A non-empty barcode must match exactly one product. Zero or several matches show a
            // message and stop before any query. The match itself is only a check; the query sends
            // the raw barcode text.
            if(txt_barcode.Text != "")
            {
                BaseResult result_search = new SearchGoodsBLL().Search(txt_barcode.Text, false, true, false, false);
                if (result_search.Success)
                {
                    var q = result_search.Data as List<Tb_Shopsp>;
                    if(q != null && q.Count() == 1)
                    {
                        tb = q[0];
                    }
                }
                if(tb == null)
                {
                    using (var frm = new Messages("条码不存在", true))
                    {
                        frm.ShowDialog(this);
                    }
                    return;
                }
                
            }
            // The reset happens before the query table is built, so "page" carries 0 on a new
            // search.
            if (b)
            {
                _pageindex = 0;
            }
            var ht8 = new System.Collections.Hashtable()
            {
                {"dateb",StrTime},
                {"datee",EndTime},
                {"id_spfl",id_spfl},
                {"page",_pageindex},
                {"pageSize",_pagesize},
                {"barcode", txt_barcode.Text},
                {"bm",txt_bm.Text},
                {"mc_sp",txt_mc.Text }

            };
            // The first delegate calls the report service with the table; the second receives its
            // result.
            AsyncExtension.DoWorkAsync(this, (br) =>
            {
                br = new ReportBLL().GetCpxshz_Service(ht8);
                return br;
            }, br =>
            {
                // A failed call returns silently, leaving the grid and pager unchanged.
                if (!br.Success)
                {
                    return;
                }
                try
                {
                    // br.Data is a JSON string whose rList holds the rows and whose outstr holds
                    // the total record count.
                    var spMl = JsonConvert.DeserializeObject<SpMl>(br.Data.ToString());
                    var lists8 = spMl.rList;
                    // The row numbered 999999 is the totals row. It loses its number and gets the
                    // localized total label as its name.
                    var summodel = lists8.FirstOrDefault(a => a.row_no == 999999);
                    if (summodel != null)
                    {
                        summodel.row_no = null;
                        summodel.mc_sp = LangUtil.GetLanguageText("合计");
                    }
                    foreach (var item in lists8)
                    {
                        // mll is a fraction shown as a percentage rounded to two places, away from
                        // zero: 0.1234 becomes "12.34%".
                        item.mll_show = Math.Round(item.mll * 100, 2, MidpointRounding.AwayFromZero) + "%";
                        // Quantity goes through Digit with _sl_digit and each amount with
                        // _je_digit.
                        item.sl_total = item.sl_total.Digit(_sl_digit);
                        item.je_total = item.je_total.Digit(_je_digit);
                        item.je_cb = item.je_cb.Digit(_je_digit);
                        item.je_ml = item.je_ml.Digit(_je_digit);
                        item.je_payyh_fp = item.je_payyh_fp.Digit(_je_digit);
                        item.je_yh = item.je_yh.Digit(_je_digit);
                        item.je_yl = item.je_yl.Digit(_je_digit);
                        item.je_yls = item.je_yls.Digit(_je_digit);
                        item.je = item.je.Digit(_je_digit);
                        item.je_th = item.je_th.Digit(_je_digit);


                    }
                    _pagetotal = spMl.outstr;
                    _list8 = lists8.ToList();
                    // The layout handlers are detached while binding, so columns created or reset
                    // by Fill are not recorded as user changes. Removing them before adding them
                    // again also prevents duplicate subscriptions across repeated loads.
                    this.dataGridView1.ColumnDisplayIndexChanged -= new DataGridViewColumnEventHandler(DataGridView1_ColumnDisplayIndexChanged);
                    this.dataGridView1.ColumnWidthChanged -= new DataGridViewColumnEventHandler(DataGridView1_ColumnWidthChanged);
                    Fill(_list8);
                    this.dataGridView1.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(DataGridView1_ColumnDisplayIndexChanged);
                    this.dataGridView1.ColumnWidthChanged += new DataGridViewColumnEventHandler(DataGridView1_ColumnWidthChanged);

                    // Only a search or size change rebuilds the pager. Page clicks keep the
                    // current labels and highlight.
                    if (br.Success & b)
                    {
                        PageControls(_pagetotal);
                    }
                }
                catch (Exception)
                {
                    // Any failure while parsing or formatting the response shows an empty grid
                    // instead.
                    Fill(new List<SpMlModel>());
                }

            }, true);

        }

        /// <summary>   
        /// DataGridView数据填充   
        /// </summary>   
        private void Fill<T>(List<T> list)
        {
            bool flag = true;
            // Columns already exist after the first bind, so later calls only swap the data source
            // and keep the user's layout.
            if (dataGridView1.Columns.Count <= 0)//第一次初始化数据源   
                flag = false;
            dataGridView1.DataSource = new BindingList<T>(list);
            if (flag)
                return;
            PropertyInfo[] ps = typeof(T).GetProperties();

            if (ps == null)
            {
                return;
            }

            // Recorded before the layout is applied, so reorder events that follow the first bind
            // pass the count check.
            _entityCount = ps.Length;
            foreach (var item in ps)
            {
                var attr = item.GetCustomAttributes(false);
                if (attr != null && attr.Length > 0)
                {
                    // Each custom attribute on a property is cast to PropertyAttribute, which
                    // supplies the width, the header text key and the alignment.
                    foreach (PropertyAttribute att in attr)
                    {

                        dataGridView1.Columns[item.Name].Width = att.Width;


                        dataGridView1.Columns[item.Name].HeaderCell.Value = LangUtil.GetLanguageText(att.Name);
                        dataGridView1.Columns[item.Name].DefaultCellStyle.Alignment = att.Alignment;
                        if (item.Name == "je_jh" && _role_Dataauthoritie_jh != null && _role_Dataauthoritie_jh.flag_delete == "0")
                        {
                            dataGridView1.Columns[item.Name].Visible = false;
                        }
                        if ((item.Name == "je_ml" || item.Name == "mll" || item.Name == "mll_show") && _role_Dataauthoritie_ml != null && _role_Dataauthoritie_ml.flag_delete == "0")
                        {
                            dataGridView1.Columns[item.Name].Visible = false;
                        }
                    }
                }
                else
                {
                    // Properties without attributes stay bound but are hidden.
                    dataGridView1.Columns[item.Name].Visible = false;
                }

                // The color and size columns are shown only when the user's flag_industry is 90.
                if (LogonModel.user.flag_industry != 90)
                {
                    if (item.Name == "color" || item.Name == "size")
                    {
                        dataGridView1.Columns[item.Name].Visible = false;
                    }
                }
            }

            if (_reportColDetails != null && _reportColDetails.Count > 0)
            {
                // Saved entries are applied from the highest index down. An entry whose column no
                // longer exists returns null from the name indexer and is skipped.
                foreach (var c in _reportColDetails.OrderByDescending(a => a.sort_id))
                {
                    if (dataGridView1.Columns[c.titlevalue] != null)
                    {
                        dataGridView1.Columns[c.titlevalue].Width = c.width;
                        dataGridView1.Columns[c.titlevalue].DisplayIndex = c.sort_id;
                    }
                }
            }
        }
        /// <summary>
        /// When IsGrant returns Success, export is refused: the returned message is shown, or a
        /// default text if that message is empty. Otherwise the current page's rows are exported.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {

            BmFunction bm = BmFunction.BB_CXFXSPMLB_EXPORT;
            GrantBLL grantBLL = new GrantBLL();
            var result = grantBLL.IsGrant(bm);
            if (result.Success)
            {
                using (var box = new Utility.Messages((result.Message.FirstOrDefault() == null || result.Message.FirstOrDefault() == "") ? "您没有导出资料的权限" : result.Message.FirstOrDefault()))
                {
                    box.ShowDialog();
                }
                return;
            }
            var title = "商品毛利报表";
            ExportExcelNPOI(_list8, title);
        }
        /// <summary>
        /// Writes visible headers and cell values as tab-separated lines to the chosen file,
        /// encoded with the system default code page. Before writing, it puts the total label into
        /// the first cell of the last grid row.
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
                StreamWriter sw = new StreamWriter(myStream, System.Text.Encoding.GetEncoding(0));
                string str = "";
                try
                {
                    //写标题   
                    for (int i = 0; i < dataGridView1.ColumnCount; i++)
                    {
                        if (myGrid.Columns[i].Visible)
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
                                    tempStr += "\t";
                                }
                                tempStr += myGrid.Rows[j].Cells[k].Value == null ? "".ToString() : myGrid.Rows[j].Cells[k].Value;
                            }
                        }
                        sw.WriteLine(tempStr);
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
                new Utility.Messages("导出成功！").ShowDialog();
            }
        }
        /// <summary>
        /// npoi导出excel
        /// </summary>
        /// <param name="myGrid"></param>
        /// <param name="title"></param>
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
                new Utility.Messages("导出成功！").ShowDialog();
            }
        }
        /// <summary>
        /// npoi导出excel
        /// </summary>
        /// <param name="data"></param>
        /// <param name="title"></param>
        private void ExportExcelNPOI<T>(List<T> data, string title = "") where T : class
        {
            // Maps each attributed property name to its attribute's Name for the header row. It
            // also resets the grid headers to that raw name, replacing the localized text that
            // Fill set.
            Dictionary<string, string> _dicHead = new Dictionary<string, string>();
            PropertyInfo[] ps = typeof(T).GetProperties();

            if (ps == null)
            {
                return;
            }

            foreach (var item in ps)
            {
                var attr = item.GetCustomAttributes(false);
                if (attr != null && attr.Length > 0)
                {
                    foreach (PropertyAttribute att in attr)
                    {
                        _dicHead.Add(item.Name, att.Name);
                        dataGridView1.Columns[item.Name].HeaderCell.Value = att.Name;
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
                // Header pairs follow property declaration order; rows are the list passed in.
                ExcelHelperForCs.ExportToExcel(data, _dicHead.ToList(), title, saveFileDialog.FileName);
                new Utility.Messages("导出成功！").ShowDialog();
            }
        }

        /// <summary>
        /// 系统键盘
        /// </summary>
        private Utility.FrmKeyboardNew frmKeyboard;
        /// <summary>
        /// Closes any open keyboard form. The first time one is found, a new keyboard is still
        /// opened; on later clicks, finding one only closes it, so the button toggles.
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (Form item in Application.OpenForms)
            {
                if (item is FrmKeyboardNew)
                {
                    item.Close();
                    if (!first)
                        return;
                    first = false;
                    break;
                }
            }
            frmKeyboard = new Utility.FrmKeyboardNew() { StartPosition = FormStartPosition.Manual };
            // Centres the keyboard horizontally on this form and aligns it with the form's bottom
            // edge. For example, a 954-wide form and a 754-wide keyboard give x = 100 +
            // Location.X.
            int x = (this.Width - frmKeyboard.Width) / 2 + Location.X;
            int y = this.Height - frmKeyboard.Height + Location.Y;
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // The keyboard stays on top, and focus returns to this form so keystrokes reach its
            // text boxes.
            TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }


        /// <summary>
        /// Snapshots every column's current index and width into a new layout list on a background
        /// task and shows a confirmation. It neither writes the file nor sets isupdatelayout.
        /// </summary>
        private void xLabel1_Click(object sender, EventArgs e)
        {
            Task.Run(() =>
            {
                List<ReportColDetail> _reportColDetails = new List<ReportColDetail>();
                try
                {

                    foreach (DataGridViewColumn item in dataGridView1.Columns)
                    {

                        var columnName = item.Name;
                        var displayindex = item.DisplayIndex;
                        var width = item.Width;
                        var r = new ReportColDetail()
                        {
                            type = this.Name,
                            titlevalue = columnName,
                            sort_id = displayindex,
                            width = width
                        };


                        _reportColDetails.Add(r);

                    }
                    this._reportColDetails = _reportColDetails;

                    new Utility.Messages("保存成功！").ShowDialog();
                }
                catch (Exception ex)
                {
                    Log.Info(ex.Message);
                }
            });
        }



        /// <summary>
        /// Resets the layout: deletes the saved file, clears the in-memory list, and restores
        /// attribute widths and order with the same visibility rules as Fill. The headers get the
        /// raw attribute names.
        /// </summary>
        private void xLabel2_Click(object sender, EventArgs e)
        {
            //此处清空报表布局
            var filePath = AppDomain.CurrentDomain.BaseDirectory + "\\ReportLayout\\" + this.Text + ".json";
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            this._reportColDetails = new List<ReportColDetail>();

            PropertyInfo[] ps = typeof(SpMlModel).GetProperties();

            if (ps == null)
            {
                return;
            }
            int row = 0;
            _entityCount = ps.Length;
            foreach (var item in ps)
            {

                var attr = item.GetCustomAttributes(false);
                if (attr != null && attr.Length > 0)
                {
                    foreach (PropertyAttribute att in attr)
                    {

                        dataGridView1.Columns[item.Name].Width = att.Width;

                        // Display order follows property declaration order, counting only
                        // attributed properties; the third attributed property gets index 2. These
                        // changes raise the layout events, which can record entries again.
                        dataGridView1.Columns[item.Name].DisplayIndex = row;
                        dataGridView1.Columns[item.Name].HeaderCell.Value = att.Name;
                        dataGridView1.Columns[item.Name].DefaultCellStyle.Alignment = att.Alignment;
                        row += 1;

                        if (item.Name == "je_jh" && _role_Dataauthoritie_jh != null && _role_Dataauthoritie_jh.flag_delete == "0")
                        {
                            dataGridView1.Columns[item.Name].Visible = false;
                        }
                        if ((item.Name == "je_ml" || item.Name == "mll" || item.Name == "mll_show") && _role_Dataauthoritie_ml != null && _role_Dataauthoritie_ml.flag_delete == "0")
                        {
                            dataGridView1.Columns[item.Name].Visible = false;
                        }
                    }
                }
                else
                {
                    dataGridView1.Columns[item.Name].Visible = false;
                }
            }
        }

        /// <summary>
        /// Saves only when a layout list exists and a column change was recorded. It then snapshots
        /// all columns, not only the changed ones, and writes them to the layout file. Errors are
        /// logged and the form still closes.
        /// </summary>
        private void FrmML_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this._reportColDetails == null || this._reportColDetails.Count() <= 0)
            {
                return;
            }

            if (!isupdatelayout)
            {
                return;
            }
            List<ReportColDetail> _reportColDetails = new List<ReportColDetail>();
            try
            {

                foreach (DataGridViewColumn item in dataGridView1.Columns)
                {

                    var columnName = item.Name;
                    var displayindex = item.DisplayIndex;
                    var width = item.Width;
                    var r = new ReportColDetail()
                    {
                        type = this.Name,
                        titlevalue = columnName,
                        sort_id = displayindex,
                        width = width
                    };


                    _reportColDetails.Add(r);

                }
                this._reportColDetails = _reportColDetails;
                var reportlayoutStr = JsonConvert.SerializeObject(_reportColDetails, "");

                JsonUtil.Writejson("ReportLayout\\", this.Text + ".json", reportlayoutStr);

            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        private void ck_base_tj_scale_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the on or off image to match the checkbox state.
            CheckBox ck = sender as CheckBox;
            if (ck.Checked)
            {
                ck.Image = Resources.check_on;
            }
            else
            {
                ck.Image = Resources.check_off;
            }
        }

        /// <summary>
        /// Prints name, quantity and amount for each row of the current page, including a totals
        /// row if present. The date range is printed as dates only.
        /// </summary>
        private void btn_print_Click(object sender, EventArgs e)
        {
            List<CpxshzModel> sps = new List<CpxshzModel>();
            foreach (var item in _list8)
            {
                CpxshzModel sp = new CpxshzModel()
                {
                    mc = item.mc_sp,
                    sl = item.sl_total,
                    je_ss = item.je_total

                };
                sps.Add(sp);
            }
            Hashtable ht = new Hashtable();
            ht.Add("title", "商品毛利报表".Tolang());
            ht.Add("date", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            ht.Add("list", sps);
            var StrTime = Convert.ToDateTime(date_b.Text).ToString("yyyy-MM-dd");
            var EndTime = Convert.ToDateTime(date_e.Text).ToString("yyyy-MM-dd");
            ht.Add("datebegin", StrTime);
            ht.Add("dateend", EndTime);

            new PrinterBLL().Print_SpSaleTotal(ht);
        }

        private void DateTab_Click(object sender, EventArgs e)
        {
            // Every tab is reset to the dark text colour; the clicked one becomes white and
            // selects its background image and period.
            DateTime time = DateTime.Now;
            string report_type = "Today";
            Today.ForeColor = Toweek.ForeColor = Tomonth.ForeColor = Color.FromArgb(54, 54, 54);
            if (sender.Equals(Today))
            {
                repDate.BackgroundImage = Resources.rep_date;
                report_type = "Today";
            }
            else if (sender.Equals(Toweek))
            {
                repDate.BackgroundImage = Resources.rep_date_2;
                report_type = "Week";
            }
            else if (sender.Equals(Tomonth))
            {
                repDate.BackgroundImage = Resources.rep_date_3;
                report_type = "Month";
            }
            ((Label)sender).ForeColor = Color.White;
            // The period's first and last days from ReportBLL are forced to 00:00:00 and 23:59:59,
            // so the whole final day is included.
            date_b.Text = _reportBLL.GetTimeStartByType(report_type, time).ToString("yyyy-MM-dd") + " 00:00:00";
            date_e.Text = _reportBLL.GetTimeEndByType(report_type, time).ToString("yyyy-MM-dd") + " 23:59:59";
        }
        //商品分类
        private void lbl_spfl_Click(object sender, EventArgs e)
        {
            // Opens the category picker. Its callback receives comma-separated ids and names and
            // sets the Tag to the chosen ids plus all their descendants.
            using (FrmSelectSpfl frmSingle = new FrmSelectSpfl())
            {
                frmSingle.TransfEvent += (string ids, string mcs) =>
                {
                    txt_spfl.Text = mcs;
                    txt_spfl.Tag = ids;

                    //子类 特殊处理
                    if (!string.IsNullOrEmpty(ids))
                    {
                        StringBuilder childBs = new StringBuilder();

                        // The full category list is loaded once per selection and searched in
                        // memory.
                        List<Tb_Spfl> spflList = new Tb_SpflBLL().GetList().ToList();
                        string[] all_ids = ids.Split(',');
                        foreach (var idall in all_ids)
                        {
                            if (!string.IsNullOrEmpty(idall))
                            {
                                List<Tb_Spfl> reChildList = new List<Tb_Spfl>();
                                // Descendants come first, then the chosen id. With categories [7
                                // under 5, 9 under 5, 11 under 7], choosing 5 gives "7,11,9,5,".
                                getChildList(idall, reChildList, spflList);

                                foreach (var spfl in reChildList)
                                {
                                    childBs.Append(spfl.id + ",");
                                }
                                childBs.Append(idall + ",");
                            }
                        }
                        // Every id is followed by a comma, including the last. If no ids are
                        // chosen, the Tag keeps the raw value from the picker.
                        txt_spfl.Tag = childBs.ToString();

                    }
                };
                frmSingle.ShowDialog(this);
            }
        }
        /// <summary>
        /// Walks depth first. Each direct child of pId is appended, then its own children, before
        /// moving to the next sibling in list order.
        /// </summary>
        private List<Tb_Spfl> getChildList(string pId, List<Tb_Spfl> reList, List<Tb_Spfl> spflList)
        {
            foreach (Tb_Spfl spfl in spflList)
            {
                if (spfl.id_father == pId)
                {
                    reList.Add(spfl);
                    if (ifChilds(spfl.id, spflList))
                    {
                        getChildList(spfl.id, reList, spflList);
                    }
                }
            }
            return reList;
        }

        /// <summary>
        /// Returns true as soon as any category names pId as its father.
        /// </summary>
        private bool ifChilds(string pId, List<Tb_Spfl> spflList)
        {
            bool ifNexts = false;
            foreach (Tb_Spfl spfl in spflList)
            {
                if (spfl.id_father == pId)
                {
                    ifNexts = true;
                    break;
                }
            }
            return ifNexts;
        }
        private void txt_spfl_TextChanged(object sender, EventArgs e)
        {
            // The placeholder label shows only while the box is empty.
            lbl_spfl.Visible = txt_spfl.Text.Length < 1;
        }

        private void Label_Click(object sender, EventArgs e)
        {
            // Each placeholder label lies over its text box, so a click on it moves focus to the
            // matching box.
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
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            // Shared by the text boxes: each box's placeholder is shown only while that box is
            // empty.
            if (sender.Equals(txt_barcode))
            {
                lbl_barcode.Visible = txt_barcode.Text.Length < 1;
            }
            else if (sender.Equals(txt_mc))
            {
                lbl_mc.Visible = txt_mc.Text.Length < 1;
            }
            else if (sender.Equals(txt_bm))
            {
                lbl_bm.Visible = txt_bm.Text.Length < 1;
            }
            else if (sender.Equals(txt_spfl))
            {
                lbl_spfl.Visible = txt_spfl.Text.Length < 1;
            }
        }

        private void Clean_Click(object sender, EventArgs e)
        {
            // Clearing a box raises its TextChanged, which shows the placeholder again. The
            // category box has no clear button here.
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
        }
    }
}
