/*
 * Builds the category bar inside a panel: one FlowLayoutPanel row per configured row, each holding
 * equally sized coloured button panels with a centred bold label, framed by previous and next
 * labels. Sizes come from the cate_area settings held by the instance. When the panel is docked
 * top or bottom the buttons run across the width; otherwise each row holds one full-width button
 * per row. Build fills the panel only once, and later calls on a non-empty panel just report the
 * count, so pass isClear to rebuild after a resize or a settings change.
 */
using Model.Other;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;
using Utility;

namespace UI
{
    public class CateBuild
    {
        /// <summary>
        /// Layout settings read by Build; the single-argument constructor starts from a new default
        /// cate_area.
        /// </summary>
        public cate_area _cate_area { get; set; }
        /// <summary>
        /// When true and the bar is docked top or bottom, Build ignores the configured column count
        /// and fits as many 120-pixel buttons as the width allows.
        /// </summary>
        private bool _AutoSize;
        public CateBuild(bool AutoSize)
        {
            _cate_area = new cate_area();
            this._AutoSize = AutoSize;
        }

        public CateBuild(cate_area cate_area, bool AutoSize)
        {
            _cate_area = cate_area;
            this._AutoSize = AutoSize;
        }

        /// <summary>
        /// Returns the number of buttons per row when docked top or bottom, or the number of rows
        /// otherwise; the caller can use it as a page size.
        /// </summary>
        public int Build(Panel container, bool isClear = false)
        {
            if (isClear)
            {
                container.Controls.Clear();
            }
            // Already built: return the count without rebuilding. For top/bottom dock this counts
            // the direct children named back in the first row, so that name must stay in step with
            // the panels created in the loop below.
            if (container.Controls.Count > 0)
            {
                if (container.Dock == DockStyle.Top || container.Dock == DockStyle.Bottom)
                {
                    return container.Controls[0].Controls.Find("back", false).Count();
                }
                else
                {
                    // A zero row_count falls back to 2, the same default used when building.
                    return _cate_area.items.row_count == 0 ? 2 : _cate_area.items.row_count;
                }
            }
            container.Height = _cate_area.height;
            float _font_size = _cate_area.items.font_size;
            int _spacing = _cate_area.items.frame_spacing;

            int column = _cate_area.items.column_count; //默认列数
            int row = _cate_area.items.row_count; //行数   
            // Zero in the settings means unset: 8 columns and 2 rows.
            if (column == 0) column = 8;
            if (row == 0) row = 2;
            //分类条的宽
            int panel_width = container.Width - 7;
            // A single row gets half the configured height, so it keeps the size each row would
            // have in a two-row bar.
            if (row == 1)
            {
                container.Height = container.Height / 2;
            }
            // Height left for buttons after one spacing gap per row.
            int panel_height = container.Height - _spacing * row;
            //初始化 默认的按钮宽和高
            int button_width = 120;
            int button_height = panel_height / row;

            int vcount = 0;
            bool isTBdock = false;

            // Example: width 1000 gives panel_width 993; with spacing 5 and 8 columns each button
            // is (993 - 80 - 10 - 40) / 8 = 107 pixels, the 80 matching the two 40-pixel
            // previous/next labels.
            if (container.Dock == DockStyle.Top | container.Dock == DockStyle.Bottom)
            {
                //上下停靠 宽度为 分页宽度相加固定+显示个数相加的空格宽度+按钮宽度
                button_width = (panel_width - 80 - _spacing*2 - _spacing * column) / column;
                isTBdock = true;//判断是上下停靠
                vcount = column;
            }
            else
            {
                // Side dock: buttons are 10 pixels narrower than the bar, and 40 pixels of height
                // are kept for the paging labels before each button loses two spacings. Example:
                // height 400, spacing 5, 2 rows gives (390 - 40) / 2 - 10 = 165.
                button_width = panel_width - 10;
                button_height = (panel_height - 40)/ row - _spacing*2;
                vcount = row;
                isTBdock = false;
            }

            int viewCount = vcount; //每行显示的行列数 
            int content_width =   container.Width - 7;
            /*
             * 上下停靠 时，所有设置都依据分类条宽度进行设计
             * 左右停靠 时，所有设置都依据分类条高度进行设计
             **/
            //动态计算按钮宽度时
            if (_AutoSize & isTBdock == true)//上下停靠
            {
                if (_AutoSize) 
                {
                    button_width = 120;
                }
                //根据宽度，以父容器宽度来计算每行能显示的按钮个数
                column = (content_width - 80 - _spacing*2  ) /  button_width;
                // Example: content_width 993, spacing 5 gives (993 - 80 - 10) / 120 = 7 columns;
                // the 28 pixels left after 7 × 125 are spread as 4 extra per button, so each is
                // 124 wide. At least one column keeps the division from hitting zero.
                if (column <= 0)
                {
                    column = 1;
                }
                //根据算出的每行个数；多余的总宽度除以总个数，对button_width进行补充
                int _wx = (content_width - 80 - _spacing*2  -  (column * (button_width + _spacing))) / column - 0;

                button_width = button_width + _wx;

                viewCount = column;//行数 宽

                vcount = column;
                // Resets the panel to the configured height, also after the single-row halving;
                // button_height keeps the value computed earlier.
                container.Height = _cate_area.height;
                viewCount = vcount / 1; //每行显示的行列数   
            }
            // Base colour; from the second row on it switches when distinguish_cate is "1", and it
            // is not reset, so every later row keeps it.
            Color color = Color.FromArgb(83, 87, 105);
            for (int j = 0; j < row; j++)
            {
                // Each row docks to the bottom and takes an equal share of the panel height.
                FlowLayoutPanel _fp_container = new FlowLayoutPanel
                {
                    Name = "catepanel" + j,
                    Dock = DockStyle.Bottom,
                    Height = container.Height/row,
                    Padding = new Padding(3, 0, 0, 0)
                };
                //按钮行 超出一页的事件可以自动排序到第二页。
                if (j == 1)
                {
                    if (_cate_area.items.distinguish_cate == "1")
                    {
                        color = Color.FromArgb(104, 134, 154);
                    }
                }
                // Top/bottom dock frames each row with a 40-pixel previous label on the left and a
                // next label on the right, both as tall as a button.
                if (isTBdock)
                {
                    Label side_l = new Label()
                    {
                        Margin = new Padding(_spacing, _spacing, 0, 0),
                        BackColor = color,
                        Cursor = Cursors.Hand,
                        Image = Resources.previous,
                        Name = "categoryPrevious",
                        Size = new Size(40, button_height)
                    };
                    _fp_container.Controls.Add(side_l);
                }

                for (int i = 1; i <= viewCount; i++)
                {
                    Panel panel_back = new Panel
                    {
                        Name = "back",
                        Padding = new Padding(0),
                        Size = new Size(button_width, button_height),
                        BackColor = color
                    };
                    // Top/bottom dock uses only left and top spacing so the row fits the width
                    // computed above; side dock keeps 5 pixels on each side.
                    if (isTBdock)
                    {
                        panel_back.Margin = new Padding(_spacing, _spacing, 0, 0);
                    }
                    else
                    {
                        panel_back.Margin = new Padding(5, _spacing, 5, _spacing);
                    }
                    int verticalPadding = 0;
                    // Created without text; the font size from settings is in pixels.
                    Label label = new Label()
                    {
                        AccessibleName = "A",
                        Margin = new Padding(0),
                        Padding = new Padding(0, verticalPadding, 0, verticalPadding),
                        Size = new Size(button_width, button_height),
                        AutoSize = false,
                        BackColor = Color.Transparent,
                        ForeColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, _cate_area.items.font_size, FontStyle.Bold, GraphicsUnit.Pixel),
                        TextAlign = ContentAlignment.MiddleCenter
                    };
                    panel_back.Controls.Add(label);
                    _fp_container.Controls.Add(panel_back);
                }
                if (isTBdock)
                {
                    Label side_r = new Label();
                    side_r.Margin = new Padding(_spacing, _spacing, 0, 0);
                    side_r.BackColor = color;
                    side_r.Cursor = Cursors.Hand;
                    side_r.Image = Resources.next;
                    side_r.Name = "categoryNext";

                    side_r.Size = new Size(40, button_height);

                    _fp_container.Controls.Add(side_r);
                }
                else
                {
                    // Side dock puts both paging labels after the buttons, each about half a
                    // button wide and 50 pixels high.
                    Label side_r = new Label();                   
                    side_r.Margin = new Padding(5, 0, 5, 0);
                    side_r.BackColor = color;
                    side_r.Cursor = Cursors.Hand;
                    side_r.Image = Resources.previous;
                    side_r.Name = "categoryPrevious";
                    side_r.Size = new Size(button_width / 2 - 5, 50);

                    _fp_container.Controls.Add(side_r);

                    Label side_l = new Label();
                    side_l.Margin = new Padding(5, 0, 5, 0);
                    side_l.BackColor = color;
                    side_l.Cursor = Cursors.Hand;
                    side_l.Image = Resources.next;
                    side_l.Name = "categoryNext";
                    side_l.Size = new Size(button_width / 2 - 2 - 5, 50);

                    _fp_container.Controls.Add(side_l);
                }

                container.Controls.Add(_fp_container);
            }

            // Per-row button count for top/bottom dock, row count for side dock.
            return vcount;
        }
    }
}
