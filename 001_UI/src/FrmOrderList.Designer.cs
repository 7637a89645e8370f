namespace UI
{
    partial class FrmOrderList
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.head = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ck_add_bz = new System.Windows.Forms.CheckBox();
            this.tipsBody = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.tipsHead = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lbl_head_total = new System.Windows.Forms.Label();
            this.keyboard = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.xPanel2 = new Utility.XPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.headNext = new System.Windows.Forms.Label();
            this.headPrevious = new System.Windows.Forms.Label();
            this.btnGet = new Utility.XLabel();
            this.xLabel1 = new Utility.XLabel();
            this.btn_th_ok = new Utility.XLabel();
            this.btn_th_Cancel = new Utility.XLabel();
            this.xPanel1 = new Utility.XPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.bodyNext = new System.Windows.Forms.Label();
            this.bodyPrevious = new System.Windows.Forms.Label();
            this.xPanel4 = new Utility.XPanel();
            this.Tomonth = new System.Windows.Forms.Label();
            this.Today = new System.Windows.Forms.Label();
            this.Toweek = new System.Windows.Forms.Label();
            this.xPanel3 = new Utility.XPanel();
            this.cb_order_status = new System.Windows.Forms.ComboBox();
            this.btnSearch = new Utility.XLabel();
            this.searchBack = new Utility.XPanel();
            this.lblSearch = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.PictureBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btn_tkok = new Utility.XLabel();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tipsBody.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tipsHead.SuspendLayout();
            this.panel7.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.searchBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.label2.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.label2.Location = new System.Drawing.Point(430, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(796, 52);
            this.label2.TabIndex = 3;
            this.label2.Text = "订单详情";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.DoubleClick += new System.EventHandler(this.label2_DoubleClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.xPanel4);
            this.panel1.Controls.Add(this.xPanel3);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.searchBack);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(420, 127);
            this.panel1.TabIndex = 4;
            // 
            // head
            // 
            this.head.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.head.BackColor = System.Drawing.Color.White;
            this.head.Location = new System.Drawing.Point(0, 142);
            this.head.Name = "head";
            this.head.Size = new System.Drawing.Size(420, 520);
            this.head.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.flowLayoutPanel1);
            this.panel3.Controls.Add(this.xPanel1);
            this.panel3.Controls.Add(this.tipsBody);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.body);
            this.panel3.Location = new System.Drawing.Point(430, 52);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(796, 671);
            this.panel3.TabIndex = 6;
            // 
            // ck_add_bz
            // 
            this.ck_add_bz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ck_add_bz.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_add_bz.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_add_bz.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ck_add_bz.FlatAppearance.BorderSize = 0;
            this.ck_add_bz.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.ck_add_bz.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.ck_add_bz.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.ck_add_bz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_add_bz.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_add_bz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ck_add_bz.Image = global::UI.Properties.Resources.check_off;
            this.ck_add_bz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_add_bz.Location = new System.Drawing.Point(279, 3);
            this.ck_add_bz.Name = "ck_add_bz";
            this.ck_add_bz.Size = new System.Drawing.Size(150, 40);
            this.ck_add_bz.TabIndex = 27;
            this.ck_add_bz.Text = "接单时添加备注";
            this.ck_add_bz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_add_bz.UseVisualStyleBackColor = true;
            this.ck_add_bz.CheckedChanged += new System.EventHandler(this.ck_add_bz_CheckedChanged);
            // 
            // tipsBody
            // 
            this.tipsBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tipsBody.BackColor = System.Drawing.Color.White;
            this.tipsBody.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tipsBody.Controls.Add(this.label6);
            this.tipsBody.Controls.Add(this.label7);
            this.tipsBody.Location = new System.Drawing.Point(0, 0);
            this.tipsBody.Name = "tipsBody";
            this.tipsBody.Size = new System.Drawing.Size(796, 557);
            this.tipsBody.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.label6.Location = new System.Drawing.Point(0, 312);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(796, 245);
            this.label6.TabIndex = 0;
            this.label6.Text = "暂无订单详情哦~";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.label7.Image = global::UI.Properties.Resources.not_order_detail;
            this.label7.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(796, 312);
            this.label7.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.panel6.Location = new System.Drawing.Point(0, 609);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(796, 1);
            this.panel6.TabIndex = 7;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.panel5.Controls.Add(this.label10);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.label9);
            this.panel5.Location = new System.Drawing.Point(0, 563);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panel5.Size = new System.Drawing.Size(796, 47);
            this.panel5.TabIndex = 7;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(250)))), ((int)(((byte)(245)))));
            this.label10.Dock = System.Windows.Forms.DockStyle.Right;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.label10.Location = new System.Drawing.Point(521, 1);
            this.label10.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.label10.Name = "label10";
            this.label10.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.label10.Size = new System.Drawing.Size(95, 46);
            this.label10.TabIndex = 0;
            this.label10.Text = "合计：¥";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(250)))), ((int)(((byte)(245)))));
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.label8.Location = new System.Drawing.Point(0, 1);
            this.label8.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.label8.Size = new System.Drawing.Size(616, 46);
            this.label8.TabIndex = 0;
            this.label8.Text = "共 0 份";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(250)))), ((int)(((byte)(245)))));
            this.label9.Dock = System.Windows.Forms.DockStyle.Right;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.label9.Location = new System.Drawing.Point(616, 1);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.label9.Size = new System.Drawing.Size(180, 46);
            this.label9.TabIndex = 0;
            this.label9.Text = "0.00";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // body
            // 
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.body.BackColor = System.Drawing.Color.White;
            this.body.Location = new System.Drawing.Point(10, 0);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(775, 562);
            this.body.TabIndex = 5;
            // 
            // tipsHead
            // 
            this.tipsHead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tipsHead.BackColor = System.Drawing.Color.White;
            this.tipsHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tipsHead.Controls.Add(this.label4);
            this.tipsHead.Controls.Add(this.label5);
            this.tipsHead.Controls.Add(this.label3);
            this.tipsHead.Location = new System.Drawing.Point(0, 142);
            this.tipsHead.Name = "tipsHead";
            this.tipsHead.Size = new System.Drawing.Size(420, 510);
            this.tipsHead.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.label4.Location = new System.Drawing.Point(10, 279);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(400, 73);
            this.label4.TabIndex = 0;
            this.label4.Text = "如需自动接单(开启自动接单后，网络订单将自动被接收)，可到“设置-通用设置-网络订单接单”进行设置";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.label5.Image = global::UI.Properties.Resources.not_order;
            this.label5.Location = new System.Drawing.Point(5, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(405, 107);
            this.label5.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.label3.Location = new System.Drawing.Point(173, 235);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 21);
            this.label3.TabIndex = 0;
            this.label3.Text = "暂无订单";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.label11.Location = new System.Drawing.Point(10, 16);
            this.label11.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.label11.Name = "label11";
            this.label11.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.label11.Size = new System.Drawing.Size(111, 46);
            this.label11.TabIndex = 25;
            this.label11.Text = "共 0 单";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.Controls.Add(this.lbl_head_total);
            this.panel7.Controls.Add(this.keyboard);
            this.panel7.Controls.Add(this.label11);
            this.panel7.Controls.Add(this.xPanel2);
            this.panel7.Location = new System.Drawing.Point(0, 652);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(420, 71);
            this.panel7.TabIndex = 26;
            // 
            // lbl_head_total
            // 
            this.lbl_head_total.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_head_total.BackColor = System.Drawing.Color.White;
            this.lbl_head_total.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_head_total.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.lbl_head_total.Location = new System.Drawing.Point(246, 16);
            this.lbl_head_total.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.lbl_head_total.Name = "lbl_head_total";
            this.lbl_head_total.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lbl_head_total.Size = new System.Drawing.Size(111, 46);
            this.lbl_head_total.TabIndex = 27;
            this.lbl_head_total.Text = "¥0.00";
            this.lbl_head_total.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // keyboard
            // 
            this.keyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard_sx;
            this.keyboard.Location = new System.Drawing.Point(360, 31);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 26;
            this.keyboard.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.btnGet);
            this.flowLayoutPanel1.Controls.Add(this.xLabel1);
            this.flowLayoutPanel1.Controls.Add(this.ck_add_bz);
            this.flowLayoutPanel1.Controls.Add(this.btn_th_ok);
            this.flowLayoutPanel1.Controls.Add(this.btn_th_Cancel);
            this.flowLayoutPanel1.Controls.Add(this.btn_tkok);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(131, 612);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(662, 51);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.xPanel2._Radius = 8;
            this.xPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xPanel2.BackgroundImage = global::UI.Properties.Resources.address;
            this.xPanel2.Controls.Add(this.panel2);
            this.xPanel2.Controls.Add(this.headNext);
            this.xPanel2.Controls.Add(this.headPrevious);
            this.xPanel2.Location = new System.Drawing.Point(124, 14);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(102, 50);
            this.xPanel2.TabIndex = 24;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.panel2.Location = new System.Drawing.Point(52, 10);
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
            this.headNext.Location = new System.Drawing.Point(53, 2);
            this.headNext.Name = "headNext";
            this.headNext.Size = new System.Drawing.Size(46, 46);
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
            this.headPrevious.Location = new System.Drawing.Point(2, 1);
            this.headPrevious.Name = "headPrevious";
            this.headPrevious.Size = new System.Drawing.Size(46, 46);
            this.headPrevious.TabIndex = 8;
            this.headPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnGet
            // 
            this.btnGet._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnGet._Border = 0;
            this.btnGet._BorderColor = System.Drawing.Color.White;
            this.btnGet._ForeColor = System.Drawing.Color.White;
            this.btnGet._Radius = 10;
            this.btnGet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGet.BackColor = System.Drawing.Color.Transparent;
            this.btnGet.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnGet.Location = new System.Drawing.Point(550, 4);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(109, 42);
            this.btnGet.TabIndex = 3;
            this.btnGet.Text = "接单(Ent)";
            this.btnGet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.xLabel1._Border = 0;
            this.xLabel1._BorderColor = System.Drawing.Color.White;
            this.xLabel1._ForeColor = System.Drawing.Color.White;
            this.xLabel1._Radius = 10;
            this.xLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xLabel1.BackColor = System.Drawing.Color.Transparent;
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.Location = new System.Drawing.Point(435, 4);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(109, 42);
            this.xLabel1.TabIndex = 26;
            this.xLabel1.Text = "补打(Insert)";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new System.EventHandler(this.xLabel1_Click);
            // 
            // btn_th_ok
            // 
            this.btn_th_ok._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_th_ok._Border = 0;
            this.btn_th_ok._BorderColor = System.Drawing.Color.White;
            this.btn_th_ok._ForeColor = System.Drawing.Color.White;
            this.btn_th_ok._Radius = 10;
            this.btn_th_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_th_ok.BackColor = System.Drawing.Color.Transparent;
            this.btn_th_ok.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_th_ok.Location = new System.Drawing.Point(164, 4);
            this.btn_th_ok.Name = "btn_th_ok";
            this.btn_th_ok.Size = new System.Drawing.Size(109, 42);
            this.btn_th_ok.TabIndex = 28;
            this.btn_th_ok.Text = "同意";
            this.btn_th_ok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_th_ok.Visible = false;
            this.btn_th_ok.Click += new System.EventHandler(this.btn_th_ok_Click);
            // 
            // btn_th_Cancel
            // 
            this.btn_th_Cancel._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_th_Cancel._Border = 0;
            this.btn_th_Cancel._BorderColor = System.Drawing.Color.White;
            this.btn_th_Cancel._ForeColor = System.Drawing.Color.White;
            this.btn_th_Cancel._Radius = 10;
            this.btn_th_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_th_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.btn_th_Cancel.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_th_Cancel.Location = new System.Drawing.Point(49, 4);
            this.btn_th_Cancel.Name = "btn_th_Cancel";
            this.btn_th_Cancel.Size = new System.Drawing.Size(109, 42);
            this.btn_th_Cancel.TabIndex = 29;
            this.btn_th_Cancel.Text = "拒绝";
            this.btn_th_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_th_Cancel.Visible = false;
            this.btn_th_Cancel.Click += new System.EventHandler(this.btn_th_Cancel_Click);
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.xPanel1._Radius = 8;
            this.xPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xPanel1.BackgroundImage = global::UI.Properties.Resources.address;
            this.xPanel1.Controls.Add(this.panel4);
            this.xPanel1.Controls.Add(this.bodyNext);
            this.xPanel1.Controls.Add(this.bodyPrevious);
            this.xPanel1.Location = new System.Drawing.Point(23, 615);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(102, 50);
            this.xPanel1.TabIndex = 25;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.panel4.Location = new System.Drawing.Point(52, 7);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1, 30);
            this.panel4.TabIndex = 10;
            // 
            // bodyNext
            // 
            this.bodyNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bodyNext.BackColor = System.Drawing.Color.White;
            this.bodyNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bodyNext.ForeColor = System.Drawing.Color.White;
            this.bodyNext.Image = global::UI.Properties.Resources.btn_green_down;
            this.bodyNext.Location = new System.Drawing.Point(52, 2);
            this.bodyNext.Name = "bodyNext";
            this.bodyNext.Size = new System.Drawing.Size(46, 46);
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
            this.bodyPrevious.Location = new System.Drawing.Point(2, 2);
            this.bodyPrevious.Name = "bodyPrevious";
            this.bodyPrevious.Size = new System.Drawing.Size(46, 46);
            this.bodyPrevious.TabIndex = 8;
            this.bodyPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.xPanel4._Border = 1;
            this.xPanel4._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.xPanel4._Radius = 10;
            this.xPanel4.Controls.Add(this.Tomonth);
            this.xPanel4.Controls.Add(this.Today);
            this.xPanel4.Controls.Add(this.Toweek);
            this.xPanel4.Location = new System.Drawing.Point(5, 13);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new System.Drawing.Size(407, 52);
            this.xPanel4.TabIndex = 1;
            // 
            // Tomonth
            // 
            this.Tomonth.BackColor = System.Drawing.Color.White;
            this.Tomonth.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Tomonth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.Tomonth.Location = new System.Drawing.Point(271, 1);
            this.Tomonth.Name = "Tomonth";
            this.Tomonth.Size = new System.Drawing.Size(134, 50);
            this.Tomonth.TabIndex = 1;
            this.Tomonth.Text = "近一月";
            this.Tomonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Tomonth.Click += new System.EventHandler(this.DateTab_Click);
            // 
            // Today
            // 
            this.Today.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.Today.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Today.ForeColor = System.Drawing.Color.White;
            this.Today.Location = new System.Drawing.Point(1, 1);
            this.Today.Name = "Today";
            this.Today.Size = new System.Drawing.Size(134, 50);
            this.Today.TabIndex = 1;
            this.Today.Text = "今天";
            this.Today.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Today.Click += new System.EventHandler(this.DateTab_Click);
            // 
            // Toweek
            // 
            this.Toweek.BackColor = System.Drawing.Color.White;
            this.Toweek.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Toweek.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.Toweek.Location = new System.Drawing.Point(136, 1);
            this.Toweek.Name = "Toweek";
            this.Toweek.Size = new System.Drawing.Size(134, 50);
            this.Toweek.TabIndex = 1;
            this.Toweek.Text = "近七天";
            this.Toweek.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Toweek.Click += new System.EventHandler(this.DateTab_Click);
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel3._Radius = 1;
            this.xPanel3.BackColor = System.Drawing.Color.Transparent;
            this.xPanel3.Controls.Add(this.cb_order_status);
            this.xPanel3.Location = new System.Drawing.Point(5, 75);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(136, 40);
            this.xPanel3.TabIndex = 8;
            // 
            // cb_order_status
            // 
            this.cb_order_status.BackColor = System.Drawing.Color.White;
            this.cb_order_status.DropDownHeight = 300;
            this.cb_order_status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_order_status.DropDownWidth = 125;
            this.cb_order_status.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_order_status.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_order_status.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_order_status.FormattingEnabled = true;
            this.cb_order_status.IntegralHeight = false;
            this.cb_order_status.ItemHeight = 21;
            this.cb_order_status.Location = new System.Drawing.Point(5, 6);
            this.cb_order_status.Name = "cb_order_status";
            this.cb_order_status.Size = new System.Drawing.Size(125, 29);
            this.cb_order_status.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = System.Drawing.Color.White;
            this.btnSearch._ForeColor = System.Drawing.Color.White;
            this.btnSearch._Radius = 10;
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.Location = new System.Drawing.Point(341, 76);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(71, 42);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "查询";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // searchBack
            // 
            this.searchBack._BackColor = System.Drawing.Color.White;
            this.searchBack._Border = 1;
            this.searchBack._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.searchBack._Radius = 15;
            this.searchBack.Controls.Add(this.lblSearch);
            this.searchBack.Controls.Add(this.btnClean);
            this.searchBack.Controls.Add(this.txtSearch);
            this.searchBack.Location = new System.Drawing.Point(149, 75);
            this.searchBack.Name = "searchBack";
            this.searchBack.Size = new System.Drawing.Size(186, 42);
            this.searchBack.TabIndex = 1;
            // 
            // lblSearch
            // 
            this.lblSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.lblSearch.Location = new System.Drawing.Point(16, 6);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(167, 31);
            this.lblSearch.TabIndex = 0;
            this.lblSearch.Text = "姓名/单号/手机号";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSearch.Click += new System.EventHandler(this.Label_Click);
            // 
            // btnClean
            // 
            this.btnClean.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.btnClean.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClean.Location = new System.Drawing.Point(153, 9);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(25, 25);
            this.btnClean.TabIndex = 0;
            this.btnClean.TabStop = false;
            this.btnClean.Click += new System.EventHandler(this.Clean_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.Color.White;
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtSearch.Location = new System.Drawing.Point(8, 10);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(170, 22);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // btn_tkok
            // 
            this.btn_tkok._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_tkok._Border = 0;
            this.btn_tkok._BorderColor = System.Drawing.Color.White;
            this.btn_tkok._ForeColor = System.Drawing.Color.White;
            this.btn_tkok._Radius = 10;
            this.btn_tkok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_tkok.BackColor = System.Drawing.Color.Transparent;
            this.btn_tkok.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_tkok.Location = new System.Drawing.Point(550, 46);
            this.btn_tkok.Name = "btn_tkok";
            this.btn_tkok.Size = new System.Drawing.Size(109, 42);
            this.btn_tkok.TabIndex = 30;
            this.btn_tkok.Text = "已收到退货";
            this.btn_tkok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_tkok.Visible = false;
            this.btn_tkok.Click += new System.EventHandler(this.btn_tkok_Click);
            // 
            // FrmOrderList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(1226, 723);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.tipsHead);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.head);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Name = "FrmOrderList";
            this.Text = "订单";
            this.Load += new System.EventHandler(this.FrmOrderList_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tipsBody.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tipsHead.ResumeLayout(false);
            this.tipsHead.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.xPanel4.ResumeLayout(false);
            this.xPanel3.ResumeLayout(false);
            this.searchBack.ResumeLayout(false);
            this.searchBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel head;
        private System.Windows.Forms.Panel panel3;
        private Utility.XLabel btnGet;
        private System.Windows.Forms.FlowLayoutPanel body;
        private Utility.XPanel searchBack;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.PictureBox btnClean;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Panel tipsHead;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel tipsBody;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label Tomonth;
        private System.Windows.Forms.Label Toweek;
        private System.Windows.Forms.Label Today;
        private Utility.XLabel xLabel1;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label bodyNext;
        private System.Windows.Forms.Label bodyPrevious;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label headNext;
        private System.Windows.Forms.Label headPrevious;
        private Utility.XLabel btnSearch;
        private System.Windows.Forms.CheckBox ck_add_bz;
        private System.Windows.Forms.Label label11;
        private Utility.XPanel xPanel3;
        private System.Windows.Forms.ComboBox cb_order_status;
        private Utility.XPanel xPanel4;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label keyboard;
        private System.Windows.Forms.Label lbl_head_total;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Utility.XLabel btn_th_ok;
        private Utility.XLabel btn_th_Cancel;
        private Utility.XLabel btn_tkok;
    }
}
