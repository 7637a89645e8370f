namespace UI
{
    partial class FrmNotification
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNotification));
            this.body = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.fpanel_gonggao = new System.Windows.Forms.FlowLayoutPanel();
            this.fpanel_xiaoxi = new System.Windows.Forms.FlowLayoutPanel();
            this.tabback = new System.Windows.Forms.Panel();
            this.btn_item_gonggao = new System.Windows.Forms.Label();
            this.btn_item_xiaoxi = new System.Windows.Forms.Label();
            this.header = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.footer = new System.Windows.Forms.Panel();
            this.btnyidu = new Utility.XLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.body.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabback.SuspendLayout();
            this.header.SuspendLayout();
            this.footer.SuspendLayout();
            this.SuspendLayout();
            // 
            // body
            // 
            this.body.Controls.Add(this.panel1);
            this.body.Controls.Add(this.tabback);
            this.body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.body.Location = new System.Drawing.Point(0, 59);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(954, 605);
            this.body.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.panel1.Controls.Add(this.fpanel_gonggao);
            this.panel1.Controls.Add(this.fpanel_xiaoxi);
            this.panel1.Location = new System.Drawing.Point(131, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(803, 565);
            this.panel1.TabIndex = 5;
            // 
            // fpanel_gonggao
            // 
            this.fpanel_gonggao.BackColor = System.Drawing.Color.White;
            this.fpanel_gonggao.Location = new System.Drawing.Point(1, 1);
            this.fpanel_gonggao.Name = "fpanel_gonggao";
            this.fpanel_gonggao.Size = new System.Drawing.Size(801, 563);
            this.fpanel_gonggao.TabIndex = 1;
            // 
            // fpanel_xiaoxi
            // 
            this.fpanel_xiaoxi.BackColor = System.Drawing.Color.White;
            this.fpanel_xiaoxi.Location = new System.Drawing.Point(1, 1);
            this.fpanel_xiaoxi.Name = "fpanel_xiaoxi";
            this.fpanel_xiaoxi.Size = new System.Drawing.Size(801, 563);
            this.fpanel_xiaoxi.TabIndex = 0;
            // 
            // tabback
            // 
            this.tabback.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.tabback.Controls.Add(this.btn_item_gonggao);
            this.tabback.Controls.Add(this.btn_item_xiaoxi);
            this.tabback.Location = new System.Drawing.Point(30, 20);
            this.tabback.Name = "tabback";
            this.tabback.Size = new System.Drawing.Size(101, 87);
            this.tabback.TabIndex = 4;
            // 
            // btn_item_gonggao
            // 
            this.btn_item_gonggao.BackColor = System.Drawing.Color.White;
            this.btn_item_gonggao.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_item_gonggao.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.btn_item_gonggao.Location = new System.Drawing.Point(1, 44);
            this.btn_item_gonggao.Name = "btn_item_gonggao";
            this.btn_item_gonggao.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btn_item_gonggao.Size = new System.Drawing.Size(100, 42);
            this.btn_item_gonggao.TabIndex = 1;
            this.btn_item_gonggao.Tag = "api";
            this.btn_item_gonggao.Text = "公告";
            this.btn_item_gonggao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_item_gonggao.Click += new System.EventHandler(this.Tab_Click);
            // 
            // btn_item_xiaoxi
            // 
            this.btn_item_xiaoxi.BackColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.btn_item_xiaoxi.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_item_xiaoxi.ForeColor = System.Drawing.Color.White;
            this.btn_item_xiaoxi.Location = new System.Drawing.Point(1, 1);
            this.btn_item_xiaoxi.Name = "btn_item_xiaoxi";
            this.btn_item_xiaoxi.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btn_item_xiaoxi.Size = new System.Drawing.Size(100, 42);
            this.btn_item_xiaoxi.TabIndex = 0;
            this.btn_item_xiaoxi.Tag = "sys";
            this.btn_item_xiaoxi.Text = "消息通知";
            this.btn_item_xiaoxi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_item_xiaoxi.Click += new System.EventHandler(this.Tab_Click);
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.header.Controls.Add(this.btnClose);
            this.header.Controls.Add(this.lblTitle);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(954, 59);
            this.header.TabIndex = 7;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(894, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 60);
            this.btnClose.TabIndex = 8;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(954, 59);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "消息公告";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.Color.White;
            this.footer.Controls.Add(this.btnyidu);
            this.footer.Controls.Add(this.label4);
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 664);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(954, 59);
            this.footer.TabIndex = 8;
            // 
            // btnyidu
            // 
            this.btnyidu._BackColor = System.Drawing.Color.White;
            this.btnyidu._Border = 1;
            this.btnyidu._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnyidu._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnyidu._Radius = 8;
            this.btnyidu.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnyidu.Location = new System.Drawing.Point(826, 10);
            this.btnyidu.Name = "btnyidu";
            this.btnyidu.Size = new System.Drawing.Size(116, 40);
            this.btnyidu.TabIndex = 2;
            this.btnyidu.Text = "全部已读";
            this.btnyidu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnyidu.Click += new System.EventHandler(this.btnyidu_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(954, 1);
            this.label4.TabIndex = 1;
            // 
            // FrmNotification
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.body);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.header);
            this.Name = "FrmNotification";
            this.Text = "公告";
            this.Load += new System.EventHandler(this.FrmNotification_Load);
            this.body.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabback.ResumeLayout(false);
            this.header.ResumeLayout(false);
            this.footer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel body;
        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel footer;
        private System.Windows.Forms.Label label4;
        private Utility.XLabel btnyidu;
        private System.Windows.Forms.Panel tabback;
        private System.Windows.Forms.Label btn_item_xiaoxi;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label btn_item_gonggao;
        private System.Windows.Forms.Label btnClose;
        private System.Windows.Forms.FlowLayoutPanel fpanel_gonggao;
        private System.Windows.Forms.FlowLayoutPanel fpanel_xiaoxi;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
