/*
 * Paints a prompt and a border on top of a standard text box after the native control has painted
 * itself. Every property setter and each text change invalidates the control, so the next WM_PAINT
 * draws the prompt while the text is empty and leaves it out once text is typed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 带提示文字和自定义边框的文本框：文本为空时显示 PromptText，
    /// BorderWidth 大于 0 时用 BorderColor 画边框。
    /// </summary>
    public class TextBoxEx : TextBox
    {
        private const int WM_PAINT = 0x000F;

        private string _promptText = "";
        private Font _promptFont = new Font("微软雅黑", 11F);
        private Color _promptColor = Color.Gray;
        private Color _borderColor = Color.FromArgb(205, 205, 205);
        private int _borderWidth = 1;

        public TextBoxEx()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// 提示文字
        /// </summary>
        [Description("提示文字"), Category("自定义")]
        public string PromptText
        {
            get => _promptText;
            set { _promptText = value ?? ""; Invalidate(); }
        }

        /// <summary>
        /// 提示文字字体
        /// </summary>
        [Description("提示文字字体"), Category("自定义")]
        public Font PromptFont
        {
            get => _promptFont;
            set { _promptFont = value; Invalidate(); }
        }

        /// <summary>
        /// 提示文字颜色
        /// </summary>
        [Description("提示文字颜色"), Category("自定义")]
        public Color PromptColor
        {
            get => _promptColor;
            set { _promptColor = value; Invalidate(); }
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        [Description("边框颜色"), Category("自定义")]
        public Color BorderColor
        {
            get => _borderColor;
            set { _borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// 边框宽度，0 不画边框
        /// </summary>
        [Description("边框宽度"), Category("自定义")]
        public int BorderWidth
        {
            get => _borderWidth;
            set { _borderWidth = value; Invalidate(); }
        }

        /// <summary>
        /// 提示文字的绘制区域，为空时用整个控件
        /// </summary>
        [Description("提示文字的绘制区域"), Category("自定义")]
        public Rectangle MyRectangle { get; set; }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            // Forces a repaint so that the prompt appears or disappears as the text becomes empty
            // or not.
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            // The native paint runs first, and the overlay is then drawn through CreateGraphics so
            // that it sits on top of what the control painted.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && IsHandleCreated)
            {
                using (Graphics g = CreateGraphics())
                {
                    if (TextLength == 0 && !string.IsNullOrEmpty(_promptText))
                    {
                        // An empty MyRectangle, the default, means the whole client area.
                        Rectangle rect = MyRectangle.IsEmpty ? ClientRectangle : MyRectangle;
                        // _promptFont may be set to null, and then the control's own Font is used;
                        // the text is left-aligned and vertically centred.
                        TextRenderer.DrawText(g, _promptText, _promptFont ?? Font, rect, _promptColor, BackColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                    }
                    if (_borderWidth > 0)
                    {
                        using (Pen pen = new Pen(_borderColor, _borderWidth))
                        {
                            // Subtracting the pen width keeps the right and bottom edges on the
                            // control: with width 1 on a 100x30 box, the rectangle runs from (0,0)
                            // to (99,29).
                            g.DrawRectangle(pen, 0, 0, Width - _borderWidth, Height - _borderWidth);
                        }
                    }
                }
            }
        }
    }
}
