/*
 * Wraps a borderless, centered NumericUpDown in a user control and forwards its range, step and
 * value to the inner box. Every change of the inner value is raised again as NumericValueChanged
 * with the new value. OnLayout keeps the inner box 6 pixels in from each side and centered
 * vertically. The back color is copied down so the box blends in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.AI
{
    /// <summary>
    /// 数字调节框：背景图上居中一个无边框的 NumericUpDown，值改变时触发 NumericValueChanged
    /// </summary>
    public class NumericUpDownEx : UserControl
    {
        private NumericUpDown nud;

        public NumericUpDownEx()
        {
            nud = new NumericUpDown
            {
                BorderStyle = BorderStyle.None,
                TextAlign = HorizontalAlignment.Center,
                Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51)
            };
            // Fires for every change of the inner value, including ones made through the Value
            // setter.
            nud.ValueChanged += (_o, _e) => NumericValueChanged?.Invoke(this, new TextChangeEventArgs(nud.Value));
            Controls.Add(nud);
            Size = new Size(142, 36);
        }

        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);

        /// <summary>
        /// 数值改变
        /// </summary>
        public event TextBoxChangedHandle NumericValueChanged;

        /// <summary>
        /// 小数位数跟随步长（0.001 显示三位）
        /// </summary>
        [Browsable(true)]
        public decimal Increment
        {
            get => nud.Increment;
            set
            {
                nud.Increment = value;
                // The scale sits in bits 16-23 of GetBits()[3], byte 2 of its little-endian bytes;
                // 0.001 has scale 3 and gives three decimal places, 0.5 gives one.
                nud.DecimalPlaces = BitConverter.GetBytes(decimal.GetBits(value)[3])[2];
            }
        }

        [Browsable(true)]
        public decimal Maximum
        {
            get => nud.Maximum;
            set => nud.Maximum = value;
        }

        [Browsable(true)]
        public decimal Minimum
        {
            get => nud.Minimum;
            set => nud.Minimum = value;
        }

        /// <summary>
        /// 数值，超出范围时取最近的边界
        /// </summary>
        [Browsable(true)]
        public decimal Value
        {
            get => nud.Value;
            // The value is clamped before assignment, so with a range of 0-10 setting 15 stores 10
            // instead of NumericUpDown throwing.
            set => nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, value));
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // The inner box takes the same color so no edge shows.
            nud.BackColor = BackColor;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // At the default width of 142 the inner box is 130 wide, starting at x 6.
            nud.Width = Width - 12;
            // Integer centering: a 36-high control with a 25-high box gives y 5.
            nud.Location = new Point(6, (Height - nud.Height) / 2);
        }
    }
}
