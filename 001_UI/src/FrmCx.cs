/*
 * Shows today's promotion query results in a paged, read-only grid, lets the user drag and resize
 * columns, and saves that layout per form title as JSON. Build fetches every row for the current
 * day and keeps one page plus an appended blank row. Fill binds that page and styles the columns
 * from property attributes, then applies any saved layout. PageControls draws the pager from the
 * total that Build last stored, so a search runs Build before PageControls. Column events feed
 * updatetitle, which records layout changes, and FormClosing writes them out. Export sends the
 * full result list to an Excel helper after a permission check.
 */
namespace UI
{
    using BLL;
    using log4net;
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

    public class FrmCx : FormBase
    {
        /// <summary>
        /// Paging state is static, so every open instance of this form shares the total, page
        /// count, current page index and page size.
        /// </summary>
        private static int _pagetotal;
        private static int _pagecount;
        private static int _pageindex;
        private static int _pagesize;
        /// <summary>
        /// Number of public properties on the bound model type, set by Fill; it stays zero until
        /// the first Fill.
        /// </summary>
        private int _entityCount;
        /// <summary>
        /// Set once any column width or order change is recorded; FormClosing only writes the
        /// layout file when this is true.
        /// </summary>
        private bool isupdatelayout;
        private FrmKeyboardNew frmKeyboard;
        private IContainer components;
        private FlowLayoutPanel aspNetPager;
        private XLabel btnSearch;
        private XLabel btnExport;
        private Panel footer;
        private DataGridView dataGridView1;
        private FlowLayoutPanel header;
        private Panel body;
        private Label keyboard;
        private XLabel xLabel2;
        private string _reportType = string.Empty;
        private string _reportType_last = string.Empty;
        /// <summary>
        /// Holds the full query result for the day plus the appended blank row, not just the
        /// visible page; export reads from here.
        /// </summary>
        private List<CXCXModel> _list7 = new List<CXCXModel>();
        private ReportBLL _reportBLL = new ReportBLL();
        /// <summary>
        /// Per-column layout entries keyed by form name and column name, loaded from JSON at Load
        /// and applied in Fill.
        /// </summary>
        private List<ReportColDetail> _reportColDetails = new List<ReportColDetail>();
        /// <summary>
        /// Lock used by the layout-recording tasks that updatetitle starts, so two column events
        /// cannot edit _reportColDetails at once.
        /// </summary>
        private object obj = new object();
        /// <summary>
        /// Lets keyboard_Click, the first time it finds an open keyboard, close it and open a new
        /// one instead of only closing it.
        /// </summary>
        private bool first = true;

        public FrmCx()
        {
            this.InitializeComponent();
            // Keeps a page size chosen by an earlier instance, because the field is static; only
            // the first instance falls back to 20.
            _pagesize = (_pagesize == 0) ? 20 : _pagesize;
            // Swallows grid data errors so a bad cell value does not raise the default error
            // dialog.
            this.dataGridView1.DataError += delegate (object _o, DataGridViewDataErrorEventArgs _e) { };
            // Every row pre-paint restyles the last row, which is the blank model Build appends,
            // so that row always shows the green tint.
            this.dataGridView1.RowPrePaint += delegate (object _o, DataGridViewRowPrePaintEventArgs _e)
            {
                this.dataGridView1.Rows[this.dataGridView1.RowCount - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E8FBF5");
                this.dataGridView1.Rows[this.dataGridView1.RowCount - 1].DefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1EB498");
            };
        }

        private void DataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            this.updatetitle(e);
        }

        private void DataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Ignores reorder events until Fill has run and the grid has exactly one column per
            // model property, so reorders from column auto-generation are not recorded.
            if (this._entityCount != this.dataGridView1.Columns.Count)
            {
                return;
            }
            this.updatetitle(e);
        }

