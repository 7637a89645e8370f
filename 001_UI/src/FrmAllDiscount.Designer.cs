namespace UI
{
    partial class FrmAllDiscount
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1.Text = "整单打折";
            this.lblOld = this.AddInfoLabel("lblOld", 74, 4);
            this.lblMax = this.AddInfoLabel("lblMax", 106, 5);
            this.lblTip.Text = "请输入折扣(0.01-1.00)";
            // 
            // FrmAllDiscount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FrmAllDiscount";
            this.Text = "整单打折";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblOld;
        private System.Windows.Forms.Label lblMax;
    }
}
