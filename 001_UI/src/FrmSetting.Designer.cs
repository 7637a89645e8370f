namespace UI
{
    partial class FrmSetting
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
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.btnGoback = new System.Windows.Forms.Label();
            this.panel_back = new System.Windows.Forms.Panel();
            this.container.SuspendLayout();
            this.panel_back.SuspendLayout();
            this.SuspendLayout();
            // 
            // container
            // 
            this.container.BackColor = System.Drawing.Color.White;
            this.container.Controls.Add(this.panel_back);
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.Location = new System.Drawing.Point(0, 0);
            this.container.Name = "container";
            this.container.Padding = new System.Windows.Forms.Padding(20);
            this.container.Size = new System.Drawing.Size(954, 723);
            this.container.TabIndex = 0;
            // 
            // btnGoback
            // 
            this.btnGoback.BackColor = System.Drawing.Color.Transparent;
            this.btnGoback.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnGoback.ForeColor = System.Drawing.Color.White;
            this.btnGoback.Image = global::UI.Properties.Resources.set_back;
            this.btnGoback.Location = new System.Drawing.Point(4, 2);
            this.btnGoback.Name = "btnGoback";
            this.btnGoback.Size = new System.Drawing.Size(65, 34);
            this.btnGoback.TabIndex = 1;
            this.btnGoback.Text = " 返回";
            this.btnGoback.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGoback.Click += new System.EventHandler(this.btnGoback_Click);
            // 
            // panel_back
            // 
            this.panel_back.Controls.Add(this.btnGoback);
            this.panel_back.Location = new System.Drawing.Point(20, 20);
            this.panel_back.Margin = new System.Windows.Forms.Padding(0);
            this.panel_back.Name = "panel_back";
            this.panel_back.Size = new System.Drawing.Size(919, 39);
            this.panel_back.TabIndex = 2;
            this.panel_back.Visible = false;
            // 
            // FrmSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.container);
            this.Name = "FrmSetting";
            this.Text = "设置";
            this.Load += new System.EventHandler(this.FrmSetting_Load);
            this.container.ResumeLayout(false);
            this.panel_back.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel container;
        private System.Windows.Forms.Panel panel_back;
        private System.Windows.Forms.Label btnGoback;
    }
}
