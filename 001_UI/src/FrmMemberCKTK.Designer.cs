namespace UI {
    partial class FrmMemberCKTK {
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
            this.btn_xf = new Utility.XLabel();
            this.panel11 = new Utility.XPanel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xPanel2 = new Utility.XPanel();
            this.lbl_yingtui_je = new System.Windows.Forms.TextBox();
            this.xPanel1 = new Utility.XPanel();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDetail = new System.Windows.Forms.Label();
            this.bodys = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbl_je = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbl_keyongcount = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblyiyongcount = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_totalcount = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_name = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblHead = new System.Windows.Forms.Label();
            this.btn_bd = new Utility.XLabel();
            this.containerBack.SuspendLayout();
            this.bodyBack.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.bodys.SuspendLayout();
            this.SuspendLayout();
            // 
            // containerBack
            // 
            this.containerBack.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.containerBack.Controls.Add(this.btnExit);
            this.containerBack.Controls.Add(this.bodyBack);
            this.containerBack.Controls.Add(this.lblHead);
            this.containerBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerBack.Location = new System.Drawing.Point(0, 0);
            this.containerBack.Name = "containerBack";
            this.containerBack.Size = new System.Drawing.Size(647, 445);
            this.containerBack.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnExit.BackColor = System.Drawing.Color.White;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(593, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(51, 51);
            this.btnExit.TabIndex = 10;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // bodyBack
            // 
            this.bodyBack.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.bodyBack.BackColor = System.Drawing.Color.White;
            this.bodyBack.Controls.Add(this.btn_bd);
            this.bodyBack.Controls.Add(this.btn_xf);
            this.bodyBack.Controls.Add(this.panel11);
            this.bodyBack.Controls.Add(this.panel1);
            this.bodyBack.Controls.Add(this.bodys);
            this.bodyBack.Location = new System.Drawing.Point(0, 54);
            this.bodyBack.Name = "bodyBack";
            this.bodyBack.Size = new System.Drawing.Size(644, 391);
            this.bodyBack.TabIndex = 1;
            // 
            // btn_xf
            // 
            this.btn_xf._BackColor = System.Drawing.Color.FromArgb(252, 164, 51);
            this.btn_xf._Border = 1;
            this.btn_xf._BorderColor = System.Drawing.Color.FromArgb(252, 164, 51);
            this.btn_xf._ForeColor = System.Drawing.Color.White;
            this.btn_xf._Radius = 8;
            this.btn_xf.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_xf.BackColor = System.Drawing.Color.Transparent;
            this.btn_xf.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_xf.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.btn_xf.Location = new System.Drawing.Point(464, 327);
            this.btn_xf.Name = "btn_xf";
            this.btn_xf.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_xf.Size = new System.Drawing.Size(160, 55);
            this.btn_xf.TabIndex = 23;
            this.btn_xf.Text = "确定";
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
            this.panel11.Location = new System.Drawing.Point(23, 336);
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
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel1.Controls.Add(this.xPanel2);
            this.panel1.Controls.Add(this.xPanel1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblDetail);
            this.panel1.Location = new System.Drawing.Point(23, 260);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(599, 58);
            this.panel1.TabIndex = 13;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel2._Radius = 4;
            this.xPanel2.BackColor = System.Drawing.Color.Transparent;
            this.xPanel2.Controls.Add(this.lbl_yingtui_je);
            this.xPanel2.Location = new System.Drawing.Point(137, 6);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(128, 46);
            this.xPanel2.TabIndex = 25;
            // 
            // lbl_yingtui_je
            // 
            this.lbl_yingtui_je.BackColor = System.Drawing.Color.White;
            this.lbl_yingtui_je.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbl_yingtui_je.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_yingtui_je.ForeColor = System.Drawing.Color.Red;
            this.lbl_yingtui_je.Location = new System.Drawing.Point(10, 7);
            this.lbl_yingtui_je.Name = "lbl_yingtui_je";
            this.lbl_yingtui_je.Size = new System.Drawing.Size(109, 32);
            this.lbl_yingtui_je.TabIndex = 24;
            this.lbl_yingtui_je.Text = "22";
            this.lbl_yingtui_je.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel1._Radius = 4;
            this.xPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xPanel1.Controls.Add(this.comboBox2);
            this.xPanel1.Location = new System.Drawing.Point(446, 6);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(128, 46);
            this.xPanel1.TabIndex = 23;
            // 
            // comboBox2
            // 
            this.comboBox2.BackColor = System.Drawing.Color.White;
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox2.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.ItemHeight = 21;
            this.comboBox2.Location = new System.Drawing.Point(1, 9);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(126, 29);
            this.comboBox2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label1.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label1.Location = new System.Drawing.Point(324, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 51);
            this.label1.TabIndex = 15;
            this.label1.Text = "退款方式: ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDetail
            // 
            this.lblDetail.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblDetail.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDetail.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblDetail.Location = new System.Drawing.Point(1, 3);
            this.lblDetail.Name = "lblDetail";
            this.lblDetail.Size = new System.Drawing.Size(141, 51);
            this.lblDetail.TabIndex = 13;
            this.lblDetail.Text = "应退金额: ￥";
            this.lblDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bodys
            // 
            this.bodys.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.bodys.AutoScroll = true;
            this.bodys.Controls.Add(this.panel2);
            this.bodys.Controls.Add(this.lbl_je);
            this.bodys.Controls.Add(this.label10);
            this.bodys.Controls.Add(this.lbl_keyongcount);
            this.bodys.Controls.Add(this.label8);
            this.bodys.Controls.Add(this.lblyiyongcount);
            this.bodys.Controls.Add(this.label6);
            this.bodys.Controls.Add(this.lbl_totalcount);
            this.bodys.Controls.Add(this.label4);
            this.bodys.Controls.Add(this.lbl_name);
            this.bodys.Controls.Add(this.label2);
            this.bodys.Location = new System.Drawing.Point(23, 3);
            this.bodys.Name = "bodys";
            this.bodys.Size = new System.Drawing.Size(599, 254);
            this.bodys.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel2.Location = new System.Drawing.Point(0, 71);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(599, 1);
            this.panel2.TabIndex = 26;
            // 
            // lbl_je
            // 
            this.lbl_je.BackColor = System.Drawing.Color.Transparent;
            this.lbl_je.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_je.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lbl_je.Location = new System.Drawing.Point(453, 151);
            this.lbl_je.Name = "lbl_je";
            this.lbl_je.Size = new System.Drawing.Size(133, 51);
            this.lbl_je.TabIndex = 25;
            this.lbl_je.Text = "￥ 100.00";
            this.lbl_je.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label10.Location = new System.Drawing.Point(349, 151);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 51);
            this.label10.TabIndex = 24;
            this.label10.Text = "购买价格: ";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_keyongcount
            // 
            this.lbl_keyongcount.BackColor = System.Drawing.Color.Transparent;
            this.lbl_keyongcount.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_keyongcount.ForeColor = System.Drawing.Color.Red;
            this.lbl_keyongcount.Location = new System.Drawing.Point(453, 84);
            this.lbl_keyongcount.Name = "lbl_keyongcount";
            this.lbl_keyongcount.Size = new System.Drawing.Size(120, 51);
            this.lbl_keyongcount.TabIndex = 23;
            this.lbl_keyongcount.Text = "9次";
            this.lbl_keyongcount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label8.Location = new System.Drawing.Point(349, 84);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 51);
            this.label8.TabIndex = 22;
            this.label8.Text = "可用次数: ";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblyiyongcount
            // 
            this.lblyiyongcount.BackColor = System.Drawing.Color.Transparent;
            this.lblyiyongcount.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblyiyongcount.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblyiyongcount.Location = new System.Drawing.Point(142, 151);
            this.lblyiyongcount.Name = "lblyiyongcount";
            this.lblyiyongcount.Size = new System.Drawing.Size(120, 51);
            this.lblyiyongcount.TabIndex = 21;
            this.lblyiyongcount.Text = "1次";
            this.lblyiyongcount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label6.Location = new System.Drawing.Point(37, 151);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 51);
            this.label6.TabIndex = 20;
            this.label6.Text = "已消费: ";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_totalcount
            // 
            this.lbl_totalcount.BackColor = System.Drawing.Color.Transparent;
            this.lbl_totalcount.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_totalcount.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lbl_totalcount.Location = new System.Drawing.Point(142, 84);
            this.lbl_totalcount.Name = "lbl_totalcount";
            this.lbl_totalcount.Size = new System.Drawing.Size(120, 51);
            this.lbl_totalcount.TabIndex = 19;
            this.lbl_totalcount.Text = "10次";
            this.lbl_totalcount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label4.Location = new System.Drawing.Point(37, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 51);
            this.label4.TabIndex = 18;
            this.label4.Text = "总次数: ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_name
            // 
            this.lbl_name.AccessibleName = "                    AccessibleName=\"nolang\",";
            this.lbl_name.BackColor = System.Drawing.Color.Transparent;
            this.lbl_name.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_name.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lbl_name.Location = new System.Drawing.Point(172, 17);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(402, 51);
            this.lbl_name.TabIndex = 17;
            this.lbl_name.Text = "XXX";
            this.lbl_name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label2.Location = new System.Drawing.Point(37, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 51);
            this.label2.TabIndex = 16;
            this.label2.Text = "次卡名称: ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHead
            // 
            this.lblHead.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblHead.BackColor = System.Drawing.Color.White;
            this.lblHead.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHead.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblHead.Location = new System.Drawing.Point(0, 0);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(647, 51);
            this.lblHead.TabIndex = 1;
            this.lblHead.Text = "   退次卡";
            this.lblHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_bd
            // 
            this.btn_bd._BackColor = System.Drawing.Color.White;
            this.btn_bd._Border = 1;
            this.btn_bd._BorderColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btn_bd._ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btn_bd._Radius = 1;
            this.btn_bd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_bd.BackColor = System.Drawing.Color.Transparent;
            this.btn_bd.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_bd.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.btn_bd.Location = new System.Drawing.Point(166, 336);
            this.btn_bd.Name = "btn_bd";
            this.btn_bd.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_bd.Size = new System.Drawing.Size(98, 46);
            this.btn_bd.TabIndex = 27;
            this.btn_bd.Text = "补打上单";
            this.btn_bd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_bd.Visible = true;
            this.btn_bd.Click += new System.EventHandler(this.btn_bd_Click);
            // 
            // FrmMemberCKTK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(647, 445);
            this.Controls.Add(this.containerBack);
            this.Name = "FrmMemberCKTK";
            this.Text = "退次卡";
            this.Load += new System.EventHandler(this.FrmMemberCKTK_Load);
            this.containerBack.ResumeLayout(false);
            this.bodyBack.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.bodys.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel containerBack;
        private System.Windows.Forms.Label lblHead;
        private System.Windows.Forms.Panel bodyBack;
        private System.Windows.Forms.Panel bodys;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Panel panel1;
        private Utility.XLabel btn_xf;
        private Utility.XPanel panel11;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDetail;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.TextBox lbl_yingtui_je;
        private System.Windows.Forms.Label lbl_je;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lbl_keyongcount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblyiyongcount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbl_totalcount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_name;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private Utility.XPanel xPanel2;
        private Utility.XLabel btn_bd;
    }
}
