namespace UI
{
    partial class FrmMemberDHQ
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.containerBack = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.bodyBack = new System.Windows.Forms.Panel();
            this.xPanel1 = new Utility.XPanel();
            this.lbl_jf = new System.Windows.Forms.Label();
            this.lbl_mc = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_phone = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelNoData = new System.Windows.Forms.Panel();
            this.lab = new System.Windows.Forms.Label();
            this.search = new Utility.XPanel();
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnQuickSearch = new System.Windows.Forms.Label();
            this.xPanel2 = new Utility.XPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bodyNext = new System.Windows.Forms.Label();
            this.bodyPrevious = new System.Windows.Forms.Label();
            this.bodys = new System.Windows.Forms.Panel();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.lblHead = new System.Windows.Forms.Label();
            this.containerBack.SuspendLayout();
            this.bodyBack.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.panelNoData.SuspendLayout();
            this.search.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.bodys.SuspendLayout();
            this.SuspendLayout();
            // 
            // containerBack
            // 
            this.containerBack.BackColor = System.Drawing.Color.Transparent;
            this.containerBack.Controls.Add(this.btnExit);
            this.containerBack.Controls.Add(this.bodyBack);
            this.containerBack.Controls.Add(this.lblHead);
            this.containerBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerBack.Location = new System.Drawing.Point(0, 0);
            this.containerBack.Name = "containerBack";
            this.containerBack.Size = new System.Drawing.Size(985, 628);
            this.containerBack.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.White;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(931, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(51, 51);
            this.btnExit.TabIndex = 10;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // bodyBack
            // 
            this.bodyBack.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyBack.BackColor = System.Drawing.Color.Transparent;
            this.bodyBack.Controls.Add(this.xPanel1);
            this.bodyBack.Controls.Add(this.panelNoData);
            this.bodyBack.Controls.Add(this.search);
            this.bodyBack.Controls.Add(this.xPanel2);
            this.bodyBack.Controls.Add(this.bodys);
            this.bodyBack.Location = new System.Drawing.Point(0, 54);
            this.bodyBack.Name = "bodyBack";
            this.bodyBack.Size = new System.Drawing.Size(985, 571);
            this.bodyBack.TabIndex = 1;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.FromArgb(243, 253, 251);
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel1._Radius = 8;
            this.xPanel1.Controls.Add(this.lbl_jf);
            this.xPanel1.Controls.Add(this.lbl_mc);
            this.xPanel1.Controls.Add(this.label5);
            this.xPanel1.Controls.Add(this.label3);
            this.xPanel1.Controls.Add(this.lbl_phone);
            this.xPanel1.Controls.Add(this.label1);
            this.xPanel1.Location = new System.Drawing.Point(272, 518);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(579, 38);
            this.xPanel1.TabIndex = 0;
            // 
            // lbl_jf
            // 
            this.lbl_jf.BackColor = System.Drawing.Color.Transparent;
            this.lbl_jf.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_jf.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lbl_jf.Location = new System.Drawing.Point(489, 3);
            this.lbl_jf.Name = "lbl_jf";
            this.lbl_jf.Size = new System.Drawing.Size(86, 34);
            this.lbl_jf.TabIndex = 8;
            this.lbl_jf.Text = "99999.00";
            this.lbl_jf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_mc
            // 
            this.lbl_mc.AccessibleName = "nolang";
            this.lbl_mc.BackColor = System.Drawing.Color.Transparent;
            this.lbl_mc.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_mc.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lbl_mc.Location = new System.Drawing.Point(296, 3);
            this.lbl_mc.Name = "lbl_mc";
            this.lbl_mc.Size = new System.Drawing.Size(144, 34);
            this.lbl_mc.TabIndex = 6;
            this.lbl_mc.Text = "姓名";
            this.lbl_mc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.Location = new System.Drawing.Point(448, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 34);
            this.label5.TabIndex = 5;
            this.label5.Text = "积分";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(253, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 34);
            this.label3.TabIndex = 3;
            this.label3.Text = "姓名";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_phone
            // 
            this.lbl_phone.AccessibleName = "nolang";
            this.lbl_phone.BackColor = System.Drawing.Color.Transparent;
            this.lbl_phone.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_phone.Location = new System.Drawing.Point(62, 3);
            this.lbl_phone.Name = "lbl_phone";
            this.lbl_phone.Size = new System.Drawing.Size(185, 34);
            this.lbl_phone.TabIndex = 1;
            this.lbl_phone.Text = "135";
            this.lbl_phone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Image = global::UI.Properties.Resources.icon_yyy;
            this.label1.Location = new System.Drawing.Point(4, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 34);
            this.label1.TabIndex = 0;
            // 
            // panelNoData
            // 
            this.panelNoData.BackgroundImage = global::UI.Properties.Resources.not_data;
            this.panelNoData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelNoData.Controls.Add(this.lab);
            this.panelNoData.Location = new System.Drawing.Point(383, 132);
            this.panelNoData.Name = "panelNoData";
            this.panelNoData.Size = new System.Drawing.Size(343, 219);
            this.panelNoData.TabIndex = 20;
            // 
            // lab
            // 
            this.lab.AutoSize = true;
            this.lab.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lab.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.lab.Location = new System.Drawing.Point(111, 183);
            this.lab.Name = "lab";
            this.lab.Size = new System.Drawing.Size(121, 20);
            this.lab.TabIndex = 0;
            this.lab.Text = "暂无积分兑换的券";
            // 
            // search
            // 
            this.search._BackColor = System.Drawing.Color.White;
            this.search._Border = 1;
            this.search._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.search._Radius = 10;
            this.search.Controls.Add(this.lblSearch);
            this.search.Controls.Add(this.txtSearch);
            this.search.Controls.Add(this.btnQuickSearch);
            this.search.Location = new System.Drawing.Point(19, 517);
            this.search.Name = "search";
            this.search.Size = new System.Drawing.Size(235, 38);
            this.search.TabIndex = 29;
            // 
            // lblSearch
            // 
            this.lblSearch.BackColor = System.Drawing.Color.Transparent;
            this.lblSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSearch.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblSearch.Location = new System.Drawing.Point(13, 4);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(177, 30);
            this.lblSearch.TabIndex = 3;
            this.lblSearch.Text = "券名称";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSearch.Click += new System.EventHandler(this.lblSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.Color.White;
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSearch.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtSearch.Location = new System.Drawing.Point(8, 8);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(182, 22);
            this.txtSearch.TabIndex = 2;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // btnQuickSearch
            // 
            this.btnQuickSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuickSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnQuickSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuickSearch.Image = global::UI.Properties.Resources.search;
            this.btnQuickSearch.Location = new System.Drawing.Point(196, 1);
            this.btnQuickSearch.Name = "btnQuickSearch";
            this.btnQuickSearch.Size = new System.Drawing.Size(36, 36);
            this.btnQuickSearch.TabIndex = 1;
            this.btnQuickSearch.Click += new System.EventHandler(this.btnQuickSearch_Click);
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.xPanel2._Radius = 8;
            this.xPanel2.BackgroundImage = global::UI.Properties.Resources.address;
            this.xPanel2.Controls.Add(this.panel2);
            this.xPanel2.Controls.Add(this.bodyNext);
            this.xPanel2.Controls.Add(this.bodyPrevious);
            this.xPanel2.Location = new System.Drawing.Point(880, 517);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(92, 40);
            this.xPanel2.TabIndex = 23;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.panel2.Location = new System.Drawing.Point(47, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 30);
            this.panel2.TabIndex = 10;
            // 
            // bodyNext
            // 
            this.bodyNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bodyNext.BackColor = System.Drawing.Color.White;
            this.bodyNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bodyNext.ForeColor = System.Drawing.Color.White;
            this.bodyNext.Image = global::UI.Properties.Resources.btn_green_down;
            this.bodyNext.Location = new System.Drawing.Point(47, 2);
            this.bodyNext.Name = "bodyNext";
            this.bodyNext.Size = new System.Drawing.Size(43, 36);
            this.bodyNext.TabIndex = 8;
            this.bodyNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bodyPrevious
            // 
            this.bodyPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bodyPrevious.BackColor = System.Drawing.Color.White;
            this.bodyPrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bodyPrevious.ForeColor = System.Drawing.Color.White;
            this.bodyPrevious.Image = global::UI.Properties.Resources.btn_green_up;
            this.bodyPrevious.Location = new System.Drawing.Point(1, 2);
            this.bodyPrevious.Name = "bodyPrevious";
            this.bodyPrevious.Size = new System.Drawing.Size(43, 36);
            this.bodyPrevious.TabIndex = 8;
            this.bodyPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bodys
            // 
            this.bodys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bodys.AutoScroll = true;
            this.bodys.BackColor = System.Drawing.Color.Transparent;
            this.bodys.Controls.Add(this.body);
            this.bodys.Location = new System.Drawing.Point(36, 13);
            this.bodys.Name = "bodys";
            this.bodys.Size = new System.Drawing.Size(910, 487);
            this.bodys.TabIndex = 0;
            // 
            // body
            // 
            this.body.AccessibleName = "";
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.body.BackColor = System.Drawing.Color.Transparent;
            this.body.Location = new System.Drawing.Point(3, 3);
            this.body.Margin = new System.Windows.Forms.Padding(0);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(906, 482);
            this.body.TabIndex = 11;
            // 
            // lblHead
            // 
            this.lblHead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHead.BackColor = System.Drawing.Color.White;
            this.lblHead.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHead.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblHead.Location = new System.Drawing.Point(0, 0);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(985, 51);
            this.lblHead.TabIndex = 1;
            this.lblHead.Text = "积分兑换券";
            this.lblHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmMemberDHQ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ClientSize = new System.Drawing.Size(985, 628);
            this.Controls.Add(this.containerBack);
            this.Name = "FrmMemberDHQ";
            this.Text = "积分兑换";
            this.Load += new System.EventHandler(this.FrmMemberDHQ_Load);
            this.containerBack.ResumeLayout(false);
            this.bodyBack.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.panelNoData.ResumeLayout(false);
            this.panelNoData.PerformLayout();
            this.search.ResumeLayout(false);
            this.search.PerformLayout();
            this.xPanel2.ResumeLayout(false);
            this.bodys.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel containerBack;
        private System.Windows.Forms.Label lblHead;
        private System.Windows.Forms.Panel bodyBack;
        private System.Windows.Forms.FlowLayoutPanel body;
        private System.Windows.Forms.Panel bodys;
        private System.Windows.Forms.Label btnExit;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label bodyNext;
        private System.Windows.Forms.Label bodyPrevious;
        private Utility.XPanel search;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label btnQuickSearch;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label lbl_jf;
        private System.Windows.Forms.Label lbl_mc;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_phone;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelNoData;
        private System.Windows.Forms.Label lab;
    }
}
