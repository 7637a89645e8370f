/*
 * Builds the retail sales panel's controls in code. The constructor stores the target panel and a
 * ticket_area settings object, using a fresh one when null. Builder then fills the panel in one
 * pass: a top-docked header with member and salesperson buttons, a fill-docked cart list, and a
 * bottom-docked summary with total, paging, discount and pay buttons. It also adds two overlays
 * brought to the front: a previous-order summary and an empty-cart placeholder. BaseBLL._ScanOrder
 * equal to "1" adds a dine-in/take-away row and a packing-fee row, and flags in ticket_area.items
 * hide pickers or the scan-pay button. Positions are computed from sizes of controls created
 * earlier, so the order of statements matters.
 */
using BLL;
using System;
using System.Drawing;
using System.Windows.Forms;
using UI.Forms;
using UI.Properties;
using Utility;

namespace UI.Forms
{
    /// <summary>
    /// Keeps no state beyond the two properties, and Builder only calls Controls.Add, so each extra
    /// call to Builder adds another full set of controls to the same panel.
    /// </summary>
    public class RetailBuild : IRetailBuild
    {
        /// <summary>
        /// Container that Builder fills; its Width and Height at the moment Builder runs fix the
        /// sizes of most children, so it needs its final size before Builder is called.
        /// </summary>
        public Panel _Panle_Retail { get; set; }
        /// <summary>
        /// Settings read by Builder: items.member_visible, items.user_visible and
        /// items.scan_visible, where "0" hides a part, and width, which sizes the two pay buttons.
        /// Builder reads items with no null check, so items must be set.
        /// </summary>
        public Model.Other.ticket_area _ticket_area { get; set; }

        public RetailBuild(Panel Panle_Retail, Model.Other.ticket_area ticket_area)
        {
            _Panle_Retail = Panle_Retail;
            // A null argument is replaced by a new default instance, so Builder can read
            // _ticket_area without a null check of its own; whether items is filled in that
            // instance depends on the ticket_area type.
            if (ticket_area == null)
            {
                _ticket_area = new Model.Other.ticket_area();
            }
            else
            {
                _ticket_area = ticket_area;
            }
        }

