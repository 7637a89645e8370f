/*
 * Builds the header strip of the retail table form at run time and handles its salesperson and
 * member buttons. Builder fills the given panel with two parts. On the left is a flow of
 * salesperson and member buttons, plus a table-number button and a dine-in/takeaway toggle when
 * BaseBLL._ScanOrder is "1". On the right is a bordered strip showing the previous order's
 * receivable, received and change amounts. Sizes and positions come from the form and panel
 * dimensions as they are when Builder runs. The click handlers open modal picker forms and write
 * the choice back into fields of the FrmLsTable given to the constructor, which is the state this
 * class shares with the form.
 */
using BLL;
using Model;
using Utility;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;

namespace UI
{
    /// <summary>
    /// Every control Builder creates goes under the header panel, and the handlers later find their
    /// buttons there by Name ("btnyyy", "btnMember").
    /// </summary>
    public class HeadTableBuild : IPayBuild
    {
        /// <summary>
        /// 头部面板
        /// </summary>
        public Panel _Panle_Retail { get; set; }

        /// <summary>
        /// Owning form; its theme, member, salesperson, order lines and order-type flag are read
        /// and written directly by this class.
        /// </summary>
        public FrmLsTable _frmLsTable { get; set; }

        /// <summary>
        /// Only stores the two references; nothing is drawn until Builder is called.
        /// </summary>
        public HeadTableBuild(FrmLsTable frmLsTable, Panel Panle_Retail)
        {
            _frmLsTable = frmLsTable;
            _Panle_Retail = Panle_Retail;
        }

        /// <summary>
        /// 显示头部
        /// </summary>
        public void Builder()
        {
            // The form size, not the panel size, picks the compact layout: below 768 high and 1024
            // wide for the fonts, and 1024 wide or less for the right strip.
            var height = _frmLsTable.Height;
            var width = _frmLsTable.Width;

            #region 左半部分
            // Left part: a 600-wide flow panel at the top-left corner. Each button gets a 15-pixel
            // left margin and a top margin that centres a 45-high button, e.g. (80 - 45) / 2 = 17
            // in an 80-high panel.
            FlowLayoutPanel flowpanel = new FlowLayoutPanel()
            {
                Size = new Size(600, _Panle_Retail.Height),
                Location = new Point(0, 0),
                Padding = new Padding(0, 0, 0, 0),
            };
            _Panle_Retail.Controls.Add(flowpanel);
            //选择营业员
            Label yyyPic = new Label
            {
                AutoSize = false,
                Image = Resources.icon_yyy,
                Size = new Size(30, 30),
                Location = new Point(5, 5),
            };
            #region
            // The salesperson button is 130 wide when the table controls will also be shown and
            // 160 otherwise. Its font is built from DefaultFontSizeBig before the compact-size
            // override below runs.
            XLabel yyy = new XLabel
            {
                _BackColor = _frmLsTable._reportColDetails.theme_color == "black" ? Color.FromArgb(50, 50, 50) : Color.Transparent,
                _Border = 1,
                _BorderColor = Color.FromArgb(39, 180, 152),
                _ForeColor =   _frmLsTable._reportColDetails.theme_color == "black" ? Color.White :Color.Black,
                _Radius = 5,
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeBig, GraphicsUnit.Pixel),
                Margin = new Padding(15, (_Panle_Retail.Height - 45) / 2, 0, 0),
                Name = "btnyyy",
                Size = new Size(BaseBLL._ScanOrder == "1" ? 130 : 160, 45),
                TabIndex = 0,
                Text = LangUtil.GetLanguageText("选择营业员"),
                TextAlign = ContentAlignment.MiddleCenter
            };
            // These are static PublicUtil settings, so the smaller sizes stay in effect for
            // controls built afterwards, here and elsewhere. That includes the member button and
            // the right-hand captions, but not the salesperson button, whose font already exists.
            if (height < 768 && width < 1024)
            {
                PublicUtil.DefaultFontSizeSmall = 10;
                PublicUtil.DefaultFontSizeMedium = 12;
                PublicUtil.DefaultFontSizeBig = 14;
                PublicUtil.DefaultFontSize18 = 16;
            }
            
            // The icon is a child label placed inside the button, and a WinForms click on a child
            // does not reach its parent, so both controls need the handler.
            yyyPic.Click += btnyyy_Click;
            yyy.Click += btnyyy_Click;
            yyy.Controls.Add(yyyPic);
            flowpanel.Controls.Add(yyy);
            #endregion

