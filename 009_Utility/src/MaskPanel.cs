/*
 * Overlays a control with a panel that shows a picture of the control taken just before, darkened
 * by a translucent black layer and optionally topped by a loading box. The constructor takes the
 * snapshot, adds the panel as the topmost child of the control and takes focus. The paint
 * overrides then only draw the stored snapshot, so changes to the control underneath do not show
 * while the mask is up. Disposing the panel removes it from the control and frees the snapshot.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 遮罩层：盖住整个控件并挡住鼠标和键盘，按透明度压暗下面的画面，可带加载提示。Dispose 时移除。
    /// </summary>
    public class MaskPanel : Panel
    {
        /// <summary>
        /// Only created and disposed; no component is ever added.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// 被遮住控件的画面
        /// </summary>
        private Bitmap _snapshot;
        /// <summary>
        /// 压暗程度 0-100
        /// </summary>
        private readonly int _alpha;
        /// <summary>
        /// 是否显示加载提示
        /// </summary>
        private readonly bool _loading;
        private readonly string _message;

        /// <summary>
        /// maskSize is the darkness in percent, 0 to 100. isForm shows the loading box with msg,
        /// or with "加载中..." when msg is empty.
        /// </summary>
        public MaskPanel(Control control, int maskSize = 0, bool isForm = false, string msg = null)
        {
            InitializeComponent();
            // maskSize is clamped to 0 to 100. Example: 150 becomes 100 and -5 becomes 0.
            _alpha = Math.Max(0, Math.Min(100, maskSize));
            _loading = isForm;
            _message = string.IsNullOrEmpty(msg) ? "加载中..." : msg;
            // Double buffering with user painting draws the background and the overlay in one
            // buffered pass.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            // With a null or disposed control, the panel is built but never attached or shown.
            if (control == null || control.IsDisposed)
                return;
            // ClientRectangle starts at 0,0, so the panel covers the whole client area. The
            // anchors stretch it when the parent resizes, but the snapshot keeps its first size.
            Bounds = control.ClientRectangle;
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            try
            {
                // 遮罩之前先拍下控件当前的样子，作为遮罩的底图
                if (Width > 0 && Height > 0)
                {
                    _snapshot = new Bitmap(Width, Height);
                    // The snapshot is taken before the panel is added, so the mask itself is not
                    // in the picture.
                    control.DrawToBitmap(_snapshot, new Rectangle(0, 0, Width, Height));
                }
            }
            catch (Exception)
            {
                // If the snapshot fails, OnPaintBackground falls back to the parent's back color.
                _snapshot?.Dispose();
                _snapshot = null;
            }
            // BringToFront places the panel above the sibling controls, so it receives their mouse
            // input.
            control.Controls.Add(this);
            BringToFront();
            // 遮罩显示期间焦点留在遮罩上，键盘输入不再进入下面的控件
            Focus();
            // Update paints the pending invalid area at once instead of waiting for the message
            // loop.
            control.Update();
        }

        /// <summary>
        /// 带提示文字的加载遮罩
        /// </summary>
        public MaskPanel(Control control, string message) : this(control, 30, true, message)
        {
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (_snapshot != null)
                e.Graphics.DrawImageUnscaled(_snapshot, 0, 0);
            else
                e.Graphics.Clear(Parent?.BackColor ?? Color.White);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_alpha > 0)
            {
                // Percent becomes an alpha byte with integer division. Example: 30 gives
                // 30*255/100 = 76.
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(_alpha * 255 / 100, 0, 0, 0)))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            if (!_loading)
                return;
            // 加载提示：居中的白色圆角框，左边三个点，右边提示文字
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Font font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                Size text = TextRenderer.MeasureText(_message, font);
                // The extra 60 pixels leave room for the dots and the side padding. Example: text
                // 80 wide gives a 140x50 box centred in the panel.
                int w = text.Width + 60, h = 50;
                Rectangle box = new Rectangle((Width - w) / 2, (Height - h) / 2, w, h);
                using (GraphicsPath path = new GraphicsPath())
                {
                    // Four 10-pixel arcs at the corners give a corner radius of 5.
                    path.AddArc(box.X, box.Y, 10, 10, 180, 90);
                    path.AddArc(box.Right - 10, box.Y, 10, 10, 270, 90);
                    path.AddArc(box.Right - 10, box.Bottom - 10, 10, 10, 0, 90);
                    path.AddArc(box.X, box.Bottom - 10, 10, 10, 90, 90);
                    path.CloseAllFigures();
                    e.Graphics.FillPath(Brushes.White, path);
                    using (Pen pen = new Pen(Color.FromArgb(228, 228, 228)))
                        e.Graphics.DrawPath(pen, path);
                }
                using (SolidBrush dot = new SolidBrush(Color.FromArgb(101, 133, 243)))
                {
                    // The dots start at x+14, x+24 and x+34, are 6 pixels wide, and sit at y+22 so
                    // they are centred in the 50-pixel box.
                    for (int i = 0; i < 3; i++)
                        e.Graphics.FillEllipse(dot, box.X + 14 + i * 10, box.Y + h / 2 - 3, 6, 6);
                }
                // The text starts 50 pixels in, past the last dot, which ends at 40.
                TextRenderer.DrawText(e.Graphics, _message, font, new Rectangle(box.X + 50, box.Y, text.Width + 5, h), Color.FromArgb(51, 51, 51), TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }

        /// <summary>
        /// Beyond freeing the snapshot, base.Dispose takes the panel out of its parent's Controls,
        /// and that is what removes the mask.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                _snapshot?.Dispose();
                _snapshot = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
