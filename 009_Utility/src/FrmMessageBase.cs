/*
 * Provides a base form for borderless message dialogs. When a background image is set before the
 * form loads, the form itself is made almost invisible. A separate layered, click-through window
 * owned by the form then shows the image, snapshots of the visible child controls and the text
 * caret, all composed with per-pixel alpha. The form and every control present at load have their
 * window procedures subclassed, so paints, control-colour messages and capture changes re-render
 * that window. Moving the form moves and re-renders it, and closing the form destroys it. The
 * class also supports dragging by mouse, rounded corners, an owner-covering ShowDialog and a
 * numeric key filter for text boxes.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// Derived dialogs must assign _Background and _Radius before the form loads, because OnLoad
    /// reads each of them only once.
    /// </summary>
    public class FrmMessageBase : Form
    {
        #region 定义
        /// <summary>
        /// Shared by all instances; only RefreshFakeWnd writes to it, at Info level, when a refresh
        /// throws.
        /// </summary>
        public static ILog Log = LogManager.GetLogger("SYSLOG");

        //合成绘制扩展样式
        private const int WS_EX_COMPOSITED = 0x02000000;

        //显示窗口
        private const int SW_SHOW = 5;

        //控件颜色消息范围
        private const uint WM_CTLCOLORMSGBOX = 0x0132;
        /// <summary>
        /// CtrlWndProc tests the inclusive range from WM_CTLCOLORMSGBOX to WM_CTLCOLORSTATIC, which
        /// spans every WM_CTLCOLOR* message.
        /// </summary>
        private const uint WM_CTLCOLORSTATIC = 0x0138;

        //鼠标捕获改变消息
        private const uint WM_CAPTURECHANGED = 0x0215;

        //释放通过GetDC获取的窗口DC
        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        //唯一ID
        private string id = Guid.NewGuid().ToString("N");

        //存储控件窗口原始过程处理方法,用于在控件窗口过程中得到通知后调用原始处理程序
        Dictionary<IntPtr, IntPtr> WndProcDict = new Dictionary<IntPtr, IntPtr>();

        /// <summary>
        /// A non-null value at load switches the form into layered mode, and its width and height
        /// size both the form and the fake window. It is disposed and set to null when the form
        /// closes, so the form takes ownership of the image it is given.
        /// </summary>
        private Image background;
        /// <summary>
        /// Read only in OnLoad to build the window region; the setter only repaints and does not
        /// rebuild the region.
        /// </summary>
        private int _radius;

        /// <summary>
        /// 隐藏窗口状态，用于解决皮肤窗口执行最小化时，显示和变形动画影响的问题
        /// </summary>
        private bool _minimized;

        //假窗口句柄
        private IntPtr fakeWndHandle;

        //假窗口过程处理方法
        WndProcDelegate WndProcDelegate;

        //子控件窗口过程处理方法
        WndProcDelegate CtrlWndProcDelegate;

        //是否在刷新中
        bool IsRefresh;

        private System.ComponentModel.IContainer components = null;

        #endregion

        public FrmMessageBase()
        {
            InitializeComponent();

            //为了性能
            DoubleBuffer(Controls);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        #region 集中将Form窗体和其中的所有控件设置DoubleBuffer
        /// <summary>
        /// Walks the control tree depth first and sets the non-public DoubleBuffered property by
        /// reflection, since that property is protected on Control.
        /// </summary>
        public void DoubleBuffer(Control.ControlCollection controls)
        {
            foreach (Control con in controls)
            {
                if (con.HasChildren)
                {
                    this.DoubleBuffer(con.Controls);
                }
                con.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(con, true, null);
            }
        }
        #endregion

        #region 属性

        /// <summary>
        /// 设置窗口正文图片
        /// </summary>
        public Image _Background
        {
            // Write-only; the image must be assigned before OnLoad runs, or the layered mode is
            // never set up.
            set { background = value; }
        }

        /// <summary>
        /// 窗体圆角半径  若为0剧表示不设置圆角
        /// </summary>
        public int _Radius
        {
            get { return _radius; }
            set
            {
                _radius = value;
                Refresh();
            }
        }

        /// <summary>
        /// 是否最小化
        /// </summary>
        public bool Minimized
        {
            get { return _minimized; }
            // CreateParams reads this value only when the window handle is created, so changing it
            // does not restyle an existing window by itself.
            set
            {
                if (_minimized == value)
                    return;
                _minimized = value;
            }
        }
        #endregion

        /// <summary>
        /// 弹出框(build 1020.1)
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            // This method hides Form.ShowDialog, so a call made through a Form-typed reference
            // skips it. With an owner, the owner is cast to Control without a check.
            try
            {
                if (owner != null)
                {
                    Control parent = (Control)owner;
                    // The FrmTransparent gets the owner's size and location, and this form is
                    // assigned as its Frmchild; the result of that window's dialog is returned.
                    return new FrmTransparent() { Width = parent.Width, Height = parent.Height, Location = parent.Location, Frmchild = this }.ShowDialog(owner);
                }
                else { return base.ShowDialog(owner); }
            }
            catch (NullReferenceException)
            {
                // A NullReferenceException raised while showing yields DialogResult.None instead
                // of propagating.
                return DialogResult.None;
            }
        }

        /// <summary>
        /// 使得在无边框下确保能够挪动窗口
        /// 可以挪动多个Panel控件.
        /// </summary>
        public void MoveControl(params Control[] cs)
        {
            // Each call adds another MouseDown handler, so passing the same control twice makes
            // the drag start twice.
            foreach (Control c in cs)
            {
                if (c == null || c.IsDisposed)
                    continue;
                c.MouseDown += (o, e) => MouseDown(this.Handle);
            }

        }
        //窗口从控件鼠标左键按下事件中接管消息，实现窗口拖动效果
        private static void MouseDown(IntPtr hwnd)
        {
            // Releasing capture first takes the mouse away from the control that was pressed.
            // SC_MOVE plus HTCAPTION then starts the system move loop, as if the title bar had
            // been dragged.
            User32DLL.ReleaseCapture();
            User32DLL.SendMessage(hwnd, (uint)User32DLL.Msgs.WM_SYSCOMMAND, User32DLL.SC_MOVE + User32DLL.HTCAPTION, 0);
        }

        #region 设置分层透明窗口

        /// <summary>
        /// 创建假窗口
        /// </summary>
        protected void CreateFakeWnd()
        {
            //注册窗口类
            WNDCLASSEX wndclass = new WNDCLASSEX();
            // The class name is this instance's GUID, so each form registers its own class.
            // lpfnWndProc takes WndProcDelegate, which OnLoad must assign before this call.
            wndclass.Init();
            wndclass.style = (uint)(ClassStyles.CS_HREDRAW | ClassStyles.CS_VREDRAW);
            wndclass.lpfnWndProc = WndProcDelegate;
            wndclass.cbClsExtra = 0;
            wndclass.cbWndExtra = 0;
            wndclass.hInstance = Kernal32DLL.GetModuleHandle(null);
            wndclass.hIcon = IntPtr.Zero;
            wndclass.hIconSm = IntPtr.Zero;
            wndclass.hCursor = IntPtr.Zero;
            wndclass.hbrBackground = IntPtr.Zero;
            wndclass.lpszClassName = id;
            wndclass.lpszMenuName = null;
            User32DLL.RegisterClassEx(ref wndclass);
            //再创建窗口实例
            uint exStyle = (uint)(WS_EX.LAYERED | WS_EX.TRANSPARENT | WS_EX.NOACTIVATE);
            uint wStyle = WS.VISIBLE;
            // Because the style has no child flag, the form's Handle makes this an owned top-level
            // window that stays above the form. Its size comes from the background image, and it
            // is placed at the form's Left and Top.
            fakeWndHandle = User32DLL.CreateWindowEx(exStyle, //样式
                id, //窗口类名称,必须与前面注册的类名称一致
                null, //窗口标题
                wStyle, //窗口样式
                Left, //水平坐标
                Top, //垂直坐标
                background.Width, //窗口宽度
                background.Height, //窗口高度
                Handle, //父窗口句柄
                IntPtr.Zero, //窗口菜单
                Kernal32DLL.GetModuleHandle(null), //当前实例句柄
                IntPtr.Zero //窗口创建数据
            );
        }

        /// <summary>
        /// 销毁假窗口
        /// </summary>
        protected void DestroyFakeWnd()
        {
            // The guard makes repeated calls harmless. The class is unregistered only after its
            // window is destroyed, because a class cannot be unregistered while a window of it
            // still exists.
            if (fakeWndHandle != IntPtr.Zero)
            {
                User32DLL.DestroyWindow(fakeWndHandle); //销毁窗口
                fakeWndHandle = IntPtr.Zero; //清空句柄
                //注销窗口类
                User32DLL.UnregisterClass(id, Kernal32DLL.GetModuleHandle(null));
            }
        }

        /// <summary>
        /// 刷新假窗口
        /// </summary>
        protected void RefreshFakeWnd()
        {
            // DrawToBitmap below makes hooked controls paint, and CtrlWndProc reacts to WM_PAINT
            // by calling this method again; the flag stops that recursion.
            if (IsRefresh)
            {
                return;
            }

            // Returns when no fake window exists, for example when no background was set.
            if (!User32DLL.IsWindow(fakeWndHandle))
            {
                return;
            }

            try
            {
                IsRefresh = true;
                //窗体原点
                POINT p_dst = new POINT(0, 0);
                //窗体位置
                POINT p_scr = new POINT(Left, Top);
                //窗体大小
                SIZE size = new SIZE(background.Width, background.Height);
                //窗体透明度
                const byte AC_SRC_OVER = 0;
                const byte AC_SRC_ALPHA = 1;
                const int ULW_ALPHA = 2;
                // With a constant alpha of 255 and AC_SRC_ALPHA, only the bitmap's per-pixel alpha
                // controls transparency.
                byte sop = 255;
                BLENDFUNCTION blend = new BLENDFUNCTION(
                    AC_SRC_OVER, //BlendOp:
                    0, //BlendFlags:
                    sop,//SourceConstantAlpha:
                    AC_SRC_ALPHA //AlphaFormat: 0:忽略alpha,按sop透明;
                );

                // The window DC serves as the destination DC for UpdateLayeredWindow, and
                // ReleaseDC returns it at the end.
                IntPtr screenDC = User32DLL.GetDC(fakeWndHandle);
                if (screenDC == IntPtr.Zero)
                {
                    IsRefresh = false;
                    return;
                }

                IntPtr compDC = GDI32DLL.CreateCompatibleDC(screenDC); //分配内存设备 
                // The row size in bytes is rounded up to a multiple of 32 bits. For example, width
                // 100 gives (3200 + 31) & ~31 = 3200, and 3200 >> 3 = 400; at 32 bits per pixel
                // this always equals width × 4.
                int lineSize = ((background.Width * 32 + 31) & ~31) >> 3; //4位对齐
                BITMAPINFOHEADER header = new BITMAPINFOHEADER();
                header.Init();
                header.biWidth = background.Width;
                header.biHeight = background.Height;
                header.biPlanes = 1;
                header.biBitCount = 32;
                header.biCompression = (uint)BitmapCompressionMode.BI_RGB;
                header.biClrUsed = 0;
                header.biSizeImage = (uint)(lineSize * background.Height);
                IntPtr p;
                // Creates a 32-bit DIB matching the background's size, which is then selected into
                // the memory DC so GDI+ can draw onto it.
                IntPtr hBitmap = GDI32DLL.CreateDIBSection(screenDC, ref header, (uint)DIB.RGB_COLORS, out p, IntPtr.Zero, 0);
                IntPtr hOldBitmap = GDI32DLL.SelectObject(compDC, hBitmap);
                Graphics g = Graphics.FromHdcInternal(compDC);
                g.DrawImage(background, 0, 0, background.Width, background.Height);
                // Only the form's direct children are visited, and each renders its own nested
                // controls through DrawToBitmap. Drawing follows collection order, so a later
                // control covers an earlier one where they overlap.
                foreach (Control ctrl in Controls)
                {
                    if (!ctrl.Visible)
                        continue;
                    // A visible control with zero width or height makes the Bitmap constructor
                    // throw, which ends this refresh through the catch below.
                    using (var _bmp = new Bitmap(ctrl.Width, ctrl.Height))
                    {
                        var rect = new Rectangle(0, 0, ctrl.Width, ctrl.Height);
                        ctrl.DrawToBitmap(_bmp, rect);
                        g.DrawImage(_bmp, ctrl.Left, ctrl.Top, ctrl.Width, ctrl.Height);
                    }
                }

                // The real form is nearly transparent, so the caret is redrawn here as a black
                // line on the composed image.
                GUITHREADINFO info = new GUITHREADINFO();
                info.Init();
                if (User32DLL.GetGUIThreadInfo(Kernal32DLL.GetCurrentThreadId(), ref info))
                {
                    if (User32DLL.IsWindow(info.hwndCaret))
                    {
                        int height = info.rcCaret.Bottom - info.rcCaret.Top;
                        POINT tempPoint = new POINT(info.rcCaret.Left, info.rcCaret.Top);
                        // The caret rectangle is in the caret window's client coordinates and is
                        // mapped to this form's client coordinates. For example, a caret at (5,3)
                        // in a text box at (20,40) becomes (25,43). Since the form has no border,
                        // this lines up with the fake window's origin.
                        User32DLL.ClientToScreen(info.hwndCaret, ref tempPoint);
                        User32DLL.ScreenToClient(Handle, ref tempPoint);
                        g.DrawLine(new Pen(new SolidBrush(Color.Black)), tempPoint.X, tempPoint.Y, tempPoint.X, tempPoint.Y + height); //直线
                    }
                }

                // Places the fake window at p_scr, with size taken from the background, and copies
                // the memory DC starting at its origin.
                User32DLL.UpdateLayeredWindow(fakeWndHandle, screenDC, ref p_scr, ref size, compDC, ref p_dst, 0, ref blend, ULW_ALPHA); //刷新透明窗体
                g.Dispose();

                // The old bitmap is selected back before the DIB is deleted, because a bitmap that
                // is still selected into a DC cannot be deleted.
                GDI32DLL.SelectObject(compDC, hOldBitmap); //清除用完的位置图像数据
                GDI32DLL.DeleteObject(hBitmap); //删除用过的对象
                GDI32DLL.DeleteDC(compDC); //删除用完的兼容DC
                ReleaseDC(fakeWndHandle, screenDC); //释放用完的窗口DC

                IsRefresh = false;
            }
            catch (Exception ex)
            {
                // Resetting the flag here keeps one failure from blocking every later refresh.
                IsRefresh = false;
                Log.Info("FrmMessageBase RefreshFakeWnd" + ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// 控制只允许输入数字  禁止输入字母和汉字，小数点后最多两位(Build 1020.1)
        /// </summary>
        protected void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            //判断是否输入的是数字、退格、小数点和负号
            if ((e.KeyChar < 48 || e.KeyChar > 57))
            {
                // Besides the digits 0–9, only backspace (8), '.' (46) and '-' (45) get past this
                // check. Each later rule can only set Handled to true, so any single rule can
                // reject a key.
                if (e.KeyChar != (char)8 && e.KeyChar != (char)46 && e.KeyChar != (char)45)  //允许负数
                {
                    e.Handled = true;
                }
            }

            // The rules below read Text and SelectionStart, so the handler expects a TextBox as
            // its sender.
            TextBox textBox = sender as TextBox;

            //负号只能在空文本时输入
            if (e.KeyChar == (char)45 && textBox.Text != "")
            {
                e.Handled = true;
            }
            //负号后不能直接输入小数点
            if (textBox.Text == "-" && e.KeyChar == (char)46)
            {
                e.Handled = true;
            }
            //负号只能在开头且只能有一个
            if (e.KeyChar == (char)45)
            {
                // A '-' is rejected unless the caret is at position 0 and the text has no '-' yet.
                if (textBox.SelectionStart != 0 || textBox.Text.IndexOf("-") >= 0)
                {
                    e.Handled = true;
                }
            }
            //第一位不能是小数点
            if (e.KeyChar == (char)46 && textBox.Text == "")
            {
                e.Handled = true;
            }
            //只能有一个小数点
            if (e.KeyChar == (char)46 && textBox.Text.IndexOf('.') != -1)
            {
                e.Handled = true;
            }
            //小数点后最多只能输入两位
            if (e.KeyChar != (char)8 && textBox.SelectionStart > textBox.Text.LastIndexOf('.') + 2 && textBox.Text.IndexOf(".") >= 0)
            {
                e.Handled = true;
            }
            // With two decimals already present, insertion right after the '.' or one place after
            // it is blocked. For "12.34" with '.' at 2: caret 3 gives length 5 == 2 + 3, caret 4
            // gives 5 − 3 == 2, and both are rejected. Caret 5 was already refused by the rule
            // above, while caret 2, before the '.', is allowed.
            if (e.KeyChar != (char)8 && textBox.SelectionStart >= textBox.Text.LastIndexOf('.') && textBox.Text.IndexOf(".") >= 0)
            {
                if (textBox.SelectionStart == textBox.Text.LastIndexOf('.') + 1)
                {
                    if (textBox.Text.Length.ToString() == (textBox.Text.IndexOf(".") + 3).ToString())
                    {
                        e.Handled = true;
                    }
                }
                if (textBox.SelectionStart == textBox.Text.LastIndexOf('.') + 2)
                {
                    if ((textBox.Text.Length - 3).ToString() == textBox.Text.IndexOf(".").ToString())
                    {
                        e.Handled = true;
                    }
                }
            }
            //第一位是0时，后面只能输入小数点
            if (e.KeyChar != (char)46 && e.KeyChar != (char)8 && textBox.Text == "0")
            {
                // When the text is exactly "0", only '.' or backspace is accepted. For example,
                // "0" followed by '5' is refused, but '.' gives "0.".
                e.Handled = true;
            }
        }

        #region 重载

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            //如果有圆角的话
            if (_radius > 0)
            {
                // The region is built from the form's size at this point, before the background
                // may resize the form below.
                SetWindowRgn(this);
            }

            if (background != null)
            {
                //设置分层
                AllowTransparency = true;
                // The form stays hit-testable and can keep focus while remaining nearly invisible;
                // the fake window shows the visible content.
                Opacity = 0.01;
                FormBorderStyle = FormBorderStyle.None;
                this.Width = background.Width;
                this.Height = background.Height;
                //讲字窗口过程挂钩
                WndProcDelegate = new WndProcDelegate(User32DLL.DefWindowProc);
                CtrlWndProcDelegate = new WndProcDelegate(CtrlWndProc);
                // Passing the form itself also subclasses the form's own window, so its repaints
                // refresh the fake window too.
                HookChildControl(this);
                CreateFakeWnd();
            }
            //设置当窗口关闭时，销毁假窗口。
            this.FormClosed += new FormClosedEventHandler(OnFrmFrameClosed);
            //当窗口挪动时的挪动事件
            this.Move += new EventHandler(OnFrmFrameMove);
        }

        protected override void WndProc(ref Message msg)
        {
            if (msg.Msg == (int)User32DLL.Msgs.WM_LBUTTONDOWN)
            {
                // A left click on the form's client area is turned into a non-client click on the
                // caption, so dragging anywhere on the form moves it. Clicks on child controls go
                // to their own windows and are not affected.
                msg.Msg = (int)User32DLL.Msgs.WM_NCLBUTTONDOWN;
                msg.LParam = IntPtr.Zero;
                msg.WParam = new IntPtr((int)User32DLL.HitTest.HTCAPTION);
            }
            base.WndProc(ref msg);
        }

        //当窗口显示或隐藏时，假窗口也会显示或隐藏
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // The fake window is shown or hidden along with the form. When no background was set,
            // the handle is still zero.
            User32DLL.ShowWindow(fakeWndHandle, Visible ? SW_SHOW : User32DLL.SW_HIDE);
        }

        protected override void OnCreateControl()
        {
            //wf窗体创建控件前的事件  可供重写
            base.OnCreateControl();

        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// 最小化时允许最小化操作，否则开启合成绘制
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Composited painting and the minimize box are exclusive here: a form marked
                // Minimized gets WS_MINIMIZEBOX and no WS_EX_COMPOSITED.
                CreateParams cp = base.CreateParams;
                if (Minimized)
                {
                    cp.Style |= User32DLL.WS_MINIMIZEBOX; //允许最小化操作
                    return cp;
                }

                cp.ExStyle |= WS_EX_COMPOSITED; //合成绘制，减少闪烁
                return cp;
            }
        }

        #endregion

        #region 事件

        //当窗口关闭时销毁假窗口
        private void OnFrmFrameClosed(object sender, FormClosedEventArgs e)
        {
            // Destroying the fake window here also unregisters its per-instance class.
            DestroyFakeWnd();
            if (background != null)
            {
                background.Dispose();
                background = null;
            }

            if (Owner != null)
            {
                FrmTransparent ft;
                // If the owner is an FrmTransparent, it is closed as well, so the covering window
                // does not outlive this dialog.
                if ((ft = Owner as FrmTransparent) != null)
                {
                    ft.Close();
                }
            }
        }

        //当窗口移动时
        private void OnFrmFrameMove(object sender, EventArgs e)
        {
            if (!User32DLL.IsWindow(fakeWndHandle))
            {
                return;
            }
            // MoveWindow is told not to repaint, because RefreshFakeWnd redraws and repositions
            // the layered window right after.
            User32DLL.MoveWindow(fakeWndHandle, Left, Top, Width, Height, false); //移动假窗口
            RefreshFakeWnd(); //刷新假窗口
        }

        //子控件窗口过程处理方法
        private void HookChildControl(Control ctrl)
        {
            // Reading Handle creates the handle if it does not exist yet. The control's original
            // window procedure is stored under that handle before CtrlWndProc is installed.
            // Controls added after load are not hooked.
            if (User32DLL.IsWindow(ctrl.Handle))
            {
                WndProcDict[ctrl.Handle] = User32DLL.GetWindowLongPtr(ctrl.Handle, User32DLL.GWL_WNDPROC);
                User32DLL.SetWindowLongPtr(ctrl.Handle, User32DLL.GWL_WNDPROC, Marshal.GetFunctionPointerForDelegate(CtrlWndProcDelegate));
            }

            if (!ctrl.HasChildren)
                return;

            foreach (Control cont in ctrl.Controls)
            {
                HookChildControl(cont);
            }
        }
        /// <summary>
        /// Handles missing from the dictionary fall through to DefWindowProc. For hooked windows,
        /// the original procedure runs first, so the control has finished painting before the
        /// snapshot is taken.
        /// </summary>
        private IntPtr CtrlWndProc(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
            if (!WndProcDict.ContainsKey(hWnd))
                return WndProcDelegate(hWnd, msg, wParam, lParam);

            //执行原始窗口过程
            IntPtr result = User32DLL.CallWindowProc(WndProcDict[hWnd], hWnd, msg, wParam, lParam);

            //当控件重绘、颜色或鼠标捕获改变时，更新假窗口
            if (msg == User32DLL.WM_PAINT || //控件自身重绘消息，处理点击后重绘问题
                msg >= WM_CTLCOLORMSGBOX && msg <= WM_CTLCOLORSTATIC || //控件颜色消息
                msg == WM_CAPTURECHANGED //鼠标捕获改变消息
                )
            {
                RefreshFakeWnd();
            }
            return result;
        }

        /// <summary>
        /// 设置窗口圆角
        /// </summary>
        /// <param name="form"></param>
        private void SetWindowRgn(Form form)
        {
            int rgn = 0;
            //这里我们将画筆移动1像素，是为了保持圆角，不然，圆角会很难看!
            rgn = GDI32DLL.CreateRoundRectRgn(0, 0, (form.Width + 1), (form.Height + 1), _radius, _radius);
            User32DLL.SetWindowRgn(form.Handle, rgn, true);
            GDI32DLL.DeleteObject(rgn);
        }

        #endregion

        #region

        /// <summary>
        /// components is only created by designer code; here it stays null unless something assigns
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMessageBase));
            this.SuspendLayout();
            // 
            // FrmMessageBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMessageBase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