        /// <summary>
        /// Creates and attaches every control in one pass. Nothing is recomputed afterwards except
        /// by docking and anchoring, so it should run once, after the panel has its final size.
        /// </summary>
        public void Builder()
        {
           
            // Header height is one 51-pixel row, or two rows (102) in scan-order mode, where the
            // dine-in/take-away row sits above the picker row.
            int linehead = 51;
            if (BaseBLL._ScanOrder == "1")
            {
                linehead = 102;
            }
            // Docked to the top, so its width follows the panel; the children below read the width
            // given here before any layout pass, e.g. 320 for a 320-pixel panel, which gives
            // halves of 160.
            Panel lineHead = new Panel
            {
                BackColor = Color.Transparent,
                Location = new Point(0, 0),
                Name = "lineHead",
                Size = new Size(_Panle_Retail.Width, linehead),
                TabIndex = 0,
                Dock = DockStyle.Top
            };
            _Panle_Retail.Controls.Add(lineHead);
            // Scan-order row: a table/number label on the left half and a two-part toggle on the
            // right. With a 320-pixel header each block is 320 / 2 - 14 = 146 wide, at x 7 and x
            // 167, leaving 7-pixel gaps at the edges and 14 in the middle.
            if (BaseBLL._ScanOrder == "1")
            {
                //本店 本地打包  堂食、打包选择
                XLabel btnpaihao = new XLabel
                {
                    Anchor = AnchorStyles.Left | AnchorStyles.Right,
                    _BackColor = Color.FromArgb(254, 173, 6),
                    _Border = 0,
                    _BorderColor = Color.FromArgb(254, 173, 6),
                    _ForeColor = Color.White,
                    _Radius = 10,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Location = new Point(7, 7),
                    Margin = new Padding(0),
                    Name = "btnpaihao",
                    Size = new Size(lineHead.Width / 2 - 14, 44),
                    TabIndex = 0,
                    Text = LangUtil.GetLanguageText("桌/牌号"),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                lineHead.Controls.Add(btnpaihao);
                XPanel panelisdabao = new XPanel
                {
                    Anchor = AnchorStyles.Left | AnchorStyles.Right,
                    _BackColor = Color.Transparent,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(114, 116, 116),
                    _Radius = 10,
                    Font = new Font(PublicUtil.DefaultFontName, 15, FontStyle.Regular, GraphicsUnit.Pixel),
                    Location = new Point(lineHead.Width / 2 + 7, 7),
                    Margin = new Padding(0),
                    Name = "panelisdabao",
                    Size = new Size(lineHead.Width / 2 - 14, 44),
                    TabIndex = 0

                };
                lineHead.Controls.Add(panelisdabao);
                // Each toggle half takes half of panelisdabao's width, 73 pixels in the example.
                // This one starts with the filled orange background while the second half starts
                // transparent.
                XLabel btntangshi = new XLabel
                {
                    Anchor = AnchorStyles.Left | AnchorStyles.Right,
                    _BackColor = Color.FromArgb(254, 173, 6),
                    _Border = 0,
                    _BorderColor = Color.FromArgb(254, 173, 6),
                    _ForeColor = Color.White,
                    _Radius = 1,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel),
                    Location = new Point(0, 0),
                    Margin = new Padding(0),
                    Name = "btntangshi",
                    Size = new Size(panelisdabao.Width / 2, 44),
                    TabIndex = 0,
                    Text = LangUtil.GetLanguageText("堂食"),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                panelisdabao.Controls.Add(btntangshi);
                // Second toggle half starts at panelisdabao's midpoint, so the two halves meet
                // without a gap.
                XLabel btndabao = new XLabel
                {
                    Anchor = AnchorStyles.Left | AnchorStyles.Right,
                    _BackColor = Color.Transparent,
                    _Border = 0,
                    _BorderColor = Color.FromArgb(254, 173, 6),
                    _ForeColor = Color.White,
                    _Radius = 1,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel),
                    Location = new Point(panelisdabao.Width / 2, 0),
                    Margin = new Padding(0),
                    Name = "btndabao",
                    Size = new Size(panelisdabao.Width / 2, 44),
                    TabIndex = 0,
                    Text = LangUtil.GetLanguageText("打包"),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                panelisdabao.Controls.Add(btndabao);

            }
       

            // Picker row: at y 51 under the scan-order row, otherwise at the top of the header.
            // Each half is 51 pixels tall and half the header wide.
            Panel lineHead_left = new Panel
            {
                BackColor = Color.Transparent,
                Location = new Point(0,  BaseBLL._ScanOrder == "1"?51:0),
                Name = "lineHead_left",
                Size = new Size(lineHead.Width / 2,  51)
            };


            // Right half starts at the header's midpoint, e.g. x 160 for a 320-pixel header.
            Panel lineHead_righr = new Panel
            {
                BackColor = Color.Transparent,
                Location = new Point(lineHead.Width / 2, BaseBLL._ScanOrder == "1" ? 51 : 0),
                Name = "lineHead_left",
                Size = new Size(lineHead.Width / 2,  51)
            };
            lineHead.Controls.Add(lineHead_left);
            lineHead.Controls.Add(lineHead_righr);

            // Each picker button fills its half less 7 pixels on each side, e.g. 160 - 14 = 146.
            // It is anchored left and right, so it stretches with its half if that half is widened
            // below.
            XLabel btnMember = new XLabel
            {
                Anchor = AnchorStyles.Left | AnchorStyles.Right,
                _BackColor = Color.FromArgb(30, 180, 152),
                _Border = 0,
                _BorderColor = Color.White,
                _ForeColor = Color.White,
                _Radius = 10,
                Font = new Font(PublicUtil.DefaultFontName, 15, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Location = new Point(7, 7),
                Margin = new Padding(0),
                Name = "btnMember",
                Size = new Size(lineHead_left.Width - 14, 44),
                TabIndex = 0,
                Text = LangUtil.GetLanguageText("选择会员/注册"),
                TextAlign = ContentAlignment.MiddleCenter
            };
            lineHead_left.Controls.Add(btnMember);

            XLabel btnyyy = new XLabel
            {
                Anchor = AnchorStyles.Left | AnchorStyles.Right,
                _BackColor = Color.FromArgb(30, 180, 152),
                _Border = 0,
                _BorderColor = Color.White,
                _ForeColor = Color.White,
                _Radius = 10,
                Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Location = new Point(7, 7),
                Margin = new Padding(0),
                Name = "btnyyy",
                Size = new Size(lineHead_righr.Width - 14, 44),
                TabIndex = 0,
                Text = LangUtil.GetLanguageText("选择营业员"),

                TextAlign = ContentAlignment.MiddleCenter
            };
            lineHead_righr.Controls.Add(btnyyy);

            // A value of "0" hides that picker. If both are hidden, the whole header is hidden (in
            // scan-order mode only the picker row is hidden and the header keeps its first row); a
            // hidden top-docked control takes no space, so the cart list and the summary panel
            // move up. If only one is hidden, the other half is widened to the full header width.
            if (_ticket_area.items.user_visible == "0"
                  && _ticket_area.items.member_visible == "0")
            {
                // Only the picker row is dropped: the header shrinks to its first 51-pixel row.
                // This changes LastPanel's y below from 102 + 6 = 108 to 51 + 6 = 57.
                if (BaseBLL._ScanOrder == "1")
                {
                    lineHead_left.Visible = false;
                    lineHead_righr.Visible = false;
                    lineHead.Height = 51;
                }
                else
                {
                    // LastPanel reads lineHead.Visible below when choosing its y position.
                    lineHead.Visible = false;
                }

            }
            else if (_ticket_area.items.member_visible == "0")
            {
                // The right half takes the full header width and moves to the header's left edge.
                // lineHead is top-docked at x 0, so X is 0 here, and btnyyy stretches with it
                // through its left/right anchor.
                lineHead_left.Visible = false;
                lineHead_righr.Width = lineHead.Width;
                lineHead_righr.Location = new Point(lineHead.Location.X, lineHead_righr.Location.Y);
            }
            else if (_ticket_area.items.user_visible == "0")
            {
                // The left half already starts at x 0, so only its width changes; btnMember
                // stretches through its anchors and keeps its 7-pixel margins.
                lineHead_righr.Visible = false;
                lineHead_left.Width = lineHead.Width;
            } 

            // Dock Fill overrides the Location and Size given here. The cart list takes whatever
            // space is left by the top header and the bottom summary.
            FlowLayoutPanel flpCart = new FlowLayoutPanel
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                BackColor = Color.Transparent,
                Location = new Point(0, lineHead.Location.Y + lineHead.Height),
                Name = "flpCart",
                Size = new Size(320, 496),
                Dock = DockStyle.Fill
            };


            _Panle_Retail.Controls.Add(flpCart);
            // WinForms docks controls from the back of the z-order to the front. Bringing the fill
            // control to the front lets lineHead and bottompnl claim their strips first; without
            // this the list could cover or be covered by them.
            flpCart.BringToFront();


            // Summary strip docked to the bottom, 120 pixels tall, or 150 in scan-order mode; the
            // width given here is overridden by docking.
            Panel bottompnl = new Panel
            {
                Dock = DockStyle.Bottom,
                Size = new Size(_Panle_Retail.Width - 10, 120)
            };
            _Panle_Retail.Controls.Add(bottompnl);
            // First summary row, 40 pixels tall, holding the total, paging and discount blocks. It
            // is anchored to the bottom, so it keeps its distance from bottompnl's bottom edge
            // when bottompnl grows.
            XFlowLayoutPanel flp_line_fun = new XFlowLayoutPanel
            {
                _BackColor = Color.White,
                _Border = 0,
                _BorderColor = Color.White,
                _Radius = 10,
                Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left))),
                Location = new Point(7, 0),
                Name = "flp_line_fun",
                Size = new Size((_Panle_Retail.Width - 14), 40),
                Padding = new Padding(0),
                Margin = new Padding(0)
            };
            bottompnl.Controls.Add(flp_line_fun);

