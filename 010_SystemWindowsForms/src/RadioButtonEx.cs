/*
 * A titleless checkbox made of a 22-pixel glyph label on the left and a fill-docked text label.
 * Both labels route to one click handler that toggles the state and raises CheckedChanged.
 * Assigning Checked from code redraws the glyph but raises nothing, and a disabled control ignores
 * clicks.
 */
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 勾选按钮：方框和文字。点击切换选中并触发 CheckedChanged，代码赋值不触发。
    /// </summary>
    [DefaultEvent("CheckedChanged")]
    public class RadioButtonEx : UserControl
    {
        public delegate void CheckedChangedHandle(object sender, EventArgs e);
        /// <summary>
        /// 选中改变事件
        /// </summary>
        public event CheckedChangedHandle CheckedChanged;

        private IContainer components = null;
        private Label lblCheck;
        private Label lblValue;
        private bool _checked;

        public RadioButtonEx()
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

        #endregion

        private void LblValue_Click(object sender, EventArgs e)
        {
            if (!Enabled) return;
            // Toggles from the field but assigns through the property, so the glyph shows the new
            // state before subscribers are notified.
            Checked = !_checked;
            CheckedChanged?.Invoke(this, e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Keeps the glyph in step with Enabled, since the Checked setter only reads Enabled at
            // the moment it runs.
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

        private void InitializeComponent()
        {
            components = new Container();
            lblCheck = new Label();
            lblValue = new Label();
            SuspendLayout();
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
            // RadioButtonEx
            // 
            BackColor = Color.Transparent;
            Controls.Add(lblValue);
            Controls.Add(lblCheck);
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            ForeColor = Color.FromArgb(51, 51, 51);
            Name = "RadioButtonEx";
            Size = new Size(133, 30);
            ResumeLayout(false);
        }
        #endregion
    }
}
