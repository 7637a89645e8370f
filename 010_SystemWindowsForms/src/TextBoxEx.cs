/*
 * A composite input box. A borderless TextBox sits inside a white label, which a one-pixel-padded
 * gray panel frames as a border. An optional title, red required mark, keyboard button, clear
 * button and search label are docked around it. Most public properties forward to one child
 * control, and several also resize neighbors, so layout is partly done in setter code. Text edits
 * flow through UserControl_TextChanged, which toggles the placeholder label, rewrites full-width
 * characters to half-width, then raises TextBoxChanged. Key-ups and keyboard-button clicks are
 * forwarded as TextKeyUp and KeyboardClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// TextBox复合控件
    /// </summary>
    public partial class TextBoxEx : UserControl
    {
        /// <summary>
        /// 文本改变
        /// </summary>
        public event EventHandler TextBoxChanged;
        /// <summary>
        /// 输入键盘弹起
        /// </summary>
        public event EventHandler TextKeyUp;
        /// <summary>
        /// 键盘输入按钮点击
        /// </summary>
        public event EventHandler KeyboardClick;
        public TextBoxEx()
        {


            InitializeComponent();
            // Keeps the placeholder label above the text box inside txtBack, so it covers the
            // empty box and receives its clicks.
            txtTips.BringToFront();
            // Runs the Keyboard setter to collapse the keyboard button and shift the text box and
            // placeholder to the left edge.
            Keyboard = false;
            // The forwarded sender is btnKeyboard, not this control.
            btnKeyboard.Click += (_e, _o) => { KeyboardClick?.Invoke(_e, _o); };

        }

        /// <summary>
        /// 文本框获取焦点
        /// </summary>
        public void FocusEx()
        {
            txtText.Focus();
        }
        /// <summary>
        /// 全选文本
        /// </summary>
        public void SelectAll()
        {
            txtText.SelectAll();
        }
        /// <summary>
        /// 只接受密码字符
        /// </summary>
        [Browsable(true)]
        public new char PasswordChar
        {
            get
            {
                return txtText.PasswordChar;
            }
            set
            {
                txtText.PasswordChar = value;
            }
        }
        /// <summary>
        /// 是否启用键盘
        /// </summary>
        [Browsable(true)]
        public bool Keyboard
        {
            get
            {
                // Control.Visible reads false while any parent is hidden, so Keyboard, Empty and
                // Button can read false before the form is shown, even after being set true.
                return btnKeyboard.Visible;
            }
            set
            {
                btnKeyboard.Visible = value;
                btnKeyboard.Width = value ? 26 : 0;
                txtTips.Left = value ? 27 : 2;
                // With txtBack 198 wide, keyboard on gives the placeholder 171 and the text box
                // 172, or 150 when the clear button is visible; off gives 196 and 197. Empty is
                // read only here, so changing Empty later does not resize the text box.
                txtTips.Width = value ? (txtBack.Width - 27) : (txtBack.Width - 2);
                txtText.Left = value ? 26 : 1;
                txtText.Width = value ? (txtBack.Width - 26 - (Empty ? 22 : 0)) : (txtBack.Width - 1 - (Empty ? 22 : 0));
            }
        }
        /// <summary>
        /// 内容清空按钮
        /// </summary>
        [Browsable(true)]
        public bool Empty
        {
            get
            {
                return btnEmpty.Visible;
            }
            set
            {
                btnEmpty.Visible = value;
            }
        }
        /// <summary>
        /// 边框颜色
        /// </summary>
        [DefaultValue(typeof(Color), "228,228,228")]
        [Browsable(true)]
        public new Color BorderColor
        {
            get
            {
                return txtBorder.BackColor;
            }
            set
            {
                txtBorder.BackColor = value;
            }
        }
        /// <summary>
        /// 只读
        /// </summary>
        [Browsable(true)]
        public new bool ReadOnly
        {
            get
            {
                return txtText.ReadOnly;
            }
            set
            {
                txtText.ReadOnly = value;
                // A read-only TextBox otherwise takes the system control color; copying txtBack's
                // color keeps it matching. Ctl_BackColorChanged then writes the same color back to
                // txtBack.
                txtText.BackColor = txtBack.BackColor;
            }
        }
        /// <summary>
        /// 文本值
        /// </summary>
        [Browsable(true)]
        public string Value
        {
            get
            {
                return txtText.Text;
            }
            set
            {
                // A null value clears the text.
                txtText.Text = value ?? string.Empty;
            }
        }
        /// <summary>
        /// 提示
        /// </summary>
        [Browsable(true)]
        public string Prompt
        {
            get
            {
                return txtTips.Text;
            }
            set
            {
                // A null value clears the placeholder, as with Value.
                txtTips.Text = value ?? string.Empty;
            }
        }
        /// <summary>
        /// 标题
        /// </summary>
        [Browsable(true)]
        public new string Title
        {
            get
            {
                return lblTitle.Text;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                    lblTitle.Width = 0;
                else
                {
                    // The label is sized to the title measured in its current font, and a later
                    // font change does not re-measure it. A null or empty title collapses the
                    // label to zero width.
                    Size newSize = TextRenderer.MeasureText(value, lblTitle.Font);
                    lblTitle.Width = newSize.Width;

                }

                lblTitle.Text = value;
            }
        }
        /// <summary>
        /// 标题宽度
        /// </summary>
        [Browsable(true)]
        public int TitleWidth
        {
            get
            {
                return lblTitle.Width;
            }
            set
            {
                lblTitle.Width = value;
            }
        }
        /// <summary>
        /// 按钮
        /// </summary>
        [Browsable(true)]
        public bool Button
        {
            get
            {
                return btnSearch.Visible;
            }
            set
            {
                btnSearch.Visible = value;
                btnSearch.Width = value ? 32 : 0;
            }
        }
        /// <summary>
        /// 标题红色*号
        /// </summary>
        [Browsable(true)]
        public new bool Required
        {
            get
            {
                // Read from the mark's width rather than its visibility, so it reflects the last
                // setter call even before the form is shown.
                return lblSymbol.Width > 0;
            }
            set
            {
                lblSymbol.Width = value ? 10 : 0;
            }
        }
        /// <summary>
        /// 文本对齐方式
        /// </summary>
        [Browsable(false)]
        public new ContentAlignment TitleAlign
        {
            get
            {
                return lblTitle.TextAlign;
            }
            set
            {
                lblTitle.TextAlign = value;
            }
        }

        private void UserControl_TextChanged(object sender, EventArgs e)
        {
            // The placeholder shows only while the text is empty.
            txtTips.Visible = txtText.Text.Length < 1;
            // Conversion may assign Text again, which re-enters this handler once with
            // already-converted text. Subscribers then see TextBoxChanged for that nested change
            // before the outer call raises it.
            TextBox1_TextChanged(sender, e);
            TextBoxChanged?.Invoke(this, e);
        }

        private void UserControl_KeyUp(object sender, KeyEventArgs e)
        {
            // The sender becomes this control; the KeyEventArgs is passed through unchanged.
            TextKeyUp?.Invoke(this, e);
        }

        private void Ctl_BackColorChanged(object sender, EventArgs e)
        {
            // Keeps the white label behind the text box the same color as the box, so the box
            // shows no inner edge within the border.
            txtBack.BackColor = txtText.BackColor;
        }

        private void Ctl_ForeColorChanged(object sender, EventArgs e)
        {
            txtBack.BackColor = txtText.BackColor;
        }

        private void LblTips_Click(object sender, EventArgs e)
        {
            txtText.Focus();
        }

        private void PictureBox1_Click(object sender, EventArgs e)
        {
            // Clearing Text runs the TextChanged chain, which shows the placeholder again.
            txtText.Text = string.Empty;
            txtText.Tag = string.Empty;
        }

        private void TextBoxEx_FontChanged(object sender, EventArgs e)
        {
            // Title, placeholder and text share one font, then the text box is centered
            // vertically. For example, txtBack height 32 and text height 19 give a top of
            // (32-19)/2 = 6.
            lblTitle.Font = txtTips.Font = txtText.Font = Font;
            txtText.Top = (txtBack.Height - txtText.Height) / 2;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (!Enabled)
            {
                // White set here also reaches txtBack through Ctl_BackColorChanged; re-enabling
                // does not restore an earlier color.
                txtText.BackColor = Color.White;
            }
            Invalidate();
        }
        private void TextBox1_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;

            if (textBox != null)
            {
                // Caret and selection are saved because assigning Text resets them. Conversion
                // maps one char to one char, so the saved positions still fit the new text.
                int selectionStart = textBox.SelectionStart;
                int selectionLength = textBox.SelectionLength;

                string convertedText = ConvertToHalfWidth(textBox.Text);

                if (convertedText != textBox.Text)
                {
                    textBox.Text = convertedText;
                    textBox.SelectionStart = selectionStart;
                    textBox.SelectionLength = selectionLength;
                }
            }
        }
        private string ConvertToHalfWidth(string input)
        {
            char[] chars = input.ToCharArray();

            for (int i = 0; i < chars.Length; i++)
            {
                // U+3000 is the ideographic space.
                if (chars[i] == '\u3000')
                {
                    chars[i] = ' ';
                }
                else if (chars[i] >= '\uff01' && chars[i] <= '\uff5e')
                {
                    // The full-width block U+FF01..U+FF5E lines up with ASCII U+0021..U+007E at an
                    // offset of 0xFEE0. For example, 'Ａ' U+FF21 becomes U+0041 'A'.
                    chars[i] = (char)(chars[i] - 0xfee0);
                }
                else if (chars[i] >= 0xff21 && chars[i] <= 0xff3a)
                {
                    // 全角 A-Z
                    chars[i] = (char)(chars[i] - 0xfee0);
                }
                else if (chars[i] >= 0xff41 && chars[i] <= 0xff5a)
                {
                    // 全角 a-z
                    chars[i] = (char)(chars[i] - 0xfee0);
                }
                else if (chars[i] >= 0xff10 && chars[i] <= 0xff19)
                {
                    // 全角 0-9
                    chars[i] = (char)(chars[i] - 0xfee0);
                }
            }

            return new string(chars);
        }
    }


}
