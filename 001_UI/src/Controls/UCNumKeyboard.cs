/*
 * Numeric keyboard that the designer can create without arguments; it passes a fixed colour to
 * KeyboardNumericpro.
 */
using System.Drawing;
using Utility.Controls.Keyboard;

namespace UI
{
    /// <summary>
    /// 数字小键盘控件（设计器中无参创建），确定键为蓝色主题
    /// </summary>
    public class UCNumKeyboard : KeyboardNumericpro
    {
        public UCNumKeyboard() : base(Color.FromArgb(62, 149, 228))
        {
        }
    }
}
