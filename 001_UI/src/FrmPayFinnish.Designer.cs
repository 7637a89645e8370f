namespace UI
{
    partial class FrmPayFinnish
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
            this.components = new System.ComponentModel.Container();
            this.lblImage = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblTips = new System.Windows.Forms.Label();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblImage
            // 
            this.lblImage.BackColor = System.Drawing.Color.Transparent;
            this.lblImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblImage.Image = global::UI.Properties.Resources.pay_finnish;
            this.lblImage.Location = new System.Drawing.Point(50, 50);
            this.lblImage.Name = "lblImage";
            this.lblImage.Size = new System.Drawing.Size(660, 200);
            this.lblImage.TabIndex = 0;
            this.lblImage.Click += new System.EventHandler(this.Close_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lblTitle.Location = new System.Drawing.Point(50, 250);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(660, 100);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "支付完成";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Click += new System.EventHandler(this.Close_Click);
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTips.Location = new System.Drawing.Point(50, 350);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(660, 80);
            this.lblTips.TabIndex = 2;
            this.lblTips.Text = "感谢您的光临，请带好您的商品";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTips.Click += new System.EventHandler(this.Close_Click);
            // 
            // lblSeconds
            // 
            this.lblSeconds.BackColor = System.Drawing.Color.Transparent;
            this.lblSeconds.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSeconds.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSeconds.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblSeconds.Location = new System.Drawing.Point(50, 430);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(660, 60);
            this.lblSeconds.TabIndex = 3;
            this.lblSeconds.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSeconds.Click += new System.EventHandler(this.Close_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmPayFinnish
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(760, 540);
            this.Controls.Add(this.lblSeconds);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblImage);
            this.Name = "FrmPayFinnish";
            this.Padding = new System.Windows.Forms.Padding(50);
            this.Text = "支付完成";
            this.Shown += new System.EventHandler(this.FrmPayFinnish_Shown);
            this.Click += new System.EventHandler(this.Close_Click);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblImage;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Label lblSeconds;
        private System.Windows.Forms.Timer timer1;
    }
}