            //选择会员
            Label HyPic = new Label
            {
                BackColor = Color.Transparent,
                AutoSize = false,
                Image = Resources.icon_hy,
                Size = new Size(30, 30),
                Location = new Point(5, 5),
            };
            #region
            XLabel Hy = new XLabel
            {
                _BackColor = _frmLsTable._reportColDetails.theme_color == "black" ? Color.FromArgb(50, 50, 50) : Color.Transparent,
                _Border = 1,
                _BorderColor = Color.FromArgb(39, 180, 152),
                _ForeColor = _frmLsTable._reportColDetails.theme_color == "black" ? Color.White : Color.Black,
                _Radius = 5,
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeBig, GraphicsUnit.Pixel),
                Margin = new Padding(15, (_Panle_Retail.Height - 45) / 2, 0, 0),
                Name = "btnMember",
                Size = new Size(BaseBLL._ScanOrder == "1" ? 130 : 160, 45),
                TabIndex = 0,
                Text = LangUtil.GetLanguageText("选择会员"),
                TextAlign = ContentAlignment.MiddleCenter
            };
            if (height < 768 && width < 1024)
            {
                // 190 is 15 + 160 + 15, the member button's left edge after a 160-wide salesperson
                // button with 15-pixel margins.
                Hy.Location = new Point(190, (_Panle_Retail.Height - 40) / 2);
            }
            // Icon and button share the handler for the same reason as the salesperson pair.
            HyPic.Click += btnMember_Click;
            Hy.Click += btnMember_Click;
            Hy.Controls.Add(HyPic);
            flowpanel.Controls.Add(Hy);
            #endregion 
            #endregion

