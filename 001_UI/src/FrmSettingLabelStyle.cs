/*
 * Shows every stored label format as a clickable preview card, eight per page, and lets the user
 * pick one; the chosen format is left in _LabelFormat and the form closes with DialogResult.OK. On
 * load it reads the formats and a few local settings, then builds a fixed sample product and
 * parameter set. BindFill renders the current page by deserializing each format's design into
 * positioned child labels, barcode or QR images and text filled from the sample data. PageControls
 * builds the pager once, and its previous, next and page-number handlers change _goodsIndex, move
 * the highlighted page label and call BindFill again. Label_MouseClick is attached to every part
 * of a card and moves the accent-coloured border to the clicked card.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 重写标签格式
    /// </summary>
    public class FrmSettingLabelStyle : FormBase
    {
        /// <summary>
        /// 标签格式
        /// </summary>
        public List<Ts_LabelFormat> _LabelFormats = new List<Ts_LabelFormat>();

        /// <summary>
        /// 选择的标签格式
        /// </summary>
        public Ts_LabelFormat _LabelFormat = null;

        /// <summary>
        /// Opens with no format preselected, so no card is highlighted and 确定 does nothing until
        /// the user clicks a card.
        /// </summary>
        public FrmSettingLabelStyle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Preselects a format: BindFill highlights the card whose ID matches, and 确定 can close
        /// with OK without any click.
        /// </summary>
        public FrmSettingLabelStyle(Ts_LabelFormat LabelFormat)
        {
            InitializeComponent();
            this._LabelFormat = LabelFormat;
        }

        /// <summary>
        /// 标签格式总数
        /// </summary>
        private int _goodsCount;

        /// <summary>
        /// 用每页的数量
        /// </summary>
        private int _goodsSize;

        /// <summary>
        /// 当前页
        /// </summary>
        private int _goodsIndex;

        /// <summary>
        /// 模拟商品
        /// </summary>
        Tb_Shopsp_Query _model;

        /// <summary>
        /// 模拟参数
        /// </summary>
        ParameterModel _local;

        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private Label btnExit;
        /// <summary>
        /// Holds the preview cards of the current page; BindFill clears and refills it.
        /// </summary>
        private FlowLayoutPanel container;
        private XLabel btnUse;
        /// <summary>
        /// Holds the pager labels built once by PageControls; a label's White ForeColor marks the
        /// current page.
        /// </summary>
        private FlowLayoutPanel aspNetPager;
        /// <summary>
        /// Bottom bar holding the pager and the confirm button.
        /// </summary>
        private Panel aspNetPager1;

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared by every card, its scroll panel, preview label, name label and each design
        /// element, so a click anywhere in a card selects it.
        /// </summary>
        private void Label_MouseClick(object sender, MouseEventArgs e)
        {
            Control control = sender as Control;

            // Removes the accent border from the previously selected card before marking the new
            // one.
            XPanel _XPanel = container.Controls.Find<XPanel>(true).FirstOrDefault(a => a._BorderColor == Color.FromArgb(30, 180, 152));

            if (_XPanel != null)
            {
                _XPanel._BorderColor = Color.White;
            }

            // Walks up from the clicked control to the owning card: a design element sits three
            // levels down (element, preview label, scroll panel, card), so Parent.Parent.Parent
            // reaches the card, while the name label and scroll panel are one level down.
            if (control as XPanel != null)
            {
                (control as XPanel)._BorderColor = Color.FromArgb(30, 180, 152);
                // The card's Tag carries the Ts_LabelFormat it previews, which becomes the
                // selection.
                _LabelFormat = (control as XPanel).Tag as Ts_LabelFormat;
            }
            else if (control.Parent as XPanel != null)
            {
                (control.Parent as XPanel)._BorderColor = Color.FromArgb(30, 180, 152);
                _LabelFormat = (control.Parent as XPanel).Tag as Ts_LabelFormat;
            }
            else if (control.Parent.Parent as XPanel != null)
            {
                (control.Parent.Parent as XPanel)._BorderColor = Color.FromArgb(30, 180, 152);
                _LabelFormat = (control.Parent.Parent as XPanel).Tag as Ts_LabelFormat;
            }
            else if (control.Parent.Parent.Parent as XPanel != null)
            {
                (control.Parent.Parent.Parent as XPanel)._BorderColor = Color.FromArgb(30, 180, 152);
                _LabelFormat = (control.Parent.Parent.Parent as XPanel).Tag as Ts_LabelFormat;
            }
        }

        private void FrmSettingLabelStyle_Load(object sender, EventArgs e)
        {
            // All formats are loaded at once; paging is done in memory by BindFill.
            _LabelFormats = new Ts_LabelFormatBLL().Get();
            // Fixed sample product whose values fill each preview's text fields, QR code and
            // barcode.
            _model = new Tb_Shopsp_Query()
            {
                barcode = "00015",
                bm = "00015",
                dj = 2.4M,
                sl = 0.534M,
                dw = "kg",
                je = 1.3M,
                mc = "苹果",
                yxq = 3,
                cd = "广东广州",
                qrcode = "二维码"
            };
            var t_locals = new Ts_LocalBLL().Get();
            var dzc = t_locals.FirstOrDefault(t => t.bm == "dzc_code")?.value;
            // Falls back to the shop record from Tb_ShopBLL when no shop is logged on.
            var shop = LogonModel.shop?.mc ?? new Tb_ShopBLL().GetItem()?.mc;
            var user = LogonModel.user?.name;
            var style = t_locals.FirstOrDefault(t => t.bm == "print_style")?.value;
            var unitType = t_locals.FirstOrDefault(t => t.bm == "unit_type")?.value;
            var ccunitType = t_locals.FirstOrDefault(t => t.bm == "cc_unit_type")?.value;
            // Sample print parameters passed with the sample product to ConvertForamt; the price
            // digit count is fixed at 2 here.
            _local = new ParameterModel()
            {
                dzc_code = dzc,
                mc_shop = shop,
                bm_user = user,
                dj_digit = 2,
                unit_type = unitType,
                cc_unit_type = ccunitType
            };

            // Must be set before BindFill, since both Skip/Take and the page count divide by it.
            _goodsSize = 8;
            BindFill();
         
        }

        private void btnUse_Click(object sender, EventArgs e)
        {
            // Nothing happens until a card is selected, so the caller only sees OK with a non-null
            // _LabelFormat.
            if (_LabelFormat != null)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindFill()
        {
            // Clears the previous page's cards before building the new page.
            container.RemoveControls();
            _goodsCount = _LabelFormats.Count;
            //分页
            PageControls(_goodsCount);
            // _goodsIndex is zero-based: with index 1 and size 8, formats at indexes 8 to 15 are
            // shown, and the last page may hold fewer.
            foreach (Ts_LabelFormat model in _LabelFormats.Skip((_goodsIndex) * _goodsSize).Take(_goodsSize).ToList())
            {
                // Card of 250×220 with a white border; the border colour doubles as the selection
                // marker that Label_MouseClick searches for.
                XPanel xpan = new XPanel()
                {
                    Name = model.ID,
                    _Radius = 5,
                    _Border = 1,
                    _BorderColor = Color.White,
                    _BackColor = Color.White,
                    Margin = new Padding(20, 20, 20, 0),
                    Size = new System.Drawing.Size(250, 220),
                    Tag = model,
                };

                // Scroll area of 248×170 at (1,1), leaving the bottom 50 pixels of the card for
                // the name label at y=180.
                Panel panel = new Panel()
                {
                    AutoScroll = true,
                    Location = new Point(1, 1),
                    Width = Convert.ToInt32(xpan.Width - 2),
                    Height = Convert.ToInt32(xpan.Height - 50),
                    BackColor = Color.White,
                    Margin = new Padding(0),
                    Tag = model,
                };

                // Sized to the format's own Width and Height, so a design larger than the panel
                // can be scrolled.
                Label label = new Label()
                {
                    Location = new Point(0, 0),
                    Width = Convert.ToInt32(model.Width),
                    Height = Convert.ToInt32(model.Height),
                    BackColor = Color.White,
                    Margin = new Padding(0),
                    Tag = model
                };

                // Designfile holds the serialized list of element attributes positioned on the
                // label.
                List<Ts_LabelAttribute> list = model.Designfile.DeserializeObject<List<Ts_LabelAttribute>>();

                foreach (Ts_LabelAttribute item in list)
                {
                    Label l_label = new Label()
                    {
                        AutoSize = false,
                        Text = item.LabelName,
                        Tag = item.LabelField,
                        Name = item.LabelField,
                        Height = item.Height,
                        Width = item.Width,
                        Location = new Point(item.X, item.Y),
                        BackColor = Color.White,
                    };

                    // Alignment code 3 centres, 1 left-aligns, and any other value right-aligns.
                    if (item.TextAlign == 3)
                    {
                        l_label.TextAlign = ContentAlignment.MiddleCenter;
                    }
                    else if (item.TextAlign == 1)
                    {
                        l_label.TextAlign = ContentAlignment.MiddleLeft;
                    }
                    else
                    {
                        l_label.TextAlign = ContentAlignment.MiddleRight;
                    }

                    // FontStyle "1" means bold and any other value regular; sizes are in pixels.
                    if (item.FontStyle == "1")
                    {
                        l_label.Font = new Font(item.FontFamily, item.FontSize, FontStyle.Bold, GraphicsUnit.Pixel);
                    }
                    else
                    {
                        l_label.Font = new Font(item.FontFamily, item.FontSize, FontStyle.Regular, GraphicsUnit.Pixel);
                    }

                    // Fields whose name contains qrcode are drawn as a QR image of the sample
                    // qrcode text, sized to the element box.
                    if (item.LabelField.Contains("qrcode"))
                    {
                        this.CreateGraphics();
                        Image img = BarcodeUtil.Builder(NType.QRCode, _model.qrcode, item.Width, item.Height, item.Angle, 4, 1);

                        l_label.Image = img;
                        label.Controls.Add(l_label);

                        l_label.MouseClick += Label_MouseClick;
                    }
                    else if (item.LabelField.Contains("barcode"))
                    {
                        // For a barcode rotated by 90 or 270 degrees, the image builder gets the
                        // width as the height too; the element label keeps the size it was given
                        // above.
                        if (item.Angle == 90 || item.Angle == 270)
                        {
                            item.Height = item.Width;
                        }
                        // Barcode text comes from GetBarcode for the sample product, and the
                        // symbology is the element's BarcodeFormat cast to NType.
                        string code = new Tb_ShopspBLL().GetBarcode(_model);  
                        this.CreateGraphics();
                      
                        Image img = BarcodeUtil.Builder((NType)item.BarcodeFormat, code, item.Width, item.Height, item.Angle, 4, 1);

                        l_label.Image = img;
                        label.Controls.Add(l_label);

                        l_label.MouseClick += Label_MouseClick;
                    }
                    else
                    {
                        string content = string.Empty;

                        // An element with no field is static text showing its own name; otherwise
                        // ConvertForamt formats the field from the sample product and parameters.
                        if (string.IsNullOrEmpty(item.LabelField))
                        {
                            content = item.LabelName;
                        }
                        else
                        {
                            content = new Ts_LabelFormatBLL().ConvertForamt(item.LabelField, _model, _local);
                        }
                        l_label.Text = content;

                        // When a border setting is present, it replaces the field name in Tag.
                        if (!string.IsNullOrEmpty(item.Border))
                        {
                            l_label.Tag = item.Border;
                        }

                        label.Controls.Add(l_label);
                        l_label.MouseClick += Label_MouseClick;
                    }
                }

                // Format name centred at y=180 under the scroll panel, spanning the full card
                // width.
                Label lb = new Label()
                {
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Location = new Point(0, xpan.Height - 40),
                    Margin = new Padding(0),
                    Padding = new Padding(0, 0, 0, 0),
                    Size = new Size(xpan.Width, 30),
                    Text = model.Name,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Tag = model
                };

                panel.Controls.Add(label);
                xpan.Controls.Add(panel);
                xpan.Controls.Add(lb);

                container.Controls.Add(xpan);

                panel.MouseClick += Label_MouseClick;
                lb.MouseClick += Label_MouseClick;
                label.MouseClick += Label_MouseClick;
                xpan.MouseClick += Label_MouseClick;

                // Re-highlights the selected format whenever its page is rebuilt, including a
                // format passed to the constructor.
                if (_LabelFormat?.ID == model?.ID)
                {
                    xpan._BorderColor = Color.FromArgb(30, 180, 152);
                }

            }
        }

        /// <summary>
        /// 分页控件
        /// </summary>
        /// <param name="count"></param>
        private void PageControls(int count)
        {
            // The pager is built only on the first call. Once a label named Previous exists, later
            // BindFill calls keep the existing labels, so the page count and total stay those of
            // the first call.
            if (aspNetPager.Controls.Find("Previous", false).FirstOrDefault() != null) return;

            aspNetPager.Padding = new Padding(0);

            Label lblTotal = new Label()
            {
                Margin = new Padding(5, 5, 5, 5),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                ImageAlign = ContentAlignment.MiddleRight,
                Size = new Size(200, 60),
                TextAlign = ContentAlignment.MiddleLeft,
                Text = string.Format("共{0}条", count),
            };

            Label lblPrevious = new Label()
            {
                Margin = new Padding(5, 5, 5, 5),
                BackColor = Color.Transparent,
                Image = Properties.Resources.pageup,
                ImageAlign = ContentAlignment.MiddleRight,
                Name = "Previous",
                Size = new Size(60, 60),
            };


            // Does nothing on the first page; otherwise it steps back one page, moves the
            // highlight to the label showing the new page number and rebinds.
            lblPrevious.MouseDown += (object o, MouseEventArgs e) =>
            {
                //本身是第一页，点击上一页无效
                if (_goodsIndex < 1)
                    return;
                _goodsIndex--;

                //查询控件，替换当前页样式
                Label current = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_goodsIndex + 1).ToString());
                // When no label shows the new page number, as for middle pages hidden behind
                // "...", the highlight stays where it was while the cards still change.
                if (current != null)
                {
                    // The current page label is recognised by its white text, so only one pager
                    // label may have White ForeColor at a time.
                    Label lblCache = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    lblCache.Image = Properties.Resources.pagenum;
                    lblCache.ForeColor = Color.FromArgb(30, 180, 152);

                    current.Image = Properties.Resources.pagenum_on;
                    current.ForeColor = Color.White;
                }

                BindFill();

            };

            Label lblNext = new Label()
            {
                Margin = new Padding(5, 5, 5, 5),
                BackColor = Color.Transparent,
                Image = Properties.Resources.pagedown,
                ImageAlign = ContentAlignment.MiddleLeft,
                Name = "Next",
                Size = new Size(60, 60),
            };
            // Ceiling division: 17 formats at 8 per page give (17+7)/8 = 3 pages; the handlers
            // below capture this value.
            int _pagecount = (_goodsCount + _goodsSize - 1) / _goodsSize;
            lblNext.MouseDown += (object o, MouseEventArgs e) =>
            {
                // Stops on the last page, whose zero-based index is _pagecount-1.
                if (_goodsIndex == _pagecount - 1)
                    return;
                _goodsIndex++;

                Label current = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_goodsIndex + 1).ToString());
                if (current != null)
                {
                    Label lblCache = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    lblCache.Image = Properties.Resources.pagenum;
                    lblCache.ForeColor = Color.FromArgb(30, 180, 152);

                    current.Image = Properties.Resources.pagenum_on;
                    current.ForeColor = Color.White;
                }
                BindFill();

            };

            // Order of addition sets the left-to-right flow: previous, page numbers, next, then
            // total.
            aspNetPager.Controls.Add(lblPrevious);
            // At most 10 number labels are shown.
            int showCount = _pagecount;
            if (_pagecount > 10)
            {
                showCount = 10;
            }
            for (int i = 1; i <= showCount; i++)
            {
                int p_index = i;
                // With more than 10 pages, slot 9 becomes "..." and slot 10 shows the last page;
                // for example, 15 pages give 1 to 8, "...", 15.
                if (_pagecount > 10)
                {
                    if (_pagecount > showCount && p_index == showCount)
                        p_index = _pagecount;
                    else if (p_index + 1 == showCount)
                        p_index = 0;
                }

                Label pageNum = new Label()
                {
                    Margin = new Padding(5, 5, 5, 5),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(30, 180, 152),
                    Image = Properties.Resources.pagenum,
                    Size = new Size(40, 60),
                    Text = p_index == 0 ? "..." : p_index.ToString(),
                    TextAlign = ContentAlignment.MiddleCenter,
                };

                // Page 1 starts highlighted, matching _goodsIndex starting at 0.
                if (i == 1)
                {
                    pageNum.Image = Properties.Resources.pagenum_on;
                    pageNum.ForeColor = Color.White;
                }

                // Clicking "..." is ignored; any other number jumps to that page, turning its
                // 1-based text into the zero-based index.
                pageNum.MouseDown += (object o, MouseEventArgs e) =>
                {
                    if (pageNum.Text == "...")
                        return;
                    _goodsIndex = Convert.ToInt32(pageNum.Text) - 1;

                    Label current = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == pageNum.Text);
                    if (current != null)
                    {
                        Label lblCache = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                        lblCache.Image = Properties.Resources.pagenum;
                        lblCache.ForeColor = Color.FromArgb(30, 180, 152);

                        current.Image = Properties.Resources.pagenum_on;
                        current.ForeColor = Color.White;
                    }
                    BindFill();

                };

                aspNetPager.Controls.Add(pageNum);
            }
            aspNetPager.Controls.Add(lblNext);
            aspNetPager.Controls.Add(lblTotal);

        }

        /// <summary>
        /// Disposes the designer components when disposing, then the base form.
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
        /// Lays out the card area under the title and close button, plus a bottom bar with the
        /// pager on the left and 确定 on the right; Load is wired here to FrmSettingLabelStyle_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.container = new FlowLayoutPanel();
            this.lblTitle = new Label();
            this.btnExit = new Label();
            this.btnUse = new XLabel();
            this.aspNetPager = new FlowLayoutPanel();
            this.aspNetPager1 = new Panel();
            this.aspNetPager1.SuspendLayout();
            this.SuspendLayout();
            // 
            // container
            // 
            this.container.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.container.BackColor = Color.FromArgb(242, 242, 242);
            this.container.Location = new Point(0, 53);
            this.container.Name = "container";
            this.container.Padding = new Padding(8, 0, 0, 0);
            this.container.Size = new Size(1196, 503);
            this.container.TabIndex = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.FromArgb(94, 94, 94);
            this.lblTitle.Location = new Point(15, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(74, 21);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "选择标签";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.Image = Properties.Resources.btn_close;
            this.btnExit.Location = new Point(1149, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(50, 50);
            this.btnExit.TabIndex = 0;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // btnUse
            // 
            this.btnUse._BackColor = Color.FromArgb(30, 180, 152);
            this.btnUse._Border = 0;
            this.btnUse._BorderColor = Color.White;
            this.btnUse._ForeColor = Color.White;
            this.btnUse._Radius = 10;
            this.btnUse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnUse.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnUse.Location = new Point(1060, 14);
            this.btnUse.Name = "btnUse";
            this.btnUse.Size = new Size(109, 41);
            this.btnUse.TabIndex = 1;
            this.btnUse.Text = "确定";
            this.btnUse.TextAlign = ContentAlignment.MiddleCenter;
            this.btnUse.Click += new EventHandler(this.btnUse_Click);
            // 
            // aspNetPager
            // 
            this.aspNetPager.Dock = DockStyle.Left;
            this.aspNetPager.Location = new Point(0, 0);
            this.aspNetPager.Name = "aspNetPager";
            this.aspNetPager.Size = new Size(742, 67);
            this.aspNetPager.TabIndex = 0;
            // 
            // aspNetPager1
            // 
            this.aspNetPager1.BackColor = Color.White;
            this.aspNetPager1.Controls.Add(this.btnUse);
            this.aspNetPager1.Controls.Add(this.aspNetPager);
            this.aspNetPager1.Dock = DockStyle.Bottom;
            this.aspNetPager1.Location = new Point(0, 556);
            this.aspNetPager1.Name = "aspNetPager1";
            this.aspNetPager1.Size = new Size(1199, 67);
            this.aspNetPager1.TabIndex = 3;
            // 
            // FrmSettingLabelStyle
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1199, 623);
            this.Controls.Add(this.container);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.aspNetPager1);
            this.Name = "FrmSettingLabelStyle";
            this.Text = "FrmSettingLabelStyle";
            this.Load += new EventHandler(this.FrmSettingLabelStyle_Load);
            this.aspNetPager1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
