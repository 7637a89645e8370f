namespace UI
{
    partial class FrmRegister
    {
        private void InitializeComponent()
        {
            this.btnRegister = this.btnConfirm;
            this.lblmac = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.label1.Text = "门店注册";
            this.lblTip.Text = "请输入后台账号和密码";
            // 
            // btnRegister
            // 
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Text = "注 册";
            // 
            // lblmac
            // 
            this.lblmac.AccessibleName = "nolang";
            this.lblmac.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblmac.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblmac.Location = new System.Drawing.Point(60, 350);
            this.lblmac.Name = "lblmac";
            this.lblmac.Size = new System.Drawing.Size(346, 24);
            this.lblmac.TabIndex = 6;
            this.lblmac.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 390);
            this.Controls.Add(this.lblmac);
            this.Name = "FrmRegister";
            this.ShowInTaskbar = true;
            this.Text = "门店注册";
            this.ResumeLayout(false);

        }

        private Utility.XLabel btnRegister;
        private System.Windows.Forms.Label lblmac;
    }
}
