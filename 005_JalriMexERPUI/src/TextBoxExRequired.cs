/*
 * Builds a single-line input made of child controls: a left-docked title label with a coloured "*"
 * inside it, a bordered panel around a white label that holds a borderless TextBox with a
 * watermark label layered over it, and an optional right-docked button label. Apart from DataType,
 * the public properties read and write those child controls directly, so the control keeps no
 * other state of its own. Text changes toggle the watermark, clear Tag when the box empties and
 * re-raise TextBoxChanged. Key-up and button clicks are re-raised as TextKeyUp and ButtonClick.
 */
using JalriMex.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 文本输入框用户控件
    /// </summary>
    public class TextBoxExRequired : UserControl
    {
        #region Property

        /// <summary>
        /// 数据类型
        /// </summary>
        private string _datatype;
        
        /// <summary>
        /// 数据类型
        /// </summary>
        [Browsable(true)]
        public string DataType
        {
            get { return this._datatype; }
            set { this._datatype = value; }
        }

        /// <summary>
        /// 密码框需将此属性设置为'*'
        /// </summary>
        [Browsable(true)]
        public char PasswordChar
        {
            // Forwards to the inner TextBox, where '\0' means the text is shown unmasked.
            get { return this.txtText.PasswordChar; }
            set { this.txtText.PasswordChar = value; }
        }

        /// <summary>
        /// 外框颜色
        /// </summary>
        [DefaultValue(typeof(Color), "228,228,228")]
        [Browsable(true)]
        public Color BorderColor
        {
            // The border is the panel's back colour, visible only through its 1-pixel padding ring
            // around the white txtBack.
            get { return this.txtBorder.BackColor; }
            set { this.txtBorder.BackColor = value; }
        }

        /// <summary>
        /// 必填标识颜色
        /// </summary>
        [DefaultValue(typeof(Color), "237,44,0")]
        [Browsable(true)]
        public Color RequiredColor
        {
            // Colours the "*" label nested inside lblTitle.
            get { return this.lblRequired.ForeColor; }
            set { this.lblRequired.ForeColor = value; }
        }

        /// <summary>
        /// 是否只读
        /// </summary>
        [Browsable(true)]
        public bool ReadOnly
        {
            get { return this.txtText.ReadOnly; }
            set
            {
                this.txtText.ReadOnly = value;
                // WinForms greys a read-only TextBox unless its BackColor is set, so copying
                // txtBack's colour keeps the box blending with its white background.
                this.txtText.BackColor = this.txtBack.BackColor;
            }
        }

        /// <summary>
        /// 是否显示放大镜按钮
        /// </summary>
        [Browsable(true)]
        public bool Buttom
        {
            // Visibility is encoded as width: setting true makes it 30 pixels and false makes it
            // 0, and any positive width reads back as true.
            get { return this.btn.Width > 0; }
            set { this.btn.Width = value ? 30 : 0; }
        }



        /// <summary>
        /// 选中 文本中的一部分，并将焦点放置到该控件上。
        /// </summary>
        /// <param name="s">要选择的文本部分中第一个字符的位置。</param>
        /// <param name="e">要选择的字符数。</param>
        [Browsable(true)]
        public void Select(int s, int e)
        {
            // Forwards to the TextBox, where e is a length (character count), not an end index.
            this.txtText.Select(s, e);
        }

        /// <summary>
        /// TextBox值
        /// </summary>
        [Browsable(true)]
        public string Value
        {
            get
            {
                return this.txtText.Text;
            }
            set
            {
                this.txtText.Text = value;
            }
        }

        /// <summary>
        /// 水印值
        /// </summary>
        [Browsable(true)]
        public string Prompt
        {
            get
            {
                return this.lblTips.Text;
            }
            set
            {
                this.lblTips.Text = value.ToString();
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        [Browsable(true)]
        public string Title
        {
            get
            {
                return this.lblTitle.Text;
            }
            set
            {
                // Null or empty collapses the title to zero width; otherwise the width becomes the
                // measured width of the text in the label's font. Any earlier TitleWidth is
                // overwritten each time Title is set.
                if (string.IsNullOrEmpty(value))
                {
                    this.lblTitle.Width = 0;
                }
                else
                {
                    Size sz = TextRenderer.MeasureText(value, this.lblTitle.Font);
                    this.lblTitle.Width = sz.Width;
                }
                this.lblTitle.Text = value;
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
                return this.lblTitle.Width;
            }
            set
            {
                // Overrides the measured width; a later Title assignment measures again and
                // replaces it.
                this.lblTitle.Width = value;
            }
        }
        #endregion

        #region Event

        /// <summary>
        /// 文本改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_TextChanged(object sender, System.EventArgs e)
        {
            // The watermark shows only while the box is empty, and Tag is reset to "" at the same
            // moment, so anything a caller kept in Tag is lost when the user clears the text.
            this.lblTips.Visible = this.txtText.Text.Length < 1;
            this.Tag = this.txtText.Text.Length < 1 ? "" : this.Tag;
            if (this.TextBoxChanged != null)
            {
                // Raised with the whole control as sender, not the inner TextBox.
                this.TextBoxChanged(this, e);
            }
        }

        /// <summary>
        /// 键盘松开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (this.TextKeyUp != null)
            {
                this.TextKeyUp(this, e);
            }
        }

        /// <summary>
        /// 水印标签点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LblTips_Click(object sender, System.EventArgs e)
        {
            // The watermark sits on top of the TextBox and would take the click, so focus is
            // handed to the TextBox instead.
            this.txtText.Focus();
        }

        /// <summary>
        /// 按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Click(object sender, System.EventArgs e)
        {
            if (this.ButtonClick != null)
            {
                // The sender passed on is the btn label itself, not this control.
                this.ButtonClick(sender, e);
            }
        }



        #endregion

        /// <summary>
        /// 定义委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void TextChangedHandle(object sender, System.EventArgs e);
        public event TextChangedHandle TextBoxChanged;

        /// <summary>
        /// 定义委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void KeyUpHandle(object sender, System.Windows.Forms.KeyEventArgs e);
        public event KeyUpHandle TextKeyUp;

        /// <summary>
        /// 按钮点击委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void ButtonClickHandle(object sender, System.EventArgs e);
        public event ButtonClickHandle ButtonClick;

        /// <summary>
        /// 构造函数
        /// </summary>
        public TextBoxExRequired()
        {
            InitializeComponent();
            // Both labels live in txtBack; bringing lblTips forward keeps the watermark drawn
            // above the empty TextBox.
            this.lblTips.BringToFront();
        }

        /// <summary>
        /// 字体改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtText_FontChanged(object sender, EventArgs e)
        {
            // Only the watermark and the TextBox follow the control's font; lblTitle, lblRequired
            // and btn keep the fonts set explicitly in InitializeComponent.
            this.lblTips.Font = Font;
            this.txtText.Font = Font;
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label txtBack;
        private System.Windows.Forms.Panel txtBorder;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Label lblRequired;
        public System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btn;
        public System.Windows.Forms.TextBox txtText;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Starts with btn at width 0, so the button is hidden until Buttom is set, and lblTitle at
        /// width 10 until Title or TitleWidth changes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtBack = new System.Windows.Forms.Label();
            this.lblTips = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.txtBorder = new System.Windows.Forms.Panel();
            this.lblRequired = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btn = new System.Windows.Forms.Label();
            this.txtBack.SuspendLayout();
            this.txtBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtBack
            // 
            this.txtBack.BackColor = System.Drawing.Color.White;
            this.txtBack.Controls.Add(this.lblTips);
            this.txtBack.Controls.Add(this.txtText);
            this.txtBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBack.Location = new System.Drawing.Point(1, 1);
            this.txtBack.Margin = new System.Windows.Forms.Padding(0);
            this.txtBack.Name = "txtBack";
            this.txtBack.Size = new System.Drawing.Size(198, 28);
            this.txtBack.TabIndex = 0;
            // 
            // lblTips
            // 
            this.lblTips.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.lblTips.Location = new System.Drawing.Point(15, 4);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(164, 19);
            this.lblTips.TabIndex = 0;
            this.lblTips.Text = "请输入";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Click += new System.EventHandler(this.LblTips_Click);
            // 
            // txtText
            // 
            this.txtText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtText.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtText.Location = new System.Drawing.Point(2, 6);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(164, 16);
            this.txtText.TabIndex = 0;
            this.txtText.TextChanged += new System.EventHandler(this.UserControl_TextChanged);
            this.txtText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UserControl_KeyUp);
            // 
            // txtBorder
            // 
            this.txtBorder.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.txtBorder.Controls.Add(this.txtBack);
            this.txtBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBorder.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBorder.Location = new System.Drawing.Point(0, 0);
            this.txtBorder.Name = "txtBorder";
            this.txtBorder.Padding = new System.Windows.Forms.Padding(1);
            this.txtBorder.Size = new System.Drawing.Size(200, 30);
            this.txtBorder.TabIndex = 0;
            // 
            // lblRequired
            // 
            this.lblRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblRequired.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblRequired.ForeColor = System.Drawing.Color.FromArgb(237, 44, 0);
            this.lblRequired.Location = new System.Drawing.Point(0, 0);
            this.lblRequired.Name = "lblRequired";
            this.lblRequired.Size = new System.Drawing.Size(30, 19);
            this.lblRequired.TabIndex = 1;
            this.lblRequired.Text = "*";
            this.lblRequired.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Controls.Add(this.lblRequired);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "  标题";
            this.lblTitle.Size = new System.Drawing.Size(10, 30);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn
            // 
            this.btn.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.btn.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btn.Image = Properties.Resources.btnSearch;
            this.btn.Location = new System.Drawing.Point(200, 0);
            this.btn.Name = "btn";
            this.btn.Size = new System.Drawing.Size(0, 30);
            this.btn.TabIndex = 2;
            this.btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn.Click += new System.EventHandler(this.Btn_Click);
            // 
            // TextBoxExRequired
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btn);
            this.Controls.Add(this.txtBorder);
            this.Controls.Add(this.lblTitle);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "TextBoxEx2";
            this.Size = new System.Drawing.Size(200, 30);
            this.FontChanged += new System.EventHandler(this.TxtText_FontChanged);
            this.txtBack.ResumeLayout(false);
            this.txtBack.PerformLayout();
            this.txtBorder.ResumeLayout(false);
            this.lblTitle.ResumeLayout(false);
            this.lblTitle.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
