namespace UI
{
    partial class FrmSelectLayout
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectLayout));
            this.lblAccount = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Label();
            this.xPanel2 = new Utility.XPanel();
            this.pic_cp = new System.Windows.Forms.PictureBox();
            this.panel_cp = new System.Windows.Forms.Panel();
            this.lbl_cq = new System.Windows.Forms.Label();
            this.xPanel3 = new Utility.XPanel();
            this.pic_jq = new System.Windows.Forms.PictureBox();
            this.panel_jp = new System.Windows.Forms.Panel();
            this.lbl_jp = new System.Windows.Forms.Label();
            this.xLabel3 = new Utility.XLabel();
            this.xLabel1 = new Utility.XLabel();
            this.xPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_cp)).BeginInit();
            this.xPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_jq)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAccount
            // 
            this.lblAccount.BackColor = System.Drawing.Color.White;
            this.lblAccount.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAccount.ForeColor = System.Drawing.Color.Black;
            this.lblAccount.Location = new System.Drawing.Point(8, 6);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(208, 40);
            this.lblAccount.TabIndex = 19;
            this.lblAccount.Text = "选择主页样式";
            this.lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Image = global::UI.Properties.Resources.reg_close;
            this.btnClose.Location = new System.Drawing.Point(571, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 50);
            this.btnClose.TabIndex = 0;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.Close_Click);
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 2;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.xPanel2._Radius = 15;
            this.xPanel2.Controls.Add(this.pic_cp);
            this.xPanel2.Controls.Add(this.panel_cp);
            this.xPanel2.Controls.Add(this.lbl_cq);
            this.xPanel2.Location = new System.Drawing.Point(21, 70);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(260, 230);
            this.xPanel2.TabIndex = 24;
            // 
            // pic_cp
            // 
            this.pic_cp.BackColor = System.Drawing.Color.Transparent;
            this.pic_cp.BackgroundImage = global::UI.Properties.Resources.select_true;
            this.pic_cp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pic_cp.Location = new System.Drawing.Point(217, 184);
            this.pic_cp.Name = "pic_cp";
            this.pic_cp.Size = new System.Drawing.Size(33, 34);
            this.pic_cp.TabIndex = 11;
            this.pic_cp.TabStop = false;
            this.pic_cp.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel_cp
            // 
            this.panel_cp.BackgroundImage = global::UI.Properties.Resources.layoutLs;
            this.panel_cp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_cp.Location = new System.Drawing.Point(5, 5);
            this.panel_cp.Name = "panel_cp";
            this.panel_cp.Size = new System.Drawing.Size(250, 170);
            this.panel_cp.TabIndex = 10;
            this.panel_cp.Click += new System.EventHandler(this.label1_Click);
            // 
            // lbl_cq
            // 
            this.lbl_cq.BackColor = System.Drawing.Color.White;
            this.lbl_cq.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_cq.ForeColor = System.Drawing.Color.Black;
            this.lbl_cq.Location = new System.Drawing.Point(4, 175);
            this.lbl_cq.Name = "lbl_cq";
            this.lbl_cq.Size = new System.Drawing.Size(251, 50);
            this.lbl_cq.TabIndex = 27;
            this.lbl_cq.Text = "触屏版";
            this.lbl_cq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_cq.Click += new System.EventHandler(this.label1_Click);
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 2;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.xPanel3._Radius = 15;
            this.xPanel3.Controls.Add(this.pic_jq);
            this.xPanel3.Controls.Add(this.panel_jp);
            this.xPanel3.Controls.Add(this.lbl_jp);
            this.xPanel3.Location = new System.Drawing.Point(340, 70);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(260, 230);
            this.xPanel3.TabIndex = 25;
            // 
            // pic_jq
            // 
            this.pic_jq.BackColor = System.Drawing.Color.Transparent;
            this.pic_jq.BackgroundImage = global::UI.Properties.Resources.select_true;
            this.pic_jq.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pic_jq.Location = new System.Drawing.Point(220, 184);
            this.pic_jq.Name = "pic_jq";
            this.pic_jq.Size = new System.Drawing.Size(33, 34);
            this.pic_jq.TabIndex = 12;
            this.pic_jq.TabStop = false;
            this.pic_jq.Visible = false;
            this.pic_jq.Click += new System.EventHandler(this.label2_Click);
            // 
            // panel_jp
            // 
            this.panel_jp.BackgroundImage = global::UI.Properties.Resources.layoutLsTable;
            this.panel_jp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_jp.Location = new System.Drawing.Point(5, 5);
            this.panel_jp.Name = "panel_jp";
            this.panel_jp.Size = new System.Drawing.Size(250, 170);
            this.panel_jp.TabIndex = 11;
            this.panel_jp.Click += new System.EventHandler(this.label2_Click);
            // 
            // lbl_jp
            // 
            this.lbl_jp.BackColor = System.Drawing.Color.White;
            this.lbl_jp.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_jp.ForeColor = System.Drawing.Color.Black;
            this.lbl_jp.Location = new System.Drawing.Point(4, 172);
            this.lbl_jp.Name = "lbl_jp";
            this.lbl_jp.Size = new System.Drawing.Size(251, 53);
            this.lbl_jp.TabIndex = 28;
            this.lbl_jp.Text = "键盘版";
            this.lbl_jp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_jp.Click += new System.EventHandler(this.label2_Click);
            // 
            // xLabel3
            // 
            this.xLabel3._BackColor = System.Drawing.Color.Transparent;
            this.xLabel3._Border = 1;
            this.xLabel3._BorderColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.xLabel3._ForeColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.xLabel3._Radius = 8;
            this.xLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.xLabel3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel3.Location = new System.Drawing.Point(413, 317);
            this.xLabel3.Name = "xLabel3";
            this.xLabel3.Size = new System.Drawing.Size(180, 50);
            this.xLabel3.TabIndex = 27;
            this.xLabel3.Text = "退出系统";
            this.xLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel3.Click += new System.EventHandler(this.xLabel3_Click);
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.xLabel1._Border = 0;
            this.xLabel1._BorderColor = System.Drawing.Color.White;
            this.xLabel1._ForeColor = System.Drawing.Color.White;
            this.xLabel1._Radius = 8;
            this.xLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.Location = new System.Drawing.Point(218, 317);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(180, 50);
            this.xLabel1.TabIndex = 26;
            this.xLabel1.Text = "进入系统";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new System.EventHandler(this.xLabel1_Click);
            // 
            // FrmSelectLayout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(624, 380);
            this.Controls.Add(this.xLabel3);
            this.Controls.Add(this.xLabel1);
            this.Controls.Add(this.xPanel2);
            this.Controls.Add(this.xPanel3);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.btnClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSelectLayout";
            this.ShowInTaskbar = true;
            this.Text = "超赢云POS";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSelectLayout_FormClosing);
            this.Load += new System.EventHandler(this.FrmSelectLayout_Load);
            this.xPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_cp)).EndInit();
            this.xPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_jq)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label btnClose;
        private System.Windows.Forms.Label lblAccount;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Panel panel_cp;
        private Utility.XPanel xPanel3;
        private System.Windows.Forms.Panel panel_jp;
        private System.Windows.Forms.PictureBox pic_cp;
        private System.Windows.Forms.Label lbl_cq;
        private System.Windows.Forms.PictureBox pic_jq;
        private System.Windows.Forms.Label lbl_jp;
        private Utility.XLabel xLabel3;
        private Utility.XLabel xLabel1;
    }
}
