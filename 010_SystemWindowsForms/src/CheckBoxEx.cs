using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 带标题的开关：左边标题，右边开关。点击切换 Value 并触发 CheckedChanged，代码赋值不触发。
    /// </summary>
    [DefaultEvent("CheckedChanged")]
    public class CheckBoxEx : UserControl
    {
        /// <summary>
        /// 开关改变事件
        /// </summary>
        public event EventHandler CheckedChanged;

        private IContainer components = null;
        private Label lblTitle;
        private Label lblSwitch;
        private bool _value;

        public CheckBoxEx()
        {
            InitializeComponent();
            lblSwitch.Image = CheckGlyph.Switch(false);
        }

        #region 属性
        /// <summary>
        /// 开关状态
        /// </summary>
        [Browsable(true)]
        public bool Value
        {
            get => _value;
            set
            {
                _value = value;
                lblSwitch.Image = CheckGlyph.Switch(value, Enabled);
            }
        }

        /// <summary>
        /// 标题，宽度按文字测量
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
        #endregion

        private void LblSwitch_Click(object sender, EventArgs e)
        {
            if (!Enabled) return;
            Value = !_value;
            CheckedChanged?.Invoke(this, e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            lblSwitch.Image = CheckGlyph.Switch(_value, Enabled);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // 标题随字体重新测量宽度
            Title = lblTitle.Text;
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
            lblSwitch = new Label();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Dock = DockStyle.Left;
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(0, 36);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSwitch
            // 
            lblSwitch.BackColor = Color.Transparent;
            lblSwitch.Cursor = Cursors.Hand;
            lblSwitch.Dock = DockStyle.Left;
            lblSwitch.ImageAlign = ContentAlignment.MiddleCenter;
            lblSwitch.Name = "lblSwitch";
            lblSwitch.Size = new Size(44, 36);
            lblSwitch.Click += LblSwitch_Click;
            // 
            // CheckBoxEx
            // 
            BackColor = Color.Transparent;
            Controls.Add(lblSwitch);
            Controls.Add(lblTitle);
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            ForeColor = Color.FromArgb(51, 51, 51);
            Name = "CheckBoxEx";
            Size = new Size(200, 36);
            ResumeLayout(false);
        }
        #endregion
    }
}
