/*
 * Builds a labeled input field from three parts: a title label on the left, a border panel filling
 * the middle and a search label on the right. The actual text entry is delegated to a
 * UCDropDownContainer inside the border. Apart from DataType, every property reads or writes state
 * on the inner controls, so those controls hold the field's settings. Text changes drive the
 * placeholder's visibility, the Tag and the TextBoxChanged event. Enter either blocks on an empty
 * required value or moves focus onward with a Tab keystroke.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JalriMex.ERP.Properties;

namespace JalriMex.ERP.UI
{
    public class UCSearch : UserControl
    {
        private string _datatype;
        private IContainer components;
        private Label LbContainer;
        private Panel PanelBorder;
        public Label LbTips;
        private Label LbSearch;
        public UCDropDownContainer DropDownMenu;

        public Label LbTitle;
        private Label lblRequired;
        public delegate void KeyUpHandle(object sender,KeyEventArgs e);

        public event KeyUpHandle TextKeyUp;     
        public event EventHandler TextBoxChanged;       
        public event EventHandler SearchClick;
        /// <summary>
        /// Invoked before this control opens its own menu from a placeholder click, so a host can
        /// close sibling dropdowns first.
        /// </summary>
        public Action CloseOtherDropDown;

        public void OpenMenu()
        {
            DropDownMenu.OpenMenu();
        }
        public void CloseMenu()
        {
            DropDownMenu.CloseMenu();
        }
        public UCDropDown DropDown
        {
            get
            {
                return DropDownMenu.DropDown;
            }
        }
        public DataGridView Dgv
        {
            get
            {
                return DropDownMenu.Dgv;
            }
        }
        public UCSearch()
        {
            InitializeComponent();
            // The placeholder label covers the same area as the input box, so bringing it to the
            // front keeps the prompt visible until text hides it.
            LbTips.BringToFront();
            this.lblRequired.Visible = false;
            // The handler is attached to KeyPress, so it receives characters such as '\r' rather
            // than key codes.
            DropDownMenu.KeyPress += DropDownMenu_KeyDown;
        }

        private void DropDownMenu_KeyDown(object sender,KeyPressEventArgs e)
        {
            // Enter arrives as a carriage return. If the field is required and Value is empty, a
            // modal message built from Title is shown and focus goes back into the box, so Enter
            // never moves on from an empty required field.
            if (e.KeyChar == '\r')
            {
                if (this.Need_Value && string.IsNullOrEmpty(Value))
                {
                    using (var msg = new Messages("" + this.Title + "不能为空!"))
                    {
                        msg.ShowDialog(this);
                    }
                    this.DropDownMenu.Focus();
                    return;
                }
                // Simulates Tab so that Enter advances focus to the next control in tab order.
                SendKeys.Send("{tab}");
            }
        }

        [Browsable(true)]
        public string DataType
        {
            get
            {
                return _datatype;
            }
            set
            {
                _datatype = value;
            }
        }
        [Browsable(true)]
        public char PasswordChar
        {
            get
            {
                return DropDownMenu.PasswordChar;
            }
            set
            {
                DropDownMenu.PasswordChar = value;
            }
        }
        /// <summary>
        /// The border is this panel's back colour showing through its 1-pixel padding around the
        /// white LbContainer.
        /// </summary>
        [DefaultValue(typeof(Color), "228,228,228")]
        [Browsable(true)]
        public Color BorderColor
        {
            get
            {
                return PanelBorder.BackColor;
            }
            set
            {
                PanelBorder.BackColor = value;
            }
        }
        [Browsable(true)]
        public bool ReadOnly
        {
            get
            {
                return DropDownMenu.ReadOnly;
            }
            set
            {
                DropDownMenu.ReadOnly = value;
                // Resets the inner box background to the container's colour, white by default, so
                // switching to read-only does not change the field's look.
                DropDownMenu.BackColor = LbContainer.BackColor;
            }
        }
        [DefaultValue(typeof(Color), "237,44,0")]
        [Browsable(true)]
        public Color RequiredColor
        {
            get
            {
                return lblRequired.ForeColor;
            }
            set
            {
                lblRequired.ForeColor = value;
            }
        }
        [DefaultValue(false)]
        [Browsable(true)]
        public bool ShowRequired
        {
            get
            {
                return lblRequired.Visible;
            }
            set
            {
                lblRequired.Visible = value;
            }
        }
        [Browsable(true)]
        public bool ShowSearchButton
        {
            get
            {
                // Visibility is inferred from width alone, so any code that sets LbSearch.Width
                // directly changes what this getter reports.
                return LbSearch.Width > 0;
            }
            set
            {
                // The label is docked right, so a width of 30 gives it a visible button area and 0
                // hides it without touching Visible.
                LbSearch.Width = value ? 30 : 0;
            }
        }
        [Browsable(true)]
        public void Select(int s,int e)
        {
            DropDownMenu.Select(s,e);
        }
        [Browsable(true)]
        public string Value
        {
            get
            {
                return DropDownMenu.Text;
            }
            set
            {
                DropDownMenu.Text = value;
            }
        }
        [Browsable(true)]
        public string Prompt
        {
            get
            {
                return LbTips.Text;
            }
            set
            {
                LbTips.Text = value.ToString();
            }
        }
        [Browsable(true)]
        public ContentAlignment TitleAlign
        {
            get
            {
                return LbTitle.TextAlign;
            }
            set
            {
                LbTitle.TextAlign = value;
            }
        }
        [Browsable(true)]
        public string Title
        {
            get
            {
                return LbTitle.Text;
            }
            set
            {
                // An empty title collapses the left-docked label to zero width, leaving the rest
                // of the control to the border panel.
                if (string.IsNullOrEmpty(value))
                {
                    LbTitle.Width = 0;
                }
                else
                {
                    // The width becomes the measured text width in the label's font. For example,
                    // text measuring 48 pixels on a 200-pixel control with the search label at
                    // width 0 leaves 152 pixels for the border panel.
                    Size txtsize = TextRenderer.MeasureText(value,LbTitle.Font);
                    LbTitle.Width = txtsize.Width;
                }
                LbTitle.Text = value;
            }
        }
        [Browsable(true)]
        public int TitleWidth
        {
            get
            {
                return LbTitle.Width;
            }
            set
            {
                // Overrides the width measured by Title; setting Title again re-measures and
                // replaces this value.
                LbTitle.Width = value;
            }
        }

        [Browsable(true)]
        public bool Need_Value
        {
            get
            {
                return DropDownMenu.Need_flag;
            }
            set
            {
                DropDownMenu.Need_flag = value;
            }
        }
        private void UserControl_TextChanged(object sender,EventArgs e)
        {
            // The placeholder shows only while the input is empty. When the text empties, Tag is
            // cleared to an empty string; otherwise it is left unchanged.
            LbTips.Visible = DropDownMenu.Text.Length < 1;
            this.Tag = DropDownMenu.Text.Length < 1 ? "" : this.Tag;
            // Raised with this control as sender rather than the inner box.
            TextBoxChanged?.Invoke(this,e);
        }
        private void UserControl_KeyUp(object sender,KeyEventArgs e)
        {
            TextKeyUp?.Invoke(this,e);
        }
        private void LblTips_Click(object sender,EventArgs e)
        {
            // Clicking the placeholder hands focus to the input beneath it: sibling dropdowns
            // close first, then the box is focused and its menu opened. The placeholder stays
            // visible until text is typed.
            LbTips.Visible = true;
            CloseOtherDropDown?.Invoke();
            DropDownMenu.Focus();
            DropDownMenu.OpenMenu();
        }
        private void Btn_Click(object sender,EventArgs e)
        {
            // Forwards the original sender, which is the search label, not this control.
            SearchClick?.Invoke(sender,e);
        }
        private void TxtText_FontChanged(object sender,EventArgs e)
        {
            // Keeps the placeholder and the input box on the control's font whenever Font changes.
            this.LbTips.Font = this.Font;
            this.DropDownMenu.Font = this.Font;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// LbSearch starts at width 0, so the search area stays hidden until ShowSearchButton is
        /// set. The required-marker label lives inside LbTitle and starts hidden because the
        /// constructor turns it off.
        /// </summary>
        private void InitializeComponent()
        {
            this.LbContainer = new System.Windows.Forms.Label();
            this.LbTips = new System.Windows.Forms.Label();
            this.DropDownMenu = new JalriMex.ERP.UI.UCDropDownContainer();
            this.PanelBorder = new System.Windows.Forms.Panel();
            this.LbSearch = new System.Windows.Forms.Label();
            this.LbTitle = new System.Windows.Forms.Label();
            this.lblRequired = new System.Windows.Forms.Label();
            this.LbContainer.SuspendLayout();
            this.PanelBorder.SuspendLayout();
            this.LbTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // LbContainer
            // 
            this.LbContainer.BackColor = System.Drawing.Color.White;
            this.LbContainer.Controls.Add(this.LbTips);
            this.LbContainer.Controls.Add(this.DropDownMenu);
            this.LbContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LbContainer.Location = new System.Drawing.Point(1,1);
            this.LbContainer.Margin = new System.Windows.Forms.Padding(0);
            this.LbContainer.Name = "LbContainer";
            this.LbContainer.Size = new System.Drawing.Size(188,28);
            this.LbContainer.TabIndex = 0;
            // 
            // LbTips
            // 
            this.LbTips.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LbTips.BackColor = System.Drawing.Color.Transparent;
            this.LbTips.Font = new System.Drawing.Font("微软雅黑",12F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Pixel);
            this.LbTips.ForeColor = System.Drawing.Color.FromArgb(180,180,180);
            this.LbTips.Location = new System.Drawing.Point(3,4);
            this.LbTips.Name = "LbTips";
            this.LbTips.Size = new System.Drawing.Size(154,19);
            this.LbTips.TabIndex = 0;
            this.LbTips.Text = "请输入";
            this.LbTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbTips.Click += new System.EventHandler(this.LblTips_Click);
            // 
            // DropDownMenu
            // 
            this.DropDownMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DropDownMenu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DropDownMenu.CallBackColumns = "";
            this.DropDownMenu.Font = new System.Drawing.Font("微软雅黑",12F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Pixel);
            this.DropDownMenu.ImeMode = System.Windows.Forms.ImeMode.On;
            this.DropDownMenu.KeyWordsFilter = "";
            this.DropDownMenu.Location = new System.Drawing.Point(2,6);
            this.DropDownMenu.MenuHeight = 310;
            this.DropDownMenu.MenuWidth = 0;
            this.DropDownMenu.Name = "DropDownMenu";
            this.DropDownMenu.Need_flag = false;
            this.DropDownMenu.PromptColor = System.Drawing.Color.Gray;
            this.DropDownMenu.PromptFont = new System.Drawing.Font("微软雅黑",12F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Pixel);
            this.DropDownMenu.PromptText = "";
            this.DropDownMenu.RowFilterVisible = false;
            this.DropDownMenu.ShowOffSetY = 9;
            this.DropDownMenu.Size = new System.Drawing.Size(154,16);
            this.DropDownMenu.TabIndex = 0;
            this.DropDownMenu.TextChanged += new System.EventHandler(this.UserControl_TextChanged);
            this.DropDownMenu.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UserControl_KeyUp);
            // 
            // PanelBorder
            // 
            this.PanelBorder.BackColor = System.Drawing.Color.FromArgb(228,228,228);
            this.PanelBorder.Controls.Add(this.LbContainer);
            this.PanelBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelBorder.Font = new System.Drawing.Font("微软雅黑",12F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Pixel);
            this.PanelBorder.Location = new System.Drawing.Point(10,0);
            this.PanelBorder.Name = "PanelBorder";
            this.PanelBorder.Padding = new System.Windows.Forms.Padding(1);
            this.PanelBorder.Size = new System.Drawing.Size(190,30);
            this.PanelBorder.TabIndex = 0;
            // 
            // LbSearch
            // 
            this.LbSearch.BackColor = System.Drawing.Color.FromArgb(228,228,228);
            this.LbSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.LbSearch.Font = new System.Drawing.Font("微软雅黑",12F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Pixel);
            this.LbSearch.ForeColor = System.Drawing.Color.FromArgb(51,51,51);
            this.LbSearch.Image = global::JalriMex.ERP.Properties.Resources.btnSearch;
            this.LbSearch.Location = new System.Drawing.Point(200,0);
            this.LbSearch.Name = "LbSearch";
            this.LbSearch.Size = new System.Drawing.Size(0,30);
            this.LbSearch.TabIndex = 2;
            this.LbSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LbSearch.Click += new System.EventHandler(this.Btn_Click);
            // 
            // LbTitle
            // 
            this.LbTitle.BackColor = System.Drawing.Color.Transparent;
            this.LbTitle.Controls.Add(this.lblRequired);
            this.LbTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.LbTitle.Font = new System.Drawing.Font("微软雅黑",12F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Pixel);
            this.LbTitle.ForeColor = System.Drawing.Color.FromArgb(51,51,51);
            this.LbTitle.Location = new System.Drawing.Point(0,0);
            this.LbTitle.Name = "LbTitle";
            this.LbTitle.Size = new System.Drawing.Size(10,30);
            this.LbTitle.TabIndex = 3;
            this.LbTitle.Text = "  标题";
            this.LbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRequired
            // 
            this.lblRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblRequired.Font = new System.Drawing.Font("微软雅黑",15F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Pixel);
            this.lblRequired.ForeColor = System.Drawing.Color.FromArgb(237,44,0);
            this.lblRequired.Location = new System.Drawing.Point(0,0);
            this.lblRequired.Name = "lblRequired";
            this.lblRequired.Size = new System.Drawing.Size(0,26);
            this.lblRequired.TabIndex = 1;
            this.lblRequired.Text = "*";
            this.lblRequired.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // UCSearch
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.LbSearch);
            this.Controls.Add(this.PanelBorder);
            this.Controls.Add(this.LbTitle);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑",12F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Pixel);
            this.Name = "UCSearch";
            this.Size = new System.Drawing.Size(200,30);
            this.FontChanged += new System.EventHandler(this.TxtText_FontChanged);
            this.LbContainer.ResumeLayout(false);
            this.LbContainer.PerformLayout();
            this.PanelBorder.ResumeLayout(false);
            this.LbTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
