/*
 * Builds and refreshes the cart rows of the sales screen from the static ticket layout. Build
 * creates as many row panels as fit in the container, each with named child labels, stacked tag
 * badges, a picture and a close button. Fill later finds those children by name, writes one Line
 * into each visible row, picks which tags to show and marks one row as selected. It then calls
 * Statistical, which writes totals, discounts and packaging fees into labels found by name in the
 * parent and sends totals to the customer display and NFC. The selected line's xh is kept in the
 * container's TabIndex and the row index in _frmLs._sel_row. The click handlers and
 * ModifyCount_Click read this selection back.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// The rounding settings _je_digit, _dj_digit, _sl_digit and _moling, and the money symbol, are
    /// not declared here. They come from ParamController and decide how every amount, price and
    /// quantity below is formatted.
    /// </summary>
    public class LineBuild : ParamController
    {

        /// <summary>
        /// A single balloon tooltip serves every row built by this instance. Fill sets the
        /// promotion tip on tag2 through it, and tag2's click handler sets it again from the
        /// label's Tag.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip { IsBalloon = true };


        /// <summary>
        /// This leaves the static form and ticket layout as they are. Fill, Statistical and the row
        /// click handlers rely on _frmLs having been set by an earlier call to the other
        /// constructor.
        /// </summary>
        public LineBuild() { }

        /// <summary>
        /// This is static, so every LineBuild instance and every row handler created by Build uses
        /// whichever form was passed to the most recent constructor call.
        /// </summary>
        static FrmLs _frmLs {
            get;
            set;
        }

        /// <summary>
        /// Both arguments land in static members. Constructing a second LineBuild switches the
        /// layout and form for all existing instances and for the click handlers already attached
        /// to built rows.
        /// </summary>
        public LineBuild(Model.Other.ticket_area ticket_area, FrmLs frmLs)
        {
            // A null layout is replaced with a freshly constructed ticket_area, so Build can read
            // _ticket_area.items without a null check. Its contents are whatever that type's
            // defaults provide.
            if (ticket_area == null)
            {
                _ticket_area = new Model.Other.ticket_area();
            }
            else
                _ticket_area = ticket_area;
            _frmLs = frmLs;
            
        }


        /// <summary>
        /// This needs a FlowLayoutPanel as a direct child of panel_ticket_area. It returns the
        /// number of row panels, which Fill later pages through. The rows are created hidden and
        /// filled with sample text; Fill shows and overwrites them.
        /// </summary>
        public int Build(Panel panel_ticket_area)
        {
            // Only the direct children of the ticket area are searched (false), and the first
            // FlowLayoutPanel found is the row container.
            FlowLayoutPanel container = panel_ticket_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
            container.Width = panel_ticket_area.Width;
            int item_height = _ticket_area.items.height;
            // In scan-order mode each row is 20 pixels taller, which makes room for the taste line
            // placed at the bottom of the panel further down.
            if (BaseBLL._ScanOrder == "1")
            {
                item_height = item_height + 20;
            }
            // Each row takes its height plus the 6-pixel top margin set below. For example, a
            // 600-pixel container with 74-pixel rows gives 600 / 80 = 7 rows; in scan-order mode
            // the rows are 94 pixels and 600 / 100 = 6 rows.
            int len = container.Height / (item_height + 6);
            // When the container already holds exactly the number of rows that fit, the existing
            // panels and their handlers are kept. This makes repeated calls cheap until the
            // container is resized.
            if (container.Controls.Count > 0 && container.Controls.Count == len)
            {
                return container.Controls.Count;
            }

            // Old rows are dropped before new ones are added, so the container never holds rows
            // built for two different sizes.
            container.Controls.Clear();
            // This is the side length of the square tag badges. The wider badges below are offset
            // left by their extra width so that their right edges line up with the square ones.
            int w_flag = 22;
            for (int i = 1; i <= len; i++)
            {
                // The name suffix is the zero-based row index. Fill and Line_MouseClick split the
                // name on '_' and store the number in _frmLs._sel_row, so the "content_<n>"
                // pattern must stay.
                Panel panel = new Panel()
                {

                    Name = "content_" + (i - 1),
                    Margin = new System.Windows.Forms.Padding(7, 6, 7, 0),
                    Size = new Size(container.Width - 14, item_height),
                    BackColor = System.Drawing.Color.Transparent,
                    Visible = false,
                    BackgroundImage = UI.Properties.Resources.line,
                    BackgroundImageLayout = ImageLayout.Stretch
                };
                container.Controls.Add(panel);

                // Every child gets a fixed Name ("no", "barcode", "bm", "ctl1", "ctl2", "ctl3",
                // "ctl6", "dj" and so on). Fill looks them up by these names, so renaming one here
                // breaks the lookup there. Most fields are shown only when the layout's visible
                // flag is exactly "1".
                Label lbl_no = new Label()
                {
                    Font = new Font(_ticket_area.items.no.font, _ticket_area.items.no.font_size, GraphicsUnit.Pixel),
                    ForeColor = ColorTranslator.FromHtml(_ticket_area.items.no.font_color),
                    Name = "no",
                    Size = new Size(_ticket_area.items.no.width, _ticket_area.items.no.height),
                    TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = System.Drawing.Color.Transparent,
                    Text = "1",
                    Location = new Point(_ticket_area.items.no.x, _ticket_area.items.no.y),
                    Visible = _ticket_area.items.no.visible == "1"
                };
                panel.Controls.Add(lbl_no);

                Label lbl_barcode = new Label()
                {
                    AutoSize = true,
                    Font = new Font(_ticket_area.items.barcode.font, _ticket_area.items.barcode.font_size, GraphicsUnit.Pixel),
                    ForeColor = ColorTranslator.FromHtml(_ticket_area.items.barcode.font_color),
                    Name = "barcode",
                    Size = new Size(_ticket_area.items.barcode.width, _ticket_area.items.barcode.height),
                    TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = System.Drawing.Color.Transparent,
                    Text = "123456",
                    Location = new Point(_ticket_area.items.barcode.x, _ticket_area.items.barcode.y),
                    Visible = _ticket_area.items.barcode.visible == "1"
                };
                panel.Controls.Add(lbl_barcode);
                //🌿条码
                Label ctrbm = new Label()
                {
                    AutoSize = true,
                    Font = new Font(_ticket_area.items.bm.font, _ticket_area.items.bm.font_size, GraphicsUnit.Pixel),
                    ForeColor = ColorTranslator.FromHtml(_ticket_area.items.bm.font_color),
                    Name = "bm",
                    Size = new Size(_ticket_area.items.bm.width, _ticket_area.items.bm.height),
                    TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = System.Drawing.Color.Transparent,
                    Text = "",
                    Location = new Point(_ticket_area.items.bm.x, _ticket_area.items.bm.y),
                    Visible = _ticket_area.items.bm.visible == "1"
                };
                panel.Controls.Add(ctrbm);

                // The goods name uses AutoEllipsis with a fixed size from the layout, so long
                // names are cut with an ellipsis instead of growing past their slot.
                Label lbl_goods_name = new Label()
                {
                    AutoEllipsis = true,
                    Font = new Font(_ticket_area.items.goods_name.font, _ticket_area.items.goods_name.font_size, GraphicsUnit.Pixel),
                    ForeColor = ColorTranslator.FromHtml(_ticket_area.items.goods_name.font_color),
                    Name = "ctl1",
                    Size = new Size(_ticket_area.items.goods_name.width, _ticket_area.items.goods_name.height),
                    TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = System.Drawing.Color.Transparent,
                    Text = "",
                    Location = new Point(_ticket_area.items.goods_name.x, _ticket_area.items.goods_name.y),
                    Visible = _ticket_area.items.goods_name.visible == "1"
                };
                panel.Controls.Add(lbl_goods_name);

                //赠
                XLabel xlbl_tag1 = new XLabel()
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, 12.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                    _ForeColor = Color.FromArgb(0xcc, 0x00, 0x00),
                    _Border = 1,
                    _BorderColor = Color.FromArgb(0xcc, 0x00, 0x00),
                    _Radius = 8,
                    Name = "tag1",
                    Width = w_flag,
                    Height = w_flag,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Padding = new System.Windows.Forms.Padding(0),
                    Margin = new System.Windows.Forms.Padding(0),
                    Text = LangUtil.GetLanguageText("赠"),
                    Location = new Point(_ticket_area.items.flag.x, _ticket_area.items.flag.y)
                };

                XLabel xlbl_tag2 = new XLabel()
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, 12.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                    _ForeColor = Color.FromArgb(0xcc, 0x00, 0x00),
                    _Border = 1,
                    _BorderColor = Color.FromArgb(0xcc, 0x00, 0x00),
                    _Radius = 8,
                    Name = "tag2",
                    Width = w_flag,
                    Height = w_flag,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Padding = new System.Windows.Forms.Padding(0),
                    Margin = new System.Windows.Forms.Padding(0),
                    Text = LangUtil.GetLanguageText("促"),
                    Location = new Point(_ticket_area.items.flag.x, _ticket_area.items.flag.y)
                };
                // Clicking the promotion badge shows the rule text that Fill stored in the label's
                // Tag. A null or empty Tag leaves the tooltip as it was.
                xlbl_tag2.Click += (_o, _e) =>
                {
                    var _ctl = _o as Control;
                    if (_ctl.Tag != null && !string.IsNullOrEmpty(_ctl.Tag.ToString()))
                    {
                        toolTip1.SetToolTip(_ctl, _ctl.Tag.ToString());
                    }
                };

                //改
                XLabel xlbl_tag4 = new XLabel()
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, 12.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                    _ForeColor = Color.FromArgb(0xcc, 0x00, 0x00),
                    _Border = 1,
                    _BorderColor = Color.FromArgb(0xcc, 0x00, 0x00),
                    _Radius = 8,
                    Name = "tag4",
                    Width = w_flag,
                    Height = w_flag,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Padding = new System.Windows.Forms.Padding(0),
                    Margin = new System.Windows.Forms.Padding(0),
                    Text = LangUtil.GetLanguageText("改"),
                    Location = new Point(_ticket_area.items.flag.x, _ticket_area.items.flag.y)

                };
                //折
                XLabel xlbl_tag5 = new XLabel()
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, 12.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                    _ForeColor = Color.FromArgb(0xcc, 0x00, 0x00),
                    _Border = 1,
                    _BorderColor = Color.FromArgb(0xcc, 0x00, 0x00),
                    _Radius = 8,
                    Name = "tag5",
                    Width = w_flag + 20,
                    Height = w_flag,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Padding = new System.Windows.Forms.Padding(0),
                    Margin = new System.Windows.Forms.Padding(0),
                    Text = "折",
                    Location = new Point(_ticket_area.items.flag.x - 20, _ticket_area.items.flag.y)

                };
                //特
                XLabel xlbl_tag6 = new XLabel()
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, 12.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                    _ForeColor = Color.FromArgb(0xcc, 0x00, 0x00),
                    _Border = 1,
                    _BorderColor = Color.FromArgb(0xcc, 0x00, 0x00),
                    _Radius = 8,
                    Name = "tag6",
                    Width = w_flag,
                    Height = w_flag,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Padding = new System.Windows.Forms.Padding(0),
                    Margin = new System.Windows.Forms.Padding(0),
                    Text = LangUtil.GetLanguageText("特"),
                    Image = UI.Properties.Resources.tag_line_tj,
                    Location = new Point(_ticket_area.items.flag.x, _ticket_area.items.flag.y)

                };
                //次卡
                Label lbl_tag7 = new Label()
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, 12.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(0xcc, 0x00, 0x00),
                    BackColor = System.Drawing.Color.Transparent,
                    Name = "tag7",
                    Width = 38,
                    Height = 20,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Padding = new System.Windows.Forms.Padding(0),
                    Margin = new System.Windows.Forms.Padding(0),
                    Text = LangUtil.GetLanguageText("次卡"),
                    Image = UI.Properties.Resources.tip_ck,
                    Location = new Point(_ticket_area.items.flag.x - 15, _ticket_area.items.flag.y)

                };

                // 折扣码
                XLabel tag_zkm = new XLabel
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, 12.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                    _ForeColor = Color.FromArgb(0xcc, 0x00, 0x00),
                    _Border = 1,
                    _BorderColor = Color.FromArgb(0xcc, 0x00, 0x00),
                    _Radius = 8,
                    Name = "tag_zkm",
                    Width = w_flag * 2,
                    Height = w_flag,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Padding = new Padding(0),
                    Margin = new Padding(0),
                    Text = LangUtil.GetLanguageText("折扣码"),
                    Image = Properties.Resources.tag_line_tj,
                    Location = new Point(_ticket_area.items.flag.x - w_flag, _ticket_area.items.flag.y)
                };
                // 兑奖
                XLabel xlbl_cash = new XLabel()
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, 12.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                    _ForeColor = Color.FromArgb(0xcc, 0x00, 0x00),
                    _Border = 1,
                    _BorderColor = Color.FromArgb(0xcc, 0x00, 0x00),
                    _Radius = 8,
                    Name = "tag_cash",
                    Width = w_flag * 2,
                    Height = w_flag,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Padding = new System.Windows.Forms.Padding(0),
                    Margin = new System.Windows.Forms.Padding(0),
                    Text = LangUtil.GetLanguageText("兑奖"),
                    Location = new Point(_ticket_area.items.flag.x - w_flag, _ticket_area.items.flag.y)
                };

                // All eight badges share the layout's flag point and are stacked on top of one
                // another. Fill hides them all first and then shows only the ones that apply. The
                // right edges line up: tag5 starts 20 pixels left and is 20 wider, tag_zkm and
                // tag_cash start w_flag left at double width, and tag7 starts 15 left at width 38.
                panel.Controls.Add(xlbl_cash);
                panel.Controls.Add(tag_zkm);
                panel.Controls.Add(lbl_tag7);
                panel.Controls.Add(xlbl_tag6);
                panel.Controls.Add(xlbl_tag5);
                panel.Controls.Add(xlbl_tag4);
                panel.Controls.Add(xlbl_tag2);
                panel.Controls.Add(xlbl_tag1);

                // This caption label autosizes to its localized text. The price label that follows
                // is shifted right by its width, so the caption and the value sit side by side at
                // the dj position from the layout.
                Label c_dj = new Label()
                {
                    AutoEllipsis = true,
                    AutoSize = true,
                    Font = new Font(_ticket_area.items.dj.font, _ticket_area.items.dj.font_size, GraphicsUnit.Pixel),
                    ForeColor = ColorTranslator.FromHtml(_ticket_area.items.dj.font_color),
                    Name = "ctrdj",
                    Size = new Size(_ticket_area.items.dj.width, _ticket_area.items.dj.height),
                    TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = System.Drawing.Color.Transparent,
                    Text = LangUtil.GetLanguageText("单价") + ":",
                    Location = new Point(_ticket_area.items.dj.x, _ticket_area.items.dj.y),
                    Visible = _ticket_area.items.dj.visible == "1"
                };
                panel.Controls.Add(c_dj);

                // Only this label, named "dj", is rewritten by Fill. The caption keeps its
                // localized text.
                Label lbl_dj = new Label()
                {
                    AutoEllipsis = true,
                    Font = new Font(_ticket_area.items.dj.font, _ticket_area.items.dj.font_size, GraphicsUnit.Pixel),
                    ForeColor = ColorTranslator.FromHtml(_ticket_area.items.dj.font_color),
                    Name = "dj",
                    Size = new Size(_ticket_area.items.dj.width, _ticket_area.items.dj.height),
                    TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = System.Drawing.Color.Transparent,
                    Text = "9.00",
                    Location = new Point(_ticket_area.items.dj.x + c_dj.Width, _ticket_area.items.dj.y),
                    Visible = _ticket_area.items.dj.visible == "1"
                };

                panel.Controls.Add(lbl_dj);
                // The quantity is right-aligned so that numbers with different decimal lengths
                // keep their unit at the same right edge.
                Label lbl_quantity = new Label()
                {
                    AutoEllipsis = true,
                    Font = new Font(_ticket_area.items.quantity.font, _ticket_area.items.quantity.font_size, GraphicsUnit.Pixel),
                    ForeColor = ColorTranslator.FromHtml(_ticket_area.items.quantity.font_color),
                    Name = "ctl2",
                    Size = new Size(_ticket_area.items.quantity.width, _ticket_area.items.quantity.height),
                    TextAlign = ContentAlignment.MiddleRight,
                    BackColor = System.Drawing.Color.Transparent,
                    Text = "11.00 份",
                    Location = new Point(_ticket_area.items.quantity.x, _ticket_area.items.quantity.y),
                    Visible = _ticket_area.items.quantity.visible == "1"
                };
                panel.Controls.Add(lbl_quantity);


                #region 小计 金额
                // The subtotal caption uses a fixed 14-pixel black font and only takes the font
                // family and position from the layout. The amount label after it is narrowed and
                // shifted right by the caption's width, so together they fill the layout's sum
                // box.
                Label lbl_xj = new Label()
                {
                    AutoSize = true,
                    Font = new Font(_ticket_area.items.sum.font, 14, GraphicsUnit.Pixel),
                    ForeColor = ColorTranslator.FromHtml("#000000"),
                    Name = "ctlxj",
                    TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = System.Drawing.Color.Transparent,
                    Text = LangUtil.GetLanguageText("小计") + ":",
                    Location = new Point(_ticket_area.items.sum.x, _ticket_area.items.sum.y),
                    Visible = _ticket_area.items.sum.visible == "1"
                };
                panel.Controls.Add(lbl_xj);


                // Its width is the layout's sum width minus the caption width, so both labels
                // together fit the configured width.
                Label lbl_sum = new Label()
                {
                    AutoEllipsis = true,
                    Font = new Font(_ticket_area.items.sum.font, _ticket_area.items.sum.font_size, GraphicsUnit.Pixel),
                    ForeColor = ColorTranslator.FromHtml(_ticket_area.items.sum.font_color),
                    Name = "ctl3",
                    Size = new Size(_ticket_area.items.sum.width - lbl_xj.Width, _ticket_area.items.sum.height),
                    TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = System.Drawing.Color.Transparent,
                    Text = "10.00",
                    Location = new Point(_ticket_area.items.sum.x + lbl_xj.Width, _ticket_area.items.sum.y),
                    Visible = _ticket_area.items.sum.visible == "1"
                };
                panel.Controls.Add(lbl_sum);
                #endregion

                #region 颜色尺码
                // The colour and size label exists only when the user's industry flag is 90.
                // Unlike the other fields, it is visible unless the layout flag is exactly "0", so
                // a missing or empty flag still shows it.
                if (LogonModel.user.flag_industry == 90)
                {
                    Label l_colorsize = new Label()
                    {
                        AutoEllipsis = true,
                        Font = new Font(_ticket_area.items.colorsize.font, _ticket_area.items.colorsize.font_size, GraphicsUnit.Pixel),
                        ForeColor = ColorTranslator.FromHtml(_ticket_area.items.colorsize.font_color),
                        Name = "colorsize",
                        Size = new Size(_ticket_area.items.colorsize.width, _ticket_area.items.colorsize.height),
                        TextAlign = ContentAlignment.MiddleLeft,
                        BackColor = System.Drawing.Color.Transparent,
                        Text = "",
                        Location = new Point(_ticket_area.items.colorsize.x, _ticket_area.items.colorsize.y),
                        Visible = _ticket_area.items.colorsize.visible != "0"
                    };
                    panel.Controls.Add(l_colorsize);
                }
                #endregion

                #region old_sum
                // The old price is drawn with a strikeout font. Fill fills it only when the line
                // has a different original or retail price.
                Label lbl_old_sum = new Label()
                {
                    AutoEllipsis = true,
                    Font = new Font(_ticket_area.items.old_sum.font, _ticket_area.items.old_sum.font_size, FontStyle.Strikeout, GraphicsUnit.Pixel),
                    ForeColor = ColorTranslator.FromHtml(_ticket_area.items.old_sum.font_color),
                    Name = "ctl6",
                    Size = new Size(_ticket_area.items.old_sum.width, _ticket_area.items.old_sum.height),
                    TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = System.Drawing.Color.Transparent,
                    Text = "￥168.00",
                    Location = new Point(_ticket_area.items.old_sum.x, _ticket_area.items.old_sum.y),
                    Visible = _ticket_area.items.old_sum.visible == "1"
                };
                panel.Controls.Add(lbl_old_sum);
                #endregion

                #region goods_pic

                // The goods picture starts with the default image and zoom sizing. Fill loads the
                // real image only while this box is visible.
                PictureBox picbox_goods_pic = new PictureBox()
                {
                    Height = _ticket_area.items.goods_pic.height,
                    Width = _ticket_area.items.goods_pic.width,
                    BackColor = System.Drawing.Color.Transparent,
                    Image = global::UI.Properties.Resources.image_default,
                    Name = "im",
                    Location = new System.Drawing.Point(_ticket_area.items.goods_pic.x, _ticket_area.items.goods_pic.y),
                    Visible = _ticket_area.items.goods_pic.visible == "1",
                    SizeMode = PictureBoxSizeMode.Zoom
                };
                panel.Controls.Add(picbox_goods_pic);

                #endregion

                #region 事件
                // The row panel reacts to MouseClick and each of its children to MouseDown, both
                // with Line_MouseClick, so a press anywhere on a row selects it. Line_MouseClick
                // lifts a child up to its row panel.
                panel.MouseClick += new MouseEventHandler(this.Line_MouseClick);
                foreach (Control item in panel.Controls)
                {
                    // Only the children added so far are wired. The taste label and the close
                    // button are added after this loop and keep just their own Click handlers.
                    item.MouseDown += new MouseEventHandler(this.Line_MouseClick);
                }
                #endregion
                
                #region 口味加料
                if (BaseBLL._ScanOrder == "1")
                {
                    // The taste line starts right after the row-number column and spans the rest
                    // of the row width.
                    int x = _ticket_area.items.no.x + _ticket_area.items.no.width;

                    Label lbl_taste = new Label()
                    {
                        AutoEllipsis = true,
                        Font = new Font(_ticket_area.items.barcode.font, _ticket_area.items.barcode.font_size, GraphicsUnit.Pixel),
                        ForeColor = ColorTranslator.FromHtml(_ticket_area.items.barcode.font_color),
                        Name = "lbl_taste",
                        Size = new Size(panel.Width - x, 20),
                        TextAlign = ContentAlignment.MiddleLeft,
                        BackColor = Color.Transparent,
                        Text = "",
                        Location = new Point(x, panel.Height - 20 - 3)
                    };
                    panel.Controls.Add(lbl_taste);
                    // Fill sets the taste label's TabIndex to the line's xh, and the handler uses
                    // it to find the matching line in the form's list.
                    lbl_taste.Click += (_o, _e) =>
                    {
                        var ctl = _o as Control;
                        if (_frmLs._lines != null && _frmLs._lines.Count > 0)
                        {
                            // If no line has this xh, nothing happens. If the form's line list is
                            // empty, the form's current _line is used as it stands.
                            _frmLs._line = _frmLs._lines.FirstOrDefault(t => t.xh == ctl.TabIndex);
                            if (_frmLs._line == null)
                            {
                                return;
                            }
                        }
                        List<Model.Tb_Shopsp> shopsp_list = new Tb_ShopspBLL().GetList(new { id = _frmLs._line.id_xtsp });
                        List<Tb_Taste_Group_V2> groupList = new Tb_Sp_Taste_GroupBLL().GetGroupList(_frmLs._line.id_kcsp);
                        // The taste dialog opens only when the product has taste groups. It is
                        // modal and owned by the form, and any result it sends through TransfEvent
                        // goes to FuncMenu.UpdateLine, which updates the line on the form.
                        if (BaseBLL._ScanOrder == "1" && groupList != null && groupList.Count > 0)
                        {
                            using (FrmTaste frmTaste = new FrmTaste(_frmLs._line, shopsp_list))
                            {
                                frmTaste.TransfEvent += (res) =>
                                {
                                    new FuncMenu(_frmLs).UpdateLine(res);
                                };
                                frmTaste.ShowDialog(_frmLs);
                            }
                        }
                    };
                }
                #endregion

                #region 关闭小像素按钮
                // The close button is pinned 25 pixels from the right edge of the row and 10 from
                // the top, whatever the layout says.
                Label btn_close = new Label()
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, 12.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(0xcc, 0x00, 0x00),
                    BackColor = System.Drawing.Color.Transparent,
                    Image = UI.Properties.Resources.close_red,
                    Name = "btn_close",
                    Width = 15,
                    Height = 16,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Padding = new System.Windows.Forms.Padding(0),
                    Margin = new System.Windows.Forms.Padding(0),
                    Location = new Point(panel.Width - 25, 10)
                };

                panel.Controls.Add(btn_close);

                // Removing a row first needs the permission for BmFunction.小像素切换行. It then selects
                // the line whose xh matches the button's TabIndex, which Fill set, and deletes it
                // through FuncMenu.del.
                btn_close.Click += (_o, _e) =>
                 {
                     var ctl = _o as Control;
                     BaseResult result = new GrantBLL().IsGrant(BmFunction.小像素切换行);
                     // A failure at the 授权 level can be overridden by a grant dialog; anything but
                     // OK cancels. Any other failure shows its first message and stops.
                     if (!result.Success && result.Level == ErrorLevel.授权)
                     {
                         using (FrmGrant frmGrant = new FrmGrant(BmFunction.小像素切换行))
                         {
                             if (frmGrant.ShowDialog(_frmLs) != DialogResult.OK)
                             {
                                 return;
                             }
                         }
                     }
                     else if (!result.Success)
                     {
                         new Messages(result.Message.FirstOrDefault(), single_button: true).ShowDialog();
                         return;
                     }
                     // If the line list is empty, _frmLs._line is left as it is before del is
                     // called.
                     if (_frmLs._lines != null && _frmLs._lines.Count > 0)
                     {
                         _frmLs._line = _frmLs._lines.FirstOrDefault(t => t.xh == ctl.TabIndex);
                         if (_frmLs._line == null)
                         {
                             using (Messages msg = new Messages("请选择修改的行", single_button: true)) { msg.ShowDialog(); }
                             return;
                         }
                     }

                     new FuncMenu(_frmLs).del();

                 };
                #endregion

            }





            // This returns the number of rows that fit, which can be 0 when the container is
            // shorter than one row plus its margin.
            return len;
        }

        /// <summary>
        /// Lines is the whole cart and limits the slice for the current page. A null limits shows
        /// all lines. Line is the row to select; null selects the last row. Isclear forces a refill
        /// of rows that are already visible. Isthis also updates the secondary screen. FlagType
        /// picks retail or takeaway totals.
        /// </summary>
        public void Fill(Panel panel_ticket_area,
            FlowLayoutPanel container, List<Model.Line> lines, List<Model.Line> limits, int pagesize,
            int pageindex, Model.Line line, bool isShowMeal = true, bool isclear = true, bool isthis = true, int flagType = (int)FlagType.零售)
        {
            // Without a page slice, all lines are laid onto the rows in order, and rows beyond the
            // container's count are not shown.
            List<Model.Line> show_list = lines;
            if (limits != null)
            {
                // An empty page past the first, for example after removing the last line on page
                // 3, steps back one page. In that case the panels are filled from the recomputed
                // limits.
                if (limits.Count == 0 && pageindex > 0)
                {
                    // This decrement only changes the local copy. The caller's page index stays
                    // the same and must be updated by the caller if needed.
                    pageindex--;
                    limits = lines.Skip(pageindex * pagesize).Take(pagesize).ToList();
                    show_list = limits;
                }
                else
                {
                    show_list = limits;
                }
            }
            //把数据塞入控件的tag里
            container.Tag = lines;

            // The page buttons are searched anywhere under the ticket area. Missing buttons are
            // skipped.
            Control btnup = panel_ticket_area.Controls.Find("btn_up", true)?.FirstOrDefault();
            Control btnne = panel_ticket_area.Controls.Find("btn_next", true)?.FirstOrDefault();

            #region 翻页相关

            if (btnup != null)
            {
                if (btnup is Label lup)
                {
                    // The up arrow is grey on the first page and green otherwise.
                    if (pageindex <= 0)
                    {
                        lup.BackgroundImage = global::UI.Properties.Resources.btn_gray_up;
                    }
                    else
                    {
                        lup.BackgroundImage = global::UI.Properties.Resources.btn_green_up;
                    }

                    // Both arrows are visible only when the cart holds more lines than one page.
                    // For example, 6 lines with a page size of 6 hide them, and 7 lines show them.
                    if (pagesize < lines.Count)
                    {
                        btnup.Visible = true;
                    }
                    else
                    {
                        btnup.Visible = false;
                    }

                }
            }
            if (btnne != null)
            {
                if (btnne is Label lne)
                {
                    // The down arrow is green only when a later page exists. For example, with a
                    // page size of 6 and 13 lines, page 1 gives 12 < 13, so it is green; page 2
                    // gives 18, so it is grey.
                    if ((pageindex + 1) * pagesize < lines.Count)
                    {
                        lne.BackgroundImage = global::UI.Properties.Resources.btn_green_down;
                    }
                    else
                    {
                        lne.BackgroundImage = global::UI.Properties.Resources.btn_gray_down;
                    }

                    if (pagesize < lines.Count)
                    {
                        btnne.Visible = true;
                    }
                    else
                    {
                        btnne.Visible = false;
                    }
                }
            }


            Control lastpanel = panel_ticket_area.Controls.Find("LastPanel", true).FirstOrDefault();

            // The placeholder panel named LastPanel is shown only while the cart is empty. The
            // visibility checks avoid setting the same value again.
            if (lines.Count > 0)
            {
                if (lastpanel != null && lastpanel.Visible)
                {
                    lastpanel.Visible = false;
                }
            }
            else
            {
                if (lastpanel != null && !lastpanel.Visible)
                {
                    lastpanel.Visible = true;
                }
            }
            #endregion


            #region 统计 会员优惠提醒
            decimal estimate_yh = 0.00m;
            // When the setting is missing, GetItem returns null, so the hint is still enabled.
            // Only an explicit "0" turns it off.
            if (new Ts_LocalBLL().GetItem("base_hy_yh_tx")?.value != "0")
            {
                var lb11 = _frmLs.Controls.Find("lbl_hy_yh_tx", false).FirstOrDefault();

                if (lb11 != null)
                {
                    // The hint is shown only to a customer without a member and with a non-empty
                    // cart. Each line adds quantity times the gap between its retail and member
                    // price, and a member price of 0 counts as no discount. For example, 2 items
                    // at retail 10 and member 8 give 4. The total is also passed to Statistical
                    // for the secondary screen.
                    if (_frmLs._member == null && lines.Count > 0)
                    {
                        //成员优惠=lines中的，商品数量*（零售单价减会员优惠）
                        estimate_yh = lines.Sum(a => a.sl * (a.dj_ls - (a.dj_hy == 0 ? a.dj_ls : a.dj_hy)));
                        if (estimate_yh > 0)
                        {
                            lb11.Text = $"{LangUtil.GetLanguageText("开通会员,本单可优惠")}{estimate_yh.Digit(_je_digit)}{LangUtil.GetLanguageText("元")}";
                            lb11.Visible = true;
                        }
                        else
                        {
                            lb11.Visible = false;
                        }
                    }
                    else
                    {
                        lb11.Visible = false;
                    }
                }

            }
            else
            {
                // With the hint turned off, the label is hidden even if an earlier call showed it.
                var lb11 = _frmLs.Controls.Find("lbl_hy_yh_tx", false).FirstOrDefault();

                if (lb11 != null)
                {
                    lb11.Visible = false;
                }
            }
            #endregion

            //清除SELCTED样式
            foreach (Panel c in container.Controls.Find<Panel>(true).Where(a => a.AccessibleName == "select"))
            {
                // The "select" marker in AccessibleName is cleared from every row, so at most the
                // one row marked below keeps the highlighted background.
                c.AccessibleName = "";
                c.BackgroundImage = global::UI.Properties.Resources.line;
            }

            // Row i shows page entry i. Rows beyond the page's lines are hidden, and lines beyond
            // the row count are not shown.
            for (int i = 0; i < container.Controls.Count; i++)
            {
                Model.Line line_ = null;
                if (show_list.Count > i)
                {
                    line_ = show_list[i];
                }

                Control c = container.Controls[i];
                // When no row panel is hidden, the current row is hidden first. The !c.Visible
                // test below then refills it even when isclear is false.
                if (container.Controls.Find<Panel>(false).Count(a => a.Visible == false) == 0)
                {
                    c.Visible = false;
                }
                if (line_ == null)
                {

                    c.Visible = false;
                }

                else
                {
                    // With isclear false, rows that are already visible keep their contents. Only
                    // hidden rows are refilled.
                    if (!c.Visible || isclear)
                    {

                        // Each row receives the line's xh as its TabIndex. The close button and
                        // taste label get it too, and their handlers look the line up by it.
                        Panel panel_item = c as Panel;
                        panel_item.Visible = true;
                        panel_item.TabIndex = line_.xh;
                        Label no = panel_item.Controls.Find("no", true).FirstOrDefault() as Label;
                        Label dj = panel_item.Controls.Find("dj", true).FirstOrDefault() as Label;
                        Label lbl_barcode = panel_item.Controls.Find("barcode", true).FirstOrDefault() as Label;
                        Label bm = panel_item.Controls.Find("bm", true).FirstOrDefault() as Label;

                        Label tag1 = panel_item.Controls.Find("tag1", true).FirstOrDefault() as Label;
                        Label tag2 = panel_item.Controls.Find("tag2", true).FirstOrDefault() as Label;
                        Label tag4 = panel_item.Controls.Find("tag4", true).FirstOrDefault() as Label;
                        Label tag5 = panel_item.Controls.Find("tag5", true).FirstOrDefault() as Label;
                        Label tag6 = panel_item.Controls.Find("tag6", true).FirstOrDefault() as Label;
                        Label tag7 = panel_item.Controls.Find("tag7", true).FirstOrDefault() as Label;
                        Label tag_zkm = panel_item.Controls.Find("tag_zkm", true).FirstOrDefault() as Label;
                        Label lbl_goods_name = panel_item.Controls.Find("ctl1", true).FirstOrDefault() as Label;
                        Label lbl_quantity = panel_item.Controls.Find("ctl2", true).FirstOrDefault() as Label;
                        Label lbl_sum = panel_item.Controls.Find("ctl3", true).FirstOrDefault() as Label;
                        Label lbl_old_sum = panel_item.Controls.Find("ctl6", true).FirstOrDefault() as Label;
                        Label btn_close = panel_item.Controls.Find("btn_close", true).FirstOrDefault() as Label;
                        Label tag_cash = panel_item.Controls.Find("tag_cash", true).FirstOrDefault() as Label;


                        PictureBox goods_pic = panel_item.Controls.Find("im", true).FirstOrDefault() as PictureBox;
                        Label lbl_taste = panel_item.Controls.Find("lbl_taste", true).FirstOrDefault() as Label;

                        btn_close.TabIndex = line_.xh;
                        no.Text = $"{line_.xh}";
                        lbl_goods_name.Text = line_.mc ?? "";
                        string slxsd = line_.sl.Digit(_sl_digit).ToString();
                        // A weighed product keeps all its decimals. Other products drop trailing
                        // zeros with "0.####", so for example 2.000 becomes "2" and 1.500 becomes
                        // "1.5".
                        if (line_.flag_czfs != (int)FlagWeighing.称重商品)
                        {
                            slxsd = line_.sl.Digit(_sl_digit).ToString("0.####");
                        }
                        lbl_quantity.Text = slxsd + " " + line_.dw;
                        lbl_sum.Text = $"{line_.je_ys.Digit(_je_digit)}";
                        dj.Text = $"{line_.dj.Digit(_dj_digit)}";
                        bm.Text = line_.bm ?? "";
                        lbl_barcode.Text = line_.barcode ?? "";

                        var tagy = tag1;

                        var tagsp = tag2;
                        var taghy = tag4;
                        var tagzk = tag5;

                        var tag_dj_tj = tag6;
                        var tag_ck = tag7;
                        var lbl_tag_zkm = tag_zkm;

                        // Every badge is hidden and the old price cleared before the rules below
                        // decide what applies. This stops a reused row from keeping badges from
                        // the line it showed before.
                        tag_ck.Visible = tag_dj_tj.Visible = tagzk.Visible = taghy.Visible = tagsp.Visible = tagy.Visible = lbl_tag_zkm.Visible = tag_cash.Visible = false;

                        lbl_old_sum.Text = "";

                        // A gift line (flag_zs with a price of 0) shows the gift badge and its
                        // retail price as the old price.
                        if (line_.flag_zs && line_.dj == 0)
                        {
                            tagy.Visible = true;
                            lbl_old_sum.Text = $"{line_.dj_ls.Digit(_dj_digit)}";
                        }
                        // A special price takes precedence over the promotion badge. The shown
                        // unit price becomes dj_tj, and the retail price is struck out beside it.
                        if (line_.dj_tj > 0)
                        {
                            tag_dj_tj.Visible = true;

                            dj.Text = $"{line_.dj_tj.Digit(_dj_digit)}";
                            lbl_old_sum.Text = $"{line_.dj_ls.Digit(_dj_digit)}";
                        }
                        else if (line_.je_yh_cx > 0)
                        {
                            tagsp.Visible = true;
                            // The promotion tip is the rule name, with the extra rule name on a
                            // second line when there is one. It is stored both in the tooltip and
                            // in the label's Tag for the click handler.
                            string rulename = line_.rulename_cx + (string.IsNullOrEmpty(line_.rulename_cx_zsz) ? "" : "\r" + line_.rulename_cx_zsz);
                            toolTip1.SetToolTip(tagsp, rulename);
                            tagsp.Tag = rulename;
                        }

                        // Lines with a non-empty id_timecard show the time-card badge and skip the
                        // old-price check in the else branch.
                        if (line_.id_timecard != "")
                        {
                            tag_ck.Visible = true;
                        }
                        else
                        if (line_.dj > 0 && line_.dj != line_.dj_ls)
                        {
                            lbl_old_sum.Text = $"{line_.dj_ls.Digit(_dj_digit)}";
                        }
                        // The badge for a changed price is shown only for retail-price lines whose
                        // price is positive and differs from the retail price. This can appear
                        // together with the other badges.
                        if (line_.dj > 0 && line_.dj != line_.dj_ls && (line_.flag_dj == (int)FlagComboPrice.零售))
                        {
                            taghy.Visible = true;
                        }
                        // The discount-code badge needs both a code and a promotion bill id.
                        // Otherwise a discount below 1 shows the discount badge.
                        if (!string.IsNullOrEmpty(line_.zkm) && !string.IsNullOrEmpty(line_.id_billcx))
                        {
                            lbl_tag_zkm.Visible = true;
                        }
                        else
                        if (line_.zk < 1)
                        {
                            // The discount badge moves 40 pixels left of the flag point when
                            // another square badge is showing, and 15 pixels left when none is, so
                            // the two badges do not overlap.
                            if (tagy.Visible || tagsp.Visible || taghy.Visible || tag_dj_tj.Visible)
                            {
                                tagzk.Location = new System.Drawing.Point(tagy.Location.X - 40, tagy.Location.Y);
                            }
                            else
                            {
                                tagzk.Location = new System.Drawing.Point(tagy.Location.X - 15, tagy.Location.Y);
                            }
                            tagzk.Visible = true;
                            // The discount is shown in tenths with up to three decimals. For
                            // example, zk 0.85 gives 8.5 and the text "8.5", and zk 0.8 gives "8",
                            // each followed by the localized 折.
                            tagzk.Text = (line_.zk * 10).Digit(3, false).ToString(".###") + LangUtil.GetLanguageText("折");

                        }


                        // The prize badge shows for any line with prize information. It shares the
                        // flag position with the other badges.
                        if (!string.IsNullOrEmpty(line_.spcashinfo))
                        {
                            tag_cash.Visible = true;
                        }

                        // The colour and size label exists only for industry 90, as in Build. It
                        // is null-checked in case the rows were built under another industry flag.
                        if (LogonModel.user.flag_industry == 90)
                        {
                            Label lb_ysch = panel_item.Controls.Find("colorsize", true).FirstOrDefault() as Label;
                            if (lb_ysch != null)
                            {
                                lb_ysch.Text = $"{line_.color} {line_.size}";
                            }
                        }

                        #region 口味加料的赋值
                        // This runs only when the taste label was built, which is when scan-order
                        // mode was on during Build.
                        if (BaseBLL._ScanOrder == "1" && lbl_taste != null)
                        {
                            try
                            {
                                #region 赋值TabIndex

                                // The taste label receives the xh even when the line has no
                                // tastes, so its click handler can still find the line.
                                lbl_taste.TabIndex = line_.xh;
                                #endregion 赋值TabIndex

                                if (!string.IsNullOrEmpty(line_.taste))
                                {
                                    StringBuilder sb = new StringBuilder();
                                    Tastes taste = JsonConvert.DeserializeObject<Tastes>(line_.taste);
                                    if (taste == null)
                                        taste = new Tastes();
                                    // The spec text (gg) starts the description only for non-meal
                                    // lines; meal lines start with their items instead.
                                    if (string.IsNullOrEmpty(line_.taocan))
                                    {
                                        sb.Append(line_.gg);
                                    }


                                    // Meal items are written as name*quantity joined by commas.
                                    // The null check covers a missing or empty meal string.
                                    List<MealItem> mealItems = JsonConvert.DeserializeObject<List<MealItem>>(line_.taocan ?? "");

                                    if (mealItems != null)
                                    {
                                        string str_meal = string.Join(",", mealItems.Select(s => $"{s.name}*{s.sl.Digit(0)}").ToArray());
                                        sb.Append(str_meal);
                                    }

                                    // Each taste option adds "/text", and each add-on adds
                                    // "/text*quantity". For example, spec "L", taste "less ice"
                                    // and add-on "pearl" with quantity 2 give "L/less
                                    // ice/pearl*2".
                                    foreach (var taste2 in taste.kw)
                                    {
                                        sb.Append("/");
                                        sb.Append($"{taste2.text}");
                                    }
                                    foreach (var taste2 in taste.jl)
                                    {
                                        sb.Append("/");
                                        sb.Append($"{taste2.text}");
                                        sb.Append($"*{taste2.sl.Digit(0)}");
                                    }
                                    // This removes a leading "/", which is there only when neither
                                    // gg nor meal items were added before it.
                                    if (sb.Length > 0 && sb[0] == '/')
                                    {
                                        sb.Remove(0, 1);
                                    }
                                    lbl_taste.Text = sb.ToString();

                                }
                                else
                                {
                                    lbl_taste.Text = "";
                                }

                            }
                            catch (Exception ex)
                            {
                                // A taste or meal string that fails to parse is only logged, and
                                // the label keeps whatever text it had before.
                                Log.Info($"解析口味加料JSON异常");
                            }
                        }
                        #endregion 口味加料的赋值

                        // A row is selected in three cases. The first is no target line and this
                        // row index being the last index of the whole cart. The second is this
                        // row's xh matching the target's non-zero xh. The third is no target, this
                        // being the last row of the page, and the cart spanning several pages.
                        if (((i == lines.Count - 1 && line == null) || (line?.xh == line_?.xh && line?.xh != 0) || (line == null && i == show_list.Count - 1 && lines.Count > pagesize)))
                        {
                            container.TabIndex = panel_item.TabIndex;
                            panel_item.BackgroundImage = global::UI.Properties.Resources.line_select;
                            panel_item.AccessibleName = "select";
                            // The row index comes from the panel name, so "content_3" gives 3. The
                            // container's TabIndex holds the line's xh, which ModifyCount_Click
                            // reads.
                            _frmLs._sel_row = Convert.ToInt32(panel_item.Name.Split('_')[1]);
                        }

                        if (goods_pic != null && goods_pic.Visible)
                        {

                            // Without a cached image, the picture is searched among the files in
                            // the picture folder by product id, name and weighing flag. A missing
                            // folder passes null files to the search, and a missing picture falls
                            // back to a copy of the default image.
                            if (line_.goods_pic == null)
                            {
                                FileInfo[] files = null;
                                string picpath = PublicUtil.PicPath;
                                if (Directory.Exists(picpath))
                                {
                                    DirectoryInfo TheFolder = new DirectoryInfo(picpath);
                                    files = TheFolder.GetFiles();
                                }

                                Image img = new Tb_Sp_PicBLL().searchgoods_pic(files, line_.id_shopsp, line_.id_sp, line_.mc, line_.flag_czfs);
                                if (img == null)
                                {
                                    img = new Bitmap(Properties.Resources.image_default);
                                }

                                goods_pic.SetOwnedImage(img);

                            }
                            else
                            {

                                // A cached image is copied into a new Bitmap before it is handed
                                // to the picture box. In this branch goods_pic is never null, so
                                // the copy is always made.
                                goods_pic.SetOwnedImage(line_.goods_pic == null ? null : new Bitmap(line_.goods_pic));

                            }

                        }

                    }
                }

            }

            // The totals are always recomputed from the full cart, not just the visible page.
            Statistical(container, lines, estimate_yh, isthis, flagType);
        }

        /// <summary>
        /// This is wired to clicks on a row panel and presses on its children. It moves the
        /// highlight to that row, records the row index and xh, and copies the line's quantity into
        /// the linenum control when one is found.
        /// </summary>
        public void Line_MouseClick(object sender, MouseEventArgs e)
        {

            Control contain = sender as Control;
            // A child control is lifted to its row panel by checking that its parent's name
            // contains "content".
            if (contain.Parent.Name.Contains("content"))
            {
                contain = contain.Parent;
            }
            // The previous highlight is found among the container's panels by the "select" marker
            // and reset to the normal background.
            var selectleft = contain.Parent.Controls.Find<Panel>(true).Where(a => a.AccessibleName == "select").FirstOrDefault();
            if (selectleft != null)
            {
                selectleft.AccessibleName = "";
                selectleft.BackgroundImage = global::UI.Properties.Resources.line;
            }
            (contain as Panel).BackgroundImage = global::UI.Properties.Resources.line_select;

            contain.AccessibleName = "select";

            // The row index is read from the "content_<n>" suffix, as Fill does.
            _frmLs._sel_row = Convert.ToInt32(contain.Name.Split('_')[1]);
            contain.Parent.TabIndex = contain.TabIndex;
            // The linenum control is searched recursively from the control four levels above the
            // row panel, so this relies on the row sitting at that depth in the form. If it is not
            // found, nothing further happens.
            Control ctlno = contain.Parent.Parent.Parent.Parent.Controls.Find("linenum", true)?.FirstOrDefault();
            if (ctlno != null)
            {
                if (contain.Parent.Tag is List<Model.Line> lines)
                {
                    // The Tag and TabIndex are read from the container. If no line matches, the
                    // quantity box is left as it is.
                    var lin = lines.FirstOrDefault(t => t.xh == contain.Parent.TabIndex);

                    if (lin != null)
                    {
                        ctlno.Text = lin.sl.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// The labels are looked up by name anywhere under the container's parent; each missing
        /// label is skipped. Isthis controls only the secondary screen, and flagType decides
        /// packaging fees.
        /// </summary>
        public void Statistical(Control container, List<Model.Line> lines, decimal estimate_yh, bool isthis, int flagType = (int)FlagType.零售)
        {
            Control cntr = container.Parent;
            var linetotal = cntr.Controls.Find("lineTotal", true).FirstOrDefault();
            if (lines == null)
            {
                lines = new List<Model.Line>();
            }
            if (linetotal != null)
            {
                // A non-weighed line counts its quantity and a weighed line counts as one piece.
                // For example, 2 bottles and 0.35 of a weighed item give 3.
                linetotal.Text = lines.Sum(t => (t.flag_czfs == (int)FlagWeighing.非称重商品 ? t.sl : 1)).ToString("0.####") + LangUtil.GetLanguageText("件");

            }
            Ts_LocalBLL ts_LocalBLL = new Ts_LocalBLL();
            // The gross and receivable totals include only lines whose id_timecard is the empty
            // string, so time-card lines do not count toward the amount due.
            decimal je = lines.Where(a => a.id_timecard == "").Sum(t => t.je).Digit(_je_digit);
            decimal je_ys = lines.Where(a => a.id_timecard == "").Sum(t => t.je_ys).Digit(_je_digit);


            //摸零差额计算
            decimal je_moling_zd = 0;

            decimal je_daobao = 0;
            // For takeaway orders, packaging (unit fee times quantity) is added to the receivable
            // amount. It is still added to the discount-total label below as a separate figure.
            if (flagType == (int)FlagType.外卖)
            {
                je_daobao = lines.Sum(s => s.dj_dabao * s.sl);
                je_ys = je_ys + je_daobao.Digit(_je_digit);
            }

            // Automatic rounding applies only when sy_zdml is exactly "1". MoLing_zd works out the
            // amount to drop from the receivable using the _moling setting.
            if (ts_LocalBLL.GetItem("sy_zdml")?.value=="1")
            {
                //摸零控制
                decimal moling = 0.00m;
                decimal jine = 0.00m;
                new RefreshFormula().MoLing_zd(je_ys, ref jine, ref moling, _moling);

                je_ys = je_ys - moling;
                je_moling_zd = moling;

                if (lines.Count > 0)
                {
                    // The rounding amount is stored on the first line only, so it is counted once
                    // for the whole bill.
                    lines.FirstOrDefault().je_moling_zd = moling;
                }
            }

            Control lblcashier = cntr.Controls.Find("lblCashier", true).FirstOrDefault();
            if (lblcashier != null)
            {
                lblcashier.Text = $"{LangUtil.GetLanguageText("总金额")} {ParamController._money_symbol}{je}";
            }

            var lblsum = cntr.Controls.Find("lblAmountTotal", true).FirstOrDefault();
            if (lblsum != null)
            {
                lblsum.Text = $"{ParamController._money_symbol}{je_ys}";

                // The font shrinks as the text grows. With a one-character money symbol, "¥12.50"
                // has 6 characters and gets 26 pixels, "¥1234.56" has 8 and gets 22 pixels, and 9
                // or more get 18 pixels.
                if (lblsum.Text.Length >= 7 && lblsum.Text.Length < 9)
                {
                    lblsum.Font = new Font(PublicUtil.DefaultFontName, 22.0f, FontStyle.Bold, GraphicsUnit.Pixel);
                }
                else if (lblsum.Text.Length >= 9)
                {
                    lblsum.Font = new Font(PublicUtil.DefaultFontName, 18.0f, FontStyle.Bold, GraphicsUnit.Pixel);
                }
                else
                {
                    lblsum.Font = new Font(PublicUtil.DefaultFontName, 26.0f, FontStyle.Bold, GraphicsUnit.Pixel);
                }

            }

            var lblyhtotal = cntr.Controls.Find("lblYhTotal", true).FirstOrDefault();

            // The discount label starts from the rounding amount. When handupdateprice_nozdyh is
            // "1", each line's je_yh is added. Otherwise each line adds retail price times
            // quantity minus its receivable, so a line at retail 10, quantity 3 and receivable 27
            // adds 3.
            if (ts_LocalBLL.GetItem("handupdateprice_nozdyh")?.value == "1")
            {
                //勾选会员需修改价格不参与自动优惠
                je_moling_zd += lines.Sum(t => t.je_yh.Digit(_je_digit));
            }
            else
            {
                je_moling_zd += (lines.Sum(t => ((t.dj_ls * t.sl) - t.je_ys)).Digit(_je_digit));

            }

            if (lblyhtotal != null)
            {
                lblyhtotal.Text = $"{ParamController._money_symbol}{je_moling_zd}";
            }

            var linedabao = cntr.Controls.Find("linedabao", true).FirstOrDefault();
            if (linedabao != null)
            {
                // Takeaway shows the packaging total and writes each line's packaging amount back
                // onto it. Retail shows zero and clears it. Other types leave both as they are.
                if (flagType == (int)FlagType.外卖)
                {
                    //field_daobao达标的数量
                    decimal field_daobao = lines.Where(s => s.dj_dabao > 0).Sum(s => s.sl).Digit(_sl_digit);
                    linedabao.Text = $"{ParamController._money_symbol}{je_daobao.Digit(_je_digit)}";

                    lines.ForEach(s => { s.je_dabao = (s.dj_dabao * s.sl).Digit(_je_digit); });
                }
                else if (flagType == (int)FlagType.零售)
                {
                    linedabao.Text = $"{ParamController._money_symbol}{(0m).Digit(_je_digit)}";

                    lines.ForEach(s => { s.je_dabao = 0; });
                }
            }

            // The customer display gets the plain sum of every line's receivable rounded to 2
            // decimals. This is not the je_ys computed above, which leaves out time-card lines and
            // includes packaging and rounding.
            new Hardware().Send(CustomerDispiayType.Total, lines.Sum(t => t.je_ys).Digit(2).ToString());

            if (isthis)
            {
                // The secondary screen also receives the member-savings estimate from Fill, but
                // only when isthis is set.
                new HardwareHandle().ViceSceeenFill(lines, je_ys, _frmLs._member, estimate_yh);
            }

            Control controlnotline = cntr.Controls.Find("NotLine", true).FirstOrDefault();

            Control lblremark = cntr.Controls.Find("lblRemark", true).FirstOrDefault();
            // An empty cart shows the empty-cart placeholder, clears the remark and sends the NFC
            // update with "pop".
            if (lines == null || lines.Count == 0)
            {
                if (controlnotline != null && !controlnotline.Visible)
                {
                    controlnotline.Visible = true;
                }
                if (lblremark != null)
                {
                    lblremark.Text = string.Empty;
                }

                alipaynfc.nfcstatrt(je_ys.ToString(), BillController.dh, "pop", "customer", _frmLs._lines, " ", false);

            }
            else
            {
                // The first line after an empty cart is detected by the placeholder still being
                // visible, which sends "show". All later changes send "update". The placeholder is
                // then hidden.
                if (lines.Count == 1 && controlnotline.Visible)
                {
                    alipaynfc.nfcstatrt(je_ys.ToString(), BillController.dh, "show", "customer", _frmLs._lines, " ", false);

                }
                else
                {
                    alipaynfc.nfcstatrt(je_ys.ToString(), BillController.dh, "update", "customer", _frmLs._lines, " ", false);
                }
                

                if (controlnotline != null&&controlnotline.Visible)
                {
                    controlnotline.Visible = false;
                }
            }

        }
        /// <summary>
        /// This changes the selected line's quantity by one, depending on whether the sender is
        /// named btn_add or btn_minus. It then reprices the whole cart and refills the current
        /// page. The selected line is the one whose xh matches the cart container's TabIndex, which
        /// Fill and Line_MouseClick set.
        /// </summary>
        private void ModifyCount_Click(object sender, EventArgs e)
        {

            FlowLayoutPanel flpCart = _frmLs.panel_ticket_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();

            // An empty cart exits at once. A non-empty cart with no line matching the container's
            // TabIndex shows a prompt and exits.
            if (_frmLs._lines != null && _frmLs._lines.Count > 0)
            {
                _frmLs._line = _frmLs._lines.FirstOrDefault(t => t.xh == flpCart.TabIndex);
                if (_frmLs._line == null)
                {
                    using (Messages msg = new Messages("请选择修改的行", single_button: true)) { msg.ShowDialog(); }
                    return;
                }
            }
            else
            {
                return;
            }

            // Weighed products cannot be changed here when the scale link is "1", and
            // discount-code lines cannot be changed at all.
            if (_frmLs._dzc_is_link == "1" && _frmLs._line.flag_czfs == (int)FlagWeighing.称重商品)
            {
                using (Messages msg = new Messages("称重商品不能修改数量", single_button: true)) { msg.ShowDialog(); }
                return;
            }

            if (!string.IsNullOrEmpty(_frmLs._line.zkm))
            {
                using (Messages msg = new Messages("折扣码商品不能修改数量", single_button: true)) { msg.ShowDialog(); }
                return;
            }

            decimal num = _frmLs._line.sl;

            Control ctl = sender as Control;
            if (ctl.Name == "btn_add")
            {
                num += 1;
            }
            else if (ctl.Name == "btn_minus")
            {
                // Minus on a quantity of 0 does nothing. A sender with any other name leaves the
                // quantity unchanged but still reprices and refills.
                if (num == 0)
                {
                    return;
                }
                num -= 1;
            }


            // A quantity that reaches 0 or below removes the line, and the last remaining line (or
            // null) becomes the selected one. For example, minus on quantity 1 removes the line.
            if (num <= 0)
            {
                _frmLs._lines.Remove(_frmLs._line);
                _frmLs._line = _frmLs._lines.LastOrDefault();

            }
            else
            {
                _frmLs._line.sl = num;
            }

            if (_frmLs._line != null && ctl.Name == "+" && _frmLs._line.sl < _frmLs._line.sl_minxs)
            {
                _frmLs._lines.Remove(_frmLs._line);
                _frmLs._line = _frmLs._lines.LastOrDefault();
                num = 0;
            }

            List<Line> all_lines = _frmLs._lines;

            PriceFactory priceFactory = new PriceFactory();
            // Prices are recomputed over the whole list by reference. When real-time promotion is
            // on, a second pass is run with the true flag, and the resulting list is stored back
            // on the form.
            priceFactory.Create().Execute(_frmLs._member, ref all_lines, false);
            if (_frmLs._realtimepromotion)
            {
                priceFactory.Create().Execute(_frmLs._member, ref all_lines, true);
            }
            _frmLs._lines = all_lines;

            // The page slice uses the form's current page index and size. If a removal empties the
            // page, Fill steps back one page for display.
            List<Model.Line> show_lines = _frmLs._lines.Skip(_frmLs._pageindex * _frmLs._pagesize).Take(_frmLs._pagesize).ToList();
            Fill(_frmLs.panel_ticket_area, flpCart, _frmLs._lines, show_lines, _frmLs._pagesize, _frmLs._pageindex, _frmLs._line, isthis: true, flagType: _frmLs._flag_type);
            // Once the cart is empty, the control named 挂单 in the middle panel gets the localized
            // 取单 text.
            if (_frmLs._lines == null || _frmLs._lines.Count == 0)
            {
                var ctr = _frmLs.PanelMiddle.Controls.Find("挂单", true).FirstOrDefault();
                if (ctr != null)
                    ctr.Text = LangUtil.GetLanguageText("取单");
            }

        }

        /// <summary>
        /// 小票款式
        /// </summary>
        public static Model.Other.ticket_area _ticket_area = null;
        /// <summary>
        /// This logger is shared by all instances. Fill writes to it when taste or meal data cannot
        /// be parsed.
        /// </summary>
        public static log4net.ILog Log = log4net.LogManager.GetLogger("SYSLOG");
    }
}
