using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 带标题的数字输入框：左边标题，右边数字框 txtText（NumericUpDown，右侧的调节按钮藏在边框外），
    /// 按 Digit 位小数显示。数值改变时触发 ValueChanged，点击输入框时调用 SelfDefinedAction。
    /// </summary>
    [DefaultEvent("ValueChanged")]
    public class NumericEx : UserControl
    {
        public delegate void ValueChangedHandle(object sender, EventArgs e);
        /// <summary>
        /// 数值改变事件
        /// </summary>
        public event ValueChangedHandle ValueChanged;

        /// <summary>
        /// 点击输入框时执行的自定义动作
        /// </summary>
        public Action SelfDefinedAction;

        private IContainer components = null;
        private Label lblTitle;
        private Panel pnlBorder;
        private Panel pnlBack;
        /// <summary>
        /// 数字框
        /// </summary>
        public NumericUpDown txtText;

        public NumericEx()
        {
            InitializeComponent();
        }

        #region 属性
        /// <summary>
        /// 小数位数
        /// </summary>
        [Browsable(true)]
        public int Digit
        {
            get => txtText.DecimalPlaces;
            set => txtText.DecimalPlaces = Math.Max(0, Math.Min(10, value));
        }

        /// <summary>
        /// 数值，超出范围时取最近的边界
        /// </summary>
        [Browsable(true)]
        public decimal Value
        {
            get => txtText.Value;
            set => txtText.Value = Math.Max(txtText.Minimum, Math.Min(txtText.Maximum, value));
        }

        /// <summary>
        /// 只读
        /// </summary>
        [Browsable(true)]
        public bool ReadOnly
        {
            get => txtText.ReadOnly;
            set
            {
                txtText.ReadOnly = value;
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

        private void TxtText_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }

        private void TxtText_Click(object sender, EventArgs e)
        {
            SelfDefinedAction?.Invoke();
        }

        /// <summary>
        /// 数字框比底板宽出调节按钮的宽度，按钮落在底板外看不见；并在底板里垂直居中
        /// </summary>
        private void PnlBack_Resize(object sender, EventArgs e)
        {
            txtText.Width = pnlBack.ClientSize.Width + 20;
            txtText.Top = (pnlBack.ClientSize.Height - txtText.Height) / 2;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            txtText.Font = lblTitle.Font = Font;
            PnlBack_Resize(this, e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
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

        private void InitializeComponent()
        {
            components = new Container();
            lblTitle = new Label();
            pnlBorder = new Panel();
            pnlBack = new Panel();
            txtText = new NumericUpDown();
            pnlBorder.SuspendLayout();
            pnlBack.SuspendLayout();
            ((ISupportInitialize)(txtText)).BeginInit();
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
            pnlBack.Dock = DockStyle.Fill;
            pnlBack.Name = "pnlBack";
            pnlBack.Padding = new Padding(0);
            pnlBack.Resize += PnlBack_Resize;
            // 
            // txtText
            // 
            txtText.BorderStyle = BorderStyle.None;
            txtText.DecimalPlaces = 2;
            txtText.InterceptArrowKeys = false;
            txtText.Location = new Point(4, 5);
            txtText.Maximum = 999999999M;
            txtText.Minimum = -999999999M;
            txtText.Name = "txtText";
            txtText.Click += TxtText_Click;
            txtText.Enter += TxtText_Click;
            txtText.ValueChanged += TxtText_ValueChanged;
            // 
            // NumericEx
            // 
            BackColor = Color.White;
            Controls.Add(pnlBorder);
            Controls.Add(lblTitle);
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            ForeColor = Color.FromArgb(51, 51, 51);
            Name = "NumericEx";
            Size = new Size(200, 30);
            ((ISupportInitialize)(txtText)).EndInit();
            pnlBack.ResumeLayout(false);
            pnlBorder.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
