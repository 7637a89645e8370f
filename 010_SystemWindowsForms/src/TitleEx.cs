/*
 * Acts as a custom window caption. It holds a fill-docked title label, three right-docked labels
 * for minimise, maximise and close, and a one-pixel bottom line. Once its handle exists it binds
 * to the containing form, copying and then tracking the form's Text, and shows the minimise and
 * maximise labels as the form's box settings say. The labels call back into that form, recolour on
 * hover, and use white or ForeColor depending on how dark BackColor is.
 */
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 窗体标题栏：显示所在窗体的标题，右侧按窗体的 MinimizeBox / MaximizeBox 给出最小化、最大化按钮，
    /// 最后是关闭按钮，底部一条分隔线。Image 作为标题栏底图。
    /// </summary>
    public class TitleEx : UserControl
    {
        private IContainer components = null;
        private Label lblTitle;
        private Label btnClose;
        private Label btnMax;
        private Label btnMin;
        private Panel pnlLine;
        private float _fontScale = 1F;

        public TitleEx()
        {
            InitializeComponent();
        }

        #region 属性
        /// <summary>
        /// 标题栏底图，null 时只用背景色
        /// </summary>
        [Browsable(true)]
        public Image Image
        {
            get => BackgroundImage;
            set
            {
                BackgroundImage = value;
                BackgroundImageLayout = ImageLayout.Stretch;
            }
        }

        /// <summary>
        /// 标题文字对齐方式
        /// </summary>
        [Browsable(true)]
        public ContentAlignment TextAlign
        {
            get => lblTitle.TextAlign;
            set => lblTitle.TextAlign = value;
        }

        /// <summary>
        /// 底部分隔线颜色
        /// </summary>
        [Browsable(true)]
        public Color LineColor
        {
            get => pnlLine.BackColor;
            set => pnlLine.BackColor = value;
        }

        /// <summary>
        /// 标题字号相对 Font 的倍数
        /// </summary>
        [Browsable(true)]
        public float FontScale
        {
            get => _fontScale;
            set
            {
                // Zero or negative scales fall back to 1. Example: a 14-pixel Font with scale 1.5
                // gives a 21-pixel title, rebuilt whenever Font changes.
                _fontScale = value <= 0 ? 1F : value;
                SetTitleFont();
            }
        }
        #endregion

        private void SetTitleFont()
        {
            lblTitle.Font = new Font(Font.FontFamily, Font.Size * _fontScale, Font.Style, Font.Unit);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            SetTitleFont();
        }

        /// <summary>
        /// 显示时取所在窗体的标题（之后跟着窗体标题变），并按窗体的最小化、最大化设置显示按钮
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Form form = FindForm();
            if (form == null)
                return;
            // Removing before adding keeps a single subscription when the handle is recreated.
            // Button visibility is read only here, so later MinimizeBox or MaximizeBox changes
            // show up only at the next handle creation. With no containing form the control stays
            // unbound.
            form.TextChanged -= Form_TextChanged;
            form.TextChanged += Form_TextChanged;
            lblTitle.Text = form.Text;
            btnMin.Visible = form.MinimizeBox;
            btnMax.Visible = form.MaximizeBox;
        }

        /// <summary>
        /// 深色标题栏上的按钮用白色，浅色的用标题栏的前景色
        /// </summary>
        private void SetButtonColor()
        {
            // A fully transparent BackColor never counts as dark. White, with brightness 1.0,
            // keeps ForeColor, while any opaque colour below 0.5 switches the buttons to white.
            Color color = BackColor.A > 0 && BackColor.GetBrightness() < 0.5f ? Color.White : ForeColor;
            btnClose.ForeColor = btnMax.ForeColor = btnMin.ForeColor = color;
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            SetButtonColor();
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            SetButtonColor();
        }

        private void Form_TextChanged(object sender, EventArgs e)
        {
            lblTitle.Text = ((Form)sender).Text;
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            FindForm()?.Close();
        }

        private void BtnMax_Click(object sender, EventArgs e)
        {
            Form form = FindForm();
            if (form != null)
                form.WindowState = form.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        private void BtnMin_Click(object sender, EventArgs e)
        {
            Form form = FindForm();
            if (form != null)
                form.WindowState = FormWindowState.Minimized;
        }

        private void Button_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).BackColor = sender == btnClose ? Color.FromArgb(232, 17, 35) : Color.FromArgb(40, 0, 0, 0);
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).BackColor = Color.Transparent;
        }

        #region 基础方法
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each caption button is a 46-by-40 label docked right and wired to the shared hover
        /// handlers.
        /// </summary>
        private Label NewButton(string name, string text)
        {
            Label btn = new Label
            {
                BackColor = Color.Transparent,
                Dock = DockStyle.Right,
                Name = name,
                Size = new Size(46, 40),
                Text = text,
                TextAlign = ContentAlignment.MiddleCenter,
            };
            btn.MouseEnter += Button_MouseEnter;
            btn.MouseLeave += Button_MouseLeave;
            return btn;
        }

        /// <summary>
        /// Docking is resolved from the last-added control backwards. pnlLine takes the bottom
        /// strip, close sits rightmost, then maximise and minimise, and lblTitle fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            lblTitle = new Label();
            btnClose = NewButton("btnClose", "×");
            btnMax = NewButton("btnMax", "□");
            btnMin = NewButton("btnMin", "—");
            pnlLine = new Panel();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.Name = "lblTitle";
            lblTitle.Padding = new Padding(10, 0, 0, 0);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 标题文字上的鼠标操作交给标题栏，窗体的 MoveControl(标题栏) 才能拖动
            lblTitle.MouseDown += (_o, _e) => OnMouseDown(_e);
            lblTitle.MouseMove += (_o, _e) => OnMouseMove(_e);
            lblTitle.MouseUp += (_o, _e) => OnMouseUp(_e);
            btnClose.Click += BtnClose_Click;
            btnMax.Click += BtnMax_Click;
            btnMin.Click += BtnMin_Click;
            // 
            // pnlLine
            // 
            pnlLine.BackColor = Color.Gainsboro;
            pnlLine.Dock = DockStyle.Bottom;
            pnlLine.Height = 1;
            pnlLine.Name = "pnlLine";
            // 
            // TitleEx
            // 
            BackColor = Color.White;
            Controls.Add(lblTitle);
            Controls.Add(btnMin);
            Controls.Add(btnMax);
            Controls.Add(btnClose);
            Controls.Add(pnlLine);
            DoubleBuffered = true;
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            ForeColor = Color.FromArgb(51, 51, 51);
            Name = "TitleEx";
            Size = new Size(400, 40);
            ResumeLayout(false);
        }
        #endregion
    }
}
