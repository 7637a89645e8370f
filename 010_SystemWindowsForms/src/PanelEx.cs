/*
 * A panel that paints its own background and outline, either as a rounded rectangle or as a plain
 * one. The four public properties each store a field and call Refresh, so a change repaints at
 * once. OnResize also refreshes, because the shape is built from the current Width and Height.
 * OnPaint builds the rounded outline through DrawRoundRect when the radius is positive, and
 * otherwise uses FillRectangle and DrawRectangle.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace System.Windows.Forms
{
    public class PanelEx : Panel
    {
        /// <summary>
        /// Corner value passed to DrawRoundRect as the size of each arc's bounding square. So 15
        /// gives corners whose curve spans 15 pixels, not a 15-pixel radius.
        /// </summary>
        private int _radius = 15;
        private Color _backcolor = Color.White;
        private int _border = 1;
        private Color _bordercolor = Color.White;

        public PanelEx()
        {
        }

        #region Pannel 扩展边框属性
        /// <summary>
        /// 背景颜色
        /// </summary>
        public Color _BackColor
        {
            get => _backcolor;
            set { _backcolor = value; Refresh(); }
        }
        /// <summary>
        /// 边框线宽度 0 无边框
        /// </summary>
        public int _Border
        {
            get => _border;
            set { _border = value; Refresh();}
        }
        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color _BorderColor
        {
            get => _bordercolor;
            set { _bordercolor = value; Refresh(); }
        }
        /// <summary>
        /// 圆角半径
        /// </summary>
        public int _Radius
        {
            get => _radius;
            set { _radius = value;Refresh(); }
        }
        #endregion

        private IContainer components = null;

        /// <summary>
        /// 绘制圆框形状
        /// </summary>
        private static GraphicsPath DrawRoundRect(int x, int y, int width, int height, int lt, int rt, int rb, int lb)
        {//左上角，右上角。左下角
            // Each arc sits in a square of the given size at one corner and sweeps 90 degrees
            // clockwise, starting at 180 for the top-left. CloseAllFigures then joins the four
            // arcs with straight edges. Example: x=0, width=99, rt=15 puts the top-right square at
            // 84..99.
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(x, y, lt, lt, 180, 90);//上左角
            gp.AddArc(x + width - rt, y, rt, rt, 270, 90);//上右角
            gp.AddArc(x + width - rb, y + height - rb, rb, rb, 0, 90);//右下角
            gp.AddArc(x, y + height - lb, lb, lb, 90, 90);//左下角
            gp.CloseAllFigures();
            return gp;
        }
        /// <summary>
        /// 绘制组件
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            //指定呈现一些事情
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            e.Graphics.TextRenderingHint = Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            //画出面板
            Rectangle Rectangle = new Rectangle(0, 0, Width, Height);
            if (_radius > 0)
            {
                // A GDI+ pen of width zero still draws a one-pixel line, so with no border the
                // color is set to the background, which hides that line. This writes the field, so
                // _BorderColor reads as the background color from then on.
                if (_Border == 0)               //为了画3d背景
                    _bordercolor = _BackColor;
                // Width and height are reduced by one so the right and bottom edges of the path
                // land on the last pixel inside the control rather than just past it.
                e.Graphics.FillPath(new SolidBrush(_BackColor), DrawRoundRect(Rectangle.X, Rectangle.Y, Rectangle.Width - 1, Rectangle.Height - 1, _Radius, _Radius, _Radius, _Radius));
                //画出边框
                e.Graphics.DrawPath(new Pen(_BorderColor, _Border), DrawRoundRect(Rectangle.X, Rectangle.Y, Rectangle.Width - 1, Rectangle.Height - 1, _Radius, _Radius, _Radius, _Radius));
            }
            else           //没有圆角
            {
                e.Graphics.FillRectangle(new SolidBrush(_BackColor), Rectangle);
                e.Graphics.DrawRectangle(new Pen(_BorderColor, _border), new Rectangle(0, 0, Width - 1, Height - 1));
            }
        }


        /// <summary>
        /// 重绘事件
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Forces a full repaint on every size change, since the outline depends on the new
            // size.
            Refresh();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// 设计器支持所需要的方法
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
