namespace UI
{
    partial class FrmHH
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
            this.panel3 = new System.Windows.Forms.Panel();
            this.head = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ck_IsCx = new System.Windows.Forms.CheckBox();
            this.lbl_total_yh = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl_total_je = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_total_sl = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.xPanel3 = new Utility.XPanel();
            this.btn_Order_Cancel = new System.Windows.Forms.Label();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel_1366 = new System.Windows.Forms.Panel();
            this.xPanel1 = new Utility.XPanel();
            this.btn_hy = new System.Windows.Forms.Label();
            this.xPanel2 = new Utility.XPanel();
            this.btn_yyy = new System.Windows.Forms.Label();
            this.searchBack = new Utility.XPanel();
            this.lblSearch = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.PictureBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOrderBack = new Utility.XLabel();
            this.headNext = new System.Windows.Forms.Label();
            this.headPrevious = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.panel_1024 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnTab1 = new System.Windows.Forms.Label();
            this.btnTab2 = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel_1366.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.searchBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.head);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.body);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Location = new System.Drawing.Point(12, 117);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1196, 581);
            this.panel3.TabIndex = 6;
            // 
            // head
            // 
            this.head.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.head.AutoScroll = true;
            this.head.Location = new System.Drawing.Point(0, 2);
            this.head.Name = "head";
            this.head.Size = new System.Drawing.Size(1193, 46);
            this.head.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.panel2.Controls.Add(this.ck_IsCx);
            this.panel2.Controls.Add(this.lbl_total_yh);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.lbl_total_je);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.lbl_total_sl);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.xPanel3);
            this.panel2.Location = new System.Drawing.Point(0, 451);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1196, 58);
            this.panel2.TabIndex = 6;
            // 
            // ck_IsCx
            // 
            this.ck_IsCx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ck_IsCx.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_IsCx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ck_IsCx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_IsCx.Checked = true;
            this.ck_IsCx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_IsCx.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ck_IsCx.FlatAppearance.BorderSize = 0;
            this.ck_IsCx.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ck_IsCx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ck_IsCx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ck_IsCx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_IsCx.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_IsCx.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ck_IsCx.Image = global::UI.Properties.Resources.check_on;
            this.ck_IsCx.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_IsCx.Location = new System.Drawing.Point(917, 10);
            this.ck_IsCx.Name = "ck_IsCx";
            this.ck_IsCx.Size = new System.Drawing.Size(122, 40);
            this.ck_IsCx.TabIndex = 30;
            this.ck_IsCx.Text = "是否执行促销";
            this.ck_IsCx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_IsCx.UseVisualStyleBackColor = false;
            this.ck_IsCx.Visible = false;
            this.ck_IsCx.CheckedChanged += new System.EventHandler(this.ck_IsCx_CheckedChanged);
            // 
            // lbl_total_yh
            // 
            this.lbl_total_yh.AutoSize = true;
            this.lbl_total_yh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_total_yh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.lbl_total_yh.Location = new System.Drawing.Point(392, 15);
            this.lbl_total_yh.Name = "lbl_total_yh";
            this.lbl_total_yh.Size = new System.Drawing.Size(45, 22);
            this.lbl_total_yh.TabIndex = 29;
            this.lbl_total_yh.Text = "0.00";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.label9.Location = new System.Drawing.Point(324, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 21);
            this.label9.TabIndex = 28;
            this.label9.Text = "总优惠:";
            // 
            // lbl_total_je
            // 
            this.lbl_total_je.AutoSize = true;
            this.lbl_total_je.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_total_je.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.lbl_total_je.Location = new System.Drawing.Point(241, 15);
            this.lbl_total_je.Name = "lbl_total_je";
            this.lbl_total_je.Size = new System.Drawing.Size(45, 22);
            this.lbl_total_je.TabIndex = 27;
            this.lbl_total_je.Text = "0.00";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.label7.Location = new System.Drawing.Point(173, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 21);
            this.label7.TabIndex = 26;
            this.label7.Text = "总金额:";
            // 
            // lbl_total_sl
            // 
            this.lbl_total_sl.AutoSize = true;
            this.lbl_total_sl.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_total_sl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.lbl_total_sl.Location = new System.Drawing.Point(92, 15);
            this.lbl_total_sl.Name = "lbl_total_sl";
            this.lbl_total_sl.Size = new System.Drawing.Size(45, 22);
            this.lbl_total_sl.TabIndex = 25;
            this.lbl_total_sl.Text = "0.00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.label4.Location = new System.Drawing.Point(24, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 21);
            this.label4.TabIndex = 24;
            this.label4.Text = "总件数:";
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.xPanel3._Radius = 8;
            this.xPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel3.Controls.Add(this.btn_Order_Cancel);
            this.xPanel3.Location = new System.Drawing.Point(1063, 9);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(93, 42);
            this.xPanel3.TabIndex = 23;
            // 
            // btn_Order_Cancel
            // 
            this.btn_Order_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Order_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.btn_Order_Cancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_Order_Cancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_Order_Cancel.Image = global::UI.Properties.Resources.ljt;
            this.btn_Order_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Order_Cancel.Location = new System.Drawing.Point(0, 0);
            this.btn_Order_Cancel.Name = "btn_Order_Cancel";
            this.btn_Order_Cancel.Size = new System.Drawing.Size(93, 42);
            this.btn_Order_Cancel.TabIndex = 1;
            this.btn_Order_Cancel.Text = "    整单取消";
            this.btn_Order_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Order_Cancel.Click += new System.EventHandler(this.btn_Order_Cancel_Click);
            // 
            // body
            // 
            this.body.AccessibleName = "nolang";
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.body.AutoScroll = true;
            this.body.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.body.Location = new System.Drawing.Point(3, 49);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(1191, 403);
            this.body.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 509);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1196, 72);
            this.panel1.TabIndex = 4;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.panel_1366);
            this.panel4.Controls.Add(this.searchBack);
            this.panel4.Controls.Add(this.flowLayoutPanel1);
            this.panel4.Location = new System.Drawing.Point(3, 6);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1190, 63);
            this.panel4.TabIndex = 0;
            // 
            // panel_1366
            // 
            this.panel_1366.Controls.Add(this.xPanel1);
            this.panel_1366.Controls.Add(this.xPanel2);
            this.panel_1366.Location = new System.Drawing.Point(312, 9);
            this.panel_1366.Name = "panel_1366";
            this.panel_1366.Size = new System.Drawing.Size(350, 48);
            this.panel_1366.TabIndex = 9;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.xPanel1._Radius = 8;
            this.xPanel1.Controls.Add(this.btn_hy);
            this.xPanel1.Location = new System.Drawing.Point(3, 3);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(165, 42);
            this.xPanel1.TabIndex = 21;
            // 
            // btn_hy
            // 
            this.btn_hy.BackColor = System.Drawing.Color.Transparent;
            this.btn_hy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_hy.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_hy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.btn_hy.Image = global::UI.Properties.Resources.icon_hy;
            this.btn_hy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_hy.Location = new System.Drawing.Point(0, 0);
            this.btn_hy.Name = "btn_hy";
            this.btn_hy.Size = new System.Drawing.Size(165, 42);
            this.btn_hy.TabIndex = 1;
            this.btn_hy.Text = "选择会员";
            this.btn_hy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_hy.Click += new System.EventHandler(this.btn_hy_Click);
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.xPanel2._Radius = 8;
            this.xPanel2.Controls.Add(this.btn_yyy);
            this.xPanel2.Location = new System.Drawing.Point(179, 4);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(165, 42);
            this.xPanel2.TabIndex = 22;
            // 
            // btn_yyy
            // 
            this.btn_yyy.BackColor = System.Drawing.Color.Transparent;
            this.btn_yyy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_yyy.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_yyy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.btn_yyy.Image = global::UI.Properties.Resources.icon_yyy;
            this.btn_yyy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_yyy.Location = new System.Drawing.Point(0, 0);
            this.btn_yyy.Name = "btn_yyy";
            this.btn_yyy.Size = new System.Drawing.Size(165, 42);
            this.btn_yyy.TabIndex = 1;
            this.btn_yyy.Text = "选择营业员";
            this.btn_yyy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_yyy.Click += new System.EventHandler(this.btn_yyy_Click);
            // 
            // searchBack
            // 
            this.searchBack._BackColor = System.Drawing.Color.White;
            this.searchBack._Border = 1;
            this.searchBack._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.searchBack._Radius = 8;
            this.searchBack.Controls.Add(this.lblSearch);
            this.searchBack.Controls.Add(this.btnClean);
            this.searchBack.Controls.Add(this.txtSearch);
            this.searchBack.Controls.Add(this.btnSearch);
            this.searchBack.Location = new System.Drawing.Point(13, 12);
            this.searchBack.Name = "searchBack";
            this.searchBack.Size = new System.Drawing.Size(279, 42);
            this.searchBack.TabIndex = 2;
            // 
            // lblSearch
            // 
            this.lblSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.lblSearch.Location = new System.Drawing.Point(15, 6);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(207, 30);
            this.lblSearch.TabIndex = 0;
            this.lblSearch.Text = "编码/条码/名称/助记码";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSearch.Click += new System.EventHandler(this.Label_Click);
            // 
            // btnClean
            // 
            this.btnClean.Image = global::UI.Properties.Resources.txtclean;
            this.btnClean.Location = new System.Drawing.Point(200, 10);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(22, 22);
            this.btnClean.TabIndex = 1;
            this.btnClean.TabStop = false;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.Color.White;
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtSearch.Location = new System.Drawing.Point(6, 11);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(190, 22);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Image = global::UI.Properties.Resources.keyboard_sx;
            this.btnSearch.Location = new System.Drawing.Point(231, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(45, 40);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.btnOrderBack);
            this.flowLayoutPanel1.Controls.Add(this.headNext);
            this.flowLayoutPanel1.Controls.Add(this.headPrevious);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(837, 12);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(339, 43);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // btnOrderBack
            // 
            this.btnOrderBack._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(168)))), ((int)(((byte)(44)))));
            this.btnOrderBack._Border = 0;
            this.btnOrderBack._BorderColor = System.Drawing.Color.White;
            this.btnOrderBack._ForeColor = System.Drawing.Color.White;
            this.btnOrderBack._Radius = 10;
            this.btnOrderBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOrderBack.BackColor = System.Drawing.Color.Transparent;
            this.btnOrderBack.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOrderBack.Location = new System.Drawing.Point(189, 0);
            this.btnOrderBack.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnOrderBack.Name = "btnOrderBack";
            this.btnOrderBack.Size = new System.Drawing.Size(140, 42);
            this.btnOrderBack.TabIndex = 3;
            this.btnOrderBack.Text = "退款";
            this.btnOrderBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOrderBack.Click += new System.EventHandler(this.btnBackOrder_Click);
            // 
            // headNext
            // 
            this.headNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.headNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.headNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headNext.ForeColor = System.Drawing.Color.White;
            this.headNext.Location = new System.Drawing.Point(93, 0);
            this.headNext.Name = "headNext";
            this.headNext.Size = new System.Drawing.Size(83, 42);
            this.headNext.TabIndex = 8;
            this.headNext.Text = "下一页";
            this.headNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headNext.Click += new System.EventHandler(this.headPrevious_Click);
            // 
            // headPrevious
            // 
            this.headPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.headPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.headPrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headPrevious.ForeColor = System.Drawing.Color.White;
            this.headPrevious.Location = new System.Drawing.Point(7, 0);
            this.headPrevious.Name = "headPrevious";
            this.headPrevious.Size = new System.Drawing.Size(80, 42);
            this.headPrevious.TabIndex = 8;
            this.headPrevious.Text = "上一页";
            this.headPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headPrevious.Click += new System.EventHandler(this.headPrevious_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.lblTitle.Location = new System.Drawing.Point(10, 19);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(92, 27);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "零售换货";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(1157, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 2;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panel_1024
            // 
            this.panel_1024.Location = new System.Drawing.Point(145, 3);
            this.panel_1024.Name = "panel_1024";
            this.panel_1024.Size = new System.Drawing.Size(532, 51);
            this.panel_1024.TabIndex = 8;
            this.panel_1024.Visible = false;
            // 
            // panel5
            // 
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel5.Controls.Add(this.panel_1024);
            this.panel5.Controls.Add(this.btnExit);
            this.panel5.Controls.Add(this.lblTitle);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1220, 60);
            this.panel5.TabIndex = 0;
            // 
            // btnTab1
            // 
            this.btnTab1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnTab1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTab1.ForeColor = System.Drawing.Color.White;
            this.btnTab1.Location = new System.Drawing.Point(11, 66);
            this.btnTab1.Name = "btnTab1";
            this.btnTab1.Size = new System.Drawing.Size(147, 40);
            this.btnTab1.TabIndex = 14;
            this.btnTab1.Tag = "1";
            this.btnTab1.Text = "输入退回商品(F11)";
            this.btnTab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTab1.Click += new System.EventHandler(this.TabSwitch_Click);
            // 
            // btnTab2
            // 
            this.btnTab2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(253)))));
            this.btnTab2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTab2.ForeColor = System.Drawing.Color.DimGray;
            this.btnTab2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTab2.Location = new System.Drawing.Point(157, 66);
            this.btnTab2.Name = "btnTab2";
            this.btnTab2.Size = new System.Drawing.Size(147, 40);
            this.btnTab2.TabIndex = 15;
            this.btnTab2.Text = "输入换出商品(F12)";
            this.btnTab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTab2.Click += new System.EventHandler(this.TabSwitch_Click);
            // 
            // FrmHH
            // 
            this._Radius = 15;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1220, 700);
            this.Controls.Add(this.btnTab1);
            this.Controls.Add(this.btnTab2);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Name = "FrmHH";
            this.Text = "零售换货";
            this.Load += new System.EventHandler(this.FrmAbnormal_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.xPanel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel_1366.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.searchBack.ResumeLayout(false);
            this.searchBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label headPrevious;
        private System.Windows.Forms.Label headNext;
        private System.Windows.Forms.FlowLayoutPanel body;
        private Utility.XLabel btnOrderBack;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Utility.XPanel searchBack;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.PictureBox btnClean;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label btnSearch;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Label btn_yyy;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label btn_hy;
        private System.Windows.Forms.Panel panel2;
        private Utility.XPanel xPanel3;
        private System.Windows.Forms.Label btn_Order_Cancel;
        private System.Windows.Forms.Label lbl_total_yh;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbl_total_je;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbl_total_sl;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.FlowLayoutPanel head;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel_1366;
        private System.Windows.Forms.Panel panel_1024;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.CheckBox ck_IsCx;
        private System.Windows.Forms.Label btnTab1;
        private System.Windows.Forms.Label btnTab2;
    }
}
