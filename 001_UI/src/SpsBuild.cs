/*
 * Builds the grid of goods tiles in a FlowLayoutPanel. It computes tile size from the container,
 * the goods_area layout settings and the auto-size mode, then adds one hidden panel per tile
 * holding positioned labels and a picture box, plus an optional trailing tile that opens the add
 * dialog. The goods_area settings and the first measured content height are static, so every
 * instance shares them, each constructor replaces the settings for all, and Build writes computed
 * sizes back into them. The tile size found on an instance's first build becomes the starting size
 * of its later builds.
 */
using BLL;
using Model;
using Model.Other;
using System;
using System.Drawing;
using System.Windows.Forms;
using UI.Properties;
using Utility;

namespace UI
{
    public class SpsBuild
    {
        /// <summary>
        /// Tile size from this instance's first build; zero until then, after which later builds
        /// start from it instead of 180 × 170.
        /// </summary>
        private int _ctl_width;
        private int _ctl_height;
        /// <summary>
        /// Static: shared by all instances, replaced by each constructor and partly rewritten by
        /// Build in auto-size mode.
        /// </summary>
        public static goods_area _goods_area { get; set; }

        /// <summary>
        /// Static height taken from the first container any instance builds; later builds size rows
        /// from it, not from the current container height.
        /// </summary>
        private static int _content_height;

        /// <summary>
        /// Auto-size mode: 168 × 129 base tiles stretched to fill the width, with picture, name and
        /// price positions recomputed into the settings.
        /// </summary>
        private bool _AotuSize;
        /// <summary>
        /// Refreshed through BindGoods after the add dialog closes with OK; may be null.
        /// </summary>
        public FrmLs _frmls;
        /// <summary>
        /// Affects only the auto-size positions, giving a shorter picture and a 52-pixel name
        /// block.
        /// </summary>
        private bool _isSearch;

        /// <summary>
        /// Replaces the shared settings with new defaults for every instance.
        /// </summary>
        public SpsBuild(bool AotuSize = false,bool isSearch = false)
        {
            _goods_area = new goods_area();
            this._AotuSize = AotuSize;
            this._isSearch = isSearch;
        }
        /// <summary>
        /// A null goods_area is replaced by new defaults.
        /// </summary>
        public SpsBuild(goods_area goods_area, bool AotuSize = false, FrmLs frmls = null)
        {
            if (goods_area == null)
            {
                _goods_area = new goods_area();
            }
            else
            {
                _goods_area = goods_area;
            }
            
            this._AotuSize = AotuSize;
            this._frmls = frmls;
        }

