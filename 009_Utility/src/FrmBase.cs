/*
 * Provides a borderless base form that reduces paint flicker and lets the user drag the window by
 * its body. The constructor builds the layout, then double-buffers every control already present
 * and sets the form's own buffering styles. CreateParams adds either a minimize box or composited
 * painting, depending on Minimized. Dragging works in two ways: WndProc turns left clicks on the
 * form itself into caption clicks, and MoveControl hooks child controls, which get their own mouse
 * messages. ShowDialog routes modal display through a FrmTransparent overlay when an owner is
 * given.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utility;

namespace Utility
{
    public class FrmBase : Form
    {
        /// <summary>
        /// Read only by CreateParams, which Windows Forms consults when the handle is created, so
        /// changing it afterwards takes effect only once the handle is recreated.
        /// </summary>
        private bool _minimized;
        private IntPtr fakeWndHandle;
        private System.Drawing.Image background;
        private IContainer components;
        public static log4net.ILog Log = log4net.LogManager.GetLogger("SYSLOG");
        public FrmBase()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the laid-out controls exist; controls added after
            // this point are not covered by this pass.
            DoubleBuffer(Controls);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// 开启窗体双缓冲
        /// </summary>
        /// <param name="controls"></param>
        public void DoubleBuffer(Control.ControlCollection controls)
        {
            // Walks the tree depth first, handling children before their parent. DoubleBuffered is
            // protected on Control, so it is set through reflection with the NonPublic instance
            // flags.
            foreach (Control control in controls)
            {
                if (control.HasChildren)
                {
                    DoubleBuffer(control.Controls);
                }
                control.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(control, true);
            }
        }

        /// <summary>
        /// 是否最小化
        /// </summary>
        public bool Minimized
        {
            get { return _minimized; }
            set
            {
                if (_minimized != value)
                {
                    _minimized = value;
                }
            }
        }

        /// <summary>
        /// 在父窗体上显示对话框
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            try
            {
                if (owner != null)
                {
                    // The owner must be a Control, since its Width, Height and Location size and
                    // place the overlay; any other owner makes this cast throw
                    // InvalidCastException to the caller.
                    Control pa = (Control)owner;
                    var froms = new FrmTransparent() { Width = pa.Width, Height = pa.Height, Location = pa.Location, Frmchild = this };
                    return froms.ShowDialog(owner);
                }
                else
                {
                    return base.ShowDialog(owner);
                }
            }
            catch (NullReferenceException)
            {
                // A NullReferenceException while showing is reported as DialogResult.None instead
                // of propagating.
                return DialogResult.None;
            }
        }

        /// <summary>
        /// 鼠标拖动
        /// </summary>
        /// <param name="cs"></param>
        public void MoveControl(params Control[] cs)
        {
            foreach (Control c in cs)
            {
                if (c != null && !c.IsDisposed)
                {
                    c.MouseDown += (_o, _e) => MouseDown(this.Handle);
                }
            }
        }
        private static void MouseDown(IntPtr hwnd)
        {
            // Releasing capture lets the system take the mouse. SC_MOVE combined with HTCAPTION
            // then starts the same move loop as dragging a title bar, with this form's handle,
            // whichever hooked control was pressed.
            User32DLL.ReleaseCapture();
            // WM_SYSCOMMAND, SC_MOVE | HTCAPTION
            User32DLL.SendMessage(hwnd, (uint)User32DLL.Msgs.WM_SYSCOMMAND, User32DLL.SC_MOVE + User32DLL.HTCAPTION, 0);
        }
        //鼠标拖动 结束位置

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Opacity = 1;
            this.Move += OnFrmFrameMove;
        }
        protected override void WndProc(ref Message msg)
        {
            // WM_LBUTTONDOWN -> WM_NCLBUTTONDOWN on HTCAPTION
            if (msg.Msg == (int)User32DLL.Msgs.WM_LBUTTONDOWN)
            {
                // Clicks on the form's own client area become caption presses, so the system drags
                // the window; child controls are unaffected because they receive their own
                // messages.
                msg.Msg = (int)User32DLL.Msgs.WM_NCLBUTTONDOWN;
                msg.LParam = IntPtr.Zero;
                msg.WParam = new IntPtr(User32DLL.HTCAPTION);
            }
            base.WndProc(ref msg);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_MINIMIZEBOX lets the borderless window be minimized. Otherwise
                // WS_EX_COMPOSITED paints the window and its children bottom to top through an
                // off-screen buffer, which cuts flicker. This getter applies only one of the two.
                if (Minimized)
                {
                    cp.Style |= User32DLL.WS_MINIMIZEBOX;
                    return cp;
                }
                else
                {
                    cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                    return cp;
                }
            }
        }

        private void OnFrmFrameMove(object sender, EventArgs e)
        {
            if (!User32DLL.IsWindow(fakeWndHandle)) return;
            User32DLL.MoveWindow(fakeWndHandle, Left, Top, Width, Height, false);
        }

        protected override void CreateHandle()
        {
            // Creation is tried once; an exception is logged rather than thrown, and if no handle
            // resulted, RecreateHandle makes a second attempt.
            if (!IsHandleCreated)
            {
                try
                {
                    base.CreateHandle();
                }
                catch (Exception ex)
                {
                    FrmBase.Log.Info("FormBase:CreateHandle" + ex.Message);
                }
                finally
                {
                    if (!IsHandleCreated)
                    {
                        RecreateHandle();
                        FrmBase.Log.Info("FormBase:CreateHandle finally");
                    }
                }
            }
        }
        public Image _Background
        {
            set
            {
                background = value;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBase));
            this.SuspendLayout();
            // 
            // FrmFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmFrame";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }
    }
}
