/*
 * Turns a Label into a flat button filled with SkinUtil.Success and showing white text. BackColor
 * and ForeColor are overridden to keep their values in fields and invalidate on each set, so each
 * change repaints the control. The mouse handlers write these properties: they use
 * SkinUtil.SuccessMove while the pointer moves over the control and return to SkinUtil.Success on
 * press or leave. When BorderStyle is FixedSingle, the Paint handler draws a solid border of
 * BorderColor and BorderWidth on a window device context taken from user32.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;


namespace Utility
{
    public class btnSuccess : Label
    {
        private IContainer components;
        /// <summary>
        /// The border starts as the same Success color as the fill, so it blends in until
        /// BorderColor is set to something else.
        /// </summary>
        private Color _borderColor = SkinUtil.Success;
        private int _borderWidth = 1;
        private Color _BackColor = SkinUtil.Success;
        private Color _ForeColor = Color.White;
        /// <summary>
        /// The window context from GetWindowDC includes the non-client area and must be returned
        /// through ReleaseDC after each use.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowDC")]
        private static extern IntPtr GetWindowDC(IntPtr hwnd);

        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        private static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

        public Color BorderColor
        {
            get
            {
                return this._borderColor;
            }
            set
            {
                this._borderColor = value;
                this.Invalidate();
            }
        }

        public int BorderWidth
        {
            get
            {
                return this._borderWidth;
            }
            set
            {
                this._borderWidth = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// The setter only stores the field and invalidates; readers of BackColor get _BackColor,
        /// not the base value.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return this._BackColor;
            }
            set
            {
                this._BackColor = value;
                this.Invalidate();
            }
        }
        public override Color ForeColor
        {
            get
            {
                return this._ForeColor;
            }
            set
            {
                this._ForeColor = value;
                this.Invalidate();
            }
        }
        public btnSuccess()
        {
            // AutoSize off keeps the caller's size, and the text is centred within it.
            this.AutoSize = false;
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.Font = new Font(PublicUtil.DefaultFontName,11);
            // Double buffering with UserPaint avoids drawing straight to the screen, and
            // ResizeRedraw repaints everything when the size changes.
            SetStyle(ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, false);
            // All four handlers are attached to this control, so sender is always this button.
            this.Paint += new PaintEventHandler(this.ButtonEx_Paint);
            this.MouseDown += new MouseEventHandler(this.ButtonEx_MouseDown);
            this.MouseLeave += new EventHandler(this.ButtonEx_MouseLeave);
            this.MouseMove += new MouseEventHandler(this.ButtonEx_MouseMove);
        }

        //按钮默认样式
        private void ButtonEx_Paint(object sender, PaintEventArgs e)
        {
            // Only FixedSingle gets the custom border; with any other style this handler draws
            // nothing.
            if (this.BorderStyle == BorderStyle.FixedSingle)
            {
                var hdc = GetWindowDC(this.Handle);
                var graphics = Graphics.FromHdc(hdc);
                // One solid side of BorderColor and BorderWidth is drawn along each edge of the
                // rectangle from 0,0 to Width by Height.
                ControlPaint.DrawBorder(graphics, new Rectangle(0, 0, this.Width, this.Height), this._borderColor,
this._borderWidth, ButtonBorderStyle.Solid,
this._borderColor, this._borderWidth, ButtonBorderStyle.Solid,
this._borderColor, this._borderWidth, ButtonBorderStyle.Solid,
this._borderColor, this._borderWidth, ButtonBorderStyle.Solid);
                // Disposing the Graphics first ensures it is no longer using the context when
                // ReleaseDC frees it.
                graphics.Dispose();
                ReleaseDC(this.Handle, hdc);
            }
        }

        //按下时样式
        private void ButtonEx_MouseDown(object sender, MouseEventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.Success;
            (sender as Label).ForeColor = Color.White;

        }

        //移出时样式
        private void ButtonEx_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.Success;
            (sender as Label).ForeColor = Color.White;
        }

        //浮动时样式
        private void ButtonEx_MouseMove(object sender, MouseEventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.SuccessMove;
            (sender as Label).ForeColor = Color.White;
        }

        //重写Dispose，将系统分配的内存及其他系统资源回收给系统
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true and it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //初始化组件
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
