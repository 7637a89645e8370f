/*
 * Provides a search box that overlays a tree-view drop-down, plus a borderless base form with
 * dragging, rounded corners and an optional shadow window drawn from an image. UCTreeViewSearch
 * passes its text, menu, font, password and read-only settings to an embedded UCTreeViewContainer.
 * It shows a prompt label only while the text is empty, and raises TextBoxChanged and SearchClick
 * to the host. When FrmBase has a Background at load, it registers a window class named by a
 * per-instance GUID and creates a layered popup owned by the form. It repaints that popup whenever
 * a hooked child control paints or the form moves. The popup follows the form's visibility, and it
 * is destroyed and its class unregistered when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 1.把下拉列表当做控件的一部分，且直接覆盖到其他控件上
    /// </summary>
    public class UCTreeViewSearch : UserControl
    {
        #region 自定义事件、委托

        /// <summary>
        /// 文本变化事件
        /// </summary>
        public event EventHandler TextBoxChanged;

        /// <summary>
        /// 委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void KeyUpHandle(object sender, KeyEventArgs e);

        /// <summary>
        /// Raised when the search label is clicked; the sender passed on is that label, not this
        /// control.
        /// </summary>
        public event EventHandler SearchClick;

        /// <summary>
        /// 关闭其他下拉列表
        /// </summary>
        public Action CloseOtherDropDown;

        #endregion
        #region 隐藏或显示下拉列表

        /// <summary>
        /// 打开列表
        /// </summary>
        public void OpenMenu(string keyword = "")
        {
            // Hands the keyword to the embedded container unchanged; the default empty keyword is
            // forwarded as is.
            DropDownMenu.OpenMenu(keyword);
        }

        /// <summary>
        /// 关闭列表
        /// </summary>
        public void CloseMenu()
        {
            DropDownMenu.CloseMenu();
        }

        /// <summary>
        /// 下拉列表宽度
        /// </summary>
        public int MenuWidth
        {
            // Stored only by the container; this control keeps no width of its own.
            get { return DropDownMenu.MenuWidth; }
            set { DropDownMenu.MenuWidth = value; }
        }

        /// <summary>
        /// 获取或设置下拉列表 TreeView
        /// </summary>
        public TreeView TreeView
        {
            // Reaches through two levels, the container's UCTreeView and then its inner TreeView,
            // so setting this replaces the innermost TreeView.
            get { return this.DropDownMenu.TreeView.TreeView; }
            set { this.DropDownMenu.TreeView.TreeView = value; }
        }

        public UCTreeView UCTreeView
        {
            get { return this.DropDownMenu.TreeView; }
        }

        #endregion

        public UCTreeViewSearch()
        {
            // InitializeComponent must run first because every property of this control reads or
            // writes the child controls it creates.
            InitializeComponent();
            // The prompt label and the drop-down overlap inside LbContainer, so the prompt is kept
            // on top in z-order to stay visible over an empty box.
            LbTips.BringToFront();
        }

        #region 扩展属性

        /// <summary>
        /// 数据类型
        /// </summary>
        private string _datatype = null;

        /// <summary>
        /// 数据类型
        /// </summary>
        [Browsable(true)]
        public string DataType
        {
            get { return _datatype; }
            set { _datatype = value; }
        }
        /// <summary>
        /// 密码
        /// </summary>
        [Browsable(true)]
        public char PasswordChar
        {
            get { return DropDownMenu.PasswordChar; }
            set { DropDownMenu.PasswordChar = value; }
        }

        /// <summary>
        /// 文本框边框颜色
        /// </summary>
        [Browsable(true)]
        [DefaultValue(typeof(Color), "228,228,228")]
        public Color BorderColor
        {
            get { return PanelBorder.BackColor; }
            set { PanelBorder.BackColor = value; }
        }

        /// <summary>
        /// 文本框是否只读
        /// </summary>
        [Browsable(true)]
        public bool ReadOnly
        {
            get { return DropDownMenu.ReadOnly; }
            set
            {
                // Also copies the container label's background (white by default) onto the
                // drop-down, whichever way the flag is set.
                DropDownMenu.ReadOnly = value;
                DropDownMenu.BackColor = LbContainer.BackColor;
            }
        }

        /// <summary>
        /// 是否显示查询按钮
        /// </summary>
        [Browsable(true)]
        public bool ShowSearchButton
        {
            // Visibility is encoded in the label's width: the setter uses 30 for shown and 0 for
            // hidden, and any positive width reads as shown. The label starts at width 0, so the
            // button is hidden until this is set.
            get { return LbSearch.Width > 0; }
            set
            {
                LbSearch.Width = value ? 30 : 0;
            }
        }

        /// <summary>
        /// 设置选择范围
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        [Browsable(true)]
        public void Select(int s, int e)
        {
            DropDownMenu.Select(s, e);
        }

        /// <summary>
        /// 下拉列表包含值
        /// </summary>
        [Browsable(true)]
        public string Value
        {
            // Reads and writes the container's Text; a write reaches UserControl_TextChanged
            // through the TextChanged handler wired in InitializeComponent, which updates the
            // prompt.
            get { return DropDownMenu.Text; }
            set { DropDownMenu.Text = value; }
        }

        /// <summary>
        /// 下拉列表触发按钮显示内容
        /// </summary>
        [Browsable(true)]
        public string Prompt
        {
            get { return LbTips.Text; }
            set { LbTips.Text = value.ToString(); }
        }

        /// <summary>
        /// 下拉列表触发按钮显示内容
        /// </summary>
        [Browsable(true)]
        public string Title
        {
            get { return LbTitle.Text; }
            set
            {
                // The docked-left title label is sized to the measured text. For example, an empty
                // or null title gives width 0 so the label takes no room, and a non-empty one gets
                // the pixel width TextRenderer reports in the label's font.
                if (string.IsNullOrEmpty(value))
                    LbTitle.Width = 0;
                else
                {
                    Size size = System.Windows.Forms.TextRenderer.MeasureText(value, LbTitle.Font);
                    LbTitle.Width = size.Width;
                }
                // The width is set before the text, so a later TitleWidth assignment overrides the
                // measured width until Title is set again.
                LbTitle.Text = value;
            }
        }

        [Browsable(true)]
        public ContentAlignment TitleAlign
        {
            get { return LbTitle.TextAlign; }
            set { LbTitle.TextAlign = value; }
        }


        [Browsable(true)]
        public int TitleWidth
        {
            get { return LbTitle.Width; }
            // Overrides the width Title measured; setting Title afterwards measures again and
            // replaces this value.
            set { LbTitle.Width = value; }
        }
        #endregion



        #region 文本变化事件

        /// <summary>
        /// 文本变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_TextChanged(object sender, EventArgs e)
        {
            // The prompt shows only for zero-length text. For example, typing one character hides
            // it, and deleting it shows it again.
            LbTips.Visible = DropDownMenu.Text.Length < 1;
            // Tag is reset to an empty string whenever the text becomes empty; otherwise it is
            // left as the caller set it.
            this.Tag = DropDownMenu.Text.Length < 1 ? "" : this.Tag;
           
            TextBoxChanged?.Invoke(this, e);
        }

        /// <summary>
        /// 下拉列表触发按钮显示文字单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LblTips_Click(object sender, EventArgs e)
        {
            // Steps run in order: other drop-downs close, the container takes focus, and only then
            // does the menu open with the current Value as the keyword.
            LbTips.Visible = true;
            //关闭其他下拉列表
            CloseOtherDropDown?.Invoke();

            DropDownMenu.Focus();

            //打开下拉列表 
            DropDownMenu.OpenMenu(Value);
        }

        /// <summary>
        /// 查询按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Click(object sender, EventArgs e)
        {
            // Forwards both the original sender and the event arguments to subscribers; nothing
            // happens when there are none.
            SearchClick?.Invoke(sender, e);
        }


        #endregion

        private void TxtText_FontChanged(object sender, EventArgs e)
        {
            // Only the prompt and the drop-down follow this control's font. LbTitle and LbSearch
            // get explicit fonts in InitializeComponent and keep them.
            LbTips.Font = this.Font;
            DropDownMenu.Font = this.Font;
        }

        #region 组件设计器生成的代码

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
        /// Builds the layout: LbTitle docks left, LbSearch docks right, and PanelBorder fills the
        /// rest. PanelBorder's 1-pixel padding lets its gray background show as a border around the
        /// white LbContainer, which holds the prompt label over the drop-down.
        /// </summary>
        private void InitializeComponent()
        {
            this.LbContainer = new System.Windows.Forms.Label();
            this.LbTips = new System.Windows.Forms.Label();
            this.DropDownMenu = new UCTreeViewContainer();
            this.PanelBorder = new System.Windows.Forms.Panel();
            this.LbTitle = new System.Windows.Forms.Label();
            this.LbSearch = new System.Windows.Forms.Label();
            this.LbContainer.SuspendLayout();
            this.PanelBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtBack
            // 
            this.LbContainer.BackColor = System.Drawing.Color.White;
            this.LbContainer.Controls.Add(this.LbTips);
            this.LbContainer.Controls.Add(this.DropDownMenu);
            this.LbContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LbContainer.Location = new System.Drawing.Point(1, 1);
            this.LbContainer.Margin = new System.Windows.Forms.Padding(0);
            this.LbContainer.Name = "txtBack";
            this.LbContainer.Size = new System.Drawing.Size(198, 28);
            this.LbContainer.TabIndex = 0;
            // 
            // lblTips
            // 
            this.LbTips.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LbTips.BackColor = System.Drawing.Color.Transparent;
            this.LbTips.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LbTips.ForeColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.LbTips.Location = new System.Drawing.Point(3, 4);
            this.LbTips.Name = "lblTips";
            this.LbTips.Size = new System.Drawing.Size(164, 19);
            this.LbTips.TabIndex = 0;
            this.LbTips.Text = "请输入";
            this.LbTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbTips.Click += new System.EventHandler(this.LblTips_Click);
            // 
            // txtText
            // 
            this.DropDownMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DropDownMenu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DropDownMenu.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DropDownMenu.ImeMode = System.Windows.Forms.ImeMode.On;
            this.DropDownMenu.Location = new System.Drawing.Point(2, 6);
            this.DropDownMenu.Name = "txtText";
            this.DropDownMenu.Size = new System.Drawing.Size(164, 16);
            this.DropDownMenu.TabIndex = 0;
            this.DropDownMenu.TextChanged += new System.EventHandler(this.UserControl_TextChanged);
            // 
            // txtBorder
            // 
            this.PanelBorder.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.PanelBorder.Controls.Add(this.LbContainer);
            this.PanelBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelBorder.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PanelBorder.Location = new System.Drawing.Point(0, 0);
            this.PanelBorder.Name = "txtBorder";
            this.PanelBorder.Padding = new System.Windows.Forms.Padding(1);
            this.PanelBorder.Size = new System.Drawing.Size(200, 30);
            this.PanelBorder.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.LbTitle.BackColor = System.Drawing.Color.Transparent;
            this.LbTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.LbTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LbTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.LbTitle.Location = new System.Drawing.Point(0, 0);
            this.LbTitle.Name = "lblTitle";
            this.LbTitle.Size = new System.Drawing.Size(0, 30);
            this.LbTitle.TabIndex = 1;
            this.LbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn
            // 
            this.LbSearch.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.LbSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.LbSearch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LbSearch.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.LbSearch.Image = Properties.Resources.btnSearch;
            this.LbSearch.Location = new System.Drawing.Point(200, 0);
            this.LbSearch.Name = "btn";
            this.LbSearch.Size = new System.Drawing.Size(0, 30);
            this.LbSearch.TabIndex = 2;
            this.LbSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LbSearch.Click += new System.EventHandler(this.Btn_Click);
            // 
            // TextBoxEx
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.LbSearch);
            this.Controls.Add(this.PanelBorder);
            this.Controls.Add(this.LbTitle);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "TextBoxEx";
            this.Size = new System.Drawing.Size(200, 30);
            this.FontChanged += new System.EventHandler(this.TxtText_FontChanged);
            this.LbContainer.ResumeLayout(false);
            this.LbContainer.PerformLayout();
            this.PanelBorder.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Label LbContainer;
        private System.Windows.Forms.Panel PanelBorder;
        public System.Windows.Forms.Label LbTips;
        public System.Windows.Forms.Label LbTitle;
        private System.Windows.Forms.Label LbSearch;
        /// <summary>
        /// The embedded container holds the text, password, read-only and menu state; most public
        /// members of this control forward to it.
        /// </summary>
        public UCTreeViewContainer DropDownMenu;
    }

    /// <summary>
    /// Base form for borderless windows. It handles dragging, maximize limits, rounded corners and
    /// an optional layered shadow window that it keeps aligned and repainted.
    /// </summary>
    public class FrmBase : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so one instance is shared by every form of this type and its subclasses.
        /// </summary>
        protected static IniUtil ini = new IniUtil();
        /// <summary>
        /// Returns the handle of the window with keyboard focus in the calling thread's queue;
        /// TabNextControl converts it to IntPtr.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetFocus")]
        public static extern int GetFocus();
        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        /// <summary>
        /// A GUID in "N" format gives 32 hex digits with no hyphens. It is used as the class name
        /// for RegisterClassEx, CreateWindowEx and UnregisterClass, so each form instance has its
        /// own window class.
        /// </summary>
        private string _Id = Guid.NewGuid().ToString("N");
        /// <summary>
        /// Stays zero unless OnLoad creates the shadow window, and is set back to zero when the
        /// form closes.
        /// </summary>
        private IntPtr _FakeWndHandle;
        /// <summary>
        /// Maps each subclassed child window handle to its previous window procedure, so
        /// CtrlWndProc can chain to it.
        /// </summary>
        private Dictionary<IntPtr, IntPtr> _WndProcDict = new Dictionary<IntPtr, IntPtr>();
        /// <summary>
        /// Both delegates are kept in fields because native code holds function pointers to them. A
        /// delegate that was only a local could be garbage-collected while Windows still calls it.
        /// </summary>
        private WndProcDelegate _WndProcDelegate;
        private WndProcDelegate _CtrlWndProcDelegate;
        /// <summary>
        /// Re-entrancy guard: drawing child controls inside RefreshFakeWnd can produce paint
        /// messages through the hooked procedures, which would call RefreshFakeWnd again.
        /// </summary>
        private bool _IsRefresh;
        public Action FormCloseCallback;
        private System.ComponentModel.IContainer components = null;

        #region 构造函数

        public FrmBase()
        {
            // The styles set afterwards override what InitializeComponent assigned, for example
            // the font from Global and the icon from project resources.
            InitializeComponent();
            BackColor = System.Drawing.Color.White;
            FormBorderStyle = FormBorderStyle.None;
            Font = new Font(Global.DefaultFontName, Global.DefaultFontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            ForeColor = Global.DefaultForeColor;
            StartPosition = FormStartPosition.CenterScreen;
            Icon = Properties.Resources.icon;
            // Walks the controls present at this point in construction.
            DoubleBuffer(Controls);

            ResizeRedraw = true; //设置重绘大小属性
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// 双缓冲，解决窗体重绘抖动问题
        /// </summary>
        /// <param name="controls"></param>
        public void DoubleBuffer(Control.ControlCollection controls)
        {
            // Depth-first: children are handled before their parent's own flag is set.
            foreach (Control control in controls)
            {
                if (control.HasChildren)
                {
                    DoubleBuffer(control.Controls);
                }
                var cc = control.GetType();
                // DoubleBuffered is protected on Control, so it is reached by reflection with
                // NonPublic and Instance binding flags and set on each control in the tree.
                var c = cc.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance |
                              System.Reflection.BindingFlags.NonPublic);
                c.SetValue(control, true, null);
            }

        }
        #endregion

        /// <summary>
        /// When non-null at load, the shadow window is created at this image's size; the image is
        /// disposed and cleared when the form closes.
        /// </summary>
        public System.Drawing.Image Background
        {
            get;
            set;
        }

        /// <summary>
        /// Zero or negative leaves the window rectangular; a positive value is used for both the
        /// width and the height of the corner ellipse.
        /// </summary>
        public int Radius
        {
            get;
            set;
        }

        /// <summary>
        /// The Top value restored after a system restore command in WndProc.
        /// </summary>
        public int _Top
        {
            get;
            set;
        }

        /// <summary>
        /// When true, CreateParams adds the minimize-box style and skips the composited style.
        /// </summary>
        public bool Minimized
        {
            get;
            set;
        }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            try
            {
                // Only a Control owner gets the mask. Any other IWin32Window goes straight to the
                // standard modal dialog.
                Control c = owner as Control;
                if (c != null)
                {
                    // The mask takes the owner's size and location and gets this form as Frmchild.
                    // The result returned is the mask's dialog result, not this form's.
                    FrmMask fm = new FrmMask();
                    fm.Width = c.Width;
                    fm.Height = c.Height;
                    fm.Location = c.Location;
                    fm.Frmchild = this;
                    return fm.ShowDialog(owner);
                }
                return base.ShowDialog(owner);
            }
            catch (NullReferenceException)
            {
                // A NullReferenceException during display is turned into DialogResult.None instead
                // of being passed on.
                return DialogResult.None;
            }
        }

        /// <summary>
        /// 使具有MouseDown事件的控件能够拖动窗体
        /// </summary>
        /// <param name="c"></param>
        public void MoveControl(Control c)
        {
            // Each call adds another MouseDown handler. Releasing capture and then sending SC_MOVE
            // combined with HTCAPTION starts the system move loop, as if the title bar were
            // dragged.
            c.MouseDown += (_o, _e) =>
            {
                WINAPI.ReleaseCapture();
                WINAPI.SendMessage(Handle, WINAPI.WM_SYSCOMMAND, WINAPI.SC_MOVE | WINAPI.HTCAPTION, 0);
            };
        }

        public static bool IsDesignMode()
        {
            // Constant false, so CreateParams always takes its non-design branch.
            return false;
        }
        /// <summary>
        /// 下一个组件
        /// </summary>
        public virtual void TabNextControl()
        {
            // Only a focused ComboBox is affected: its list is dropped down. For any other focused
            // window, or a handle that is not a .NET control, nothing happens.
            var focusHandle = GetFocus();
            var focusedComboBox = Control.FromHandle((IntPtr)focusHandle) as ComboBox;
            if (focusedComboBox != null)
            {
                focusedComboBox.DroppedDown = true;
            }

        }
        #region 重写方法
        protected override void OnLoad(EventArgs e)
        {
            // The base call runs first so Load subscribers see the form before any region or
            // shadow setup.
            base.OnLoad(e);
            //1.设置窗体圆角 
            SetWindowRgn();

            //2.设置子窗体阴影
            if (Background != null)
            {
                // The form itself becomes almost invisible (1% opacity, white keyed out). The
                // shadow window, which draws Background plus snapshots of the child controls, is
                // what the user actually sees.
                AllowTransparency = true;
                Opacity = 0.01d;
                BackColor = Color.FromArgb(255, 255, 255);
                TransparencyKey = Color.FromArgb(255, 255, 255);
                Width = Background.Width;
                Height = Background.Height;

                // The window class below uses the default procedure. CtrlWndProc also falls back
                // to it for handles that are not in the dictionary.
                _WndProcDelegate = WINAPI.DefWindowProc;
                _CtrlWndProcDelegate = CtrlWndProc;

                //遍历当前窗体下的所有子控件，把他们的过程进行重定向
                HookChildControl(this);

                //6-19：*************** 注册窗体类
                WNDCLASSEX _Class = new WNDCLASSEX();
                _Class.Init();
                _Class.style = WINAPI.CS_VREDRAW | WINAPI.CS_HREDRAW;
                _Class.lpfnWndProc = _WndProcDelegate;
                _Class.cbClsExtra = 0;
                _Class.cbWndExtra = 0;
                _Class.hInstance = WINAPI.GetModuleHandle(null);
                _Class.hIcon = IntPtr.Zero;
                _Class.hIconSm = IntPtr.Zero;
                _Class.hCursor = IntPtr.Zero;
                _Class.hbrBackground = IntPtr.Zero;
                _Class.lpszClassName = _Id;
                _Class.lpszMenuName = null;
                WINAPI.RegisterClassEx(ref _Class);

                // Tool-window keeps the shadow off the taskbar, transparent lets mouse input pass
                // through, no-activate keeps focus on the form, and layered is needed for
                // UpdateLayeredWindow.
                uint exStyle = WINAPI.WS_EX_TOOLWINDOW | WINAPI.WS_EX_TRANSPARENT |
                   WINAPI.WS_EX_NOACTIVATE | WINAPI.WS_EX_LAYERED;
                uint style = WINAPI.WS_POPUP | WINAPI.WS_VISIBLE;
                //6-19：*************** 创建窗口
                _FakeWndHandle = WINAPI.CreateWindowEx(
                       exStyle,
                      _Id,
                      null,
                      style,
                      Left,
                      Top,
                      Background.Width,
                      Background.Height,
                      //我们创建窗体的句柄是：其所属父窗体的句柄
                      Handle,
                      IntPtr.Zero,
                      WINAPI.GetModuleHandle(null),
                      IntPtr.Zero);
            }

            //3.绑定事件
            FormClosed += OnFrmFrameClosed;
            // Subscribed only here, so the shadow cleanup and follow-on-move run for forms that
            // have been loaded.
            Move += OnFrmFrameMove;

            // Fades the form in over 50 milliseconds with a blend animation.
            WINAPI.AnimateWindow(this.Handle, 50, (int)AnimateWindowEnum.AW_BLEND);
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_LBUTTONDOWN = 0x0201;
            const int SC_RESTORE = 0xF120;

            // A left click anywhere in the client area is rewritten as a non-client click on the
            // caption, so the base handler starts a window drag.
            if (m.Msg == WM_LBUTTONDOWN)
            {
                //按下鼠标左键时，按标题栏处理，以便拖动窗口
                m.Msg = WINAPI.WM_NCLBUTTONDOWN;
                m.LParam = System.IntPtr.Zero;
                m.WParam = new IntPtr(WINAPI.HTCAPTION);
            }
            else if (m.Msg == WINAPI.WM_SYSCOMMAND)
            {
                // After restoring, Top is first moved far off and then set to _Top. The two
                // assignments guarantee a real position change, and so a Move event that realigns
                // the shadow, even when Top already equals _Top.
                if ((int)m.WParam == SC_RESTORE)
                {
                    WindowState = FormWindowState.Normal; //恢复正常
                    Update();
                    //窗口还原，重置一下TOP使得窗口位置准确
                    Top = 32000;//移动出去
                    Top = _Top;
                }
            }
            else if (m.Msg == WINAPI.WM_GETMINMAXINFO)
            {
                //解决窗体最大化挡住任务栏的问题
                var minmax = (MINMAXINFO)m.GetLParam(typeof(MINMAXINFO));
                // The minimum track size always follows MinimumSize. The maximum track size is
                // replaced only when MaximumSize has a nonzero dimension.
                minmax.ptMinTrackSize.x = this.MinimumSize.Width;
                minmax.ptMinTrackSize.y = this.MinimumSize.Height;
                if (this.MaximumSize.Width != 0 || this.MaximumSize.Height != 0)//MaximumSize原生最大化大小是（0，0）（没设置大小时）
                {
                    minmax.ptMaxTrackSize.x = this.MaximumSize.Width;
                    minmax.ptMaxTrackSize.y = this.MaximumSize.Height;
                }
                // Places a maximized window's top-left corner at (1, 1).
                minmax.ptMaxPosition.x = 1;
                minmax.ptMaxPosition.y = 1;
                // Writes the edited structure back into the message's buffer so the base handler
                // and the system see the new limits.
                System.Runtime.InteropServices.Marshal.StructureToPtr(minmax, m.LParam, true);
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// 当窗体可见性发生变化时调用此方法
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {//让窗体跟随不同可见化事件而改变可见性
            // The shadow window follows every change in this form's visibility.
            WINAPI.ShowWindow(_FakeWndHandle, Visible ? WINAPI.SW_SHOW : WINAPI.SW_HIDE);
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// 重写CreateParams属性,以创建带有阴影并且能够最小化到任务栏的无边框窗口
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Non-minimized forms get WS_EX_COMPOSITED, which paints all child windows
                // together in one double-buffered pass. Minimized forms return before this step
                // and get the minimize box instead.
                CreateParams cp = base.CreateParams;
                if (!IsDesignMode())
                {
                    if (Minimized)
                    {
                        //创建可以最小化到任务栏的无边框窗口
                        cp.Style = cp.Style | WINAPI.WS_MINIMIZEBOX;
                        return cp;
                    }
                    cp.ExStyle |= WINAPI.WS_EX_COMPOSITED;
                }
                return cp;
            }
        }
      
        #endregion
        #region 处理子窗体事件
        /// <summary>
        /// 子窗体销毁事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFrmFrameClosed(object sender, FormClosedEventArgs e)
        {
            //子窗口销毁，表示子窗体的阴影不再需要，因此需要在这里销毁掉阴影窗体
            if (_FakeWndHandle != IntPtr.Zero)
            {
                // The window is destroyed before its class is unregistered, because a class cannot
                // be unregistered while windows of it exist.
                WINAPI.DestroyWindow(_FakeWndHandle);
                _FakeWndHandle = IntPtr.Zero;
                WINAPI.UnregisterClass(_Id, WINAPI.GetModuleHandle(null));
            }
            // Disposing Background here means it is null for the rest of the form's life.
            if (Background != null)
            {
                Background.Dispose();  //释放资源
                Background = null;
            }
            if (Owner != null)
            {
                // When the owner is a FrmMask, as ShowDialog arranges for Control owners, that
                // mask is closed as well.
                var child = Owner as FrmMask;
                if (child != null)
                {
                    child.Close();
                }
            }
        }
        /// <summary>
        /// 子窗体的位置发生改变的事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFrmFrameMove(object sender, EventArgs e)
        {
            //如果对应的虚拟窗体没有被创建好，就返回（WM_XXXX信息 先于 创建虚拟窗体）
            if (!WINAPI.IsWindow(_FakeWndHandle)) return;
            // Repaint is false because RefreshFakeWnd pushes the new content itself right
            // afterwards.
            WINAPI.MoveWindow(_FakeWndHandle, Left, Top, Width, Height, false);
            RefreshFakeWnd();
        }

        /*关键代码*/
        /// <summary>
        /// 刷新阴影窗体
        /// </summary>
        private void RefreshFakeWnd()
        {
            // Composes one frame for the shadow window. It draws Background into a memory DC,
            // paints a bitmap snapshot of each visible direct child at its position, draws the
            // caret, and pushes the result with UpdateLayeredWindow. It then frees the GDI objects
            // and clears the guard.
            if (_IsRefresh) return;
            if (!WINAPI.IsWindow(_FakeWndHandle)) return;
            _IsRefresh = true;
            POINT ptSrc = new POINT(0, 0);
            POINT ptDst = new POINT(Left, Top);
            SIZE size = new SIZE(Background.Width, Background.Height);
            byte _AlphaValue = 255;
            // Source-over blending with full constant alpha (255), so only the bitmap's per-pixel
            // alpha decides transparency.
            BLENDFUNCTION blend = new BLENDFUNCTION(0, 0, _AlphaValue, WINAPI.AC_SRC_ALPHA);

            IntPtr windowDc = WINAPI.GetDC(_FakeWndHandle);
            if (windowDc == IntPtr.Zero)
            {
                // The guard is cleared on this early exit so later refreshes can still run.
                _IsRefresh = false;
                return;
            }
            /* CreateDCHandle时可能存在失败的情况，所以需要判断一下
             * 
             */
            IntPtr hDC = WINAPI.CreateCompatibleDC(windowDc); //创建一个兼容设备DC
                                                              /*1.图像在内存中的存储时，每一行的大小对应反射到内存中时，
                                                               * 都会对其为32位也就是4个字节的倍数，如果不足就会用0去补齐。
                                                               * 
                                                               * 2.用 LockBits 方法对图像的存储情况进行一个分析
                                                               */
            int bw = (Background.Width * WINAPI.BitCount32 + WINAPI.BitFix & ~WINAPI.BitFix) >> 3;//每一行图像以32位对齐,若为偶数直接存储即可，奇数还可凑成偶数，多余内容刚好补0
                                                                                                   /*从上述分析来看：阴影图像的行数不需要更改，更改的是行的内存空间*/
            BITMAPINFOHEADER bitmap; //创建一个32位位图
            bitmap = new BITMAPINFOHEADER();
            bitmap.Init();
            bitmap.biWidth = Background.Width;
            // A positive height makes a bottom-up DIB; GDI+ drawing through the DC handles the row
            // order.
            bitmap.biHeight = Background.Height;
            bitmap.biPlanes = 1;
            bitmap.biBitCount = WINAPI.BitCount32;
            bitmap.biCompression = WINAPI.BI_RGB;
            bitmap.biClrUsed = 0;
            // bw is the row stride in bytes: (width*bits + BitFix) & ~BitFix, then shifted right
            // by 3; in C# the addition binds before the mask. For example, with 32 bits and a mask
            // of 31, a width of 10 gives (320+31)&~31 = 320 bits, which is 40 bytes; 40 times the
            // height is the image size.
            bitmap.biSizeImage = (uint)(bw * Background.Height);  //当图像的压缩类型为BI_RGB时，可以设置为0
            IntPtr ppvBits = IntPtr.Zero;
            /*下两行是一套组合拳：创建兼容设备DC之后，
             * 需要为兼容设备DC创建对应的兼容位图(CreateDIBSection),
             * 为设备DC选择兼容位图需要调用 SelectObject ，（系统有分为脏位图和兼容位图吗，我们只需要记住兼容位图返回的是旧位图）
             * 如果完成显示后， 不要忘记把位图换成旧位图再删除兼容位图
             */
            IntPtr hBitMap = WINAPI.CreateDIBSection(windowDc, ref bitmap, WINAPI.DIB_RGB_COLORS, ref ppvBits, IntPtr.Zero, 0); //创建兼容位图
            // The returned handle is the DC's previous bitmap. It is selected back before the DIB
            // is deleted, because a bitmap still selected into a DC cannot be deleted.
            IntPtr hOld = WINAPI.SelectObject(hDC, hBitMap); //将兼容位图选入设备DC，并保存返回的旧位图
            System.Drawing.Graphics graph = System.Drawing.Graphics.FromHdcInternal(hDC);
            graph.DrawImage(Background, 0, 0, Background.Width, Background.Height);

            // Hidden controls are skipped. Each visible direct child is rendered offscreen and
            // drawn at its Left and Top, so its contents appear in the shadow image.
            foreach (Control c in Controls)//重绘阴影图像，（文本框闪烁问题就是在这解决的）
            {
                if (c.Visible)
                {
                    using (Bitmap child = new Bitmap(c.Width, c.Height))
                    {
                        Rectangle rectangle = new Rectangle(0, 0, c.Width, c.Height);
                        c.DrawToBitmap(child, rectangle);
                        graph.DrawImage(child, c.Left, c.Top, c.Width, c.Height);
                    }
                }
            }
            GUITHREADINFO info = new GUITHREADINFO();
            info.Init();
            if (WINAPI.GetGUIThreadInfo(WINAPI.GetCurrentThreadId(), ref info) &&
               WINAPI.IsWindow(info.hwndCaret))
            {
                // The caret rectangle is in the caret window's client coordinates. It is converted
                // to screen coordinates and then to this form's client area, and a black vertical
                // line of the caret's height is drawn there.
                int iHeight = info.rcCaret.Bottom - info.rcCaret.Top;
                POINT ptCaret = new POINT(info.rcCaret.Left, info.rcCaret.Top);
                WINAPI.ClientToScreen(info.hwndCaret, ref ptCaret);//目标窗口句柄到屏幕
                WINAPI.ScreenToClient(Handle, ref ptCaret);//屏幕到自己
                graph.DrawLine(new Pen(new SolidBrush(Color.Black)), ptCaret.X, ptCaret.Y, ptCaret.X, ptCaret.Y + iHeight);//便宜有误可调
            }

            // ptDst is the form's screen position and size is the Background size; ULW_ALPHA makes
            // the window use the bitmap's per-pixel alpha.
            WINAPI.UpdateLayeredWindow(_FakeWndHandle, windowDc, ref ptDst, ref size, hDC, ref ptSrc, 0, ref blend, WINAPI.ULW_ALPHA);
            graph.Dispose();
            // Cleanup runs in reverse order of creation: the graphics object, then the bitmap
            // selection, the DIB, the memory DC and finally the window DC.
            WINAPI.SelectObject(hDC, hOld); //恢复旧位图
            WINAPI.DeleteObject(hBitMap); //删除兼容位图
            WINAPI.DeleteDC(hDC); //删除兼容设备DC
            ReleaseDC(_FakeWndHandle, windowDc);
            _IsRefresh = false;
        }
        /// <summary>
        /// 遍历窗体下的子控件，并将他们的过程进行重定向
        /// 因为：当遍历到某个子控件时（比如TextBox），
        /// 如果这个子控件需要重绘，那么TextBox的过程就会被调用，也就会触发RefreshFakeWnd来刷新阴影
        /// </summary>
        /// <param name="ctrl"></param>
        private void HookChildControl(Control ctrl)
        {
            // Reading ctrl.Handle creates the handle if needed. The first call passes the form
            // itself, so the form's own procedure is replaced too.
            if (WINAPI.IsWindow(ctrl.Handle))
            {
                // The indexer stores the current procedure whether or not the key already exists.
                _WndProcDict[ctrl.Handle] = WINAPI.GetWindowLongPtr(ctrl.Handle, WINAPI.GWLP_WNDPROC);//如果ctrl.Handle在字典中没有，会自动先创建这个键，再给它初始化
                WINAPI.SetWindowLongPtr(ctrl.Handle, WINAPI.GWLP_WNDPROC, Marshal.GetFunctionPointerForDelegate(_CtrlWndProcDelegate));
            }

            if (!ctrl.HasChildren) return;
            foreach (Control c in ctrl.Controls)
            {
                HookChildControl(c);
            }
        }
        /// <summary>
        /// 子控件的重定向过程
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        private IntPtr CtrlWndProc(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
            // Handles that were never hooked go to the default window procedure.
            if (!_WndProcDict.ContainsKey(hWnd))
            {
                return _WndProcDelegate(hWnd, msg, wParam, lParam);
            }
            // The original procedure runs first, so the refresh below captures what the control
            // has just painted. Its return value is passed back unchanged.
            IntPtr val = WINAPI.CallWindowProc(_WndProcDict[hWnd], hWnd, msg, wParam, lParam);
            // Paint messages and a fixed set of other message ids cause a shadow refresh.
            if (msg == WINAPI.WM_PAINT || (msg >= 0x132 && msg <= 0x138) || msg == 0x215)
            {
                RefreshFakeWnd();
            }
            return val;
        }
        /// <summary>
        /// 设置窗体为圆角
        /// </summary>
        private void SetWindowRgn()
        {
            //半径小于零直接返回
            if (Radius <= 0) return;
            // The region's lower-right edge is exclusive, hence +1 on both dimensions. For
            // example, with Radius 10 each corner follows a 10-by-10 ellipse, which curves over
            // about 5 pixels.
            int ptrRgn = WINAPI.CreateRoundRectRgn(0, 0, Width + 1, Height + 1, Radius, Radius);
            WINAPI.SetWindowRgn(Handle, ptrRgn, true);
            WINAPI.DeleteObject(ptrRgn);
        }
        #endregion
        /// <summary>
        /// 确保所属（装入）窗体句柄被创建
        /// </summary>
        protected override void CreateHandle()//重写CreateHandle方法，在创建一个控件的句柄时保证其装入窗体的句柄被创建
        {
            // Runs only when no handle exists yet. An exception from the base call is discarded,
            // and if the handle is still missing the handle is recreated.
            if (!IsHandleCreated)
            {
                try
                {
                    base.CreateHandle();
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (!IsHandleCreated)
                    {
                        RecreateHandle();
                    }
                }
            }
        }
        /// <summary>
        /// Two 32-bit integers, matching the Win32 POINT layout that MINMAXINFO uses.
        /// </summary>
        public struct POINTAPI
        {
            public int x;
            public int y;
        }
        /// <summary>
        /// Five points in the Win32 field order, so Marshal can read and write the structure passed
        /// with WM_GETMINMAXINFO.
        /// </summary>
        public struct MINMAXINFO
        {
            public POINTAPI ptReserved;
            public POINTAPI ptMaxSize;
            public POINTAPI ptMaxPosition;
            public POINTAPI ptMinTrackSize;
            public POINTAPI ptMaxTrackSize;
        }

        #region 提示框
        public void ShowMsg(Control ctl = null, string msg = "")
        {
            // A null or empty message shows nothing, and focus is not moved.
            if (string.IsNullOrEmpty(msg))
                return;
            using (Messages msgf = new Messages(msg, true, true))
            {
                // The dialog is shown modally with no owner, and focus returns to ctl after it
                // closes.
                msgf.ShowDialog();
            }
            if (ctl != null) ctl.Focus();
        }

        /// <summary>
        ///  需要确认的提示框
        /// </summary>
        /// <param name="msg">要提示语句</param>
        /// <returns></returns>
        public bool ShowMsgWindow(Control ctl = null, string msg = "")
        {
            using (Messages msgf = new Messages(msg, false, false, "确定", "取消"))
            {
                // Only OK returns true. Cancel or any other close returns false and puts focus
                // back on ctl. An empty message still shows the dialog, with buttons labeled OK
                // (确定) and Cancel (取消).
                if (msgf.ShowDialog(this) != DialogResult.OK)
                {
                    if (ctl != null) ctl.Focus();
                    return false;
                }
            }

            return true;
        }
        #endregion


        #region 检查是否授权
        /// <summary>
        /// 检查是否授权
        /// </summary>
        /// <param name="MethodsName">方法名</param>
        /// <returns></returns>
        public bool CheckGrant(string MethodsName, ref string msg, string ControllerName = null,
            string ActionName = null)
        {
            bool res = false;
            // 获取接口方法实例
            System.Reflection.MethodInfo method = (from t in GetType().GetMethods() where t.Name == MethodsName select t).FirstOrDefault();
            // When no such method exists, the function returns false with a not-enabled message.
            if (null == method)
            {
                msg = "未开通,请联系软件供应商.";
                return false;
            }
            // 判断是否定义ControllerRouteAttribute特性
            if (method.IsDefined(typeof(ControllerRouteAttribute), true))
            {
                // 获取方法对应特性实例
                method.GetCustomAttribute(typeof(ControllerRouteAttribute), true);
                // When the attribute is present, a missing controller or action name yields a
                // message naming the logged-in user from Global.LoginInfo.
                if (ControllerName == null || ActionName == null)
                {
                    msg = "当前登录账户：" + Global.LoginInfo.mc_user + ",没有该权限";
                    return false;
                }
            }
            else
            {
                msg = "权限不合法,请联系软件供应商.";
                return false;
            }

            return res;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets pixel sizing with no auto-scaling and keeps the form off the taskbar; the
        /// constructor then overrides the font and icon.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBase));
            this.SuspendLayout();
            // 
            // FrmBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmBase";
            this.ResumeLayout(false);
        }

    }

}
