/*
 * Builds a spinner from two clickable labels and a borderless text box. Every change made in code
 * goes through the Value setter, which clamps into Minimum..Maximum, rewrites the text under the
 * _updating guard and raises NumericValueChanged only on a real change. Typed text takes another
 * path: TextChanged parses it and accepts it only when it is already in range, and leaving the box
 * rewrites the text from the stored value. The buttons step on mouse press and then call OnStep
 * for subclasses.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 数值输入框：左“-”右“+”按钮，中间输入框；值限定在 Minimum 与 Maximum 之间，
    /// 每次按钮增减 Increment，值改变时触发 NumericValueChanged。
    /// </summary>
    [DefaultEvent("NumericValueChanged")]
    public class NumericUpDownEx : UserControl
    {
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);

        /// <summary>
        /// 值改变事件
        /// </summary>
        [Description("值改变事件"), Category("自定义")]
        public event TextBoxChangedHandle NumericValueChanged;

        private readonly Label lblSub;
        private readonly Label lblAdd;
        /// <summary>
        /// 输入框
        /// </summary>
        protected readonly TextBox txtValue;
        private decimal _value;
        private decimal _minimum;
        private decimal _maximum = 100;
        private decimal _increment = 1;
        /// <summary>
        /// True only while ShowValue writes the text, so TxtValue_TextChanged can tell its own
        /// write from user typing.
        /// </summary>
        private bool _updating;

        public NumericUpDownEx()
        {
            lblSub = new Label { Dock = DockStyle.Left, Width = 30, Text = "-", TextAlign = ContentAlignment.MiddleCenter, Font = new Font(PublicUtil.DefaultFontName, 18F, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(102, 102, 102), Cursor = Cursors.Hand };
            lblAdd = new Label { Dock = DockStyle.Right, Width = 30, Text = "+", TextAlign = ContentAlignment.MiddleCenter, Font = new Font(PublicUtil.DefaultFontName, 18F, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(102, 102, 102), Cursor = Cursors.Hand };
            txtValue = new TextBox { BorderStyle = BorderStyle.None, TextAlign = HorizontalAlignment.Center, Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel), Text = "0" };
            // Stepping goes through Value, so it is clamped: with the default Minimum 0 and
            // Increment 1, pressing minus at 0 yields 0 again and raises no NumericValueChanged,
            // but OnStep is still called.
            lblSub.MouseDown += (o, e) => { Value = _value - _increment; OnStep(); };
            lblAdd.MouseDown += (o, e) => { Value = _value + _increment; OnStep(); };
            txtValue.KeyPress += TxtValue_KeyPress;
            txtValue.TextChanged += TxtValue_TextChanged;
            // Restores the text from the stored value on exit, dropping typed text that was
            // rejected, such as "150" when Maximum is 100.
            txtValue.Leave += (o, e) => ShowValue();
            Controls.Add(txtValue);
            Controls.Add(lblSub);
            Controls.Add(lblAdd);
            BackColor = Color.White;
            Size = new Size(120, 36);
        }

        /// <summary>
        /// 按钮背景图片
        /// </summary>
        [Description("按钮背景图片"), Category("自定义")]
        public Image Image
        {
            get => lblAdd.Image;
            set { lblAdd.Image = value; lblSub.Image = value; }
        }

        /// <summary>
        /// 当前值
        /// </summary>
        [Description("当前值"), Category("自定义")]
        public decimal Value
        {
            get => _value;
            set
            {
                // With Minimum 0 and Maximum 100, setting 150 stores 100 and setting -5 stores 0.
                decimal v = Math.Max(_minimum, Math.Min(_maximum, value));
                bool changed = v != _value;
                _value = v;
                // The text is rewritten even when the value did not change, which resets any text
                // that no longer matches the value.
                ShowValue();
                if (changed)
                {
                    NumericValueChanged?.Invoke(this, new TextChangeEventArgs(_value));
                }
            }
        }

        /// <summary>
        /// 最小值
        /// </summary>
        [Description("最小值"), Category("自定义")]
        public decimal Minimum
        {
            get => _minimum;
            set
            {
                _minimum = value;
                // Keeps Minimum from exceeding Maximum. A current value below the new minimum is
                // raised through the Value setter, so NumericValueChanged fires: a value of 5
                // becomes 10 when Minimum is set to 10.
                if (_maximum < value) _maximum = value;
                if (_value < value) Value = value;
            }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        [Description("最大值"), Category("自定义")]
        public decimal Maximum
        {
            get => _maximum;
            set
            {
                _maximum = value;
                // Mirror of Minimum: the minimum is lowered if needed, and a larger value is
                // pulled down through the Value setter.
                if (_minimum > value) _minimum = value;
                if (_value > value) Value = value;
            }
        }

        /// <summary>
        /// 每次增减的值
        /// </summary>
        [Description("每次增减的值"), Category("自定义")]
        public decimal Increment
        {
            get => _increment;
            // Not checked: zero makes the buttons leave the value as it is, and a negative step
            // swaps their direction.
            set => _increment = value;
        }

        public override Color BackColor
        {
            get => base.BackColor;
            set
            {
                base.BackColor = value;
                if (txtValue != null) txtValue.BackColor = value;
            }
        }

        /// <summary>
        /// 点击“-”“+”按钮增减之后
        /// </summary>
        protected virtual void OnStep()
        {
        }

        private void ShowValue()
        {
            _updating = true;
            // Shows at most four decimals without trailing zeros, e.g. 2.50 as "2.5" and 1.23456
            // as "1.2346"; _value itself keeps full precision.
            txtValue.Text = _value.ToString("0.####");
            _updating = false;
        }

        private void TxtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 只允许数字、小数点、负号和退格
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-' && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        private void TxtValue_TextChanged(object sender, EventArgs e)
        {
            if (_updating)
                return;
            // Partial or out-of-range input leaves the value alone: with Maximum 100, typing "1",
            // "15", "150" accepts 1 and then 15, and keeps 15 for "150". An empty box or a lone
            // "-" fails to parse and changes nothing.
            if (decimal.TryParse(txtValue.Text, out decimal v) && v >= _minimum && v <= _maximum && v != _value)
            {
                _value = v;
                NumericValueChanged?.Invoke(this, new TextChangeEventArgs(_value));
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (txtValue == null)
                return;
            // The text box is not docked, so it is placed here between the labels and centred
            // vertically; at 120x36 with 30-pixel labels it gets width 60 at x 30.
            int w = Math.Max(0, Width - lblSub.Width - lblAdd.Width);
            txtValue.Width = w;
            txtValue.Location = new Point(lblSub.Width, Math.Max(0, (Height - txtValue.Height) / 2));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.FromArgb(205, 205, 205)))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                // The right separator sits at Width - lblAdd.Width - 1, the same one-pixel inset
                // as the outer border's right edge.
                e.Graphics.DrawLine(pen, lblSub.Width, 0, lblSub.Width, Height);
                e.Graphics.DrawLine(pen, Width - lblAdd.Width - 1, 0, Width - lblAdd.Width - 1, Height);
            }
        }
    }
}