        /// <summary>
        /// Records one column's name, display index and width as a ReportColDetail on a pool
        /// thread. An existing entry with the same form name and column name is removed first, so
        /// each column keeps at most one entry. The column's values are read when the task runs,
        /// not when the event fired. Any exception is only logged.
        /// </summary>
        private void updatetitle(DataGridViewColumnEventArgs e)
        {
            Task.Run(delegate {
                lock (this.obj)
                {
                    string name = e.Column.Name;
                    int displayIndex = e.Column.DisplayIndex;
                    int width = e.Column.Width;
                    try
                    {
                        ReportColDetail item = new ReportColDetail {
                            type = base.Name,
                            titlevalue = name,
                            sort_id = displayIndex,
                            width = width
                        };
                        ReportColDetail detail2 = this._reportColDetails.FirstOrDefault<ReportColDetail>(a => (a.type == item.type) && (a.titlevalue == item.titlevalue));
                        if (detail2 != null)
                        {
                            this._reportColDetails.Remove(detail2);
                        }
                        this._reportColDetails.Add(item);
                        this.isupdatelayout = true;
                    }
                    catch (Exception exception)
                    {
                        Log.Info(exception.Message);
                    }
                }
            });
        }

        private void FrmCx_Load(object sender, EventArgs e)
        {
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // Reads the saved layout named after the form's Text; a null or empty result leaves an
            // empty list so Fill skips the saved-layout step.
            string json = JsonUtil.Readjson_report(@"ReportLayout\", this.Text + ".json");
            if ((json != null) && (json != ""))
            {
                this._reportColDetails = JsonConvert.DeserializeObject<List<ReportColDetail>>(json);
            }
            else
            {
                this._reportColDetails = new List<ReportColDetail>();
            }
        }

        /// <summary>
        /// Rebuilds the footer pager only when no "Previous" label is left after RemoveControls.
        /// Controls are added in reverse because the panel flows right to left, so the user sees,
        /// left to right: the row count, the page-size box, Previous, the page numbers, Next.
        /// Rebuilding resets the page index to 0 and highlights page 1.
        /// </summary>
        private void PageControls(int count)
        {
            this.aspNetPager.RemoveControls();
            if (this.aspNetPager.Controls.Find("Previous", false).FirstOrDefault<Control>() == null)
            {
                _pageindex = 0;
                this.aspNetPager.Padding = new Padding(0);
                Label label = new Label {
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(0x43, 0x43, 0x43),
                    ImageAlign = ContentAlignment.MiddleRight,
                    Size = new Size(100, 60),
                    TextAlign = ContentAlignment.MiddleRight,
                    Text = string.Format("共{0}条", count)
                };
                Label label2 = new Label {
                    Margin = new Padding(5, 5, 5, 5),
                    BackColor = Color.Transparent,
                    Image = UI.Properties.Resources.pageup,
                    ImageAlign = ContentAlignment.MiddleRight,
                    Name = "Previous",
                    Size = new Size(50, 60)
                };
                // Previous moves back one page only from index 1 or above. The highlight moves
                // only if a label with the new page number exists; a page hidden behind "..."
                // still reloads the data but keeps the old highlight.
                label2.MouseDown += delegate (object o, MouseEventArgs e) {
                    if (_pageindex >= 1)
                    {
                        _pageindex--;
                        Label target = this.aspNetPager.Controls.Find<Label>(false).FirstOrDefault<Label>(t => t.Text == (_pageindex + 1).ToString());
                        if (target != null)
                        {
                            Label current = this.aspNetPager.Controls.Find<Label>(false).FirstOrDefault<Label>(t => t.ForeColor == Color.White);
                            current.Image = UI.Properties.Resources.pagenum;
                            current.ForeColor = Color.FromArgb(0x1e, 180, 0x98);
                            target.Image = UI.Properties.Resources.pagenum_on;
                            target.ForeColor = Color.White;
                        }
                        this.Build(false);
                    }
                };
                Label label3 = new Label {
                    Margin = new Padding(5, 5, 5, 5),
                    BackColor = Color.Transparent,
                    Image = UI.Properties.Resources.pagedown,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    Name = "Next",
                    Size = new Size(50, 60)
                };
                // Ceiling division: 45 rows at 20 per page gives (45 + 19) / 20 = 64 / 20 = 3
                // pages.
                _pagecount = (_pagetotal + _pagesize) - 1;
                _pagecount = _pagecount / _pagesize;
                // Next advances until the index reaches the last page, then reloads with Build and
                // moves the highlight in the same way as Previous.
                label3.MouseDown += delegate (object o, MouseEventArgs e) {
                    if (_pageindex != (_pagecount - 1))
                    {
                        _pageindex++;
                        Label target = this.aspNetPager.Controls.Find<Label>(false).FirstOrDefault<Label>(t => t.Text == (_pageindex + 1).ToString());
                        if (target != null)
                        {
                            Label current = this.aspNetPager.Controls.Find<Label>(false).FirstOrDefault<Label>(t => t.ForeColor == Color.White);
                            current.Image = UI.Properties.Resources.pagenum;
                            current.ForeColor = Color.FromArgb(0x1e, 180, 0x98);
                            target.Image = UI.Properties.Resources.pagenum_on;
                            target.ForeColor = Color.White;
                        }
                        this.Build(false);
                    }
                };
                this.aspNetPager.Controls.Add(label3);
                // At most ten number labels are made. Up to ten pages, they read 1 to _pagecount.
                // With more pages, slot 10 shows the last page, slot 9 shows "..." and slots 1 to
                // 8 show their own numbers; for 25 pages that gives 1 to 8, "...", 25.
                int num = _pagecount;
                if (_pagecount > 10)
                {
                    num = 10;
                }
                // Counts down so that, with right-to-left flow, the labels appear in ascending
                // order next to Previous.
                for (int i = num; i > 0; i--)
                {
                    int t = i;
                    if (_pagecount > 10)
                    {
                        if ((_pagecount > num) && (t == num))
                        {
                            t = _pagecount;
                        }
                        else if ((t + 1) == num)
                        {
                            t = 0;
                        }
                    }
                    Label pageNum = new Label {
                        Margin = new Padding(5, 5, 5, 5),
                        BackColor = Color.Transparent,
                        Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(0x1e, 180, 0x98),
                        Image = UI.Properties.Resources.pagenum,
                        Size = new Size(40, 60),
                        Text = (t == 0) ? "..." : t.ToString(),
                        TextAlign = ContentAlignment.MiddleCenter
                    };
                    // Page 1 starts highlighted, matching the page index reset to 0 above. When
                    // there are no rows, no number label is made.
                    if (i == 1)
                    {
                        pageNum.Image = UI.Properties.Resources.pagenum_on;
                        pageNum.ForeColor = Color.White;
                    }
                    // A number click jumps straight to that page, and "..." does nothing. The
                    // highlight moves from whichever label currently has white text.
                    pageNum.MouseDown += delegate (object o, MouseEventArgs e) {
                        if (pageNum.Text != "...")
                        {
                            _pageindex = Convert.ToInt32(pageNum.Text) - 1;
                            Label target = this.aspNetPager.Controls.Find<Label>(false).FirstOrDefault<Label>(item => item.Text == pageNum.Text);
                            if (target != null)
                            {
                                Label current = this.aspNetPager.Controls.Find<Label>(false).FirstOrDefault<Label>(item => item.ForeColor == Color.White);
                                current.Image = UI.Properties.Resources.pagenum;
                                current.ForeColor = Color.FromArgb(0x1e, 180, 0x98);
                                target.Image = UI.Properties.Resources.pagenum_on;
                                target.ForeColor = Color.White;
                            }
                            this.Build(false);
                        }
                    };
                    this.aspNetPager.Controls.Add(pageNum);
                }
                this.aspNetPager.Controls.Add(label2);
                Panel panel = new Panel {
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Size = new Size(90, 60),
                    BackgroundImage = UI.Properties.Resources.rep_combox,
                    BackgroundImageLayout = ImageLayout.Center
                };
                // Display text is the localized row-per-page caption and the value is the page
                // size as a string; ValueMember and SelectedValue depend on those values.
                Dictionary<string, string> dataSrc = new Dictionary<string, string> {
                    { 
                        "20" + LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"),
                        "20"
                    },
                    { 
                        "50" + LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"),
                        "50"
                    },
                    { 
                        "100" + LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"),
                        "100"
                    },
                    { 
                        "200" + LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"),
                        "200"
                    },
                    { 
                        "500" + LangUtil.GetLanguageText("条") + "/" + LangUtil.GetLanguageText("页"),
                        "500"
                    }
                };
                ComboBox comboBox = new ComboBox {
                    Location = new Point(1, 0x10),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(0x43, 0x43, 0x43),
                    DropDownStyle = ComboBoxStyle.DropDownList,
                    FlatStyle = FlatStyle.Flat,
                    Name = "PageSize",
                    Size = new Size(panel.Width - 2, 20)
                };
                comboBox.DataSource = new BindingSource(dataSrc, null);
                comboBox.DisplayMember = "Key";
                comboBox.ValueMember = "Value";
                comboBox.SelectionChangeCommitted += new EventHandler(this.Comsize_SelectionChangeCommitted);
                panel.Controls.Add(comboBox);
                this.aspNetPager.Controls.Add(panel);
                this.aspNetPager.Controls.Add(label);
                // Selects the entry that matches the current page size. Setting SelectedValue in
                // code does not raise SelectionChangeCommitted, so this does not reload.
                comboBox.SelectedValue = _pagesize.ToString();
            }
        }

        private void Comsize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox box;
            if ((box = sender as ComboBox) != null)
            {
                // A failed parse leaves _pagesize at 0, which the next line turns into 20.
                int.TryParse(box.SelectedValue + string.Empty, out _pagesize);
                if (_pagesize == 0)
                {
                    _pagesize = 20;
                }
                // PageControls runs first, which resets the page index to 0, so the Build after it
                // loads page one at the new size. It reuses the total from the last Build, which
                // does not depend on page size.
                this.PageControls(_pagetotal);
                this.Build(false);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter runs a search from anywhere on the form, and the key is still passed to the
            // base handler afterwards.
            if (keyData == Keys.Return)
            {
                this.btnSearch_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Build must run before PageControls so that _pagetotal holds the new count when the
            // pager is drawn.
            _pageindex = 0;
            this.Build(false);
            this.PageControls(_pagetotal);
        }

        private void Build(bool b = false)
        {
            // The date range always covers the whole current day, from 00:00:00 to 23:59:59, and
            // is passed to GetCXCX as "dateb" and "datee".
            string str = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            string str2 = DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";
            Hashtable ht = new Hashtable {
                { 
                    "dateb",
                    str
                },
                { 
                    "datee",
                    str2
                }
            };
            // Sorts by the nullable xh; with the default comparer, rows whose xh is null sort
            // first.
            List<CXCXModel> source = new ReportBLL().GetCXCX(ht).OrderBy<CXCXModel, int?>(t => t.xh).ToList<CXCXModel>();
            // Takes one page from the sorted rows: at page index 2 with size 20 it skips 40 and
            // takes up to 20.
            List<CXCXModel> list7 = source.Skip<CXCXModel>(_pageindex * _pagesize).Take<CXCXModel>(_pagesize).ToList<CXCXModel>();
            // The total is counted before the blank row is added, so the pager never counts it.
            _pagetotal = source.Count<CXCXModel>();
            // One blank model is appended to both the page and the full list. It ends up as the
            // last grid row that the row-paint handler tints and the last row of the export.
            CXCXModel item = new CXCXModel();
            list7.Add(item);
            source.Add(item);
            this._list7 = source;
            // The column handlers are detached while Fill sets widths and display indexes, so this
            // setup is not recorded as a user layout change; they are attached again afterwards.
            this.dataGridView1.ColumnDisplayIndexChanged -= new DataGridViewColumnEventHandler(this.DataGridView1_ColumnDisplayIndexChanged);
            this.dataGridView1.ColumnWidthChanged -= new DataGridViewColumnEventHandler(this.DataGridView1_ColumnWidthChanged);
            this.Fill<CXCXModel>(list7);
            this.dataGridView1.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(this.DataGridView1_ColumnDisplayIndexChanged);
            this.dataGridView1.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.DataGridView1_ColumnWidthChanged);
        }

        /// <summary>
        /// Clears and rebinds the grid, then styles the generated columns by reflection. A property
        /// with attributes gets the width, localized header and alignment from each
        /// PropertyAttribute, and any property without attributes is hidden. Each attribute on a
        /// property is cast to PropertyAttribute by the foreach. Columns must exist for every
        /// property name before the indexer is used.
        /// </summary>
        private void Fill<T>(List<T> list)
        {
            this.dataGridView1.DataSource = null;
            this.dataGridView1.DataSource = new BindingList<T>(list);
            PropertyInfo[] properties = typeof(T).GetProperties();
            if (properties != null)
            {
                this._entityCount = properties.Length;
                int num = 0;
                foreach (PropertyInfo info in properties)
                {
                    object[] customAttributes = info.GetCustomAttributes(false);
                    if ((customAttributes != null) && (customAttributes.Length > 0))
                    {
                        foreach (PropertyAttribute attribute in customAttributes)
                        {
                            this.dataGridView1.Columns[info.Name].Width = attribute.Width;
                            this.dataGridView1.Columns[info.Name].HeaderCell.Value = LangUtil.GetLanguageText(attribute.Name);
                            this.dataGridView1.Columns[info.Name].DefaultCellStyle.Alignment = attribute.Alignment;
                            num += attribute.Width;
                        }
                    }
                    else
                    {
                        this.dataGridView1.Columns[info.Name].Visible = false;
                    }
                }
                if ((this._reportColDetails != null) && (this._reportColDetails.Count > 0))
                {
                    // Saved entries are applied from the highest sort_id down, and entries whose
                    // column name no longer exists in the grid are skipped.
                    foreach (ReportColDetail detail2 in this._reportColDetails.OrderByDescending<ReportColDetail, int>(a => a.sort_id))
                    {
                        if (this.dataGridView1.Columns[detail2.titlevalue] != null)
                        {
                            this.dataGridView1.Columns[detail2.titlevalue].Width = detail2.width;
                            this.dataGridView1.Columns[detail2.titlevalue].DisplayIndex = detail2.sort_id;
                        }
                    }
                }
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            BmFunction permission = BmFunction.ExportData;
            GrantBLL rbll = new GrantBLL();
            // The export runs only when IsGrant returns a result whose Success is false. When
            // Success is true, the first message is shown in a dialog, or the built-in fallback
            // text if that message is null or empty.
            BaseResult result = rbll.IsGrant(permission);
            if (result.Success)
            {
                using (Messages messages = new Messages((result.Message.FirstOrDefault<string>() == null) || (result.Message.FirstOrDefault<string>() == "") ? "您没有导出资料的权限" : result.Message.FirstOrDefault<string>(), false))
                {
                    messages.ShowDialog();
                }
            }
            else
            {
                string title = "促销查询报表";
                // Exports _list7, the whole day's result with the blank row, not just the visible
                // page.
                this.ExportExcelNPOI<CXCXModel>(this._list7, title);
            }
        }

        /// <summary>
        /// Writes the grid as tab-separated text in the system default ANSI encoding to the chosen
        /// .xls path. A tab is written before every visible column except column 0. The first cell
        /// of the last grid row is overwritten in the grid itself before it is written. Errors are
        /// logged, and the writer and stream are closed in the finally block as well.
        /// </summary>
        private void ExportExcel(DataGridView myGrid, string title = "")
        {
            SaveFileDialog dialog = new SaveFileDialog {
                Filter = "Execl files (*.xls)|*.xls",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss")
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Stream stream = dialog.OpenFile();
                StreamWriter writer = new StreamWriter(stream, Encoding.GetEncoding(0));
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
                    writer.WriteLine(str);
                    for (int j = 0; j < myGrid.Rows.Count; j++)
                    {
                        string str2 = "";
                        if ((j == (myGrid.Rows.Count - 1)) && (myGrid.Columns.Count > 0))
                        {
                            myGrid.Rows[j].Cells[0].Value = "合计";
                        }
                        for (int k = 0; k < myGrid.Columns.Count; k++)
                        {
                            if (myGrid.Columns[k].Visible)
                            {
                                if (k > 0)
                                {
                                    str2 = str2 + "\t";
                                }
                                str2 = str2 + (((myGrid.Rows[j].Cells[k].Value == null) ? "" : myGrid.Rows[j].Cells[k].Value.ToString()) + "");
                            }
                        }
                        writer.WriteLine(str2);
                    }
                    writer.Close();
                    stream.Close();
                }
                catch (Exception exception)
                {
                    Log.Error(exception);
                }
                finally
                {
                    writer.Close();
                    stream.Close();
                }

                new Messages("导出成功！", false).ShowDialog();
            }
        }
        /// <summary>
        /// Picks a path with the same dialog settings and hands the whole grid to ExcelHelperForCs.
        /// </summary>
        private void ExportExcelNPOI(DataGridView myGrid, string title = "")
        {
            SaveFileDialog dialog = new SaveFileDialog
            {
                Filter = "Execl files (*.xls)|*.xls",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss")
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ExcelHelperForCs.ExportToExcel(myGrid, title, dialog.FileName);

                new Messages("导出成功！", false).ShowDialog();
            }
        }

        /// <summary>
        /// Maps each attributed property name to its attribute's Name, untranslated, for the export
        /// header and writes that same text into the grid headers. A property carrying two
        /// attributes would make Dictionary.Add throw on the repeated key. Properties without
        /// attributes are left out of the map. Nothing is written unless the user confirms the
        /// dialog.
        /// </summary>
        private void ExportExcelNPOI<T>(List<T> data, string title = "") where T : class
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            PropertyInfo[] properties = typeof(T).GetProperties();
            if (properties != null)
            {
                foreach (PropertyInfo info in properties)
                {
                    object[] customAttributes = info.GetCustomAttributes(false);
                    if ((customAttributes != null) && (customAttributes.Length > 0))
                    {
                        foreach (PropertyAttribute attribute in customAttributes)
                        {
                            dic.Add(info.Name, attribute.Name);
                            if (this.dataGridView1.Columns[info.Name] != null)
                            {
                                this.dataGridView1.Columns[info.Name].HeaderCell.Value = attribute.Name;
                            }
                        }
                    }
                }
                SaveFileDialog dialog = new SaveFileDialog
                {
                    Filter = "Execl files (*.xls)|*.xls",
                    FilterIndex = 0,
                    RestoreDirectory = true,
                    Title = "Export Excel File",
                    FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss")
                };
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    ExcelHelperForCs.ExportToExcel<T>(data, dic.ToList<KeyValuePair<string, string>>(), title, dialog.FileName);
                    new Messages("导出成功！", false).ShowDialog();
                }
            }
        }

        private void keyboard_Click(object sender, EventArgs e)
        {
            // Toggles the on-screen keyboard. On the first click a keyboard opens. If a keyboard
            // is already open it is closed; only on the first such close does the method carry on
            // and open a fresh one. Later closes return without reopening.
            foreach (Form form in Application.OpenForms)
            {
                if (form is FrmKeyboardNew)
                {
                    form.Close();
                    if (!this.first)
                    {
                        return;
                    }
                    this.first = false;
                    break;
                }
            }
            this.frmKeyboard = new FrmKeyboardNew
            {
                StartPosition = FormStartPosition.Manual
            };
            // Centres the keyboard horizontally over the form and lines its bottom edge up with
            // the form's bottom edge.
            int x = ((base.Width - this.frmKeyboard.Width) / 2) + base.Location.X;
            int y = (base.Height - this.frmKeyboard.Height) + base.Location.Y;
            this.frmKeyboard.Location = new Point(x, y);
            this.frmKeyboard.KeyboardStyle(false);
            this.frmKeyboard.Show();
            // The keyboard is kept above the form, but focus goes back to the form so typed keys
            // reach its controls.
            base.TopMost = false;
            this.frmKeyboard.TopMost = true;
            base.Focus();
        }

        /// <summary>
        /// Restores the default layout. It deletes the saved JSON file under the application base
        /// directory, empties the in-memory layout and reapplies attribute widths, headers and
        /// alignment. Columns are numbered in property order from 0, and columns without attributes
        /// are hidden. The column handlers stay attached here, so any width or order that actually
        /// changes is recorded again by updatetitle and sets isupdatelayout.
        /// </summary>
        private void xLabel2_Click(object sender, EventArgs e)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + @"\ReportLayout\" + this.Text + ".json";
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            this._reportColDetails = new List<ReportColDetail>();
            PropertyInfo[] properties = typeof(CXCXModel).GetProperties();
            if (properties != null)
            {
                int num = 0;
                int num2 = 0;
                foreach (PropertyInfo info in properties)
                {
                    if (this.dataGridView1.Columns[info.Name] == null)
                    {
                        continue;
                    }
                    object[] customAttributes = info.GetCustomAttributes(false);
                    if ((customAttributes != null) && (customAttributes.Length > 0))
                    {
                        foreach (PropertyAttribute attribute in customAttributes)
                        {
                            this.dataGridView1.Columns[info.Name].Width = attribute.Width;
                            this.dataGridView1.Columns[info.Name].DisplayIndex = num2;
                            this.dataGridView1.Columns[info.Name].HeaderCell.Value = attribute.Name;
                            this.dataGridView1.Columns[info.Name].DefaultCellStyle.Alignment = attribute.Alignment;
                            num += attribute.Width;
                            num2++;
                        }
                    }
                    else
                    {
                        this.dataGridView1.Columns[info.Name].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Saves a layout only if at least one change was recorded. It takes every grid column,
        /// hidden ones included, with its current display index and width, and replaces the stored
        /// list before serializing it under the form's Text. Failures are only logged.
        /// </summary>
        private void FrmCx_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (((this._reportColDetails != null) && (this._reportColDetails.Count() > 0)) && this.isupdatelayout)
            {
                List<ReportColDetail> list = new List<ReportColDetail>();
                try
                {
                    foreach (DataGridViewColumn list2 in this.dataGridView1.Columns)
                    {
                        string str = list2.Name;
                        int displayIndex = list2.DisplayIndex;
                        int width = list2.Width;
                        ReportColDetail item = new ReportColDetail {
                            type = base.Name,
                            titlevalue = str,
                            sort_id = displayIndex,
                            width = width
                        };
                        list.Add(item);
                    }
                    this._reportColDetails = list;
                    string jsonText = JsonConvert.SerializeObject(this._reportColDetails, "");
                    JsonUtil.Writejson(@"ReportLayout\", this.Text + ".json", jsonText);
                }
                catch (Exception exception)
                {
                    Log.Info(exception.Message);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form: the header holds search and restore-layout, the body holds the
        /// read-only grid with column reordering allowed, and the footer holds the keyboard toggle,
        /// export and the right-to-left pager. The FullRowSelect mode set here is replaced by
        /// CellSelect in FrmCx_Load, and the Text set here names the layout file.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            this.body = new Panel();
            this.dataGridView1 = new DataGridView();
            this.header = new FlowLayoutPanel();
            this.btnSearch = new XLabel();
            this.xLabel2 = new XLabel();
            this.footer = new Panel();
            this.keyboard = new Label();
            this.btnExport = new XLabel();
            this.aspNetPager = new FlowLayoutPanel();
            this.body.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.header.SuspendLayout();
            this.footer.SuspendLayout();
            base.SuspendLayout();
            this.body.Controls.Add(this.dataGridView1);
            this.body.Dock = DockStyle.Fill;
            this.body.Location = new Point(0, 0x3f);
            this.body.Name = "body";
            this.body.Size = new Size(0x3ba, 600);
            this.body.TabIndex = 4;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = Color.FromArgb(0xf2, 0xf2, 0xf2);
            style.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            style.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            style.SelectionBackColor = Color.White;
            style.SelectionForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            style.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = style;
            this.dataGridView1.ColumnHeadersHeight = 0x2a;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = Color.White;
            style2.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            style2.ForeColor = Color.FromArgb(0x43, 0x43, 0x43);
            style2.SelectionBackColor = Color.FromArgb(240, 0xf5, 0xfd);
            style2.SelectionForeColor = Color.FromArgb(0x43, 0x43, 0x43);
            style2.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = style2;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = Color.FromArgb(0xc6, 0xce, 0xdb);
            this.dataGridView1.Location = new Point(15, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = Color.White;
            style3.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            style3.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            style3.SelectionBackColor = Color.White;
            style3.SelectionForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            style3.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = style3;
            this.dataGridView1.RowHeadersVisible = false;
            style4.BackColor = Color.White;
            this.dataGridView1.RowsDefaultCellStyle = style4;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dataGridView1.RowTemplate.Height = 0x2a;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(0x39c, 600);
            this.dataGridView1.TabIndex = 0;
            this.header.AutoScroll = true;
            this.header.Controls.Add(this.btnSearch);
            this.header.Controls.Add(this.xLabel2);
            this.header.Dock = DockStyle.Top;
            this.header.Location = new Point(0, 0);
            this.header.Name = "header";
            this.header.Padding = new Padding(10, 0, 0, 0);
            this.header.Size = new Size(0x3ba, 0x3f);
            this.header.TabIndex = 3;
            this.btnSearch._BackColor = Color.FromArgb(30, 180, 0x98);
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = Color.White;
            this.btnSearch._ForeColor = Color.White;
            this.btnSearch._Radius = 12;
            this.btnSearch.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = Color.White;
            this.btnSearch.Location = new Point(15, 9);
            this.btnSearch.Margin = new Padding(5, 9, 0, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(0x48, 0x2a);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "查询";
            this.btnSearch.TextAlign = ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.xLabel2._BackColor = Color.FromArgb(30, 180, 0x98);
            this.xLabel2._Border = 0;
            this.xLabel2._BorderColor = Color.White;
            this.xLabel2._ForeColor = Color.White;
            this.xLabel2._Radius = 12;
            this.xLabel2.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel2.ForeColor = Color.White;
            this.xLabel2.Location = new Point(0x5c, 9);
            this.xLabel2.Margin = new Padding(5, 9, 0, 0);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Size = new Size(0x62, 0x2a);
            this.xLabel2.TabIndex = 5;
            this.xLabel2.Text = "恢复默认布局";
            this.xLabel2.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel2.Click += new EventHandler(this.xLabel2_Click);
            this.footer.BackColor = Color.White;
            this.footer.Controls.Add(this.keyboard);
            this.footer.Controls.Add(this.btnExport);
            this.footer.Controls.Add(this.aspNetPager);
            this.footer.Dock = DockStyle.Bottom;
            this.footer.Location = new Point(0, 0x297);
            this.footer.Name = "footer";
            this.footer.Size = new Size(0x3ba, 60);
            this.footer.TabIndex = 1;
            this.keyboard.BackColor = Color.Transparent;
            this.keyboard.Image = UI.Properties.Resources.keyboard_sx;
            this.keyboard.Location = new Point(0x92, 0x15);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new Size(50, 30);
            this.keyboard.TabIndex = 0x18;
            this.keyboard.Click += new EventHandler(this.keyboard_Click);
            this.btnExport._BackColor = Color.FromArgb(30, 180, 0x98);
            this.btnExport._Border = 0;
            this.btnExport._BorderColor = Color.White;
            this.btnExport._ForeColor = Color.White;
            this.btnExport._Radius = 12;
            this.btnExport.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnExport.ForeColor = Color.White;
            this.btnExport.Location = new Point(15, 9);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(120, 0x2a);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "导出";
            this.btnExport.TextAlign = ContentAlignment.MiddleCenter;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.aspNetPager.BackColor = Color.Transparent;
            this.aspNetPager.Dock = DockStyle.Fill;
            this.aspNetPager.FlowDirection = FlowDirection.RightToLeft;
            this.aspNetPager.Location = new Point(0, 0);
            this.aspNetPager.Name = "aspNetPager";
            this.aspNetPager.RightToLeft = RightToLeft.No;
            this.aspNetPager.Size = new Size(0x3ba, 60);
            this.aspNetPager.TabIndex = 1;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x3ba, 0x2d3);
            base.Controls.Add(this.body);
            base.Controls.Add(this.header);
            base.Controls.Add(this.footer);
            base.Name = "FrmCx";
            this.Text = "当前促销查询";
            base.FormClosing += new FormClosingEventHandler(this.FrmCx_FormClosing);
            base.Load += new EventHandler(this.FrmCx_Load);
            this.body.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.header.ResumeLayout(false);
            this.footer.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
