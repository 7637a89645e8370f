/*
 * A radio-style control: a round glyph label and a fill-docked text label share one click handler.
 * A click can only turn the control on, and a checked control ignores further clicks. Clearing the
 * other radios in a group must be done from code, which raises no event. Code is a free string
 * that travels alongside for the caller.
 */
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 单选按钮：圆圈和文字。点击未选中的项时选中并触发 CheckedChanged，代码赋值不触发；
    /// 同组互斥由调用方在事件里处理。
    /// </summary>
    [DefaultEvent("CheckedChanged")]
    public class RadioEx : UserControl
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

        public RadioEx()
        {
            InitializeComponent();
            lblCheck.Image = CheckGlyph.Round(false);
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
                lblCheck.Image = CheckGlyph.Round(value, Enabled);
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
        #endregion

        private void LblValue_Click(object sender, EventArgs e)
        {
            // Because of the early return, CheckedChanged fires only when a click changes the
            // state from false to true, never when the control is deselected.
            if (!Enabled || _checked) return;
            Checked = true;
            CheckedChanged?.Invoke(this, e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Redraws with the current state so the glyph follows Enabled; the constructor's first
            // draw does not pass Enabled.
            lblCheck.Image = CheckGlyph.Round(_checked, Enabled);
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
            // RadioEx
            // 
            BackColor = Color.Transparent;
            Controls.Add(lblValue);
            Controls.Add(lblCheck);
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            ForeColor = Color.FromArgb(51, 51, 51);
            Name = "RadioEx";
            Size = new Size(110, 32);
            ResumeLayout(false);
        }
        #endregion
    }
}
