/*
 * Provides a borderless base form that can show itself behind a mask over its owner, be dragged
 * from any point, take rounded corners and, when a background image is set, render through a
 * separate layered window. In OnLoad, a set Background makes the real form nearly invisible, hooks
 * the window procedure of the form and every descendant control, and creates a layered fake window
 * the size of the image. When a hooked control paints, handles a WM_CTLCOLOR message or loses
 * capture, or when the form moves, RefreshFakeWnd redraws the image, the visible child controls
 * and the caret into a DIB and pushes it to the fake window with UpdateLayeredWindow. Closing the
 * form destroys the fake window, disposes the image and closes a FrmMask owner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace JalriMex.AI
{
    /// <summary>
    /// 浮层窗体
    /// </summary>
    public class FrmBase : Form
    {
        public FrmBase()
        {
            InitializeComponent();

            this.BackColor = Color.White;

            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
        }
        ///<summary>
        /// 全局配置文件
        /// </summary>
        protected static IniUtil ini = new IniUtil(AppDomain.CurrentDomain.BaseDirectory + "AI\\Config\\Setting.ini");
        /// <summary>
        /// 标识
        /// 根据Id判断创建了那个窗口
        /// </summary>
        private string _Id = Guid.NewGuid().ToString("N");
        /// <summary>
        /// 窗体背景图
        /// </summary>
        private Image _Background = null;
        /// <summary>
        /// Maps each hooked control handle to the window procedure it had before HookChildControl
        /// replaced it. CtrlWndProc looks handles up here to forward messages, and any handle
        /// missing from it goes to DefWindowProc instead.
        /// </summary>
        private Dictionary<IntPtr, IntPtr> _WndProcDict = new Dictionary<IntPtr, IntPtr>();
        /// <summary>
        /// 圆角半径
        /// </summary>
        private int _Radius = 0;
        /// <summary>
        /// 窗体背景图
        /// </summary>
        public Image Background
        {
            // Write-only, and it must be set before the form loads, because OnLoad reads it once
            // to choose the layered-window mode and to size the form and fake window to the image.
            set
            {
                this._Background = value;
            }
        }

        /// <summary>
        /// 圆角半径
        /// 不设置或为0则为原形
        /// </summary>
        public int Radius
        {
            get { return _Radius; }
            set
            {
                // Refresh repaints the form, but the rounded region itself is applied in OnLoad
                // through SetWindowRgn.
                this._Radius = value;//立刻刷新
                this.Refresh();
            }
        }
        private bool _Minimized = false;
        /// <summary>
        /// 最小化，需要调用Showdialog()方法（需要调用Showdialog()方法）
        /// </summary>
        public bool Minimized
        {
            get { return _Minimized; }
            // Only CreateParams reads this, so it takes effect when the window handle is created;
            // setting it on an existing window does not restyle that window.
            set
            {
                if (this._Minimized != value)
                    this._Minimized = value;
            }
        }

        /// <summary>
        /// 调用Showdialog()方法显示窗体
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            try
            {
                // With an owner, the owner is cast to Control. A FrmMask sized to the owner is
                // placed over it and shown modally in place of this form, with this form handed
                // over through Frmchild, and the mask's result is returned.
                if (owner != null)
                {
                    Control mParent = (Control)owner;
                    var frm = new FrmMask() { Width = mParent.Width, Height = mParent.Height };
                    // An owner above the top screen edge is first moved to Top 0, so the mask's
                    // Location copies the corrected position.
                    if (mParent.Top < 0) mParent.Top = 0;
                    frm.Location = mParent.Location;
                    frm.Frmchild = this;
                    return frm.ShowDialog(owner);
                }
                else
                    return base.ShowDialog(owner);
            }
            catch (NullReferenceException)
            {
                // A NullReferenceException raised while showing is reported as DialogResult.None
                // instead of propagating.
                return DialogResult.None;
            }

        }

        /// <summary>
        /// 调用Show()方法显示窗体
        /// </summary>
        public DialogResult Show(IWin32Window owner)
        {
            try
            {
                // Despite the name, this shows the form modally through the base ShowDialog, with
                // no mask, and blocks until the form closes.
                return base.ShowDialog(owner);
            }
            catch (NullReferenceException)
            {
                return DialogResult.None;
            }
        }
        /// <summary>
        /// 标题栏拖动窗体
        /// </summary>
        /// <param name="cs"></param>
        public void MoveControl(params Control[] cs)
        {
            // Null or disposed controls are skipped. Every other control gets a MouseDown handler
            // that starts a system drag of this form, which covers clicks that land on child
            // controls and never reach the form's own WndProc.
            foreach (Control c in cs)
            {
                if (c != null && !c.IsDisposed)
                    c.MouseDown += (_o, _e) => { MouseDown(this.Handle); };
            }
        }

        /// <summary>
        /// 检查当前是否为设计器模式
        /// </summary>
        public static bool IsDesignMode()
        {
            // Always returns false, so CreateParams applies its non-designer styles in every
            // context.
            return false;
        }
        private static void MouseDown(IntPtr hwnd)
        {
            // Capture is released first so that the move loop started by WM_SYSCOMMAND can take
            // the mouse. Adding HTCAPTION to SC_MOVE makes the move behave like a drag from the
            // title bar.
            WINAPI.ReleaseCapture();
            WINAPI.SendMessage(hwnd, WINAPI.WM_SYSCOMMAND, WINAPI.SC_MOVE + WINAPI.HTCAPTION, 0);
        }

        /// <summary>
        /// 窗体句柄
        /// </summary>
        private IntPtr _FakeWndHandle = IntPtr.Zero;
        /// <summary>
        /// Both delegates are kept in fields so they stay reachable while native code holds
        /// function pointers made from them; if a delegate were garbage-collected, those pointers
        /// would no longer be valid.
        /// </summary>
        private WndProcDelegate _WndProcDelegate = null;
        private WndProcDelegate _CtrlWndProcDelegate = null;

        /// <summary>
        /// Registers a window class named with this instance's _Id, then creates a visible,
        /// layered, click-through, non-activating window owned by this form, placed at the form's
        /// position and sized to the background. _Background must be set and _WndProcDelegate
        /// assigned beforehand, because the class uses that delegate as its window procedure;
        /// OnLoad keeps that order.
        /// </summary>
        protected void CreateFakeWnd()
        {
            WNDCLASSEX wndClass = new WNDCLASSEX();
            {
                wndClass.Init();
                wndClass.style = (uint)(ClassStyles.CS_VREDRAW | ClassStyles.CS_HREDRAW);
                wndClass.lpfnWndProc = this._WndProcDelegate;
                wndClass.cbClsExtra = 0;
                wndClass.cbWndExtra = 0;
                wndClass.hInstance = WINAPI.GetModuleHandle(null);
                wndClass.hIcon = IntPtr.Zero;
                wndClass.hIconSm = IntPtr.Zero;
                wndClass.hCursor = IntPtr.Zero;
                wndClass.hbrBackground = IntPtr.Zero;
                // Using the per-instance GUID as the class name lets several forms each register
                // their own class without a name clash.
                wndClass.lpszClassName = _Id;
                wndClass.lpszMenuName = null;
            }
            WINAPI.RegisterClassEx(ref wndClass);
            uint exStyle = (uint)(ExtendedWindowStyles.WS_EX_LAYERED | ExtendedWindowStyles.WS_EX_TRANSPARENT | ExtendedWindowStyles.WS_EX_NOACTIVATE);
            uint style = (uint)(WindowStyles.WS_VISIBLE);
            this._FakeWndHandle = WINAPI.CreateWindowEx(exStyle, _Id, null, style, this.Left, this.Top, this._Background.Width, this._Background.Height, this.Handle, IntPtr.Zero, WINAPI.GetModuleHandle(null), IntPtr.Zero);
        }

        protected void DestroyFakeWnd()
        {
            // Guarded on a nonzero handle, so a second call, or a call when no fake window was
            // created, does nothing. The class is unregistered only after its window has been
            // destroyed.
            if (this._FakeWndHandle != IntPtr.Zero)
            {
                WINAPI.DestroyWindow(this._FakeWndHandle);
                this._FakeWndHandle = IntPtr.Zero;
                WINAPI.UnregisterClass(this._Id, WINAPI.GetModuleHandle(null));
            }
        }
        #region 更新窗体
        private bool _IsRefresh = false;
        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        /// <summary>
        /// 更新窗体
        /// 动态更新窗体，背景+控件+光标
        /// 使窗体透明且更新控件实时渲染！
        /// </summary>
        protected void RefreshFakeWnd()
        {
            // The flag blocks re-entry. DrawFakeWnd calls DrawToBitmap on child controls, which
            // makes hooked controls paint and would call back into this method through
            // CtrlWndProc.
            if (this._IsRefresh) return;
            // Nothing is drawn until CreateFakeWnd has produced a live window, so paint messages
            // from hooked controls before that point are ignored.
            if (!WINAPI.IsWindow(this._FakeWndHandle)) return;
            this._IsRefresh = true;
            try
            {
                this.DrawFakeWnd();
            }
            finally
            {
                this._IsRefresh = false;
            }
        }

        private void DrawFakeWnd()
        {
            // pos is the source origin in the memory DC and loc is the screen position, so the
            // image is placed at the form's top-left corner at its own size.
            POINT pos = new POINT(0, 0);
            POINT loc = new POINT(this.Left, this.Top);
            SIZE size = new SIZE(this._Background.Width, this._Background.Height);
            byte alpha = 255;
            // A constant alpha of 255 adds no extra fading on top of the bitmap's own pixels.
            BLENDFUNCTION blend = new BLENDFUNCTION(0, 0, alpha, 1);

            IntPtr screenDc = WINAPI.GetDC(this._FakeWndHandle);
            // If no DC can be obtained, the frame is skipped and the re-entry flag is cleared.
            if (screenDc == IntPtr.Zero) { this._IsRefresh = false; return; }
            IntPtr memDc = WINAPI.CreateCompatibleDC(screenDc);

            // Row stride in bytes, rounded up to whole 32-bit words. For width 3: 3*32+31 = 127,
            // masked down to 96 bits, shifted right to 12 bytes. At 32 bits per pixel every width
            // is already aligned, so the result always equals width*4.
            int lineBytes = ((this._Background.Width * 32 + 31) & ~31) >> 3;
            BITMAPINFOHEADER bitmapHeader = new BITMAPINFOHEADER();
            {
                bitmapHeader.Init();
                bitmapHeader.biWidth = this._Background.Width;
                // A positive height gives a bottom-up DIB, following the BITMAPINFOHEADER
                // convention.
                bitmapHeader.biHeight = this._Background.Height;
                bitmapHeader.biPlanes = 1;
                bitmapHeader.biBitCount = 32;
                bitmapHeader.biCompression = (uint)BitmapCompressionMode.BI_RGB;
                bitmapHeader.biClrUsed = 0;
                bitmapHeader.biSizeImage = (uint)(lineBytes * this._Background.Height);
            }
            IntPtr bits = IntPtr.Zero;
            // The DIB section provides a 32-bit surface for UpdateLayeredWindow, and selecting it
            // into memDc lets GDI+ draw onto it through g.
            IntPtr bitmap = WINAPI.CreateDIBSection(screenDc, ref bitmapHeader, (uint)DIBColorMode.DIB_RGB_COLORS, out bits, IntPtr.Zero, 0);
            IntPtr oldBitmap = WINAPI.SelectObject(memDc, bitmap);

            Graphics g = Graphics.FromHdcInternal(memDc);

            //先绘制背景
            g.DrawImage(this._Background, 0, 0, this._Background.Width, this._Background.Height);

            //再绘制里面所有控件,绘制到背景上
            foreach (Control control in this.Controls)
            {
                // Only direct children of the form are drawn. Each one is rendered into its own
                // bitmap and then copied onto the background at its Left and Top.
                if (control.Visible)
                {
                    using (Bitmap controlBitmap = new Bitmap(control.Width, control.Height))
                    {
                        Rectangle _rect = new Rectangle(0, 0, control.Width, control.Height);
                        control.DrawToBitmap(controlBitmap, _rect);
                        g.DrawImage(controlBitmap, control.Left, control.Top, control.Width, control.Height);
                    }
                }
            }

            //绘制光标
            GUITHREADINFO guiInfo = new GUITHREADINFO();
            {
                guiInfo.Init();
            }
            //根据当前线程动态获取到桌面输入交互的信息，得到当前光标信息
            if (WINAPI.GetGUIThreadInfo(WINAPI.GetCurrentThreadId(), ref guiInfo))
            {
                if (WINAPI.IsWindow(guiInfo.hwndCaret))
                {
                    // rcCaret is in client coordinates of hwndCaret. It is converted to screen
                    // coordinates and then to this form's client space before a black vertical
                    // line of the caret's height is drawn.
                    int wndCaretHeight = guiInfo.rcCaret.Bottom - guiInfo.rcCaret.Top;
                    POINT wndCaretPos = new POINT(guiInfo.rcCaret.Left, guiInfo.rcCaret.Top);
                    WINAPI.ClientToScreen(guiInfo.hwndCaret, ref wndCaretPos);
                    WINAPI.ScreenToClient(this.Handle, ref wndCaretPos);
                    g.DrawLine(new Pen(new SolidBrush(Color.Black)), wndCaretPos.X, wndCaretPos.Y, wndCaretPos.X, wndCaretPos.Y + wndCaretHeight);
                }
            }

            //将每帧不同得图像渲染到fakeWindow的DIB上
            WINAPI.UpdateLayeredWindow(this._FakeWndHandle, screenDc, ref loc, ref size, memDc, ref pos, 0, ref blend, (int)UpdateLayeredWindowFlags.ULW_ALPHA);

            // Cleanup runs in reverse order of creation. The old bitmap is reselected before the
            // DIB is deleted, because GDI cannot delete a bitmap that is still selected into a DC.
            g.Dispose();
            WINAPI.SelectObject(memDc, oldBitmap);
            WINAPI.DeleteObject(bitmap);
            WINAPI.DeleteDC(memDc);
            ReleaseDC(this._FakeWndHandle, screenDc);
            this._IsRefresh = false;
        }
        #endregion
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            #region  是否添加圆角(异形窗体)
            // A positive Radius clips the form to a rounded rectangle, using the size the form has
            // at load time.
            if (_Radius > 0)
            {
                this.SetWindowRgn(this);
            }
            #endregion
            #region  支持透明背景
            // With a background, the real form is kept at 1% opacity with white as its
            // transparency key, so what the user sees is the fake layered window, while the real
            // form underneath still holds the controls.
            if (this._Background != null)
            {
                this.AllowTransparency = true;
                this.Opacity = 0.01;
                this.BackColor = Color.FromArgb(255, 255, 255);
                this.TransparencyKey = Color.FromArgb(255, 255, 255);
                this.FormBorderStyle = FormBorderStyle.None;

                // The form takes the image's size so that the form and the fake window cover the
                // same area.
                this.Width = this._Background.Width;
                this.Height = this._Background.Height;

                // The delegates must exist before HookChildControl and CreateFakeWnd read them;
                // the fake window's class uses plain DefWindowProc.
                this._WndProcDelegate = new WndProcDelegate(WINAPI.DefWindowProc);
                this._CtrlWndProcDelegate = new WndProcDelegate(this.CtrlWndProc);

                // Hooking starts at the form itself, so the form's own handle is subclassed as
                // well as its descendants.
                this.HookChildControl(this);
                this.CreateFakeWnd();
            }
            #endregion
            //窗体相关事件
            this.FormClosed += this.OnFrmFrameClosed;
            this.Move += this.OnFrmFrameMove;
            // Flag 0x10 is AW_CENTER, so the form expands outward from its centre over 50 ms.
            WINAPI.AnimateWindow(this.Handle, 50, 0x10);
        }
        
        protected override void WndProc(ref Message msg)
        {
            // A left-button press (WM_LBUTTONDOWN) on the client area is rewritten as a non-client
            // press on the caption, so default handling starts a window drag from any point of the
            // form.
            if (msg.Msg == 0x0201)//左键按下系统消息
            {
                msg.Msg = WINAPI.WM_NCLBUTTONDOWN;//重定义消息
                msg.LParam = IntPtr.Zero;
                msg.WParam = new IntPtr(WINAPI.HTCAPTION);//重定义参数
            }
            base.WndProc(ref msg);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // The fake window is shown and hidden together with the form.
            WINAPI.ShowWindow(this._FakeWndHandle, this.Visible ? WINAPI.SW_SHOW : WINAPI.SW_HIDE);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // With Minimized set, WS_MINIMIZEBOX is added and the early return skips
                // WS_EX_COMPOSITED (0x02000000), so a minimizable form is not composited.
                if (!IsDesignMode())
                {
                    //允许最小化
                    if (this.Minimized) { cp.Style |= WINAPI.WS_MINIMIZEBOX; return cp; }
                    cp.ExStyle |= 0x02000000;//双缓冲
                }
                return cp;
            }
        }

        /// <summary>
        /// 活动窗体事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFrmFrameClosed(object sender, FormClosedEventArgs e)
        {
            // The fake window and its class are torn down first. Then the background image is
            // disposed and cleared, and a FrmMask owner, as created by ShowDialog, is closed so
            // the mask does not outlive the form.
            this.DestroyFakeWnd();

            //清除背景
            if (this._Background != null)
            {
                this._Background.Dispose();
                this._Background = null;
            }
            if (this.Owner != null)
            {
                FrmMask frmMask = this.Owner as FrmMask;
                if (frmMask != null)
                    frmMask.Close();
            }
        }

        /// <summary>
        /// 活动窗体事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFrmFrameMove(object sender, EventArgs e)
        {
            // Moves and resizes the fake window to the form's bounds without repainting it, then
            // redraws it so its content matches the new position.
            if (!WINAPI.IsWindow(this._FakeWndHandle)) return;
            WINAPI.MoveWindow(this._FakeWndHandle, this.Left, this.Top, this.Width, this.Height, false);
            this.RefreshFakeWnd();
        }

        private void HookChildControl(Control ctrl)
        {
            // Reading Handle creates the handle if needed. Each control's current window procedure
            // is saved before CtrlWndProc replaces it, and descendants are visited depth-first.
            if (WINAPI.IsWindow(ctrl.Handle))
            {
                this._WndProcDict[ctrl.Handle] = WINAPI.GetWindowLongPtr(ctrl.Handle, WINAPI.GWL_WNDPROC);
                WINAPI.SetWindowLongPtr(ctrl.Handle, WINAPI.GWL_WNDPROC, Marshal.GetFunctionPointerForDelegate(this._CtrlWndProcDelegate));
            }
            if (!ctrl.HasChildren) return;
            foreach (Control child in ctrl.Controls)
            {
                this.HookChildControl(child);
            }
        }

        private IntPtr CtrlWndProc(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
            // Messages for handles not in the dictionary go to DefWindowProc. For known handles
            // the saved procedure runs first; only afterwards do WM_PAINT, the WM_CTLCOLOR range
            // 0x0132–0x0138 and WM_CAPTURECHANGED trigger a redraw, so the redraw sees the
            // control's updated state.
            if (!this._WndProcDict.ContainsKey(hWnd))
                return this._WndProcDelegate(hWnd, msg, wParam, lParam);
            IntPtr result = WINAPI.CallWindowProc(this._WndProcDict[hWnd], hWnd, msg, wParam, lParam);
            if (msg == WINAPI.WM_PAINT || (msg >= 0x0132 && msg <= 0x0138) || msg == WINAPI.WM_CAPTURECHANGED)
            {
                this.RefreshFakeWnd();
            }
            return result;
        }
        /// <summary>
        /// 设置窗体的圆角效果
        /// </summary>
        /// <param name="form"></param>
        private void SetWindowRgn(Form form)
        {
            int blCtrl = 0;
            // The region extends one pixel past the right and bottom edges because
            // CreateRoundRectRgn excludes those edges. Radius serves as both the ellipse width and
            // the ellipse height.
            blCtrl = WINAPI.CreateRoundRectRgn(0, 0, form.Width + 1, form.Height + 1, _Radius, _Radius);
            WINAPI.SetWindowRgn(form.Handle, blCtrl, true);
            WINAPI.DeleteObject(blCtrl);
        }
        #region 设计器支持
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer defaults: no auto-scaling, an 800x450 client area, a 14-pixel font, and hidden
        /// from the taskbar.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBase));
            SuspendLayout();
            // 
            // FrmBase
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(800, 450);
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmBase";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FrmBase";
            ResumeLayout(false);
        }
        #endregion
    }
}
