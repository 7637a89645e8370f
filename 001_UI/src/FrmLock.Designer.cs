namespace UI
{
    partial class FrmLock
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
            this.main = new Utility.XPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.xPanel2 = new Utility.XPanel();
            this.lblPwdIcon = new System.Windows.Forms.Label();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.btnUnlock = new Utility.XLabel();
            this.main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.xPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // main
            // 
            this.main._BackColor = System.Drawing.Color.White;
            this.main._Border = 0;
            this.main._BorderColor = System.Drawing.Color.White;
            this.main._Radius = 15;
            this.main.BackColor = System.Drawing.Color.Transparent;
            this.main.Controls.Add(this.pictureBox1);
            this.main.Controls.Add(this.lblUser);
            this.main.Controls.Add(this.xPanel2);
            this.main.Controls.Add(this.lblTip);
            this.main.Controls.Add(this.btnUnlock);
            this.main.Location = new System.Drawing.Point(280, 160);
            this.main.Name = "main";
            this.main.Size = new System.Drawing.Size(440, 380);
            this.main.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::UI.Properties.Resources.btn_lock;
            this.pictureBox1.Location = new System.Drawing.Point(188, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblUser
            // 
            this.lblUser.AccessibleName = "nolang";
            this.lblUser.BackColor = System.Drawing.Color.Transparent;
            this.lblUser.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUser.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblUser.Location = new System.Drawing.Point(47, 110);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(346, 32);
            this.lblUser.TabIndex = 1;
            this.lblUser.Text = "当前收银员";
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel2._Radius = 8;
            this.xPanel2.BackColor = System.Drawing.Color.Transparent;
            this.xPanel2.Controls.Add(this.lblPwdIcon);
            this.xPanel2.Controls.Add(this.txtPwd);
            this.xPanel2.Location = new System.Drawing.Point(47, 160);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(346, 52);
            this.xPanel2.TabIndex = 2;
            // 
            // lblPwdIcon
            // 
            this.lblPwdIcon.BackColor = System.Drawing.Color.White;
            this.lblPwdIcon.Image = global::UI.Properties.Resources.iocn_login_pwd_sx;
            this.lblPwdIcon.Location = new System.Drawing.Point(8, 10);
            this.lblPwdIcon.Name = "lblPwdIcon";
            this.lblPwdIcon.Size = new System.Drawing.Size(32, 32);
            this.lblPwdIcon.TabIndex = 0;
            // 
            // txtPwd
            // 
            this.txtPwd.BackColor = System.Drawing.Color.White;
            this.txtPwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPwd.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPwd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtPwd.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPwd.Location = new System.Drawing.Point(48, 12);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(286, 27);
            this.txtPwd.TabIndex = 0;
            // 
            // lblTip
            // 
            this.lblTip.BackColor = System.Drawing.Color.Transparent;
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(252, 95, 106);
            this.lblTip.Location = new System.Drawing.Point(47, 220);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(346, 44);
            this.lblTip.TabIndex = 3;
            this.lblTip.Text = "屏幕已锁定，请输入密码解锁";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnUnlock
            // 
            this.btnUnlock._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnUnlock._Border = 0;
            this.btnUnlock._BorderColor = System.Drawing.Color.White;
            this.btnUnlock._ForeColor = System.Drawing.Color.White;
            this.btnUnlock._Radius = 15;
            this.btnUnlock.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUnlock.Location = new System.Drawing.Point(47, 280);
            this.btnUnlock.Name = "btnUnlock";
            this.btnUnlock.Size = new System.Drawing.Size(346, 52);
            this.btnUnlock.TabIndex = 4;
            this.btnUnlock.Text = "解 锁";
            this.btnUnlock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUnlock.Click += new System.EventHandler(this.btnUnlock_Click);
            // 
            // FrmLock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.BackgroundImage = global::UI.Properties.Resources.login_bg_sx;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.main);
            this.Name = "FrmLock";
            this.Text = "锁屏";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLock_FormClosing);
            this.Shown += new System.EventHandler(this.FrmLock_Shown);
            this.main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private Utility.XPanel main;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblUser;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Label lblPwdIcon;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Label lblTip;
        private Utility.XLabel btnUnlock;
    }
}
