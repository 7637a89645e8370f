/*
 * Pairs a borderless TextBox with a narrow DateTimePicker docked right, so only the picker's drop
 * button shows, and treats a picker value at or below MinDate as empty. The picker is the single
 * store of the date. Its ValueChanged calls ShowText to refresh the text, and leaving the text box
 * parses the typed text back into Value. The Format and MinDate setters also call ShowText,
 * because either change can alter what should be displayed.
 */
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 可以为空的日期框：左边标题，中间输入框 txtText，右边日历按钮 DatePicker（即 DatePickerEx）。
    /// 日期等于 MinDate 表示未填，输入框为空。ReadOnly 时只能从日历选。
    /// </summary>
    public class DateTimeExEx : UserControl
    {
        private IContainer components = null;
        private Label lblTitle;
        private Panel pnlBorder;
        private Panel pnlBack;
        /// <summary>
        /// 日期输入框
        /// </summary>
        public TextBox txtText;
        /// <summary>
        /// 日历按钮
        /// </summary>
        public DateTimePicker DatePickerEx;
        /// <summary>
        /// Used by ShowText to format the date; the Format setter keeps it and the picker's
        /// CustomFormat equal.
        /// </summary>
        private string _format = "yyyy-MM-dd";

        public DateTimeExEx()
        {
            InitializeComponent();
            // Starting at MinDate puts the control in the empty state before the refresh handler
            // is attached.
            DatePickerEx.Value = DatePickerEx.MinDate;
            DatePickerEx.ValueChanged += (_o, _e) => ShowText();
        }

        #region 属性
        /// <summary>
        /// 日历（同 DatePickerEx）
        /// </summary>
        [Browsable(false)]
        public DateTimePicker DatePicker => DatePickerEx;

        /// <summary>
        /// 日期，早于 MinDate 时取 MinDate，即未填
        /// </summary>
        [Browsable(true)]
        public DateTime Value
        {
            get => DatePickerEx.Value;
            // Anything below MinDate becomes MinDate, which ShowText displays as empty; anything
            // above MaxDate becomes MaxDate.
            set => DatePickerEx.Value = value < DatePickerEx.MinDate ? DatePickerEx.MinDate : value > DatePickerEx.MaxDate ? DatePickerEx.MaxDate : value;
        }

        /// <summary>
        /// 显示格式，如 yyyy-MM-dd
        /// </summary>
        [Browsable(true)]
        public string Format
        {
            get => _format;
            set
            {
                _format = value;
                DatePickerEx.CustomFormat = value;
                ShowText();
            }
        }

        /// <summary>
        /// 最小日期，也是“未填”的值
        /// </summary>
        [Browsable(true)]
        public DateTime MinDate
        {
            get => DatePickerEx.MinDate;
            set
            {
                DatePickerEx.MinDate = value;
                // After MinDate changes, the current value may now be at or below it, so the text
                // is refreshed.
                ShowText();
            }
        }

        /// <summary>
        /// 只能从日历选择，不能键盘输入
        /// </summary>
        [Browsable(true)]
        public bool ReadOnly
        {
            get => txtText.ReadOnly;
            set
            {
                txtText.ReadOnly = value;
                // Reapplies the panel's colour so the read-only box keeps the white or grey field
                // instead of the system colour a read-only TextBox otherwise gets.
                txtText.BackColor = pnlBack.BackColor;
            }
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
        /// 日期显示到输入框，未填时为空
        /// </summary>
        private void ShowText()
        {
            // The comparison is <=, so a value equal to MinDate counts as empty.
            txtText.Text = DatePickerEx.Value <= DatePickerEx.MinDate ? string.Empty : DatePickerEx.Value.ToString(_format);
        }

        /// <summary>
        /// 离开输入框时解析输入：空为未填，不是日期则还原
        /// </summary>
        private void TxtText_Leave(object sender, EventArgs e)
        {
            string text = txtText.Text.Trim();
            // Empty text clears the date. Parsable text goes through Value and is therefore
            // clamped. Unparsable text such as abc leaves Value as it was.
            if (text.Length == 0)
                Value = DatePickerEx.MinDate;
            else if (DateTime.TryParse(text, out DateTime value))
                Value = value;
            // Runs in every case, even when Value did not change, so unparsable or differently
            // written text is rewritten in Format or emptied.
            ShowText();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            txtText.Font = lblTitle.Font = Font;
            // Recentres the box vertically: pnlBack 28 high and a box 19 high give Top 4.
            txtText.Top = (pnlBack.Height - txtText.Height) / 2;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // The panel and the box share one colour, so the white or grey field looks seamless.
            pnlBack.BackColor = txtText.BackColor = Enabled ? Color.White : Color.FromArgb(245, 245, 245);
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
        /// The picker is 20 wide and docked right, and txtText is anchored left and right across
        /// the rest. TabStop false keeps keyboard focus on the text box.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            lblTitle = new Label();
            pnlBorder = new Panel();
            pnlBack = new Panel();
            txtText = new TextBox();
            DatePickerEx = new DateTimePicker();
            pnlBorder.SuspendLayout();
            pnlBack.SuspendLayout();
            SuspendLayout();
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
            pnlBorder.BackColor = Color.FromArgb(228, 228, 228);
            pnlBorder.Controls.Add(pnlBack);
            pnlBorder.Dock = DockStyle.Fill;
            pnlBorder.Name = "pnlBorder";
            pnlBorder.Padding = new Padding(1);
            // 
            // pnlBack
            // 
            pnlBack.BackColor = Color.White;
            pnlBack.Controls.Add(txtText);
            pnlBack.Controls.Add(DatePickerEx);
            pnlBack.Dock = DockStyle.Fill;
            pnlBack.Name = "pnlBack";
            pnlBack.Size = new Size(198, 28);
            // 
            // txtText
            // 
            txtText.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtText.BorderStyle = BorderStyle.None;
            txtText.Location = new Point(5, 5);
            txtText.Name = "txtText";
            txtText.Size = new Size(168, 19);
            txtText.Leave += TxtText_Leave;
            // 
            // DatePickerEx
            // 
            DatePickerEx.CustomFormat = "yyyy-MM-dd";
            DatePickerEx.Dock = DockStyle.Right;
            DatePickerEx.Format = DateTimePickerFormat.Custom;
            DatePickerEx.Name = "DatePickerEx";
            DatePickerEx.Size = new Size(20, 28);
            DatePickerEx.TabStop = false;
            // 
            // DateTimeExEx
            // 
            BackColor = Color.White;
            Controls.Add(pnlBorder);
            Controls.Add(lblTitle);
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            ForeColor = Color.FromArgb(51, 51, 51);
            Name = "DateTimeExEx";
            Size = new Size(200, 30);
            pnlBack.ResumeLayout(false);
            pnlBack.PerformLayout();
            pnlBorder.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
