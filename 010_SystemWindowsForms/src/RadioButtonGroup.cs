/*
 * Paints a prompt and up to three radio-style options itself, with no child controls. Option text
 * and checked state sit in parallel three-slot arrays, and every setter invalidates the control.
 * OnPaint lays the options out left to right and records each one's clickable rectangle.
 * OnMouseClick hit-tests those rectangles and routes hits through SetChecked, which keeps at most
 * one option selected. No event is raised, so callers read Checked1 to Checked3.
 */
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 一组三选一的单选项：前面是提示文字 Prompt，后面依次是 Value1、Value2、Value3，文字为空的项不显示。
    /// 选中一项（点击或代码赋值 true）时其余两项取消。
    /// </summary>
    public class RadioButtonGroup : UserControl
    {
        private IContainer components = null;
        private string _prompt = string.Empty;
        /// <summary>
        /// The setters coalesce null to an empty string because OnPaint reads Length directly; an
        /// empty slot is neither drawn nor clickable.
        /// </summary>
        private readonly string[] _values = { string.Empty, string.Empty, string.Empty };
        private readonly bool[] _checked = new bool[3];
        /// <summary>
        /// 各选项（圆圈加文字）所占的区域，供点击判断
        /// </summary>
        private readonly Rectangle[] _bounds = new Rectangle[3];

        public RadioButtonGroup()
        {
            InitializeComponent();
        }

        #region 属性
        /// <summary>
        /// 提示文字
        /// </summary>
        [Browsable(true)]
        public string Prompt
        {
            get => _prompt;
            set { _prompt = value ?? string.Empty; Invalidate(); }
        }

        /// <summary>
        /// 第一项文字
        /// </summary>
        [Browsable(true)]
        public string Value1
        {
            get => _values[0];
            set { _values[0] = value ?? string.Empty; Invalidate(); }
        }

        /// <summary>
        /// 第二项文字
        /// </summary>
        [Browsable(true)]
        public string Value2
        {
            get => _values[1];
            set { _values[1] = value ?? string.Empty; Invalidate(); }
        }

        /// <summary>
        /// 第三项文字
        /// </summary>
        [Browsable(true)]
        public string Value3
        {
            get => _values[2];
            set { _values[2] = value ?? string.Empty; Invalidate(); }
        }

        /// <summary>
        /// 第一项是否选中
        /// </summary>
        [Browsable(true)]
        public bool Checked1
        {
            get => _checked[0];
            set => SetChecked(0, value);
        }

        /// <summary>
        /// 第二项是否选中
        /// </summary>
        [Browsable(true)]
        public bool Checked2
        {
            get => _checked[1];
            set => SetChecked(1, value);
        }

        /// <summary>
        /// 第三项是否选中
        /// </summary>
        [Browsable(true)]
        public bool Checked3
        {
            get => _checked[2];
            set => SetChecked(2, value);
        }
        #endregion

        /// <summary>
        /// Setting an item true clears the other two; setting it false clears only that item, so
        /// all three can end up unchecked. Example: with item 0 checked, SetChecked(2, true) gives
        /// false, false, true, while SetChecked(2, false) leaves item 0 checked.
        /// </summary>
        private void SetChecked(int index, bool value)
        {
            for (int i = 0; i < _checked.Length; i++)
            {
                if (i == index)
                    _checked[i] = value;
                else if (value)
                    _checked[i] = false;
            }
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Only OnPaint fills the hit rectangles, so before the first paint they are all empty
            // and clicks select nothing.
            if (!Enabled) return;
            for (int i = 0; i < _bounds.Length; i++)
            {
                if (_bounds[i].Contains(e.Location))
                    SetChecked(i, true);
            }
        }

        /// <summary>
        /// 从左到右画提示文字，再画各选项：圆圈、4 像素间隔、文字，选项之间隔 10 像素
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            const TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.VerticalCenter | TextFormatFlags.Left;
            int left = 0;
            if (_prompt.Length > 0)
            {
                int width = TextRenderer.MeasureText(e.Graphics, _prompt, Font, Size, flags).Width;
                TextRenderer.DrawText(e.Graphics, _prompt, Font, new Rectangle(0, 0, width, Height), ForeColor, flags);
                // With no prompt, the first glyph starts at x 0.
                left = width + 4;
            }
            for (int i = 0; i < _values.Length; i++)
            {
                if (_values[i].Length == 0)
                {
                    _bounds[i] = Rectangle.Empty;
                    continue;
                }
                int width = TextRenderer.MeasureText(e.Graphics, _values[i], Font, Size, flags).Width;
                // The glyph image is disposed right after each draw.
                using (Image glyph = CheckGlyph.Round(_checked[i], Enabled))
                    e.Graphics.DrawImage(glyph, left, (Height - glyph.Height) / 2);
                TextRenderer.DrawText(e.Graphics, _values[i], Font, new Rectangle(left + 20, 0, width, Height), Enabled ? ForeColor : SystemColors.GrayText, flags);
                // Worked example: a prompt 40 wide gives left 44; an option whose text measures 30
                // draws its glyph at 44 and its text at 64, gets the hit rectangle x 44 width 50,
                // and the next option starts at 104, leaving 10 pixels between rectangles.
                _bounds[i] = new Rectangle(left, 0, width + 20, Height);
                left += width + 30;
            }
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
            SuspendLayout();
            // 
            // RadioButtonGroup
            // 
            BackColor = Color.Transparent;
            Cursor = Cursors.Hand;
            DoubleBuffered = true;
            Name = "RadioButtonGroup";
            Size = new Size(209, 30);
            ResumeLayout(false);
        }
        #endregion
    }
}
