/*
 * Lets the user resize controls by dragging eight small labels. WireControl hooks a control's
 * Click; a click moves the shared handles into that control's parent and places them around its
 * bounds, so only one control is selected at a time. Pressing a handle records the screen mouse
 * position and the control's bounds. Each left-button move rebuilds the bounds from the total drag
 * since that press, and releasing the button places the handles again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 控件框选：点击已挂接的控件时在其四周显示 8 个尺寸柄，拖动尺寸柄改变控件大小；Remove 隐藏尺寸柄。
    /// </summary>
    public class PickBox
    {
        private const int BOX_SIZE = 7;
        private const int MIN_SIZE = 8;
        private readonly Label[] _handles = new Label[8];
        /// <summary>
        /// Indexed like the handles, clockwise from the top-left corner: diagonal cursors on the
        /// corners, vertical ones on the top and bottom middles, horizontal ones on the side
        /// middles.
        /// </summary>
        private static readonly Cursor[] _cursors =
        {
            Cursors.SizeNWSE, Cursors.SizeNS, Cursors.SizeNESW, Cursors.SizeWE,
            Cursors.SizeNWSE, Cursors.SizeNS, Cursors.SizeNESW, Cursors.SizeWE
        };
        private Control _control;
        private Point _start;
        private Rectangle _startBounds;

        public PickBox()
        {
            for (int i = 0; i < _handles.Length; i++)
            {
                // A copy for each iteration, because the lambdas below would otherwise all share
                // the loop variable and see its final value of 8.
                int index = i;
                _handles[i] = new Label
                {
                    Name = "PickBox" + i,
                    Size = new Size(BOX_SIZE, BOX_SIZE),
                    BackColor = Color.White,
                    BorderStyle = BorderStyle.FixedSingle,
                    Cursor = _cursors[i],
                    Visible = false
                };
                _handles[i].MouseDown += (o, e) =>
                {
                    _start = Control.MousePosition;
                    _startBounds = _control?.Bounds ?? Rectangle.Empty;
                };
                _handles[i].MouseMove += (o, e) =>
                {
                    if (e.Button == MouseButtons.Left && _control != null)
                        Resize(index);
                };
                _handles[i].MouseUp += (o, e) => Show();
            }
        }

        /// <summary>
        /// 挂接控件：点击时框选
        /// </summary>
        public void WireControl(Control control)
        {
            // Removing the handler first means that wiring the same control again still leaves a
            // single handler.
            control.Click -= Control_Click;
            control.Click += Control_Click;
        }

        /// <summary>
        /// 取消框选，隐藏尺寸柄
        /// </summary>
        public void Remove()
        {
            foreach (Label handle in _handles)
            {
                handle.Visible = false;
                handle.Parent?.Controls.Remove(handle);
            }
            _control = null;
        }

        private void Control_Click(object sender, EventArgs e)
        {
            Control control = sender as Control;
            // The handles go into the parent because Bounds is in the parent's coordinates, so a
            // control with no parent cannot be selected.
            if (control?.Parent == null)
                return;
            Remove();
            _control = control;
            foreach (Label handle in _handles)
            {
                control.Parent.Controls.Add(handle);
            }
            Show();
        }

        /// <summary>
        /// 把尺寸柄摆到控件四周
        /// </summary>
        private void Show()
        {
            if (_control == null)
                return;
            Rectangle r = _control.Bounds;
            // Integer division gives 3, so each 7-pixel handle is centred on its point: for bounds
            // at (10,20) sized 100x50, the top-left handle lands at (7,17) and the top-middle one
            // at (57,17).
            int half = BOX_SIZE / 2;
            int[] xs = { r.Left - half, r.Left + r.Width / 2 - half, r.Right - half, r.Right - half, r.Right - half, r.Left + r.Width / 2 - half, r.Left - half, r.Left - half };
            int[] ys = { r.Top - half, r.Top - half, r.Top - half, r.Top + r.Height / 2 - half, r.Bottom - half, r.Bottom - half, r.Bottom - half, r.Top + r.Height / 2 - half };
            for (int i = 0; i < _handles.Length; i++)
            {
                _handles[i].Location = new Point(xs[i], ys[i]);
                _handles[i].Visible = true;
                // Keeps the handles above the selected control and its siblings.
                _handles[i].BringToFront();
            }
        }

        /// <summary>
        /// 按拖动的尺寸柄改变控件大小（0 左上，依次顺时针，7 左中）
        /// </summary>
        private void Resize(int index)
        {
            Point now = Control.MousePosition;
            int dx = now.X - _start.X;
            int dy = now.Y - _start.Y;
            int left = _startBounds.Left, top = _startBounds.Top, right = _startBounds.Right, bottom = _startBounds.Bottom;
            // Starts from the bounds at press time plus the total drag, and keeps the moved edge
            // MIN_SIZE from the opposite one: from left 10 and right 110, dragging the left handle
            // 150 pixels right gives left 102 and width 8.
            if (index == 0 || index == 6 || index == 7) left = Math.Min(left + dx, right - MIN_SIZE);
            if (index == 2 || index == 3 || index == 4) right = Math.Max(right + dx, left + MIN_SIZE);
            if (index == 0 || index == 1 || index == 2) top = Math.Min(top + dy, bottom - MIN_SIZE);
            if (index == 4 || index == 5 || index == 6) bottom = Math.Max(bottom + dy, top + MIN_SIZE);
            _control.Bounds = Rectangle.FromLTRB(left, top, right, bottom);
            Show();
        }
    }
}
