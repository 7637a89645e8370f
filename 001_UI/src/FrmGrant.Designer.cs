namespace UI
{
    partial class FrmGrant
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1.Text = "权限授权";
            this.lblTip.Text = "请输入有此权限的账号和密码";
            this.btnConfirm.Text = "授 权";
            // 
            // FrmGrant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FrmGrant";
            this.Text = "权限授权";
            this.ResumeLayout(false);

        }
    }
}