            #region 选桌
            // The table-number button and the dine-in/takeaway toggle exist only when
            // BaseBLL._ScanOrder is "1"; otherwise the left flow panel is trimmed to its two
            // buttons.
            if (BaseBLL._ScanOrder == "1")
            {
                //选/桌/牌
                XLabel bizhuo = new XLabel
                {
                    Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right))),
                    _BackColor = Color.FromArgb(30, 180, 152),
                    _Border = 0,
                    _BorderColor = Color.FromArgb(30, 180, 152),
                    _ForeColor = Color.White,
                    _Radius = 10,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Margin = new Padding(15, (_Panle_Retail.Height - 45) / 2, 0, 0),
                    Name = "btnpaihao",
                    Size = new Size(130, 45),
                    TabIndex = 0,
                    Text = LangUtil.GetLanguageText("桌/牌号"),
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                flowpanel.Controls.Add(bizhuo);
                bizhuo.Click += _frmLsTable.btnpaihao_Click;

                // A bordered 130x45 container split into two 65-pixel halves, with dine-in at x 0
                // and takeaway at x 65.
                XPanel panleTangshi = new XPanel
                {
                    Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right))),
                    _BackColor = Color.Transparent,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(114, 116, 116),
                    _Radius = 10,
                    Font = new Font(PublicUtil.DefaultFontName, 15, FontStyle.Regular, GraphicsUnit.Pixel),
                    Margin = new Padding(15, (_Panle_Retail.Height - 45) / 2, 0, 0),
                    Name = "panelisdabao",
                    Size = new Size(130, 45),
                    TabIndex = 0,
                };
                flowpanel.Controls.Add(panleTangshi);


                XLabel tangshi = new XLabel
                {
                    Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right)),
                    _BackColor = Color.FromArgb(30, 180, 152),
                    _Border = 0,
                    _BorderColor = Color.FromArgb(30, 180, 152),
                    _ForeColor = Color.White,
                    _Radius = 1,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel),
                    Location = new Point(0, 0),
                    Margin = new Padding(0),
                    Name = "btntangshi",
                    Size = new Size(panleTangshi.Width / 2, 45),
                    TabIndex = 0,
                    Text = LangUtil.GetLanguageText("堂食"),
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                panleTangshi.Controls.Add(tangshi);

                XLabel dabao = new XLabel
                {
                    Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right))),
                    _BackColor = Color.Transparent,
                    _Border = 0,
                    _BorderColor = Color.FromArgb(30, 180, 152),
                    _ForeColor = _frmLsTable._reportColDetails.theme_color == "black" ? Color.Black : Color.White,
                    _Radius = 1,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel),
                    Location = new Point(panleTangshi.Width / 2, 0),
                    Margin = new Padding(0),
                    Name = "btndabao",
                    Size = new Size(panleTangshi.Width / 2, 45),
                    TabIndex = 0,
                    Text = LangUtil.GetLanguageText("打包"),
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                panleTangshi.Controls.Add(dabao);

                // Both halves share one form handler, which receives the clicked label as sender.
                // The calls below reuse it with a label as sender and a null EventArgs to act like
                // a click.
                tangshi.Click += _frmLsTable.btntangshi_Click;
                dabao.Click += _frmLsTable.btntangshi_Click;


                // Preselects the order type from the local setting whose bm is "ordertype". A
                // value of 1 selects dine-in and any other integer selects takeaway. A missing or
                // non-numeric value leaves _flag_type and the toggle untouched.
                var ordertype = new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "ordertype");
                int ftype;
                if (ordertype != null && int.TryParse(ordertype.value, out ftype))
                {
                    _frmLsTable._flag_type = ftype;
                    if (_frmLsTable._flag_type == 1)
                    {
                        _frmLsTable.btntangshi_Click(tangshi, null);
                    }
                    else
                    {
                        _frmLsTable.btntangshi_Click(dabao, null);
                    }
                }



            }
            else
            {
                // Shrinks the flow panel from 600 to the member button's right edge once the flow
                // layout has placed it, e.g. 190 + 160 = 350.
                flowpanel.Width = Hy.Location.X + Hy.Width;
            }
            #endregion

            #region 右半部分

            // Right part: a 610x50 rounded strip placed 10 pixels from the panel's right edge and
            // centred vertically, e.g. x 660 in a 1280-wide panel. The top-right anchor keeps it
            // against the right edge when the panel resizes.
            var tltPanel = new XPanel()
            {
                Size = new Size(610, 50),
                Location = new Point(_Panle_Retail.Width - 610-10, (_Panle_Retail.Height - 50) / 2),
                _BackColor = _frmLsTable._reportColDetails.theme_color == "black" ? Color.FromArgb(50, 50, 50) : Color.FromArgb(220, 247, 241),
                _Radius = 5,
                _Border=1,
                _BorderColor = Color.FromArgb(29, 124, 89),
                Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)))
            };

            FlowLayoutPanel flowlastsale = new FlowLayoutPanel
            {
                Dock = System.Windows.Forms.DockStyle.Fill,
                BackColor = Color.Transparent
            };
            
            // ys_width is the width of the receivable and received amounts, y_widty the width of
            // the three colon captions, and size the amount font in pixels. The compact branch
            // lowers ys_width and size.
            var ys_width = 120; var y_widty = 50; var size = 22.0f;
            // On a form 1024 wide or less, the strip instead fills the gap to the right of the
            // left-hand buttons.
            if (width<=1024)
            {
                if (BaseBLL._ScanOrder=="1")
                {
                    // Spans from 5 pixels past the flow panel to 5 short of the panel edge, e.g. a
                    // 1024-wide panel with the 600-wide flow panel gives x 605 and width 414.
                    tltPanel.Width = _Panle_Retail.Width - flowpanel.Location.X - flowpanel.Width-10;
                    tltPanel.Location = new Point(flowpanel.Location.X + flowpanel.Width + 5, ( _Panle_Retail.Height - 50) / 2);
                }
                else
                {
                    // Spans from 10 pixels past the member button to 10 short of the panel edge,
                    // e.g. a button ending at 350 in a 1000-wide panel gives x 360 and width 630.
                    tltPanel.Width = _Panle_Retail.Width - Hy.Location.X - Hy.Width - 20;
                    tltPanel.Location = new Point(Hy.Location.X + Hy.Width + 10, (_Panle_Retail.Height - 50) / 2);
                }

                ys_width =100;
                y_widty = 50;
                size = 18.0f;
            }
            // flowlastsale is docked into the strip before the labels are built, because each
            // label's height is read from flowlastsale.Height when it is created.
            tltPanel.Controls.Add(flowlastsale);
            _Panle_Retail.Controls.Add(tltPanel);

            // AutoSize is on only in the compact layout with table controls, where the strip is
            // narrowest. In that same case the 10-pixel top margin lowers the shorter auto-sized
            // text toward the middle of the 50-high strip.
            Label labelDeleted = new Label
            {
                AutoSize = width > 1024 || BaseBLL._ScanOrder != "1" ? false : true,
                ForeColor = _frmLsTable._reportColDetails.theme_color == "black" ? Color.White : Color.Black,
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSize18, GraphicsUnit.Pixel),
                Size = new Size(70, flowlastsale.Height),
                Text = LangUtil.GetLanguageText("上一单"),
                Margin = new Padding(10, width<=1024 && BaseBLL._ScanOrder == "1" ? 10 : 0, 0, 0),
                TextAlign = ContentAlignment.MiddleCenter,
            };
            flowlastsale.Controls.Add(labelDeleted);

            Label labelYs = new Label
            {
                AutoSize = width > 1024 || BaseBLL._ScanOrder != "1" ? false : true,
                ForeColor = _frmLsTable._reportColDetails.theme_color == "black" ? Color.White : Color.Black,
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSize18, GraphicsUnit.Pixel),
                Size = new Size(y_widty, flowlastsale.Height),
                Text = LangUtil.GetLanguageText("应收:"),
                Margin = new Padding(5, width <= 1024 && BaseBLL._ScanOrder == "1" ? 10 : 0, 0, 0),
                TextAlign = ContentAlignment.MiddleCenter,
            };
            flowlastsale.Controls.Add(labelYs);

            // The amount labels start at "0.00" and, unlike the captions, carry a Name (before_ys,
            // before_ss, before_zl), which a Controls.Find lookup needs to reach them.
            Label lableYsPrice = new Label { 
                AutoSize = width > 1024 || BaseBLL._ScanOrder != "1" ? false : true,
                Name = "before_ys", 
                ForeColor = _frmLsTable._reportColDetails.theme_color == "black" ? Color.White : Color.Black,
                Font = new System.Drawing.Font(PublicUtil.DefaultFontName, size, FontStyle.Bold, GraphicsUnit.Pixel),
                Size = new Size(ys_width, flowlastsale.Height), 
                Text = "0.00",
                Margin = new Padding(5, width <= 1024 && BaseBLL._ScanOrder == "1" ? 10 : 0, 0, 10),
                TextAlign = ContentAlignment.MiddleLeft,
            };
            flowlastsale.Controls.Add(lableYsPrice);

            Label labelSs = new Label
            {
                AutoSize = width > 1024 || BaseBLL._ScanOrder != "1" ? false : true,
                ForeColor = _frmLsTable._reportColDetails.theme_color == "black" ? Color.White : Color.Black,
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSize18, GraphicsUnit.Pixel),
                Size = new Size(y_widty,flowlastsale.Height),
                Text = LangUtil.GetLanguageText("实收:"),
                Margin = new Padding(5, width <= 1024 && BaseBLL._ScanOrder == "1" ? 10 : 0, 0, 0),
                TextAlign = ContentAlignment.MiddleCenter,
            };
            flowlastsale.Controls.Add(labelSs);

            Label lableSsPrice = new Label
            {
                AutoSize = width > 1024 || BaseBLL._ScanOrder != "1" ? false : true,
                Name = "before_ss",
                ForeColor = _frmLsTable._reportColDetails.theme_color == "black" ? Color.White : Color.Black,
                Font = new Font(PublicUtil.DefaultFontName, size, FontStyle.Bold, GraphicsUnit.Pixel),
                Size = new Size(ys_width, flowlastsale.Height),
                Text = "0.00",
                Margin = new Padding(5, width <= 1024 && BaseBLL._ScanOrder == "1" ? 10 : 0, 0, 10),
                TextAlign = ContentAlignment.MiddleLeft,
            };
            flowlastsale.Controls.Add(lableSsPrice);

            Label labelZl = new Label
            {
                AutoSize = width > 1024 || BaseBLL._ScanOrder != "1" ? false : true,
                ForeColor = _frmLsTable._reportColDetails.theme_color == "black" ? Color.White : Color.Black,
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSize18, GraphicsUnit.Pixel),
                Size = new Size(y_widty, flowlastsale.Height),
                Text = LangUtil.GetLanguageText("找零:"),
                Margin = new Padding(5, width <= 1024 && BaseBLL._ScanOrder == "1" ? 10 : 0, 0, 0),
                TextAlign = ContentAlignment.MiddleCenter,
            };
            flowlastsale.Controls.Add(labelZl);

            // The change amount keeps a fixed width of 80 rather than ys_width.
            Label lablezlPrice = new Label
            {
                AutoSize = width > 1024 || BaseBLL._ScanOrder != "1" ? false : true,
                Name = "before_zl",
                ForeColor = _frmLsTable._reportColDetails.theme_color == "black" ? Color.White : Color.Black,
                Font = new Font(PublicUtil.DefaultFontName, size, FontStyle.Bold, GraphicsUnit.Pixel),
                Size = new Size(80, flowlastsale.Height),
                Text = "0.00",
                Margin = new Padding(5, width <= 1024 && BaseBLL._ScanOrder == "1" ? 10 : 0, 0, 10),
                TextAlign = ContentAlignment.MiddleLeft,
            };
            flowlastsale.Controls.Add(lablezlPrice);
            #endregion
        }

        /// <summary>
        /// 点击选择会员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnMember_Click(object sender, EventArgs e)
        {
            // Opens the member picker modally over the form, starting from the current member. The
            // choice arrives through TransfEvent while ShowDialog is still blocking.
            using (FrmMember frm = new FrmMember(_frmLsTable._member, "0"))
            {
                frm.TransfEvent += member =>
                {
                    // refreshMember receives the new member, the previous one and the order lines
                    // before _member is overwritten, so the old member is still available to it.
                    new RefreshFormula().refreshMember(member, _frmLsTable._member, _frmLsTable._lines);
                    _frmLsTable._member = member;
                    // Calls the form's BindMember, not the private one in this class.
                    _frmLsTable.BindMember(true);
                };
                frm.ShowDialog(_frmLsTable);
                frm.Dispose();
            }
        }

        /// <summary>
        /// 重新绑定会员并匹配行价格
        /// </summary>
        private void BindMember()
        {
            #region 绑定会员
            // Any exception is caught and ignored, so a failure leaves the button text and the
            // lines as far as the steps got.
            try
            {
                // Searches the whole header tree for the member button and updates it only if the
                // found control is a Label.
                var ssJf = _Panle_Retail.Controls.Find("btnMember", true).FirstOrDefault();
                if (ssJf is Label)
                {
                    ssJf.Tag = _frmLsTable._member;
                    // A null member restores the prompt text. Names longer than 7 characters show
                    // their first 5 plus "...", so a 9-character name becomes 5 characters and
                    // "...", while a 7-character name is shown whole.
                    ssJf.Text = _frmLsTable._member == null ? LangUtil.GetLanguageText("选择会员") : _frmLsTable._member?.baseinfo?.name.Length > 7 ? _frmLsTable._member?.baseinfo?.name.Substring(0, 5) + "..." : _frmLsTable._member?.baseinfo?.name;
                }

                //重新匹配行价格和行总计
                var factory = new PriceFactory();

                _Panle_Retail.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
                //计算行价格促销
                var _lines = _frmLsTable._lines;
                // The first pass applies member pricing to the lines. The list is passed by ref,
                // so Execute may replace it, and the result goes back to the form after both
                // passes.
                factory.Create().Execute(_frmLsTable._member, ref _lines, false);
                //判断是否计算实时促销
                if (_frmLsTable._realtimepromotion)
                {
                    // A second pass with true runs only when real-time promotion is on, and works
                    // on the first pass's result.
                    factory.Create().Execute(_frmLsTable._member,ref _lines, true);
                }
                // Written back before Fill, so the rows shown and the form's list are the same.
                _frmLsTable._lines = _lines;
                //绑定行列表
                _frmLsTable.buildLine.Fill(_frmLsTable._lines, null, true);
            }
            catch (Exception)
            {
            }
            #endregion
        }

       
        #region 点击选择营业员

        /// <summary>
        /// 点击选择营业员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnyyy_Click(object sender, EventArgs e)
        {
            // Looks the button up by name instead of using sender, because the click may come from
            // the icon label inside it.
            var ssJf = _Panle_Retail.Controls.Find("btnyyy", true).FirstOrDefault();
            if (ssJf is Label)
            {
                var labelyyy = ssJf as Label;
                // The picker starts from the form's current salesperson; the callback runs before
                // ShowDialog returns.
                using (FrmWaiter frm = new FrmWaiter(_frmLsTable._user))
                {
                    frm.TransfEvent += user =>
                    {
                        // A non-null user is shown with the same 7/5 truncation as member names
                        // and stored both in the button's Tag and on the form.
                        if (user != null)
                        {
                            labelyyy.Text = user.name.Length > 7 ? user.name.Substring(0, 5) + "..." : user.name;
                            labelyyy.Tag = user;
                            _frmLsTable._user = user;
                        }
                        else
                        {
                            // No selection shows "无" and clears both the Tag and the form's
                            // salesperson.
                            labelyyy.Text = "无";
                            labelyyy.Tag = null;
                            _frmLsTable._user = null;
                        }
                    };
                    frm.ShowDialog(_frmLsTable);
                }
            }

        }
        #endregion
    }
}
