/*
 * Covers a control with a child panel that paints a snapshot of the control, then a black layer
 * darkened by _alpha percent. The view stays frozen, and mouse input goes to the panel instead of
 * the controls beneath. The panel owns the snapshot and releases it in Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.AI
{
    /// <summary>
    /// 遮罩层：盖住控件并挡住鼠标，按 maskSize（0-100）压暗下面的画面。Dispose 时移除。
    /// </summary>
    public class MaskPanel : Panel
    {
        /// <summary>
        /// 被遮住控件的画面
        /// </summary>
        private Bitmap _snapshot;
        /// <summary>
        /// 压暗程度 0-100
        /// </summary>
        private readonly int _alpha;

        public MaskPanel(Control control, int maskSize = 0)
        {
            // maskSize is clamped to 0-100, so 150 becomes 100 and -5 becomes 0.
            _alpha = Math.Max(0, Math.Min(100, maskSize));
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            // A null or disposed control leaves the panel unattached and without a snapshot.
            if (control == null || control.IsDisposed)
                return;
            // The client area is used so the panel sits at 0,0 inside the control and grows with
            // it through the anchors.
            Bounds = control.ClientRectangle;
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            if (Width > 0 && Height > 0)
            {
                // The snapshot is drawn before the panel is added, so it never contains the mask
                // itself.
                _snapshot = new Bitmap(Width, Height);
                control.DrawToBitmap(_snapshot, new Rectangle(0, 0, Width, Height));
            }
            control.Controls.Add(this);
            BringToFront();
            // Update paints the control at once, so the mask is visible immediately.
            control.Update();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Without a snapshot, the parent's back color, or white when there is no parent, fills
            // the panel.
            if (_snapshot != null)
                e.Graphics.DrawImageUnscaled(_snapshot, 0, 0);
            else
                e.Graphics.Clear(Parent?.BackColor ?? Color.White);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Percent is scaled to 0-255 with integer math: 50 gives 127 and 100 gives 255.
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(_alpha * 255 / 100, 0, 0, 0)))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _snapshot?.Dispose();
                _snapshot = null;
            }
            base.Dispose(disposing);
        }
    }
}
