/*
 * Edits the layout of one ticket line-item row. On load, each preview element inside
 * panel_ticket_item gets its position, size, font, colour and visibility from the ticket_area
 * model. The user selects an element by clicking it, dragging it, or picking it in cb_ticket_item;
 * that element becomes _control, which every step button, text-box Leave handler and colour button
 * then edits. Saving copies each element's geometry, font and visibility back into the same model
 * object, raises TransfEvent and switches to FrmSettingLayoutLs. The back button switches the same
 * way without writing anything.
 */
namespace UI
{
    using Model.Other;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Windows.Forms;
    using UI.Properties;
    using Utility;

    public class FrmSettingLayoutTicket : FormBase
    {
        /// <summary>
        /// Layout model read by bindUI and written in place by xLabel1_Click.
        /// </summary>
        private ticket_area _ticket_area;
        /// <summary>
        /// Element currently selected in the preview; null until the first selection. All adjust
        /// and Leave handlers skip their change while it is null.
        /// </summary>
        private Control _control;
        /// <summary>
        /// Together with _jsontemplate, only handed on to the FrmSettingLayoutLs built when leaving
        /// the form.
        /// </summary>
        private string _jsonname = "";
        private Jsontemplate _jsontemplate;
        /// <summary>
        /// Screen cursor position at the last drag step, set on MouseDown and advanced on every
        /// MouseMove.
        /// </summary>
        private Point _Point;
        private IContainer components;
        private Panel panel3;
        private Label btnExit;
        private Label lblTitle;
        private CheckBox cb_show_barcode;
        private CheckBox cb_show_bm;
        private CheckBox cb_show_bt_add;
        private CheckBox cb_show_colorsize;
        private CheckBox cb_show_dj;
        private CheckBox cb_show_goods_name;
        private CheckBox cb_show_goods_pic;
        private CheckBox cb_show_no;
        private CheckBox cb_show_old_sum;
        private CheckBox cb_show_quantity;
        private CheckBox cb_show_unit;
        private ComboBox cb_ticket_font;
        private ComboBox cb_ticket_item;
        private CheckBox ck_hy_visible;
        private CheckBox ck_scanpay_visible;
        private CheckBox ck_yyy_visible;
        private ColorDialog colorDialog1;
        private XPanel bt_add;
        private XPanel bt_minus;
        private XLabel bm;
        private XLabel btn_ColorSelect;
        private XLabel btn_fontcolor;
        private XLabel btn_hy;
        private Label btn_row_height_down;
        private Label btn_row_height_up;
        private XLabel btn_scanpay;
        private XLabel btn_yyy;
        private Label btn_X_up;
        private Label btn_X_down;
        private Label btn_Y_up;
        private Label btn_Y_down;
        private Label btn_fontsize_up;
        private Label btn_fontsize_down;
        private Label btn_height_up;
        private Label btn_height_down;
        private Label btn_width_up;
        private Label btn_width_down;
        private XLabel colorsize;
        private XLabel dj;
        private XLabel flag;
        private XLabel goods_name;
        private XLabel goods_pic;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label11;
        private Label label12;
        private Label label16;
        private Label label17;
        private Label label21;
        private Label label22;
        private XLabel no;
        private XLabel old_sum;
        private Panel panel1;
        private Panel panel2;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private Panel panel8;
        private Panel panel_hy;
        private Panel panel_pay;
        private Panel panel_scan;
        private Panel panel_ticket_item;
        private Panel panel_yyy;
        private XLabel quantity;
        private XLabel sum;
        private XLabel barcode;
        private XLabel unit;
        private TextBox txt_row_height;
        private TextBox txt_X_Val;
        private TextBox txt_Y_Val;
        private TextBox txt_fontsize_Val;
        private TextBox txt_height_Val;
        private TextBox txt_width_Val;
        private XLabel xLabel1;
        private XLabel xLabel14;
        private XLabel xLabel15;
        private XLabel xLabel16;
        private XLabel xLabel17;
        private XLabel xLabel18;
        private XLabel xLabel19;
        private XLabel xLabel2;
        private XLabel xLabel20;
        private XLabel xLabel21;
        private XLabel xLabel22;
        private XLabel xLabel24;
        private XLabel xLabel3;
        private XLabel xLabel4;
        private XLabel xLabel5;
        private XLabel xLabel6;
        private XLabel xLabel8;
        private XPanel xPanel1;
        private XPanel xPanel10;
        private XPanel xPanel11;
        private XPanel xPanel12;
        private XPanel xPanel13;
        private XPanel xPanel14;
        private XPanel xPanel2;
        private XPanel xPanel3;
        private XPanel xPanel4;
        private XPanel xPanel5;
        private XPanel xPanel8;
        private XPanel xPanel9;

        /// <summary>
        /// Raised by save after the model has been updated and before navigation. Subscribers get
        /// no arguments and must read the model themselves.
        /// </summary>
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Only builds controls and stores the arguments; nothing is bound until the Load event
        /// runs bindEvent and bindUI.
        /// </summary>
        public FrmSettingLayoutTicket(ticket_area ticket_area, string jsonname = "", Jsontemplate jsontemplate = null)
        {
            this.InitializeComponent();
            base.Name = "FrmSettingLayoutTicket";
            this._ticket_area = ticket_area;
            this._jsonname = jsonname;
            this._jsontemplate = jsontemplate;
        }

        /// <summary>
        /// Hooks selection and dragging onto every direct child of panel_ticket_item, and
        /// visibility toggling onto the CheckBox children of panel8.
        /// </summary>
        private void bindEvent()
        {
            Control.ControlCollection controls = this.panel_ticket_item.Controls;
            for (int i = 0; i < controls.Count; i++)
            {
                controls[i].Click += new EventHandler(this.ticket_item_Click);
                controls[i].MouseDown += new MouseEventHandler(this.Label_MouseDown);
                controls[i].MouseMove += new MouseEventHandler(this.Label_MouseMove);
            }
            List<CheckBox> list = this.panel8.Controls.Find<CheckBox>(false);
            for (int j = 0; j < list.Count; j++)
            {
                // 将匿名方法赋值给一个命名变量
                EventHandler checkedChangedHandler = (sender, e) =>
                {
                    CheckBox checkBox = sender as CheckBox;
                    // The element name comes from the checkbox name minus its prefix, for example
                    // cb_show_old_sum gives old_sum. A checkbox only works if a child of
                    // panel_ticket_item has exactly that name.
                    string key = checkBox.Name.Replace("cb_show_", "");
                    Control control = this.panel_ticket_item.Controls.Find(key, false).FirstOrDefault<Control>();
                    if (checkBox.Checked)
                    {
                        checkBox.Image = Resources.check_on;
                    }
                    else
                    {
                        checkBox.Image = Resources.check_off;
                    }
                    if (control != null)
                    {
                        control.Visible = checkBox.Checked;
                    }
                    // The add button's checkbox also drives bt_minus, so the pair appears and
                    // disappears together.
                    if (control.Name == "bt_add")
                    {
                        this.bt_minus.Visible = checkBox.Checked;
                    }
                };

                // 将命名变量添加到事件中
                list[j].CheckedChanged += checkedChangedHandler;
            }
        }

        /// <summary>
        /// Copies the model into the preview. Runs after bindEvent, so setting the checkboxes below
        /// fires their handlers and their check images match the loaded flags.
        /// </summary>
        private void bindUI()
        {
            // The row is 14 pixels narrower than the ticket area; for example, a width of 330
            // gives 316. Its height is replaced by the model's row height a few lines later.
            this.panel_ticket_item.Size = new Size(this._ticket_area.width - 14, 80);
            // Places the row-colour caption just right of the row (area width plus the row's left
            // offset), with the colour swatch right after the caption.
            this.xLabel14.Location = new Point(this._ticket_area.width + this.panel_ticket_item.Location.X, this.xLabel14.Location.Y);
            this.btn_ColorSelect.Location = new Point(this.xLabel14.Width + this.xLabel14.Location.X, this.btn_ColorSelect.Location.Y);
            // Only the value "1" counts as visible for these three flags. The designer starts them
            // checked, so CheckedChanged, and with it the preview header and footer rearrangement,
            // fires only for flags that are not "1".
            this.ck_hy_visible.Checked = this._ticket_area.items.member_visible == "1";
            this.ck_yyy_visible.Checked = this._ticket_area.items.user_visible == "1";
            this.ck_scanpay_visible.Checked = this._ticket_area.items.scan_visible == "1";
            this.txt_row_height.Text = this._ticket_area.items.height.ToString();
            this.panel_ticket_item.Height = this._ticket_area.items.height;
            // If the stored background colour cannot be parsed, the exception is swallowed and the
            // designer's row and swatch colours stay.
            try
            {
                this.panel_ticket_item.BackColor = ColorTranslator.FromHtml(this._ticket_area.items.background_color);
                this.btn_ColorSelect._BackColor = ColorTranslator.FromHtml(this._ticket_area.items.background_color);
            }
            catch
            {
            }


            // Each element follows the same pattern: location, size and a pixel-unit font from the
            // model, then the text colour parsed from its HTML-style string.
            this.no.Location = new Point(this._ticket_area.items.no.x, this._ticket_area.items.no.y);
            this.no.Size = new Size(this._ticket_area.items.no.width, this._ticket_area.items.no.height);
            this.no.Font = new Font(this._ticket_area.items.no.font, this._ticket_area.items.no.font_size, GraphicsUnit.Pixel);
            this.no._ForeColor = ColorTranslator.FromHtml( this._ticket_area.items.no.font_color);


            this.goods_name.Location = new Point(this._ticket_area.items.goods_name.x, this._ticket_area.items.goods_name.y);
            this.goods_name.Size = new Size(this._ticket_area.items.goods_name.width, this._ticket_area.items.goods_name.height);
            this.goods_name.Font = new Font(this._ticket_area.items.goods_name.font, this._ticket_area.items.goods_name.font_size, GraphicsUnit.Pixel);
            this.goods_name._ForeColor = ColorTranslator.FromHtml(this._ticket_area.items.goods_name.font_color);


            this.unit.Location = new Point(this._ticket_area.items.unit.x, this._ticket_area.items.unit.y);
            this.unit.Size = new Size(this._ticket_area.items.unit.width, this._ticket_area.items.unit.height);
            this.unit.Font = new Font(this._ticket_area.items.unit.font,this._ticket_area.items.unit.font_size, GraphicsUnit.Pixel);
            this.unit._ForeColor = ColorTranslator.FromHtml(this._ticket_area.items.unit.font_color);


            this.quantity.Location = new Point(this._ticket_area.items.quantity.x, this._ticket_area.items.quantity.y);
            this.quantity.Size = new Size(this._ticket_area.items.quantity.width, this._ticket_area.items.quantity.height);
            this.quantity.Font = new Font(this._ticket_area.items.quantity.font, this._ticket_area.items.quantity.font_size, GraphicsUnit.Pixel);
            this.quantity._ForeColor = ColorTranslator.FromHtml(this._ticket_area.items.quantity.font_color);


            this.barcode.Location = new Point(this._ticket_area.items.barcode.x, this._ticket_area.items.barcode.y);
            this.barcode.Size = new Size(this._ticket_area.items.barcode.width, this._ticket_area.items.barcode.height);
            this.barcode.Font = new Font(this._ticket_area.items.barcode.font, this._ticket_area.items.barcode.font_size, GraphicsUnit.Pixel);
            this.barcode._ForeColor = ColorTranslator.FromHtml(this._ticket_area.items.barcode.font_color);


            this.bm.Location = new Point(this._ticket_area.items.bm.x, this._ticket_area.items.bm.y);
            this.bm.Size = new Size(this._ticket_area.items.bm.width, this._ticket_area.items.bm.height);
            this.bm.Font = new Font(this._ticket_area.items.bm.font, this._ticket_area.items.bm.font_size, GraphicsUnit.Pixel);
            this.bm._ForeColor = ColorTranslator.FromHtml(this._ticket_area.items.bm.font_color);


            this.dj.Location = new Point(this._ticket_area.items.dj.x, this._ticket_area.items.dj.y);
            this.dj.Size = new Size(this._ticket_area.items.dj.width, this._ticket_area.items.dj.height);
            this.dj.Font = new Font(this._ticket_area.items.dj.font, this._ticket_area.items.dj.font_size, GraphicsUnit.Pixel);
            this.dj._ForeColor = ColorTranslator.FromHtml(this._ticket_area.items.dj.font_color);


            this.sum.Location = new Point(this._ticket_area.items.sum.x, this._ticket_area.items.sum.y);
            this.sum.Size = new Size(this._ticket_area.items.sum.width, this._ticket_area.items.sum.height);
            this.sum.Font = new Font(this._ticket_area.items.sum.font, this._ticket_area.items.sum.font_size, GraphicsUnit.Pixel);
            this.sum._ForeColor = ColorTranslator.FromHtml(this._ticket_area.items.sum.font_color);


            this.old_sum.Location = new Point(this._ticket_area.items.old_sum.x, this._ticket_area.items.old_sum.y);
            this.old_sum.Size = new Size(this._ticket_area.items.old_sum.width, this._ticket_area.items.old_sum.height);
            // old_sum alone gets a strikeout font.
            this.old_sum.Font = new Font(this._ticket_area.items.old_sum.font, this._ticket_area.items.old_sum.font_size, FontStyle.Strikeout, GraphicsUnit.Pixel);
            this.old_sum._ForeColor = ColorTranslator.FromHtml(this._ticket_area.items.old_sum.font_color);

            //bt_minus bt_add
            this.bt_minus.Location = new Point(this._ticket_area.items.bt_minus.x, this._ticket_area.items.bt_minus.y);
            this.bt_minus.Size = new Size(this._ticket_area.items.bt_minus.width, this._ticket_area.items.bt_minus.height);
            this.bt_minus.Font = new Font(this._ticket_area.items.bt_minus.font, this._ticket_area.items.bt_minus.font_size, GraphicsUnit.Pixel);

            this.bt_add.Location = new Point(this._ticket_area.items.bt_add.x, this._ticket_area.items.bt_add.y);
            this.bt_add.Size = new Size(this._ticket_area.items.bt_add.width, this._ticket_area.items.bt_add.height);
            this.bt_add.Font = new Font(this._ticket_area.items.bt_add.font, this._ticket_area.items.bt_add.font_size, GraphicsUnit.Pixel);

            //flag
            this.flag.Location = new Point(this._ticket_area.items.flag.x, this._ticket_area.items.flag.y);
            this.flag.Size = new Size(this._ticket_area.items.flag.width, this._ticket_area.items.flag.height);
            this.flag.Font = new Font(this._ticket_area.items.flag.font, this._ticket_area.items.flag.font_size, GraphicsUnit.Pixel);
            this.flag._ForeColor = ColorTranslator.FromHtml(this._ticket_area.items.flag.font_color);


            this.colorsize.Location = new Point(this._ticket_area.items.colorsize.x, this._ticket_area.items.colorsize.y);
            this.colorsize.Size = new Size(this._ticket_area.items.colorsize.width, this._ticket_area.items.colorsize.height);
            this.colorsize.Font = new Font(this._ticket_area.items.colorsize.font, this._ticket_area.items.colorsize.font_size, GraphicsUnit.Pixel);
            this.colorsize._ForeColor = ColorTranslator.FromHtml(this._ticket_area.items.colorsize.font_color);

            //商品图片

            this.goods_pic.Location = new Point(this._ticket_area.items.goods_pic.x, this._ticket_area.items.goods_pic.y);
            this.goods_pic.Size = new Size(this._ticket_area.items.goods_pic.width, this._ticket_area.items.goods_pic.height);

            // For these elements any value except "0" means visible, so an empty or missing flag
            // still shows them.
            this.no.Visible = this.cb_show_no.Checked = this._ticket_area.items.no.visible == "0" ? false : true;
            this.goods_name.Visible = this.cb_show_goods_name.Checked = this._ticket_area.items.goods_name.visible == "0" ? false : true;
            this.unit.Visible = this.cb_show_unit.Checked = this._ticket_area.items.unit.visible == "0" ? false : true;
            this.quantity.Visible = this.cb_show_quantity.Checked = this._ticket_area.items.quantity.visible == "0" ? false : true;
            this.barcode.Visible = this.cb_show_barcode.Checked = this._ticket_area.items.barcode.visible == "0" ? false : true;
            this.bm.Visible = this.cb_show_bm.Checked = this._ticket_area.items.bm.visible == "0" ? false : true;
            this.dj.Visible = this.cb_show_dj.Checked = this._ticket_area.items.dj.visible == "0" ? false : true;
            this.old_sum.Visible = this.cb_show_old_sum.Checked = this._ticket_area.items.old_sum.visible == "0" ? false : true;


            // Both lines assign cb_show_bt_add; the one for bt_add runs last, so the checkbox ends
            // up showing bt_add's flag.
            this.bt_minus.Visible = this.cb_show_bt_add.Checked = this._ticket_area.items.bt_minus.visible == "0" ? false : true;
            this.bt_add.Visible = this.cb_show_bt_add.Checked = this._ticket_area.items.bt_add.visible == "0" ? false : true;

            // colorsize and goods_pic use the opposite rule: only "1" shows them. An empty flag
            // therefore shows no but hides colorsize. flag has no visibility line and keeps its
            // built state.
            this.colorsize.Visible = this.cb_show_colorsize.Checked = this._ticket_area.items.colorsize.visible == "1" ? true : false;

            this.goods_pic.Visible = this.cb_show_goods_pic.Checked = this._ticket_area.items.goods_pic.visible == "1" ? true : false;

            // Maps localized captions to element names. Each value must equal both a control name
            // in panel_ticket_item and an items property for save. Two captions that translate to
            // the same text would make the initializer throw on the duplicate key.
            Dictionary<string, string> dictionary = new Dictionary<string, string>() {
                {LangUtil.GetLanguageText("序号"), "no"},
                {LangUtil.GetLanguageText("商品名称"), "goods_name"},
                {LangUtil.GetLanguageText("单位"), "unit"},
                {LangUtil.GetLanguageText("数量"), "quantity"},
                {LangUtil.GetLanguageText("单价"), "dj"},
                {LangUtil.GetLanguageText("颜色尺码"), "colorsize"},
                {LangUtil.GetLanguageText("小计"), "sum"},
                {LangUtil.GetLanguageText("划线价"), "old_sum"},
                {LangUtil.GetLanguageText("条码"), "barcode"},
                {LangUtil.GetLanguageText("编码"), "bm"},
                {LangUtil.GetLanguageText("标签"), "flag"},
                { LangUtil.GetLanguageText("商品图片"), "goods_pic"}
            };
            // Binding a dictionary yields key/value pairs, so the caption is shown and
            // SelectedValue returns the element name that cb_ticket_item_SelectedValueChanged
            // looks up.
            this.cb_ticket_item.DataSource = new BindingSource(dictionary, null);
            this.cb_ticket_item.DisplayMember = "Key";
            this.cb_ticket_item.ValueMember = "Value";
        }

