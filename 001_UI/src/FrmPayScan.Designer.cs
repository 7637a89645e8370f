namespace UI
{
    partial class FrmPayScan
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
            this.codebox = new System.Windows.Forms.TextBox();
            this.lblLine = new System.Windows.Forms.Panel();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.Prompt = new System.Windows.Forms.Panel();
            this.lbl_paying = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Prompt.SuspendLayout();
            this.SuspendLayout();
            // 
            // codebox
            // 
            this.codebox.Location = new System.Drawing.Point(0, 0);
            this.codebox.Name = "codebox";
            this.codebox.Size = new System.Drawing.Size(0, 21);
            this.codebox.TabIndex = 0;
            // 
            // lblLine
            // 
            this.lblLine.BackColor = System.Drawing.Color.Transparent;
            this.lblLine.BackgroundImage = global::UI.Properties.Resources.line_horizontal;
            this.lblLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLine.Location = new System.Drawing.Point(50, 334);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(660, 18);
            this.lblLine.TabIndex = 4;
            // 
            // lblAmount
            // 
            this.lblAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAmount.Font = new System.Drawing.Font("微软雅黑", 72F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAmount.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblAmount.Location = new System.Drawing.Point(50, 210);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(660, 124);
            this.lblAmount.TabIndex = 3;
            this.lblAmount.Text = "¥ 0.00";
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCount
            // 
            this.lblCount.BackColor = System.Drawing.Color.Transparent;
            this.lblCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCount.Font = new System.Drawing.Font("微软雅黑", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCount.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCount.Location = new System.Drawing.Point(50, 130);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(660, 80);
            this.lblCount.TabIndex = 2;
            this.lblCount.Text = "(共0件)";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Image = global::UI.Properties.Resources.close1;
            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTitle.Location = new System.Drawing.Point(50, 50);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(660, 80);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Click += new System.EventHandler(this.Close_Click);
            // 
            // Prompt
            // 
            this.Prompt.BackgroundImage = global::UI.Properties.Resources.pay_wx_tip;
            this.Prompt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Prompt.Controls.Add(this.label1);
            this.Prompt.Location = new System.Drawing.Point(50, 352);
            this.Prompt.Name = "Prompt";
            this.Prompt.Size = new System.Drawing.Size(660, 548);
            this.Prompt.TabIndex = 6;
            // 
            // lbl_paying
            // 
            this.lbl_paying.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_paying.Image = global::UI.Properties.Resources.paying;
            this.lbl_paying.Location = new System.Drawing.Point(50, 352);
            this.lbl_paying.Name = "lbl_paying";
            this.lbl_paying.Size = new System.Drawing.Size(660, 548);
            this.lbl_paying.TabIndex = 0;
            this.lbl_paying.Visible = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(660, 80);
            this.label1.TabIndex = 3;
            this.label1.Text = "请扫描付款码";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmPayScan
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(760, 950);
            this.Controls.Add(this.lbl_paying);
            this.Controls.Add(this.Prompt);
            this.Controls.Add(this.codebox);
            this.Controls.Add(this.lblLine);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmPayScan";
            this.Padding = new System.Windows.Forms.Padding(50);
            this.Tag = "20";
            this.Text = "扫码支付页";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPayScan_FormClosing);
            this.Prompt.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel lblLine;
        private System.Windows.Forms.TextBox codebox;
        private System.Windows.Forms.Panel Prompt;
        private System.Windows.Forms.Label lbl_paying;
        private System.Windows.Forms.Label label1;
    }
}
