/*
 * A remark-entry dialog: a text box prefilled from the constructor argument, a live length counter
 * out of 100, and a placeholder tip shown only while the box is empty. Confirming, by button or
 * Enter, turns single quotes into double quotes, passes the text to TransfEvent subscribers,
 * closes an open FrmKeyboardNew and returns DialogResult.OK. A keyboard icon toggles an on-screen
 * FrmKeyboardNew placed at the bottom centre of this form. Build fills a hidden panel with
 * quick-pick tiles, and clicking one appends its text to the remark.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public class FrmAllRemark : FormBase
    {
        /// <summary>
        /// Signature of TransfEvent handlers, which receive the final remark text.
        /// </summary>
        public delegate void TransfDelegate(string remark);

        /// <summary>
        /// Item total that the next-page handler divides by _pagesize to get the page count.
        /// </summary>
        private int _pagecount;

        /// <summary>
        /// Tiles per page, set by Build to _xcount * _ycount, which is 4 for the constructor's
        /// call.
        /// </summary>
        private int _pagesize;

        private int _pageindex;

        /// <summary>
        /// Used by keyboard_Click. The first time it finds an open keyboard, it closes it and still
        /// opens a fresh one; after that, finding one only closes it.
        /// </summary>
        private bool first = true;

        private FrmKeyboardNew frmKeyboard;

        private IContainer components;

        private Label label1;

        private Label btnExit;

        private XLabel btnConfirm;

        private XPanel hyborder;

        private Label lblTips;

        private Label btnClean;

        private TextBox txtValue;

        private Label lblNext;

        private Label lblPrevious;

        private FlowLayoutPanel container;

        private Label lbl_count;

        private Label keyboard;

        /// <summary>
        /// Subscribe before the user can confirm: BtnConfirm_Click invokes this directly, and with
        /// no handler that call throws NullReferenceException.
        /// </summary>
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Setting Text fires Text_TextChanged, so the tip and counter match the prefilled remark.
        /// Build(container, 2, 2, 0) then adds four hidden tiles.
        /// </summary>
        public FrmAllRemark(string str)
        {
            InitializeComponent();
            base._Radius = 15;
            txtValue.Text = str;
            Build(container, 2, 2, 0);
            lblPrevious.MouseClick += delegate
            {
                // Keeps the page index from going below 0.
                if (_pageindex >= 1)
                {
                    _pageindex--;
                }
            };
            lblNext.MouseClick += delegate
            {
                // Ceiling division: _pagecount 9 and _pagesize 4 give (9 + 3) / 4 = 3 pages, so
                // the index stops at 2.
                int num = (_pagecount + _pagesize - 1) / _pagesize;
                if (_pageindex != num - 1)
                {
                    _pageindex++;
                }
            };
        }

        private void Label_Click(object sender, EventArgs e)
        {
            // The tip label sits over the text box, so clicking it hands focus to the box.
            if (sender.Equals(lblTips))
            {
                txtValue.Focus();
            }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtValue))
            {
                lblTips.Visible = txtValue.Text.Length < 1;
                // The 100 matches txtValue.MaxLength; 37 characters show "37/100".
                lbl_count.Text = txtValue.Text.Length + "/100";
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            FormCollection openForms = Application.OpenForms;
            // The loop breaks right after Close because closing a form removes it from OpenForms,
            // and continuing a foreach over a changed collection throws.
            foreach (Form form in openForms)
            {
                if (form is FrmKeyboardNew)
                {
                    form.Close();
                    break;
                }
            }
            Close();
        }

        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            string text = txtValue.Text;
            // For example, "it's" becomes "it"s".
            if (text.Contains("'"))
            {
                Log.Info("参数存在非法字符单引号 (') ,转换成双引号(\")");
                text = text.Replace("'", "\"");
            }
            this.TransfEvent(text);
            FormCollection openForms = Application.OpenForms;
            foreach (Form form in openForms)
            {
                if (form is FrmKeyboardNew)
                {
                    form.Close();
                    break;
                }
            }
            // Lets a caller using ShowDialog tell confirmation apart from Exit or Escape.
            base.DialogResult = DialogResult.OK;
            Close();
        }

        public void Build(FlowLayoutPanel container, int _xcount, int _ycount, int _margin)
        {
            // Build runs only on an empty container, so repeated calls add no duplicate tiles.
            if (container.Controls.Count <= 0)
            {
                _pagesize = _xcount * _ycount;
                for (int i = 1; i <= _pagesize; i++)
                {
                    XLabel xLabel = new XLabel
                    {
                        _BackColor = Color.White,
                        _Border = 1,
                        _BorderColor = Color.FromArgb(215, 215, 215),
                        _ForeColor = Color.FromArgb(134, 134, 134),
                        _Radius = 5,
                        Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(134, 134, 134),
                        Location = new Point(61, 384),
                        Size = new Size(180, 42),
                        Margin = new Padding(5),
                        TextAlign = ContentAlignment.MiddleCenter,
                        Visible = false
                    };
                    // Hidden check-mark child found by its Name "selected"; it sits at (155, 15)
                    // inside the 180x42 tile.
                    Label control = new Label
                    {
                        Name = "selected",
                        Image = Properties.Resources.selected,
                        Width = 23,
                        Height = 23,
                        BackColor = Color.Transparent,
                        Location = new Point(155, 15),
                        Visible = false
                    };
                    xLabel.Controls.Add(control);
                    xLabel.Click += Selected_Click;
                    container.Controls.Add(xLabel);
                }
            }
        }

        private void Selected_Click(object sender, EventArgs e)
        {
            string text = txtValue.Text;
            XLabel xLabel = sender as XLabel;
            // Text already in the remark is not added twice. A tile with empty Text adds nothing,
            // since Contains("") is true.
            if (!text.Contains(xLabel.Text))
            {
                text = text + xLabel.Text + "；";
            }
            txtValue.Text = text;
            // Select clamps a start beyond the text length, so this puts the caret at the end.
            txtValue.Select(txtValue.MaxLength, 0);
        }

        private void keyboard_Click(object sender, EventArgs e)
        {
            FormCollection openForms = Application.OpenForms;
            foreach (Form form in openForms)
            {
                if (form is FrmKeyboardNew)
                {
                    form.Close();
                    if (first)
                    {
                        first = false;
                        break;
                    }
                    return;
                }
            }
            frmKeyboard = new FrmKeyboardNew();
            frmKeyboard.StartPosition = FormStartPosition.Manual;
            // Centres the keyboard horizontally and bottom-aligns it: a 415-wide keyboard under
            // this 515-wide form gets x = 50 + Location.X.
            int x = (base.Width - frmKeyboard.Width) / 2 + Location.X;
            int y = base.Height - frmKeyboard.Height + Location.Y;
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // Lifts the keyboard above this form, then takes focus back so keystrokes still reach
            // txtValue.
            base.TopMost = false;
            frmKeyboard.TopMost = true;
            Focus();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // BtnConfirm_Click ignores its arguments, so nulls are fine. Escape closes without
            // setting DialogResult.OK, and both keys still reach the base handler.
            switch (keyData)
            {
                case Keys.Return:
                    BtnConfirm_Click(null, null);
                    break;
                case Keys.Escape:
                    Close();
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.btnConfirm = new Utility.XLabel();
            this.hyborder = new Utility.XPanel();
            this.lblTips = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblNext = new System.Windows.Forms.Label();
            this.lblPrevious = new System.Windows.Forms.Label();
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_count = new System.Windows.Forms.Label();
            this.keyboard = new System.Windows.Forms.Label();
            this.hyborder.SuspendLayout();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Location = new System.Drawing.Point(15, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 24);
            this.label1.TabIndex = 10;
            this.label1.Text = "备注";
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(454, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 9;
            this.btnExit.Click += new System.EventHandler(btnExit_Click);
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 8;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.btnConfirm.Location = new System.Drawing.Point(94, 247);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(314, 43);
            this.btnConfirm.TabIndex = 14;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(BtnConfirm_Click);
            this.hyborder._BackColor = System.Drawing.Color.White;
            this.hyborder._Border = 1;
            this.hyborder._BorderColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.hyborder._Radius = 8;
            this.hyborder.BackColor = System.Drawing.Color.Transparent;
            this.hyborder.Controls.Add(this.lblTips);
            this.hyborder.Controls.Add(this.btnClean);
            this.hyborder.Controls.Add(this.txtValue);
            this.hyborder.Location = new System.Drawing.Point(69, 84);
            this.hyborder.Name = "hyborder";
            this.hyborder.Size = new System.Drawing.Size(374, 122);
            this.hyborder.TabIndex = 15;
            this.lblTips.BackColor = System.Drawing.Color.White;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblTips.Location = new System.Drawing.Point(16, 10);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(351, 104);
            this.lblTips.TabIndex = 3;
            this.lblTips.Text = "请输入整单备注";
            this.lblTips.Click += new System.EventHandler(Label_Click);
            this.btnClean.Image = global::UI.Properties.Resources.txtclean;
            this.btnClean.Location = new System.Drawing.Point(411, 10);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(32, 32);
            this.btnClean.TabIndex = 4;
            this.txtValue.BackColor = System.Drawing.Color.White;
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtValue.Location = new System.Drawing.Point(10, 10);
            this.txtValue.MaxLength = 100;
            this.txtValue.Multiline = true;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(352, 97);
            this.txtValue.TabIndex = 0;
            this.txtValue.TextChanged += new System.EventHandler(Text_TextChanged);
            this.lblNext.BackColor = System.Drawing.Color.Transparent;
            this.lblNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNext.Image = global::UI.Properties.Resources.page_right;
            this.lblNext.Location = new System.Drawing.Point(459, 304);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new System.Drawing.Size(49, 51);
            this.lblNext.TabIndex = 26;
            this.lblNext.Visible = false;
            this.lblPrevious.BackColor = System.Drawing.Color.Transparent;
            this.lblPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrevious.Image = global::UI.Properties.Resources.page_left;
            this.lblPrevious.Location = new System.Drawing.Point(28, 302);
            this.lblPrevious.Name = "lblPrevious";
            this.lblPrevious.Size = new System.Drawing.Size(49, 51);
            this.lblPrevious.TabIndex = 25;
            this.lblPrevious.Visible = false;
            this.container.Location = new System.Drawing.Point(79, 302);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(380, 51);
            this.container.TabIndex = 24;
            this.container.Visible = false;
            this.lbl_count.AutoSize = true;
            this.lbl_count.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_count.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lbl_count.Location = new System.Drawing.Point(381, 209);
            this.lbl_count.Name = "lbl_count";
            this.lbl_count.Size = new System.Drawing.Size(62, 24);
            this.lbl_count.TabIndex = 27;
            this.lbl_count.Text = "0/100";
            this.lbl_count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.keyboard.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard_sx;
            this.keyboard.Location = new System.Drawing.Point(443, 260);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 28;
            this.keyboard.Click += new System.EventHandler(keyboard_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            base.ClientSize = new System.Drawing.Size(515, 330);
            base.Controls.Add(this.keyboard);
            base.Controls.Add(this.lbl_count);
            base.Controls.Add(this.lblNext);
            base.Controls.Add(this.lblPrevious);
            base.Controls.Add(this.container);
            base.Controls.Add(this.hyborder);
            base.Controls.Add(this.btnConfirm);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btnExit);
            base.Name = "FrmAllRemark";
            this.Text = "整单备注";
            this.hyborder.ResumeLayout(false);
            this.hyborder.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
