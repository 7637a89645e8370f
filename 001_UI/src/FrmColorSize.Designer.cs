namespace UI
{
    partial class FrmColorSize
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
            this.lblTitle = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblMc = new System.Windows.Forms.Label();
            this.flpItems = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblTitle.Controls.Add(this.label1);
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(580, 60);
            this.lblTitle.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "选择颜色尺码";
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(520, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 2;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label5.Location = new System.Drawing.Point(0, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(580, 1);
            this.label5.TabIndex = 3;
            // 
            // lblMc
            // 
            this.lblMc.BackColor = System.Drawing.Color.Transparent;
            this.lblMc.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMc.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblMc.Location = new System.Drawing.Point(20, 70);
            this.lblMc.Name = "lblMc";
            this.lblMc.Size = new System.Drawing.Size(540, 30);
            this.lblMc.TabIndex = 4;
            this.lblMc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flpItems
            // 
            this.flpItems.AutoScroll = true;
            this.flpItems.Location = new System.Drawing.Point(12, 104);
            this.flpItems.Name = "flpItems";
            this.flpItems.Size = new System.Drawing.Size(556, 330);
            this.flpItems.TabIndex = 5;
            // 
            // FrmColorSize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(580, 450);
            this.Controls.Add(this.flpItems);
            this.Controls.Add(this.lblMc);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmColorSize";
            this.Text = "选择颜色尺码";
            this.Load += new System.EventHandler(this.FrmColorSize_Load);
            this.lblTitle.ResumeLayout(false);
            this.lblTitle.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel lblTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblMc;
        private System.Windows.Forms.FlowLayoutPanel flpItems;
    }
}