        /// <summary>
        /// Recolours the whole row and its swatch. Save later stores the row's BackColor, so this
        /// is the only way the saved background changes.
        /// </summary>
        private void btn_ColorSelect_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color color = this.colorDialog1.Color;
                this.panel_ticket_item.BackColor = color;
                this.btn_ColorSelect._BackColor = color;
            }
        }

        /// <summary>
        /// Only XLabel selections take a text colour. With an XPanel button selected, or nothing
        /// selected, the chosen colour is discarded.
        /// </summary>
        private void btn_fontcolor_Click(object sender, EventArgs e)
        {
            if ((this.colorDialog1.ShowDialog() == DialogResult.OK) && (this._control != null))
            {
                XLabel label = this._control as XLabel;
                if (label != null)
                {
                    Color color = this.colorDialog1.Color;
                    label._ForeColor = color;
                    this.btn_fontcolor._BackColor = color;
                }
            }
        }

        /// <summary>
        /// Shared by both font-size buttons: it reads the box, steps by one pixel (16 becomes 17 on
        /// up), then writes the box and rebuilds the font. The new font keeps only the family and
        /// size, so a style such as old_sum's strikeout is not carried over.
        /// </summary>
        private void btn_fontsize_Click(object sender, EventArgs e)
        {
            // Text that is not a number makes Parse throw before the selection check.
            float num = float.Parse(this.txt_fontsize_Val.Text);
            if (this._control != null)
            {
                if (sender.Equals(this.btn_fontsize_up))
                {
                    num += 1f;
                }
                else if (sender.Equals(this.btn_fontsize_down))
                {
                    num -= 1f;
                }
                this.txt_fontsize_Val.Text = num.ToString();
                this._control.Font = new Font(this._control.Font.FontFamily, num, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Same stepping as the font size, applied to the selected element's height; for example,
        /// 21 becomes 20 on down.
        /// </summary>
        private void btn_height_Click(object sender, EventArgs e)
        {
            int num = int.Parse(this.txt_height_Val.Text);
            if (this._control != null)
            {
                if (sender.Equals(this.btn_height_up))
                {
                    num++;
                }
                else if (sender.Equals(this.btn_height_down))
                {
                    num--;
                }
                this.txt_height_Val.Text = num.ToString();
                this._control.Height = num;
            }
        }

        /// <summary>
        /// Handles both row-height buttons despite its name. It changes the row panel, but only
        /// does so once some element has been selected.
        /// </summary>
        private void btn_row_height_down_Click(object sender, EventArgs e)
        {
            int num = int.Parse(this.txt_row_height.Text);
            if (this._control != null)
            {
                if (sender.Equals(this.btn_row_height_up))
                {
                    num++;
                }
                else if (sender.Equals(this.btn_row_height_down))
                {
                    num--;
                }
                this.txt_row_height.Text = num.ToString();
                this.panel_ticket_item.Height = num;
            }
        }

        /// <summary>
        /// Steps the selected element's width by one pixel and mirrors it in the box.
        /// </summary>
        private void btn_width_Click(object sender, EventArgs e)
        {
            int num = int.Parse(this.txt_width_Val.Text);
            if (this._control != null)
            {
                if (sender.Equals(this.btn_width_up))
                {
                    num++;
                }
                else if (sender.Equals(this.btn_width_down))
                {
                    num--;
                }
                this.txt_width_Val.Text = num.ToString();
                this._control.Width = num;
            }
        }

        /// <summary>
        /// Moves the selected element one pixel horizontally and keeps its Y.
        /// </summary>
        private void btn_X_Click(object sender, EventArgs e)
        {
            int num = int.Parse(this.txt_X_Val.Text);
            if (this._control != null)
            {
                if (sender.Equals(this.btn_X_up))
                {
                    num++;
                }
                else if (sender.Equals(this.btn_X_down))
                {
                    num--;
                }
                this.txt_X_Val.Text = num.ToString();
                this._control.Location = new Point(num, this._control.Location.Y);
            }
        }

        /// <summary>
        /// Moves the selected element one pixel vertically and keeps its X.
        /// </summary>
        private void btn_Y_Click(object sender, EventArgs e)
        {
            int num = int.Parse(this.txt_Y_Val.Text);
            if (this._control != null)
            {
                if (sender.Equals(this.btn_Y_up))
                {
                    num++;
                }
                else if (sender.Equals(this.btn_Y_down))
                {
                    num--;
                }
                this.txt_Y_Val.Text = num.ToString();
                this._control.Location = new Point(this._control.Location.X, num);
            }
        }

        /// <summary>
        /// Selecting an entry goes through the same path as clicking the element. A null value,
        /// when no entry is selected, is ignored.
        /// </summary>
        private void cb_ticket_item_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cb_ticket_item.SelectedValue == null)
            {
                return;
            }
            string name = this.cb_ticket_item.SelectedValue.ToString();
            Control sender1 = this.panel_ticket_item.Controls.Find(name, false).FirstOrDefault<Control>();
            if (sender1 != null)
            {
                // The found control is passed as the sender, so ticket_item_Click treats it
                // exactly like a click on it.
                this.ticket_item_Click(sender1, null);
            }
        }

        /// <summary>
        /// Controls panel_hy and panel_yyy inside the preview header. When checked, panel_yyy stops
        /// filling and panel_hy comes forward; when unchecked, panel_yyy fills the header and
        /// covers panel_hy. Save stores only the Checked state.
        /// </summary>
        private void ck_hy_visible_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox b = sender as CheckBox;
            if (b.Checked)
            {
                b.Image = Resources.check_on;
                this.panel_yyy.Dock = DockStyle.None;
                this.panel_hy.BringToFront();
            }
            else
            {
                b.Image = Resources.check_off;
                this.panel_yyy.Dock = DockStyle.Fill;
                this.panel_yyy.BringToFront();
            }
            this.btn_hy.Visible = b.Checked;
        }

        /// <summary>
        /// When unchecked, panel_pay fills the footer and covers panel_scan. When checked,
        /// undocking lets panel_pay return to its own bounds beside panel_scan.
        /// </summary>
        private void ck_scanpay_visible_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox box = sender as CheckBox;
            if (box.Checked)
            {
                box.Image = Resources.check_on;
                this.panel_pay.Dock = DockStyle.None;
            }
            else
            {
                box.Image = Resources.check_off;
                this.panel_pay.Dock = DockStyle.Fill;
                this.panel_pay.BringToFront();
            }
        }

        /// <summary>
        /// Mirror of ck_hy_visible_CheckedChanged with the two header panels swapped; it shows or
        /// hides btn_yyy.
        /// </summary>
        private void ck_yyy_visible_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox b = sender as CheckBox;
            if (b.Checked)
            {
                b.Image = Resources.check_on;
                this.panel_hy.Dock = DockStyle.None;
                this.panel_yyy.BringToFront();
            }
            else
            {
                b.Image = Resources.check_off;
                this.panel_hy.Dock = DockStyle.Fill;
                this.panel_hy.BringToFront();
            }
            this.btn_yyy.Visible = b.Checked;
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
        /// Leaves without writing to the model. It replaces MainController's static list form with
        /// a new one built from the stored name and template, then redirects to it.
        /// </summary>
        private void Exit_Click(object sender, EventArgs e)
        {
            MainController mainController = new MainController();
            MainController._FrmSettingLayoutLs = new FrmSettingLayoutLs(this._jsonname, this._jsontemplate);
            mainController.FrmMain.Redirect(mainController.FrmSettingLayoutLs);
        }

        /// <summary>
        /// Fills the font list with one entry, then binds events before values. That order lets the
        /// checkbox handlers react to bindUI's assignments.
        /// </summary>
        private void FrmUISetting_Load(object sender, EventArgs e)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>() { { LangUtil.GetLanguageText("微软雅黑"), "微软雅黑" } };
            this.cb_ticket_font.DataSource = new BindingSource(dictionary, null);
            this.cb_ticket_font.DisplayMember = "Key";
            this.cb_ticket_font.ValueMember = "Value";
            this.bindEvent();
            this.bindUI();
        }

        /// <summary>
        /// Builds the control tree. panel5 holds the preview (panel1), the function-key options
        /// (panel6), the item editor (panel8) and the save label. panel_ticket_item in panel8 holds
        /// the 14 elements that bindUI, bindEvent and save address by name. All checkboxes start
        /// checked, and btn_ColorSelect, xLabel14 and cb_show_bt_add start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            colorDialog1 = new ColorDialog();
            panel5 = new Panel();
            panel8 = new Panel();
            cb_show_goods_pic = new CheckBox();
            cb_show_colorsize = new CheckBox();
            xPanel3 = new XPanel();
            txt_row_height = new TextBox();
            btn_row_height_up = new Label();
            btn_row_height_down = new Label();
            label5 = new Label();
            label6 = new Label();
            xLabel5 = new XLabel();
            xLabel3 = new XLabel();
            xLabel4 = new XLabel();
            xPanel5 = new XPanel();
            xPanel12 = new XPanel();
            cb_ticket_font = new ComboBox();
            panel_ticket_item = new Panel();
            goods_pic = new XLabel();
            colorsize = new XLabel();
            bt_add = new XPanel();
            bt_minus = new XPanel();
            bm = new XLabel();
            barcode = new XLabel();
            unit = new XLabel();
            old_sum = new XLabel();
            quantity = new XLabel();
            sum = new XLabel();
            dj = new XLabel();
            flag = new XLabel();
            goods_name = new XLabel();
            no = new XLabel();
            xPanel14 = new XPanel();
            cb_ticket_item = new ComboBox();
            xPanel4 = new XPanel();
            txt_X_Val = new TextBox();
            btn_X_up = new Label();
            btn_X_down = new Label();
            label17 = new Label();
            label16 = new Label();
            btn_fontcolor = new XLabel();
            xLabel15 = new XLabel();
            xLabel24 = new XLabel();
            xLabel14 = new XLabel();
            xLabel21 = new XLabel();
            btn_ColorSelect = new XLabel();
            xLabel22 = new XLabel();
            xLabel16 = new XLabel();
            xPanel13 = new XPanel();
            txt_fontsize_Val = new TextBox();
            btn_fontsize_up = new Label();
            btn_fontsize_down = new Label();
            label21 = new Label();
            label22 = new Label();
            cb_show_no = new CheckBox();
            xLabel19 = new XLabel();
            cb_show_goods_name = new CheckBox();
            xPanel10 = new XPanel();
            txt_height_Val = new TextBox();
            btn_height_up = new Label();
            btn_height_down = new Label();
            label7 = new Label();
            label8 = new Label();
            cb_show_unit = new CheckBox();
            xLabel20 = new XLabel();
            cb_show_quantity = new CheckBox();
            xPanel11 = new XPanel();
            txt_Y_Val = new TextBox();
            btn_Y_up = new Label();
            btn_Y_down = new Label();
            label11 = new Label();
            label12 = new Label();
            cb_show_dj = new CheckBox();
            xLabel18 = new XLabel();
            cb_show_old_sum = new CheckBox();
            xPanel9 = new XPanel();
            txt_width_Val = new TextBox();
            btn_width_up = new Label();
            btn_width_down = new Label();
            label3 = new Label();
            label4 = new Label();
            cb_show_barcode = new CheckBox();
            xLabel17 = new XLabel();
            cb_show_bm = new CheckBox();
            xPanel8 = new XPanel();
            cb_show_bt_add = new CheckBox();
            panel6 = new Panel();
            xLabel2 = new XLabel();
            ck_scanpay_visible = new CheckBox();
            ck_hy_visible = new CheckBox();
            ck_yyy_visible = new CheckBox();
            panel1 = new Panel();
            xPanel1 = new XPanel();
            xPanel2 = new XPanel();
            panel7 = new Panel();
            panel_scan = new Panel();
            btn_scanpay = new XLabel();
            panel_pay = new Panel();
            xLabel6 = new XLabel();
            panel4 = new Panel();
            xLabel8 = new XLabel();
            panel2 = new Panel();
            panel_hy = new Panel();
            btn_hy = new XLabel();
            panel_yyy = new Panel();
            btn_yyy = new XLabel();
            xLabel1 = new XLabel();
            panel3 = new Panel();
            btnExit = new Label();
            lblTitle = new Label();
            panel5.SuspendLayout();
            this.panel8.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.xPanel12.SuspendLayout();
            this.panel_ticket_item.SuspendLayout();
            this.xPanel14.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.xPanel13.SuspendLayout();
            this.xPanel10.SuspendLayout();
            this.xPanel11.SuspendLayout();
            this.xPanel9.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel_scan.SuspendLayout();
            this.panel_pay.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel_hy.SuspendLayout();
            this.panel_yyy.SuspendLayout();
            this.panel3.SuspendLayout();
            base.SuspendLayout();
            this.colorDialog1.AnyColor = true;
            this.panel5.AutoScroll = true;
            this.panel5.BackColor = Color.FromArgb(0xf2, 0xf2, 0xf2);
            this.panel5.Controls.Add(this.panel8);
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Controls.Add(this.panel1);
            this.panel5.Controls.Add(this.xLabel1);
            this.panel5.Font = new Font("宋体", 16f);
            this.panel5.Location = new Point(0, 0x33);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(0x50d, 0x298);
            this.panel5.TabIndex = 2;
            this.panel5.Click += new EventHandler(this.panel5_Click);
            this.panel8.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel8.Controls.Add(this.cb_show_goods_pic);
            this.panel8.Controls.Add(this.cb_show_colorsize);
            this.panel8.Controls.Add(this.xPanel3);
            this.panel8.Controls.Add(this.xLabel5);
            this.panel8.Controls.Add(this.xLabel3);
            this.panel8.Controls.Add(this.xLabel4);
            this.panel8.Controls.Add(this.xPanel5);
            this.panel8.Controls.Add(this.xPanel12);
            this.panel8.Controls.Add(this.panel_ticket_item);
            this.panel8.Controls.Add(this.xPanel14);
            this.panel8.Controls.Add(this.xPanel4);
            this.panel8.Controls.Add(this.btn_fontcolor);
            this.panel8.Controls.Add(this.xLabel15);
            this.panel8.Controls.Add(this.xLabel24);
            this.panel8.Controls.Add(this.xLabel14);
            this.panel8.Controls.Add(this.xLabel21);
            this.panel8.Controls.Add(this.btn_ColorSelect);
            this.panel8.Controls.Add(this.xLabel22);
            this.panel8.Controls.Add(this.xLabel16);
            this.panel8.Controls.Add(this.xPanel13);
            this.panel8.Controls.Add(this.cb_show_no);
            this.panel8.Controls.Add(this.xLabel19);
            this.panel8.Controls.Add(this.cb_show_goods_name);
            this.panel8.Controls.Add(this.xPanel10);
            this.panel8.Controls.Add(this.cb_show_unit);
            this.panel8.Controls.Add(this.xLabel20);
            this.panel8.Controls.Add(this.cb_show_quantity);
            this.panel8.Controls.Add(this.xPanel11);
            this.panel8.Controls.Add(this.cb_show_dj);
            this.panel8.Controls.Add(this.xLabel18);
            this.panel8.Controls.Add(this.cb_show_old_sum);
            this.panel8.Controls.Add(this.xPanel9);
            this.panel8.Controls.Add(this.cb_show_barcode);
            this.panel8.Controls.Add(this.xLabel17);
            this.panel8.Controls.Add(this.cb_show_bm);
            this.panel8.Controls.Add(this.xPanel8);
            this.panel8.Controls.Add(this.cb_show_bt_add);
            this.panel8.Location = new Point(0x204, 0x4b);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(0x2f5, 0x20f);
            this.panel8.TabIndex = 0x2c;
            this.panel8.Click += new EventHandler(this.panel8_Click);
            this.panel8.Paint += new PaintEventHandler(this.panel8_Paint);
            this.cb_show_goods_pic.Appearance = Appearance.Button;
            this.cb_show_goods_pic.BackColor = Color.Transparent;
            this.cb_show_goods_pic.BackgroundImageLayout = ImageLayout.None;
            this.cb_show_goods_pic.Checked = true;
            this.cb_show_goods_pic.CheckState = CheckState.Checked;
            this.cb_show_goods_pic.FlatAppearance.BorderColor = Color.White;
            this.cb_show_goods_pic.FlatAppearance.BorderSize = 0;
            this.cb_show_goods_pic.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.cb_show_goods_pic.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.cb_show_goods_pic.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.cb_show_goods_pic.FlatStyle = FlatStyle.Flat;
            this.cb_show_goods_pic.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cb_show_goods_pic.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.cb_show_goods_pic.Image = Resources.check_on;
            this.cb_show_goods_pic.ImageAlign = ContentAlignment.MiddleLeft;
            this.cb_show_goods_pic.Location = new Point(0x24c, 0x97);
            this.cb_show_goods_pic.Name = "cb_show_goods_pic";
            this.cb_show_goods_pic.Size = new Size(130, 40);
            this.cb_show_goods_pic.TabIndex = 0x2f;
            this.cb_show_goods_pic.Text = "显示商品图";
            this.cb_show_goods_pic.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cb_show_goods_pic.UseVisualStyleBackColor = true;
            this.cb_show_colorsize.Appearance = Appearance.Button;
            this.cb_show_colorsize.BackColor = Color.Transparent;
            this.cb_show_colorsize.BackgroundImageLayout = ImageLayout.None;
            this.cb_show_colorsize.Checked = true;
            this.cb_show_colorsize.CheckState = CheckState.Checked;
            this.cb_show_colorsize.FlatAppearance.BorderColor = Color.White;
            this.cb_show_colorsize.FlatAppearance.BorderSize = 0;
            this.cb_show_colorsize.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.cb_show_colorsize.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.cb_show_colorsize.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.cb_show_colorsize.FlatStyle = FlatStyle.Flat;
            this.cb_show_colorsize.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cb_show_colorsize.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.cb_show_colorsize.Image = Resources.check_on;
            this.cb_show_colorsize.ImageAlign = ContentAlignment.MiddleLeft;
            this.cb_show_colorsize.Location = new Point(0x1b8, 0xf3);
            this.cb_show_colorsize.Name = "cb_show_colorsize";
            this.cb_show_colorsize.Size = new Size(130, 40);
            this.cb_show_colorsize.TabIndex = 0x2e;
            this.cb_show_colorsize.Text = "显示颜色尺码";
            this.cb_show_colorsize.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cb_show_colorsize.UseVisualStyleBackColor = true;
            this.xPanel3._BackColor = Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.xPanel3._Radius = 5;
            this.xPanel3.Controls.Add(this.txt_row_height);
            this.xPanel3.Controls.Add(this.btn_row_height_up);
            this.xPanel3.Controls.Add(this.btn_row_height_down);
            this.xPanel3.Controls.Add(this.label5);
            this.xPanel3.Controls.Add(this.label6);
            this.xPanel3.Location = new Point(0x21e, 0x3e);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new Size(0x98, 40);
            this.xPanel3.TabIndex = 0x2d;
            this.txt_row_height.BorderStyle = BorderStyle.None;
            this.txt_row_height.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txt_row_height.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.txt_row_height.ImeMode = ImeMode.Disable;
            this.txt_row_height.Location = new Point(50, 9);
            this.txt_row_height.Name = "txt_row_height";
            this.txt_row_height.Size = new Size(0x36, 0x16);
            this.txt_row_height.TabIndex = 13;
            this.txt_row_height.Text = "84";
            this.txt_row_height.TextAlign = HorizontalAlignment.Center;
            this.txt_row_height.Leave += new EventHandler(this.txt_row_height_Leave);
            this.btn_row_height_up.BackColor = Color.Transparent;
            this.btn_row_height_up.Cursor = Cursors.Hand;
            this.btn_row_height_up.Image = Resources.btn_add;
            this.btn_row_height_up.Location = new Point(0x6f, 1);
            this.btn_row_height_up.Name = "btn_row_height_up";
            this.btn_row_height_up.Size = new Size(40, 0x26);
            this.btn_row_height_up.TabIndex = 12;
            this.btn_row_height_up.Click += new EventHandler(this.btn_row_height_down_Click);
            this.btn_row_height_down.BackColor = Color.Transparent;
            this.btn_row_height_down.Cursor = Cursors.Hand;
            this.btn_row_height_down.Image = Resources.btn_sub;
            this.btn_row_height_down.Location = new Point(2, 1);
            this.btn_row_height_down.Name = "btn_row_height_down";
            this.btn_row_height_down.Size = new Size(40, 0x26);
            this.btn_row_height_down.TabIndex = 12;
            this.btn_row_height_down.Click += new EventHandler(this.btn_row_height_down_Click);
            this.label5.BackColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.label5.Location = new Point(0x6e, 1);
            this.label5.Name = "label5";
            this.label5.Size = new Size(1, 40);
            this.label5.TabIndex = 11;
            this.label6.BackColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.label6.Location = new Point(0x2a, 1);
            this.label6.Name = "label6";
            this.label6.Size = new Size(1, 40);
            this.label6.TabIndex = 10;
            this.xLabel5._BackColor = Color.Transparent;
            this.xLabel5._Border = 0;
            this.xLabel5._BorderColor = Color.White;
            this.xLabel5._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.xLabel5._Radius = 15;
            this.xLabel5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.xLabel5.AutoSize = true;
            this.xLabel5.Font = new Font("微软雅黑", 12f);
            this.xLabel5.ImageAlign = ContentAlignment.MiddleLeft;
            this.xLabel5.Location = new Point(0x1da, 0x47);
            this.xLabel5.Name = "xLabel5";
            this.xLabel5.Size = new Size(0x3a, 0x15);
            this.xLabel5.TabIndex = 0x2c;
            this.xLabel5.Text = "行高度";
            this.xLabel5.TextAlign = ContentAlignment.MiddleLeft;
            this.xLabel3._BackColor = Color.Transparent;
            this.xLabel3._Border = 0;
            this.xLabel3._BorderColor = Color.White;
            this.xLabel3._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.xLabel3._Radius = 15;
            this.xLabel3.AutoSize = true;
            this.xLabel3.Font = new Font("微软雅黑", 12f);
            this.xLabel3.ImageAlign = ContentAlignment.MiddleLeft;
            this.xLabel3.Location = new Point(13, 0x10);
            this.xLabel3.Name = "xLabel3";
            this.xLabel3.Size = new Size(0x6a, 0x15);
            this.xLabel3.TabIndex = 14;
            this.xLabel3.Text = "小票明细设置";
            this.xLabel3.TextAlign = ContentAlignment.MiddleLeft;
            this.xLabel4._BackColor = Color.Transparent;
            this.xLabel4._Border = 0;
            this.xLabel4._BorderColor = Color.White;
            this.xLabel4._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.xLabel4._Radius = 15;
            this.xLabel4.AutoSize = true;
            this.xLabel4.Font = new Font("微软雅黑", 12f);
            this.xLabel4.ImageAlign = ContentAlignment.MiddleLeft;
            this.xLabel4.Location = new Point(0x48, 0x182);
            this.xLabel4.Name = "xLabel4";
            this.xLabel4.Size = new Size(15, 0x15);
            this.xLabel4.TabIndex = 0x2b;
            this.xLabel4.Text = " ";
            this.xLabel4.TextAlign = ContentAlignment.MiddleLeft;
            this.xPanel5._BackColor = Color.FromArgb(0xd7, 0xd7, 0xd7);
            this.xPanel5._Border = 0;
            this.xPanel5._BorderColor = Color.FromArgb(0xf2, 0xf2, 0xf2);
            this.xPanel5._Radius = 15;
            this.xPanel5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.xPanel5.BackColor = Color.Transparent;
            this.xPanel5.Location = new Point(0, 0x8b);
            this.xPanel5.Name = "xPanel5";
            this.xPanel5.Size = new Size(0x2f5, 1);
            this.xPanel5.TabIndex = 12;
            this.xPanel12._BackColor = Color.White;
            this.xPanel12._Border = 1;
            this.xPanel12._BorderColor = Color.FromArgb(0xd7, 0xd7, 0xd7);
            this.xPanel12._Radius = 1;
            this.xPanel12.BackColor = Color.Transparent;
            this.xPanel12.Controls.Add(this.cb_ticket_font);
            this.xPanel12.Location = new Point(0x19c, 0x1dc);
            this.xPanel12.Name = "xPanel12";
            this.xPanel12.Size = new Size(0x99, 40);
            this.xPanel12.TabIndex = 0x2a;
            this.cb_ticket_font.BackColor = Color.White;
            this.cb_ticket_font.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_ticket_font.FlatStyle = FlatStyle.Flat;
            this.cb_ticket_font.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cb_ticket_font.ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.cb_ticket_font.FormattingEnabled = true;
            this.cb_ticket_font.Location = new Point(3, 6);
            this.cb_ticket_font.Name = "cb_ticket_font";
            this.cb_ticket_font.Size = new Size(0x93, 0x1c);
            this.cb_ticket_font.TabIndex = 1;
            this.panel_ticket_item.BackColor = Color.FromArgb(0xdf, 0xf4, 0xee);
            this.panel_ticket_item.Controls.Add(this.goods_pic);
            this.panel_ticket_item.Controls.Add(this.colorsize);
            this.panel_ticket_item.Controls.Add(this.bt_add);
            this.panel_ticket_item.Controls.Add(this.bt_minus);
            this.panel_ticket_item.Controls.Add(this.bm);
            this.panel_ticket_item.Controls.Add(this.barcode);
            this.panel_ticket_item.Controls.Add(this.unit);
            this.panel_ticket_item.Controls.Add(this.old_sum);
            this.panel_ticket_item.Controls.Add(this.quantity);
            this.panel_ticket_item.Controls.Add(this.sum);
            this.panel_ticket_item.Controls.Add(this.dj);
            this.panel_ticket_item.Controls.Add(this.flag);
            this.panel_ticket_item.Controls.Add(this.goods_name);
            this.panel_ticket_item.Controls.Add(this.no);
            this.panel_ticket_item.Location = new Point(0x7e, 14);
            this.panel_ticket_item.Name = "panel_ticket_item";
            this.panel_ticket_item.Size = new Size(310, 110);
            this.panel_ticket_item.TabIndex = 15;
            this.goods_pic._BackColor = Color.Transparent;
            this.goods_pic._Border = 0;
            this.goods_pic._BorderColor = Color.White;
            this.goods_pic._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.goods_pic._Radius = 1;
            this.goods_pic.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.goods_pic.Location = new Point(0xd4, 0x16);
            this.goods_pic.Name = "goods_pic";
            this.goods_pic.Size = new Size(0x42, 0x42);
            this.goods_pic.TabIndex = 0x2e;
            this.goods_pic.Text = "商品\r\n图片";
            this.goods_pic.TextAlign = ContentAlignment.MiddleCenter;
            this.colorsize._BackColor = Color.Transparent;
            this.colorsize._Border = 0;
            this.colorsize._BorderColor = Color.White;
            this.colorsize._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.colorsize._Radius = 1;
            this.colorsize.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.colorsize.ImageAlign = ContentAlignment.MiddleLeft;
            this.colorsize.Location = new Point(0x6f, 0x55);
            this.colorsize.Name = "colorsize";
            this.colorsize.Size = new Size(0x51, 0x15);
            this.colorsize.TabIndex = 0x2d;
            this.colorsize.Text = "颜色 尺码";
            this.bt_add._BackColor = Color.Transparent;
            this.bt_add._Border = 1;
            this.bt_add._BorderColor = Color.FromArgb(30, 180, 0x98);
            this.bt_add._Radius = 40;
            this.bt_add.BackgroundImage = Resources.btn_add;
            this.bt_add.BackgroundImageLayout = ImageLayout.Center;
            this.bt_add.Location = new Point(0x127, 0x24);
            this.bt_add.Name = "bt_add";
            this.bt_add.Size = new Size(10, 10);
            this.bt_add.TabIndex = 0x2c;
            this.bt_minus._BackColor = Color.Transparent;
            this.bt_minus._Border = 1;
            this.bt_minus._BorderColor = Color.FromArgb(30, 180, 0x98);
            this.bt_minus._Radius = 40;
            this.bt_minus.BackgroundImage = Resources.btn_sub;
            this.bt_minus.BackgroundImageLayout = ImageLayout.Center;
            this.bt_minus.Location = new Point(0x11c, 0x24);
            this.bt_minus.Name = "bt_minus";
            this.bt_minus.Size = new Size(10, 10);
            this.bt_minus.TabIndex = 0x2b;
            this.bm._BackColor = Color.Transparent;
            this.bm._Border = 0;
            this.bm._BorderColor = Color.White;
            this.bm._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.bm._Radius = 1;
            this.bm.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.bm.ImageAlign = ContentAlignment.MiddleLeft;
            this.bm.Location = new Point(0xe7, 2);
            this.bm.Name = "bm";
            this.bm.Size = new Size(0x2f, 0x15);
            this.bm.TabIndex = 24;
            this.bm.Text = "编码";
            this.barcode._BackColor = Color.Transparent;
            this.barcode._Border = 0;
            this.barcode._BorderColor = Color.White;
            this.barcode._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.barcode._Radius = 1;
            this.barcode.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.barcode.ImageAlign = ContentAlignment.MiddleLeft;
            this.barcode.Location = new Point(0xba, 4);
            this.barcode.Name = "barcode";
            this.barcode.Size = new Size(0x27, 0x15);
            this.barcode.TabIndex = 0x17;
            this.barcode.Text = "条码";
            this.unit._BackColor = Color.Transparent;
            this.unit._Border = 0;
            this.unit._BorderColor = Color.White;
            this.unit._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.unit._Radius = 1;
            this.unit.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.unit.ImageAlign = ContentAlignment.MiddleLeft;
            this.unit.Location = new Point(0x107, 0x55);
            this.unit.Name = "unit";
            this.unit.Size = new Size(0x1d, 0x15);
            this.unit.TabIndex = 0x16;
            this.unit.Text = "kg";
            this.old_sum._BackColor = Color.Transparent;
            this.old_sum._Border = 0;
            this.old_sum._BorderColor = Color.White;
            this.old_sum._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.old_sum._Radius = 1;
            this.old_sum.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.old_sum.ImageAlign = ContentAlignment.MiddleLeft;
            this.old_sum.Location = new Point(0x94, 0x3a);
            this.old_sum.Name = "old_sum";
            this.old_sum.Size = new Size(0x41, 0x15);
            this.old_sum.TabIndex = 0x15;
            this.old_sum.Text = "￥86.00";
            this.quantity._BackColor = Color.Transparent;
            this.quantity._Border = 0;
            this.quantity._BorderColor = Color.White;
            this.quantity._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.quantity._Radius = 1;
            this.quantity.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.quantity.ImageAlign = ContentAlignment.MiddleLeft;
            this.quantity.Location = new Point(0xe5, 0x55);
            this.quantity.Name = "quantity";
            this.quantity.Size = new Size(0x2a, 0x15);
            this.quantity.TabIndex = 20;
            this.quantity.Text = "1.20";
            this.sum._BackColor = Color.Transparent;
            this.sum._Border = 0;
            this.sum._BorderColor = Color.White;
            this.sum._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.sum._Radius = 1;
            this.sum.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.sum.ImageAlign = ContentAlignment.MiddleLeft;
            this.sum.Location = new Point(7, 0x34);
            this.sum.Name = "sum";
            this.sum.Size = new Size(0x84, 0x17);
            this.sum.TabIndex = 0x13;
            this.sum.Text = "小计: 82.20";
            this.dj._BackColor = Color.Transparent;
            this.dj._Border = 0;
            this.dj._BorderColor = Color.White;
            this.dj._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.dj._Radius = 1;
            this.dj.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dj.ImageAlign = ContentAlignment.MiddleLeft;
            this.dj.Location = new Point(20, 0x1f);
            this.dj.Name = "dj";
            this.dj.Size = new Size(0x9c, 0x15);
            this.dj.TabIndex = 0x12;
            this.dj.Text = "单价: 71.70";
            this.flag._BackColor = Color.White;
            this.flag._Border = 1;
            this.flag._BorderColor = Color.FromArgb(30, 180, 0x98);
            this.flag._ForeColor = Color.FromArgb(30, 180, 0x98);
            this.flag._Radius = 10;
            this.flag.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.flag.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.flag.Location = new Point(0x11c, 5);
            this.flag.Name = "flag";
            this.flag.Size = new Size(20, 20);
            this.flag.TabIndex = 0x11;
            this.flag.Text = "折";
            this.flag.TextAlign = ContentAlignment.MiddleLeft;
            this.goods_name._BackColor = Color.Transparent;
            this.goods_name._Border = 0;
            this.goods_name._BorderColor = Color.White;
            this.goods_name._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.goods_name._Radius = 1;
            this.goods_name.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.goods_name.ImageAlign = ContentAlignment.MiddleLeft;
            this.goods_name.Location = new Point(20, 2);
            this.goods_name.Name = "goods_name";
            this.goods_name.Size = new Size(0x8e, 0x16);
            this.goods_name.TabIndex = 0x10;
            this.goods_name.Text = "商品名称";
            this.no._BackColor = Color.Transparent;
            this.no._Border = 0;
            this.no._BorderColor = Color.White;
            this.no._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.no._Radius = 1;
            this.no.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.no.ImageAlign = ContentAlignment.MiddleLeft;
            this.no.Location = new Point(3, 2);
            this.no.Name = "no";
            this.no.Size = new Size(0x11, 0x15);
            this.no.TabIndex = 15;
            this.no.Text = "1";
            this.xPanel14._BackColor = Color.White;
            this.xPanel14._Border = 1;
            this.xPanel14._BorderColor = Color.FromArgb(0xd7, 0xd7, 0xd7);
            this.xPanel14._Radius = 1;
            this.xPanel14.BackColor = Color.Transparent;
            this.xPanel14.Controls.Add(this.cb_ticket_item);
            this.xPanel14.Location = new Point(0x6e, 0x138);
            this.xPanel14.Name = "xPanel14";
            this.xPanel14.Size = new Size(0xd3, 40);
            this.xPanel14.TabIndex = 0x29;
            this.cb_ticket_item.BackColor = Color.White;
            this.cb_ticket_item.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_ticket_item.FlatStyle = FlatStyle.Flat;
            this.cb_ticket_item.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cb_ticket_item.ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.cb_ticket_item.FormattingEnabled = true;
            this.cb_ticket_item.Location = new Point(3, 6);
            this.cb_ticket_item.Name = "cb_ticket_item";
            this.cb_ticket_item.Size = new Size(0xcd, 0x1c);
            this.cb_ticket_item.TabIndex = 1;
            this.cb_ticket_item.SelectedValueChanged += new EventHandler(this.cb_ticket_item_SelectedValueChanged);
            this.xPanel4._BackColor = Color.White;
            this.xPanel4._Border = 1;
            this.xPanel4._BorderColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.xPanel4._Radius = 5;
            this.xPanel4.Controls.Add(this.txt_X_Val);
            this.xPanel4.Controls.Add(this.btn_X_up);
            this.xPanel4.Controls.Add(this.btn_X_down);
            this.xPanel4.Controls.Add(this.label17);
            this.xPanel4.Controls.Add(this.label16);
            this.xPanel4.Location = new Point(170, 0x16e);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new Size(0x98, 40);
            this.xPanel4.TabIndex = 11;
            this.txt_X_Val.BorderStyle = BorderStyle.None;
            this.txt_X_Val.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txt_X_Val.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.txt_X_Val.ImeMode = ImeMode.Disable;
            this.txt_X_Val.Location = new Point(50, 9);
            this.txt_X_Val.Name = "txt_X_Val";
            this.txt_X_Val.Size = new Size(0x36, 0x16);
            this.txt_X_Val.TabIndex = 13;
            this.txt_X_Val.Text = "8";
            this.txt_X_Val.TextAlign = HorizontalAlignment.Center;
            this.txt_X_Val.Leave += new EventHandler(this.txt_X_Val_Leave);
            this.btn_X_up.BackColor = Color.Transparent;
            this.btn_X_up.Cursor = Cursors.Hand;
            this.btn_X_up.Image = Resources.btn_add;
            this.btn_X_up.Location = new Point(0x6f, 1);
            this.btn_X_up.Name = "btn_X_up";
            this.btn_X_up.Size = new Size(40, 0x26);
            this.btn_X_up.TabIndex = 12;
            this.btn_X_up.Click += new EventHandler(this.btn_X_Click);
            this.btn_X_down.BackColor = Color.Transparent;
            this.btn_X_down.Cursor = Cursors.Hand;
            this.btn_X_down.Image = Resources.btn_sub;
            this.btn_X_down.Location = new Point(2, 1);
            this.btn_X_down.Name = "btn_X_down";
            this.btn_X_down.Size = new Size(40, 0x26);
            this.btn_X_down.TabIndex = 12;
            this.btn_X_down.Click += new EventHandler(this.btn_X_Click);
            this.label17.BackColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.label17.Location = new Point(0x6e, 1);
            this.label17.Name = "label17";
            this.label17.Size = new Size(1, 40);
            this.label17.TabIndex = 11;
            this.label16.BackColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.label16.Location = new Point(0x2a, 1);
            this.label16.Name = "label16";
            this.label16.Size = new Size(1, 40);
            this.label16.TabIndex = 10;
            this.btn_fontcolor._BackColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.btn_fontcolor._Border = 0;
            this.btn_fontcolor._BorderColor = Color.White;
            this.btn_fontcolor._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.btn_fontcolor._Radius = 15;
            this.btn_fontcolor.Font = new Font("微软雅黑", 12f);
            this.btn_fontcolor.ImageAlign = ContentAlignment.MiddleLeft;
            this.btn_fontcolor.Location = new Point(0x298, 0x1e4);
            this.btn_fontcolor.Name = "btn_fontcolor";
            this.btn_fontcolor.Size = new Size(30, 30);
            this.btn_fontcolor.TabIndex = 40;
            this.btn_fontcolor.Text = "   ";
            this.btn_fontcolor.TextAlign = ContentAlignment.MiddleLeft;
            this.btn_fontcolor.Click += new EventHandler(this.btn_fontcolor_Click);
            this.xLabel15._BackColor = Color.Transparent;
            this.xLabel15._Border = 0;
            this.xLabel15._BorderColor = Color.White;
            this.xLabel15._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.xLabel15._Radius = 15;
            this.xLabel15.AutoSize = true;
            this.xLabel15.Font = new Font("微软雅黑", 12f);
            this.xLabel15.ImageAlign = ContentAlignment.MiddleLeft;
            this.xLabel15.Location = new Point(0x6a, 0x178);
            this.xLabel15.Name = "xLabel15";
            this.xLabel15.Size = new Size(0x34, 0x15);
            this.xLabel15.TabIndex = 13;
            this.xLabel15.Text = "X坐标";
            this.xLabel15.TextAlign = ContentAlignment.MiddleLeft;
            this.xLabel24._BackColor = Color.Transparent;
            this.xLabel24._Border = 0;
            this.xLabel24._BorderColor = Color.White;
            this.xLabel24._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.xLabel24._Radius = 15;
            this.xLabel24.AutoSize = true;
            this.xLabel24.Font = new Font("微软雅黑", 12f);
            this.xLabel24.ImageAlign = ContentAlignment.MiddleLeft;
            this.xLabel24.Location = new Point(0x23b, 0x1e9);
            this.xLabel24.Name = "xLabel24";
            this.xLabel24.Size = new Size(0x4a, 0x15);
            this.xLabel24.TabIndex = 0x27;
            this.xLabel24.Text = "字体色号";
            this.xLabel24.TextAlign = ContentAlignment.MiddleLeft;
            this.xLabel14._BackColor = Color.Transparent;
            this.xLabel14._Border = 0;
            this.xLabel14._BorderColor = Color.White;
            this.xLabel14._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.xLabel14._Radius = 15;
            this.xLabel14.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.xLabel14.AutoSize = true;
            this.xLabel14.Font = new Font("微软雅黑", 12f);
            this.xLabel14.ImageAlign = ContentAlignment.MiddleLeft;
            this.xLabel14.Location = new Point(0x1d8, 0x11);
            this.xLabel14.Name = "xLabel14";
            this.xLabel14.Size = new Size(90, 0x15);
            this.xLabel14.TabIndex = 0x10;
            this.xLabel14.Text = "选中行颜色";
            this.xLabel14.TextAlign = ContentAlignment.MiddleLeft;
            this.xLabel14.Visible = false;
            this.xLabel21._BackColor = Color.Transparent;
            this.xLabel21._Border = 0;
            this.xLabel21._BorderColor = Color.White;
            this.xLabel21._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.xLabel21._Radius = 15;
            this.xLabel21.AutoSize = true;
            this.xLabel21.Font = new Font("微软雅黑", 12f);
            this.xLabel21.ImageAlign = ContentAlignment.MiddleLeft;
            this.xLabel21.Location = new Point(0x15d, 0x1e4);
            this.xLabel21.Name = "xLabel21";
            this.xLabel21.Size = new Size(0x2a, 0x15);
            this.xLabel21.TabIndex = 0x26;
            this.xLabel21.Text = "字体";
            this.xLabel21.TextAlign = ContentAlignment.MiddleLeft;
            this.btn_ColorSelect._BackColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.btn_ColorSelect._Border = 0;
            this.btn_ColorSelect._BorderColor = Color.White;
            this.btn_ColorSelect._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.btn_ColorSelect._Radius = 15;
            this.btn_ColorSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_ColorSelect.Font = new Font("微软雅黑", 12f);
            this.btn_ColorSelect.ImageAlign = ContentAlignment.MiddleLeft;
            this.btn_ColorSelect.Location = new Point(0x23e, 12);
            this.btn_ColorSelect.Name = "btn_ColorSelect";
            this.btn_ColorSelect.Size = new Size(30, 30);
            this.btn_ColorSelect.TabIndex = 0x11;
            this.btn_ColorSelect.Text = "   ";
            this.btn_ColorSelect.TextAlign = ContentAlignment.MiddleLeft;
            this.btn_ColorSelect.Visible = false;
            this.btn_ColorSelect.Click += new EventHandler(this.btn_ColorSelect_Click);
            this.xLabel22._BackColor = Color.Transparent;
            this.xLabel22._Border = 0;
            this.xLabel22._BorderColor = Color.White;
            this.xLabel22._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.xLabel22._Radius = 15;
            this.xLabel22.AutoSize = true;
            this.xLabel22.Font = new Font("微软雅黑", 12f);
            this.xLabel22.ImageAlign = ContentAlignment.MiddleLeft;
            this.xLabel22.Location = new Point(0x6a, 0x1e5);
            this.xLabel22.Name = "xLabel22";
            this.xLabel22.Size = new Size(0x2a, 0x15);
            this.xLabel22.TabIndex = 0x24;
            this.xLabel22.Text = "字号";
            this.xLabel22.TextAlign = ContentAlignment.MiddleLeft;
            this.xLabel16._BackColor = Color.Transparent;
            this.xLabel16._Border = 0;
            this.xLabel16._BorderColor = Color.White;
            this.xLabel16._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.xLabel16._Radius = 15;
            this.xLabel16.AutoSize = true;
            this.xLabel16.Font = new Font("微软雅黑", 12f);
            this.xLabel16.ImageAlign = ContentAlignment.MiddleLeft;
            this.xLabel16.Location = new Point(13, 170);
            this.xLabel16.Name = "xLabel16";
            this.xLabel16.Size = new Size(90, 0x15);
            this.xLabel16.TabIndex = 0x12;
            this.xLabel16.Text = "显示项设置";
            this.xLabel16.TextAlign = ContentAlignment.MiddleLeft;
            this.xPanel13._BackColor = Color.White;
            this.xPanel13._Border = 1;
            this.xPanel13._BorderColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.xPanel13._Radius = 5;
            this.xPanel13.Controls.Add(this.txt_fontsize_Val);
            this.xPanel13.Controls.Add(this.btn_fontsize_up);
            this.xPanel13.Controls.Add(this.btn_fontsize_down);
            this.xPanel13.Controls.Add(this.label21);
            this.xPanel13.Controls.Add(this.label22);
            this.xPanel13.Location = new Point(170, 0x1db);
            this.xPanel13.Name = "xPanel13";
            this.xPanel13.Size = new Size(0x98, 40);
            this.xPanel13.TabIndex = 0x23;
            this.txt_fontsize_Val.BorderStyle = BorderStyle.None;
            this.txt_fontsize_Val.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txt_fontsize_Val.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.txt_fontsize_Val.ImeMode = ImeMode.Disable;
            this.txt_fontsize_Val.Location = new Point(50, 9);
            this.txt_fontsize_Val.Name = "txt_fontsize_Val";
            this.txt_fontsize_Val.Size = new Size(0x36, 0x16);
            this.txt_fontsize_Val.TabIndex = 13;
            this.txt_fontsize_Val.Text = "16";
            this.txt_fontsize_Val.TextAlign = HorizontalAlignment.Center;
            this.txt_fontsize_Val.Leave += new EventHandler(this.txt_fontsize_Val_Leave);
            this.btn_fontsize_up.BackColor = Color.Transparent;
            this.btn_fontsize_up.Cursor = Cursors.Hand;
            this.btn_fontsize_up.Image = Resources.btn_add;
            this.btn_fontsize_up.Location = new Point(0x6f, 1);
            this.btn_fontsize_up.Name = "btn_fontsize_up";
            this.btn_fontsize_up.Size = new Size(40, 0x26);
            this.btn_fontsize_up.TabIndex = 12;
            this.btn_fontsize_up.Click += new EventHandler(this.btn_fontsize_Click);
            this.btn_fontsize_down.BackColor = Color.Transparent;
            this.btn_fontsize_down.Cursor = Cursors.Hand;
            this.btn_fontsize_down.Image = Resources.btn_sub;
            this.btn_fontsize_down.Location = new Point(2, 1);
            this.btn_fontsize_down.Name = "btn_fontsize_down";
            this.btn_fontsize_down.Size = new Size(40, 0x26);
            this.btn_fontsize_down.TabIndex = 12;
            this.btn_fontsize_down.Click += new EventHandler(this.btn_fontsize_Click);
            this.label21.BackColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.label21.Location = new Point(0x6e, 1);
            this.label21.Name = "label21";
            this.label21.Size = new Size(1, 40);
            this.label21.TabIndex = 11;
            this.label22.BackColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.label22.Location = new Point(0x2a, 1);
            this.label22.Name = "label22";
            this.label22.Size = new Size(1, 40);
            this.label22.TabIndex = 10;
            this.cb_show_no.Appearance = Appearance.Button;
            this.cb_show_no.BackColor = Color.Transparent;
            this.cb_show_no.BackgroundImageLayout = ImageLayout.None;
            this.cb_show_no.Checked = true;
            this.cb_show_no.CheckState = CheckState.Checked;
            this.cb_show_no.FlatAppearance.BorderColor = Color.White;
            this.cb_show_no.FlatAppearance.BorderSize = 0;
            this.cb_show_no.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.cb_show_no.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.cb_show_no.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.cb_show_no.FlatStyle = FlatStyle.Flat;
            this.cb_show_no.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cb_show_no.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.cb_show_no.Image = Resources.check_on;
            this.cb_show_no.ImageAlign = ContentAlignment.MiddleLeft;
            this.cb_show_no.Location = new Point(0x9c, 0x97);
            this.cb_show_no.Name = "cb_show_no";
            this.cb_show_no.Size = new Size(130, 40);
            this.cb_show_no.TabIndex = 0x13;
            this.cb_show_no.Text = "显示序号";
            this.cb_show_no.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cb_show_no.UseVisualStyleBackColor = true;
            this.xLabel19._BackColor = Color.Transparent;
            this.xLabel19._Border = 0;
            this.xLabel19._BorderColor = Color.White;
            this.xLabel19._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.xLabel19._Radius = 15;
            this.xLabel19.AutoSize = true;
            this.xLabel19.Font = new Font("微软雅黑", 12f);
            this.xLabel19.ImageAlign = ContentAlignment.MiddleLeft;
            this.xLabel19.Location = new Point(0x15d, 0x1ae);
            this.xLabel19.Name = "xLabel19";
            this.xLabel19.Size = new Size(0x1a, 0x15);
            this.xLabel19.TabIndex = 0x22;
            this.xLabel19.Text = "高";
            this.xLabel19.TextAlign = ContentAlignment.MiddleLeft;
            this.cb_show_goods_name.Appearance = Appearance.Button;
            this.cb_show_goods_name.BackColor = Color.Transparent;
            this.cb_show_goods_name.BackgroundImageLayout = ImageLayout.None;
            this.cb_show_goods_name.Checked = true;
            this.cb_show_goods_name.CheckState = CheckState.Checked;
            this.cb_show_goods_name.FlatAppearance.BorderColor = Color.White;
            this.cb_show_goods_name.FlatAppearance.BorderSize = 0;
            this.cb_show_goods_name.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.cb_show_goods_name.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.cb_show_goods_name.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.cb_show_goods_name.FlatStyle = FlatStyle.Flat;
            this.cb_show_goods_name.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cb_show_goods_name.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.cb_show_goods_name.Image = Resources.check_on;
            this.cb_show_goods_name.ImageAlign = ContentAlignment.MiddleLeft;
            this.cb_show_goods_name.Location = new Point(0x11e, 0x97);
            this.cb_show_goods_name.Name = "cb_show_goods_name";
            this.cb_show_goods_name.Size = new Size(130, 40);
            this.cb_show_goods_name.TabIndex = 20;
            this.cb_show_goods_name.Text = "显示商品名称";
            this.cb_show_goods_name.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cb_show_goods_name.UseVisualStyleBackColor = true;
            this.xPanel10._BackColor = Color.White;
            this.xPanel10._Border = 1;
            this.xPanel10._BorderColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.xPanel10._Radius = 5;
            this.xPanel10.Controls.Add(this.txt_height_Val);
            this.xPanel10.Controls.Add(this.btn_height_up);
            this.xPanel10.Controls.Add(this.btn_height_down);
            this.xPanel10.Controls.Add(this.label7);
            this.xPanel10.Controls.Add(this.label8);
            this.xPanel10.Location = new Point(0x19d, 0x1a4);
            this.xPanel10.Name = "xPanel10";
            this.xPanel10.Size = new Size(0x98, 40);
            this.xPanel10.TabIndex = 0x21;
            this.txt_height_Val.BorderStyle = BorderStyle.None;
            this.txt_height_Val.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txt_height_Val.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.txt_height_Val.ImeMode = ImeMode.Disable;
            this.txt_height_Val.Location = new Point(50, 9);
            this.txt_height_Val.Name = "txt_height_Val";
            this.txt_height_Val.Size = new Size(0x36, 0x16);
            this.txt_height_Val.TabIndex = 13;
            this.txt_height_Val.Text = "8";
            this.txt_height_Val.TextAlign = HorizontalAlignment.Center;
            this.txt_height_Val.Leave += new EventHandler(this.txt_height_Val_Leave);
            this.btn_height_up.BackColor = Color.Transparent;
            this.btn_height_up.Cursor = Cursors.Hand;
            this.btn_height_up.Image = Resources.btn_add;
            this.btn_height_up.Location = new Point(0x6f, 1);
            this.btn_height_up.Name = "btn_height_up";
            this.btn_height_up.Size = new Size(40, 0x26);
            this.btn_height_up.TabIndex = 12;
            this.btn_height_up.Click += new EventHandler(this.btn_height_Click);
            this.btn_height_down.BackColor = Color.Transparent;
            this.btn_height_down.Cursor = Cursors.Hand;
            this.btn_height_down.Image = Resources.btn_sub;
            this.btn_height_down.Location = new Point(2, 1);
            this.btn_height_down.Name = "btn_height_down";
            this.btn_height_down.Size = new Size(40, 0x26);
            this.btn_height_down.TabIndex = 12;
            this.btn_height_down.Click += new EventHandler(this.btn_height_Click);
            this.label7.BackColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.label7.Location = new Point(0x6e, 1);
            this.label7.Name = "label7";
            this.label7.Size = new Size(1, 40);
            this.label7.TabIndex = 11;
            this.label8.BackColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.label8.Location = new Point(0x2a, 1);
            this.label8.Name = "label8";
            this.label8.Size = new Size(1, 40);
            this.label8.TabIndex = 10;
            this.cb_show_unit.Appearance = Appearance.Button;
            this.cb_show_unit.BackColor = Color.Transparent;
            this.cb_show_unit.BackgroundImageLayout = ImageLayout.None;
            this.cb_show_unit.Checked = true;
            this.cb_show_unit.CheckState = CheckState.Checked;
            this.cb_show_unit.FlatAppearance.BorderColor = Color.White;
            this.cb_show_unit.FlatAppearance.BorderSize = 0;
            this.cb_show_unit.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.cb_show_unit.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.cb_show_unit.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.cb_show_unit.FlatStyle = FlatStyle.Flat;
            this.cb_show_unit.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cb_show_unit.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.cb_show_unit.Image = Resources.check_on;
            this.cb_show_unit.ImageAlign = ContentAlignment.MiddleLeft;
            this.cb_show_unit.Location = new Point(0x1b8, 0x97);
            this.cb_show_unit.Name = "cb_show_unit";
            this.cb_show_unit.Size = new Size(130, 40);
            this.cb_show_unit.TabIndex = 0x15;
            this.cb_show_unit.Text = "显示单位";
            this.cb_show_unit.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cb_show_unit.UseVisualStyleBackColor = true;
            this.xLabel20._BackColor = Color.Transparent;
            this.xLabel20._Border = 0;
            this.xLabel20._BorderColor = Color.White;
            this.xLabel20._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.xLabel20._Radius = 15;
            this.xLabel20.AutoSize = true;
            this.xLabel20.Font = new Font("微软雅黑", 12f);
            this.xLabel20.ImageAlign = ContentAlignment.MiddleLeft;
            this.xLabel20.Location = new Point(0x6a, 0x1af);
            this.xLabel20.Name = "xLabel20";
            this.xLabel20.Size = new Size(0x34, 0x15);
            this.xLabel20.TabIndex = 0x20;
            this.xLabel20.Text = "Y坐标";
            this.xLabel20.TextAlign = ContentAlignment.MiddleLeft;
            this.cb_show_quantity.Appearance = Appearance.Button;
            this.cb_show_quantity.BackColor = Color.Transparent;
            this.cb_show_quantity.BackgroundImageLayout = ImageLayout.None;
            this.cb_show_quantity.Checked = true;
            this.cb_show_quantity.CheckState = CheckState.Checked;
            this.cb_show_quantity.FlatAppearance.BorderColor = Color.White;
            this.cb_show_quantity.FlatAppearance.BorderSize = 0;
            this.cb_show_quantity.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.cb_show_quantity.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.cb_show_quantity.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.cb_show_quantity.FlatStyle = FlatStyle.Flat;
            this.cb_show_quantity.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cb_show_quantity.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.cb_show_quantity.Image = Resources.check_on;
            this.cb_show_quantity.ImageAlign = ContentAlignment.MiddleLeft;
            this.cb_show_quantity.Location = new Point(0x9c, 0xc5);
            this.cb_show_quantity.Name = "cb_show_quantity";
            this.cb_show_quantity.Size = new Size(130, 40);
            this.cb_show_quantity.TabIndex = 0x16;
            this.cb_show_quantity.Text = "显示数量";
            this.cb_show_quantity.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cb_show_quantity.UseVisualStyleBackColor = true;
            this.xPanel11._BackColor = Color.White;
            this.xPanel11._Border = 1;
            this.xPanel11._BorderColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.xPanel11._Radius = 5;
            this.xPanel11.Controls.Add(this.txt_Y_Val);
            this.xPanel11.Controls.Add(this.btn_Y_up);
            this.xPanel11.Controls.Add(this.btn_Y_down);
            this.xPanel11.Controls.Add(this.label11);
            this.xPanel11.Controls.Add(this.label12);
            this.xPanel11.Location = new Point(170, 0x1a5);
            this.xPanel11.Name = "xPanel11";
            this.xPanel11.Size = new Size(0x98, 40);
            this.xPanel11.TabIndex = 0x1f;
            this.txt_Y_Val.BorderStyle = BorderStyle.None;
            this.txt_Y_Val.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txt_Y_Val.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.txt_Y_Val.ImeMode = ImeMode.Disable;
            this.txt_Y_Val.Location = new Point(50, 9);
            this.txt_Y_Val.Name = "txt_Y_Val";
            this.txt_Y_Val.Size = new Size(0x36, 0x16);
            this.txt_Y_Val.TabIndex = 13;
            this.txt_Y_Val.Text = "8";
            this.txt_Y_Val.TextAlign = HorizontalAlignment.Center;
            this.txt_Y_Val.Leave += new EventHandler(this.txt_Y_Val_Leave);
            this.btn_Y_up.BackColor = Color.Transparent;
            this.btn_Y_up.Cursor = Cursors.Hand;
            this.btn_Y_up.Image = Resources.btn_add;
            this.btn_Y_up.Location = new Point(0x6f, 1);
            this.btn_Y_up.Name = "btn_Y_up";
            this.btn_Y_up.Size = new Size(40, 0x26);
            this.btn_Y_up.TabIndex = 12;
            this.btn_Y_up.Click += new EventHandler(this.btn_Y_Click);
            this.btn_Y_down.BackColor = Color.Transparent;
            this.btn_Y_down.Cursor = Cursors.Hand;
            this.btn_Y_down.Image = Resources.btn_sub;
            this.btn_Y_down.Location = new Point(2, 1);
            this.btn_Y_down.Name = "btn_Y_down";
            this.btn_Y_down.Size = new Size(40, 0x26);
            this.btn_Y_down.TabIndex = 12;
            this.btn_Y_down.Click += new EventHandler(this.btn_Y_Click);
            this.label11.BackColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.label11.Location = new Point(0x6e, 1);
            this.label11.Name = "label11";
            this.label11.Size = new Size(1, 40);
            this.label11.TabIndex = 11;
            this.label12.BackColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.label12.Location = new Point(0x2a, 1);
            this.label12.Name = "label12";
            this.label12.Size = new Size(1, 40);
            this.label12.TabIndex = 10;
            this.cb_show_dj.Appearance = Appearance.Button;
            this.cb_show_dj.BackColor = Color.Transparent;
            this.cb_show_dj.BackgroundImageLayout = ImageLayout.None;
            this.cb_show_dj.Checked = true;
            this.cb_show_dj.CheckState = CheckState.Checked;
            this.cb_show_dj.FlatAppearance.BorderColor = Color.White;
            this.cb_show_dj.FlatAppearance.BorderSize = 0;
            this.cb_show_dj.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.cb_show_dj.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.cb_show_dj.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.cb_show_dj.FlatStyle = FlatStyle.Flat;
            this.cb_show_dj.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cb_show_dj.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.cb_show_dj.Image = Resources.check_on;
            this.cb_show_dj.ImageAlign = ContentAlignment.MiddleLeft;
            this.cb_show_dj.Location = new Point(0x11e, 0xc5);
            this.cb_show_dj.Name = "cb_show_dj";
            this.cb_show_dj.Size = new Size(130, 40);
            this.cb_show_dj.TabIndex = 0x17;
            this.cb_show_dj.Text = "显示单价";
            this.cb_show_dj.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cb_show_dj.UseVisualStyleBackColor = true;
            this.xLabel18._BackColor = Color.Transparent;
            this.xLabel18._Border = 0;
            this.xLabel18._BorderColor = Color.White;
            this.xLabel18._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.xLabel18._Radius = 15;
            this.xLabel18.AutoSize = true;
            this.xLabel18.Font = new Font("微软雅黑", 12f);
            this.xLabel18.ImageAlign = ContentAlignment.MiddleLeft;
            this.xLabel18.Location = new Point(0x15d, 0x177);
            this.xLabel18.Name = "xLabel18";
            this.xLabel18.Size = new Size(0x1a, 0x15);
            this.xLabel18.TabIndex = 30;
            this.xLabel18.Text = "宽";
            this.xLabel18.TextAlign = ContentAlignment.MiddleLeft;
            this.cb_show_old_sum.Appearance = Appearance.Button;
            this.cb_show_old_sum.BackColor = Color.Transparent;
            this.cb_show_old_sum.BackgroundImageLayout = ImageLayout.None;
            this.cb_show_old_sum.Checked = true;
            this.cb_show_old_sum.CheckState = CheckState.Checked;
            this.cb_show_old_sum.FlatAppearance.BorderColor = Color.White;
            this.cb_show_old_sum.FlatAppearance.BorderSize = 0;
            this.cb_show_old_sum.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.cb_show_old_sum.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.cb_show_old_sum.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.cb_show_old_sum.FlatStyle = FlatStyle.Flat;
            this.cb_show_old_sum.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cb_show_old_sum.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.cb_show_old_sum.Image = Resources.check_on;
            this.cb_show_old_sum.ImageAlign = ContentAlignment.MiddleLeft;
            this.cb_show_old_sum.Location = new Point(0x1b8, 0xc5);
            this.cb_show_old_sum.Name = "cb_show_old_sum";
            this.cb_show_old_sum.Size = new Size(130, 40);
            this.cb_show_old_sum.TabIndex = 0x18;
            this.cb_show_old_sum.Text = "显示划线价";
            this.cb_show_old_sum.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cb_show_old_sum.UseVisualStyleBackColor = true;
            this.xPanel9._BackColor = Color.White;
            this.xPanel9._Border = 1;
            this.xPanel9._BorderColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.xPanel9._Radius = 5;
            this.xPanel9.Controls.Add(this.txt_width_Val);
            this.xPanel9.Controls.Add(this.btn_width_up);
            this.xPanel9.Controls.Add(this.btn_width_down);
            this.xPanel9.Controls.Add(this.label3);
            this.xPanel9.Controls.Add(this.label4);
            this.xPanel9.Location = new Point(0x19d, 0x16d);
            this.xPanel9.Name = "xPanel9";
            this.xPanel9.Size = new Size(0x98, 40);
            this.xPanel9.TabIndex = 0x1d;
            this.txt_width_Val.BorderStyle = BorderStyle.None;
            this.txt_width_Val.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txt_width_Val.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.txt_width_Val.ImeMode = ImeMode.Disable;
            this.txt_width_Val.Location = new Point(50, 9);
            this.txt_width_Val.Name = "txt_width_Val";
            this.txt_width_Val.Size = new Size(0x36, 0x16);
            this.txt_width_Val.TabIndex = 13;
            this.txt_width_Val.Text = "8";
            this.txt_width_Val.TextAlign = HorizontalAlignment.Center;
            this.txt_width_Val.Leave += new EventHandler(this.txt_width_Val_Leave);
            this.btn_width_up.BackColor = Color.Transparent;
            this.btn_width_up.Cursor = Cursors.Hand;
            this.btn_width_up.Image = Resources.btn_add;
            this.btn_width_up.Location = new Point(0x6f, 1);
            this.btn_width_up.Name = "btn_width_up";
            this.btn_width_up.Size = new Size(40, 0x26);
            this.btn_width_up.TabIndex = 12;
            this.btn_width_up.Click += new EventHandler(this.btn_width_Click);
            this.btn_width_down.BackColor = Color.Transparent;
            this.btn_width_down.Cursor = Cursors.Hand;
            this.btn_width_down.Image = Resources.btn_sub;
            this.btn_width_down.Location = new Point(2, 1);
            this.btn_width_down.Name = "btn_width_down";
            this.btn_width_down.Size = new Size(40, 0x26);
            this.btn_width_down.TabIndex = 12;
            this.btn_width_down.Click += new EventHandler(this.btn_width_Click);
            this.label3.BackColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.label3.Location = new Point(0x6e, 1);
            this.label3.Name = "label3";
            this.label3.Size = new Size(1, 40);
            this.label3.TabIndex = 11;
            this.label4.BackColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.label4.Location = new Point(0x2a, 1);
            this.label4.Name = "label4";
            this.label4.Size = new Size(1, 40);
            this.label4.TabIndex = 10;
            this.cb_show_barcode.Appearance = Appearance.Button;
            this.cb_show_barcode.BackColor = Color.Transparent;
            this.cb_show_barcode.BackgroundImageLayout = ImageLayout.None;
            this.cb_show_barcode.Checked = true;
            this.cb_show_barcode.CheckState = CheckState.Checked;
            this.cb_show_barcode.FlatAppearance.BorderColor = Color.White;
            this.cb_show_barcode.FlatAppearance.BorderSize = 0;
            this.cb_show_barcode.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.cb_show_barcode.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.cb_show_barcode.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.cb_show_barcode.FlatStyle = FlatStyle.Flat;
            this.cb_show_barcode.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cb_show_barcode.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.cb_show_barcode.Image = Resources.check_on;
            this.cb_show_barcode.ImageAlign = ContentAlignment.MiddleLeft;
            this.cb_show_barcode.Location = new Point(0x9c, 0xf3);
            this.cb_show_barcode.Name = "cb_show_barcode";
            this.cb_show_barcode.Size = new Size(130, 40);
            this.cb_show_barcode.TabIndex = 0x19;
            this.cb_show_barcode.Text = "显示条码";
            this.cb_show_barcode.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cb_show_barcode.UseVisualStyleBackColor = true;
            this.xLabel17._BackColor = Color.Transparent;
            this.xLabel17._Border = 0;
            this.xLabel17._BorderColor = Color.White;
            this.xLabel17._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.xLabel17._Radius = 15;
            this.xLabel17.AutoSize = true;
            this.xLabel17.Font = new Font("微软雅黑", 12f);
            this.xLabel17.ImageAlign = ContentAlignment.MiddleLeft;
            this.xLabel17.Location = new Point(13, 0x13e);
            this.xLabel17.Name = "xLabel17";
            this.xLabel17.Size = new Size(0x4a, 0x15);
            this.xLabel17.TabIndex = 0x1c;
            this.xLabel17.Text = "内容设置";
            this.xLabel17.TextAlign = ContentAlignment.MiddleLeft;
            this.cb_show_bm.Appearance = Appearance.Button;
            this.cb_show_bm.BackColor = Color.Transparent;
            this.cb_show_bm.BackgroundImageLayout = ImageLayout.None;
            this.cb_show_bm.Checked = true;
            this.cb_show_bm.CheckState = CheckState.Checked;
            this.cb_show_bm.FlatAppearance.BorderColor = Color.White;
            this.cb_show_bm.FlatAppearance.BorderSize = 0;
            this.cb_show_bm.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.cb_show_bm.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.cb_show_bm.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.cb_show_bm.FlatStyle = FlatStyle.Flat;
            this.cb_show_bm.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cb_show_bm.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.cb_show_bm.Image = Resources.check_on;
            this.cb_show_bm.ImageAlign = ContentAlignment.MiddleLeft;
            this.cb_show_bm.Location = new Point(0x11e, 0xf3);
            this.cb_show_bm.Name = "cb_show_bm";
            this.cb_show_bm.Size = new Size(130, 40);
            this.cb_show_bm.TabIndex = 0x1a;
            this.cb_show_bm.Text = "显示编码";
            this.cb_show_bm.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cb_show_bm.UseVisualStyleBackColor = true;
            this.xPanel8._BackColor = Color.FromArgb(0xd7, 0xd7, 0xd7);
            this.xPanel8._Border = 0;
            this.xPanel8._BorderColor = Color.FromArgb(0xf2, 0xf2, 0xf2);
            this.xPanel8._Radius = 15;
            this.xPanel8.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.xPanel8.BackColor = Color.Transparent;
            this.xPanel8.Location = new Point(0, 0x128);
            this.xPanel8.Name = "xPanel8";
            this.xPanel8.Size = new Size(0x2f5, 1);
            this.xPanel8.TabIndex = 13;
            this.cb_show_bt_add.Appearance = Appearance.Button;
            this.cb_show_bt_add.BackColor = Color.Transparent;
            this.cb_show_bt_add.BackgroundImageLayout = ImageLayout.None;
            this.cb_show_bt_add.Checked = true;
            this.cb_show_bt_add.CheckState = CheckState.Checked;
            this.cb_show_bt_add.FlatAppearance.BorderColor = Color.White;
            this.cb_show_bt_add.FlatAppearance.BorderSize = 0;
            this.cb_show_bt_add.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.cb_show_bt_add.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.cb_show_bt_add.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.cb_show_bt_add.FlatStyle = FlatStyle.Flat;
            this.cb_show_bt_add.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cb_show_bt_add.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.cb_show_bt_add.Image = Resources.check_on;
            this.cb_show_bt_add.ImageAlign = ContentAlignment.MiddleLeft;
            this.cb_show_bt_add.Location = new Point(0x24c, 0xc5);
            this.cb_show_bt_add.Name = "cb_show_bt_add";
            this.cb_show_bt_add.Size = new Size(130, 40);
            this.cb_show_bt_add.TabIndex = 0x1b;
            this.cb_show_bt_add.Text = "显示加减按钮";
            this.cb_show_bt_add.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cb_show_bt_add.UseVisualStyleBackColor = true;
            this.cb_show_bt_add.Visible = false;
            this.panel6.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel6.Controls.Add(this.xLabel2);
            this.panel6.Controls.Add(this.ck_scanpay_visible);
            this.panel6.Controls.Add(this.ck_hy_visible);
            this.panel6.Controls.Add(this.ck_yyy_visible);
            this.panel6.Location = new Point(0x204, 11);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(0x2f5, 0x39);
            this.panel6.TabIndex = 0x12;
            this.panel6.Paint += new PaintEventHandler(this.panel6_Paint);
            this.xLabel2._BackColor = Color.Transparent;
            this.xLabel2._Border = 0;
            this.xLabel2._BorderColor = Color.White;
            this.xLabel2._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.xLabel2._Radius = 15;
            this.xLabel2.AutoSize = true;
            this.xLabel2.Font = new Font("微软雅黑", 12f);
            this.xLabel2.ImageAlign = ContentAlignment.MiddleLeft;
            this.xLabel2.Location = new Point(0x10, 0x12);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Size = new Size(90, 0x15);
            this.xLabel2.TabIndex = 14;
            this.xLabel2.Text = "功能键设置";
            this.xLabel2.TextAlign = ContentAlignment.MiddleLeft;
            this.ck_scanpay_visible.Appearance = Appearance.Button;
            this.ck_scanpay_visible.BackColor = Color.Transparent;
            this.ck_scanpay_visible.BackgroundImageLayout = ImageLayout.None;
            this.ck_scanpay_visible.Checked = true;
            this.ck_scanpay_visible.CheckState = CheckState.Checked;
            this.ck_scanpay_visible.FlatAppearance.BorderColor = Color.White;
            this.ck_scanpay_visible.FlatAppearance.BorderSize = 0;
            this.ck_scanpay_visible.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.ck_scanpay_visible.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.ck_scanpay_visible.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.ck_scanpay_visible.FlatStyle = FlatStyle.Flat;
            this.ck_scanpay_visible.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ck_scanpay_visible.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.ck_scanpay_visible.Image = Resources.check_on;
            this.ck_scanpay_visible.ImageAlign = ContentAlignment.MiddleLeft;
            this.ck_scanpay_visible.Location = new Point(0x1a9, 9);
            this.ck_scanpay_visible.Name = "ck_scanpay_visible";
            this.ck_scanpay_visible.Size = new Size(130, 40);
            this.ck_scanpay_visible.TabIndex = 0x11;
            this.ck_scanpay_visible.Text = "显示扫码支付";
            this.ck_scanpay_visible.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ck_scanpay_visible.UseVisualStyleBackColor = true;
            this.ck_scanpay_visible.CheckedChanged += new EventHandler(this.ck_scanpay_visible_CheckedChanged);
            this.ck_hy_visible.Appearance = Appearance.Button;
            this.ck_hy_visible.BackColor = Color.Transparent;
            this.ck_hy_visible.BackgroundImageLayout = ImageLayout.None;
            this.ck_hy_visible.Checked = true;
            this.ck_hy_visible.CheckState = CheckState.Checked;
            this.ck_hy_visible.FlatAppearance.BorderColor = Color.White;
            this.ck_hy_visible.FlatAppearance.BorderSize = 0;
            this.ck_hy_visible.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.ck_hy_visible.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.ck_hy_visible.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.ck_hy_visible.FlatStyle = FlatStyle.Flat;
            this.ck_hy_visible.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ck_hy_visible.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.ck_hy_visible.Image = Resources.check_on;
            this.ck_hy_visible.ImageAlign = ContentAlignment.MiddleLeft;
            this.ck_hy_visible.Location = new Point(0x8d, 7);
            this.ck_hy_visible.Name = "ck_hy_visible";
            this.ck_hy_visible.Size = new Size(130, 40);
            this.ck_hy_visible.TabIndex = 15;
            this.ck_hy_visible.Text = "显示会员";
            this.ck_hy_visible.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ck_hy_visible.UseVisualStyleBackColor = true;
            this.ck_hy_visible.CheckedChanged += new EventHandler(this.ck_hy_visible_CheckedChanged);
            this.ck_yyy_visible.Appearance = Appearance.Button;
            this.ck_yyy_visible.BackColor = Color.Transparent;
            this.ck_yyy_visible.BackgroundImageLayout = ImageLayout.None;
            this.ck_yyy_visible.Checked = true;
            this.ck_yyy_visible.CheckState = CheckState.Checked;
            this.ck_yyy_visible.FlatAppearance.BorderColor = Color.White;
            this.ck_yyy_visible.FlatAppearance.BorderSize = 0;
            this.ck_yyy_visible.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.ck_yyy_visible.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.ck_yyy_visible.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.ck_yyy_visible.FlatStyle = FlatStyle.Flat;
            this.ck_yyy_visible.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ck_yyy_visible.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.ck_yyy_visible.Image = Resources.check_on;
            this.ck_yyy_visible.ImageAlign = ContentAlignment.MiddleLeft;
            this.ck_yyy_visible.Location = new Point(0x112, 9);
            this.ck_yyy_visible.Name = "ck_yyy_visible";
            this.ck_yyy_visible.Size = new Size(130, 40);
            this.ck_yyy_visible.TabIndex = 0x10;
            this.ck_yyy_visible.Text = "显示营业员";
            this.ck_yyy_visible.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ck_yyy_visible.UseVisualStyleBackColor = true;
            this.ck_yyy_visible.CheckedChanged += new EventHandler(this.ck_yyy_visible_CheckedChanged);
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.xPanel1);
            this.panel1.Location = new Point(13, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x1e2, 0x24f);
            this.panel1.TabIndex = 1;
            this.xPanel1._BackColor = Color.Black;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = Color.Black;
            this.xPanel1._Radius = 15;
            this.xPanel1.Controls.Add(this.xPanel2);
            this.xPanel1.Location = new Point(0x4c, 9);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new Size(330, 0x23e);
            this.xPanel1.TabIndex = 0;
            this.xPanel2._BackColor = Color.White;
            this.xPanel2._Border = 0;
            this.xPanel2._BorderColor = Color.White;
            this.xPanel2._Radius = 15;
            this.xPanel2.Controls.Add(this.panel7);
            this.xPanel2.Controls.Add(this.panel4);
            this.xPanel2.Controls.Add(this.panel2);
            this.xPanel2.Font = new Font("宋体", 9f);
            this.xPanel2.Location = new Point(3, 3);
            this.xPanel2.Margin = new Padding(0);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new Size(0x144, 0x238);
            this.xPanel2.TabIndex = 1;
            this.panel7.Controls.Add(this.panel_scan);
            this.panel7.Controls.Add(this.panel_pay);
            this.panel7.Dock = DockStyle.Bottom;
            this.panel7.Location = new Point(0, 0x1f2);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(0x144, 70);
            this.panel7.TabIndex = 7;
            this.panel_scan.Controls.Add(this.btn_scanpay);
            this.panel_scan.Location = new Point(0, 0);
            this.panel_scan.Name = "panel_scan";
            this.panel_scan.Size = new Size(0xa2, 70);
            this.panel_scan.TabIndex = 5;
            this.btn_scanpay._BackColor = Color.FromArgb(0xd7, 0xd7, 0xd7);
            this.btn_scanpay._Border = 0;
            this.btn_scanpay._BorderColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.btn_scanpay._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.btn_scanpay._Radius = 10;
            this.btn_scanpay.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btn_scanpay.Location = new Point(20, 15);
            this.btn_scanpay.Name = "btn_scanpay";
            this.btn_scanpay.Size = new Size(0x7a, 40);
            this.btn_scanpay.TabIndex = 3;
            this.btn_scanpay.Text = "扫码支付";
            this.btn_scanpay.TextAlign = ContentAlignment.MiddleCenter;
            this.panel_pay.Controls.Add(this.xLabel6);
            this.panel_pay.Location = new Point(0xa2, 0);
            this.panel_pay.Name = "panel_pay";
            this.panel_pay.Size = new Size(0xa2, 70);
            this.panel_pay.TabIndex = 6;
            this.xLabel6._BackColor = Color.FromArgb(0xd7, 0xd7, 0xd7);
            this.xLabel6._Border = 0;
            this.xLabel6._BorderColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.xLabel6._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.xLabel6._Radius = 10;
            this.xLabel6.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.xLabel6.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel6.Location = new Point(20, 15);
            this.xLabel6.Name = "xLabel6";
            this.xLabel6.Size = new Size(0x7a, 40);
            this.xLabel6.TabIndex = 4;
            this.xLabel6.Text = "结账";
            this.xLabel6.TextAlign = ContentAlignment.MiddleCenter;
            this.panel4.BackColor = Color.FromArgb(0xd7, 0xd7, 0xd7);
            this.panel4.Controls.Add(this.xLabel8);
            this.panel4.Location = new Point(0, 0x53);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(0x144, 0x67);
            this.panel4.TabIndex = 2;
            this.xLabel8._BackColor = Color.Transparent;
            this.xLabel8._Border = 0;
            this.xLabel8._BorderColor = Color.White;
            this.xLabel8._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.xLabel8._Radius = 15;
            this.xLabel8.AutoSize = true;
            this.xLabel8.Font = new Font("微软雅黑", 22f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel8.ImageAlign = ContentAlignment.MiddleLeft;
            this.xLabel8.Location = new Point(0x6b, 0x24);
            this.xLabel8.Name = "xLabel8";
            this.xLabel8.Size = new Size(0x65, 30);
            this.xLabel8.TabIndex = 16;
            this.xLabel8.Text = "小票明细";
            this.xLabel8.TextAlign = ContentAlignment.MiddleLeft;
            this.panel2.BackColor = Color.FromArgb(0xd7, 0xd7, 0xd7);
            this.panel2.Controls.Add(this.panel_hy);
            this.panel2.Controls.Add(this.panel_yyy);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x144, 70);
            this.panel2.TabIndex = 1;
            this.panel_hy.Controls.Add(this.btn_hy);
            this.panel_hy.Location = new Point(0, 0);
            this.panel_hy.Name = "panel_hy";
            this.panel_hy.Size = new Size(0xa2, 70);
            this.panel_hy.TabIndex = 3;
            this.btn_hy._BackColor = Color.White;
            this.btn_hy._Border = 1;
            this.btn_hy._BorderColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.btn_hy._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.btn_hy._Radius = 10;
            this.btn_hy.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btn_hy.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btn_hy.Location = new Point(20, 15);
            this.btn_hy.Name = "btn_hy";
            this.btn_hy.Size = new Size(0x7a, 40);
            this.btn_hy.TabIndex = 1;
            this.btn_hy.Text = "会员";
            this.btn_hy.TextAlign = ContentAlignment.MiddleCenter;
            this.panel_yyy.Controls.Add(this.btn_yyy);
            this.panel_yyy.Location = new Point(0xa2, 0);
            this.panel_yyy.Name = "panel_yyy";
            this.panel_yyy.Size = new Size(0xa2, 70);
            this.panel_yyy.TabIndex = 4;
            this.btn_yyy._BackColor = Color.White;
            this.btn_yyy._Border = 1;
            this.btn_yyy._BorderColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.btn_yyy._ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.btn_yyy._Radius = 10;
            this.btn_yyy.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btn_yyy.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btn_yyy.Location = new Point(20, 15);
            this.btn_yyy.Name = "btn_yyy";
            this.btn_yyy.Size = new Size(0x7a, 40);
            this.btn_yyy.TabIndex = 2;
            this.btn_yyy.Text = "营业员";
            this.btn_yyy.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel1._BackColor = Color.FromArgb(0x24, 0xad, 0x8e);
            this.xLabel1._Border = 0;
            this.xLabel1._BorderColor = Color.White;
            this.xLabel1._ForeColor = Color.White;
            this.xLabel1._Radius = 15;
            this.xLabel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.xLabel1.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel1.Location = new Point(15, 0x261);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new Size(120, 0x2a);
            this.xLabel1.TabIndex = 0;
            this.xLabel1.Text = "保存";
            this.xLabel1.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new EventHandler(this.xLabel1_Click);
            this.panel3.BackColor = Color.FromArgb(0xf2, 0xf2, 0xf2);
            this.panel3.Controls.Add(this.btnExit);
            this.panel3.Controls.Add(this.lblTitle);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x510, 0x32);
            this.panel3.TabIndex = 1;
            this.btnExit.BackColor = Color.Transparent;
            this.btnExit.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnExit.ForeColor = Color.White;
            this.btnExit.Image = Resources.set_back;
            this.btnExit.Location = new Point(30, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(0x41, 0x22);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = " 返回";
            this.btnExit.TextAlign = ContentAlignment.MiddleCenter;
            this.btnExit.Click += new EventHandler(this.Exit_Click);
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.FromArgb(40, 40, 40);
            this.lblTitle.Location = new Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new Padding(0, 0, 70, 0);
            this.lblTitle.Size = new Size(0x510, 0x32);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "小票设置";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.FromArgb(0xf2, 0xf2, 0xf2);
            this.ClientSize = new Size(0x510, 0x2ce);
            base.Controls.Add(this.panel5);
            base.Controls.Add(this.panel3);
            base.Name = "FrmSettingLayoutTicket";
            this.Text = "FrmSettingLayoutTicket";
            base.Load += new EventHandler(this.FrmUISetting_Load);
            this.panel5.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.xPanel3.ResumeLayout(false);
            this.xPanel3.PerformLayout();
            this.xPanel12.ResumeLayout(false);
            this.panel_ticket_item.ResumeLayout(false);
            this.xPanel14.ResumeLayout(false);
            this.xPanel4.ResumeLayout(false);
            this.xPanel4.PerformLayout();
            this.xPanel13.ResumeLayout(false);
            this.xPanel13.PerformLayout();
            this.xPanel10.ResumeLayout(false);
            this.xPanel10.PerformLayout();
            this.xPanel11.ResumeLayout(false);
            this.xPanel11.PerformLayout();
            this.xPanel9.ResumeLayout(false);
            this.xPanel9.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel_scan.ResumeLayout(false);
            this.panel_pay.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel_hy.ResumeLayout(false);
            this.panel_yyy.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Draws a one-pixel grey frame. DrawRectangle covers width plus one pixels, so Width minus
        /// 1 keeps the right and bottom edges inside the panel.
        /// </summary>
        private void panel6_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(Color.FromArgb(0xd7, 0xd7, 0xd7));
            pen.DashStyle = DashStyle.Solid;
            e.Graphics.DrawRectangle(pen, 0, 0, this.panel6.Width - 1, this.panel6.Height - 1);
        }

        /// <summary>
        /// Clicking empty space in panel8 calls Select on xLabel4, whose text is a single space.
        /// </summary>
        private void panel8_Click(object sender, EventArgs e)
        {
            this.xLabel4.Select();
        }

        /// <summary>
        /// Same frame as panel6_Paint, drawn around panel8.
        /// </summary>
        private void panel8_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(Color.FromArgb(0xd7, 0xd7, 0xd7));
            pen.DashStyle = DashStyle.Solid;
            e.Graphics.DrawRectangle(pen, 0, 0, this.panel8.Width - 1, this.panel8.Height - 1);
        }

        private void panel5_Click(object sender, EventArgs e)
        {
            this.xLabel4.Select();
        }

        /// <summary>
        /// Marks the drag start in screen coordinates, so later deltas do not depend on which
        /// control is under the cursor.
        /// </summary>
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            this._Point = Cursor.Position;
        }

        /// <summary>
        /// Moves by the cursor delta since the last event, then advances _Point so each step is
        /// incremental. For example, _Point (500,300) and cursor (507,296) move the label 7 right
        /// and 4 up. Senders that are not Label instances, and a label named Cursor, are not moved.
        /// </summary>
        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Label label = sender as Label;
                if (label != null)
                {
                    if (!label.Name.Equals("Cursor"))
                    {
                        int num = Cursor.Position.X - this._Point.X;
                        int num2 = Cursor.Position.Y - this._Point.Y;
                        label.Location = new Point((label.Location.X + num), (label.Location.Y + num2));
                        this._Point = Cursor.Position;
                        label.BringToFront();
                    }
                }
            }
        }

        /// <summary>
        /// Pushes the selected element's state into the editor: combo entry, X, Y, font size, width
        /// and height, plus the colour swatch for XLabels. Font.Size is in the font's own unit,
        /// which is pixels for fonts built by this form. Any exception is swallowed.
        /// </summary>
        private void SetContent(Control ctr)
        {
            try
            {
                // Changing the entry raises the combo's handler, which calls ticket_item_Click
                // again for the same element. That nested SetContent sets the value already
                // selected, so no further event follows.
                this.cb_ticket_item.SelectedValue = ctr.Name;
                if (ctr != null)
                {
                    this.txt_X_Val.Text = ctr.Location.X.ToString();
                    this.txt_Y_Val.Text = ctr.Location.Y.ToString();
                    this.txt_fontsize_Val.Text = ctr.Font.Size.ToString();
                    this.txt_width_Val.Text = ctr.Width.ToString();
                    this.txt_height_Val.Text = ctr.Height.ToString();
                    XLabel label = ctr as XLabel;
                    if (label != null)
                    {
                        this.btn_fontcolor._BackColor = label._ForeColor;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keeps a single highlighted element. It clears the first XLabel with a border, or failing
        /// that restores the first red-bordered XPanel to the green used for the buttons at build
        /// time. It then highlights the sender in red, stores it as _control and refreshes the
        /// editor.
        /// </summary>
        private void ticket_item_Click(object sender, EventArgs e)
        {
            XLabel label = this.panel_ticket_item.Controls.Find<XLabel>(true).FirstOrDefault<XLabel>(a => a._Border == 1);
            if (label != null)
            {
                label._Border = 0;
            }
            else
            {
                XPanel panel = this.panel_ticket_item.Controls.Find<XPanel>(true).FirstOrDefault<XPanel>(a => a._BorderColor == Color.Red);
                if (panel != null)
                {
                    panel._BorderColor = Color.FromArgb(30, 180, 0x98);
                }
            }
            XLabel label2 = sender as XLabel;
            if (label2 != null)
            {
                label2._Border = 1;
                label2._BorderColor = Color.Red;
                this._control = label2;
                this.SetContent(this._control);
                label2.BringToFront();
            }
            XPanel panel2 = sender as XPanel;
            if (panel2 != null)
            {
                panel2._Border = 1;
                panel2._BorderColor = Color.Red;
                this._control = panel2;
                panel2.BringToFront();
                this.SetContent(this._control);
            }
        }

        /// <summary>
        /// Applies a typed font size when the box loses focus; this also rebuilds the font with
        /// family and size only.
        /// </summary>
        private void txt_fontsize_Val_Leave(object sender, EventArgs e)
        {
            float num = float.Parse(this.txt_fontsize_Val.Text);
            if (this._control == null)
            {
                return;
            }
            this._control.Font = new Font(this._control.Font.FontFamily, num, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// The Leave handlers apply what was typed instead of stepping. Each parses before the
        /// selection check.
        /// </summary>
        private void txt_height_Val_Leave(object sender, EventArgs e)
        {
            int num = int.Parse(this.txt_height_Val.Text);
            if (this._control == null)
            {
                return;
            }
            this._control.Height = num;
        }

        /// <summary>
        /// Unlike the other Leave handlers, this applies the row height whether or not an element
        /// is selected.
        /// </summary>
        private void txt_row_height_Leave(object sender, EventArgs e)
        {
            int num = int.Parse(this.txt_row_height.Text);
            this.panel_ticket_item.Height = num;
        }

        private void txt_width_Val_Leave(object sender, EventArgs e)
        {
            int num = int.Parse(this.txt_width_Val.Text);
            if (this._control == null)
            {
                return;
            }
            this._control.Width = num;
        }

        private void txt_X_Val_Leave(object sender, EventArgs e)
        {
            int num = int.Parse(this.txt_X_Val.Text);
            if (this._control == null)
            {
                return;
            }
            this._control.Location = new Point(num, this._control.Location.Y);
        }

        private void txt_Y_Val_Leave(object sender, EventArgs e)
        {
            int num = int.Parse(this.txt_Y_Val.Text);
            if (this._control == null)
            {
                return;
            }
            this._control.Location = new Point(this._control.Location.X, num);
        }

        /// <summary>
        /// Writes the editor state into the model, notifies subscribers, then navigates away. Any
        /// exception is shown in a Messages dialog and the form stays open.
        /// </summary>
        private void xLabel1_Click(object sender, EventArgs e)
        {
            try
            {
                this.lblTitle.Focus();  //移走光标
                // Parsing before any assignment means a non-numeric row height aborts with the
                // model untouched.
                int rowHeight = int.Parse(this.txt_row_height.Text);
                this._ticket_area.items.member_visible = this.ck_hy_visible.Checked ? "1" : "0";
                this._ticket_area.items.user_visible = this.ck_yyy_visible.Checked ? "1" : "0";
                this._ticket_area.items.scan_visible = this.ck_scanpay_visible.Checked ? "1" : "0";
                // Stored as a signed ARGB integer string; for example, the built-in colour
                // (223,244,238) becomes 0xFFDFF4EE, which is -2099986.
                this._ticket_area.items.background_color = this.panel_ticket_item.BackColor.ToArgb().ToString();
                this._ticket_area.items.height = rowHeight;

                // Each element's Name is looked up by reflection as a property of items. Elements
                // without such a property, or whose value is not a ticket_area_list, are skipped.
                // A failure partway through leaves earlier elements already written.
                foreach (Control control in this.panel_ticket_item.Controls)
                {
                    ticket_area_list list = this._ticket_area.items.GetType().GetProperty(control.Name)?.GetValue(this._ticket_area.items, null) as ticket_area_list;
                    if (list != null)
                    {
                        XLabel label = control as XLabel;
                        if (label != null)
                        {
                            // Text colour is saved only for XLabels, as a signed ARGB integer
                            // string like the background.
                            list.font_color = label._ForeColor.ToArgb().ToString();
                        }
                        list.height = control.Height;
                        list.width = control.Width;
                        list.x = control.Location.X;
                        list.y = control.Location.Y;
                        // Size and font name are saved but not the font style.
                        list.font_size = control.Font.Size;
                        list.visible = control.Visible ? "1" : "0".ToString();
                        list.font = control.Font.Name.ToString();
                    }
                }
                // Raised after every value is written, so handlers see the updated model.
                TransfEvent?.Invoke();
                MainController mainController = new MainController();
                MainController._FrmSettingLayoutLs = new FrmSettingLayoutLs(this._jsonname, this._jsontemplate);
                mainController.FrmMain.Redirect(mainController.FrmSettingLayoutLs);
            }
            catch (Exception ex)
            {
                using (Messages msg = new Messages(ex.Message, false))
                {
                    msg.ShowDialog();
                }
                return;
            }
        }

        /// <summary>
        /// Signature for TransfEvent; it carries no data.
        /// </summary>
        public delegate void TransfDelegate();
    }
}
