/*
 * Shows a dialog listing several face-match candidates as clickable cards and returns the chosen
 * one to the caller. The constructor stores the candidate list, and Load calls BindFill to build
 * one card per item, with the name and phone partly masked. Clicking any part of a card marks it
 * with the teal border and copies that card's item and photo into the public fields. The confirm
 * button and Enter close the dialog with OK only after a card has been selected; the cancel button
 * sets Cancel, and the close button and Escape just close it.
 */
using Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;
using Utility.Controls;

namespace UI
{
    public class FrmMemberFaceVerifySelect : FormBase
    {
        /// <summary>
        /// Candidate list handed in by the second constructor and read by BindFill when the form
        /// loads.
        /// </summary>
        public List<Tb_Hy_Feature_Query> _tb_Hy_Feature_Querys;

        /// <summary>
        /// Candidate behind the selected card, taken from the card's Tag; it stays null until a
        /// card is clicked, and btnUse_Click checks it before returning OK.
        /// </summary>
        public Tb_Hy_Feature_Query _tb_Hy_Feature_Query;

        /// <summary>
        /// Image of the selected card's PictureBox, captured along with the selected candidate.
        /// </summary>
        public System.Drawing.Image _hypic;

        private IContainer components;
        private Label lblTitle;
        private Label btnExit;
        /// <summary>
        /// Holds the cards that BindFill adds.
        /// </summary>
        private FlowLayoutPanel container;
        private XLabel btnUse;
        private Panel aspNetPager1;
        private XLabel xLabel1;
        private Label label1;

        public FrmMemberFaceVerifySelect()
        {
            this.InitializeComponent();
        }

        public FrmMemberFaceVerifySelect(List<Tb_Hy_Feature_Query> tb_Hy_Feature_Query)
        {
            this.InitializeComponent();
            this._tb_Hy_Feature_Querys = tb_Hy_Feature_Query;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The selection marker is the border colour itself, so the previous choice is found by
        /// searching for a card with the teal border and resetting it to white. The sender is then
        /// resolved to its card: the panel itself, its parent, or its grandparent. For example,
        /// clicking the phone label fails the first test and matches the second, because the
        /// label's parent is the card panel.
        /// </summary>
        private void Label_MouseClick(object sender, MouseEventArgs e)
        {
            Control control = sender as Control;
            XPanel xPanel = container.Controls.Find<XPanel>(true).FirstOrDefault((XPanel a) => a._BorderColor == Color.FromArgb(30, 180, 152));
            if (xPanel != null)
            {
                xPanel._BorderColor = Color.White;
            }
            XPanel xPanel2;
            if ((xPanel2 = (control as XPanel)) != null)
            {
                xPanel2._BorderColor = Color.FromArgb(30, 180, 152);
                this._tb_Hy_Feature_Query = (xPanel2.Tag as Tb_Hy_Feature_Query);
                // BindFill adds exactly one PictureBox to each card, so the first one found is the
                // candidate's photo.
                this._hypic = xPanel2.Controls.Find<PictureBox>(false).FirstOrDefault().Image;
            }
            else if ((xPanel2 = (control.Parent as XPanel)) != null)
            {
                xPanel2._BorderColor = Color.FromArgb(30, 180, 152);
                this._tb_Hy_Feature_Query = (xPanel2.Tag as Tb_Hy_Feature_Query);
                this._hypic = xPanel2.Controls.Find<PictureBox>(false).FirstOrDefault().Image;
            }
            else if ((xPanel2 = (control.Parent.Parent as XPanel)) != null)
            {
                xPanel2._BorderColor = Color.FromArgb(30, 180, 152);
                this._tb_Hy_Feature_Query = (xPanel2.Tag as Tb_Hy_Feature_Query);
                this._hypic = xPanel2.Controls.Find<PictureBox>(false).FirstOrDefault().Image;
            }
        }

        private void FrmMemberFaceVerifySelect_Load(object sender, EventArgs e)
        {
            this.BindFill();
        }

        /// <summary>
        /// Without a selection this does nothing and the dialog stays open; Enter also routes here.
        /// </summary>
        private void btnUse_Click(object sender, EventArgs e)
        {
            if (this._tb_Hy_Feature_Query != null)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();

            }
        }

