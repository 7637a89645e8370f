namespace UI
{
    partial class FrmException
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
            this.xPanel1 = new Utility.XPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.headNext = new System.Windows.Forms.Label();
            this.headPrevious = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn_budan = new Utility.XLabel();
            this.xLabel1 = new Utility.XLabel();
            this.flp_bz = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPayment = new Utility.XLabel();
            this.btnGet = new Utility.XLabel();
            this.flp_sks = new System.Windows.Forms.FlowLayoutPanel();
            this.page = new Utility.XPanel();
            this.pageline = new System.Windows.Forms.Label();
            this.bodyNext = new System.Windows.Forms.Label();
            this.bodyPrevious = new System.Windows.Forms.Label();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_buxianjin = new Utility.XLabel();
            this.head = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xPanel2 = new Utility.XPanel();
            this.History = new System.Windows.Forms.Label();
            this.Today = new System.Windows.Forms.Label();
            this.Yesterday = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.xPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.page.SuspendLayout();
            this.panel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.xPanel1._Radius = 8;
            this.xPanel1.BackgroundImage = global::UI.Properties.Resources.address;
            this.xPanel1.Controls.Add(this.panel2);
            this.xPanel1.Controls.Add(this.headNext);
            this.xPanel1.Controls.Add(this.headPrevious);
            this.xPanel1.Location = new System.Drawing.Point(0, 681);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(323, 45);
            this.xPanel1.TabIndex = 9;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.panel2.Location = new System.Drawing.Point(158, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 30);
            this.panel2.TabIndex = 10;
            // 
            // headNext
            // 
            this.headNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.headNext.BackColor = System.Drawing.Color.White;
            this.headNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headNext.ForeColor = System.Drawing.Color.White;
            this.headNext.Image = global::UI.Properties.Resources.btn_green_down;
            this.headNext.Location = new System.Drawing.Point(159, 3);
            this.headNext.Name = "headNext";
            this.headNext.Size = new System.Drawing.Size(163, 39);
            this.headNext.TabIndex = 8;
            this.headNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // headPrevious
            // 
            this.headPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.headPrevious.BackColor = System.Drawing.Color.White;
            this.headPrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headPrevious.ForeColor = System.Drawing.Color.White;
            this.headPrevious.Image = global::UI.Properties.Resources.btn_green_up;
            this.headPrevious.Location = new System.Drawing.Point(1, 3);
            this.headPrevious.Name = "headPrevious";
            this.headPrevious.Size = new System.Drawing.Size(156, 39);
            this.headPrevious.TabIndex = 8;
            this.headPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.btn_budan);
            this.panel3.Controls.Add(this.xLabel1);
            this.panel3.Controls.Add(this.flp_bz);
            this.panel3.Controls.Add(this.flowLayoutPanel1);
            this.panel3.Controls.Add(this.flp_sks);
            this.panel3.Controls.Add(this.page);
            this.panel3.Controls.Add(this.body);
            this.panel3.Location = new System.Drawing.Point(329, 100);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(787, 634);
            this.panel3.TabIndex = 6;
            // 
            // btn_budan
            // 
            this.btn_budan._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(168)))), ((int)(((byte)(44)))));
            this.btn_budan._Border = 0;
            this.btn_budan._BorderColor = System.Drawing.Color.White;
            this.btn_budan._ForeColor = System.Drawing.Color.White;
            this.btn_budan._Radius = 10;
            this.btn_budan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_budan.BackColor = System.Drawing.Color.Transparent;
            this.btn_budan.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_budan.Location = new System.Drawing.Point(12, 580);
            this.btn_budan.Name = "btn_budan";
            this.btn_budan.Size = new System.Drawing.Size(140, 45);
            this.btn_budan.TabIndex = 12;
            this.btn_budan.Text = "补单(F4)";
            this.btn_budan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_budan.Click += new System.EventHandler(this.btn_budan_Click);
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(168)))), ((int)(((byte)(44)))));
            this.xLabel1._Border = 0;
            this.xLabel1._BorderColor = System.Drawing.Color.White;
            this.xLabel1._ForeColor = System.Drawing.Color.White;
            this.xLabel1._Radius = 10;
            this.xLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xLabel1.BackColor = System.Drawing.Color.Transparent;
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.Location = new System.Drawing.Point(158, 580);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(110, 45);
            this.xLabel1.TabIndex = 11;
            this.xLabel1.Text = "作废(F3)";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new System.EventHandler(this.xLabel1_Click);
            // 
            // flp_bz
            // 
            this.flp_bz.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flp_bz.AutoScroll = true;
            this.flp_bz.Location = new System.Drawing.Point(2, 527);
            this.flp_bz.Name = "flp_bz";
            this.flp_bz.Size = new System.Drawing.Size(785, 45);
            this.flp_bz.TabIndex = 10;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnPayment);
            this.flowLayoutPanel1.Controls.Add(this.btnGet);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(422, 581);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(353, 49);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // btnPayment
            // 
            this.btnPayment._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnPayment._Border = 0;
            this.btnPayment._BorderColor = System.Drawing.Color.White;
            this.btnPayment._ForeColor = System.Drawing.Color.White;
            this.btnPayment._Radius = 10;
            this.btnPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPayment.BackColor = System.Drawing.Color.Transparent;
            this.btnPayment.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPayment.Location = new System.Drawing.Point(210, 0);
            this.btnPayment.Name = "btnPayment";
            this.btnPayment.Size = new System.Drawing.Size(140, 45);
            this.btnPayment.TabIndex = 3;
            this.btnPayment.Text = "核销(F1)";
            this.btnPayment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPayment.Click += new System.EventHandler(this.btnPayment_Click);
            // 
            // btnGet
            // 
            this.btnGet._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(168)))), ((int)(((byte)(44)))));
            this.btnGet._Border = 0;
            this.btnGet._BorderColor = System.Drawing.Color.White;
            this.btnGet._ForeColor = System.Drawing.Color.White;
            this.btnGet._Radius = 10;
            this.btnGet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGet.BackColor = System.Drawing.Color.Transparent;
            this.btnGet.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnGet.Location = new System.Drawing.Point(52, 0);
            this.btnGet.Margin = new System.Windows.Forms.Padding(3, 0, 15, 0);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(140, 45);
            this.btnGet.TabIndex = 3;
            this.btnGet.Text = "已补单(删除)";
            this.btnGet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // flp_sks
            // 
            this.flp_sks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flp_sks.AutoScroll = true;
            this.flp_sks.Location = new System.Drawing.Point(2, 369);
            this.flp_sks.Name = "flp_sks";
            this.flp_sks.Size = new System.Drawing.Size(785, 158);
            this.flp_sks.TabIndex = 9;
            // 
            // page
            // 
            this.page._BackColor = System.Drawing.Color.White;
            this.page._Border = 1;
            this.page._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.page._Radius = 15;
            this.page.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.page.Controls.Add(this.pageline);
            this.page.Controls.Add(this.bodyNext);
            this.page.Controls.Add(this.bodyPrevious);
            this.page.Location = new System.Drawing.Point(308, 584);
            this.page.Name = "page";
            this.page.Size = new System.Drawing.Size(90, 42);
            this.page.TabIndex = 6;
            // 
            // pageline
            // 
            this.pageline.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            this.pageline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pageline.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pageline.ForeColor = System.Drawing.Color.White;
            this.pageline.Location = new System.Drawing.Point(45, 6);
            this.pageline.Name = "pageline";
            this.pageline.Size = new System.Drawing.Size(1, 30);
            this.pageline.TabIndex = 0;
            this.pageline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bodyNext
            // 
            this.bodyNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyNext.BackColor = System.Drawing.Color.Transparent;
            this.bodyNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bodyNext.Image = global::UI.Properties.Resources.btn_gray_right;
            this.bodyNext.Location = new System.Drawing.Point(46, 1);
            this.bodyNext.Name = "bodyNext";
            this.bodyNext.Size = new System.Drawing.Size(43, 40);
            this.bodyNext.TabIndex = 0;
            // 
            // bodyPrevious
            // 
            this.bodyPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyPrevious.BackColor = System.Drawing.Color.Transparent;
            this.bodyPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bodyPrevious.Image = global::UI.Properties.Resources.btn_gray_left;
            this.bodyPrevious.Location = new System.Drawing.Point(1, 1);
            this.bodyPrevious.Name = "bodyPrevious";
            this.bodyPrevious.Size = new System.Drawing.Size(43, 40);
            this.bodyPrevious.TabIndex = 0;
            // 
            // body
            // 
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.body.Location = new System.Drawing.Point(2, 1);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(785, 367);
            this.body.TabIndex = 5;
            // 
            // btn_buxianjin
            // 
            this.btn_buxianjin._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(168)))), ((int)(((byte)(44)))));
            this.btn_buxianjin._Border = 0;
            this.btn_buxianjin._BorderColor = System.Drawing.Color.White;
            this.btn_buxianjin._ForeColor = System.Drawing.Color.White;
            this.btn_buxianjin._Radius = 10;
            this.btn_buxianjin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_buxianjin.BackColor = System.Drawing.Color.Transparent;
            this.btn_buxianjin.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_buxianjin.Location = new System.Drawing.Point(404, 9);
            this.btn_buxianjin.Name = "btn_buxianjin";
            this.btn_buxianjin.Size = new System.Drawing.Size(140, 45);
            this.btn_buxianjin.TabIndex = 4;
            this.btn_buxianjin.Text = "使用现金补单(F2)";
            this.btn_buxianjin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_buxianjin.Visible = false;
            this.btn_buxianjin.Click += new System.EventHandler(this.btn_buxianjin_Click);
            // 
            // head
            // 
            this.head.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.head.Location = new System.Drawing.Point(0, 167);
            this.head.Name = "head";
            this.head.Size = new System.Drawing.Size(323, 504);
            this.head.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.xPanel2);
            this.panel1.Location = new System.Drawing.Point(0, 100);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(323, 61);
            this.panel1.TabIndex = 4;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.xPanel2._Radius = 8;
            this.xPanel2.BackgroundImage = global::UI.Properties.Resources.address;
            this.xPanel2.Controls.Add(this.History);
            this.xPanel2.Controls.Add(this.Today);
            this.xPanel2.Controls.Add(this.Yesterday);
            this.xPanel2.Location = new System.Drawing.Point(11, 10);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(302, 44);
            this.xPanel2.TabIndex = 10;
            // 
            // History
            // 
            this.History.BackColor = System.Drawing.Color.Transparent;
            this.History.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.History.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.History.Location = new System.Drawing.Point(201, 1);
            this.History.Name = "History";
            this.History.Size = new System.Drawing.Size(100, 42);
            this.History.TabIndex = 1;
            this.History.Text = "历史";
            this.History.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.History.Click += new System.EventHandler(this.DateTab_Click);
            // 
            // Today
            // 
            this.Today.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.Today.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Today.ForeColor = System.Drawing.Color.White;
            this.Today.Location = new System.Drawing.Point(1, 1);
            this.Today.Name = "Today";
            this.Today.Size = new System.Drawing.Size(100, 42);
            this.Today.TabIndex = 1;
            this.Today.Text = "今日";
            this.Today.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Today.Click += new System.EventHandler(this.DateTab_Click);
            // 
            // Yesterday
            // 
            this.Yesterday.BackColor = System.Drawing.Color.Transparent;
            this.Yesterday.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Yesterday.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.Yesterday.Location = new System.Drawing.Point(101, 1);
            this.Yesterday.Name = "Yesterday";
            this.Yesterday.Size = new System.Drawing.Size(100, 42);
            this.Yesterday.TabIndex = 1;
            this.Yesterday.Text = "近7天";
            this.Yesterday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Yesterday.Click += new System.EventHandler(this.DateTab_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label2.Location = new System.Drawing.Point(316, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(800, 40);
            this.label2.TabIndex = 3;
            this.label2.Text = "单据详情";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label1.Location = new System.Drawing.Point(0, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(323, 40);
            this.label1.TabIndex = 3;
            this.label1.Text = "单据列表（10）";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.lblTitle.Location = new System.Drawing.Point(15, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(112, 27);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "待核销单据";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(1056, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 2;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.panel4.Location = new System.Drawing.Point(326, 106);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1, 622);
            this.panel4.TabIndex = 0;
            // 
            // FrmException
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1116, 734);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.xPanel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.btn_buxianjin);
            this.Controls.Add(this.head);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmException";
            this.Text = "待核销单据";
            this.Load += new System.EventHandler(this.FrmPreorder_Load);
            this.xPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.page.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel head;
        private System.Windows.Forms.Panel panel3;
        private Utility.XLabel btnPayment;
        private System.Windows.Forms.Label headPrevious;
        private System.Windows.Forms.Label headNext;
        private System.Windows.Forms.FlowLayoutPanel body;
        private Utility.XPanel page;
        private System.Windows.Forms.Label pageline;
        private System.Windows.Forms.Label bodyNext;
        private System.Windows.Forms.Label bodyPrevious;
        private Utility.XLabel btnGet;
        private System.Windows.Forms.Label History;
        private System.Windows.Forms.Label Yesterday;
        private System.Windows.Forms.Label Today;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Panel panel2;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.FlowLayoutPanel flp_sks;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Utility.XLabel btn_buxianjin;
        private System.Windows.Forms.FlowLayoutPanel flp_bz;
        private Utility.XLabel xLabel1;
        private Utility.XLabel btn_budan;
    }
}