        /// <summary>
        /// ishowFY adds one trailing add tile; isAIModel "0" lets auto-size stretch rows to the
        /// height; isClear forces a rebuild through the width-fitting path. Returns the number of
        /// goods tiles, without the add tile.
        /// </summary>
        public int Build(FlowLayoutPanel container, bool ishowFY = true, string isAIModel = "0", bool isClear = false)
        { 
            if (container.Controls.Count > 0)
            {
                if (!isClear)
                {
                    if (ishowFY)
                    {
                        // One control is the add tile, so it is not counted.
                        return container.Controls.Count-1;

                    }
                    else
                    {
                        return container.Controls.Count;
                    }
                }
            }
            // Reached when the container is empty or isClear is set; the grid is rebuilt from
            // scratch.
            container.RemoveControls();
            int column = _goods_area.items.column_count; //列数  
            int row = _goods_area.items.row_count; //行数     
            int spacing = _goods_area.items.frame_spacing;
           
            float _font_size = _goods_area.items.goods_name.font_size;
            float _dj_font_size = _goods_area.items.dj.font_size;
            // Without the add tile and auto-size, a fixed 4 × 3 grid with 8-pixel spacing and
            // 16-pixel names is used, ignoring the settings.
            if (!ishowFY && !_AotuSize) {
                column = 4;
                row = 3;
                spacing = 8;
                _font_size = 16;
            }
            // A zero name size falls back to 16; the value is stored back into the shared settings
            // as an integer, dropping any fraction.
            if (_font_size == 0)
            {
                _font_size = 16;
            }
            _goods_area.items.goods_name.font_size = (int)_font_size;
            //商品框宽度
            int content_width =   container.Width - 7;
            //商品框高度
            int content_height = container.Height;

            // Set only by the first build of any instance; a resized container does not change it
            // afterwards.
            _content_height = _content_height == 0 ? content_height : _content_height;
            int button_width = 180;
            int button_height = 170;
            if (_ctl_width != 0)
            {
                button_width = _ctl_width;
                button_height = _ctl_height;
            }
            // Counts that fit the container, replaced by the configured column and row counts when
            // both are positive; both must end up non-zero because they divide below.
            int viewCount = content_width / button_width; //每行能显示的列数
            int vcount = content_height / button_height; //每行能显示的行数

            if (column > 0 && row > 0)
            {
                viewCount = column;
                vcount = row;
            }

            int count = viewCount * vcount; //能够显示的个数

            //商品框宽度
            int _wx = (content_width - (viewCount + 1) * spacing);
            //商品框高度
            int _hx = (_content_height - (vcount + 1) * spacing);
            // Example: content_width 993, 5 columns, spacing 10 gives (993 - 60) / 5 = 186 wide
            // with 3 pixels left over; height 600 with 3 rows gives (600 - 40) / 3 = 186 high. One
            // more gap than tiles is reserved in each direction.
            button_width = _wx / viewCount;
            int _wx2 = _wx % viewCount;
            //商品框高度
            button_height = _hx / vcount;
            int _hx2 = _hx % vcount;

            // Only the first size is cached; later builds of this instance start from it.
            if (_ctl_width == 0)
            {
                _ctl_width = button_width;
                _ctl_height = button_height;
            }

            int hang = count / vcount; //行数       
            
            // Width-fitting path, taken in auto-size mode or on a forced rebuild; without
            // auto-size it starts from the size just computed.
            if (_AotuSize | isClear)
            {
                /*动态计算，商品框宽度逻辑*/
                if (_AotuSize)
                {
                    button_width = 168; 
                    button_height = 129;
                }
                //根据宽度，以父容器宽度来计算每行能显示的按钮个数
                viewCount = (content_width) / (button_width + spacing);
                
                //根据算出的每行个数；多余的总宽度除以总个数，对button_width进行补充
                _wx2 = (content_width - viewCount * (button_width + spacing)) / viewCount;
                // Example with 168 × 129 tiles, spacing 10, width 993, height 600: 993 / 178 = 5
                // per row and the 103 spare pixels add 20 to each width (188); 600 / 139 = 4 rows,
                // and when isAIModel is "0" without isClear the 44 spare pixels add 11 to each
                // height (140).
                vcount = content_height / (button_height + spacing);
               
                //更加行数算出的列数，计算如何对多余的全部 进行分配
                if (isAIModel == "0" && !isClear)
                {
                    // Uses the live container height, unlike the cached _content_height.
                    _hx2 = (container.Height - vcount * (button_height + spacing)) / vcount;
                    button_height = button_height + _hx2;
                }

                button_width = button_width + _wx2;

                //计算出每列能显示的列数
                count = viewCount * vcount; //能够显示的个数

                hang = count / vcount;//行数 

                // Name and price text grow from 16 to 20 pixels once tiles are wider than 230.
                int font_czfs_size = 16;
                //根据宽度，判断商品名称的文本显示大小
                if (button_width > 230)
                {
                    font_czfs_size = 20;
                }
                if (_AotuSize)
                {
                    // Picture 70% of the width and half the height, centred, 5 pixels from the
                    // top; name 10 pixels narrower than the tile from half height; price 70% wide
                    // just below the name. Example with a 188 × 140 tile: picture 132 × 70 at x
                    // 28, name 178 wide at x 5, y 70.
                    _goods_area.items.goods_pic.width = 
                        Convert.ToInt32(button_width * 0.7);
                    _goods_area.items.goods_pic.height = button_height / 2;
                    _goods_area.items.goods_pic.x =
                        (button_width - _goods_area.items.goods_pic.width) / 2;
                    _goods_area.items.goods_pic.y = 5;

                    _goods_area.items.goods_name.width = button_width - 10;
                    _goods_area.items.goods_name.x =
                        (button_width - _goods_area.items.goods_name.width) / 2;
                    _goods_area.items.goods_name.y = button_height / 2;
                    _goods_area.items.goods_name.font_color =
                        ColorTranslator.ToHtml(Color.FromArgb(45, 45, 45));
                    _goods_area.items.goods_name.font_size = font_czfs_size;
                    _goods_area.items.goods_name.align = 1;

                    _goods_area.items.dj.width = Convert.ToInt32(button_width * 0.7);
                    _goods_area.items.dj.x =
                        (button_width - _goods_area.items.dj.width) / 2;
                    _goods_area.items.dj.y = _goods_area.items.goods_name.y +
                                             _goods_area.items.goods_name.height;
                    _goods_area.items.dj.font_color = ColorTranslator.ToHtml(Color.Red);
                    _goods_area.items.dj.font_size = font_czfs_size;
                    _goods_area.items.dj.align = 1;
                    if (_isSearch) {
                        // Shorter picture (height / 2.5, rounded by Convert.ToInt32), name
                        // directly under it with a fixed 52-pixel height, price after that.
                        _goods_area.items.goods_pic.height = 
                            Convert.ToInt32(button_height / 2.5);
                        _goods_area.items.goods_name.y = _goods_area.items.goods_pic.height;
                        _goods_area.items.goods_name.height = 52;
                        _goods_area.items.dj.y = _goods_area.items.goods_name.y +
                                             _goods_area.items.goods_name.height;
                    }
                }
            }
            // Read once per build; the kc label is added to a tile only when this value is "1" and
            // kc is visible in the settings.
            string no_fkc_xs = new Ts_Parm_ShopBLL().Get("no_fkc_xs");
            //循环一下 去商品显示框
            for (int i = 1; i <= count + (ishowFY ? 1 : 0); i++)
            {
                // Every tile, the add tile included, is created hidden with a left and top spacing
                // margin and a stretched background image.
                Panel panel1 = new Panel();
                panel1.Name = "content_border";
                panel1.Margin = new Padding(spacing, spacing, 0, 0);
                panel1.Padding = new Padding(1);
                panel1.Height = button_height;
                panel1.Width = button_width;
                panel1.Visible = false;
                panel1.BackgroundImage = Resources.sp_image;
                panel1.BackgroundImageLayout = ImageLayout.Stretch;
                //最后一个新增商品
                if (i == count + 1 & ishowFY)
                {
                    // With ishowFY, the index after the last goods tile becomes the add tile,
                    // using the picture and name positions from the settings.
                    panel1.BackgroundImage = Resources.sp_image_add;
                    Label lblpic = new Label();
                    {
                        lblpic.Name = "lbladd";
                        lblpic.Location = new Point(_goods_area.items.goods_pic.x,
                            _goods_area.items.goods_pic.y);
                    
                        lblpic.BackgroundImageLayout = ImageLayout.Center;
                        lblpic.Size = new Size(_goods_area.items.goods_pic.width,
                        _goods_area.items.goods_pic.height);
                        lblpic.BackColor = Color.Transparent;
                        lblpic.Image = Resources.icon_sp_add;
                    }
                    // Caption is white, 28 pixels high, placed at the name position with the name
                    // font.
                    Label lbltext = new Label();
                    {
                        lbltext.Name = "lbltext";
                        lbltext.Font = new Font(_goods_area.items.goods_name.font,
                            _goods_area.items.goods_name.font_size, GraphicsUnit.Pixel);
                        lbltext.ForeColor = Color.White;
                        lbltext.Location = new Point(_goods_area.items.goods_name.x,
                            _goods_area.items.goods_name.y);
                        lbltext.BackgroundImageLayout = ImageLayout.Center;
                        lbltext.Size = new Size(_goods_area.items.goods_name.width, 28);
                        lbltext.BackColor = Color.Transparent;
                        lbltext.Text = "新增商品".Tolang();
                        // align 0 maps to top, 1 to middle and any other value to bottom; the same
                        // mapping is used for every element below.
                        lbltext.TextAlign =
                            _goods_area.items.goods_name.align == 0
                                ? ContentAlignment.TopCenter
                                : _goods_area.items.goods_name.align == 1
                                    ? ContentAlignment.MiddleCenter
                                    : ContentAlignment.BottomCenter;
                    }
                    panel1.Controls.Add(lblpic);
                    panel1.Controls.Add(lbltext);
                    container.Controls.Add(panel1);
                    // Picture, caption and panel all open the add dialog, so a click anywhere on
                    // the tile reaches addsp.
                    panel1.Visible = false;
                    //如果是新增商品标签则绑定新增商品事件
                    lblpic.Click += addsp;
                    lbltext.Click += addsp;
                    panel1.Click += addsp;
                }
                else //如果不是新增商品标签则绑定商品信息
                {
                    // Each element takes size, position, colour and font from its entry in the
                    // shared settings, and is visible only when that entry's visible is "1".
                    PictureBox im = new PictureBox
                    {
                        Height = _goods_area.items.goods_pic.height,
                        Width = _goods_area.items.goods_pic.width,
                        BackColor = Color.Transparent,
                        Image = Resources.image_default,//会引发图片显示为边框图片的bug
                        Name = "im",
                        Location = new Point(_goods_area.items.goods_pic.x,
                            _goods_area.items.goods_pic.y),
                        Visible = _goods_area.items.goods_pic.visible == "1",
                        SizeMode = PictureBoxSizeMode.Zoom
                    };
                    int cx = Convert.ToInt32((_goods_area.items.goods_name.height) -
                                            _goods_area.items.goods_name.font_size) - 4;
                    int _tsize = cx / 2;
                    // Long names are cut with an ellipsis; text starts empty.
                    Label mc = new Label
                    {
                        AutoSize = false,
                        AutoEllipsis = true,
                        Height = _goods_area.items.goods_name.height,
                        Width =  _goods_area.items.goods_name.width,
                        ForeColor =
                            ColorTranslator.FromHtml(_goods_area.items.goods_name.font_color),
                        BackColor = Color.Transparent,
                        Font = new Font(_goods_area.items.goods_name.font,
                            _goods_area.items.goods_name.font_size, GraphicsUnit.Pixel),
                        Name = "mc",
                        Margin = new Padding(0),
                        Location = new Point(_goods_area.items.goods_name.x,
                            _goods_area.items.goods_name.y),
                        Text = "",
                        Visible = _goods_area.items.goods_name.visible == "1",
                        Padding = new Padding(0, 5, 0, 5),
                        TextAlign =
                            _goods_area.items.goods_name.align == 0
                                ? ContentAlignment.TopCenter
                                : _goods_area.items.goods_name.align == 1
                                    ? ContentAlignment.MiddleCenter
                                    : ContentAlignment.BottomCenter
                    };
                    // Initial text is ParamController._money_symbol followed by a fixed amount.
                    Label dj = new Label
                    {
                        AutoSize = false,
                        AutoEllipsis = true,
                        Height = _goods_area.items.dj.height,
                        Width = _goods_area.items.dj.width,
                        ForeColor = ColorTranslator.FromHtml(_goods_area.items.dj.font_color),
                        BackColor = Color.Transparent,
                        Font = new Font(_goods_area.items.dj.font,
                            _goods_area.items.dj.font_size, GraphicsUnit.Pixel),
                        Name = "dj",
                        Margin = new Padding(0),
                        Location = new Point(_goods_area.items.dj.x,
                            _goods_area.items.dj.y),
                        Text = $"{ParamController._money_symbol}88.00",
                        Visible = _goods_area.items.dj.visible == "1",
                        TextAlign =
                            _goods_area.items.dj.align == 0
                                ? ContentAlignment.TopCenter
                                : _goods_area.items.dj.align == 1
                                    ? ContentAlignment.MiddleCenter
                                    : ContentAlignment.BottomCenter
                    };
                    Label bm = new Label
                    {
                        AutoSize = false,
                        AutoEllipsis = true,
                        Height = _goods_area.items.bm.height,
                        Width = _goods_area.items.bm.width,
                        ForeColor = ColorTranslator.FromHtml(_goods_area.items.bm.font_color),
                        BackColor = Color.Transparent,
                        Font = new Font(_goods_area.items.bm.font,
                            _goods_area.items.bm.font_size, GraphicsUnit.Pixel),
                        Name = "bm",
                        Margin = new Padding(0),
                        Location = new Point(_goods_area.items.bm.x,
                            _goods_area.items.bm.y),
                        Text = "编码",
                        Visible = _goods_area.items.bm.visible == "1",
                        TextAlign =
                            _goods_area.items.bm.align == 0
                                ? ContentAlignment.TopCenter
                                : _goods_area.items.bm.align == 1
                                    ? ContentAlignment.MiddleCenter
                                    : ContentAlignment.BottomCenter
                    };

                    Label barcode = new Label
                    {
                        AutoSize = false,
                        AutoEllipsis = true,
                        Height = _goods_area.items.barcode.height,
                        Width = _goods_area.items.barcode.width,
                        ForeColor =
                            ColorTranslator.FromHtml(_goods_area.items.barcode.font_color),
                        BackColor = Color.Transparent,
                        Font = new Font(_goods_area.items.barcode.font,
                            _goods_area.items.barcode.font_size, GraphicsUnit.Pixel),
                        Name = "barcode",
                        Margin = new Padding(0),
                        Location = new Point(_goods_area.items.barcode.x,
                            _goods_area.items.barcode.y),
                        Text = "条码",
                        Visible = _goods_area.items.barcode.visible == "1",
                        TextAlign =
                            _goods_area.items.barcode.align == 0
                                ? ContentAlignment.TopCenter
                                : _goods_area.items.barcode.align == 1
                                    ? ContentAlignment.MiddleCenter
                                    : ContentAlignment.BottomCenter
                    };
                    Label gg = new Label
                    {
                        AutoSize = false,
                        AutoEllipsis = true,
                        Height = _goods_area.items.gg.height,
                        Width = _goods_area.items.gg.width,
                        ForeColor = ColorTranslator.FromHtml(_goods_area.items.gg.font_color),
                        BackColor = Color.Transparent,
                        Font = new Font(_goods_area.items.gg.font,
                            _goods_area.items.gg.font_size, GraphicsUnit.Pixel),
                        Name = "gg",
                        Margin = new Padding(0),
                        Location = new Point(_goods_area.items.gg.x,
                            _goods_area.items.gg.y),
                        Text = "gg",
                        Visible = _goods_area.items.gg.visible == "1",
                        TextAlign =
                            _goods_area.items.gg.align == 0
                                ? ContentAlignment.TopCenter
                                : _goods_area.items.gg.align == 1
                                    ? ContentAlignment.MiddleCenter
                                    : ContentAlignment.BottomCenter
                    };

                    Label zh = new Label
                    {
                        AutoSize = false,
                        AutoEllipsis = true,
                        Height = _goods_area.items.unit.height,
                        Width = _goods_area.items.unit.width,
                        ForeColor =
                            ColorTranslator.FromHtml(_goods_area.items.unit.font_color),
                        BackColor = Color.Transparent,
                        Font = new Font(_goods_area.items.unit.font,
                            _goods_area.items.unit.font_size, GraphicsUnit.Pixel),
                        Name = "unit",
                        Margin = new Padding(0),
                        Location = new Point(_goods_area.items.unit.x,
                            _goods_area.items.unit.y),
                        Text = "kg",
                        Visible = false,
                        TextAlign =
                            _goods_area.items.unit.align == 0
                                ? ContentAlignment.TopCenter
                                : _goods_area.items.unit.align == 1
                                    ? ContentAlignment.MiddleCenter
                                    : ContentAlignment.BottomCenter
                    };

                    //sim
                    Label sim = new Label()
                    {
                        AutoSize = false,
                        AutoEllipsis = true,
                        Height = _goods_area.items.unit.height,
                        Width = panel1.Width - 10,
                        ForeColor =
                            ColorTranslator.FromHtml(_goods_area.items.unit.font_color),
                        BackColor = Color.Transparent,
                        Font = new Font(_goods_area.items.unit.font,
                            14, GraphicsUnit.Pixel),
                        Name = "sim",
                        Margin = new Padding(0),
                        Location = new Point(0, 0),
                        Text = "",
                        Visible = false,
                        TextAlign = ContentAlignment.MiddleLeft
                    };

                    // Hidden, fixed 70 pixels wide against the tile's right edge, with dj's
                    // height, font and colour.
                    Label je = new Label()
                    {
                        AutoSize = false,
                        Height = _goods_area.items.dj.height,
                        Width = 70,
                        ForeColor =
                            ColorTranslator.FromHtml(_goods_area.items.dj.font_color),
                        BackColor = Color.Transparent,
                        Font = new Font(_goods_area.items.dj.font,
                            _goods_area.items.dj.font_size, GraphicsUnit.Pixel),
                        Name = "je",
                        Margin = new Padding(0),
                        Location = new Point(panel1.Width - 70, 5),
                        Text = "¥188.00",
                        Visible = false,
                        TextAlign = ContentAlignment.MiddleRight
                    };
                    // Corner radius is half the height; added only when flag_czfs is visible in
                    // the settings.
                    XLabel flag_czfs = new XLabel
                    {
                        _BackColor = Color.FromArgb(255, 85, 85),
                        _Radius = Convert.ToInt32(_goods_area.items.flag_czfs.height * 0.5),
                        _ForeColor = ColorTranslator.FromHtml(_goods_area.items.flag_czfs.font_color),
                        Height = _goods_area.items.flag_czfs.height,
                        Width = _goods_area.items.flag_czfs.width,
                       
                        Font = new Font(_goods_area.items.flag_czfs.font,
                            _goods_area.items.flag_czfs.font_size,
                            GraphicsUnit.Pixel),
                        Name = "flag_czfs",
                        Margin = new Padding(0),
                        Location = new Point(_goods_area.items.flag_czfs.x,
                            _goods_area.items.flag_czfs.y),
                        Text = "计件",
                        Visible = false,
                        TextAlign =
                            _goods_area.items.flag_czfs.align == 0
                                ? ContentAlignment.TopCenter
                                : _goods_area.items.flag_czfs.align == 1
                                    ? ContentAlignment.MiddleCenter
                                    : ContentAlignment.BottomCenter
                    };
                    //kc

                    Label kc = new Label
                    {
                        AutoSize = false,
                        AutoEllipsis = true,
                        Height = _goods_area.items.kc.height,
                        Width = _goods_area.items.kc.width,
                        ForeColor =
                            ColorTranslator.FromHtml(_goods_area.items.kc.font_color),
                        BackColor = Color.Transparent,
                        Font = new Font(_goods_area.items.kc.font,
                            _goods_area.items.kc.font_size, GraphicsUnit.Pixel),
                        Name = "kc",
                        Margin = new Padding(0),
                        Location = new Point(_goods_area.items.kc.x,
                            _goods_area.items.kc.y),
                        Text = "库存 -",
                        Visible = _goods_area.items.kc.visible == "1",
                        TextAlign =
                            _goods_area.items.kc.align == 0
                                ? ContentAlignment.TopCenter
                                : _goods_area.items.kc.align == 1
                                    ? ContentAlignment.MiddleCenter
                                    : ContentAlignment.BottomCenter
                    };
                    // Controls added earlier sit higher in the z-order, so where they overlap, je,
                    // dj and sim draw over the picture and the name.
                    panel1.Controls.Add(je);
                    panel1.Controls.Add(dj);
                    panel1.Controls.Add(sim);
                    panel1.Controls.Add(im);
                    panel1.Controls.Add(mc); //商品名称
                    panel1.Controls.Add(bm);
                    panel1.Controls.Add(barcode);
                    panel1.Controls.Add(gg);
                    if (_goods_area.items.flag_czfs.visible == "1")
                    {
                        panel1.Controls.Add(flag_czfs);
                    }
                    if (_goods_area.items.kc.visible == "1" && no_fkc_xs == "1")
                    {
                        panel1.Controls.Add(kc);
                    }
                    container.Controls.Add(panel1);
                    // Fixed 4 × 3 layout: the picture is centred 5 pixels from the top, the name,
                    // 10 pixels narrower than the tile, is centred under it, and the price is
                    // centred under the name, overlapping it by 5 pixels; bm and barcode are
                    // hidden.
                    if (!ishowFY && !_AotuSize) {
                        im.Visible = true;
                        bm.Visible = false;
                        barcode.Visible = false;
                        mc.Width = panel1.Width - 10;
                        im.BackgroundImageLayout = ImageLayout.Center;
                        dj.TextAlign = ContentAlignment.MiddleCenter;
                        im.Location = new Point ((panel1.Width - im.Width) / 2, 5);
                        mc.Location= new Point((panel1.Width - mc.Width) / 2, im.Location.Y+ im.Height);
                        dj.Location = new Point((panel1.Width - dj.Width) / 2, mc.Location.Y + mc.Height-5);
                    }
                }
            }

            // Goods tile count only; the add tile is not included.
            return count;
        }

        /// <summary>
        /// 新增商品事件 
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void addsp(object s, EventArgs e)
        {

            // A label sender sits inside the add tile, so the Tag comes from its parent; the panel
            // supplies its own Tag. A missing Tag yields null.
            Control ctl3 = s as Control;
            string _x = string.Empty;
            Label label1 = ctl3 as Label;
            if (label1 != null)
            {
                _x = label1.Parent.Tag?.ToString();
            }
            else
            {
                _x = ctl3.Tag?.ToString();
            }
            // The dialog is disposed after closing; only an OK result refreshes goods through
            // _frmls, and only when one was passed to the constructor.
            using (FrmAddShopSp win = new FrmAddShopSp(_x))
            {
                if (win.ShowDialog(ctl3) == DialogResult.OK)
                {
                    if (_frmls != null)
                    {
                        _frmls.BindGoods();
                    }
                }
            }
        }
    } 
}
