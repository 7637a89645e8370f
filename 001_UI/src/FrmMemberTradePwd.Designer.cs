namespace UI
{
    partial class FrmMemberTradePwd
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1.Text = "会员支付密码";
            this.lblMember = this.AddInfoLabel("lblMember", 74, 4);
            // 只有一行说明：提示、输入框、键盘和确定按钮上移一行
            this.lblTip.Location = new System.Drawing.Point(73, 106);
            this.lblTip.Text = "请输入会员支付密码";
            this.lblTip.TabIndex = 5;
            this.xPanel1.Location = new System.Drawing.Point(73, 134);
            this.xPanel1.TabIndex = 6;
            this.txtValue.PasswordChar = '*';
            this.txtValue.TabIndex = 7;
            this.keyboardNumeric1.Location = new System.Drawing.Point(68, 198);
            this.keyboardNumeric1.TabIndex = 8;
            this.btnConfirm.Location = new System.Drawing.Point(74, 502);
            this.btnConfirm.TabIndex = 9;
            // 
            // FrmMemberTradePwd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 574);
            this.Name = "FrmMemberTradePwd";
            this.Text = "会员支付密码";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblMember;
    }
}
