/*
 * Pairs a left-docked title label with a NumericUpDown held in a fill-docked panel. Value and
 * range are passed straight through to the inner box. The title width follows its text whenever
 * Title is set. Each panel resize stretches the box and centres it vertically.
 */
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 带标题的数字调节框：左边标题，右边 NumericUpDown
    /// </summary>
    public class NumericUpDownEx : UserControl
    {
        private IContainer components = null;
        private Label lblTitle;
        private Panel pnlBorder;
        private NumericUpDown nud;

        public NumericUpDownEx()
        {
            InitializeComponent();
        }

        #region 属性
        /// <summary>
        /// 数值，超出范围时取最近的边界
        /// </summary>
        [Browsable(true)]
        public decimal Value
        {
            get => nud.Value;
            // Clamps against whatever range is current, so set Minimum and Maximum before Value;
            // with 0 to 100, assigning 150 stores 100 and assigning -5 stores 0.
            set => nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, value));
        }

        /// <summary>
        /// 每次增减的量
        /// </summary>
        [Browsable(true)]
        public decimal Increment
        {
            get => nud.Increment;
            set => nud.Increment = value;
        }

        /// <summary>
        /// 最大值
        /// </summary>
        [Browsable(true)]
        public decimal Maximum
        {
            get => nud.Maximum;
            set => nud.Maximum = value;
        }

        /// <summary>
        /// 最小值
        /// </summary>
        [Browsable(true)]
        public decimal Minimum
        {
            get => nud.Minimum;
            set => nud.Minimum = value;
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
                // Measured with the label's own font; a null or empty title collapses the label to
                // zero width, leaving the whole width to the numeric box.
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
        #endregion

        /// <summary>
        /// 调节框在边框里垂直居中
        /// </summary>
        private void PnlBorder_Resize(object sender, EventArgs e)
        {
            nud.Width = pnlBorder.ClientSize.Width - 2;
            // Example: a 28-pixel-high client area and a 22-pixel-high box give Top 3; the box is
            // 2 pixels narrower than the panel and keeps Left 1, so there is a 1-pixel margin on
            // each side.
            nud.Top = (pnlBorder.ClientSize.Height - nud.Height) / 2;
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

        private void InitializeComponent()
        {
            components = new Container();
            lblTitle = new Label();
            pnlBorder = new Panel();
            nud = new NumericUpDown();
            pnlBorder.SuspendLayout();
            ((ISupportInitialize)(nud)).BeginInit();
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
            // pnlBorder
            // 
            pnlBorder.BackColor = Color.Transparent;
            pnlBorder.Controls.Add(nud);
            pnlBorder.Dock = DockStyle.Fill;
            pnlBorder.Name = "pnlBorder";
            pnlBorder.Resize += PnlBorder_Resize;
            // 
            // nud
            // 
            nud.BorderStyle = BorderStyle.FixedSingle;
            nud.Location = new Point(1, 4);
            nud.Name = "nud";
            nud.TextAlign = HorizontalAlignment.Center;
            // 
            // NumericUpDownEx
            // 
            BackColor = Color.Transparent;
            Controls.Add(pnlBorder);
            Controls.Add(lblTitle);
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            ForeColor = Color.FromArgb(51, 51, 51);
            Name = "NumericUpDownEx";
            Size = new Size(130, 32);
            pnlBorder.ResumeLayout(false);
            ((ISupportInitialize)(nud)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
