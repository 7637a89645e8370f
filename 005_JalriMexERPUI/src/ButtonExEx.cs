/*
 * A flat button that paints itself: OnPaint fills a rounded or square background with _BackColor,
 * draws a border in _BorderColor, an optional image at the left and centred text in ForeColor.
 * Moving the mouse applies the hover colours through SelectStyle, and leaving restores the normal
 * colours through norMalStyle. IsSwitchStyle_Enable chooses which of two colour pairs each of
 * those two methods applies. Each colour or shape property setter calls Refresh, so any change
 * repaints at once.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    public class ButtonExEx : Button
    {
        public ButtonExEx()
        {
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = FlatStyle.Flat;
            this.BackColorChanged += new EventHandler(ButtonExEx_BackColorChanged);
            // Sets the starting colours while IsSwitchStyle_Enable is still true, so a new button
            // starts with the white background.
            norMalStyle();
            // Removing a handler that was never added does nothing, and removing before adding
            // keeps each handler subscribed exactly once.
            this.MouseMove -= new MouseEventHandler(ButtonExEx_MouseMove);
            this.MouseLeave -= new EventHandler(ButtonExEx_MouseLeave);
            this.MouseMove += new MouseEventHandler(ButtonExEx_MouseMove);
            this.MouseLeave += new EventHandler(ButtonExEx_MouseLeave);
        }
        void ButtonExEx_MouseLeave(object sender, System.EventArgs e)
        {
            base.Refresh();
            norMalStyle();
        }
        void ButtonExEx_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // SelectStyle runs on every mouse move, not only when the mouse enters, and each
            // colour setter it calls repaints again.
            base.Refresh();
            SelectStyle();
        }
        /// <summary>
        /// 背景色发生改变的时候执行的
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonExEx_BackColorChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returning false stops Windows Forms from drawing the dotted focus rectangle.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// This flag is read only when norMalStyle or SelectStyle runs, so a change takes effect at
        /// the next mouse move or leave, or at an explicit style call.
        /// </summary>
        private bool _IsSwitchStyle_Enable = true;
        public bool IsSwitchStyle_Enable
        {
            get
            {
                return _IsSwitchStyle_Enable;
            }
            set
            {
                _IsSwitchStyle_Enable = value;
            }
        }
        public void norMalStyle()
        {
            if (IsSwitchStyle_Enable)
            {
                _BackColor = Color.White;
                _bordercolor = Color.FromArgb(99,140,246);
                this.ForeColor = Color.Blue;
            }
            else
            {
                _BackColor = Color.FromArgb(99,140,246);
                _bordercolor = Color.FromArgb(99,140,246);
                this.ForeColor = Color.White;
            }
        }
        public void SelectStyle()
        {
            if (IsSwitchStyle_Enable)
            {
                _BackColor = Color.FromArgb(99,140,246);
                _bordercolor = Color.FromArgb(99,140,246);
                this.ForeColor = Color.White;
            }
            else
            {
                _BackColor = Color.FromArgb(99,180,250);
                _bordercolor = Color.FromArgb(99,180,250);
                this.ForeColor = Color.White;
            }
        }
        private Color _backcolor= Color.White;
        /// <summary>
        /// 按钮背景色
        /// </summary>
        public Color _BackColor
        {
            get { return _backcolor; }
            set
            {
                // Refresh invalidates and repaints synchronously, so setting several properties in
                // a row paints once for each setter.
                _backcolor = value;
                base.Refresh();
            }
        }
        private int _border;
        /// <summary>
        /// 边框的厚度
        /// </summary>
        public int _Border
        {
            get { return _border; }
            set
            {
                _border = value;
                base.Refresh();
            }
        }
        private Color _bordercolor = Color.FromArgb(99,140,246); 
        /// <summary>
        /// 边框色
        /// </summary>
        public Color _BorderColor
        {
            get { return _bordercolor; }
            set
            {
                _bordercolor = value;
                base.Refresh();
            }
        }
        private int _radius = 5;
        /// <summary>
        /// 边框的弧度
        /// </summary>
        public int _Radius
        {
            get { return _radius; }
            set
            {
                _radius = value;
                base.Refresh();
            }
        }

        /// <summary>
        /// Builds a closed clockwise outline from four edge lines joined by 90-degree arcs, each
        /// arc drawn in a radius-by-radius box; the top and left edges sit one pixel (i) outside
        /// rect.
        /// </summary>
        private GraphicsPath GetGraphicsPath(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int i = 1;
            path.AddLine(rect.Left + radius - i, rect.Top - i, rect.Right - radius, rect.Top - i);
            path.AddArc(rect.Right - radius, rect.Top - i, radius, radius, 270, 90);

            path.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius);
            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);

            path.AddLine(rect.Right - radius, rect.Bottom, rect.Left + radius, rect.Bottom);
            path.AddArc(rect.Left - i, rect.Bottom - radius, radius, radius, 90, 90);

            path.AddLine(rect.Left - i, rect.Top + radius, rect.Left - i, rect.Bottom - radius);
            path.AddArc(rect.Left - i, rect.Top - i, radius, radius, 180, 90);

            path.CloseAllFigures();
            return path;
        }
        /// <summary>
        /// base.OnPaint is not called, so none of the standard button drawing appears and
        /// everything visible comes from the steps below.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics GP = e.Graphics;
            GP.SmoothingMode = SmoothingMode.AntiAlias;//使绘图质量最高，即消除锯齿
            GP.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            // A radius of zero or less falls back to a plain rectangle fill.
            if (_radius > 0)
            {
                GP.FillPath(new SolidBrush(_BackColor), GetGraphicsPath(rect, _radius));
                // The border uses a path inset by one pixel on each side and a radius four
                // smaller, but at least 1; with the default radius 5 the corner arcs are only 1 pixel.
                GP.DrawPath(new Pen(_BorderColor), GetGraphicsPath(new Rectangle(1, 1, this.Width - 2, this.Height - 2), Math.Max(1, _radius - 4)));
            }
            else
            {
                GP.FillRectangle(new SolidBrush(_BackColor), rect);
                GP.DrawRectangle(new Pen(_BorderColor), new Rectangle(0, 0, 0, 0));

            }
            if (this.Image != null)
            {
                // The image is drawn 10 pixels from the left and centred vertically, at its own
                // size without scaling.
                GP.DrawImage(this.Image, 10, (this.Height - this.Image.Height) / 2);
            }
            RectangleF TextRect = new RectangleF();
            SizeF sizeF = GP.MeasureString(this.Text, this.Font);
            TextRect.Size = sizeF;
            // Centres the measured text horizontally: a 100-pixel-wide button with 40-pixel-wide
            // text gives TextLeft 30, and an image moves it to 36 so the text clears the image.
            float TextLeft = rect.X + (rect.Width - sizeF.Width) / 2;
            if (this.Image != null) { TextLeft = 6 + TextLeft; }
            TextRect.Location = new PointF(TextLeft, rect.Y + (rect.Height - sizeF.Height) / 2);
            GP.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), TextRect);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ButtonExEx
            // 
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(140)))), ((int)(((byte)(246)))));
            this.ResumeLayout(false);

        }
    }
}
