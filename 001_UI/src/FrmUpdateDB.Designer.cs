namespace UI
{
    partial class FrmUpdateDB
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
            this.LbLoading = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LbLoading
            // 
            this.LbLoading.BackColor = System.Drawing.Color.Transparent;
            this.LbLoading.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LbLoading.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LbLoading.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.LbLoading.Image = global::UI.Properties.Resources.init;
            this.LbLoading.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbLoading.Location = new System.Drawing.Point(53, 45);
            this.LbLoading.Margin = new System.Windows.Forms.Padding(0);
            this.LbLoading.Name = "LbLoading";
            this.LbLoading.Size = new System.Drawing.Size(299, 91);
            this.LbLoading.TabIndex = 0;
            this.LbLoading.Text = "           正在升级数据库，请稍等...";
            this.LbLoading.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmUpdateDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::UI.Properties.Resources.radius_bg;
            this.ClientSize = new System.Drawing.Size(400, 180);
            this.Controls.Add(this.LbLoading);
            this.Name = "FrmUpdateDB";
            this.Text = "数据库升级";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmUpdateDB_FormClosing);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label LbLoading;
    }
}
