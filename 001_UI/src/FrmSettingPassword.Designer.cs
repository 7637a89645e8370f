namespace UI
{
    partial class FrmSettingPassword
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
            this.PNL_TOP = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lbl_user = new System.Windows.Forms.Label();
            this.lbl_old = new System.Windows.Forms.Label();
            this.xp_old = new Utility.XPanel();
            this.txt_old = new System.Windows.Forms.TextBox();
            this.lbl_new = new System.Windows.Forms.Label();
            this.xp_new = new Utility.XPanel();
            this.txt_new = new System.Windows.Forms.TextBox();
            this.lbl_new2 = new System.Windows.Forms.Label();
            this.xp_new2 = new Utility.XPanel();
            this.txt_new2 = new System.Windows.Forms.TextBox();
            this.btnSave = new Utility.XLabel();
            this.PNL_TOP.SuspendLayout();
            this.xp_old.SuspendLayout();
            this.xp_new.SuspendLayout();
            this.xp_new2.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_TOP
            // 
            this.PNL_TOP.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.PNL_TOP.Controls.Add(this.lblTitle);
            this.PNL_TOP.Controls.Add(this.btnExit);
            this.PNL_TOP.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_TOP.Location = new System.Drawing.Point(0, 0);
            this.PNL_TOP.Name = "PNL_TOP";
            this.PNL_TOP.Size = new System.Drawing.Size(954, 50);
            this.PNL_TOP.TabIndex = 0;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Image = global::UI.Properties.Resources.set_back;
            this.btnExit.Location = new System.Drawing.Point(30, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(65, 34);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = " 返回";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExit.Click += new System.EventHandler(this.btnGoback_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(110, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(300, 34);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "修改密码";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_user
            // 
            this.lbl_user.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_user.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_user.Location = new System.Drawing.Point(40, 76);
            this.lbl_user.Name = "lbl_user";
            this.lbl_user.Size = new System.Drawing.Size(500, 36);
            this.lbl_user.TabIndex = 3;
            this.lbl_user.Text = "";
            this.lbl_user.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_old
            // 
            this.lbl_old.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_old.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_old.Location = new System.Drawing.Point(40, 126);
            this.lbl_old.Name = "lbl_old";
            this.lbl_old.Size = new System.Drawing.Size(120, 44);
            this.lbl_old.TabIndex = 4;
            this.lbl_old.Text = "原密码";
            this.lbl_old.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xp_old
            // 
            this.xp_old._BackColor = System.Drawing.Color.White;
            this.xp_old._Border = 1;
            this.xp_old._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xp_old._Radius = 8;
            this.xp_old.BackColor = System.Drawing.Color.Transparent;
            this.xp_old.Controls.Add(this.txt_old);
            this.xp_old.Location = new System.Drawing.Point(170, 126);
            this.xp_old.Name = "xp_old";
            this.xp_old.Size = new System.Drawing.Size(320, 44);
            this.xp_old.TabIndex = 5;
            // 
            // txt_old
            // 
            this.txt_old.BackColor = System.Drawing.Color.White;
            this.txt_old.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_old.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_old.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_old.Location = new System.Drawing.Point(12, 10);
            this.txt_old.Name = "txt_old";
            this.txt_old.Size = new System.Drawing.Size(296, 24);
            this.txt_old.TabIndex = 0;
            this.txt_old.PasswordChar = '*';
            // 
            // lbl_new
            // 
            this.lbl_new.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_new.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_new.Location = new System.Drawing.Point(40, 186);
            this.lbl_new.Name = "lbl_new";
            this.lbl_new.Size = new System.Drawing.Size(120, 44);
            this.lbl_new.TabIndex = 6;
            this.lbl_new.Text = "新密码";
            this.lbl_new.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xp_new
            // 
            this.xp_new._BackColor = System.Drawing.Color.White;
            this.xp_new._Border = 1;
            this.xp_new._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xp_new._Radius = 8;
            this.xp_new.BackColor = System.Drawing.Color.Transparent;
            this.xp_new.Controls.Add(this.txt_new);
            this.xp_new.Location = new System.Drawing.Point(170, 186);
            this.xp_new.Name = "xp_new";
            this.xp_new.Size = new System.Drawing.Size(320, 44);
            this.xp_new.TabIndex = 7;
            // 
            // txt_new
            // 
            this.txt_new.BackColor = System.Drawing.Color.White;
            this.txt_new.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_new.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_new.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_new.Location = new System.Drawing.Point(12, 10);
            this.txt_new.Name = "txt_new";
            this.txt_new.Size = new System.Drawing.Size(296, 24);
            this.txt_new.TabIndex = 0;
            this.txt_new.PasswordChar = '*';
            // 
            // lbl_new2
            // 
            this.lbl_new2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_new2.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_new2.Location = new System.Drawing.Point(40, 246);
            this.lbl_new2.Name = "lbl_new2";
            this.lbl_new2.Size = new System.Drawing.Size(120, 44);
            this.lbl_new2.TabIndex = 8;
            this.lbl_new2.Text = "确认新密码";
            this.lbl_new2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xp_new2
            // 
            this.xp_new2._BackColor = System.Drawing.Color.White;
            this.xp_new2._Border = 1;
            this.xp_new2._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xp_new2._Radius = 8;
            this.xp_new2.BackColor = System.Drawing.Color.Transparent;
            this.xp_new2.Controls.Add(this.txt_new2);
            this.xp_new2.Location = new System.Drawing.Point(170, 246);
            this.xp_new2.Name = "xp_new2";
            this.xp_new2.Size = new System.Drawing.Size(320, 44);
            this.xp_new2.TabIndex = 9;
            // 
            // txt_new2
            // 
            this.txt_new2.BackColor = System.Drawing.Color.White;
            this.txt_new2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_new2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_new2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_new2.Location = new System.Drawing.Point(12, 10);
            this.txt_new2.Name = "txt_new2";
            this.txt_new2.Size = new System.Drawing.Size(296, 24);
            this.txt_new2.TabIndex = 0;
            this.txt_new2.PasswordChar = '*';
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 8;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(170, 316);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(320, 52);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "确 定";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmSettingPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.xp_new2);
            this.Controls.Add(this.lbl_new2);
            this.Controls.Add(this.xp_new);
            this.Controls.Add(this.lbl_new);
            this.Controls.Add(this.xp_old);
            this.Controls.Add(this.lbl_old);
            this.Controls.Add(this.lbl_user);
            this.Controls.Add(this.PNL_TOP);
            this.Name = "FrmSettingPassword";
            this.Text = "修改密码";
            this.PNL_TOP.ResumeLayout(false);
            this.PNL_TOP.PerformLayout();
            this.xp_old.ResumeLayout(false);
            this.xp_old.PerformLayout();
            this.xp_new.ResumeLayout(false);
            this.xp_new.PerformLayout();
            this.xp_new2.ResumeLayout(false);
            this.xp_new2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel PNL_TOP;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lbl_user;
        private System.Windows.Forms.Label lbl_old;
        private Utility.XPanel xp_old;
        private System.Windows.Forms.TextBox txt_old;
        private System.Windows.Forms.Label lbl_new;
        private Utility.XPanel xp_new;
        private System.Windows.Forms.TextBox txt_new;
        private System.Windows.Forms.Label lbl_new2;
        private Utility.XPanel xp_new2;
        private System.Windows.Forms.TextBox txt_new2;
        private Utility.XLabel btnSave;
    }
}
