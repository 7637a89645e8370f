namespace UI
{
    partial class FrmSettingAbout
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
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lbl_product = new System.Windows.Forms.Label();
            this.lbl_version = new System.Windows.Forms.Label();
            this.lbl_shop = new System.Windows.Forms.Label();
            this.lbl_user = new System.Windows.Forms.Label();
            this.PNL_TOP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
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
            this.lblTitle.Text = "关于我们";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picLogo
            // 
            this.picLogo.Image = global::UI.Properties.Resources.icon_about_logo;
            this.picLogo.Location = new System.Drawing.Point(40, 80);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(120, 120);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 3;
            this.picLogo.TabStop = false;
            // 
            // lbl_product
            // 
            this.lbl_product.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_product.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_product.Location = new System.Drawing.Point(190, 80);
            this.lbl_product.Name = "lbl_product";
            this.lbl_product.Size = new System.Drawing.Size(600, 36);
            this.lbl_product.TabIndex = 4;
            this.lbl_product.Text = "";
            this.lbl_product.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_version
            // 
            this.lbl_version.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_version.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_version.Location = new System.Drawing.Point(190, 126);
            this.lbl_version.Name = "lbl_version";
            this.lbl_version.Size = new System.Drawing.Size(600, 32);
            this.lbl_version.TabIndex = 5;
            this.lbl_version.Text = "";
            this.lbl_version.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_shop
            // 
            this.lbl_shop.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_shop.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_shop.Location = new System.Drawing.Point(190, 166);
            this.lbl_shop.Name = "lbl_shop";
            this.lbl_shop.Size = new System.Drawing.Size(600, 32);
            this.lbl_shop.TabIndex = 6;
            this.lbl_shop.Text = "";
            this.lbl_shop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_user
            // 
            this.lbl_user.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_user.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_user.Location = new System.Drawing.Point(190, 206);
            this.lbl_user.Name = "lbl_user";
            this.lbl_user.Size = new System.Drawing.Size(600, 32);
            this.lbl_user.TabIndex = 7;
            this.lbl_user.Text = "";
            this.lbl_user.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmSettingAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.lbl_user);
            this.Controls.Add(this.lbl_shop);
            this.Controls.Add(this.lbl_version);
            this.Controls.Add(this.lbl_product);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.PNL_TOP);
            this.Name = "FrmSettingAbout";
            this.Text = "关于我们";
            this.Load += new System.EventHandler(this.FrmSettingAbout_Load);
            this.PNL_TOP.ResumeLayout(false);
            this.PNL_TOP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel PNL_TOP;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lbl_product;
        private System.Windows.Forms.Label lbl_version;
        private System.Windows.Forms.Label lbl_shop;
        private System.Windows.Forms.Label lbl_user;
    }
}
