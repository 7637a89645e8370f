/*
 * A settings screen that edits one goods-area cell layout held in a goods_area model and previews
 * it at two scales. On load it fills the font and element drop-downs, attaches click, drag and
 * visibility handlers to the child labels of panel_goods_item, copies model values into the spin
 * boxes, checkboxes and labels (bindUI), and draws the preview grid (builderUI). Picking an
 * element, by clicking it or through cb_goods_item, stores it in _control, and every
 * X/Y/size/font/colour/alignment handler then edits that control directly. Only the save handler
 * writes back into _goods_area.items, matching each label to a model property by name through
 * reflection, before raising TransfEvent and redirecting to FrmSettingLayoutLs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;

using Utility;
using BLL;
using Model.Other;
using Model;
using System.Reflection;

namespace UI
{
    /// <summary>
    /// 收银俯视图商品区设置界面
    /// </summary>
    public partial class FrmSettingLayoutGoods : FormBase
    {
        /// <summary>
        /// Model being edited. bindUI and builderUI read it; only xLabel1_Click writes to it, so
        /// leaving through Exit_Click keeps none of the on-screen edits.
        /// </summary>
        private Model.Other.goods_area _goods_area;

        /// <summary>
        /// Not read here except to pass unchanged to the FrmSettingLayoutLs built on exit or save.
        /// </summary>
        private string _jsonname = "";

        /// <summary>
        /// Currently selected preview element, or null until one is picked. The
        /// col/row/margin/X/Y/font/width/height click handlers return early while it is null, so
        /// even the grid spin buttons do nothing before a selection. The Leave handlers for X, Y,
        /// font size, width and height expect it to be set.
        /// </summary>
        private Control _control;

        /// <summary>
        /// Passed back unchanged to FrmSettingLayoutLs together with _jsonname.
        /// </summary>
        private Model.Other.Jsontemplate _jsontemplate;//模板

        //Label可移动范围界限
        int max_X;

        /// <summary>
        /// Together with max_X, set by builderUI to the width and height of panel_goods_item. These
        /// are the upper bounds for the X and Y spin buttons and text boxes.
        /// </summary>
        int max_Y;

        /// <summary>
        /// Last cursor position in screen coordinates. Label_MouseDown sets it and Label_MouseMove
        /// advances it, so each move applies only the delta since the previous event.
        /// </summary>
        private Point _Point;//mouse_X,mouse_Y;

        /// <summary>
        /// Parameterless callback type for TransfEvent; subscribers get no data and must read the
        /// shared model themselves.
        /// </summary>
        public delegate void TransfDelegate();

        /// <summary>
        /// 保存时触发这个事件
        /// </summary>
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Only stores the arguments; no model data reaches the controls until the Load event runs
        /// bindUI. Name is assigned after InitializeComponent, so it replaces the designer value.
        /// </summary>
        public FrmSettingLayoutGoods(Model.Other.goods_area goods_area, string jsonname, Jsontemplate jsontemplate = null)
        {
            InitializeComponent();
            Name = "FrmSettingLayoutGoods";
            this._goods_area = goods_area;
            this._jsonname = jsonname;
            this._jsontemplate = jsontemplate;
        }
        #region 返回到收银区布局设置界面
        /// <summary>
        /// Returns to FrmSettingLayoutLs without copying any control values into _goods_area. A
        /// fresh FrmSettingLayoutLs is built from the same json name and template and stored in the
        /// static MainController._FrmSettingLayoutLs before the redirect to
        /// main.FrmSettingLayoutLs.
        /// </summary>
        private void Exit_Click(object sender, EventArgs e)
        {
            MainController main = new MainController();
            MainController._FrmSettingLayoutLs = new FrmSettingLayoutLs(_jsonname, _jsontemplate);
            main.FrmMain.Redirect(main.FrmSettingLayoutLs);
        }
        #endregion
        #region 窗体加载
        /// <summary>
        /// Order matters here. bindEvent runs before bindUI, so when bindUI changes a checkbox from
        /// its designer default of checked, the CheckedChanged handler fires and hides the matching
        /// label. builderUI needs the spin texts that bindUI has just written. The element
        /// drop-down is filled last, after the preview exists, because its change handler looks
        /// controls up by name.
        /// </summary>
        private void FrmUISetting_Load(object sender, EventArgs e)
        {
            //设置字体设置下拉列表  
            Dictionary<string, string> dicfont = new Dictionary<string, string>();
            // Only one font entry is offered. The key is the localized display text and the value
            // is the font name that is actually used.
            dicfont.Add(LangUtil.GetLanguageText("微软雅黑"), "微软雅黑");
            // A BindingSource over a Dictionary exposes KeyValuePair items, which is why
            // DisplayMember is "Key" and ValueMember is "Value".
            cb_ticket_font.DataSource = new BindingSource(dicfont, null);
            cb_ticket_font.DisplayMember = "Key";
            cb_ticket_font.ValueMember = "Value";
            bindEvent();
            bindUI();
            builderUI();
            //设置字体设置下拉列表  
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Each value is exactly the Name of a preview label in panel_goods_item and also a
            // property name on _goods_area.items. Both the Controls.Find lookups and the
            // reflection in the save handler depend on this match.
            dic.Add(LangUtil.GetLanguageText("商品图片"), "goods_pic");
            dic.Add(LangUtil.GetLanguageText("商品名称"), "goods_name");
            dic.Add(LangUtil.GetLanguageText("条码"), "barcode");
            dic.Add(LangUtil.GetLanguageText("编码"), "bm");
            dic.Add(LangUtil.GetLanguageText("单位"), "unit");
            dic.Add(LangUtil.GetLanguageText("单价"), "dj");
            dic.Add(LangUtil.GetLanguageText("规格"), "gg");
            dic.Add(LangUtil.GetLanguageText("计量方式"), "flag_czfs");
            dic.Add(LangUtil.GetLanguageText("库存"), "kc");
            cb_goods_item.DataSource = new BindingSource(dic, null);
            cb_goods_item.DisplayMember = "Key";
            cb_goods_item.ValueMember = "Value";
        }
        #endregion
        #region 绑定数据
        /// <summary>
        /// Copies the model into the spin boxes, checkboxes and the nine preview labels. Each label
        /// gets its position, size, pixel font, colour and alignment, and its position is then
        /// pulled back inside panel_goods_item.
        /// </summary>
        private void bindUI()
        {
            //如果右边的话需要变动
            if (_goods_area.cate_Area.location == "right")
            {
                // With the categories on the right, the preview is narrowed by the category width
                // divided by 2.8. For example, a width of 280 takes 100 px off, so xPanel1 goes
                // from 520 to 420 and flowLayoutPanel1 from 514 to 414. This runs once per Load,
                // so later builderUI calls use the narrowed width.
                xPanel1.Width =Convert.ToInt32(xPanel1.Width - (_goods_area.cate_Area.width/2.8));
                flowLayoutPanel1.Width = Convert.ToInt32(flowLayoutPanel1.Width - (_goods_area.cate_Area.width / 2.8));
            }
            //每行商品数
            txt_col_val.Text = _goods_area.items.column_count.ToString();
            //每页行数
            txt_row_val.Text = _goods_area.items.row_count.ToString();
            //框间距
            txt_margin_val.Text = _goods_area.items.frame_spacing.ToString();
            //显示条码
            cb_show_barcode.Checked = _goods_area.items.barcode.visible == "0" ? false : true;
            //显示商品图片
            cb_show_goods_pic.Checked = _goods_area.items.goods_pic.visible == "0" ? false : true;
            //显示单位
            cb_show_unit.Checked = _goods_area.items.unit.visible == "0" ? false : true;
            //显示编码
            cb_show_bm.Checked = _goods_area.items.bm.visible == "0" ? false : true;
            //显示规格
            cb_show_gg.Checked = _goods_area.items.gg.visible == "0" ? false : true;
            //显示计量方式
            cb_show_flag_czfs.Checked = _goods_area.items.flag_czfs.visible == "0" ? false : true;
            //显示库存
            cb_show_kc.Checked = _goods_area.items.kc.visible == "0" ? false : true;
            //绑定商品名称区
            goods_name.Location = new Point(_goods_area.items.goods_name.x, _goods_area.items.goods_name.y);
            // The model coordinates are in the same pixel space as panel_goods_item, which
            // builderUI sizes to the full-scale cell.
            goods_name.Size = new Size(_goods_area.items.goods_name.width, _goods_area.items.goods_name.height);
            // The font size is interpreted in pixels, matching the GraphicsUnit.Pixel fonts set in
            // the designer, so Font.Size read back later is also in pixels.
            goods_name.Font = new Font(_goods_area.items.goods_name.font, _goods_area.items.goods_name.font_size, GraphicsUnit.Pixel);
            // The save handler writes font_color as the decimal text of ToArgb(); for example, the
            // designer's grey (94,94,94) becomes "-10592674".
            goods_name._ForeColor = ColorTranslator.FromHtml(_goods_area.items.goods_name.font_color);
            // The align code maps 0 to left and 1 to centre, and any other value (normally 2) to
            // right. This is the reverse of the mapping used on save.
            goods_name.TextAlign = _goods_area.items.goods_name.align == 0 ? ContentAlignment.MiddleLeft : (_goods_area.items.goods_name.align == 1) ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
            //不能超出显示区
            if (goods_name.Location.X >= panel_goods_item.Width - 20)
                goods_name.Location = new Point(panel_goods_item.Width - 20, goods_name.Location.Y);
            // Only the top-left corner is bounded, and only from above. For a cell 265 wide, an X
            // of 300 becomes 245. A negative coordinate is left as it is.
            if (goods_name.Location.Y >= panel_goods_item.Height - 20)
                goods_name.Location = new Point(goods_name.Location.X, panel_goods_item.Height - 20);
            //绑定条码
            barcode.Location = new Point(_goods_area.items.barcode.x, _goods_area.items.barcode.y);
            barcode.Size = new Size(_goods_area.items.barcode.width, _goods_area.items.barcode.height);
            // The barcode block uses the same pattern as goods_name: geometry, pixel font, colour,
            // align code, then a clamp to 20 px short of the cell's right and bottom edges.
            barcode.Font = new Font(_goods_area.items.barcode.font, _goods_area.items.barcode.font_size, GraphicsUnit.Pixel);
            barcode._ForeColor = ColorTranslator.FromHtml(_goods_area.items.barcode.font_color);
            barcode.TextAlign = _goods_area.items.barcode.align == 0 ? ContentAlignment.MiddleLeft : (_goods_area.items.barcode.align == 1) ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
            if (barcode.Location.X >= panel_goods_item.Width - 20)
                barcode.Location = new Point(panel_goods_item.Width - 20, barcode.Location.Y);
            if (barcode.Location.Y >= panel_goods_item.Height - 20)
                barcode.Location = new Point(barcode.Location.X, panel_goods_item.Height - 20);
            //绑定商品编码
            bm.Location = new Point(_goods_area.items.bm.x, _goods_area.items.bm.y);
            bm.Size = new Size(_goods_area.items.bm.width, _goods_area.items.bm.height);
            bm.Font = new Font(_goods_area.items.bm.font, _goods_area.items.bm.font_size, GraphicsUnit.Pixel);
            bm._ForeColor = ColorTranslator.FromHtml(_goods_area.items.bm.font_color);
            bm.TextAlign = _goods_area.items.bm.align == 0 ? ContentAlignment.MiddleLeft : (_goods_area.items.bm.align == 1) ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
            if (bm.Location.X >= panel_goods_item.Width - 20)
                bm.Location = new Point(panel_goods_item.Width - 20, bm.Location.Y);
            if (bm.Location.Y >= panel_goods_item.Height - 20)
                bm.Location = new Point(bm.Location.X, panel_goods_item.Height - 20);
            //绑定商品图片
            goods_pic.Location = new Point(_goods_area.items.goods_pic.x, _goods_area.items.goods_pic.y);
            goods_pic.Size = new Size(_goods_area.items.goods_pic.width, _goods_area.items.goods_pic.height);
            goods_pic.Font = new Font(_goods_area.items.goods_pic.font, _goods_area.items.goods_pic.font_size, GraphicsUnit.Pixel);
            // Unlike the other labels, goods_pic gets no TextAlign from the model, so it keeps the
            // designer's centred alignment until the user changes it.
            goods_pic._ForeColor = ColorTranslator.FromHtml(_goods_area.items.goods_pic.font_color);
            if (goods_pic.Location.X >= panel_goods_item.Width - 20)
                goods_pic.Location = new Point(panel_goods_item.Width - 20, goods_pic.Location.Y);
            if (goods_pic.Location.Y >= panel_goods_item.Height - 20)
                goods_pic.Location = new Point(goods_pic.Location.X, panel_goods_item.Height - 20);
            //绑定单价
            dj.Location = new Point(_goods_area.items.dj.x, _goods_area.items.dj.y);
            dj.Size = new Size(_goods_area.items.dj.width, _goods_area.items.dj.height);
            dj.Font = new Font(_goods_area.items.dj.font, _goods_area.items.dj.font_size, GraphicsUnit.Pixel);
            dj._ForeColor = ColorTranslator.FromHtml(_goods_area.items.dj.font_color);
            // dj is bound like the others. Its position is clamped against the cell size from the
            // designer, because builderUI has not resized panel_goods_item yet at this point in
            // Load.
            dj.TextAlign = _goods_area.items.dj.align == 0 ? ContentAlignment.MiddleLeft : (_goods_area.items.dj.align == 1) ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
            if (dj.Location.X >= panel_goods_item.Width - 20)
                dj.Location = new Point(panel_goods_item.Width - 20, dj.Location.Y);
            if (dj.Location.Y >= panel_goods_item.Height - 20)
                dj.Location = new Point(dj.Location.X, panel_goods_item.Height - 20);
            //绑定单位
            unit.Location = new Point(_goods_area.items.unit.x, _goods_area.items.unit.y);
            unit.Size = new Size(_goods_area.items.unit.width, _goods_area.items.unit.height);
            unit.Font = new Font(_goods_area.items.unit.font, _goods_area.items.unit.font_size, GraphicsUnit.Pixel);
            unit._ForeColor = ColorTranslator.FromHtml(_goods_area.items.unit.font_color);
            unit.TextAlign = _goods_area.items.unit.align == 0 ? ContentAlignment.MiddleLeft : (_goods_area.items.unit.align == 1) ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
            if (unit.Location.X >= panel_goods_item.Width - 20)
                unit.Location = new Point(panel_goods_item.Width - 20, unit.Location.Y);
            if (unit.Location.Y >= panel_goods_item.Height - 20)
                unit.Location = new Point(unit.Location.X, panel_goods_item.Height - 20);
            //绑定规格
            gg.Location = new Point(_goods_area.items.gg.x, _goods_area.items.gg.y);
            gg.Size = new Size(_goods_area.items.gg.width, _goods_area.items.gg.height);
            gg.Font = new Font(_goods_area.items.gg.font, _goods_area.items.gg.font_size, GraphicsUnit.Pixel);
            gg._ForeColor = ColorTranslator.FromHtml(_goods_area.items.gg.font_color);
            gg.TextAlign = _goods_area.items.gg.align == 0 ? ContentAlignment.MiddleLeft : (_goods_area.items.gg.align == 1) ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
            if (gg.Location.X >= panel_goods_item.Width - 20)
                gg.Location = new Point(panel_goods_item.Width - 20, gg.Location.Y);
            if (gg.Location.Y >= panel_goods_item.Height - 20)
                gg.Location = new Point(gg.Location.X, panel_goods_item.Height - 20);
            //绑定计量方式
            flag_czfs.Location = new Point(_goods_area.items.flag_czfs.x, _goods_area.items.flag_czfs.y);
            flag_czfs.Size = new Size(_goods_area.items.flag_czfs.width, _goods_area.items.flag_czfs.height);
            flag_czfs.Font = new Font(_goods_area.items.flag_czfs.font, _goods_area.items.flag_czfs.font_size, GraphicsUnit.Pixel);
            flag_czfs._ForeColor = ColorTranslator.FromHtml(_goods_area.items.flag_czfs.font_color);
            // flag_czfs and kc are clamped only here. builderUI's later clamp pass covers the
            // other seven labels but not these two.
            flag_czfs.TextAlign = _goods_area.items.flag_czfs.align == 0 ? ContentAlignment.MiddleLeft : (_goods_area.items.flag_czfs.align == 1) ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
            if (flag_czfs.Location.X >= panel_goods_item.Width - 20)
                flag_czfs.Location = new Point(panel_goods_item.Width - 20, flag_czfs.Location.Y);
            if (flag_czfs.Location.Y >= panel_goods_item.Height - 20)
                flag_czfs.Location = new Point(flag_czfs.Location.X, panel_goods_item.Height - 20);
            //绑定库存
            kc.Location = new Point(_goods_area.items.kc.x, _goods_area.items.kc.y);
            kc.Size = new Size(_goods_area.items.kc.width, _goods_area.items.kc.height);
            kc.Font = new Font(_goods_area.items.kc.font, _goods_area.items.kc.font_size, GraphicsUnit.Pixel);
            kc._ForeColor = ColorTranslator.FromHtml(_goods_area.items.kc.font_color);
            kc.TextAlign = _goods_area.items.kc.align == 0 ? ContentAlignment.MiddleLeft : (_goods_area.items.kc.align == 1) ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
            if (kc.Location.X >= panel_goods_item.Width - 20)
                kc.Location = new Point(panel_goods_item.Width - 20, kc.Location.Y);
            if (kc.Location.Y >= panel_goods_item.Height - 20)
                kc.Location = new Point(kc.Location.X, panel_goods_item.Height - 20);
        }
        #endregion
        #region 横纵商品数点击加减
        /// <summary>
        /// 商品列数点击加减
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_col_Click(object sender, EventArgs e)
        {
            // The text is parsed before the selection check, so non-numeric text throws a
            // FormatException that nothing here catches. A step that would leave the range 1..9 is
            // ignored rather than clamped; at 9, pressing up returns early and the text stays 9.
            int val = int.Parse(txt_col_val.Text);
            if (_control == null)
            {
                return;
            }
            if (sender.Equals(btn_col_up))
            {
                val = val + 1;
            }
            else if (sender.Equals(btn_col_down))
            {
                val = val - 1;
            }
            if (val > 9 || val < 1)
            {
                return;
            }
            txt_col_val.Text = val.ToString();
            // Rebuilding resizes panel_goods_item and changes max_X and max_Y, so the X/Y limits
            // follow the new column count.
            builderUI();
        }
        /// <summary>
        /// 商品行数点击加减
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_row_Click(object sender, EventArgs e)
        {
            // The click range here is 1..9, while txt_row_val_Leave raises any value below 2 up to
            // 2. Stepping down to 1 is therefore accepted until the box next loses focus.
            int val = int.Parse(txt_row_val.Text);
            if (_control == null)
            {
                return;
            }
            if (sender.Equals(btn_row_up))
            {
                val = val + 1;
            }
            else if (sender.Equals(btn_row_down))
            {
                val = val - 1;
            }
            if (val > 9 || val < 1)
            {
                return;
            }
            txt_row_val.Text = val.ToString();
            builderUI();
        }

        /// <summary>
        /// 商品边框点击加减
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_margin_Click(object sender, EventArgs e)
        {
            // The spacing range is 6..16, the same as txt_margin_val_Leave enforces. A step
            // outside it is ignored.
            int val = int.Parse(txt_margin_val.Text);
            if (_control == null)
            {
                return;
            }
            if (sender.Equals(btn_margin_up))
            {
                val = val + 1;
            }
            else if (sender.Equals(btn_margin_down))
            {
                val = val - 1;
            }
            if (val > 16 || val < 6)
            {
                return;
            }
            txt_margin_val.Text = val.ToString();
            builderUI();
        }
        #endregion
        #region 横纵商品数失去焦点
        /// <summary>
        /// 商品列数失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_col_val_Leave(object sender, EventArgs e)
        {
            // Clamps instead of ignoring: "12" becomes 9 and "0" becomes 1. It rebuilds whether or
            // not an element is selected. Empty or non-numeric text throws from int.Parse.
            int val = int.Parse(txt_col_val.Text);
            //控制每行最少1个最多9个
            if (val < 1)
            {
                val = 1;
            }
            else if (val > 9)
            {
                val = 9;
            }
            txt_col_val.Text = val.ToString();
            builderUI();
        }
        /// <summary>
        /// 商品行数失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_row_val_Leave(object sender, EventArgs e)
        {
            // Clamps to 2..9, so "1" becomes 2 and "15" becomes 9.
            int val = int.Parse(txt_row_val.Text);
            //控制每列最少2个最多9个
            if (val < 2)
            {
                val = 2;
            }
            else if (val > 9)
            {
                val = 9;
            }
            txt_row_val.Text = val.ToString();
            builderUI();
        }
        /// <summary>
        /// 商品边框失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_margin_val_Leave(object sender, EventArgs e)
        {
            // Clamps the frame spacing to 6..16; "3" becomes 6.
            int val = int.Parse(txt_margin_val.Text);


            //控制商品边框最少6个最多16个
            if (val < 6)
            {
                val = 6;
            }
            else if (val > 16)
            {
                val = 16;
            }
            txt_margin_val.Text = val.ToString();
            builderUI();
        }
        #endregion
        #region 删除被选中区域、重建商品区
        /// <summary>
        /// 删除被选中区域、重建商品区
        /// </summary>
        private void builderUI()
        {
            // Computes two cell sizes from the same column, row and spacing: the full-scale cell
            // from the model's area size, and the thumbnail cell from flowLayoutPanel1. It
            // rebuilds the thumbnail grid and re-clamps the labels to the new full-scale cell.
            int col = int.Parse(txt_col_val.Text);
            int row = int.Parse(txt_row_val.Text);
            int margin = int.Parse(txt_margin_val.Text);
            //控制商品实际显示的VIEW
            int goodswidth = _goods_area.width;
            int goodsheight = _goods_area.height;
            // When keyboard_style equals this value, 270 px is reserved, so an 800-high area lays
            // goods out in 530.
            if (_goods_area.search_box.keyboard_style == "固定键盘")
            {
                goodsheight = goodsheight - 270;
            }
            // Space for col cells plus col+1 gaps, using integer division. For width 1000, spacing
            // 8 and 4 columns, that gives (1000 - 32 - 8) / 4 = 240. For height 800 with 3 rows,
            // it gives (800 - 24 - 8) / 3 = 256.
            int itemWidth = (goodswidth - margin * col - margin) / col;
            int itemHeigth = (goodsheight - margin * row - margin) / row;
            // With categories on top, the thumbnail height is scaled to keep the area's aspect
            // ratio. For a 1000×800 area and a 514-wide flow panel, that is 0.8 × 514 = 411.
            // xPanel1 is made 6 px taller to leave room around it.
            if (_goods_area.cate_Area.location == "top")
            {
                int cateHeight = Convert.ToInt32(((goodsheight * 1.0) / (goodswidth*1.0)) * flowLayoutPanel1.Width);
                xPanel1.Height = cateHeight + 6;
                flowLayoutPanel1.Height = cateHeight;
            }
            // The thumbnail cells use the same formula on the flow panel: (514 - 32 - 8) / 4 = 118
            // for the example above.
            int itemflowWidth = (flowLayoutPanel1.Width - margin * col - margin) / col;
            int itemflowHeigth = (flowLayoutPanel1.Height - margin * row - margin) / row;
            //该变量是控制主显示区内的框
            panel_goods_item.Size = new Size(itemWidth, itemHeigth);
            max_X = panel_goods_item.Width;
            max_Y = panel_goods_item.Height;
            //清除控件内的所有面板
            flowLayoutPanel1.Controls.Clear();
            //开始绘制商品区
            for (int i1 = 0; i1 < row; i1++)
            {
                for (int i = 0; i < col; i++)
                {
                    // Each cell gets a left and top margin only. A row then needs col × (cell
                    // width + spacing), which is at most the flow width minus one spacing, so the
                    // FlowLayoutPanel wraps after exactly col cells.
                    System.Windows.Forms.Panel someitem = new System.Windows.Forms.Panel()
                    {
                        BackColor = Color.FromArgb(215, 215, 215),
                        Name = "panel" + i1 + i,
                        Size = new Size(itemflowWidth, itemflowHeigth),
                        Margin = new Padding(margin, margin, 0, 0)
                    };
                    // The grey thumbnail panels carry no handlers and are not part of the saved
                    // model.
                    flowLayoutPanel1.Controls.Add(someitem);
                }
            }
            //不能超出显示区
            if (goods_name.Location.X >= panel_goods_item.Width - 20)
                goods_name.Location = new Point(panel_goods_item.Width - 20, goods_name.Location.Y);
            if (goods_name.Location.Y >= panel_goods_item.Height - 20)
                goods_name.Location = new Point(goods_name.Location.X, panel_goods_item.Height - 20);
            //不能超出显示区
            if (barcode.Location.X >= panel_goods_item.Width - 20)
                barcode.Location = new Point(panel_goods_item.Width - 20, barcode.Location.Y);
            if (barcode.Location.Y >= panel_goods_item.Height - 20)
                barcode.Location = new Point(barcode.Location.X, panel_goods_item.Height - 20);
            //不能超出显示区
            if (bm.Location.X >= panel_goods_item.Width - 20)
                bm.Location = new Point(panel_goods_item.Width - 20, bm.Location.Y);
            if (bm.Location.Y >= panel_goods_item.Height - 20)
                bm.Location = new Point(bm.Location.X, panel_goods_item.Height - 20);
            //不能超出显示区
            if (goods_pic.Location.X >= panel_goods_item.Width - 20)
                goods_pic.Location = new Point(panel_goods_item.Width - 20, goods_pic.Location.Y);
            if (goods_pic.Location.Y >= panel_goods_item.Height - 20)
                goods_pic.Location = new Point(goods_pic.Location.X, panel_goods_item.Height - 20);
            //不能超出显示区
            if (dj.Location.X >= panel_goods_item.Width - 20)
                dj.Location = new Point(panel_goods_item.Width - 20, dj.Location.Y);
            if (dj.Location.Y >= panel_goods_item.Height - 20)
                dj.Location = new Point(dj.Location.X, panel_goods_item.Height - 20);
            //不能超出显示区
            if (unit.Location.X >= panel_goods_item.Width - 20)
                unit.Location = new Point(panel_goods_item.Width - 20, unit.Location.Y);
            if (unit.Location.Y >= panel_goods_item.Height - 20)
                unit.Location = new Point(unit.Location.X, panel_goods_item.Height - 20);
            //不能超出显示区
            if (gg.Location.X >= panel_goods_item.Width - 20)
                gg.Location = new Point(panel_goods_item.Width - 20, gg.Location.Y);
            if (gg.Location.Y >= panel_goods_item.Height - 20)
                gg.Location = new Point(gg.Location.X, panel_goods_item.Height - 20);
        }
        #endregion
        #region 绑定事件
        /// <summary>
        /// Must run only once: each call would attach another copy of every handler. It covers only
        /// the direct children of panel_goods_item, so labels added later would be neither
        /// selectable nor draggable.
        /// </summary>
        private void bindEvent()
        {
            //绑定商品区元素的点击事件
            Control.ControlCollection cons = panel_goods_item.Controls;
            for (int i = 0; i < cons.Count; i++)
            {
                // Selection, drag start and drag motion all share this control's handlers. A
                // single press-and-drag therefore both moves and selects the label.
                cons[i].Click += new EventHandler(goods_item_Click);
                cons[i].MouseDown += new MouseEventHandler(Label_MouseDown);
                cons[i].MouseMove += new MouseEventHandler(Label_MouseMove);
            }
            //绑定是否显示事件
            List<CheckBox> ckboxs = panel9.Controls.Find<CheckBox>(false);
            for (int i = 0; i < ckboxs.Count; i++)
            {
                ckboxs[i].CheckedChanged += (sender, e) =>
                {
                    //获取事件源
                    CheckBox temp = sender as CheckBox;
                    //获取对应的PANEL元素
                    string controlName = temp.Name.Replace("cb_show_", "");
                    //查找元素
                    Control con = panel_goods_item.Controls.Find(controlName, false).FirstOrDefault();
                    // The checkboxes are drawn as flat buttons, so this image swap is the only
                    // visible sign of their state.
                    if (temp.Checked == true)
                    {
                        temp.Image = Properties.Resources.check_on;
                    }
                    else
                    {
                        temp.Image = Properties.Resources.check_off;
                    }
                    // The checkbox state is mirrored into the label's Visible property, which the
                    // save loop later writes as the element's visible flag.
                    if (con != null)
                    {
                        con.Visible = temp.Checked;
                    }
                };
            }
        }
        #endregion
        #region 选中模板
        ///模板选中效果
        ///
        private void goods_item_Click(Object sender, EventArgs e)
        {
            //将平板里所有的XLABEL的边框颜色重置
            XLabel ct = panel_goods_item.Controls.Find<XLabel>(true).FirstOrDefault(a=>a._Border == 1);
            if (ct != null)
            {
                ct._Border = 0;
            }
            else//否则就是条码选中，那么购物车面板也会存在一个颜色
            {
                XPanel item = panel_goods_item.Controls.Find<XPanel>(true).FirstOrDefault(a => a._BorderColor == Color.Red);
                if (item!=null)
                    item._BorderColor = Color.FromArgb(30, 180, 152);
            }
            //查找对应的类型
            XLabel pct;
            if ((pct = sender as XLabel) != null)
            {
                // A red border of width 1 marks the selection. The next call un-highlights it
                // again by looking for _Border == 1.
                pct._Border = 1;
                pct._BorderColor = Color.Red;
                _control = pct;
                SetContent(_control);
                // Brought to the front so that overlapping labels do not cover the selected one
                // while it is dragged.
                pct.BringToFront();
            }
            //查找对应的类型
            XPanel sct;
            if ((sct = sender as XPanel) != null)
            {
                sct._Border = 1;
                sct._BorderColor = Color.Red;
                _control = sct;
                sct.BringToFront();
                SetContent(_control);
            }
        }
        #endregion
        /// <summary>
        /// 为控件元素载入值内容
        /// </summary>
        /// <param name="ctr">表示界面上的元素源</param>
        private void SetContent(Control ctr)
        {
            // Loads the selected element's values into the editor boxes and drop-down. Any
            // exception is caught and discarded, so a failure leaves the boxes partly filled.
            try
            {
                //初始化选中元素的元素名称
                cb_goods_item.SelectedValue = ctr.Name;
                //初始化元素的各种属性  
                if (ctr != null)
                {
                    // Setting SelectedValue to a different name fires
                    // cb_ticket_item_SelectedValueChanged, which selects the same control again.
                    // On that second pass the value already matches, so no further event fires.
                    txt_X_Val.Text = ctr.Location.X.ToString();
                    txt_Y_Val.Text = ctr.Location.Y.ToString();
                    // This is the font size in the font's own unit; it is pixels for fonts built
                    // by bindUI or the size buttons. For example, "16" for the default label.
                    txt_fontsize_Val.Text = ctr.Font.Size.ToString();
                    txt_width_Val.Text = ctr.Width.ToString();
                    txt_height_Val.Text = ctr.Height.ToString();
                    XLabel label;
                    // Replays the label's alignment through the shared alignment handler so that
                    // the matching button is highlighted. This also re-assigns the same TextAlign
                    // to _control, which is harmless because _control is this label. Any alignment
                    // other than the three middle ones leaves all buttons reset.
                    if ((label = ctr as XLabel) != null)
                    {
                        //加载字体对齐方式
                        btn_fontcolor._BackColor = label._ForeColor;
                        if (label.TextAlign == ContentAlignment.MiddleLeft)
                        {
                            btn_left_text_Click(btn_left_text, null);
                        }
                        else if (label.TextAlign == ContentAlignment.MiddleCenter)
                        {
                            btn_left_text_Click(btn_center_text, null);
                        }
                        else if (label.TextAlign == ContentAlignment.MiddleRight)
                        {
                            btn_left_text_Click(btn_right_text, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        #region 下拉选中实现效果
        ///下拉列表选中实现效果
        ///
        private void cb_ticket_item_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only direct children of panel_goods_item are searched, and the key is the label name
            // stored as the dictionary value.
            string key = cb_goods_item.SelectedValue.ToString();
            //查找到该控件然后将其颜色变更为红
            Control con = panel_goods_item.Controls.Find(key, false).FirstOrDefault();
            if (con != null)
            {
                //载入模板元素值
                goods_item_Click(con, null);
            }
        }
        #endregion
        #region 改变字体颜色
        /// <summary>
        /// 改变字体颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_fontcolor_Click(Object sender, EventArgs e)
        {
            // Only an XLabel selection takes the colour, and btn_fontcolor's background acts as
            // the swatch. Cancelling the dialog or having no XLabel selected changes nothing.
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                if (_control != null)
                {
                    XLabel tb;
                    if ((tb = _control as XLabel) != null)
                    {
                        Color c = colorDialog1.Color;
                        tb._ForeColor = c;
                        btn_fontcolor._BackColor = c;
                    }
                }
            }
        }
        #endregion
        #region X坐标点击加减
        /// <summary>
        /// X坐标点击加减
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_X_Click(object sender, EventArgs e)
        {
            // Moves the selected element one pixel. A step outside 0..max_X is ignored; with max_X
            // at 240, pressing up at 240 does nothing.
            int val = int.Parse(txt_X_Val.Text);
            if (_control == null)
            {
                return;
            }
            if (sender.Equals(btn_X_up))
            {
                val = val + 1;
            }
            else if (sender.Equals(btn_X_down))
            {
                val = val - 1;
            }
            if (val > max_X || val < 0)
            {
                return;
            }
            txt_X_Val.Text = val.ToString();
            _control.Location = new Point(val, _control.Location.Y);
        }
        /// <summary>
        /// X坐标失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_X_Val_Leave(object sender, EventArgs e)
        {
            // Expects a selected element. Clamps to 0..max_X, so with max_X at 240, "-5" becomes 0
            // and "300" becomes 240. The result is applied immediately.
            int val = int.Parse(txt_X_Val.Text);
            //控制X坐标在0到显示区宽度之间
            if (val < 0)
            {
                val = 0;
            }
            else if (val > max_X)
            {
                val = max_X;
            }
            txt_X_Val.Text = val.ToString();
            _control.Location = new Point(val, _control.Location.Y);
        }
        #endregion

        #region Y坐标点击加减
        /// <summary>
        /// Y坐标点击加减
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Y_Click(object sender, EventArgs e)
        {
            // Works the same as the X buttons, with the range 0..max_Y.
            int val = int.Parse(txt_Y_Val.Text);
            if (_control == null)
            {
                return;
            }
            if (sender.Equals(btn_Y_up))
            {
                val = val + 1;
            }
            else if (sender.Equals(btn_Y_down))
            {
                val = val - 1;
            }
            if (val > max_Y || val < 0)
            {
                return;
            }
            txt_Y_Val.Text = val.ToString();
            _control.Location = new Point(_control.Location.X, val);
        }
        #endregion
        /// <summary>
        /// Y坐标失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Y_Val_Leave(object sender, EventArgs e)
        {
            // Expects a selected element. Clamps to 0..max_Y, then moves it.
            int val = int.Parse(txt_Y_Val.Text);
            //控制Y坐标在0到显示区高度之间
            if (val < 0)
            {
                val = 0;
            }
            else if (val > max_Y)
            {
                val = max_Y;
            }
            txt_Y_Val.Text = val.ToString();
            _control.Location = new Point(_control.Location.X, val);
        }
        #region 字体大小点击加减
        /// <summary>
        /// 字体大小点击加减
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_fontsize_Click(object sender, EventArgs e)
        {
            // Parsing and the later ToString both use the current culture, so a value such as 16.5
            // round-trips. The new font keeps only the family, so any bold or italic style is
            // dropped.
            float val = float.Parse(txt_fontsize_Val.Text);
            if (_control == null)
            {
                return;
            }
            if (sender.Equals(btn_fontsize_up))
            {
                val = val + 1;
            }
            else if (sender.Equals(btn_fontsize_down))
            {
                val = val - 1;
            }
            // The Font constructor rejects sizes of 0 or less, so such a step is ignored.
            if (val <= 0)
            {
                return;
            }
            txt_fontsize_Val.Text = val.ToString();
            // The size is in pixels, matching how bindUI builds fonts.
            _control.Font = new Font(_control.Font.FontFamily, val, GraphicsUnit.Pixel);
        }
        #endregion
        /// <summary>
        /// 字体大小失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_fontsize_Val_Leave(object sender, EventArgs e)
        {
            float val = float.Parse(txt_fontsize_Val.Text);
            // Expects a selected element and applies the typed size without a range check. A value
            // of 0 or less makes the Font constructor throw.
            _control.Font = new Font(_control.Font.FontFamily, val, GraphicsUnit.Pixel);
        }
        #region 宽度点击加减
        /// <summary>
        /// 宽度点击加减
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_width_Click(object sender, EventArgs e)
        {
            // Unlike X and Y, width has no range check, so repeated presses of down go below the
            // cell's visible content. A value of 0 or less is passed straight to Control.Width.
            int val = int.Parse(txt_width_Val.Text);
            if (_control == null)
            {
                return;
            }
            if (sender.Equals(btn_width_up))
            {
                val = val + 1;
            }
            else if (sender.Equals(btn_width_down))
            {
                val = val - 1;
            }

            txt_width_Val.Text = val.ToString();
            _control.Width = val;
        }
        #endregion
        /// <summary>
        /// 宽度失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_width_Val_Leave(object sender, EventArgs e)
        {
            // Applies the typed width as-is. It needs a selected element and numeric text.
            int val = int.Parse(txt_width_Val.Text);
            _control.Width = val;
        }
        #region 高度点击加减
        /// <summary>
        /// 高度点击加减
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_height_Click(object sender, EventArgs e)
        {
            // Height steps by one pixel with no limits, the same as the width buttons.
            int val = int.Parse(txt_height_Val.Text);
            if (_control == null)
            {
                return;
            }
            if (sender.Equals(btn_height_up))
            {
                val = val + 1;
            }
            else if (sender.Equals(btn_height_down))
            {
                val = val - 1;
            }

            txt_height_Val.Text = val.ToString();
            _control.Height = val;
        }
        #endregion
        /// <summary>
        /// 高度失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_height_Val_Leave(object sender, EventArgs e)
        {
            // Applies the typed height as-is, under the same preconditions as the width box.
            int val = int.Parse(txt_height_Val.Text);
            _control.Height = val;
        }
        /// <summary>
        /// 保存为json
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xLabel1_Click(object sender, EventArgs e)
        {
            try
            {
                // Moving focus to the title makes any text box still being edited fire its Leave
                // handler. That clamps and applies the typed value before it is read below.
                this.lblTitle.Focus();
                _goods_area.items.column_count = int.Parse(txt_col_val.Text);
                _goods_area.items.row_count = int.Parse(txt_row_val.Text);
                _goods_area.items.frame_spacing = int.Parse(txt_margin_val.Text);
                _goods_area.items.gg.visible = cb_show_gg.Checked ? "1" : "0";
                _goods_area.items.barcode.visible = cb_show_barcode.Checked ? "1" : "0";
                // This line writes the goods_name flag from the picture checkbox. The loop below
                // then sets every element's visible flag from its label, which overwrites each
                // value written in these lines.
                _goods_area.items.goods_name.visible = cb_show_goods_pic.Checked ? "1" : "0";
                _goods_area.items.unit.visible = cb_show_unit.Checked ? "1" : "0";
                _goods_area.items.bm.visible = cb_show_bm.Checked ? "1" : "0";
                _goods_area.items.flag_czfs.visible = cb_show_flag_czfs.Checked ? "1" : "0";
                _goods_area.items.kc.visible = cb_show_kc.Checked ? "1" : "0";
                // Each direct child whose Name matches a property of type goods_area_items_list on
                // items is copied back. A control without a matching property gives a null
                // PropertyInfo and is skipped through the ?. and the as cast.
                foreach (Control item in panel_goods_item.Controls)
                {
                    string name = item.Name;
                    //根据控件的名称等于对象中相应的属性名称对对象赋值
                    PropertyInfo p = _goods_area.items.GetType().GetProperty(name);
                    goods_area_items_list temp = p?.GetValue(_goods_area.items) as goods_area_items_list;
                    if (temp != null)
                    {
                        XLabel x;
                        if ((x = item as XLabel) != null)
                        {
                            //获取前景色
                            temp.font_color = x._ForeColor.ToArgb().ToString();
                            // Left becomes 0 and centre 1; every other alignment becomes 2, which
                            // bindUI reads back as right.
                            temp.align = Convert.ToByte((x.TextAlign == ContentAlignment.MiddleLeft) ? 0 : ((x.TextAlign == ContentAlignment.MiddleCenter) ? 1 : 2));
                        }
                        //获取元素的各种值
                        temp.height = item.Height;
                        temp.width = item.Width;
                        temp.x = item.Location.X;
                        temp.y = item.Location.Y;
                        // Saved in pixels, the same unit in which bindUI rebuilds the font.
                        temp.font_size = item.Font.Size;
                        // The label's Visible is kept in step with its checkbox by the
                        // CheckedChanged handlers, so this reflects the user's choice.
                        temp.visible = item.Visible ? "1" : "0".ToString();
                        temp.font = item.Font.Name.ToString();
                    }
                }
                // Subscribers run before navigation and see the updated model. Any exception in
                // this block is discarded, and the screen then stays open without redirecting.
                TransfEvent?.Invoke();
                MainController main = new MainController();
                MainController._FrmSettingLayoutLs = new FrmSettingLayoutLs(_jsonname, _jsontemplate);
                main.FrmMain.Redirect(main.FrmSettingLayoutLs);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Clicking empty panel space moves focus to the blank xLabel4. This makes the focused text
        /// box fire Leave and apply its value, and the other panel click handlers below do the
        /// same.
        /// </summary>
        private void panel8_Click(object sender, EventArgs e)
        {
            xLabel4.Select();
        }

        private void panel5_Click(object sender, EventArgs e)
        {
            xLabel4.Select();
        }

        private void panel10_Click(object sender, EventArgs e)
        {
            xLabel4.Select();
        }

        private void panel7_Click(object sender, EventArgs e)
        {
            xLabel4.Select();
        }

        private void panel9_Click(object sender, EventArgs e)
        {
            xLabel4.Select();
        }

        private void panel2_Click(object sender, EventArgs e)
        {
            xLabel4.Select();
        }

        private void panel8_Paint(object sender, PaintEventArgs e)
        {
            // A one-pixel light grey frame around panel8. The rectangle is Width-1 by Height-1
            // because DrawRectangle covers one pixel more than the size it is given.
            System.Drawing.Pen p = new System.Drawing.Pen(Color.FromArgb(215, 215, 215), 1f);
            p.DashStyle = DashStyle.Solid;
            e.Graphics.DrawRectangle(p, 0, 0, panel8.Width - 1, panel8.Height - 1);
        }
        #region 鼠标拖动模板
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            // Screen coordinates are used, not e.Location, so the delta stays correct while the
            // label moves under the cursor.
            _Point = Cursor.Position;
        }
        /// <summary>
        /// Left-button drag moves the label by the cursor delta. For example, from (500,300) to
        /// (505,298) shifts it by +5 and -2, and _Point is then reset so that the next move is
        /// relative. No bounds are applied, and the X/Y boxes are not updated during the drag.
        /// </summary>
        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Label label = sender as Label;
                if (label != null && !label.Name.Equals("Cursor"))
                { // 计算相对位置
                    int mouse_X = Cursor.Position.X - _Point.X;
                    int mouse_Y = Cursor.Position.Y - _Point.Y;
                    // 移动控件
                    label.Location = new System.Drawing.Point(label.Location.X + mouse_X, label.Location.Y + mouse_Y);
                    _Point = Cursor.Position;
                    //创建模板时，控件浮动在最上层
                    label.BringToFront();
                }
            }
        }
        #endregion
        /// <summary>
        /// 设置文字对齐方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_left_text_Click(object sender, EventArgs e)
        {
            // Shared by all three alignment buttons. All three are reset to their plain look
            // first. Only when an XLabel is selected are the sender's button highlighted and the
            // matching TextAlign applied, so with no selection none of the buttons stays
            // highlighted.
            Panel curbtn = sender as Panel;
            //重置所有Panel
            btn_left_text.BackColor = Color.White;
            btn_left_text.BackgroundImage = Resources.icon_left_align;
            btn_center_text.BackColor = Color.White;
            btn_center_text.BackgroundImage = Resources.icon_center_align_png;
            btn_right_text.BackColor = Color.White;
            btn_right_text.BackgroundImage = Resources.icon_right_align_png;
            if (_control != null)
            {
                XLabel tb;
                if ((tb = _control as XLabel) != null)
                {
                    if (curbtn.Equals(btn_left_text))
                    {
                        btn_left_text.BackColor = Color.FromArgb(30, 180, 152);
                        btn_left_text.BackgroundImage = Resources.icon_left_align_select;
                        tb.TextAlign = ContentAlignment.MiddleLeft;
                    }
                    else if (curbtn.Equals(btn_center_text))
                    {
                        btn_center_text.BackColor = Color.FromArgb(30, 180, 152);
                        btn_center_text.BackgroundImage = Resources.icon_center_align_select;
                        tb.TextAlign = ContentAlignment.MiddleCenter;
                    }
                    else if (curbtn.Equals(btn_right_text))
                    {
                        btn_right_text.BackColor = Color.FromArgb(30, 180, 152);
                        btn_right_text.BackgroundImage = Resources.icon_right_align_png_select;
                        tb.TextAlign = ContentAlignment.MiddleRight;
                    }
                }
            }
        }
    }
}
