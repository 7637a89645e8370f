namespace UI
{
    partial class FrmMemberMore
    {
        private System.ComponentModel.IContainer components = null;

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
            this.ck_default_hy = new System.Windows.Forms.CheckBox();
            this.xLabel1 = new Utility.XLabel();
            this.lbl_hy_ye = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.xPanel2 = new Utility.XPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.lbl_total_price = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_pwd = new System.Windows.Forms.TextBox();
            this.keyboardXSmallPro1 = new Utility.Controls.Keyboard.KeyboardXSmallPro();
            this.hyborder = new Utility.XPanel();
            this.lblTips = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.xPanel2.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.hyborder.SuspendLayout();
            this.SuspendLayout();
            // 
            // ck_default_hy
            // 
            this.ck_default_hy.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_default_hy.AutoEllipsis = true;
            this.ck_default_hy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_default_hy.Checked = true;
            this.ck_default_hy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_default_hy.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ck_default_hy.FlatAppearance.BorderSize = 0;
            this.ck_default_hy.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.ck_default_hy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.ck_default_hy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.ck_default_hy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_default_hy.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_default_hy.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_default_hy.Image = global::UI.Properties.Resources.check_on;
            this.ck_default_hy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_default_hy.Location = new System.Drawing.Point(56, 538);
            this.ck_default_hy.Name = "ck_default_hy";
            this.ck_default_hy.Size = new System.Drawing.Size(219, 37);
            this.ck_default_hy.TabIndex = 23;
            this.ck_default_hy.Text = "默认为当前会员卡支付";
            this.ck_default_hy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_default_hy.UseVisualStyleBackColor = true;
            this.ck_default_hy.CheckedChanged += new System.EventHandler(this.ck_default_hy_CheckedChanged);
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel1._Border = 0;
            this.xLabel1._BorderColor = System.Drawing.Color.White;
            this.xLabel1._ForeColor = System.Drawing.Color.White;
            this.xLabel1._Radius = 8;
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.Location = new System.Drawing.Point(352, 74);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(83, 52);
            this.xLabel1.TabIndex = 22;
            this.xLabel1.Text = "查询余额\r\n    (F2)";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new System.EventHandler(this.xLabel1_Click);
            // 
            // lbl_hy_ye
            // 
            this.lbl_hy_ye.AutoSize = true;
            this.lbl_hy_ye.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_hy_ye.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_hy_ye.Location = new System.Drawing.Point(381, 153);
            this.lbl_hy_ye.Name = "lbl_hy_ye";
            this.lbl_hy_ye.Size = new System.Drawing.Size(47, 24);
            this.lbl_hy_ye.TabIndex = 21;
            this.lbl_hy_ye.Text = "0.00";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label10.Location = new System.Drawing.Point(289, 153);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 24);
            this.label10.TabIndex = 20;
            this.label10.Text = "储值余额:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label7.Location = new System.Drawing.Point(59, 153);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 24);
            this.label7.TabIndex = 19;
            this.label7.Text = "支付金额:";
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel2._Radius = 8;
            this.xPanel2.BackColor = System.Drawing.Color.Transparent;
            this.xPanel2.Controls.Add(this.label8);
            this.xPanel2.Controls.Add(this.lbl_total_price);
            this.xPanel2.Location = new System.Drawing.Point(148, 136);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(136, 52);
            this.xPanel2.TabIndex = 18;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.label8.Location = new System.Drawing.Point(10, 1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(122, 50);
            this.label8.TabIndex = 3;
            this.label8.Text = "请输入支付金额";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // lbl_total_price
            // 
            this.lbl_total_price.BackColor = System.Drawing.Color.White;
            this.lbl_total_price.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbl_total_price.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_total_price.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_total_price.Location = new System.Drawing.Point(8, 11);
            this.lbl_total_price.Name = "lbl_total_price";
            this.lbl_total_price.Size = new System.Drawing.Size(119, 32);
            this.lbl_total_price.TabIndex = 1;
            this.lbl_total_price.TextChanged += new System.EventHandler(this.lbl_total_price_TextChanged);
            this.lbl_total_price.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lbl_total_price_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label6.Location = new System.Drawing.Point(59, 218);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 24);
            this.label6.TabIndex = 17;
            this.label6.Text = "支付密码:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label4.Location = new System.Drawing.Point(44, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 24);
            this.label4.TabIndex = 16;
            this.label4.Text = "会员卡(F1):";
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel1._Radius = 8;
            this.xPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xPanel1.Controls.Add(this.label3);
            this.xPanel1.Controls.Add(this.txt_pwd);
            this.xPanel1.Location = new System.Drawing.Point(148, 201);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(287, 52);
            this.xPanel1.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.label3.Location = new System.Drawing.Point(9, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(271, 50);
            this.label3.TabIndex = 3;
            this.label3.Text = "请输入会员支付密码";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // txt_pwd
            // 
            this.txt_pwd.BackColor = System.Drawing.Color.White;
            this.txt_pwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_pwd.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_pwd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_pwd.Location = new System.Drawing.Point(6, 11);
            this.txt_pwd.Name = "txt_pwd";
            this.txt_pwd.Size = new System.Drawing.Size(273, 32);
            this.txt_pwd.TabIndex = 4;
            this.txt_pwd.UseSystemPasswordChar = true;
            this.txt_pwd.TextChanged += new System.EventHandler(this.txt_pwd_TextChanged);
            // 
            // keyboardXSmallPro1
            // 
            this.keyboardXSmallPro1.BackColor = System.Drawing.Color.White;
            this.keyboardXSmallPro1.Location = new System.Drawing.Point(56, 268);
            this.keyboardXSmallPro1.Name = "keyboardXSmallPro1";
            this.keyboardXSmallPro1.Size = new System.Drawing.Size(384, 264);
            this.keyboardXSmallPro1.TabIndex = 14;
            this.keyboardXSmallPro1.Load += new System.EventHandler(this.keyboardXSmallPro1_Load);
            // 
            // hyborder
            // 
            this.hyborder._BackColor = System.Drawing.Color.White;
            this.hyborder._Border = 1;
            this.hyborder._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.hyborder._Radius = 8;
            this.hyborder.BackColor = System.Drawing.Color.Transparent;
            this.hyborder.Controls.Add(this.lblTips);
            this.hyborder.Controls.Add(this.txtValue);
            this.hyborder.Location = new System.Drawing.Point(148, 73);
            this.hyborder.Name = "hyborder";
            this.hyborder.Size = new System.Drawing.Size(196, 52);
            this.hyborder.TabIndex = 1;
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.White;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblTips.Location = new System.Drawing.Point(12, 1);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(181, 50);
            this.lblTips.TabIndex = 3;
            this.lblTips.Text = "请输入会员卡号/手机号";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Click += new System.EventHandler(this.Label_Click);
            // 
            // txtValue
            // 
            this.txtValue.BackColor = System.Drawing.Color.White;
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtValue.Location = new System.Drawing.Point(9, 11);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(178, 32);
            this.txtValue.TabIndex = 1;
            this.txtValue.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label2.Location = new System.Drawing.Point(0, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(497, 1);
            this.label2.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Location = new System.Drawing.Point(15, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 24);
            this.label1.TabIndex = 10;
            this.label1.Text = "储值卡支付";
            // 
            // btnExit
            // 
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(436, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 9;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmMemberMore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(497, 579);
            this.Controls.Add(this.ck_default_hy);
            this.Controls.Add(this.xLabel1);
            this.Controls.Add(this.lbl_hy_ye);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.xPanel2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.xPanel1);
            this.Controls.Add(this.keyboardXSmallPro1);
            this.Controls.Add(this.hyborder);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmMemberMore";
            this.Text = "储值卡支付";
            this.Load += new System.EventHandler(this.FrmMemberMore_Load);
            this.Shown += new System.EventHandler(this.FrmMemberMore_Shown);
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.hyborder.ResumeLayout(false);
            this.hyborder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label2;
        private Utility.XPanel hyborder;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.TextBox txtValue;
        private Utility.Controls.Keyboard.KeyboardXSmallPro keyboardXSmallPro1;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_pwd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox lbl_total_price;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lbl_hy_ye;
        private Utility.XLabel xLabel1;
        private System.Windows.Forms.CheckBox ck_default_hy;
    }
}