            // Growing bottompnl by 30 moves the bottom-anchored flp_line_fun down to y 30. That
            // frees y 0 to 30 for the packing-fee row added next, at the same x and with the same
            // 7-pixel side margins.
            if (BaseBLL._ScanOrder == "1")
            {
                //本地模式需要打包费

                bottompnl.Height = bottompnl.Height + 30;
                XFlowLayoutPanel flp_line_dabao = new XFlowLayoutPanel
                {
                    _BackColor = Color.White,
                    _Border = 0,
                    _BorderColor = Color.White,
                    _Radius = 10,
                    Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left))),
                    Location = new Point(7, 0),
                    Name = "flp_line_dabao",
                    Size = new Size((_Panle_Retail.Width - 14), 30),
                    Padding = new Padding(0, 0, 0, 0),
                    Margin = new Padding(0)
                };
                bottompnl.Controls.Add(flp_line_dabao);



                // Packing-fee caption on the left half of the row, left-aligned with 5 pixels of
                // left padding.
                Label labeldabaotitle = new Label
                {
                    AutoSize = false,
                    Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left)),
                    AutoEllipsis = true,
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(30, 30, 30),
                    Location = new Point(1, 0),
                    Name = "labeldabaotitle",
                    Size = new Size(flp_line_dabao.Width / 2, flp_line_dabao.Height),
                    TabIndex = 1,
                    Text = LangUtil.GetLanguageText("打包费"),
                    TextAlign = ContentAlignment.MiddleLeft,
                    Padding = new Padding(5, 0, 0, 0),
                    Margin = new Padding(0)
                };
                flp_line_dabao.Controls.Add(labeldabaotitle);

                // Packing-fee amount on the right half, starting at "0" and right-aligned with 5
                // pixels of right padding, so it lines up with the discount value below.
                Label linedabao = new Label
                {
                    AutoSize = false,
                    Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left)),
                    AutoEllipsis = true,
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(30, 30, 30),
                    Name = "linedabao",
                    Size = new Size(flp_line_dabao.Width / 2, flp_line_dabao.Height),
                    TabIndex = 0,
                    Text = "0",
                    Padding = new Padding(0, 0, 5, 0),
                    TextAlign = ContentAlignment.MiddleRight,

                    Margin = new Padding(0)

                };
                flp_line_dabao.Controls.Add(linedabao);
            }


            // The three blocks share the row width. With a 306-pixel row (320 - 14) they get 306 /
            // 3 - 8 = 94, 94 and 102 + 16 = 118, which add up to 306; the discount block takes the
            // extra room.
            Panel panel_hj = new Panel
            {
                Padding = new Padding(0),
                Margin = new Padding(0),
                Name = "panel_hj",
                Size = new Size((flp_line_fun.Width / 3) - 8, flp_line_fun.Height)
            };
            Panel panel_fy = new Panel
            {
                Padding = new Padding(0),
                Margin = new Padding(0),
                Name = "panel_fy",
                Size = new Size((flp_line_fun.Width / 3) - 8, flp_line_fun.Height)
            };
            Panel panel_yh = new Panel
            {
                Padding = new Padding(0),
                Margin = new Padding(0),
                Name = "panel_yh",
                Size = new Size((flp_line_fun.Width / 3) + 16, flp_line_fun.Height)
            };
            flp_line_fun.Controls.Add(panel_hj);
            flp_line_fun.Controls.Add(panel_fy);
            flp_line_fun.Controls.Add(panel_yh);

            // A 1-pixel-wide, 30-pixel-tall divider at the centre of the paging block, placed at y
            // 5 to leave 5 pixels above and below in the 40-pixel row.
            XPanel xPanel2 = new XPanel
            {
                _BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(195)))), ((int)(((byte)(195))))),
                _Border = 0,
                _BorderColor = System.Drawing.Color.White,
                _Radius = 15,
                BackColor = System.Drawing.Color.Transparent,
                Location = new System.Drawing.Point(panel_fy.Width / 2, 5),
                Name = "xPanel2",
                Size = new System.Drawing.Size(1, 30),
                TabIndex = 3
            };

            panel_fy.Controls.Add(xPanel2);

            // The paging arrows each cover one half of panel_fy, on either side of the divider.
            // They start hidden and nothing in Builder shows them.
            Label btn_up = new Label
            {
                Name = "btn_up",
                AutoSize = false,
                Size = new Size((panel_fy.Width) / 2, flp_line_fun.Height),
                Location = new System.Drawing.Point(0, 0),
                BackgroundImage = Resources.btn_gray_up,
                BackgroundImageLayout = ImageLayout.Center,
                Visible = false
            };
            panel_fy.Controls.Add(btn_up);

            Label btn_next = new Label
            {
                Name = "btn_next",
                AutoSize = false,
                Size = new Size((panel_fy.Width) / 2, flp_line_fun.Height),
                Location = new System.Drawing.Point((panel_fy.Width) / 2, 0),
                BackgroundImage = Resources.btn_gray_down,
                BackgroundImageLayout = ImageLayout.Center,
                Visible = false
            };
            panel_fy.Controls.Add(btn_next);

            // Total caption, 43 pixels wide at x 1, so it ends at x 44 where the value begins.
            Label label4 = new Label
            {
                AutoSize = false,
                Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left)),
                AutoEllipsis = true,
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(30, 30, 30),
                Location = new Point(1, 0),
                Name = "label4",
                Size = new Size(43, flp_line_fun.Height),
                TabIndex = 1,
                Text = LangUtil.GetLanguageText("合计"),
                TextAlign = ContentAlignment.MiddleCenter
            };
            panel_hj.Controls.Add(label4);


            // Discount caption, 44 pixels wide at the left of the discount block.
            Label label5 = new Label
            {
                AutoSize = false,
                Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left)),
                AutoEllipsis = true,
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(30, 30, 30),
                Location = new Point(0, 0),
                Name = "label5",
                Size = new Size(44, flp_line_fun.Height),
                TabIndex = 2,
                Text = LangUtil.GetLanguageText("优惠"),
                TextAlign = ContentAlignment.MiddleCenter
            };
            panel_yh.Controls.Add(label5);



            // The total value starts where the caption ends and fills the rest of panel_hj:
            // panel_hj.Width - 1 - 43, e.g. 94 - 44 = 50 pixels.
            Label lineTotal = new Label
            {
                AutoSize = false,
                Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left)),
                AutoEllipsis = true,
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(30, 30, 30),
                Location = new Point(label4.Location.X + label4.Width, 0),
                Name = "lineTotal",
                Size = new Size((panel_hj.Width - label4.Location.X - label4.Width), flp_line_fun.Height),
                TabIndex = 0,
                Text = "0",
                Padding = new Padding(0, 0, 0, 0),
                TextAlign = ContentAlignment.MiddleCenter
            };
            panel_hj.Controls.Add(lineTotal);

            // The discount value runs from x 40 to the block's right edge, e.g. 118 - 40 = 78
            // pixels, right-aligned with 5 pixels of padding.
            Label lblYhTotal = new Label
            {
                AutoSize = false,
                Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left)),
                AutoEllipsis = true,
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(30, 30, 30),
                Location = new Point(40, 0),
                Name = "lblYhTotal",
                Size = new Size((panel_yh.Width - 40), flp_line_fun.Height),
                TabIndex = 0,
                Text = "¥0.00",
                TextAlign = ContentAlignment.MiddleRight,
                Padding = new Padding(0, 0, 5, 0)

            };
            panel_yh.Controls.Add(lblYhTotal);
            // Scan-pay width comes from _ticket_area.width rather than the panel width: width /
            // 2.6, rounded by Convert.ToInt32 to the nearest integer with ties to even, e.g. 320 /
            // 2.6 = 123.08 gives 123. Its y is 7 pixels under flp_line_fun's position as it stands
            // at this point.
            XPanel btnScanPay = new XPanel
            {
                _Radius = 10,
                Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left))),
                Location = new Point(7, flp_line_fun.Location.Y + flp_line_fun.Height + 7),
                Name = "btnScanPay",
                Size = new Size(Convert.ToInt32(_ticket_area.width / 2.6), 62),
                _BackColor = Color.FromArgb(30, 180, 152)
            };
            bottompnl.Controls.Add(btnScanPay);

            // 32-pixel icon centred vertically in the 62-pixel button: (62 - 32) / 2 = 15.
            var lblScanIcon = new Label
            {
                Name = "lblScanIcon",
                Image = Resources.ScanIcon,
                ImageAlign = ContentAlignment.MiddleCenter,
                Location = new Point(3, (btnScanPay.Height - 32) / 2),
                Size = new Size(32, 32)
            };
            btnScanPay.Controls.Add(lblScanIcon);
            // Text fills the button to the right of the 40-pixel icon area, e.g. 123 - 40 = 83
            // pixels.
            var lblScanText = new Label
            {
                Name = "lblScanText",
                Font = new Font(PublicUtil.DefaultFontName, 18, FontStyle.Bold, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Text = LangUtil.GetLanguageText("扫码支付"),
                TextAlign = ContentAlignment.MiddleCenter,
                Location = new Point(40, 0),
                Size = new Size(btnScanPay.Width - 40, btnScanPay.Height)
            };
            btnScanPay.Controls.Add(lblScanIcon);
            btnScanPay.Controls.Add(lblScanText);

            // Checkout starts 14 pixels after the scan-pay width and is width / 2.6 × 1.6 - 21
            // wide. For width 320 that gives x 137 and Convert.ToInt32(196.92) - 21 = 176, so its
            // right edge is 313, 7 pixels from 320.
            XPanel btnPayment = new XPanel
            {
                _Radius = 10,
                Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right)),
                Location = new Point(Convert.ToInt32(_ticket_area.width / 2.6) + 14, flp_line_fun.Location.Y + flp_line_fun.Height + 7),
                Margin = new Padding(0),
                Name = "btnPayment",
                Size = new Size(Convert.ToInt32(_ticket_area.width / 2.6 * 1.6) - 21, 62),
                TabIndex = 4,
                BackgroundImageLayout = ImageLayout.None,
                _BackColor = Color.FromArgb(243, 150, 26)
            };
            bottompnl.Controls.Add(btnPayment);


            // Hiding scan-pay widens checkout to width - 14 at x 7, e.g. 306 pixels from 7 to 313.
            // This runs before checkout's labels are created, so their sizes use the final width.
            if (_ticket_area.items.scan_visible == "0")
            {
                btnScanPay.Visible = false;
                btnPayment.Width = _ticket_area.width - 14;
                btnPayment.Location = new Point(7, flp_line_fun.Location.Y + flp_line_fun.Height + 7);
            }

            

            // AutoSize is on, so the caption's width comes from its text and font and the 24×27
            // Size is replaced. Its y centres a 27-pixel height in the 62-pixel button: (62 - 27)
            // / 2 = 17.
            Label btnPayment_JZ = new Label
            {
                AutoSize = true,
                BackColor = Color.Transparent,
                Cursor = Cursors.Hand,
                Font = new Font(PublicUtil.DefaultFontName, 18, FontStyle.Bold, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Location = new Point(3, (btnPayment.Height - 27) / 2),
                Name = "btnPayment_JZ",
                Size = new Size(24, 27),
                TabIndex = 0,
                Text = LangUtil.GetLanguageText("结账"),
                TextAlign = ContentAlignment.MiddleLeft
            };
            btnPayment.Controls.Add(btnPayment_JZ);



            // The amount starts where the caption ends and fills the rest of btnPayment, so its
            // width depends on the caption width read at this point. Its y centres 34 pixels in
            // 62: 14.
            Label lblAmountTotal = new Label
            {
                Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right)),
                AutoSize = false,
                BackColor = Color.Transparent,
                Cursor = Cursors.Hand,
                Font = new Font(PublicUtil.DefaultFontName, 26, FontStyle.Bold, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Location = new Point(btnPayment_JZ.Location.X + btnPayment_JZ.Width, (btnPayment.Height - 34) / 2),
                Name = "lblAmountTotal",
                Size = new Size((btnPayment.Width - (btnPayment_JZ.Location.X + btnPayment_JZ.Width)), 34),
                TabIndex = 0,
                Text = "0.00",
                TextAlign = ContentAlignment.MiddleRight,
                Margin = new Padding(0),
                Padding = new Padding(0)
            };
            btnPayment.Controls.Add(lblAmountTotal);


            // Previous-order summary overlay: not docked, 220 pixels tall, placed 6 pixels below
            // the header and brought in front of the cart list.
            XPanel LastPanel = new XPanel
            {
                Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)),
                Name = "LastPanel",
                Width = _Panle_Retail.Width - 14,
                Height = 220,
                _BackColor = Color.FromArgb(63, 63, 63),
                Location = new Point(7, lineHead.Location.Y + lineHead.Height + 6)
            };

            // With the header hidden, LastPanel sits 6 pixels from the top of the panel instead of
            // below the header.
            if (lineHead.Visible == false)
            {
                LastPanel.Location = new Point(7, 6);
            }

            _Panle_Retail.Controls.Add(LastPanel);
            LastPanel.BringToFront();

            // Rows are 40 pixels tall with 10-pixel gaps, at y 10, 60, 110 and 160. Captions span
            // x 10 to 150, and values run from x 150 to 10 pixels short of the right edge
            // (LastPanel.Width - 160 wide).
            Label lblbeforezhl = new Label
            {
                Text = LangUtil.GetLanguageText("上单找零"),
                Font = new Font(PublicUtil.DefaultFontName, 24, FontStyle.Regular, GraphicsUnit.Pixel),
                Location = new Point(10, 10),
                ForeColor = Color.FromArgb(251, 145, 59),
                TextAlign = ContentAlignment.MiddleLeft,
                AutoSize = false,
                Size = new Size(140, 40)
            };
            LastPanel.Controls.Add(lblbeforezhl);
            // Each value's y is taken from the previous value's Bottom + 10, keeping it level with
            // its caption, whose y comes from the previous caption.
            Label lblbeforezhr = new Label
            {
                Name = "before_zh",
                AutoSize = false,
                Size = new Size((LastPanel.Width) - 20 - 140, 40),
                Text = "0.00",
                Font = new Font(PublicUtil.DefaultFontName, 30, FontStyle.Regular, GraphicsUnit.Pixel),
                Location = new Point((lblbeforezhl.Width + 10), 10),
                ForeColor = Color.FromArgb(251, 145, 59),
                TextAlign = ContentAlignment.MiddleRight
            };
            LastPanel.Controls.Add(lblbeforezhr);

            Label lbl_ydtitle = new Label
            {
                Text = LangUtil.GetLanguageText("应收"),
                Font = new Font(PublicUtil.DefaultFontName, 24, FontStyle.Regular, GraphicsUnit.Pixel),
                Location = new Point(10, lblbeforezhl.Bottom + 10),
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleLeft,
                AutoSize = false,
                Size = new Size(140, 40)
            };
            LastPanel.Controls.Add(lbl_ydtitle);
            Label label8 = new Label
            {
                Name = "before_ys",
                AutoSize = false,
                Size = new Size((LastPanel.Width) - 20 - 140, 40),
                Text = "0.00",
                Font = new Font(PublicUtil.DefaultFontName, 28, FontStyle.Regular, GraphicsUnit.Pixel),
                Location = new Point((lbl_ydtitle.Width + 10), lblbeforezhr.Bottom + 10),
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleRight
            };
            LastPanel.Controls.Add(label8);

            Label lbl_sstitle = new Label
            {
                Text = LangUtil.GetLanguageText("实收"),
                Font = new Font(PublicUtil.DefaultFontName, 24, FontStyle.Regular, GraphicsUnit.Pixel),
                Location = new Point(10, lbl_ydtitle.Bottom + 10),
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleLeft,
                AutoSize = false,
                Size = new Size(140, 40)
            };
            LastPanel.Controls.Add(lbl_sstitle);

            Label before_ss = new Label
            {
                Name = "before_ss",
                AutoSize = false,
                Size = new Size((LastPanel.Width) - 20 - 140, 40),
                Text = "0.00",
                Font = new Font(PublicUtil.DefaultFontName, 28, FontStyle.Regular, GraphicsUnit.Pixel),
                Location = new Point((lbl_sstitle.Width + 10), label8.Bottom + 10),
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleRight
            };
            LastPanel.Controls.Add(before_ss);

            // The fourth row, caption and value alike, starts hidden and nothing in Builder shows
            // it; its bottom at 200 still fits inside the 220-pixel panel.
            Label lbl_cltitle = new Label
            {
                Name = "before_cl_title",
                Text = LangUtil.GetLanguageText("存零"),
                Font = new Font(PublicUtil.DefaultFontName, 24, FontStyle.Regular, GraphicsUnit.Pixel),
                Location = new Point(10, lbl_sstitle.Bottom + 10),
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleLeft,
                AutoSize = false,
                Size = new Size(140, 40),
                Visible = false
            };
            LastPanel.Controls.Add(lbl_cltitle);

            Label before_cl = new Label
            {
                Name = "before_cl",
                AutoSize = false,
                Size = new Size((LastPanel.Width) - 20 - 140, 40),
                Text = "0.00",
                Font = new Font(PublicUtil.DefaultFontName, 28, FontStyle.Regular, GraphicsUnit.Pixel),
                Location = new Point((lbl_cltitle.Width + 10), before_ss.Bottom + 10),
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleRight,
                Visible = false
            };
            LastPanel.Controls.Add(before_cl);



            // Empty-cart overlay filling the space below LastPanel to 4 pixels above the panel's
            // bottom: y = 220 + LastPanel.Y + 6 and height = panel height - 220 - LastPanel.Y -
            // 10. With LastPanel at 57 it starts at 283. Anchored on all sides, so it stretches
            // with the panel.
            XPanel NotLine = new XPanel
            {
                Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right)),
                _BackColor = Color.FromArgb(63, 63, 63),
                Location = new Point(7, LastPanel.Height + LastPanel.Location.Y + 6),
                Name = "NotLine",
                Size = new Size(_Panle_Retail.Width - 14, _Panle_Retail.Height - LastPanel.Height - LastPanel.Location.Y - 10),
                TabIndex = 0
            };
            _Panle_Retail.Controls.Add(NotLine);
            // Brought to the front last, so it lies above both the cart list and LastPanel.
            NotLine.BringToFront();
            // Image over two-line text, centred in NotLine by its 180×150 size, e.g. x (306 - 180)
            // / 2 = 63 in a 306-pixel overlay.
            Label NotLine2 = new Label
            {
                Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(174, 174, 174),
                Image = Resources.empty_cart,
                ImageAlign = ContentAlignment.TopCenter,
                Location = new Point((NotLine.Width - 180) / 2, (NotLine.Height - 150) / 2),
                Name = "NotLine2",
                Size = new Size(180, 150),
                TabIndex = 0,
                Text = LangUtil.GetLanguageText("购物车空空如也\n快去添加商品吧"),
                TextAlign = ContentAlignment.BottomCenter
            };
            NotLine.Controls.Add(NotLine2);

        }
    }
}
