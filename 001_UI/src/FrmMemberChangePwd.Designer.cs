namespace UI
{
    partial class FrmMemberChangePwd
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
            this.xPanel1 = new Utility.XPanel();
            this.tips1 = new System.Windows.Forms.Label();
            this.lblPwd1 = new System.Windows.Forms.Label();
            this.btnClean1 = new System.Windows.Forms.Label();
            this.txtPwd1 = new System.Windows.Forms.TextBox();
            this.lblPwd01 = new System.Windows.Forms.Label();
            this.xPanel2 = new Utility.XPanel();
            this.tips2 = new System.Windows.Forms.Label();
            this.lblPwd2 = new System.Windows.Forms.Label();
            this.btnClean2 = new System.Windows.Forms.Label();
            this.txtPwd2 = new System.Windows.Forms.TextBox();
            this.lblPwd02 = new System.Windows.Forms.Label();
            this.xPanel3 = new Utility.XPanel();
            this.tips3 = new System.Windows.Forms.Label();
            this.lblPwd3 = new System.Windows.Forms.Label();
            this.btnClean3 = new System.Windows.Forms.Label();
            this.txtPwd3 = new System.Windows.Forms.TextBox();
            this.lblPwd03 = new System.Windows.Forms.Label();
            this.body = new System.Windows.Forms.Panel();
            this.keyboard = new System.Windows.Forms.Label();
            this.xPanel5 = new Utility.XPanel();
            this.txtName = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.btnSave = new Utility.XLabel();
            this.btnCancel = new Utility.XLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.xPanel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.body.SuspendLayout();
            this.xPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel1._Radius = 8;
            this.xPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xPanel1.BackgroundImage = global::UI.Properties.Resources.btn_hytxt;
            this.xPanel1.Controls.Add(this.tips1);
            this.xPanel1.Controls.Add(this.lblPwd1);
            this.xPanel1.Controls.Add(this.btnClean1);
            this.xPanel1.Controls.Add(this.txtPwd1);
            this.xPanel1.Controls.Add(this.lblPwd01);
            this.xPanel1.Location = new System.Drawing.Point(115, 174);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(490, 50);
            this.xPanel1.TabIndex = 0;
            // 
            // tips1
            // 
            this.tips1.AutoSize = true;
            this.tips1.ForeColor = System.Drawing.Color.Red;
            this.tips1.Location = new System.Drawing.Point(24, 14);
            this.tips1.Name = "tips1";
            this.tips1.Size = new System.Drawing.Size(15, 20);
            this.tips1.TabIndex = 5;
            this.tips1.Text = "*";
            this.tips1.Visible = false;
            // 
            // lblPwd1
            // 
            this.lblPwd1.BackColor = System.Drawing.Color.White;
            this.lblPwd1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPwd1.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblPwd1.Location = new System.Drawing.Point(143, 1);
            this.lblPwd1.Name = "lblPwd1";
            this.lblPwd1.Size = new System.Drawing.Size(330, 48);
            this.lblPwd1.TabIndex = 0;
            this.lblPwd1.Text = "请输入旧密码";
            this.lblPwd1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPwd1.Click += new System.EventHandler(this.Label_Click);
            // 
            // btnClean1
            // 
            this.btnClean1.Image = global::UI.Properties.Resources.txtclean;
            this.btnClean1.Location = new System.Drawing.Point(441, 9);
            this.btnClean1.Name = "btnClean1";
            this.btnClean1.Size = new System.Drawing.Size(32, 32);
            this.btnClean1.TabIndex = 4;
            this.btnClean1.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // txtPwd1
            // 
            this.txtPwd1.BackColor = System.Drawing.Color.White;
            this.txtPwd1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPwd1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPwd1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtPwd1.Location = new System.Drawing.Point(141, 14);
            this.txtPwd1.Name = "txtPwd1";
            this.txtPwd1.PasswordChar = '●';
            this.txtPwd1.Size = new System.Drawing.Size(302, 24);
            this.txtPwd1.TabIndex = 0;
            this.txtPwd1.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // lblPwd01
            // 
            this.lblPwd01.AutoSize = true;
            this.lblPwd01.BackColor = System.Drawing.Color.Transparent;
            this.lblPwd01.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPwd01.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPwd01.Location = new System.Drawing.Point(36, 14);
            this.lblPwd01.Name = "lblPwd01";
            this.lblPwd01.Size = new System.Drawing.Size(58, 21);
            this.lblPwd01.TabIndex = 0;
            this.lblPwd01.Text = "旧密码";
            this.lblPwd01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPwd01.Click += new System.EventHandler(this.Label_Click);
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel2._Radius = 8;
            this.xPanel2.BackColor = System.Drawing.Color.Transparent;
            this.xPanel2.BackgroundImage = global::UI.Properties.Resources.btn_hytxt;
            this.xPanel2.Controls.Add(this.tips2);
            this.xPanel2.Controls.Add(this.lblPwd2);
            this.xPanel2.Controls.Add(this.btnClean2);
            this.xPanel2.Controls.Add(this.txtPwd2);
            this.xPanel2.Controls.Add(this.lblPwd02);
            this.xPanel2.Location = new System.Drawing.Point(115, 240);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(490, 50);
            this.xPanel2.TabIndex = 1;
            // 
            // tips2
            // 
            this.tips2.AutoSize = true;
            this.tips2.ForeColor = System.Drawing.Color.Red;
            this.tips2.Location = new System.Drawing.Point(23, 14);
            this.tips2.Name = "tips2";
            this.tips2.Size = new System.Drawing.Size(15, 20);
            this.tips2.TabIndex = 5;
            this.tips2.Text = "*";
            // 
            // lblPwd2
            // 
            this.lblPwd2.BackColor = System.Drawing.Color.White;
            this.lblPwd2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPwd2.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblPwd2.Location = new System.Drawing.Point(143, 1);
            this.lblPwd2.Name = "lblPwd2";
            this.lblPwd2.Size = new System.Drawing.Size(330, 48);
            this.lblPwd2.TabIndex = 0;
            this.lblPwd2.Text = "请输入新密码";
            this.lblPwd2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPwd2.Click += new System.EventHandler(this.Label_Click);
            // 
            // btnClean2
            // 
            this.btnClean2.Image = global::UI.Properties.Resources.txtclean;
            this.btnClean2.Location = new System.Drawing.Point(441, 9);
            this.btnClean2.Name = "btnClean2";
            this.btnClean2.Size = new System.Drawing.Size(32, 32);
            this.btnClean2.TabIndex = 4;
            this.btnClean2.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // txtPwd2
            // 
            this.txtPwd2.BackColor = System.Drawing.Color.White;
            this.txtPwd2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPwd2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPwd2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtPwd2.Location = new System.Drawing.Point(141, 14);
            this.txtPwd2.Name = "txtPwd2";
            this.txtPwd2.PasswordChar = '●';
            this.txtPwd2.Size = new System.Drawing.Size(302, 24);
            this.txtPwd2.TabIndex = 0;
            this.txtPwd2.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // lblPwd02
            // 
            this.lblPwd02.AutoSize = true;
            this.lblPwd02.BackColor = System.Drawing.Color.Transparent;
            this.lblPwd02.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPwd02.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPwd02.Location = new System.Drawing.Point(36, 14);
            this.lblPwd02.Name = "lblPwd02";
            this.lblPwd02.Size = new System.Drawing.Size(58, 21);
            this.lblPwd02.TabIndex = 0;
            this.lblPwd02.Text = "新密码";
            this.lblPwd02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPwd02.Click += new System.EventHandler(this.Label_Click);
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel3._Radius = 8;
            this.xPanel3.BackColor = System.Drawing.Color.Transparent;
            this.xPanel3.BackgroundImage = global::UI.Properties.Resources.btn_hytxt;
            this.xPanel3.Controls.Add(this.tips3);
            this.xPanel3.Controls.Add(this.lblPwd3);
            this.xPanel3.Controls.Add(this.btnClean3);
            this.xPanel3.Controls.Add(this.txtPwd3);
            this.xPanel3.Controls.Add(this.lblPwd03);
            this.xPanel3.Location = new System.Drawing.Point(115, 306);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(490, 50);
            this.xPanel3.TabIndex = 2;
            // 
            // tips3
            // 
            this.tips3.AutoSize = true;
            this.tips3.ForeColor = System.Drawing.Color.Red;
            this.tips3.Location = new System.Drawing.Point(6, 14);
            this.tips3.Name = "tips3";
            this.tips3.Size = new System.Drawing.Size(15, 20);
            this.tips3.TabIndex = 5;
            this.tips3.Text = "*";
            // 
            // lblPwd3
            // 
            this.lblPwd3.BackColor = System.Drawing.Color.White;
            this.lblPwd3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPwd3.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblPwd3.Location = new System.Drawing.Point(143, 1);
            this.lblPwd3.Name = "lblPwd3";
            this.lblPwd3.Size = new System.Drawing.Size(330, 48);
            this.lblPwd3.TabIndex = 0;
            this.lblPwd3.Text = "请再次输入新密码";
            this.lblPwd3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPwd3.Click += new System.EventHandler(this.Label_Click);
            // 
            // btnClean3
            // 
            this.btnClean3.Image = global::UI.Properties.Resources.txtclean;
            this.btnClean3.Location = new System.Drawing.Point(441, 9);
            this.btnClean3.Name = "btnClean3";
            this.btnClean3.Size = new System.Drawing.Size(32, 32);
            this.btnClean3.TabIndex = 4;
            this.btnClean3.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // txtPwd3
            // 
            this.txtPwd3.BackColor = System.Drawing.Color.White;
            this.txtPwd3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPwd3.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPwd3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtPwd3.Location = new System.Drawing.Point(141, 14);
            this.txtPwd3.Name = "txtPwd3";
            this.txtPwd3.PasswordChar = '●';
            this.txtPwd3.Size = new System.Drawing.Size(302, 24);
            this.txtPwd3.TabIndex = 0;
            this.txtPwd3.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // lblPwd03
            // 
            this.lblPwd03.AutoSize = true;
            this.lblPwd03.BackColor = System.Drawing.Color.Transparent;
            this.lblPwd03.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPwd03.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPwd03.Location = new System.Drawing.Point(20, 14);
            this.lblPwd03.Name = "lblPwd03";
            this.lblPwd03.Size = new System.Drawing.Size(90, 21);
            this.lblPwd03.TabIndex = 0;
            this.lblPwd03.Text = "确认新密码";
            this.lblPwd03.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPwd03.Click += new System.EventHandler(this.Label_Click);
            // 
            // body
            // 
            this.body.Controls.Add(this.keyboard);
            this.body.Controls.Add(this.xPanel5);
            this.body.Controls.Add(this.btnSave);
            this.body.Controls.Add(this.btnCancel);
            this.body.Controls.Add(this.lblTitle);
            this.body.Controls.Add(this.btnExit);
            this.body.Controls.Add(this.xPanel1);
            this.body.Controls.Add(this.xPanel2);
            this.body.Controls.Add(this.xPanel3);
            this.body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.body.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.body.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.body.Location = new System.Drawing.Point(0, 0);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(720, 510);
            this.body.TabIndex = 6;
            // 
            // keyboard
            // 
            this.keyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard_sx;
            this.keyboard.Location = new System.Drawing.Point(644, 443);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 25;
            this.keyboard.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // xPanel5
            // 
            this.xPanel5._BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.xPanel5._Border = 1;
            this.xPanel5._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel5._Radius = 8;
            this.xPanel5.Controls.Add(this.txtName);
            this.xPanel5.Controls.Add(this.lblName);
            this.xPanel5.Location = new System.Drawing.Point(115, 103);
            this.xPanel5.Name = "xPanel5";
            this.xPanel5.Size = new System.Drawing.Size(490, 50);
            this.xPanel5.TabIndex = 17;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtName.Location = new System.Drawing.Point(119, 14);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(300, 21);
            this.txtName.TabIndex = 0;
            this.txtName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtName.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblName.Location = new System.Drawing.Point(20, 14);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(42, 21);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "姓名";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblName.Click += new System.EventHandler(this.Label_Click);
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 15;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.btnSave.Location = new System.Drawing.Point(372, 425);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(233, 48);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "确定";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel._BackColor = System.Drawing.Color.White;
            this.btnCancel._Border = 1;
            this.btnCancel._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnCancel._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnCancel._Radius = 15;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.btnCancel.Location = new System.Drawing.Point(115, 425);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(233, 48);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblTitle.Location = new System.Drawing.Point(15, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(132, 27);
            this.lblTitle.TabIndex = 16;
            this.lblTitle.Text = "修改会员密码";
            // 
            // btnExit
            // 
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(660, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 15;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmMemberChangePwd
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(720, 510);
            this.Controls.Add(this.body);
            this.Name = "FrmMemberChangePwd";
            this.Text = "修改密码";
            this.Load += new System.EventHandler(this.FrmMemberChangePwd_Load);
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            this.xPanel3.ResumeLayout(false);
            this.xPanel3.PerformLayout();
            this.body.ResumeLayout(false);
            this.body.PerformLayout();
            this.xPanel5.ResumeLayout(false);
            this.xPanel5.PerformLayout();
            this.ResumeLayout(false);
        }

        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label lblPwd1;
        private System.Windows.Forms.TextBox txtPwd1;
        private System.Windows.Forms.Label btnClean1;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Label lblPwd2;
        private System.Windows.Forms.Label btnClean2;
        private System.Windows.Forms.TextBox txtPwd2;
        private Utility.XPanel xPanel3;
        private System.Windows.Forms.Label lblPwd3;
        private System.Windows.Forms.Label btnClean3;
        private System.Windows.Forms.TextBox txtPwd3;
        private System.Windows.Forms.Panel body;
        private System.Windows.Forms.Label lblPwd03;
        private System.Windows.Forms.Label lblPwd02;
        private System.Windows.Forms.Label lblPwd01;
        private Utility.XLabel btnSave;
        private Utility.XLabel btnCancel;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label tips1;
        private System.Windows.Forms.Label tips2;
        private System.Windows.Forms.Label tips3;
        private Utility.XPanel xPanel5;
        private System.Windows.Forms.Label keyboard;
    }
}
