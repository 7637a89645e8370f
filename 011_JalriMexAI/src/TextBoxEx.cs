/*
 * Composite input box. A borderless TextBox sits on a white Label, and that Label sits inside a
 * Panel whose 1-pixel padding lets its back colour show as the border. An optional title label is
 * docked on the left. A grey prompt label overlays the TextBox and is visible only while the text
 * is empty, and clicking it focuses the box. Text changes and key-ups from the inner TextBox are
 * re-raised as TextBoxChanged and TextKeyUp, with this control as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.AI
{
  public class TextBoxEx : UserControl
  {
    private IContainer components = null;
    /// <summary>
    /// This Label is the container for the prompt and the TextBox and supplies the white backdrop
    /// inside the border.
    /// </summary>
    private Label txtBack;
    private TextBox txtText;
    private Panel txtBorder;
    private Label txtTips;
    private Label lblTitle;

    [Browsable(true)]
    public event TextBoxEx.TextChangedHandle TextBoxChanged;

    [Browsable(true)]
    public event TextBoxEx.KeyUpHandle TextKeyUp;

    public TextBoxEx()
    {
      this.InitializeComponent();
      // Keeps the prompt above the TextBox in z-order so it covers the empty box.
      this.txtTips.BringToFront();
    }

    public void FocusEx()
    {
      this.txtText.Focus();
    }

    public void SelectAll()
    {
      this.txtText.SelectAll();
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

    /// <summary>
    /// The default 228,228,228 matches the panel colour set in InitializeComponent.
    /// </summary>
    [DefaultValue(typeof (Color), "228,228,228")]
    [Browsable(true)]
    public Color BorderColor
    {
      get
      {
        return this.txtBorder.BackColor;
      }
      set
      {
        this.txtBorder.BackColor = value;
      }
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
        // Re-applies the backdrop colour to the TextBox so the two still match after the ReadOnly
        // change.
        this.txtText.BackColor = this.txtBack.BackColor;
      }
    }

    [Browsable(true)]
    public string Value
    {
      get
      {
        return this.txtText.Text;
      }
      set
      {
        // A null value clears the text.
        this.txtText.Text = value ?? string.Empty;
      }
    }

    [Browsable(true)]
    public string Prompt
    {
      get
      {
        return this.txtTips.Text;
      }
      set
      {
        this.txtTips.Text = value ?? string.Empty;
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
        // An empty title collapses the docked label to width 0. Otherwise the label is sized to
        // the measured text, so a longer title widens it and narrows the text area beside it.
        if (string.IsNullOrEmpty(value))
          this.lblTitle.Width = 0;
        else
          this.lblTitle.Width = TextRenderer.MeasureText(value, this.lblTitle.Font).Width;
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
        // Setting Title later overwrites this width with the measured one.
        this.lblTitle.Width = value;
      }
    }

    private void UserControl_TextChanged(object sender, EventArgs e)
    {
      // Typing one character hides the prompt, and clearing the text shows it again.
      this.txtTips.Visible = this.txtText.Text.Length < 1;
      if (this.TextBoxChanged == null)
        return;
      this.TextBoxChanged(this, e);
    }

    private void UserControl_KeyUp(object sender, KeyEventArgs e)
    {
      if (this.TextKeyUp == null)
        return;
      this.TextKeyUp(this, e);
    }

    private void Ctl_BackColorChanged(object sender, EventArgs e)
    {
      this.txtBack.BackColor = this.txtText.BackColor;
    }

    private void Ctl_ForeColorChanged(object sender, EventArgs e)
    {
      // Like the back colour handler, this copies the TextBox back colour onto the backdrop Label.
      this.txtBack.BackColor = this.txtText.BackColor;
    }

    private void LblTips_Click(object sender, EventArgs e)
    {
      this.txtText.Focus();
    }

    private void pictureBox1_Click(object sender, EventArgs e)
    {
      // Clearing the text raises TextChanged, which shows the prompt again.
      this.txtText.Text = string.Empty;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// lblTitle is added after the Fill panel, so it docks first and takes the left strip, and the
    /// panel fills the rest.
    /// </summary>
    private void InitializeComponent()
    {
      this.txtBack = new Label();
      this.txtTips = new Label();
      this.txtText = new TextBox();
      this.txtBorder = new Panel();
      this.lblTitle = new Label();
      this.txtBack.SuspendLayout();
      this.txtBorder.SuspendLayout();
      this.SuspendLayout();
      this.txtBack.BackColor = Color.White;
      this.txtBack.Controls.Add((Control) this.txtTips);
      this.txtBack.Controls.Add((Control) this.txtText);
      this.txtBack.Dock = DockStyle.Fill;
      this.txtBack.Location = new Point(1, 1);
      this.txtBack.Margin = new Padding(0);
      this.txtBack.Name = "txtBack";
      this.txtBack.Size = new Size(198, 32);
      this.txtBack.TabIndex = 0;
      this.txtTips.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.txtTips.BackColor = Color.White;
      this.txtTips.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.txtTips.ForeColor = Color.FromArgb(180, 180, 180);
      this.txtTips.Location = new Point(3, 6);
      this.txtTips.Name = "txtTips";
      this.txtTips.Size = new Size(193, 20);
      this.txtTips.TabIndex = 0;
      this.txtTips.Text = "请输入";
      this.txtTips.TextAlign = ContentAlignment.MiddleLeft;
      this.txtTips.Click += new EventHandler(this.LblTips_Click);
      this.txtText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.txtText.BorderStyle = BorderStyle.None;
      this.txtText.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.txtText.ImeMode = ImeMode.On;
      this.txtText.Location = new Point(2, 6);
      this.txtText.Name = "txtText";
      this.txtText.Size = new Size(174, 19);
      this.txtText.TabIndex = 0;
      this.txtText.BackColorChanged += new EventHandler(this.Ctl_BackColorChanged);
      this.txtText.ForeColorChanged += new EventHandler(this.Ctl_ForeColorChanged);
      this.txtText.TextChanged += new EventHandler(this.UserControl_TextChanged);
      this.txtText.KeyUp += new KeyEventHandler(this.UserControl_KeyUp);
      this.txtBorder.BackColor = Color.FromArgb(228, 228, 228);
      this.txtBorder.Controls.Add((Control) this.txtBack);
      this.txtBorder.Dock = DockStyle.Fill;
      this.txtBorder.Location = new Point(0, 0);
      this.txtBorder.Name = "txtBorder";
      this.txtBorder.Padding = new Padding(1);
      this.txtBorder.Size = new Size(200, 34);
      this.txtBorder.TabIndex = 0;
      this.lblTitle.BackColor = Color.Transparent;
      this.lblTitle.Dock = DockStyle.Left;
      this.lblTitle.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.lblTitle.ForeColor = Color.FromArgb(51, 51, 51);
      this.lblTitle.Location = new Point(0, 0);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new Size(0, 34);
      this.lblTitle.TabIndex = 1;
      this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
      this.BackColor = Color.White;
      this.Controls.Add((Control) this.txtBorder);
      this.Controls.Add((Control) this.lblTitle);
      this.DoubleBuffered = true;
      this.Name = nameof (TextBoxEx);
      this.Size = new Size(200, 34);
      this.txtBack.ResumeLayout(false);
      this.txtBack.PerformLayout();
      this.txtBorder.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// The sender passed to both delegates is this TextBoxEx, not the inner TextBox.
    /// </summary>
    public delegate void TextChangedHandle(object sender, EventArgs e);

    public delegate void KeyUpHandle(object sender, KeyEventArgs e);
  }
}
