/*
 * Lets the user edit the ticket-area layout of a table template: row height, font size, font and
 * selection colors, and which item columns are shown, under what captions and in what order. On
 * load, bindUI copies the template's scalar settings into the editors, and builderUI fills the
 * flpLines preview grid from a fixed column list (headList). If the template has no items, it is
 * seeded from headList. BuildBody then creates one hidden editor row per item, and FillBody writes
 * the items into those rows. Saving runs getdata, which reads the rows and text boxes back into
 * _jsontemplate, then raises TransfEvent and redirects to FrmSettingLayoutLsTable.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;
using Utility.Controls;

namespace UI
{
    public partial class FrmSettingLayoutTableTicket : FormBase
    {
        /// <summary>
        /// Template file name; on save it is passed to the new FrmSettingLayoutLsTable that this
        /// form redirects to.
        /// </summary>
        private string _jsonname = "";
        /// <summary>
        /// Template being edited. It is a reference that getdata changes in place, so whoever
        /// passed it in sees the saved values. Load reads ticket_Area from it directly, so the
        /// constructor needs a non-null template.
        /// </summary>
        private Model.Other.Jsontemplate_Table _jsontemplate;
        /// <summary>
        /// Fixed preview column list, rebuilt by builderUI on every load; it also seeds
        /// ticket_Area.items when the template has none.
        /// </summary>
        public List<LsTableLine> headList;
        public delegate void TransfDelegate();
        /// <summary>
        /// Raised by the save button only after getdata has written the edits into the template,
        /// and before this form redirects away.
        /// </summary>
        public event TransfDelegate TransfEvent;
        int max_width  = 1;
        /// <summary>
        /// Number of editor rows BuildBody creates. Load sets it to the item count after any
        /// seeding, overriding the headList count set in builderUI.
        /// </summary>
        int _bodysize;
        public FrmSettingLayoutTableTicket(string jsonname, Model.Other.Jsontemplate_Table jsontemplate = null):  base()
        {
            // Builds the designer controls before the fields are stored; no template data is read
            // until Load.
            InitializeComponent();
            this.Name = "FrmSettingLayoutTableTicket";
            _jsonname = jsonname;
            _jsontemplate = jsontemplate;
        }
        private void Exit_Click(object sender, EventArgs e)
        {
            // The back button leaves without calling getdata, so edits on the form are not written
            // into the template.
            MainController mainController2 = new MainController();
            mainController2.FrmMain.Redirect(mainController2.FrmSettingLayoutLsTable);
        }
        private void FrmUISetting_Load(object sender, EventArgs e)
        {
          
            // bindUI and builderUI run before seeding. If items is empty at this point, InitData's
            // reorder step finds nothing and the preview keeps headList's own order and
            // visibility.
            bindUI();
            builderUI();
            var height = Screen.PrimaryScreen.Bounds.Height;
            var width = Screen.PrimaryScreen.Bounds.Width;
            max_width = width - 97 - 20;
            // Seeding happens only when items is null or empty; an existing item list is used
            // unchanged, even if it has fewer entries than headList.
            if (_jsontemplate.ticket_Area.items == null || _jsontemplate.ticket_Area.items.Count() == 0)
            {
                if (_jsontemplate.ticket_Area.items == null)
                {
                    _jsontemplate.ticket_Area.items = new List<ReportColDetail>();
                }
                // Seed loop: id, dj_tj and sl are skipped, so the 18 headList entries give 15
                // items numbered sort_id 1 to 15 in headList order. flag gets an empty caption,
                // visibility follows isshow, and width starts at 0.
                var width_rate = headList.Sum(a => a.width_rate);
                int i = 1;
                foreach (var item in headList)
                {
                    if (item.val == "id" || item.val == "dj_tj" || item.val == "sl")
                    {
                        continue;
                    }
                    _jsontemplate.ticket_Area.items.Add(new ReportColDetail()
                    {
                        sort_id = i++,
                        titlevalue = item.val,
                        titletext = item.key,
                        titleshowtext = item.val == "flag" ? "" : item.key,
                        visible = item.isshow ? "1" : "0",
                        width = 0,
                    });
                }
            }
            // BuildBody makes one editor row per item, so FillBody can fill every row and none
            // stays hidden.
            _bodysize = _jsontemplate.ticket_Area.items.Count();
            BuildBody(container);
            FillBody(container, _jsontemplate.ticket_Area.items);

        }
        private void bindUI()
        {
            // font_color and select_color are stored as the decimal text of ToArgb() by getdata,
            // and these are the strings handed to ColorTranslator.FromHtml here on the next load.
            txt_row_val.Text = _jsontemplate.ticket_Area.height.ToString();
            txt_fongt_size_val.Text = _jsontemplate.ticket_Area.font_size.ToString();
            lbl_font_color._BackColor = ColorTranslator.FromHtml(_jsontemplate.ticket_Area.font_color);
            lbl_select_color._BackColor = ColorTranslator.FromHtml(_jsontemplate.ticket_Area.select_color);
        }
        /// <summary>
        /// Shared by the plus and minus buttons of the row-height box; the sender tells which one
        /// was pressed. int.Parse throws if the box holds non-numeric text.
        /// </summary>
        private void btn_row_Click(object sender, EventArgs e)
        {
            var val = int.Parse(txt_row_val.Text);
            if (sender.Equals(btn_col_up))
            {
                val++;
            }
            else if (sender.Equals(btn_col_down))
            {
                val--;
            }
            // The value never goes below 1. For example, pressing minus at 1 gives 0, so the
            // method returns and the box keeps showing 1.
            if (val < 1)
            {
                return;
            }

            txt_row_val.Text = val.ToString();
        }

        /// <summary>
        /// Plus and minus for the font size. The buttons only step within 6 to 20: at 20, plus
        /// gives 21, the method returns, and the text stays 20.
        /// </summary>
        private void btn_fongt_size_Click(object sender, EventArgs e)
        {
            var val = int.Parse(txt_fongt_size_val.Text);
            if (sender.Equals(btn_margin_up))
            {
                val++;
            }
            else if (sender.Equals(btn_margin_down))
            {
                val--;
            }
            if (val < 6 || val > 20)
            {
                return;
            }

            txt_fongt_size_val.Text = val.ToString();
        }

        /// <summary>
        /// Runs when the row-height box loses focus. Unparsable text leaves TryParse's value at 0,
        /// so it becomes 1, as does any value below 1.
        /// </summary>
        private void txt_col_val_Leave(object sender, EventArgs e)
        {
            int val;
            int.TryParse(txt_row_val.Text, out val);
            if (val < 1)
            {
                val = 1;
            }
            txt_row_val.Text = val.ToString();
        }

        /// <summary>
        /// Typed font sizes are clamped more loosely than the buttons allow. Below 6 becomes 6, 21
        /// to 30 are kept as typed, and anything above 30 is reset to 16. For example, 35 becomes
        /// 16, and 25 stays 25 until a button press moves it.
        /// </summary>
        private void txt_margin_val_Leave(object sender, EventArgs e)
        {
            int val;
            int.TryParse(txt_fongt_size_val.Text, out val);
            if (val < 6)
            {
                val = 6;
            }
            else if (val > 30)
            {
                val = 16;
            }
            txt_fongt_size_val.Text = val.ToString();
        }

        private void builderUI()
        {
            // Clears child controls of the grid; the columns are added afresh by InitData.
            flpLines.Controls.Clear();
            var height = Screen.PrimaryScreen.Bounds.Height;
            var width = Screen.PrimaryScreen.Bounds.Width;
            // width_rate values are relative shares, not pixels. align 0, 1 and 2 map to left,
            // center and right in InitData. The val strings double as column names and data
            // property names, and FillBody, getdata and the seeding loop match on them.
            headList = new List<LsTableLine>() {
                new LsTableLine(){key="id",val="id",width_rate=1,align=1,isshow=false },
                new LsTableLine(){key="序",val="xh",width_rate=8,align=1,isshow=true},
                new LsTableLine(){key="编码",val="bm",width_rate=20,align=0,isshow=false},
                new LsTableLine(){key="条码",val="barcode",width_rate=20,align=0,isshow=true},
                new LsTableLine(){key="标记",val="flag",width_rate=5,align=1,isshow=true},
                new LsTableLine(){key="商品名称",val="mc",width_rate=48,align=0,isshow=true},
                new LsTableLine(){key="口味/加料",val="taste_show",width_rate=20,align=0,isshow=false},

                new LsTableLine(){key="尺码",val="size",width_rate=10,align=1,isshow=false},
                new LsTableLine(){key="颜色",val="color",width_rate=10,align=1,isshow=false},
                new LsTableLine(){key="尺码",val="size",width_rate=10,align=1,isshow=false},
                new LsTableLine(){key="单位",val="dw",width_rate=10,align=1,isshow=true},
                new LsTableLine(){key="原价",val="dj_ls",width_rate=12,align=2,isshow=true},
                new LsTableLine(){key="特价",val="dj_tj",width_rate=12,align=2,isshow=false},
                new LsTableLine(){key="折扣",val="zk",width_rate=12,align=2,isshow=true},
                new LsTableLine(){key="现价",val="dj",width_rate=12,align=2,isshow=true},
                new LsTableLine(){key="数量",val="sl_show",width_rate=12,align=2,isshow=true},
                new LsTableLine(){key="数量",val="sl",width_rate=1,align=2,isshow=false},
                new LsTableLine(){key="小计",val="je_ys",width_rate=10,align=2,isshow=true},


            };
            InitData(headList);
            // Provisional row count only; Load replaces it with the item count before BuildBody
            // runs.
            _bodysize = headList.Count();
        }
        private void InitData(List<LsTableLine> headList)
        {
            // Autosizing is turned off so the proportional widths computed below are kept as set.
            this.flpLines.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            flpLines.AutoGenerateColumns = false;
            this.flpLines.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.flpLines.DefaultCellStyle.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Pixel);
            int width = flpLines.Width;
            int width_actual = 0;//可能有的宽度
            // Only shown columns share the width. With the headList above the total is 149
            // (8+20+5+48+10+12+12+12+12+10).
            int width_use = headList.Where(a => a.isshow).Sum(a => a.width_rate);//已经使用的宽度
    
            // Falls back to the screen width minus 100 if the grid has not been sized yet.
            if (width == 0)
            {
                width = Screen.PrimaryScreen.Bounds.Width - 70 - 30;
            }
         
            foreach (LsTableLine line in headList)
            {
                if (line.val == "flag")
                {
                    DataGridViewFlagColumn dataGridViewFlagColumn = new DataGridViewFlagColumn();
                    dataGridViewFlagColumn.Name = line.val;
                    dataGridViewFlagColumn.DataPropertyName = line.val;
                    dataGridViewFlagColumn.HeaderText = line.key;
                    // Integer division truncates. With width 539, flag gets 539*5/149 = 18 and mc
                    // gets 539*48/149 = 173.
                    dataGridViewFlagColumn.Width = width * line.width_rate / width_use;
                    dataGridViewFlagColumn.MinimumWidth = width * line.width_rate / width_use;
                    this.flpLines.Columns.Add(dataGridViewFlagColumn);
                    width_actual += dataGridViewFlagColumn.Width;
                    continue;
                }
                DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn()
                {
                    Name = line.val,
                    HeaderText = line.key,
                    DataPropertyName = line.val,
                };
                // je_ys is left out here because it takes whatever width remains, set further
                // down.
                if (line.val != "je_ys")
                {
                    dataGridViewTextBoxColumn.Width = width * line.width_rate / width_use;
                }
                // Hidden columns are still added so lookups by name, such as Cells["dj_tj"] in the
                // formatting handler, resolve; they are not counted in width_actual.
                if (line.val == "id" || line.val == "dj_tj")
                {
                    dataGridViewTextBoxColumn.Visible = false;
                    this.flpLines.Columns.Add(dataGridViewTextBoxColumn);
                    continue;
                }
                if (line.isshow == false)
                {
                    dataGridViewTextBoxColumn.Visible = false;
                    this.flpLines.Columns.Add(dataGridViewTextBoxColumn);
                    continue;
                }
                if (line.val == "sl")
                {
                    dataGridViewTextBoxColumn.Visible = false;
                    this.flpLines.Columns.Add(dataGridViewTextBoxColumn);
                    continue;
                }
                // je_ys is last in headList, so width_actual already holds every visible column
                // and je_ys absorbs the truncation remainder. With width 539 the other shown
                // columns sum to 28+72+18+173+36+43+43+43+43 = 499, leaving je_ys 40 pixels rather
                // than the proportional 36.
                if (line.val == "je_ys")
                {
                    var j_ww = width - width_actual;
                    dataGridViewTextBoxColumn.Width = j_ww;
                    dataGridViewTextBoxColumn.CellTemplate.Style.ForeColor = System.Drawing.Color.Red;
                    dataGridViewTextBoxColumn.CellTemplate.Style.SelectionForeColor = System.Drawing.Color.Red;
                }
                width_actual += dataGridViewTextBoxColumn.Width;
                dataGridViewTextBoxColumn.HeaderCell.Style.Alignment = (line.align == 0) ? DataGridViewContentAlignment.MiddleLeft : ((line.align == 1) ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleRight);
                dataGridViewTextBoxColumn.CellTemplate.Style.Alignment = (line.align == 0) ? DataGridViewContentAlignment.MiddleLeft : ((line.align == 1) ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleRight);
                this.flpLines.Columns.Add(dataGridViewTextBoxColumn);
            }
            this.flpLines.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
            this.flpLines.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
            this.flpLines.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
            this.flpLines.CellFormatting += _Panle_Lines_CellFormatting;

            // Applies saved layout to the preview. Items are taken by descending sort_id, and only
            // columns that are currently visible are touched. Each gets DisplayIndex = sort_id,
            // its saved visibility and its display caption, so a column hidden from the start
            // stays hidden whatever the item says.
            if (_jsontemplate.ticket_Area.items != null && _jsontemplate.ticket_Area.items.Count > 0)
            {
                foreach (var item in _jsontemplate.ticket_Area.items.OrderByDescending(a => a.sort_id))
                {
                    if (flpLines.Columns[item.titlevalue] != null)
                    {
                        if (flpLines.Columns[item.titlevalue].Visible)//显示
                        {
                            flpLines.Columns[item.titlevalue].DisplayIndex = item.sort_id;
                            flpLines.Columns[item.titlevalue].Visible = item.visible == "1";
                            flpLines.Columns[item.titlevalue].HeaderText = item.titleshowtext;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Works by column position, not name: index 9 is the tenth column added from headList.
        /// When the row's dj_tj cell parses to a positive decimal, that value is shown instead,
        /// passed through Digit with _dj_digit.
        /// </summary>
        private void _Panle_Lines_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 9)
            {
                decimal _dj_ls = 0M;
                if (decimal.TryParse(flpLines.Rows[e.RowIndex].Cells["dj_tj"].Value.ToString(), out _dj_ls) && _dj_ls > 0)
                {
                    e.Value = _dj_ls.Digit(_dj_digit);
                }
            }
        }
        private void xLabel1_Click(object sender, EventArgs e)
        {
            try
            {
                // Moving focus away first fires the Leave handler of whichever text box is being
                // edited, so its value is clamped before getdata parses it.
                this.lblTitle.Focus();//必须在另外的控件
                if (!getdata())
                    return;
                // Listeners run after the template holds the new values, and before the on-screen
                // keyboard is closed and the form redirects.
                this.TransfEvent?.Invoke();
                // Closes at most one FrmKeyboardNew; the break also stops the loop before the form
                // collection is iterated further after a close.
                foreach (Form app in Application.OpenForms)
                {
                    if (app is FrmKeyboardNew)
                    {
                        app.Close();
                        break;
                    }
                }

                MainController mainController2 = new MainController();
                // A new FrmSettingLayoutLsTable is stored in the static field before redirecting,
                // so the target form is built fresh from _jsonname.
                MainController._FrmSettingLayoutLsTable = new FrmSettingLayoutLsTable(_jsonname);
                mainController2.FrmMain.Redirect(mainController2.FrmSettingLayoutLsTable);
            }
            catch (Exception ex)
            {
                // Any parse or conversion failure in getdata ends up here: the message is logged
                // and the form stays open with its edits, and TransfEvent is not raised.
                Log.Info(ex.Message);
            }
        }
        /// <summary>
        /// Reverse of FillBody: each editor row becomes one ReportColDetail, in the rows' on-screen
        /// order. The hidden col_width and sort boxes carry width and sort_id through unchanged,
        /// since the user cannot see or edit them. Returns true whenever it finishes; failures
        /// surface as exceptions.
        /// </summary>
        private bool getdata()
        {
            List<ReportColDetail> list = new List<ReportColDetail>();
            for (var i = 0; i <= this.container.Controls.Count - 1; i++)
            {
                ReportColDetail row = new ReportColDetail();

                Control container = this.container.Controls[i];
                // The name label sits directly in the row, so it is found non-recursively. The
                // text boxes and the checkbox sit inside wrapper panels, so those lookups search
                // recursively.
                var name_ply = container.Controls.Find("name", false);
                var show_name_ply = container.Controls.Find("show_name", true);
                var col_width_ply = container.Controls.Find("col_width", true);
                var sort_ply = container.Controls.Find("sort", true);
                if (name_ply != null && name_ply.Count() > 0)
                {
                    row.titletext = name_ply.FirstOrDefault().Text;
                    // titlevalue comes from the label's Tag, where FillBody put it; the label text
                    // is only the caption.
                    row.titlevalue = (name_ply.FirstOrDefault().Tag?.ToString());
                }
                if (show_name_ply != null && show_name_ply.Count() > 0)
                {
                    row.titleshowtext = (show_name_ply.FirstOrDefault().Text);
                }
                var list_checkbox = container.Controls.Find<CheckBox>(true);
                if (list_checkbox != null && list_checkbox.Count() > 0)
                {
                    row.visible = list_checkbox.FirstOrDefault().Checked ? "1" : "0";
                }
                if (col_width_ply != null && col_width_ply.Count() > 0)
                {
                    // Convert.ToInt32 throws on an empty or non-numeric width text, which aborts
                    // the whole save.
                    row.width = Convert.ToInt32(col_width_ply.FirstOrDefault().Text);
                }
                if (sort_ply != null && sort_ply.Count() > 0)
                {
                    row.sort_id = Convert.ToInt32(sort_ply.FirstOrDefault().Text);
                }
                list.Add(row);

            }
            // Parsed again here, after the Leave handlers have normalised the boxes on focus
            // change.
            _jsontemplate.ticket_Area.height = int.Parse(this.txt_row_val.Text);
            _jsontemplate.ticket_Area.font_size = int.Parse(txt_fongt_size_val.Text);
            _jsontemplate.ticket_Area.font_color = lbl_font_color._BackColor.ToArgb().ToString();
            _jsontemplate.ticket_Area.select_color = lbl_select_color._BackColor.ToArgb().ToString();

            // The old list is emptied before the field is pointed at the new one, so any other
            // holder of the old list object sees it empty.
            _jsontemplate.ticket_Area.items.Clear();
            _jsontemplate.ticket_Area.items = list;


            return true;
        }






        private void panel8_Click(object sender, EventArgs e)
        {

        }

        private void panel5_Click(object sender, EventArgs e)
        {

        }

        private void panel10_Click(object sender, EventArgs e)
        {

        }

        private void panel8_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel light-grey frame around panel8. The width and height are reduced by
            // one so the right and bottom edges fall inside the panel.
            Pen pen3 = new Pen(Color.FromArgb(215, 215, 215), 1);
            pen3.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            e.Graphics.DrawRectangle(pen3, 0, 0, this.panel8.Width - 1, this.panel8.Height - 1);
        }
        /// <summary>
        /// 创建内容
        /// </summary>
        private void BuildBody(FlowLayoutPanel container)
        {
            // Rows are built only once per container. A second call keeps the existing rows, even
            // if _bodysize has changed.
            if (container.Controls.Count > 0)
            {
                return;
            }
            container.Controls.Clear();

            int diglogheight = 41;//标题,内容高度
            int _totall_height = diglogheight - 1;//总高度为

            // Column widths come from fifths of the usable width. With the designer width of 521:
            // 503 usable, _left 100, name and show-name 198 each, the other three 99 each.
            int _alldiglog_width = container.Width - 18;//总宽度
            int _left = _alldiglog_width / 5;//左边标题宽度

            int _diglog_left = _left * 2 - 2;
            int _buttom_width = _left - 1;//右边选项宽度

            //标题信息
            var head_sort = new[] { new { name = "字段名称", val = "name", width = _diglog_left }, new { name = "显示名称", val = "show_name", width = _diglog_left }, new { name = "是否显示", val = "isshow", width = _buttom_width },
                new { name = "列宽度", val = "col_width", width = _buttom_width },new { name = "排序", val = "sort", width = _buttom_width },
            };
            // The header strip goes into flowLayoutPanel1 above the scrolling container, so it
            // does not scroll with the rows.
            var seccontainerHead = new FlowLayoutPanel()
            {
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new System.Drawing.Point(0, 1),
                Size = new Size(_alldiglog_width, diglogheight),
            };
            foreach (var item in head_sort)
            {
                var phncPanel = new Label()
                {
                    Margin = new System.Windows.Forms.Padding(1, 1, 0, 1),
                    BackColor = Color.FromArgb(242, 242, 242),
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                    Size = new System.Drawing.Size(_left, _totall_height - 1),
                    Text = item.name,
                    Width = item.width,
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                seccontainerHead.Controls.Add(phncPanel);
                // The col_width and sort headers are hidden but still take part in the layout
                // definition, matching the hidden cells in each row.
                if (item.val == "col_width")
                {
                    phncPanel.Visible = false;
                }
                if (item.val == "sort")
                {
                    phncPanel.Visible = false;
                }
            }
            flowLayoutPanel1.Controls.Add(seccontainerHead);
            // Each row starts hidden; FillBody shows only rows that receive an item.
            for (var j = 1; j <= _bodysize; j++)
            {
                var seccontainer = new FlowLayoutPanel()
                {
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new System.Drawing.Point(0, 1),
                    Size = new Size(_alldiglog_width, diglogheight),
                    Visible = false
                };
                foreach (var item in head_sort)
                {
                    // The checkbox's wrapper panel is also named "isshow", but getdata and
                    // FillBody find the checkbox by type, not by name.
                    if (item.name == "是否显示")
                    {
                        var phtypePanel = new Panel() { Name = item.val, Margin = new Padding(1, 0, 0, 1), Padding = new Padding(0, 10, 0, 10), BackColor = Color.White, Width = item.width, Height = _totall_height };
                        // The checkbox is drawn as a flat button whose image shows the state. It
                        // starts checked with check_on, and ck_func_visible_CheckedChanged swaps
                        // the image whenever the state changes.
                        var ck_phntype = new CheckBox()
                        {
                            Appearance = System.Windows.Forms.Appearance.Button,
                            BackgroundImageLayout = System.Windows.Forms.ImageLayout.None,
                            Checked = true,
                            CheckState = System.Windows.Forms.CheckState.Checked,
                            FlatStyle = System.Windows.Forms.FlatStyle.Flat,
                            Image = global::UI.Properties.Resources.check_on,
                            ImageAlign = System.Drawing.ContentAlignment.MiddleCenter,
                            Name = item.val,
                            Size = new System.Drawing.Size(item.width - 5, _totall_height),
                            TabIndex = 19,
                            Text = "",
                            TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText,
                            BackColor = System.Drawing.Color.White
                        };
                        ck_phntype.FlatAppearance.BorderColor = System.Drawing.Color.White;
                        ck_phntype.FlatAppearance.BorderSize = 0;
                        ck_phntype.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
                        ck_phntype.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
                        ck_phntype.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
                        ck_phntype.CheckedChanged += ck_func_visible_CheckedChanged;
                        phtypePanel.Controls.Add(ck_phntype);
                        seccontainer.Controls.Add(phtypePanel);
                        continue;
                    }
                    // Editable values use TextBoxes named after the field, inside white wrapper
                    // panels. col_width and sort are hidden so their values round-trip without
                    // being shown.
                    if (item.val == "show_name" || item.val == "col_width" || item.val == "sort")
                    {
                        var phntypePanel = new Panel() { Margin = new Padding(1, 0, 0, 1), Padding = new Padding(0, 10, 0, 10), BackColor = Color.White, Width = item.width, Height = _totall_height };
                        var txb_phncType = new TextBox()
                        {
                            Name = item.val,
                            Margin = new Padding(0),
                            Padding = new Padding(0),
                            Location = new System.Drawing.Point(8, 10),
                            BackColor = Color.White,
                            BorderStyle = BorderStyle.None,
                            Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = System.Drawing.Color.FromArgb(34, 113, 191),
                            Dock = System.Windows.Forms.DockStyle.Fill,
                            Width = item.width - 16,
                            TextAlign = HorizontalAlignment.Center,
                        };
                        phntypePanel.Controls.Add(txb_phncType);
                        seccontainer.Controls.Add(phntypePanel);
                        if (item.val == "col_width")
                        {
                            phntypePanel.Visible = false;
                        }
                        if (item.val == "sort")
                        {
                            phntypePanel.Visible = false;
                        }
                        continue;
                    }
                    else
                    {
                        // The field-name cell is a Label named "name" added straight to the row;
                        // FillBody stores the column key in its Tag.
                        var yhccLable = new Label()
                        {
                            Name = item.val,
                            Margin = new Padding(1, 0, 0, 1),
                            Padding = new Padding(0, 10, 0, 10),
                            BackColor = Color.White,
                            Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = System.Drawing.Color.FromArgb(67, 67, 67),
                            Width = item.width,
                            Height = _totall_height,
                            AutoEllipsis = true,
                            TextAlign = ContentAlignment.MiddleLeft
                        };
                        seccontainer.Controls.Add(yhccLable);
                        if (item.val == "col_width")
                        {
                            yhccLable.Visible = false;
                        }
                        if (item.val == "sort")
                        {
                            yhccLable.Visible = false;
                        }
                        continue;
                    }
                }
                this.container.Controls.Add(seccontainer);
            }
        }
        /// <summary>
        /// 填写内容
        /// </summary>
        private void FillBody(FlowLayoutPanel container, List<ReportColDetail> list, List<ReportColDetail> filterlist = null)
        {
            // Items are placed by ascending sort_id, so the i-th row shows the i-th smallest
            // sort_id whatever order the list is in. Rows beyond the item count are hidden.
            List<ReportColDetail> list2 = list.OrderBy(a => a.sort_id).ToList();
            // Walks the rows of the form's container field.
            for (var i = 0; i <= this.container.Controls.Count - 1; i++)
            {
                ReportColDetail row = null;
                if (list2.Count > i)
                {
                    row = list2[i];
                }

                Control container2 = this.container.Controls[i];

                if (row == null)
                {
                    container2.Visible = false;
                    continue;
                }
                container2.Visible = true;

                var name_ply = container2.Controls.Find("name", false);
                var show_name_ply = container2.Controls.Find("show_name", true);
                var col_width_ply = container2.Controls.Find("col_width", true);
                var sort_ply = container2.Controls.Find("sort", true);
                if (name_ply != null && name_ply.Count() > 0)
                {
                    name_ply.FirstOrDefault().Text = (row.titletext);
                    // Tag keeps the column key (titlevalue) so getdata can write it back; Text
                    // keeps the field caption.
                    name_ply.FirstOrDefault().Tag = (row.titlevalue);
                }
                if (show_name_ply != null && show_name_ply.Count() > 0)
                {
                    show_name_ply.FirstOrDefault().Text = (row.titleshowtext);

                }
                var list_checkbox = container2.Controls.Find<CheckBox>(true);
                if (list_checkbox != null && list_checkbox.Count() > 0)
                {
                    // Setting Checked fires the CheckedChanged handler, which updates the image to
                    // match.
                    list_checkbox.FirstOrDefault().Checked = (row.visible == "1");
                }
                if (col_width_ply != null && col_width_ply.Count() > 0)
                {
                    col_width_ply.FirstOrDefault().Text = (row.width.ToString());
                }
                if (sort_ply != null && sort_ply.Count() > 0)
                {
                    sort_ply.FirstOrDefault().Text = (row.sort_id.ToString());
                }
            }
        }

        /// <summary>
        /// 是否显示
        /// </summary>
        private void ck_func_visible_CheckedChanged(object sender, System.EventArgs e)
        {
            // Keeps the button image in step with the state, since the button-style checkbox shows
            // no tick of its own.
            CheckBox ck = (sender as CheckBox);
            if (ck.Checked)
            {
                ck.Image = global::UI.Properties.Resources.check_on;
            }
            else
            {
                ck.Image = global::UI.Properties.Resources.check_off;
            }
        }
        /// <summary>
        ///选中行色号选择
        /// </summary>
        private void lbl_select_color_Click(object sender, EventArgs e)
        {
            // Shares colorDialog1 with the font color picker. Cancelling leaves the color
            // unchanged, and the color reaches the template only when getdata runs on save.
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color color = colorDialog1.Color;
                lbl_select_color._BackColor = color;
            }
        }
        /// <summary>
        ///字体色号选择
        /// </summary>
        private void lbl_font_color_Click(object sender, EventArgs e)
        {
            // Same dialog as the selection color. Only the swatch's _BackColor changes here;
            // getdata later stores it as ARGB text in font_color.
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color color = colorDialog1.Color;
                lbl_font_color._BackColor = color;
            }
        }
    }
}
