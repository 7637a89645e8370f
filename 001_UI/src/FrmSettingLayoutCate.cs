/*
 * Shows and edits the settings of one category area in a layout template, with a live preview and
 * an editable table of categories. On load, every category from the business layer is merged with
 * the area's saved category list into rows showing name, local-visibility flag and sort number.
 * The settings come from the area model: category style, rows, columns, frame spacing and font
 * size. The preview is redrawn each time a numeric setting changes. Save copies the edited values
 * back into the same area model, raises TransfEvent and returns to the layout list form. Back
 * returns to that form without writing anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public class FrmSettingLayoutCate : FormBase
    {
        /// <summary>
        /// Raised by the save handler only after the area model has been updated, so handlers read
        /// the new values.
        /// </summary>
        public delegate void TransfDelegate();
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// All categories returned by Tb_SpflBLL in Load; it supplies the full set of table rows,
        /// not only the saved ones.
        /// </summary>
        List<Model.Tb_Spfl> _spfl;
        /// <summary>
        /// The area being edited. It is changed in place and only by the save handler; Back leaves
        /// it untouched.
        /// </summary>
        Model.Other.cate_area _cate_area;
        string _jsonname = "";
        /// <summary>
        /// Number of category rows built by BuildBody, equal to the merged list count from Load.
        /// </summary>
        int _bodysize;
        /// <summary>
        /// Set when a sort-number text box gains focus and cleared by the next mouse-up, so only
        /// the first click into the box selects all of its text.
        /// </summary>
        private bool _state_textBox1_selectAll = false;
        /// <summary>
        /// Used by keyboard_Click; it starts true and is never set back, so only the first click
        /// that finds an open keyboard reopens one.
        /// </summary>
        bool first = true;
        Model.Other.Jsontemplate _jsontemplate = null;
        /// <summary>
        /// The json name and template are only stored here so they can be passed to the new
        /// FrmSettingLayoutLs when this form leaves.
        /// </summary>
        public FrmSettingLayoutCate(Model.Other.cate_area cate_area, string jsonname = "", Model.Other.Jsontemplate jsontemplate = null)
        {
            InitializeComponent();
            this.Name = "FrmSettingLayoutCate";
            _cate_area = cate_area;
            _jsonname = jsonname;
            _jsontemplate = jsontemplate;
        }

        /// <summary>
        /// Discards edits: closes the first open on-screen keyboard, builds a new layout list form
        /// with the same json name and template, redirects the main form to it and disposes this
        /// form.
        /// </summary>
        private void Exit_Click(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f is Utility.FrmKeyboardNew)
                {
                    f.Close();
                    break;
                }
            }
            MainController c = new MainController();
            MainController._FrmSettingLayoutLs = new FrmSettingLayoutLs(_jsonname, _jsontemplate);
            c.FrmMain.Redirect(c.FrmSettingLayoutLs);
            this.Dispose();
        }

        private void FrmUISetting_Load(object sender, EventArgs e)
        {
            // The combo box shows the language-mapped text while SelectedValue carries "0" or "1",
            // the format stored in distinguish_cate.
            var dict = new Dictionary<string, string> { { Utility.LangUtil.GetLanguageText("不区分大小类"), "0" }, { Utility.LangUtil.GetLanguageText("区分大小类"), "1" } };
            this.cb_cate_style.DataSource = new BindingSource(dict, null);
            this.cb_cate_style.DisplayMember = "Key";
            this.cb_cate_style.ValueMember = "Value";

            _spfl = new BLL.Tb_SpflBLL().GetList();
            int sort_num = 0;
            // Group join acting as a left join over all categories, so every category yields a row
            // even if it was never saved. Saved entries whose cate_id matches no category drop
            // out. A cate_id saved twice gives that category two rows.
            var central_dep_list = (from a in _spfl
                                    join b in _cate_area.items.cate_list on a.id equals b.cate_id into dept
                                    from dep in dept.DefaultIfEmpty()
                                    select new Model.Other.cate_area_items_list_Query
                                    {
                                        // Unsaved categories get is_show_local "1" and sort
                                        // numbers 10, 20, 30 in their order within _spfl. Only the
                                        // null branch of the ternary runs, so the counter counts
                                        // unsaved rows only.
                                        cate_name = a.mc,
                                        cate_id = a.id,
                                        is_show_local = dep == null ? "1" : dep.is_show_local,
                                        sort_num = dep == null ? ++sort_num * 10 : dep.sort_num,
                                    }).ToList();
            // OrderBy is stable and the default numbers interleave with saved ones. For example,
            // saved A at 15 plus unsaved B and C (10 and 20) give the order B, A, C.
            central_dep_list = central_dep_list.OrderBy(a => a.sort_num).ToList();

            _bodysize = central_dep_list.Count();
            // BuildBody creates the empty rows first and FillBody then writes into them. bindUI
            // must run before builderUI, because the preview reads the text boxes and, for the
            // right location, the panel sizes set in bindUI.
            BuildBody(container);
            container.AutoScroll = true;
            FillBody(container, central_dep_list);
            bindUI();
            builderUI();
        }

        /// <summary>
        /// Builds a header row plus _bodysize hidden row panels in the container. The early return
        /// means the rows are built once per form instance, so later FillBody calls reuse them.
        /// </summary>
        private void BuildBody(FlowLayoutPanel container)
        {
            if (container.Controls.Count > 0)
                return;
            container.RemoveControls();
            int label_height = 44;
            int panel_height = label_height - 1;
            // Worked widths for a 512-pixel container: panel 494, sixth 82, the first two columns
            // 162 each, the last two 81 each. With four 1-pixel left margins that is 490, which
            // fits within 494.
            int panel_width = container.Width - 18;
            int single_width = panel_width / 6;
            int body01_width = single_width * 2 - 2;
            single_width = single_width - 1;
            var table_header = new[]
            {
                new { key = "全部分类", val = "body01", width = body01_width},
                new { key = "云端显示", val = "body02", width = body01_width },
                new { key = "本地显示", val = "body03", width = single_width},
                new { key = "排序", val = "body04", width= single_width},
            };
            var headerPanel = new FlowLayoutPanel
            {
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(panel_width, label_height),
            };
            foreach (var _temp in table_header)
            {
                var label = new Label
                {
                    Margin = new Padding(1, 1, 0, 1),
                    BackColor = Color.FromArgb(242, 242, 242),
                    Font = new Font(Utility.PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size(single_width, panel_height - 1),
                    Text = _temp.key,
                    Width = _temp.width,
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                headerPanel.Controls.Add(label);
            }
            container.Controls.Add(headerPanel);

            for (int i = 1; i <= _bodysize; i++)
            {
                var bodyPanel = new FlowLayoutPanel
                {
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(panel_width, label_height),
                    Visible = false,
                };
                foreach (var _temp in table_header)
                {
                    // The two display columns are checkboxes wrapped in panels named "panel" plus
                    // the key. FillBody and the save handler therefore look them up with a
                    // recursive Find.
                    if (_temp.key == "云端显示" || _temp.key == "本地显示")
                    {
                        var panel = new Panel
                        {
                            Name = "panel" + _temp.val,
                            Margin = new Padding(1, 0, 0, 1),
                            Padding = new Padding(0, 10, 0, 10),
                            BackColor = Color.White,
                            Width = _temp.width,
                            Height = panel_height,
                        };
                        var bodyCheck = new CheckBox
                        {
                            Appearance = Appearance.Button,
                            BackgroundImageLayout = ImageLayout.None,
                            Checked = true,
                            CheckState = CheckState.Checked,
                            FlatStyle = FlatStyle.Flat,
                            Image = Properties.Resources.check_on,
                            ImageAlign = ContentAlignment.MiddleCenter,
                            Name = _temp.val,
                            Size = new Size(_temp.width - 5, panel_height),
                            TabIndex = 19,
                            Text = "",
                            TextImageRelation = TextImageRelation.ImageBeforeText,
                            BackColor = Color.White,
                        };
                        bodyCheck.FlatAppearance.BorderColor = Color.White;
                        bodyCheck.FlatAppearance.BorderSize = 0;
                        bodyCheck.FlatAppearance.CheckedBackColor = Color.White;
                        bodyCheck.FlatAppearance.MouseDownBackColor = Color.White;
                        bodyCheck.FlatAppearance.MouseOverBackColor = Color.White;
                        bodyCheck.CheckedChanged += new EventHandler(ck_func_visible_CheckedChanged);
                        panel.Controls.Add(bodyCheck);
                        bodyPanel.Controls.Add(panel);
                        continue;
                    }
                    // The sort column is a panel and a text box that both carry the name body04,
                    // so a name lookup also matches the panel. The fill and save code look the
                    // text box up by type instead.
                    if (_temp == table_header.Last())
                    {
                        var panel = new Panel
                        {
                            Name = _temp.val,
                            Margin = new Padding(1, 0, 0, 1),
                            Padding = new Padding(0, 10, 0, 10),
                            BackColor = Color.White,
                            Width = _temp.width,
                            Height = panel_height,
                        };
                        var bodyText = new TextBox
                        {
                            Name = _temp.val,
                            Margin = new Padding(0),
                            Padding = new Padding(0),
                            Location = new System.Drawing.Point(8, 10),
                            BackColor = Color.White,
                            BorderStyle = BorderStyle.None,
                            Font = new Font(Utility.PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(34, 113, 191),
                            Dock = DockStyle.Fill,
                            Width = _temp.width - 16,
                            TextAlign = HorizontalAlignment.Left,
                        };
                        panel.Controls.Add(bodyText);
                        bodyPanel.Controls.Add(panel);
                        // Enter fires on keyboard focus as well as on click. The flag stays set
                        // until the next mouse-up, which then selects the whole number once.
                        bodyText.Enter += (_o, _e) =>
                        {
                            _state_textBox1_selectAll = true;
                        };
                        bodyText.MouseUp += (_o, _e) =>
                        {
                            if (_state_textBox1_selectAll)
                            {
                                _state_textBox1_selectAll = false;
                                bodyText.SelectAll();
                            }
                        };
                        continue;
                    }
                    // The name column is a plain label directly in the row panel, found with a
                    // non-recursive Find. Its Tag holds the category id that the save handler
                    // reads back.
                    var bodyLabel = new Label
                    {
                        Name = _temp.val,
                        Margin = new Padding(1, 0, 0, 1),
                        Padding = new Padding(0, 10, 0, 10),
                        BackColor = Color.White,
                        Font = new Font(Utility.PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Width = _temp.width,
                        Height = panel_height,
                        AutoEllipsis = true,
                        TextAlign = ContentAlignment.MiddleLeft,
                    };
                    bodyPanel.Controls.Add(bodyLabel);
                }
                container.Controls.Add(bodyPanel);
            }
        }

        /// <summary>
        /// Writes list items into the prebuilt rows in order: item i goes to container control i+1,
        /// because control 0 is the header. Rows without an item are hidden. A non-null filterlist
        /// replaces the list entirely.
        /// </summary>
        private void FillBody(FlowLayoutPanel container, List<Model.Other.cate_area_items_list_Query> list, List<Model.Other.cate_area_items_list_Query> filterlist = null)
        {
            var pageList = list ?? new List<Model.Other.cate_area_items_list_Query>();
            if (filterlist != null)
                pageList = filterlist;
            for (int i = 0; i < container.Controls.Count - 1; i++)
            {
                Model.Other.cate_area_items_list_Query _temp = null;
                if (pageList.Count > i)
                    _temp = pageList[i];
                var tmp = container.Controls[i + 1];
                if (_temp == null)
                {
                    tmp.Visible = false;
                    continue;
                }
                tmp.Visible = true;
                var ary_item01 = tmp.Controls.Find("body01", false).FirstOrDefault();
                if (ary_item01 != null)
                {
                    ary_item01.Text = _temp.cate_name;
                    ary_item01.Tag = _temp.cate_id;
                }
                var ary_item02 = tmp.Controls.Find("body02", true).FirstOrDefault();
                if (ary_item02 is CheckBox _item02)
                {
                    // The cloud column keeps the Checked state BuildBody gave it and is disabled
                    // here. The save handler never reads it.
                    _item02.Enabled = false;
                }
                var ary_item03 = tmp.Controls.Find("body03", true).FirstOrDefault();
                if (ary_item03 is CheckBox _item03)
                {
                    _item03.Checked = _temp.is_show_local == "1" ? true : false;
                }
                var ary_item04 = tmp.Controls.Find<TextBox>(true).FirstOrDefault();
                if (ary_item04 != null)
                {
                    ary_item04.Text = _temp.sort_num.ToString();
                }
            }
        }

        /// <summary>
        /// Copies the area model into the controls, then adjusts them for the area's location. For
        /// "right" the preview panel is given a tall shape and the column setting is locked.
        /// Out-of-range row counts are reset to 7 for "right" and to 2 for "top"; other locations
        /// are not checked.
        /// </summary>
        private void bindUI()
        {
            cb_cate_style.SelectedValue = _cate_area.items.distinguish_cate;
            txt_row_val.Text = _cate_area.items.row_count.ToString();
            txt_col_val.Text = _cate_area.items.column_count.ToString();
            txt_margin_val.Text = _cate_area.items.frame_spacing.ToString();
            txt_fontsize_val.Text = _cate_area.items.font_size.ToString();
            ck_show.Checked = _cate_area.items.show_has_goods == "1" ? true : false;

            if (_cate_area.location == "right")
            {
                // Width takes the old height, turning the preview into a tall strip. With the
                // designer sizes xPanel1 becomes 74 by 195 and flowLayoutPanel1 68 by 189.
                xPanel1.Size = new Size(xPanel1.Height, (panel1.Height - 20));
                flowLayoutPanel1.Size = new Size(flowLayoutPanel1.Height, xPanel1.Height - 6);
                xPanel1.Location = new Point((panel1.Width - xPanel1.Width) / 2, 10);
                txt_col_val.ReadOnly = true;
                btn_col_down.Enabled = false;
                btn_col_up.Enabled = false;
                if (int.Parse(txt_row_val.Text) < 7 || int.Parse(txt_row_val.Text) > 14)
                {
                    txt_row_val.Text = "7";
                }
            }
            else if (_cate_area.location == "top")
            {
                if (int.Parse(txt_row_val.Text) < 1 || int.Parse(txt_row_val.Text) > 2)
                {
                    txt_row_val.Text = "2";
                }
            }
        }

        /// <summary>
        /// Shared by the row plus and minus buttons. A step that leaves the range for the location
        /// is dropped with no change. For example, on the right at 14 a plus click gives 15, and
        /// the handler returns so the box stays at 14. Other locations have no bounds here.
        /// </summary>
        private void btn_row_Click(object sender, EventArgs e)
        {
            int num = int.Parse(txt_row_val.Text);
            if (sender.Equals(btn_row_up))
                num = num + 1;
            else if (sender.Equals(btn_row_down))
                num = num - 1;
            if (_cate_area.location == "top")
            {
                if (num < 1 || num > 2)
                {
                    return;
                }
            }
            if (_cate_area.location == "right")
            {
                if (num < 7 || num > 14)
                {
                    return;
                }
            }
            txt_row_val.Text = num.ToString();
            builderUI();
        }

        /// <summary>
        /// The checkboxes use button appearance with a flat style, so the check state is only
        /// visible through this image swap.
        /// </summary>
        private void ck_func_visible_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk.Checked)
                chk.Image = Properties.Resources.check_on;
            else
                chk.Image = Properties.Resources.check_off;
        }

        /// <summary>
        /// Save handler. Focusing lblTitle first moves focus off any numeric box being edited, so
        /// its Leave handler clamps and rewrites the value before it is parsed. Every parse happens
        /// before the model is touched. A FormatException or any other failure is caught and shown,
        /// the form stays open, and _cate_area is left as it was.
        /// </summary>
        private void xLabel1_Click(object sender, EventArgs e)
        {
            try
            {
                lblTitle.Focus();
                int row_count = int.Parse(txt_row_val.Text);
                int column_count = int.Parse(txt_col_val.Text);
                int frame_spacing = int.Parse(txt_margin_val.Text);
                int font_size = int.Parse(txt_fontsize_val.Text);
                var cate_list = new List<Model.Other.cate_area_items_list>();
                // Reads the rows in their current display order. The order of the list sent back
                // follows the table, not the typed sort numbers.
                for (int j = 0; j < container.Controls.Count - 1; j++)
                {
                    Model.Other.cate_area_items_list _temp = new Model.Other.cate_area_items_list();
                    var tmp = container.Controls[j + 1];
                    var ary_item01 = tmp.Controls.Find("body01", false).FirstOrDefault();
                    if (ary_item01 != null)
                    {
                        _temp.cate_id = ary_item01.Tag.ToString();
                    }
                    var ary_item03 = tmp.Controls.Find("body03", true).FirstOrDefault();
                    if (ary_item03 is CheckBox _item03)
                    {
                        _temp.is_show_local = _item03.Checked ? "1" : "0";
                    }
                    var ary_item04 = tmp.Controls.Find<TextBox>(true).FirstOrDefault();
                    if (ary_item04 != null)
                    {
                        // The sort number is whatever the user typed. Convert.ToInt32 throws on
                        // non-numeric text, and the catch below then shows the message and leaves
                        // the form open.
                        _temp.sort_num = Convert.ToInt32(ary_item04.Text);
                    }
                    cate_list.Add(_temp);
                }
                _cate_area.items.distinguish_cate = cb_cate_style.SelectedValue.ToString();
                _cate_area.items.row_count = row_count;
                _cate_area.items.column_count = column_count;
                _cate_area.items.frame_spacing = frame_spacing;
                _cate_area.items.font_size = font_size;
                _cate_area.items.show_has_goods = ck_show.Checked ? "1" : "0";
                // The saved list is cleared and refilled rather than replaced, so the list
                // instance held by _cate_area.items stays the same.
                _cate_area.items.cate_list.Clear();
                foreach (var item in cate_list)
                    _cate_area.items.cate_list.Add(item);
                TransfEvent?.Invoke();
                foreach (Form f in Application.OpenForms)
                {
                    if (f is Utility.FrmKeyboardNew)
                    {
                        f.Close();
                        break;
                    }
                }
                MainController c = new MainController();
                MainController._FrmSettingLayoutLs = new FrmSettingLayoutLs(_jsonname, _jsontemplate);
                c.FrmMain.Redirect(c.FrmSettingLayoutLs);
            }
            catch (Exception ex)
            {
                using (Messages msg = new Messages(ex.Message, false))
                {
                    msg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Draws a 1-pixel border around Panel8. Width minus 1 and height minus 1 keep the right
        /// and bottom lines inside the client area.
        /// </summary>
        private void xPanel8_Paint(object sender, PaintEventArgs e)
        {
            Pen p = new Pen(Color.FromArgb(215, 215, 215), 1);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            e.Graphics.DrawRectangle(p, 0, 0, Panel8.Width - 1, Panel8.Height - 1);
        }

        private void cb_show_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk.Checked)
                chk.Image = Properties.Resources.check_on;
            else
                chk.Image = Properties.Resources.check_off;
        }

        /// <summary>
        /// Clicking the blank settings panel calls Select on label1, a label holding only a space.
        /// </summary>
        private void Panel8_Click(object sender, EventArgs e)
        {
            label1.Select();
        }

        /// <summary>
        /// Frame spacing steps by 1 within 6 to 16. A step outside that range is ignored, and any
        /// change redraws the preview.
        /// </summary>
        private void btn_margin_Click(object sender, EventArgs e)
        {
            int num = int.Parse(txt_margin_val.Text);
            if (sender.Equals(btn_margin_up))
                num = num + 1;
            else if (sender.Equals(btn_margin_down))
                num = num - 1;
            if (num < 6 || num > 16)
            {
                return;
            }
            txt_margin_val.Text = num.ToString();
            builderUI();
        }

        /// <summary>
        /// Column count steps within 1 to 9. For the right location bindUI disables these buttons.
        /// </summary>
        private void btn_col_Click(object sender, EventArgs e)
        {
            int num = int.Parse(txt_col_val.Text);
            if (sender.Equals(btn_col_up))
                num = num + 1;
            else if (sender.Equals(btn_col_down))
                num = num - 1;
            if (num < 1 || num > 9)
            {
                return;
            }
            txt_col_val.Text = num.ToString();
            builderUI();
        }

        /// <summary>
        /// Font size steps within 8 to 24 pixels, the unit builderUI uses for the preview font.
        /// </summary>
        private void btn_fontsize_Click(object sender, EventArgs e)
        {
            int num = int.Parse(txt_fontsize_val.Text);
            if (sender.Equals(btn_fontsize_up))
                num = num + 1;
            else if (sender.Equals(btn_fontsize_down))
                num = num - 1;
            if (num < 8 || num > 24)
            {
                return;
            }
            txt_fontsize_val.Text = num.ToString();
            builderUI();
        }

        /// <summary>
        /// Rebuilds the preview from the four text boxes, so they must hold integers when it is
        /// called. For "top" it draws row bars, each made of a 20-pixel end piece, col cells and
        /// another end piece. Any other location gets a vertical stack of row cells followed by two
        /// half-width pieces.
        /// </summary>
        private void builderUI()
        {
            int col = int.Parse(txt_col_val.Text);
            int row = int.Parse(txt_row_val.Text);
            int margin = int.Parse(txt_margin_val.Text);
            int fontsize = int.Parse(txt_fontsize_val.Text);
            // The 40 covers the two 20-pixel end pieces, and margin times (col+3) covers each left
            // margin plus one spare. Example: width 694, col 5, margin 8 gives (694-40-8-40-16)/5
            // = 118.
            int Width = (flowLayoutPanel1.Width - margin * col - margin - 40 - margin * 2) / col;
            int height = 40;
            flowLayoutPanel1.Controls.Clear();
            if (_cate_area.location == "top")
            {
                // Height fits row bars of 40 plus margins. Example: row 2, margin 8 gives (48)*2+8
                // = 104. The outer panel stays 6 pixels larger.
                flowLayoutPanel1.Height = (height + margin) * row + margin;
                xPanel1.Size = new Size(flowLayoutPanel1.Width + 6, flowLayoutPanel1.Height + 6);
                for (int i = 0; i < row; i++)
                {
                    XLabel pnl = new XLabel
                    {
                        _BackColor = Color.FromArgb(215, 215, 215),
                        _Radius = 15,
                        Name = "panel" + i,
                        Size = new Size(20, height),
                        Margin = new Padding(margin, margin, 0, 0),
                    };
                    flowLayoutPanel1.Controls.Add(pnl);
                    for (int j = 0; j < col; j++)
                    {
                        XLabel pnl2 = new XLabel
                        {
                            _BackColor = Color.FromArgb(215, 215, 215),
                            _Radius = 15,
                            _ForeColor = Color.FromArgb(94, 94, 94),
                            Name = "panel" + i + j,
                            Size = new Size(Width, height),
                            Margin = new Padding(margin, margin, 0, 0),
                            Text = i == 0 ? "大类" : "小类",
                            Font = new Font("微软雅黑", fontsize, GraphicsUnit.Pixel),
                        };
                        flowLayoutPanel1.Controls.Add(pnl2);
                    }
                    XLabel pnl3 = new XLabel
                    {
                        _BackColor = Color.FromArgb(215, 215, 215),
                        _Radius = 15,
                        Name = "panel" + i,
                        Size = new Size(20, height),
                        Margin = new Padding(margin, margin, 0, 0),
                    };
                    flowLayoutPanel1.Controls.Add(pnl3);
                }
            }
            else
            {
                Width = flowLayoutPanel1.Width;
                // The 40 reserved here is the height of the two bottom pieces. Example: panel
                // height 400, row 7, margin 8 gives 360/7 = 51, minus 16 leaves 35 per cell.
                height = (flowLayoutPanel1.Height - height) / row - margin * 2;
                for (int i = 0; i < row; i++)
                {
                    XLabel pnl = new XLabel
                    {
                        _BackColor = Color.FromArgb(215, 215, 215),
                        _Radius = 15,
                        _ForeColor = Color.FromArgb(94, 94, 94),
                        Name = "panel" + i,
                        Size = new Size(Width, height),
                        Margin = new Padding(0, margin, 0, margin),
                        Text = "大类",
                        Font = new Font("微软雅黑", fontsize, GraphicsUnit.Pixel),
                        TextAlign = ContentAlignment.MiddleCenter
                    };
                    flowLayoutPanel1.Controls.Add(pnl);
                }
                XLabel pnlup = new XLabel
                {
                    _BackColor = Color.FromArgb(215, 215, 215),
                    _Radius = 15,
                    Name = "panelup",
                    Size = new Size(Width / 2 - 3, 40),
                    Margin = new Padding(0, margin, 3, 0),
                };
                flowLayoutPanel1.Controls.Add(pnlup);
                XLabel pnldn = new XLabel
                {
                    _BackColor = Color.FromArgb(215, 215, 215),
                    _Radius = 15,
                    Name = "paneldown",
                    Size = new Size(Width / 2 - 3, 40),
                    Margin = new Padding(3, margin, 0, 0),
                };
                flowLayoutPanel1.Controls.Add(pnldn);
            }
        }

        /// <summary>
        /// Clamps the typed row count to 1..4 for "top" and 7..14 for "right" and writes it back.
        /// Other locations are not clamped. The preview is redrawn afterwards.
        /// </summary>
        private void txt_row_val_Leave(object sender, EventArgs e)
        {
            // Empty or non-numeric text reads as 0 and is clamped. The same holds for the other
            // Leave handlers.
            int.TryParse(txt_row_val.Text, out int num);
            if (_cate_area.location == "top" && num < 1)
            {
                num = 1;
            }
            else if (_cate_area.location == "top" && num > 4)
            {
                num = 4;
            }
            else if (_cate_area.location == "right" && num < 7)
            {
                num = 7;
            }
            else if (_cate_area.location == "right" && num > 14)
            {
                num = 14;
            }
            txt_row_val.Text = num.ToString();
            builderUI();
        }

        /// <summary>
        /// Clamps spacing to 6..16. For example, typing 30 becomes 16 and empty text becomes 6.
        /// </summary>
        private void txt_margin_val_Leave(object sender, EventArgs e)
        {
            int.TryParse(txt_margin_val.Text, out int num);
            if (num < 6)
            {
                num = 6;
            }
            else if (num > 16)
            {
                num = 16;
            }
            txt_margin_val.Text = num.ToString();
            builderUI();
        }

        /// <summary>
        /// Clamps columns to 1..9, which keeps builderUI from dividing by zero on this value.
        /// </summary>
        private void txt_col_val_Leave(object sender, EventArgs e)
        {
            int.TryParse(txt_col_val.Text, out int num);
            if (num < 1)
            {
                num = 1;
            }
            else if (num > 9)
            {
                num = 9;
            }
            txt_col_val.Text = num.ToString();
            builderUI();
        }

        /// <summary>
        /// Clamps the font size to 8..24 before the preview uses it as a pixel size.
        /// </summary>
        private void txt_fontsize_val_Leave(object sender, EventArgs e)
        {
            int.TryParse(txt_fontsize_val.Text, out int num);
            if (num < 8)
            {
                num = 8;
            }
            else if (num > 24)
            {
                num = 24;
            }
            txt_fontsize_val.Text = num.ToString();
            builderUI();
        }



        Utility.FrmKeyboardNew frmKeyboard;
        /// <summary>
        /// Toggles the on-screen keyboard. If one is open it is closed. Only the first such click
        /// goes on to open a fresh one; every later such click just returns. With none open a new
        /// keyboard always opens, centered horizontally and bottom-aligned to this form. It is made
        /// topmost and focus returns here.
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f is Utility.FrmKeyboardNew)
                {
                    f.Close();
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
            var x = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;      //子窗体的显示位置是以父窗体定位
            var y = (this.Height - frmKeyboard.Height) + this.Location.Y;
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            this.TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container, if one was created, and then the base form.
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
        /// Designer layout: a top title bar with Back, then the preview panel, the settings panel,
        /// the category table on the right, Save, and the keyboard button in the bottom-right
        /// corner. The default texts of the numeric boxes are replaced by bindUI on load.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel5 = new System.Windows.Forms.Panel();
            this.keyboard = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.Panel8 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.xPanel6 = new Utility.XPanel();
            this.cb_cate_style = new System.Windows.Forms.ComboBox();
            this.xLabel3 = new Utility.XLabel();
            this.ck_show = new System.Windows.Forms.CheckBox();
            this.xLabel2 = new Utility.XLabel();
            this.xPanel4 = new Utility.XPanel();
            this.txt_margin_val = new System.Windows.Forms.TextBox();
            this.btn_margin_up = new System.Windows.Forms.Label();
            this.btn_margin_down = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.xLabel4 = new Utility.XLabel();
            this.xPanel5 = new Utility.XPanel();
            this.xPanel9 = new Utility.XPanel();
            this.txt_fontsize_val = new System.Windows.Forms.TextBox();
            this.btn_fontsize_up = new System.Windows.Forms.Label();
            this.btn_fontsize_down = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.xLabel5 = new Utility.XLabel();
            this.xPanel10 = new Utility.XPanel();
            this.txt_col_val = new System.Windows.Forms.TextBox();
            this.btn_col_up = new System.Windows.Forms.Label();
            this.btn_col_down = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.xLabel6 = new Utility.XLabel();
            this.xPanel12 = new Utility.XPanel();
            this.txt_row_val = new System.Windows.Forms.TextBox();
            this.btn_row_up = new System.Windows.Forms.Label();
            this.btn_row_down = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xPanel1 = new Utility.XPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.xLabel1 = new Utility.XLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.Panel8.SuspendLayout();
            this.xPanel6.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.xPanel9.SuspendLayout();
            this.xPanel10.SuspendLayout();
            this.xPanel12.SuspendLayout();
            this.panel1.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel5.Controls.Add(this.keyboard);
            this.panel5.Controls.Add(this.panel2);
            this.panel5.Controls.Add(this.Panel8);
            this.panel5.Controls.Add(this.panel1);
            this.panel5.Controls.Add(this.xLabel1);
            this.panel5.Font = new System.Drawing.Font("宋体", 16F);
            this.panel5.Location = new System.Drawing.Point(0, 50);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1296, 666);
            this.panel5.TabIndex = 2;
            // 
            // keyboard
            // 
            this.keyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = Properties.Resources.keyboard_sx;
            this.keyboard.Location = new System.Drawing.Point(1221, 615);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 24;
            this.keyboard.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.container);
            this.panel2.Location = new System.Drawing.Point(738, 11);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(512, 582);
            this.panel2.TabIndex = 4;
            // 
            // container
            // 
            this.container.AccessibleName = "nolang";
            this.container.AutoScroll = true;
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.Location = new System.Drawing.Point(0, 0);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(512, 582);
            this.container.TabIndex = 18;
            // 
            // Panel8
            // 
            this.Panel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Panel8.BackColor = System.Drawing.Color.Transparent;
            this.Panel8.Controls.Add(this.label1);
            this.Panel8.Controls.Add(this.xPanel6);
            this.Panel8.Controls.Add(this.xLabel3);
            this.Panel8.Controls.Add(this.ck_show);
            this.Panel8.Controls.Add(this.xLabel2);
            this.Panel8.Controls.Add(this.xPanel4);
            this.Panel8.Controls.Add(this.xLabel4);
            this.Panel8.Controls.Add(this.xPanel5);
            this.Panel8.Controls.Add(this.xPanel9);
            this.Panel8.Controls.Add(this.xLabel5);
            this.Panel8.Controls.Add(this.xPanel10);
            this.Panel8.Controls.Add(this.xLabel6);
            this.Panel8.Controls.Add(this.xPanel12);
            this.Panel8.Location = new System.Drawing.Point(13, 239);
            this.Panel8.Name = "Panel8";
            this.Panel8.Size = new System.Drawing.Size(720, 354);
            this.Panel8.TabIndex = 3;
            this.Panel8.Click += new System.EventHandler(this.Panel8_Click);
            this.Panel8.Paint += new System.Windows.Forms.PaintEventHandler(this.xPanel8_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(596, 140);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 22);
            this.label1.TabIndex = 19;
            this.label1.Text = " ";
            // 
            // xPanel6
            // 
            this.xPanel6._BackColor = System.Drawing.Color.White;
            this.xPanel6._Border = 1;
            this.xPanel6._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel6._Radius = 1;
            this.xPanel6.BackColor = System.Drawing.Color.Transparent;
            this.xPanel6.Controls.Add(this.cb_cate_style);
            this.xPanel6.Location = new System.Drawing.Point(121, 14);
            this.xPanel6.Name = "xPanel6";
            this.xPanel6.Size = new System.Drawing.Size(153, 40);
            this.xPanel6.TabIndex = 28;
            // 
            // cb_cate_style
            // 
            this.cb_cate_style.BackColor = System.Drawing.Color.White;
            this.cb_cate_style.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_cate_style.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_cate_style.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_cate_style.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.cb_cate_style.FormattingEnabled = true;
            this.cb_cate_style.Location = new System.Drawing.Point(3, 6);
            this.cb_cate_style.Name = "cb_cate_style";
            this.cb_cate_style.Size = new System.Drawing.Size(147, 28);
            this.cb_cate_style.TabIndex = 1;
            // 
            // xLabel3
            // 
            this.xLabel3._BackColor = System.Drawing.Color.Transparent;
            this.xLabel3._Border = 0;
            this.xLabel3._BorderColor = System.Drawing.Color.White;
            this.xLabel3._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel3._Radius = 15;
            this.xLabel3.AutoSize = true;
            this.xLabel3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel3.Location = new System.Drawing.Point(40, 21);
            this.xLabel3.Name = "xLabel3";
            this.xLabel3.Size = new System.Drawing.Size(74, 21);
            this.xLabel3.TabIndex = 27;
            this.xLabel3.Text = "分类样式";
            this.xLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ck_show
            // 
            this.ck_show.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_show.BackColor = System.Drawing.Color.Transparent;
            this.ck_show.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_show.Checked = true;
            this.ck_show.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_show.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ck_show.FlatAppearance.BorderSize = 0;
            this.ck_show.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_show.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ck_show.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ck_show.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_show.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_show.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_show.Image = Properties.Resources.check_on;
            this.ck_show.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_show.Location = new System.Drawing.Point(44, 270);
            this.ck_show.Name = "ck_show";
            this.ck_show.Size = new System.Drawing.Size(227, 40);
            this.ck_show.TabIndex = 26;
            this.ck_show.Text = "只显示有商品的分类";
            this.ck_show.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_show.UseVisualStyleBackColor = true;
            this.ck_show.Visible = false;
            this.ck_show.CheckedChanged += new System.EventHandler(this.cb_show_CheckedChanged);
            // 
            // xLabel2
            // 
            this.xLabel2._BackColor = System.Drawing.Color.Transparent;
            this.xLabel2._Border = 0;
            this.xLabel2._BorderColor = System.Drawing.Color.White;
            this.xLabel2._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel2._Radius = 15;
            this.xLabel2.AutoSize = true;
            this.xLabel2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel2.Location = new System.Drawing.Point(291, 89);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Size = new System.Drawing.Size(58, 21);
            this.xLabel2.TabIndex = 19;
            this.xLabel2.Text = "框间距";
            this.xLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.White;
            this.xPanel4._Border = 1;
            this.xPanel4._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel4._Radius = 5;
            this.xPanel4.Controls.Add(this.txt_margin_val);
            this.xPanel4.Controls.Add(this.btn_margin_up);
            this.xPanel4.Controls.Add(this.btn_margin_down);
            this.xPanel4.Controls.Add(this.label7);
            this.xPanel4.Controls.Add(this.label8);
            this.xPanel4.Location = new System.Drawing.Point(295, 122);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new System.Drawing.Size(152, 40);
            this.xPanel4.TabIndex = 18;
            // 
            // txt_margin_val
            // 
            this.txt_margin_val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_margin_val.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_margin_val.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_margin_val.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_margin_val.Location = new System.Drawing.Point(50, 9);
            this.txt_margin_val.Name = "txt_margin_val";
            this.txt_margin_val.Size = new System.Drawing.Size(54, 22);
            this.txt_margin_val.TabIndex = 13;
            this.txt_margin_val.Text = "8";
            this.txt_margin_val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_margin_val.Leave += new System.EventHandler(this.txt_margin_val_Leave);
            // 
            // btn_margin_up
            // 
            this.btn_margin_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_margin_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_margin_up.Image = Properties.Resources.btn_add;
            this.btn_margin_up.Location = new System.Drawing.Point(111, 1);
            this.btn_margin_up.Name = "btn_margin_up";
            this.btn_margin_up.Size = new System.Drawing.Size(40, 38);
            this.btn_margin_up.TabIndex = 12;
            this.btn_margin_up.Click += new System.EventHandler(this.btn_margin_Click);
            // 
            // btn_margin_down
            // 
            this.btn_margin_down.BackColor = System.Drawing.Color.Transparent;
            this.btn_margin_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_margin_down.Image = Properties.Resources.btn_sub;
            this.btn_margin_down.Location = new System.Drawing.Point(2, 1);
            this.btn_margin_down.Name = "btn_margin_down";
            this.btn_margin_down.Size = new System.Drawing.Size(40, 38);
            this.btn_margin_down.TabIndex = 12;
            this.btn_margin_down.Click += new System.EventHandler(this.btn_margin_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label7.Location = new System.Drawing.Point(110, 1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(1, 40);
            this.label7.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label8.Location = new System.Drawing.Point(42, 1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(1, 40);
            this.label8.TabIndex = 10;
            // 
            // xLabel4
            // 
            this.xLabel4._BackColor = System.Drawing.Color.Transparent;
            this.xLabel4._Border = 0;
            this.xLabel4._BorderColor = System.Drawing.Color.White;
            this.xLabel4._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel4._Radius = 15;
            this.xLabel4.AutoSize = true;
            this.xLabel4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel4.Location = new System.Drawing.Point(291, 178);
            this.xLabel4.Name = "xLabel4";
            this.xLabel4.Size = new System.Drawing.Size(42, 21);
            this.xLabel4.TabIndex = 17;
            this.xLabel4.Text = "字号";
            this.xLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel5
            // 
            this.xPanel5._BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel5._Border = 0;
            this.xPanel5._BorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.xPanel5._Radius = 15;
            this.xPanel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel5.BackColor = System.Drawing.Color.Transparent;
            this.xPanel5.Location = new System.Drawing.Point(0, 65);
            this.xPanel5.Name = "xPanel5";
            this.xPanel5.Size = new System.Drawing.Size(720, 1);
            this.xPanel5.TabIndex = 12;
            // 
            // xPanel9
            // 
            this.xPanel9._BackColor = System.Drawing.Color.White;
            this.xPanel9._Border = 1;
            this.xPanel9._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel9._Radius = 5;
            this.xPanel9.Controls.Add(this.txt_fontsize_val);
            this.xPanel9.Controls.Add(this.btn_fontsize_up);
            this.xPanel9.Controls.Add(this.btn_fontsize_down);
            this.xPanel9.Controls.Add(this.label5);
            this.xPanel9.Controls.Add(this.label6);
            this.xPanel9.Location = new System.Drawing.Point(295, 211);
            this.xPanel9.Name = "xPanel9";
            this.xPanel9.Size = new System.Drawing.Size(152, 40);
            this.xPanel9.TabIndex = 16;
            // 
            // txt_fontsize_val
            // 
            this.txt_fontsize_val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_fontsize_val.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_fontsize_val.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_fontsize_val.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_fontsize_val.Location = new System.Drawing.Point(50, 9);
            this.txt_fontsize_val.Name = "txt_fontsize_val";
            this.txt_fontsize_val.Size = new System.Drawing.Size(54, 22);
            this.txt_fontsize_val.TabIndex = 13;
            this.txt_fontsize_val.Text = "18";
            this.txt_fontsize_val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_fontsize_val.Leave += new System.EventHandler(this.txt_fontsize_val_Leave);
            // 
            // btn_fontsize_up
            // 
            this.btn_fontsize_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_fontsize_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_fontsize_up.Image = Properties.Resources.btn_add;
            this.btn_fontsize_up.Location = new System.Drawing.Point(111, 1);
            this.btn_fontsize_up.Name = "btn_fontsize_up";
            this.btn_fontsize_up.Size = new System.Drawing.Size(40, 38);
            this.btn_fontsize_up.TabIndex = 12;
            this.btn_fontsize_up.Click += new System.EventHandler(this.btn_fontsize_Click);
            // 
            // btn_fontsize_down
            // 
            this.btn_fontsize_down.BackColor = System.Drawing.Color.Transparent;
            this.btn_fontsize_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_fontsize_down.Image = Properties.Resources.btn_sub;
            this.btn_fontsize_down.Location = new System.Drawing.Point(2, 1);
            this.btn_fontsize_down.Name = "btn_fontsize_down";
            this.btn_fontsize_down.Size = new System.Drawing.Size(40, 38);
            this.btn_fontsize_down.TabIndex = 12;
            this.btn_fontsize_down.Click += new System.EventHandler(this.btn_fontsize_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label5.Location = new System.Drawing.Point(110, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(1, 40);
            this.label5.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label6.Location = new System.Drawing.Point(42, 1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(1, 40);
            this.label6.TabIndex = 10;
            // 
            // xLabel5
            // 
            this.xLabel5._BackColor = System.Drawing.Color.Transparent;
            this.xLabel5._Border = 0;
            this.xLabel5._BorderColor = System.Drawing.Color.White;
            this.xLabel5._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel5._Radius = 15;
            this.xLabel5.AutoSize = true;
            this.xLabel5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel5.Location = new System.Drawing.Point(40, 178);
            this.xLabel5.Name = "xLabel5";
            this.xLabel5.Size = new System.Drawing.Size(74, 21);
            this.xLabel5.TabIndex = 15;
            this.xLabel5.Text = "每行数量";
            this.xLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel10
            // 
            this.xPanel10._BackColor = System.Drawing.Color.White;
            this.xPanel10._Border = 1;
            this.xPanel10._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel10._Radius = 5;
            this.xPanel10.Controls.Add(this.txt_col_val);
            this.xPanel10.Controls.Add(this.btn_col_up);
            this.xPanel10.Controls.Add(this.btn_col_down);
            this.xPanel10.Controls.Add(this.label11);
            this.xPanel10.Controls.Add(this.label12);
            this.xPanel10.Location = new System.Drawing.Point(44, 211);
            this.xPanel10.Name = "xPanel10";
            this.xPanel10.Size = new System.Drawing.Size(152, 40);
            this.xPanel10.TabIndex = 14;
            // 
            // txt_col_val
            // 
            this.txt_col_val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_col_val.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_col_val.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_col_val.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_col_val.Location = new System.Drawing.Point(50, 9);
            this.txt_col_val.Name = "txt_col_val";
            this.txt_col_val.Size = new System.Drawing.Size(54, 22);
            this.txt_col_val.TabIndex = 13;
            this.txt_col_val.Text = "5";
            this.txt_col_val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_col_val.Leave += new System.EventHandler(this.txt_col_val_Leave);
            // 
            // btn_col_up
            // 
            this.btn_col_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_col_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_col_up.Image = Properties.Resources.btn_add;
            this.btn_col_up.Location = new System.Drawing.Point(111, 1);
            this.btn_col_up.Name = "btn_col_up";
            this.btn_col_up.Size = new System.Drawing.Size(40, 38);
            this.btn_col_up.TabIndex = 12;
            this.btn_col_up.Click += new System.EventHandler(this.btn_col_Click);
            // 
            // btn_col_down
            // 
            this.btn_col_down.BackColor = System.Drawing.Color.Transparent;
            this.btn_col_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_col_down.Image = Properties.Resources.btn_sub;
            this.btn_col_down.Location = new System.Drawing.Point(2, 1);
            this.btn_col_down.Name = "btn_col_down";
            this.btn_col_down.Size = new System.Drawing.Size(40, 38);
            this.btn_col_down.TabIndex = 12;
            this.btn_col_down.Click += new System.EventHandler(this.btn_col_Click);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label11.Location = new System.Drawing.Point(110, 1);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(1, 40);
            this.label11.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label12.Location = new System.Drawing.Point(42, 1);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(1, 40);
            this.label12.TabIndex = 10;
            // 
            // xLabel6
            // 
            this.xLabel6._BackColor = System.Drawing.Color.Transparent;
            this.xLabel6._Border = 0;
            this.xLabel6._BorderColor = System.Drawing.Color.White;
            this.xLabel6._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel6._Radius = 15;
            this.xLabel6.AutoSize = true;
            this.xLabel6.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel6.Location = new System.Drawing.Point(40, 89);
            this.xLabel6.Name = "xLabel6";
            this.xLabel6.Size = new System.Drawing.Size(42, 21);
            this.xLabel6.TabIndex = 13;
            this.xLabel6.Text = "行数";
            this.xLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel12
            // 
            this.xPanel12._BackColor = System.Drawing.Color.White;
            this.xPanel12._Border = 1;
            this.xPanel12._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel12._Radius = 5;
            this.xPanel12.Controls.Add(this.txt_row_val);
            this.xPanel12.Controls.Add(this.btn_row_up);
            this.xPanel12.Controls.Add(this.btn_row_down);
            this.xPanel12.Controls.Add(this.label15);
            this.xPanel12.Controls.Add(this.label18);
            this.xPanel12.Location = new System.Drawing.Point(44, 122);
            this.xPanel12.Name = "xPanel12";
            this.xPanel12.Size = new System.Drawing.Size(152, 40);
            this.xPanel12.TabIndex = 11;
            // 
            // txt_row_val
            // 
            this.txt_row_val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_row_val.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_row_val.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_row_val.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_row_val.Location = new System.Drawing.Point(50, 9);
            this.txt_row_val.Name = "txt_row_val";
            this.txt_row_val.Size = new System.Drawing.Size(54, 22);
            this.txt_row_val.TabIndex = 13;
            this.txt_row_val.Text = "8";
            this.txt_row_val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_row_val.Leave += new System.EventHandler(this.txt_row_val_Leave);
            // 
            // btn_row_up
            // 
            this.btn_row_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_row_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_row_up.Image = Properties.Resources.btn_add;
            this.btn_row_up.Location = new System.Drawing.Point(111, 1);
            this.btn_row_up.Name = "btn_row_up";
            this.btn_row_up.Size = new System.Drawing.Size(40, 38);
            this.btn_row_up.TabIndex = 12;
            this.btn_row_up.Click += new System.EventHandler(this.btn_row_Click);
            // 
            // btn_row_down
            // 
            this.btn_row_down.BackColor = System.Drawing.Color.Transparent;
            this.btn_row_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_row_down.Image = Properties.Resources.btn_sub;
            this.btn_row_down.Location = new System.Drawing.Point(2, 1);
            this.btn_row_down.Name = "btn_row_down";
            this.btn_row_down.Size = new System.Drawing.Size(40, 38);
            this.btn_row_down.TabIndex = 12;
            this.btn_row_down.Click += new System.EventHandler(this.btn_row_Click);
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label15.Location = new System.Drawing.Point(110, 1);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(1, 40);
            this.label15.TabIndex = 11;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label18.Location = new System.Drawing.Point(42, 1);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(1, 40);
            this.label18.TabIndex = 10;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.xPanel1);
            this.panel1.Location = new System.Drawing.Point(13, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(720, 215);
            this.panel1.TabIndex = 1;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.Black;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.Black;
            this.xPanel1._Radius = 15;
            this.xPanel1.Controls.Add(this.flowLayoutPanel1);
            this.xPanel1.Location = new System.Drawing.Point(8, 58);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(700, 74);
            this.xPanel1.TabIndex = 3;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AccessibleName = "nolang";
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(694, 68);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.xLabel1._Border = 0;
            this.xLabel1._BorderColor = System.Drawing.Color.White;
            this.xLabel1._ForeColor = System.Drawing.Color.White;
            this.xLabel1._Radius = 15;
            this.xLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.Location = new System.Drawing.Point(40, 607);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(120, 42);
            this.xLabel1.TabIndex = 0;
            this.xLabel1.Text = "保存";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new System.EventHandler(this.xLabel1_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel3.Controls.Add(this.btnExit);
            this.panel3.Controls.Add(this.lblTitle);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1296, 50);
            this.panel3.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Image = Properties.Resources.set_back;
            this.btnExit.Location = new System.Drawing.Point(30, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(65, 34);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = " 返回";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(1296, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "分类区设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmSettingLayoutCate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ClientSize = new System.Drawing.Size(1296, 718);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Name = "FrmSettingLayoutCate";
            this.Text = "FrmSettingLayoutCate";
            this.Load += new System.EventHandler(this.FrmUISetting_Load);
            this.panel5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.Panel8.ResumeLayout(false);
            this.Panel8.PerformLayout();
            this.xPanel6.ResumeLayout(false);
            this.xPanel4.ResumeLayout(false);
            this.xPanel4.PerformLayout();
            this.xPanel9.ResumeLayout(false);
            this.xPanel9.PerformLayout();
            this.xPanel10.ResumeLayout(false);
            this.xPanel10.PerformLayout();
            this.xPanel12.ResumeLayout(false);
            this.xPanel12.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label lblTitle;
        private Utility.XLabel xLabel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel1;
        private Utility.XPanel xPanel5;
        private System.Windows.Forms.Panel Panel8;
        private Utility.XLabel xLabel4;
        private Utility.XPanel xPanel9;
        private System.Windows.Forms.TextBox txt_fontsize_val;
        private System.Windows.Forms.Label btn_fontsize_up;
        private System.Windows.Forms.Label btn_fontsize_down;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Utility.XLabel xLabel5;
        private Utility.XPanel xPanel10;
        private System.Windows.Forms.TextBox txt_col_val;
        private System.Windows.Forms.Label btn_col_up;
        private System.Windows.Forms.Label btn_col_down;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private Utility.XLabel xLabel6;
        private Utility.XPanel xPanel12;
        private System.Windows.Forms.TextBox txt_row_val;
        private System.Windows.Forms.Label btn_row_up;
        private System.Windows.Forms.Label btn_row_down;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label18;
        private Utility.XLabel xLabel2;
        private Utility.XPanel xPanel4;
        private System.Windows.Forms.TextBox txt_margin_val;
        private System.Windows.Forms.Label btn_margin_up;
        private System.Windows.Forms.Label btn_margin_down;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Hidden by the designer, but its value is still loaded by bindUI and saved as
        /// show_has_goods.
        /// </summary>
        private System.Windows.Forms.CheckBox ck_show;
        private Utility.XLabel xLabel3;
        private Utility.XPanel xPanel6;
        private System.Windows.Forms.ComboBox cb_cate_style;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Row 0 is the header and rows 1 onward are the category rows. The fill and save loops
        /// depend on this index offset.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel container;
        private Utility.XPanel xPanel1;
        /// <summary>
        /// Preview surface; builderUI clears and refills it on every setting change.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label keyboard;
    }
}
