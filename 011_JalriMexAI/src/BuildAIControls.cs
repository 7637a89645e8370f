/*
 * Fills a FlowLayoutPanel with a grid of xcount by ycount tile panels sized so the grid covers the
 * container exactly. Each tile holds labels ctl1, ctl2, ctl3 and ctl5 (commented mc, dj, bm and
 * lblPrice) and a picture box ctl4 showing a default image. BuildFilter decides whether a rebuild
 * is needed and passes the container size to CreateControls. CreateControls clears the container,
 * derives tile sizes from a fixed 2-pixel margin, and returns the tile count. Tiles are created
 * with Visible set to false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.AI
{
    /// <summary>
    /// 构建智能称控件
    /// </summary>
    public class BuildAIControls
    {

        /// <summary>
        /// 生成图片控件
        /// </summary>
        /// <param name="container"></param>
        /// <param name="reset">重建</param>
        public int BuildFilter(FlowLayoutPanel container, bool reset = false,
            int xcount = 5, int ycount = 2, int mc_linefeed = 0,float fontsize_mc = 18,
            float fontsize_dj = 14,float fontsize_bm = 14,bool auto=true)
        {
            // Without reset, an already filled container is left unchanged and its current control
            // count is returned; pass reset to rebuild, for example with a new grid size.
            if (container.Controls.Count > 0 && !reset)
            {
                return container.Controls.Count;
            }
            // A container with zero width or height returns 0 and creates nothing, because every
            // tile size is derived from these two dimensions.
            if (container.Width <= 0 || container.Height <= 0)
            {
                return 0;
            }
            var width = container.Width;
            var height = container.Height;
            return CreateControls(container, width, height, xcount, ycount, mc_linefeed, fontsize_mc, fontsize_dj, fontsize_bm);

        }

        /// <summary>
        /// 创建控件
        /// </summary>
        private static int CreateControls(FlowLayoutPanel container, int width, int height, int xcount, int ycount, int mc_linefeed, float fontsize_mc, float fontsize_dj, float fontsize_bm)
        {
            int margin = 2;//行距和列距
            int imagecount = xcount * ycount;//总数

            // Each tile reserves 2*margin pixels of gap. For width 1000 and xcount 5 the usable
            // width is 1000 - 5*4 = 980; for height 600 and ycount 2 the usable height is 600 -
            // 2*4 = 592.
            var _width = width - xcount * margin * 2;
            var _height = height - ycount * margin * 2;

            // Integer division gives 196 per tile. The last column gets the remainder plus the
            // 4-pixel gap it does not use (980 % 5 + 4 = 4), so a row fills exactly 1000:
            // 4*(196+4) + 200.
            int _width_s = _width / xcount;
            int _width_last = _width % xcount + margin * 2;

            // Rows work the same way: 296 per tile and 592 % 2 + 4 = 4 extra for the last row, so
            // (296+4) + 300 = 600.
            int _height_s = _height / ycount;
            int _height_last = _height % ycount + margin * 2;
            container.Controls.Clear();
            for (int i = 1; i <= imagecount; i++)
            {
                var ctl = new Panel()
                {
                    Name = "ctl",
                    Margin = new Padding(0, 0, margin * 2, margin * 2),
                    Padding = new Padding(0),
                    Height = _height_s,
                    Width = _width_s,
                    Visible = false,
                    BackColor = Color.White,
                    BackgroundImageLayout = ImageLayout.Stretch,
                    TabIndex = i,
                };
                // i is 1-based, so i % xcount == 0 marks the last tile of each row; that tile
                // takes the extra width and drops its right gap.
                if (i % xcount == 0)
                {
                    ctl.Width += _width_last;
                    ctl.Margin = new Padding(0, 0, 0, margin * 2);
                }
                // The final xcount tiles form the last row; they take the extra height and drop
                // their bottom gap. This assignment replaces the margin set above, so the very
                // last tile, which is in both the last row and the last column, has its margin
                // zeroed explicitly.
                if (i > imagecount - xcount)
                {
                    ctl.Height += _height_last;

                    ctl.Margin = new Padding(0, 0, margin * 2, 0);
                    if (imagecount == i)
                    {
                        ctl.Margin = new Padding(0, 0, 0, 0);
                    }
                }


                //mc
                var ctl1 = new Label()
                {
                    Name = "ctl1",
                    ForeColor = ColorTranslator.FromHtml("#333333"),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(Global.DefaultFontName, fontsize_mc <= 0 ? 18 : fontsize_mc, FontStyle.Regular, GraphicsUnit.Pixel),
                    BackColor = Color.Transparent,
                    Height = Convert.ToInt32(ctl.Height * 0.13) + 30,
                    Width = ctl.Width,
                    TabIndex = i,
                };
                // mc_linefeed 0 truncates the name with an ellipsis and pads it 10 pixels top and
                // bottom. A value of 1 lets it wrap with no padding, and any other value wraps
                // with the padding. Font sizes of 0 or less fall back to 18 for this label and to
                // 14 for the others.
                ctl1.AutoEllipsis = mc_linefeed == 0;
                ctl1.Padding = mc_linefeed == 1 ? new Padding(0, 0, 0, 0) : new Padding(0, 10, 0, 10);
                //dj
                var ctl2 = new Label()
                {
                    Name = "ctl2",
                    AutoEllipsis = true,
                    Padding = new Padding(0),
                    ForeColor = ColorTranslator.FromHtml("#333333"),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(Global.DefaultFontName, fontsize_dj <= 0 ? 14 : fontsize_dj, FontStyle.Bold, GraphicsUnit.Pixel),
                    BackColor = Color.Transparent,
                    Height = Convert.ToInt32(ctl.Height * 0.16),
                    Width = ctl.Width,
                    TabIndex = i,
                };
                //bm
                var ctl3 = new Label()
                {
                    Name = "ctl3",
                    AutoEllipsis = true,
                    ForeColor = ColorTranslator.FromHtml("#333333"),
                    TextAlign = ContentAlignment.BottomLeft,
                    Font = new Font(Global.DefaultFontName, fontsize_bm <= 0 ? 14 : fontsize_bm, FontStyle.Regular, GraphicsUnit.Pixel),
                    BackColor = Color.Transparent,
                    Height = Convert.ToInt32(ctl.Height * 0.12),
                    Padding = new Padding(10, 0, 0, 0),
                    Width = ctl.Width,
                    TabIndex = i,
                    Dock = DockStyle.Bottom
                };

                //image
                var ctl4 = new PictureBox()
                {
                    Name = "ctl4",
                    BackgroundImageLayout = ImageLayout.Zoom,
                    BackColor = Color.Transparent,
                    BackgroundImage = JalriMex.AI.Properties.Resources.imagedefault,
                    Width = ctl.Width,
                    TabIndex = i,
                };
                //lblPrice
                var ctl5 = new Label()
                {
                    Name = "ctl5",
                    AutoEllipsis = true,
                    Padding = new Padding(0),
                    ForeColor = ColorTranslator.FromHtml("#333333"),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(Global.DefaultFontName, fontsize_dj <= 0 ? 14 : fontsize_dj, FontStyle.Bold, GraphicsUnit.Pixel),
                    BackColor = Color.Transparent,
                    Height = Convert.ToInt32(ctl.Height * 0.16),
                    Width = ctl.Width - ctl2.Width,
                    TabIndex = i,
                };

                ctl.Controls.Add(ctl1);
                ctl.Controls.Add(ctl2);
                ctl.Controls.Add(ctl5);
                // ctl3 is added to the picture box rather than the tile, so its bottom dock places
                // it along the picture's lower edge.
                ctl4.Controls.Add(ctl3);
                ctl.Controls.Add(ctl4);
                container.Controls.Add(ctl);

                // Stacks the name label at the top, with ctl2 and ctl5 side by side beneath it and
                // the picture below them.
                ctl1.Location = new Point(0, 0);
                ctl2.Location = new Point(0, ctl1.Bottom);
                ctl5.Location = new Point(ctl2.Right, ctl2.Location.Y);
                ctl4.Location = new Point(0, ctl2.Bottom);
                // Must run after ctl4.Location is set, because the picture's height is the tile
                // height below its Top, less 6 pixels.
                ctl4.Height = ctl.Height - ctl4.Top - 6;
            }
            // Returns the number of tiles created, xcount * ycount, which is 10 for the defaults.
            return imagecount;
        }

    }
}
