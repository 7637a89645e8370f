namespace JalriMex.ERP.UI
{
    partial class ComboBoxEx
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
            this.lblText = new System.Windows.Forms.Label();
            this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDown = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoEllipsis = true;
            this.lblText.BackColor = System.Drawing.Color.White;
            this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblText.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText.Location = new System.Drawing.Point(1, 1);
            this.lblText.Name = "lblText";
            this.lblText.Padding = new System.Windows.Forms.Padding(6, 4, 0, 4);
            this.lblText.Size = new System.Drawing.Size(148, 34);
            this.lblText.TabIndex = 0;
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblText.Click += new System.EventHandler(this.LblDown_Click);
            // 
            // cms
            // 
            this.cms.AllowMerge = false;
            this.cms.AutoSize = false;
            this.cms.BackColor = System.Drawing.Color.White;
            this.cms.DropShadowEnabled = false;
            this.cms.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cms.ImageScalingSize = new System.Drawing.Size(0, 0);
            this.cms.Name = "contextMenuStrip1";
            this.cms.ShowImageMargin = false;
            this.cms.ShowItemToolTips = false;
            this.cms.Size = new System.Drawing.Size(142, 200);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(0, 3, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(80, 36);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.Controls.Add(this.lblText);
            this.panel1.Controls.Add(this.lblDown);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(80, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(180, 36);
            this.panel1.TabIndex = 1;
            // 
            // lblDown
            // 
            this.lblDown.BackColor = System.Drawing.Color.White;
            this.lblDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblDown.Image = global::JalriMex.ERP.Properties.Resources.btnDown1;
            this.lblDown.Location = new System.Drawing.Point(149, 1);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new System.Drawing.Size(30, 34);
            this.lblDown.TabIndex = 0;
            this.lblDown.Click += new System.EventHandler(this.LblDown_Click);
            // 
            // ComboBoxEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.Name = "ComboBoxEx";
            this.Size = new System.Drawing.Size(260, 36);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ContextMenuStrip cms;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label lblDown;
        public System.Windows.Forms.Label lblText;
    }
}
