namespace Utility
{
    partial class MessagesOpenMange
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessagesOpenMange));
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panel_Pay = new XPanel();
            this.lbl_Pay = new System.Windows.Forms.Label();
            this.image_Pay = new System.Windows.Forms.Panel();
            this.panel_Fail = new XPanel();
            this.lbl_Fail = new System.Windows.Forms.Label();
            this.image_Fail = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_Pay.SuspendLayout();
            this.panel_Fail.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Pay
            // 
            this.panel_Pay._BackColor = System.Drawing.Color.FromArgb(241, 171, 66);
            this.panel_Pay._Border = 0;
            this.panel_Pay._BorderColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.panel_Pay._Radius = 8;
            this.panel_Pay.Controls.Add(this.lbl_Pay);
            this.panel_Pay.Controls.Add(this.image_Pay);
            this.panel_Pay.Location = new System.Drawing.Point(312, 98);
            this.panel_Pay.Name = "panel_Pay";
            this.panel_Pay.Size = new System.Drawing.Size(228, 80);
            this.panel_Pay.TabIndex = 5;
            // 
            // lbl_Pay
            // 
            this.lbl_Pay.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Pay.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Pay.ForeColor = System.Drawing.Color.White;
            this.lbl_Pay.Location = new System.Drawing.Point(97, 0);
            this.lbl_Pay.Name = "lbl_Pay";
            this.lbl_Pay.Size = new System.Drawing.Size(128, 80);
            this.lbl_Pay.TabIndex = 2;
            this.lbl_Pay.Text = "后台管理平台";
            this.lbl_Pay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // image_Pay
            // 
            this.image_Pay.BackColor = System.Drawing.Color.Transparent;
            this.image_Pay.BackgroundImage = global::Utility.Properties.Resources.icon_erp;
            this.image_Pay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.image_Pay.Location = new System.Drawing.Point(25, 20);
            this.image_Pay.Name = "image_Pay";
            this.image_Pay.Size = new System.Drawing.Size(40, 40);
            this.image_Pay.TabIndex = 1;
            // 
            // panel_Fail
            // 
            this.panel_Fail._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.panel_Fail._Border = 0;
            this.panel_Fail._BorderColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.panel_Fail._Radius = 8;
            this.panel_Fail.Controls.Add(this.lbl_Fail);
            this.panel_Fail.Controls.Add(this.image_Fail);
            this.panel_Fail.Location = new System.Drawing.Point(33, 98);
            this.panel_Fail.Name = "panel_Fail";
            this.panel_Fail.Size = new System.Drawing.Size(228, 80);
            this.panel_Fail.TabIndex = 5;
            // 
            // lbl_Fail
            // 
            this.lbl_Fail.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Fail.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Fail.ForeColor = System.Drawing.Color.White;
            this.lbl_Fail.Location = new System.Drawing.Point(86, 0);
            this.lbl_Fail.Name = "lbl_Fail";
            this.lbl_Fail.Size = new System.Drawing.Size(139, 80);
            this.lbl_Fail.TabIndex = 2;
            this.lbl_Fail.Text = "网页版后台";
            this.lbl_Fail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // image_Fail
            // 
            this.image_Fail.BackColor = System.Drawing.Color.Transparent;
            this.image_Fail.BackgroundImage = global::Utility.Properties.Resources.icon_web;
            this.image_Fail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.image_Fail.Location = new System.Drawing.Point(25, 20);
            this.image_Fail.Name = "image_Fail";
            this.image_Fail.Size = new System.Drawing.Size(40, 40);
            this.image_Fail.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(574, 54);
            this.panel1.TabIndex = 6;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnExit.Image = global::Utility.Properties.Resources.exit_l;
            this.btnExit.Location = new System.Drawing.Point(512, 4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 46);
            this.btnExit.TabIndex = 10;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 40);
            this.label1.TabIndex = 3;
            this.label1.Text = "请选择";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MessagesOpenMange
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(574, 254);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel_Fail);
            this.Controls.Add(this.panel_Pay);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "MessagesOpenMange";
            this.panel_Pay.ResumeLayout(false);
            this.panel_Fail.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private XPanel panel_Pay;
        private System.Windows.Forms.Label lbl_Pay;
        private System.Windows.Forms.Panel image_Pay;
        private XPanel panel_Fail;
        private System.Windows.Forms.Label lbl_Fail;
        private System.Windows.Forms.Panel image_Fail;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label btnExit;
    }
}
