/*
 * Fills a FlowLayoutPanel once with a grid of payment tiles, each a panel with a stretched
 * background image holding an empty docked label, and marks the first tile as selected. A panel
 * that already has controls is left unchanged.
 */
using BLL;
using System.Drawing;
using System.Windows.Forms;
using UI.Properties;
using Utility;

namespace UI
{
    public class PayBuild
    {
        public void Build(FlowLayoutPanel container, int _xcount, int _ycount, int _margin)
        {
            if (container.Controls.Count > 0)
            {
                return;
            }
       
            int itemWidth = container.Width;
            int itemHeigth = container.Height;
            // Example: width 600, 3 columns, margin 10 gives (600 - 30 - 10) / 3 = 186 per tile;
            // the extra margin keeps a row of left-margined tiles inside the width. _xcount and
            // _ycount must be non-zero since both divide.
            int controlCount = _xcount * _ycount; //总个数
                                                  //boxBoard/总列数为每列的宽度
            itemWidth = (itemWidth - _xcount * _margin - _margin) / _xcount;

            for (int i = 1; i <= controlCount; i++)
            {
                Panel panel = new Panel
                {
                    BackColor =  Color.White,
                    Location = new Point(0, 0),//新创建的控件 都是从box左上角进行填充，所以控件 坐标一直设为 (0,0)
                    Margin = new Padding(_margin,0,0,0), //间距
                    Size = new Size(itemWidth, itemHeigth / _ycount),
                    BackgroundImage = Resources.icon_pay_img,
                    BackgroundImageLayout=ImageLayout.Stretch
                };
                Label label = new Label()
                {
                    AccessibleName = "A",
                    BackColor = Color.Transparent,
                    Dock = DockStyle.Fill, Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(30, 180, 152),
                    ImageAlign = ContentAlignment.TopCenter,
                    Margin = new Padding(0),
                    Padding = new Padding(0, 30, 0, 10),
                    TextAlign = ContentAlignment.BottomCenter,
                };
                // Only the first tile starts selected: white text, the selected image and the Tag
                // select.
                if (i == 1)
                {
                    label.ForeColor = Color.White;
                    panel.BackgroundImage = Resources.icon_pay_img_select;
                    panel.Tag = "select";
                }
                panel.Controls.Add(label);
                container.Controls.Add(panel);
            }
        }
    }
}
