namespace UI
{
    partial class FrmPreferential
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1.Text = "整单优惠";
            this.lblYs = this.AddInfoLabel("lblYs", 74, 4);
            this.lblMax = this.AddInfoLabel("lblMax", 106, 5);
            this.lblTip.Text = "请输入优惠金额";
            // 
            // FrmPreferential
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FrmPreferential";
            this.Text = "整单优惠";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblYs;
        private System.Windows.Forms.Label lblMax;
    }
}