        /// <summary>
        /// Clears and rebuilds all cards, so it can be called again without leaving duplicates.
        /// Each card stores its candidate in Tag on the panel and on every child, which the click
        /// handler relies on.
        /// </summary>
        private void BindFill()
        {
            this.container.Controls.Clear();
            foreach (Tb_Hy_Feature_Query item in this._tb_Hy_Feature_Querys)
            {
                string text = item.member.baseinfo.name;
                string text2 = item.member.baseinfo.phone;
                // Masks the second character of the name. A one-character name is left as is, "AB"
                // becomes "A*", and "ABCD" becomes "A*CD" because the text from index 2 onward is
                // kept.
                if (!string.IsNullOrEmpty(text))
                {
                    if (text.Length == 2)
                    {
                        text = text.Substring(0, 1) + "*";
                    }
                    else if (text.Length > 2)
                    {
                        text = text.Substring(0, 1) + "*" + text.Substring(2);
                    }
                }
                // Only 11-character phones are masked, keeping the first 3 and last 4 characters:
                // "13812345678" becomes "138****5678". Numbers of any other length are shown
                // unchanged.
                if (!string.IsNullOrEmpty(text2) && text2.Length == 11)
                {
                    text2 = text2.Substring(0, 3) + "****" + text2.Substring(7);
                }
                XPanel xPanel = new XPanel
                {
                    Name = item.member.baseinfo.id,
                    _Radius = 5,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(245, 245, 245),
                    _BackColor = Color.FromArgb(245, 245, 245),
                    Margin = new Padding(20, 20, 20, 0),
                    Size = new Size(170, 290),
                    Tag = item
                };
                // The picture is centred horizontally on the 170-wide card: (170 - 150) / 2 = 10.
                PictureBox pictureBox = new PictureBox
                {
                    Name = item.member.baseinfo.id,
                    BackColor = Color.Transparent,
                    Image = StreamUtil.ConvertBitmap(item.hyfeature.pic_path),
                    SizeMode = PictureBoxSizeMode.Zoom,
                    Size = new Size(150, 216),
                    Location = new Point((xPanel.Width - 150) / 2, 10),
                    Tag = item
                };
                // The name row sits at 290 - 70 = 220 and the phone row at 290 - 40 = 250, each 30
                // high, below the photo.
                Label label = new Label
                {
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Location = new Point(0, xPanel.Height - 70),
                    Margin = new Padding(0),
                    Padding = new Padding(0, 0, 0, 0),
                    Size = new Size(xPanel.Width, 30),
                    Text = text,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Tag = item
                };
                Label label2 = new Label
                {
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Location = new Point(0, xPanel.Height - 40),
                    Margin = new Padding(0),
                    Padding = new Padding(0, 0, 0, 0),
                    Size = new Size(xPanel.Width, 30),
                    Text = text2,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Tag = item
                };
                xPanel.Controls.Add(pictureBox);
                xPanel.Controls.Add(label);
                xPanel.Controls.Add(label2);
                this.container.Controls.Add(xPanel);
                // All four parts of the card share one handler, so a click anywhere on the card
                // selects it.
                label.MouseClick += this.Label_MouseClick;
                label2.MouseClick += this.Label_MouseClick;
                xPanel.MouseClick += this.Label_MouseClick;
                pictureBox.MouseClick += Label_MouseClick;

            }
        }

