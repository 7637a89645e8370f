/*
 * Black, borderless, 30%-opaque form that covers its owner as a dimming mask. It then either shows
 * Frmchild as a modal dialog and adopts its result, or shows Frmsmall without blocking and closes
 * it when the mask is clicked. Mouse clicks never activate the mask, and its window procedure
 * passes activation on to another window.
 */
using JalriMex.ERP.Utility;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 遮罩层的窗体基类
    /// </summary>
    public class FrmMask : Form
    {
        /// <summary>
        /// 弹出窗体
        /// </summary>
        public Form Frmchild { get; set; }

        /// <summary>
        /// 这是一个方块的透明的子窗体
        /// </summary>
        public Form Frmsmall { get; set; }

        private System.ComponentModel.IContainer components;

        public FrmMask()
        {
            InitializeComponent();
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
            this.Opacity = 0.3;
            // The reflective SetStyle call runs last, so the form ends up with Selectable false
            // despite the earlier SetStyle(Selectable, true).
            GetType().GetMethod("SetStyle", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod).Invoke(this, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new object[] { ControlStyles.Selectable, false }, System.Windows.Forms.Application.CurrentCulture);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The Maximized state from the constructor is reset to Normal so the bounds below
            // apply. A width equal to Global.sw pins the form to the origin, and an Owner's bounds
            // override that.
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            if (this.Width == Global.sw)
            {
                this.Left = 0;
                this.Top = 0;
            }
            if (Owner != null)
            {
                this.Height = Owner.Height;
                this.Width = Owner.Width;
                this.Left = Owner.Left;
                this.Top = Owner.Top;
            }
            if (Frmchild != null)
            {
                // ShowDialog blocks inside OnLoad; assigning its result to DialogResult closes the
                // mask when the mask itself was shown modally.
                this.DialogResult = Frmchild.ShowDialog(this);
            }
            else if (Frmsmall != null)
            {
                // Clicking the mask closes Frmsmall.
                this.Click += FrmTransparent_Click;
                Frmsmall.Show(this);
            }
        }
        private void FrmTransparent_Click(object sender, EventArgs e)
        {
            Frmsmall.Close();
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0021) // WM_MOUSEACTIVATE
            {
                // Refusing activation on click keeps the window shown above the mask active.
                m.Result = new System.IntPtr(3); // MA_NOACTIVATE
                return;
            }
            else if (m.Msg == 0x0086 && ((int)m.WParam & 0xffff) != 0) // WM_NCACTIVATE
            {

                if (m.LParam != System.IntPtr.Zero)
                {
                    // Once activation is reported, it is handed to the LParam window, or cleared
                    // when LParam is zero; the message still reaches base processing.
                    WINAPI.SetActiveWindow(m.LParam);
                }
                else
                {
                    WINAPI.SetActiveWindow(System.IntPtr.Zero);
                }
            }
            base.WndProc(ref m);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED paints the window and its children with double buffering, from
                // bottom to top.
                cp.ExStyle |= WINAPI.WS_EX_COMPOSITED;
                return cp;
            }
        }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMask));
            this.SuspendLayout();
            // 
            // FrmMask
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new Size(100, 100);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMask";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmMask";
            this.ResumeLayout(false);

        }
    }
}
