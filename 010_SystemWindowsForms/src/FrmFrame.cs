using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms
{
    /// <summary>
    /// 无边框窗体框架：背景图、圆角、细边框，以及用 MoveControl 指定的控件拖动窗体
    /// </summary>
    public class FrmFrame : Form
    {
        private IContainer components = null;
        private Image _background;
        private int _radius = 0;
        /// <summary>
        /// 拖动开始时鼠标相对窗体左上角的位置
        /// </summary>
        private Point _moveOffset;
        private bool _moving;

        public FrmFrame()
        {
            InitializeComponent();
            BackColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        #region 属性
        /// <summary>
        /// 窗体背景图，拉伸铺满窗体
        /// </summary>
        [Browsable(false)]
        public Image Background
        {
            get => _background;
            set
            {
                _background = value;
                BackgroundImage = value;
                BackgroundImageLayout = ImageLayout.Stretch;
            }
        }

        /// <summary>
        /// 圆角半径，0 为直角
        /// </summary>
        public int Radius
        {
            get => _radius;
            set { _radius = value; SetWindowRgn(); Invalidate(); }
        }
        #endregion

        #region 拖动
        /// <summary>
        /// 使具有MouseDown事件的控件能够拖动窗体
        /// </summary>
        public void MoveControl(params Control[] cs)
        {
            foreach (Control c in cs)
            {
                if (c == null || c.IsDisposed) continue;
                c.MouseDown += Move_MouseDown;
                c.MouseMove += Move_MouseMove;
                c.MouseUp += (_o, _e) => _moving = false;
            }
        }

        private void Move_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || WindowState == FormWindowState.Maximized) return;
            _moving = true;
            _moveOffset = new Point(Cursor.Position.X - Left, Cursor.Position.Y - Top);
        }

        private void Move_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_moving) return;
            if (e.Button != MouseButtons.Left)
            {
                _moving = false;
                return;
            }
            Location = new Point(Cursor.Position.X - _moveOffset.X, Cursor.Position.Y - _moveOffset.Y);
        }
        #endregion

        #region 绘制
        /// <summary>
        /// 绘制圆框形状
        /// </summary>
        private static GraphicsPath DrawRoundRect(int x, int y, int width, int height, int r)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(x, y, r, r, 180, 90);
            gp.AddArc(x + width - r, y, r, r, 270, 90);
            gp.AddArc(x + width - r, y + height - r, r, r, 0, 90);
            gp.AddArc(x, y + height - r, r, r, 90, 90);
            gp.CloseAllFigures();
            return gp;
        }

        /// <summary>
        /// 按圆角半径裁剪窗体区域
        /// </summary>
        private void SetWindowRgn()
        {
            if (_radius > 0 && Width > 0 && Height > 0)
                Region = new Region(DrawRoundRect(0, 0, Width, Height, _radius));
            else
                Region = null;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetWindowRgn();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            SetWindowRgn();
        }

        /// <summary>
        /// 无背景图的无边框窗体画一圈浅灰细边框
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_background != null || WindowState == FormWindowState.Maximized) return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pen = new Pen(Color.FromArgb(228, 228, 228)))
            {
                if (_radius > 0)
                    e.Graphics.DrawPath(pen, DrawRoundRect(0, 0, Width - 1, Height - 1, _radius));
                else
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
        #endregion

        #region 基础方法
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
        #endregion
    }
}
