namespace UI
{
    partial class FrmQuantity
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1.Text = "修改数量";
            this.lblMc = this.AddInfoLabel("lblMc", 74, 4);
            this.lblOld = this.AddInfoLabel("lblOld", 106, 5);
            this.lblTip.Text = "请输入数量";
            // 
            // FrmQuantity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FrmQuantity";
            this.Text = "修改数量";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblMc;
        private System.Windows.Forms.Label lblOld;
    }
}
