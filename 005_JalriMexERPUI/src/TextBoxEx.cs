/*
 * Wraps a borderless TextBox in a composite input with a placeholder label, an optional title on
 * the left and an optional button on the right, and re-raises their input as its own events. A
 * panel with one pixel of padding provides the border colour around the white inner area. Typing
 * toggles the placeholder and raises TextBoxChanged. Pressing Enter first checks the required
 * flag, then moves focus on with a Tab keystroke unless EnterJump(false) was called.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace JalriMex.ERP.UI
{
    public partial class TextBoxEx : UserControl
    {
        private string _datatype;

		[Browsable(true)]
        public string DataType
        {
            get
            {
                return this._datatype;
            }
            set
            {
                this._datatype = value;
            }
        }

        [Browsable(true)]
        public char PasswordChar
        {
            get
            {
                return this.txtText.PasswordChar;
            }
            set
            {
                this.txtText.PasswordChar = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(typeof(Color), "228,228,228")]
        public Color BorderColor
        {
            // The border is the panel's own colour showing through its one-pixel padding around
            // the inner area.
            get { return this.txtBorder.BackColor; }
            set { this.txtBorder.BackColor = value; }
        }

        [Browsable(true)]
        public bool ReadOnly
        {
            get
            {
                return this.txtText.ReadOnly;
            }
            set
            {
                this.txtText.ReadOnly = value;
                // A read-only TextBox normally paints with a grey system background, so copying
                // the inner area's white back colour keeps it looking like an ordinary field.
                this.txtText.BackColor = this.txtBack.BackColor;
            }
        }

        [Browsable(true)]
        public bool Buttom
        {
            get
            {
                // Visibility is stored as width: 30 pixels shows the button and 0 hides it. Any
                // other width set on the button also changes this result.
                return this.btn.Width > 0;
            }
            set
            {
                this.btn.Width = value ? 30 : 0;
            }
        }


        [Browsable(true)]
        public string ButtomText
        {
            get { return this.btn.Text; }
            set
            {
                // Null or empty values are ignored, so the text cannot be cleared here. Any other
                // text replaces the search image.
                if (!string.IsNullOrEmpty(value))
                {
                    this.btn.Text = value;
                    this.btn.Image = null;
                }
            }
        }

        [Browsable(true)]
        public void Select(int s, int e)
        {
            // The second argument is a length, not an end index, because TextBox.Select takes
            // (start, length).
            this.txtText.Select(s, e);
        }

        [Browsable(true)]
        public string Value
        {
            get { return this.txtText.Text; }
            set { this.txtText.Text = value; }
        }

        [Browsable(true)]
        public string Prompt
        {
            get
            {
                return this.lblTips.Text;
            }
            set
            {
                // A null value throws a NullReferenceException from ToString.
                this.lblTips.Text = value.ToString();
            }
        }

        [Browsable(true)]
        public string Title
        {
            get
            {
                return this.lblTitle.Text;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    this.lblTitle.Width = 0;
                }
                else
                {
                    // The label is sized to fit the measured text, so a later TitleWidth overrides
                    // this width and a later Title measures again. An empty title collapses the
                    // label to zero width.
                    Size size = TextRenderer.MeasureText(value, this.lblTitle.Font);
                    this.lblTitle.Width = size.Width;
                }
                this.lblTitle.Text = value;
            }
        }

        [Browsable(true)]
        public int TitleWidth
        {
            get
            {
                return this.lblTitle.Width;
            }
            set
            {
                this.lblTitle.Width = value;
            }
        }

        [Browsable(true)]
        public ContentAlignment TitleAlign
        {
            get
            {
                return this.lblTitle.TextAlign;
            }
            set
            {
                this.lblTitle.TextAlign = value;
            }
        }

        private bool _Need_flag { get; set; }

        /// <summary>
        /// 必填项
        /// </summary>
        [Browsable(true)]
        public bool Need_flag
        {
            get { return _Need_flag; }
            set { _Need_flag = value; }
        }

        /// <summary>
        /// 内容改变后事件
        /// </summary>
        public event TextChangedHandle TextBoxChanged;

        public delegate void TextChangedHandle(object sender, EventArgs e);

        /// <summary>
        /// 键盘输入后事件
        /// </summary>
        public event KeyUpHandle TextKeyUp;

        public delegate void KeyUpHandle(object sender, KeyEventArgs e);

        /// <summary>
        /// 按钮单击事件
        /// </summary>
        public event ButtonClickHandle ButtonClick;

        public delegate void ButtonClickHandle(object sender, EventArgs e);

        /// <summary>
        /// 控件自定义委托方法
        /// </summary>
        public Action SelfDefinedAction;

        public System.Func<KeyEventArgs, string> NextTodoAction;

        private bool isEnterJump = true;

        public TextBoxEx()
        {
            InitializeComponent();

            // The placeholder shares the inner area with the text box, and bringing it to the
            // front keeps it drawn over the empty box.
            this.lblTips.BringToFront();

            this.txtText.KeyPress += TxtText_KeyPress;

            // Clicking either the placeholder or the text box runs the caller's action. A click on
            // the placeholder also focuses the box through LblTips_Click.
            this.lblTips.MouseClick += (object sender, MouseEventArgs e) =>
            {
                SelfDefinedAction?.Invoke();
            };

            this.txtText.MouseClick += (object sender, MouseEventArgs e) =>
            {
                SelfDefinedAction?.Invoke();
            };
        }

        private void TxtText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives as character 13, which equals Keys.Enter when cast.
            if (isEnterJump && (Keys)e.KeyChar == Keys.Enter)
            {
                // A required field left empty shows a message built from the title, returns focus
                // to the box and skips the jump.
                if (this.Need_flag && string.IsNullOrEmpty(this.Value))
                {
                    using (Messages messages = new Messages(this.Title + "不能为空!", true, true, null, null, 1, ""))
                    {
                        messages.ShowDialog(this);
                    }
                    this.txtText.Focus();
                    return;
                }
                // Sending Tab moves focus to the next control in the form's tab order.
                SendKeys.Send("{tab}");
            }
        }

        private void UserControl_TextChanged(object sender, EventArgs e)
        {
            this.lblTips.Visible = this.txtText.Text.Length < 1;
            // Emptying the text resets Tag to an empty string; otherwise Tag keeps its value.
            this.Tag = this.txtText.Text.Length < 1 ? "" : this.Tag;
            this.TextBoxChanged?.Invoke(this, e);
        }

        private void UserControl_KeyUp(object sender, KeyEventArgs e)
        {
            this.TextKeyUp?.Invoke(this, e);
        }

        private void LblTips_Click(object sender, EventArgs e)
        {
            this.txtText.Focus();
        }

        private void Btn_Click(object sender, EventArgs e)
        {
            // Unlike the other events, the sender here is the inner button label, not this
            // control.
            this.ButtonClick?.Invoke(sender, e);
        }

        private void TxtText_FontChanged(object sender, EventArgs e)
        {
            // The designer sets an explicit font on each child control, so they do not inherit
            // one. Only the placeholder and the text box follow this control's font, while the
            // title and button keep their own.
            this.lblTips.Font = this.Font;
            this.txtText.Font = this.Font;
        }

        public void EnterJump(bool isJump)
        {
            // Turns the Enter handling in TxtText_KeyPress off or on, including its required-field
            // check.
            isEnterJump = isJump;
        }
    }
}
