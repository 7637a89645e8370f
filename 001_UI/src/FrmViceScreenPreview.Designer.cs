namespace UI
{
    partial class FrmViceScreenPreview
    {
        private void InitializeComponent()
        {
            this.btnClose = new Utility.XLabel();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnClose._Border = 0;
            this.btnClose._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnClose._ForeColor = System.Drawing.Color.White;
            this.btnClose._Radius = 15;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.Location = new System.Drawing.Point(1226, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(130, 44);
            this.btnClose.TabIndex = 100;
            this.btnClose.Text = "关闭预览";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmViceScreenPreview
            // 
            this.Controls.Add(this.btnClose);
            this.KeyPreview = true;
            this.Name = "FrmViceScreenPreview";
            this.Text = "客显预览";
            this.Shown += new System.EventHandler(this.FrmViceScreenPreview_Shown);
            this.ResumeLayout(false);
        }

        private Utility.XLabel btnClose;
    }
}