        /// <summary>
        /// Sets Cancel explicitly so the caller can tell this choice apart from a selection.
        /// </summary>
        private void xLabel1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Enter behaves like the confirm button and Escape closes the dialog; both return false
        /// without calling the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result;
            if (keyData == Keys.Return)
            {
                this.btnUse_Click(null, null);
                result = false;
                return result;
            }
            if (keyData == Keys.Escape)
            {
                this.Close();
                result = false;
                return result;
            }
            result = base.ProcessCmdKey(ref msg, keyData);
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Form layout is a 654x450 client area with the card area at y=53, 330 high, above a
        /// 67-high bar docked to the bottom that holds the prompt, cancel and confirm controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.container = new FlowLayoutPanel();
            this.lblTitle = new Label();
            this.btnExit = new Label();
            this.btnUse = new XLabel();
            this.aspNetPager1 = new Panel();
            this.xLabel1 = new XLabel();
            this.label1 = new Label();
            this.aspNetPager1.SuspendLayout();
            this.SuspendLayout();
            // 
            // container
            // 
            this.container.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.container.BackColor = Color.Transparent;
            this.container.Location = new Point(0, 53);
            this.container.Name = "container";
            this.container.Padding = new Padding(8, 0, 0, 0);
            this.container.Size = new Size(651, 330);
            this.container.TabIndex = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.FromArgb(94, 94, 94);
            this.lblTitle.Location = new Point(15, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(206, 21);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "识别到多个结果,请选择会员";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.Image = Properties.Resources.btn_close;
            this.btnExit.Location = new Point(604, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(50, 50);
            this.btnExit.TabIndex = 0;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // btnUse
            // 
            this.btnUse._BackColor = Color.FromArgb(30, 180, 152);
            this.btnUse._Border = 0;
            this.btnUse._BorderColor = Color.White;
            this.btnUse._ForeColor = Color.White;
            this.btnUse._Radius = 10;
            this.btnUse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnUse.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnUse.Location = new Point(527, 15);
            this.btnUse.Name = "btnUse";
            this.btnUse.Size = new Size(109, 41);
            this.btnUse.TabIndex = 1;
            this.btnUse.Text = "确定";
            this.btnUse.TextAlign = ContentAlignment.MiddleCenter;
            this.btnUse.Click += new EventHandler(this.btnUse_Click);
            // 
            // aspNetPager1
            // 
            this.aspNetPager1.BackColor = Color.White;
            this.aspNetPager1.Controls.Add(this.label1);
            this.aspNetPager1.Controls.Add(this.xLabel1);
            this.aspNetPager1.Controls.Add(this.btnUse);
            this.aspNetPager1.Dock = DockStyle.Bottom;
            this.aspNetPager1.Location = new Point(0, 383);
            this.aspNetPager1.Name = "aspNetPager1";
            this.aspNetPager1.Size = new Size(654, 67);
            this.aspNetPager1.TabIndex = 3;
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = Color.White;
            this.xLabel1._Border = 1;
            this.xLabel1._BorderColor = Color.FromArgb(30, 180, 152);
            this.xLabel1._ForeColor = Color.FromArgb(30, 180, 152);
            this.xLabel1._Radius = 10;
            this.xLabel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.xLabel1.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel1.Location = new Point(394, 15);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new Size(109, 41);
            this.xLabel1.TabIndex = 2;
            this.xLabel1.Text = "取消识别";
            this.xLabel1.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new EventHandler(this.xLabel1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.FromArgb(94, 94, 94);
            this.label1.Location = new Point(281, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(98, 21);
            this.label1.TabIndex = 3;
            this.label1.Text = "以上都不是?";
            // 
            // FrmMemberFaceVerifySelect
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(654, 450);
            this.Controls.Add(this.container);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.aspNetPager1);
            this.Name = "FrmMemberFaceVerifySelect";
            this.Text = "FrmMemberFaceVerifySelect";
            this.Load += new EventHandler(this.FrmMemberFaceVerifySelect_Load);
            this.aspNetPager1.ResumeLayout(false);
            this.aspNetPager1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
