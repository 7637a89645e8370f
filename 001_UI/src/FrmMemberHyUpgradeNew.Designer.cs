namespace UI {
    partial class FrmMemberHyUpgradeNew {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.containerBack = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.bodyBack = new System.Windows.Forms.Panel();
            this.btn_yyy = new Utility.XLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_yinfu = new System.Windows.Forms.TextBox();
            this.xPanel2 = new Utility.XPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bodyNext = new System.Windows.Forms.Label();
            this.bodyPrevious = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bodys = new System.Windows.Forms.Panel();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_xf = new Utility.XLabel();
            this.panel11 = new Utility.XPanel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.lblHead = new System.Windows.Forms.Label();
            this.btn_bd = new Utility.XLabel();
            this.containerBack.SuspendLayout();
            this.bodyBack.SuspendLayout();
            this.panel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.bodys.SuspendLayout();
            this.panel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // containerBack
            // 
            this.containerBack.BackColor = System.Drawing.Color.White;
            this.containerBack.Controls.Add(this.btnExit);
            this.containerBack.Controls.Add(this.bodyBack);
            this.containerBack.Controls.Add(this.lblHead);
            this.containerBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerBack.Location = new System.Drawing.Point(0, 0);
            this.containerBack.Name = "containerBack";
            this.containerBack.Size = new System.Drawing.Size(825, 625);
            this.containerBack.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.White;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(771, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(51, 51);
            this.btnExit.TabIndex = 10;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // bodyBack
            // 
            this.bodyBack.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyBack.BackColor = System.Drawing.Color.White;
            this.bodyBack.Controls.Add(this.btn_bd);
            this.bodyBack.Controls.Add(this.btn_yyy);
            this.bodyBack.Controls.Add(this.panel1);
            this.bodyBack.Controls.Add(this.bodys);
            this.bodyBack.Controls.Add(this.btn_xf);
            this.bodyBack.Controls.Add(this.panel11);
            this.bodyBack.Location = new System.Drawing.Point(0, 54);
            this.bodyBack.Name = "bodyBack";
            this.bodyBack.Size = new System.Drawing.Size(822, 571);
            this.bodyBack.TabIndex = 1;
            // 
            // btn_yyy
            // 
            this.btn_yyy._BackColor = System.Drawing.Color.White;
            this.btn_yyy._Border = 1;
            this.btn_yyy._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_yyy._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_yyy._Radius = 8;
            this.btn_yyy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_yyy.BackColor = System.Drawing.Color.Transparent;
            this.btn_yyy.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_yyy.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.btn_yyy.Location = new System.Drawing.Point(384, 496);
            this.btn_yyy.Name = "btn_yyy";
            this.btn_yyy.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_yyy.Size = new System.Drawing.Size(200, 55);
            this.btn_yyy.TabIndex = 24;
            this.btn_yyy.Text = "选择营业员";
            this.btn_yyy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_yyy.Visible = false;
            this.btn_yyy.Click += new System.EventHandler(this.btn_yyy_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lbl_yinfu);
            this.panel1.Controls.Add(this.xPanel2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(12, 414);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(798, 58);
            this.panel1.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label1.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(252, 164, 51);
            this.label1.Location = new System.Drawing.Point(647, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 35);
            this.label1.TabIndex = 28;
            this.label1.Text = "￥";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_yinfu
            // 
            this.lbl_yinfu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_yinfu.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lbl_yinfu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbl_yinfu.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_yinfu.ForeColor = System.Drawing.Color.FromArgb(252, 164, 51);
            this.lbl_yinfu.Location = new System.Drawing.Point(683, 12);
            this.lbl_yinfu.Name = "lbl_yinfu";
            this.lbl_yinfu.ReadOnly = true;
            this.lbl_yinfu.Size = new System.Drawing.Size(98, 32);
            this.lbl_yinfu.TabIndex = 16;
            this.lbl_yinfu.Text = "0.00";
            this.lbl_yinfu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.xPanel2._Radius = 8;
            this.xPanel2.BackgroundImage = global::UI.Properties.Resources.address;
            this.xPanel2.Controls.Add(this.panel2);
            this.xPanel2.Controls.Add(this.bodyNext);
            this.xPanel2.Controls.Add(this.bodyPrevious);
            this.xPanel2.Location = new System.Drawing.Point(353, 9);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(92, 40);
            this.xPanel2.TabIndex = 10;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.panel2.Location = new System.Drawing.Point(47, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 30);
            this.panel2.TabIndex = 10;
            // 
            // bodyNext
            // 
            this.bodyNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bodyNext.BackColor = System.Drawing.Color.White;
            this.bodyNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bodyNext.ForeColor = System.Drawing.Color.White;
            this.bodyNext.Image = global::UI.Properties.Resources.btn_green_down;
            this.bodyNext.Location = new System.Drawing.Point(47, 2);
            this.bodyNext.Name = "bodyNext";
            this.bodyNext.Size = new System.Drawing.Size(43, 36);
            this.bodyNext.TabIndex = 8;
            this.bodyNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bodyPrevious
            // 
            this.bodyPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bodyPrevious.BackColor = System.Drawing.Color.White;
            this.bodyPrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bodyPrevious.ForeColor = System.Drawing.Color.White;
            this.bodyPrevious.Image = global::UI.Properties.Resources.btn_green_up;
            this.bodyPrevious.Location = new System.Drawing.Point(1, 2);
            this.bodyPrevious.Name = "bodyPrevious";
            this.bodyPrevious.Size = new System.Drawing.Size(43, 36);
            this.bodyPrevious.TabIndex = 8;
            this.bodyPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label2.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label2.Location = new System.Drawing.Point(547, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 51);
            this.label2.TabIndex = 15;
            this.label2.Text = "合计: ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bodys
            // 
            this.bodys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bodys.AutoScroll = true;
            this.bodys.Controls.Add(this.body);
            this.bodys.Location = new System.Drawing.Point(12, 0);
            this.bodys.Name = "bodys";
            this.bodys.Size = new System.Drawing.Size(798, 408);
            this.bodys.TabIndex = 0;
            // 
            // body
            // 
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.body.Location = new System.Drawing.Point(0, 0);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(798, 408);
            this.body.TabIndex = 11;
            // 
            // btn_xf
            // 
            this.btn_xf._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_xf._Border = 1;
            this.btn_xf._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_xf._ForeColor = System.Drawing.Color.White;
            this.btn_xf._Radius = 8;
            this.btn_xf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_xf.BackColor = System.Drawing.Color.Transparent;
            this.btn_xf.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_xf.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.btn_xf.Location = new System.Drawing.Point(610, 496);
            this.btn_xf.Name = "btn_xf";
            this.btn_xf.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_xf.Size = new System.Drawing.Size(200, 55);
            this.btn_xf.TabIndex = 23;
            this.btn_xf.Text = "去支付";
            this.btn_xf.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_xf.Click += new System.EventHandler(this.btn_xf_Click);
            // 
            // panel11
            // 
            this.panel11._BackColor = System.Drawing.Color.White;
            this.panel11._Border = 1;
            this.panel11._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.panel11._Radius = 4;
            this.panel11.BackColor = System.Drawing.Color.Transparent;
            this.panel11.Controls.Add(this.comboBox1);
            this.panel11.Location = new System.Drawing.Point(12, 496);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(128, 46);
            this.panel11.TabIndex = 22;
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.Color.White;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox1.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.ItemHeight = 21;
            this.comboBox1.Location = new System.Drawing.Point(1, 9);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(126, 29);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectionChangeCommitted += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
            // 
            // lblHead
            // 
            this.lblHead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHead.BackColor = System.Drawing.Color.White;
            this.lblHead.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHead.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblHead.Location = new System.Drawing.Point(0, 0);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(825, 51);
            this.lblHead.TabIndex = 1;
            this.lblHead.Text = "   会员付费升级";
            this.lblHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_bd
            // 
            this.btn_bd._BackColor = System.Drawing.Color.White;
            this.btn_bd._Border = 1;
            this.btn_bd._BorderColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btn_bd._ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btn_bd._Radius = 1;
            this.btn_bd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_bd.BackColor = System.Drawing.Color.Transparent;
            this.btn_bd.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_bd.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.btn_bd.Location = new System.Drawing.Point(146, 496);
            this.btn_bd.Name = "btn_bd";
            this.btn_bd.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_bd.Size = new System.Drawing.Size(98, 46);
            this.btn_bd.TabIndex = 25;
            this.btn_bd.Text = "补打上单";
            this.btn_bd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_bd.Visible = true;
            this.btn_bd.Click += new System.EventHandler(this.btn_bd_Click);
            // 
            // FrmMemberHyUpgradeNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 625);
            this.Controls.Add(this.containerBack);
            this.Name = "FrmMemberHyUpgradeNew";
            this.Text = "会员付费升级";
            this.Load += new System.EventHandler(this.FrmMemberHyUpgradeNew_Load);
            this.containerBack.ResumeLayout(false);
            this.bodyBack.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.xPanel2.ResumeLayout(false);
            this.bodys.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel containerBack;
        private System.Windows.Forms.Label lblHead;
        private System.Windows.Forms.Panel bodyBack;
        private System.Windows.Forms.FlowLayoutPanel body;
        private System.Windows.Forms.Panel bodys;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Panel panel1;
        private Utility.XLabel btn_xf;
        private Utility.XPanel panel11;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox lbl_yinfu;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label bodyNext;
        private System.Windows.Forms.Label bodyPrevious;
        private System.Windows.Forms.Label label1;
        private Utility.XLabel btn_yyy;
        private Utility.XLabel btn_bd;
    }
}
