/*
 * Lays out a red asterisk label, a title label and a panel holding a DateTimePicker, and passes
 * Value, Format, MinDate and MaxDate through to the picker. Value is clamped into the picker's
 * range before it is assigned. ReadOnly only sets a flag that the picker's KeyDown handler checks
 * to swallow editing keys, so the calendar can still be opened. The panel's Resize handler keeps
 * the picker full width and vertically centred.
 */
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 带标题的日期选择框：左边标题（可带红色*号），右边按 Format 显示的 DateTimePicker。
    /// ReadOnly 时不能键盘输入，只能从日历中选。
    /// </summary>
    public class DateTimeEx : UserControl
    {
        private IContainer components = null;
        private Label lblSymbol;
        private Label lblTitle;
        private Panel pnlBorder;
        private DateTimePicker dtp;
        /// <summary>
        /// Read only by Dtp_KeyDown; setting it changes nothing on screen.
        /// </summary>
        private bool _readOnly;

        public DateTimeEx()
        {
            InitializeComponent();
        }

        #region 属性
        /// <summary>
        /// 日期，超出 MinDate 到 MaxDate 时取最近的边界
        /// </summary>
        [Browsable(true)]
        public DateTime Value
        {
            get => dtp.Value;
            // Clamping first means an out-of-range date becomes MinDate or MaxDate instead of
            // reaching the picker unchanged.
            set => dtp.Value = value < dtp.MinDate ? dtp.MinDate : value > dtp.MaxDate ? dtp.MaxDate : value;
        }

        /// <summary>
        /// 显示格式，如 yyyy-MM-dd
        /// </summary>
        [Browsable(true)]
        public string Format
        {
            get => dtp.CustomFormat;
            // The picker's Format is set to Custom in InitializeComponent, so this string controls
            // the display.
            set => dtp.CustomFormat = value;
        }

        /// <summary>
        /// 最小日期
        /// </summary>
        [Browsable(true)]
        public DateTime MinDate
        {
            get => dtp.MinDate;
            set => dtp.MinDate = value;
        }

        /// <summary>
        /// 最大日期
        /// </summary>
        [Browsable(true)]
        public DateTime MaxDate
        {
            get => dtp.MaxDate;
            set => dtp.MaxDate = value;
        }

        /// <summary>
        /// 只能从日历选择，不能键盘输入
        /// </summary>
        [Browsable(true)]
        public bool ReadOnly
        {
            get => _readOnly;
            set => _readOnly = value;
        }

        /// <summary>
        /// 标题前的红色*号
        /// </summary>
        [Browsable(true)]
        public bool Required
        {
            // There is no field for this: the value is read back from the asterisk label's width,
            // which is 10 when shown and 0 when hidden.
            get => lblSymbol.Width > 0;
            set => lblSymbol.Width = value ? 10 : 0;
        }

        /// <summary>
        /// 标题前的红色*号（同 Required）
        /// </summary>
        [Browsable(true)]
        public bool ShowRequired
        {
            get => Required;
            set => Required = value;
        }

        /// <summary>
        /// 标题，宽度按文字测量，之后可用 TitleWidth 改
        /// </summary>
        [Browsable(true)]
        public string Title
        {
            get => lblTitle.Text;
            set
            {
                lblTitle.Width = string.IsNullOrEmpty(value) ? 0 : TextRenderer.MeasureText(value, lblTitle.Font).Width;
                lblTitle.Text = value;
            }
        }

        /// <summary>
        /// 标题宽度
        /// </summary>
        [Browsable(true)]
        public int TitleWidth
        {
            get => lblTitle.Width;
            set => lblTitle.Width = value;
        }

        /// <summary>
        /// 标题对齐方式
        /// </summary>
        [Browsable(true)]
        public ContentAlignment TitleAlign
        {
            get => lblTitle.TextAlign;
            set => lblTitle.TextAlign = value;
        }
        #endregion

        /// <summary>
        /// 只读时挡住改日期的按键，Tab、F4、Alt+下箭头（打开日历）和 Esc 照常
        /// </summary>
        private void Dtp_KeyDown(object sender, KeyEventArgs e)
        {
            if (!_readOnly) return;
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.F4 || e.KeyCode == Keys.Escape || (e.Alt && e.KeyCode == Keys.Down))
                return;
            // SuppressKeyPress also stops the KeyPress that would follow, so typed digits and
            // arrow keys don't change the date.
            e.SuppressKeyPress = true;
            e.Handled = true;
        }

        /// <summary>
        /// 日期框在边框里垂直居中
        /// </summary>
        private void PnlBorder_Resize(object sender, EventArgs e)
        {
            dtp.Width = pnlBorder.ClientSize.Width;
            // Uses integer centring: a panel 30 high and a picker 23 high give Top 3. A picker
            // taller than the panel gets a negative Top.
            dtp.Top = (pnlBorder.ClientSize.Height - dtp.Height) / 2;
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
        /// lblSymbol is added last, so it docks leftmost, then lblTitle, and pnlBorder fills the
        /// rest. lblSymbol starts 0 wide, so the asterisk stays hidden until Required is set.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            lblSymbol = new Label();
            lblTitle = new Label();
            pnlBorder = new Panel();
            dtp = new DateTimePicker();
            pnlBorder.SuspendLayout();
            SuspendLayout();
            // 
            // lblSymbol
            // 
            lblSymbol.BackColor = Color.Transparent;
            lblSymbol.Dock = DockStyle.Left;
            lblSymbol.ForeColor = Color.Red;
            lblSymbol.Name = "lblSymbol";
            lblSymbol.Size = new Size(0, 30);
            lblSymbol.Text = "*";
            lblSymbol.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblTitle
            // 
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Dock = DockStyle.Left;
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(0, 30);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlBorder
            // 
            pnlBorder.BackColor = Color.Transparent;
            pnlBorder.Controls.Add(dtp);
            pnlBorder.Dock = DockStyle.Fill;
            pnlBorder.Name = "pnlBorder";
            pnlBorder.Resize += PnlBorder_Resize;
            // 
            // dtp
            // 
            dtp.CustomFormat = "yyyy-MM-dd";
            dtp.Format = DateTimePickerFormat.Custom;
            dtp.Location = new Point(0, 2);
            dtp.Name = "dtp";
            dtp.KeyDown += Dtp_KeyDown;
            // 
            // DateTimeEx
            // 
            BackColor = Color.Transparent;
            Controls.Add(pnlBorder);
            Controls.Add(lblTitle);
            Controls.Add(lblSymbol);
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            ForeColor = Color.FromArgb(51, 51, 51);
            Name = "DateTimeEx";
            Size = new Size(200, 30);
            pnlBorder.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
