/*
 * A checkbox with an optional title: the glyph label and the text label share one click handler.
 * That handler toggles the private flag, redraws the glyph and raises CheckedChanged. Setting
 * Checked from code only updates the flag and glyph. Enabled changes redraw the glyph, and clicks
 * are ignored while the control is disabled.
 */
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 带标题的复选框：左边标题，接着方框和文字。点击切换选中并触发 CheckedChanged，代码赋值不触发。
    /// </summary>
    [DefaultEvent("CheckedChanged")]
    public class RadioBoxEx : UserControl
    {
        private IContainer components = null;
        private Label lblTitle;
        private Label lblCheck;
        private Label lblValue;
        private bool _checked;

        /// <summary>
        /// 选中改变事件
        /// </summary>
        public event EventHandler CheckedChanged;

        public RadioBoxEx()
        {
            InitializeComponent();
            lblCheck.Image = CheckGlyph.Box(false);
        }

        #region 属性
        /// <summary>
        /// 是否选中
        /// </summary>
        [Browsable(true)]
        public bool Checked
        {
            get => _checked;
            set
            {
                _checked = value;
                lblCheck.Image = CheckGlyph.Box(value, Enabled);
            }
        }

        /// <summary>
        /// 选项文字
        /// </summary>
        [Browsable(true)]
        public string Value
        {
            get => lblValue.Text;
            set => lblValue.Text = value;
        }

        /// <summary>
        /// 选项代码
        /// </summary>
        [Browsable(true)]
        public string Code { get; set; }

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
        /// 标题背景色
        /// </summary>
        [Browsable(true)]
        public Color TitleColor
        {
            get => lblTitle.BackColor;
            set => lblTitle.BackColor = value;
        }
        #endregion

        private void LblValue_Click(object sender, EventArgs e)
        {
            if (!Enabled) return;
            // Assigning through the setter redraws the glyph before handlers run, so subscribers
            // already see the new state; the event arguments are those of whichever label was
            // clicked.
            Checked = !Checked;
            CheckedChanged?.Invoke(this, e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // The Checked setter reads Enabled only when it runs, so the glyph is redrawn here to
            // follow later Enabled changes.
            lblCheck.Image = CheckGlyph.Box(_checked, Enabled);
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
        /// Docking is resolved from the last-added control backwards, so lblTitle takes the far
        /// left first, then the 22-pixel glyph column, and lblValue fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            lblTitle = new Label();
            lblCheck = new Label();
            lblValue = new Label();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Dock = DockStyle.Left;
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(0, 32);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCheck
            // 
            lblCheck.BackColor = Color.Transparent;
            lblCheck.Cursor = Cursors.Hand;
            lblCheck.Dock = DockStyle.Left;
            lblCheck.ImageAlign = ContentAlignment.MiddleCenter;
            lblCheck.Name = "lblCheck";
            lblCheck.Size = new Size(22, 32);
            lblCheck.Click += LblValue_Click;
            // 
            // lblValue
            // 
            lblValue.BackColor = Color.Transparent;
            lblValue.Cursor = Cursors.Hand;
            lblValue.Dock = DockStyle.Fill;
            lblValue.Name = "lblValue";
            lblValue.TextAlign = ContentAlignment.MiddleLeft;
            lblValue.Click += LblValue_Click;
            // 
            // RadioBoxEx
            // 
            BackColor = Color.Transparent;
            Controls.Add(lblValue);
            Controls.Add(lblCheck);
            Controls.Add(lblTitle);
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            ForeColor = Color.FromArgb(51, 51, 51);
            Name = "RadioBoxEx";
            Size = new Size(150, 32);
            ResumeLayout(false);
        }
        #endregion
    }
}
