namespace UI
{
    partial class FrmJeCl
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1.Text = "存零";
            this.lblZl = this.AddInfoLabel("lblZl", 74, 4);
            this.lblMax = this.AddInfoLabel("lblMax", 106, 5);
            this.lblTip.Text = "请输入存零金额";
            // 
            // FrmJeCl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FrmJeCl";
            this.Text = "存零";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblZl;
        private System.Windows.Forms.Label lblMax;
    }
}
