namespace UI
{
    partial class FrmMemberDH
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.containerBack = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.bodyBack = new System.Windows.Forms.Panel();
            this.btn_clear = new Utility.XLabel();
            this.panelNoData = new System.Windows.Forms.Panel();
            this.lab = new System.Windows.Forms.Label();
            this.search = new Utility.XPanel();
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnQuickSearch = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_total_je = new System.Windows.Forms.Label();
            this.lbl_total_je_t = new System.Windows.Forms.Label();
            this.lbl_total_jf = new System.Windows.Forms.Label();
            this.lbl_total_jf_t = new System.Windows.Forms.Label();
            this.lbl_total_sl = new System.Windows.Forms.Label();
            this.lbl_total_sl_t = new System.Windows.Forms.Label();
            this.flp_car = new System.Windows.Forms.FlowLayoutPanel();
            this.xPanel1 = new Utility.XPanel();
            this.lbl_jf = new System.Windows.Forms.Label();
            this.lbl_ye = new System.Windows.Forms.Label();
            this.lbl_mc = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbl_phone = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.xPanel2 = new Utility.XPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bodyNext = new System.Windows.Forms.Label();
            this.bodyPrevious = new System.Windows.Forms.Label();
            this.btn_xf = new Utility.XLabel();
            this.bodys = new System.Windows.Forms.Panel();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.lblHead = new System.Windows.Forms.Label();
            this.containerBack.SuspendLayout();
            this.bodyBack.SuspendLayout();
            this.panelNoData.SuspendLayout();
            this.search.SuspendLayout();
            this.panel1.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.bodys.SuspendLayout();
            this.SuspendLayout();
            // 
            // containerBack
            // 
            this.containerBack.BackColor = System.Drawing.Color.White;
            this.containerBack.Controls.Add(this.btnExit);
            this.containerBack.Controls.Add(this.bodyBack);
            this.containerBack.Controls.Add(this.lblHead);
            this.containerBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerBack.Location = new System.Drawing.Point(0, 0);
            this.containerBack.Name = "containerBack";
            this.containerBack.Size = new System.Drawing.Size(1112, 660);
            this.containerBack.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnExit.Image = Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(1058, 0);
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
            this.bodyBack.BackColor = System.Drawing.Color.White;
            this.bodyBack.Controls.Add(this.btn_clear);
            this.bodyBack.Controls.Add(this.panelNoData);
            this.bodyBack.Controls.Add(this.search);
            this.bodyBack.Controls.Add(this.panel1);
            this.bodyBack.Controls.Add(this.xPanel2);
            this.bodyBack.Controls.Add(this.btn_xf);
            this.bodyBack.Controls.Add(this.bodys);
            this.bodyBack.Location = new System.Drawing.Point(0, 54);
            this.bodyBack.Name = "bodyBack";
            this.bodyBack.Size = new System.Drawing.Size(1109, 603);
            this.bodyBack.TabIndex = 1;
            // 
            // btn_clear
            // 
            this.btn_clear._BackColor = System.Drawing.Color.White;
            this.btn_clear._Border = 1;
            this.btn_clear._BorderColor = System.Drawing.Color.FromArgb(252, 164, 51);
            this.btn_clear._ForeColor = System.Drawing.Color.FromArgb(252, 164, 51);
            this.btn_clear._Radius = 8;
            this.btn_clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_clear.BackColor = System.Drawing.Color.Transparent;
            this.btn_clear.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_clear.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.btn_clear.Location = new System.Drawing.Point(691, 542);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_clear.Size = new System.Drawing.Size(152, 55);
            this.btn_clear.TabIndex = 30;
            this.btn_clear.Text = "清空";
            this.btn_clear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // panelNoData
            // 
            this.panelNoData.BackgroundImage = Properties.Resources.not_data;
            this.panelNoData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelNoData.Controls.Add(this.lab);
            this.panelNoData.Location = new System.Drawing.Point(141, 132);
            this.panelNoData.Name = "panelNoData";
            this.panelNoData.Size = new System.Drawing.Size(343, 219);
            this.panelNoData.TabIndex = 20;
            // 
            // lab
            // 
            this.lab.AutoSize = true;
            this.lab.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lab.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.lab.Location = new System.Drawing.Point(98, 183);
            this.lab.Name = "lab";
            this.lab.Size = new System.Drawing.Size(149, 20);
            this.lab.TabIndex = 0;
            this.lab.Text = "暂时无积分兑换的商品";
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
            this.search.Location = new System.Drawing.Point(19, 547);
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
            this.lblSearch.Text = "编码/条码/助记码";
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
            this.btnQuickSearch.Image = Properties.Resources.search;
            this.btnQuickSearch.Location = new System.Drawing.Point(196, 1);
            this.btnQuickSearch.Name = "btnQuickSearch";
            this.btnQuickSearch.Size = new System.Drawing.Size(36, 36);
            this.btnQuickSearch.TabIndex = 1;
            this.btnQuickSearch.Click += new System.EventHandler(this.btnQuickSearch_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.lbl_total_je);
            this.panel1.Controls.Add(this.lbl_total_je_t);
            this.panel1.Controls.Add(this.lbl_total_jf);
            this.panel1.Controls.Add(this.lbl_total_jf_t);
            this.panel1.Controls.Add(this.lbl_total_sl);
            this.panel1.Controls.Add(this.lbl_total_sl_t);
            this.panel1.Controls.Add(this.flp_car);
            this.panel1.Controls.Add(this.xPanel1);
            this.panel1.Location = new System.Drawing.Point(680, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(421, 532);
            this.panel1.TabIndex = 24;
            // 
            // lbl_total_je
            // 
            this.lbl_total_je.BackColor = System.Drawing.Color.Transparent;
            this.lbl_total_je.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_total_je.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lbl_total_je.Location = new System.Drawing.Point(338, 493);
            this.lbl_total_je.Name = "lbl_total_je";
            this.lbl_total_je.Size = new System.Drawing.Size(72, 34);
            this.lbl_total_je.TabIndex = 18;
            this.lbl_total_je.Text = "0";
            this.lbl_total_je.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_total_je_t
            // 
            this.lbl_total_je_t.BackColor = System.Drawing.Color.Transparent;
            this.lbl_total_je_t.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_total_je_t.Location = new System.Drawing.Point(255, 493);
            this.lbl_total_je_t.Name = "lbl_total_je_t";
            this.lbl_total_je_t.Size = new System.Drawing.Size(84, 34);
            this.lbl_total_je_t.TabIndex = 17;
            this.lbl_total_je_t.Text = "应付金额:";
            this.lbl_total_je_t.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_total_jf
            // 
            this.lbl_total_jf.BackColor = System.Drawing.Color.Transparent;
            this.lbl_total_jf.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_total_jf.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lbl_total_jf.Location = new System.Drawing.Point(182, 493);
            this.lbl_total_jf.Name = "lbl_total_jf";
            this.lbl_total_jf.Size = new System.Drawing.Size(72, 34);
            this.lbl_total_jf.TabIndex = 16;
            this.lbl_total_jf.Text = "0";
            this.lbl_total_jf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_total_jf_t
            // 
            this.lbl_total_jf_t.BackColor = System.Drawing.Color.Transparent;
            this.lbl_total_jf_t.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_total_jf_t.Location = new System.Drawing.Point(103, 493);
            this.lbl_total_jf_t.Name = "lbl_total_jf_t";
            this.lbl_total_jf_t.Size = new System.Drawing.Size(80, 34);
            this.lbl_total_jf_t.TabIndex = 15;
            this.lbl_total_jf_t.Text = "应付积分:";
            this.lbl_total_jf_t.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_total_sl
            // 
            this.lbl_total_sl.BackColor = System.Drawing.Color.Transparent;
            this.lbl_total_sl.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_total_sl.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lbl_total_sl.Location = new System.Drawing.Point(64, 493);
            this.lbl_total_sl.Name = "lbl_total_sl";
            this.lbl_total_sl.Size = new System.Drawing.Size(54, 34);
            this.lbl_total_sl.TabIndex = 14;
            this.lbl_total_sl.Text = "0";
            this.lbl_total_sl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_total_sl_t
            // 
            this.lbl_total_sl_t.BackColor = System.Drawing.Color.Transparent;
            this.lbl_total_sl_t.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_total_sl_t.Location = new System.Drawing.Point(4, 493);
            this.lbl_total_sl_t.Name = "lbl_total_sl_t";
            this.lbl_total_sl_t.Size = new System.Drawing.Size(65, 34);
            this.lbl_total_sl_t.TabIndex = 13;
            this.lbl_total_sl_t.Text = "总件数:";
            this.lbl_total_sl_t.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flp_car
            // 
            this.flp_car.AccessibleName = "";
            this.flp_car.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flp_car.Location = new System.Drawing.Point(9, 117);
            this.flp_car.Margin = new System.Windows.Forms.Padding(0);
            this.flp_car.Name = "flp_car";
            this.flp_car.Size = new System.Drawing.Size(406, 377);
            this.flp_car.TabIndex = 12;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.FromArgb(243, 253, 251);
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel1._Radius = 8;
            this.xPanel1.Controls.Add(this.lbl_jf);
            this.xPanel1.Controls.Add(this.lbl_ye);
            this.xPanel1.Controls.Add(this.lbl_mc);
            this.xPanel1.Controls.Add(this.label5);
            this.xPanel1.Controls.Add(this.label4);
            this.xPanel1.Controls.Add(this.label3);
            this.xPanel1.Controls.Add(this.panel3);
            this.xPanel1.Controls.Add(this.lbl_phone);
            this.xPanel1.Controls.Add(this.label1);
            this.xPanel1.Location = new System.Drawing.Point(9, 8);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(406, 98);
            this.xPanel1.TabIndex = 0;
            // 
            // lbl_jf
            // 
            this.lbl_jf.BackColor = System.Drawing.Color.Transparent;
            this.lbl_jf.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_jf.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lbl_jf.Location = new System.Drawing.Point(313, 56);
            this.lbl_jf.Name = "lbl_jf";
            this.lbl_jf.Size = new System.Drawing.Size(86, 34);
            this.lbl_jf.TabIndex = 8;
            this.lbl_jf.Text = "99999.00";
            this.lbl_jf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_ye
            // 
            this.lbl_ye.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ye.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_ye.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lbl_ye.Location = new System.Drawing.Point(200, 56);
            this.lbl_ye.Name = "lbl_ye";
            this.lbl_ye.Size = new System.Drawing.Size(71, 34);
            this.lbl_ye.TabIndex = 7;
            this.lbl_ye.Text = "1231.10";
            this.lbl_ye.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_mc
            // 
            this.lbl_mc.AccessibleName = "nolang";
            this.lbl_mc.BackColor = System.Drawing.Color.Transparent;
            this.lbl_mc.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_mc.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lbl_mc.Location = new System.Drawing.Point(55, 56);
            this.lbl_mc.Name = "lbl_mc";
            this.lbl_mc.Size = new System.Drawing.Size(102, 34);
            this.lbl_mc.TabIndex = 6;
            this.lbl_mc.Text = "姓名";
            this.lbl_mc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.Location = new System.Drawing.Point(272, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 34);
            this.label5.TabIndex = 5;
            this.label5.Text = "积分";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.Location = new System.Drawing.Point(155, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 34);
            this.label4.TabIndex = 4;
            this.label4.Text = "余额";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(12, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 34);
            this.label3.TabIndex = 3;
            this.label3.Text = "姓名";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.panel3.Location = new System.Drawing.Point(15, 47);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(371, 1);
            this.panel3.TabIndex = 2;
            // 
            // lbl_phone
            // 
            this.lbl_phone.AccessibleName = "nolang";
            this.lbl_phone.BackColor = System.Drawing.Color.Transparent;
            this.lbl_phone.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_phone.Location = new System.Drawing.Point(62, 9);
            this.lbl_phone.Name = "lbl_phone";
            this.lbl_phone.Size = new System.Drawing.Size(221, 34);
            this.lbl_phone.TabIndex = 1;
            this.lbl_phone.Text = "135";
            this.lbl_phone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Image = Properties.Resources.icon_yyy;
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 34);
            this.label1.TabIndex = 0;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.xPanel2._Radius = 8;
            this.xPanel2.BackgroundImage = Properties.Resources.address;
            this.xPanel2.Controls.Add(this.panel2);
            this.xPanel2.Controls.Add(this.bodyNext);
            this.xPanel2.Controls.Add(this.bodyPrevious);
            this.xPanel2.Location = new System.Drawing.Point(572, 545);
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
            this.bodyNext.Image = Properties.Resources.btn_green_down;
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
            this.bodyPrevious.Image = Properties.Resources.btn_green_up;
            this.bodyPrevious.Location = new System.Drawing.Point(1, 2);
            this.bodyPrevious.Name = "bodyPrevious";
            this.bodyPrevious.Size = new System.Drawing.Size(43, 36);
            this.bodyPrevious.TabIndex = 8;
            this.bodyPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_xf
            // 
            this.btn_xf._BackColor = System.Drawing.Color.FromArgb(252, 164, 51);
            this.btn_xf._Border = 1;
            this.btn_xf._BorderColor = System.Drawing.Color.FromArgb(252, 164, 51);
            this.btn_xf._ForeColor = System.Drawing.Color.White;
            this.btn_xf._Radius = 8;
            this.btn_xf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_xf.BackColor = System.Drawing.Color.Transparent;
            this.btn_xf.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_xf.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.btn_xf.Location = new System.Drawing.Point(862, 542);
            this.btn_xf.Name = "btn_xf";
            this.btn_xf.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_xf.Size = new System.Drawing.Size(236, 55);
            this.btn_xf.TabIndex = 23;
            this.btn_xf.Text = "确认";
            this.btn_xf.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_xf.Click += new System.EventHandler(this.btn_xf_Click);
            // 
            // bodys
            // 
            this.bodys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bodys.AutoScroll = true;
            this.bodys.Controls.Add(this.body);
            this.bodys.Location = new System.Drawing.Point(4, 0);
            this.bodys.Name = "bodys";
            this.bodys.Size = new System.Drawing.Size(670, 539);
            this.bodys.TabIndex = 0;
            // 
            // body
            // 
            this.body.AccessibleName = "";
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.body.Location = new System.Drawing.Point(3, 3);
            this.body.Margin = new System.Windows.Forms.Padding(0);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(666, 534);
            this.body.TabIndex = 11;
            // 
            // lblHead
            // 
            this.lblHead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHead.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblHead.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHead.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblHead.Location = new System.Drawing.Point(0, 0);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(1112, 51);
            this.lblHead.TabIndex = 1;
            this.lblHead.Text = "积分兑换";
            this.lblHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmMemberDH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1112, 660);
            this.Controls.Add(this.containerBack);
            this.Name = "FrmMemberDH";
            this.Text = "积分兑换";
            this.Load += new System.EventHandler(this.FrmMemberDH_Load);
            this.containerBack.ResumeLayout(false);
            this.bodyBack.ResumeLayout(false);
            this.panelNoData.ResumeLayout(false);
            this.panelNoData.PerformLayout();
            this.search.ResumeLayout(false);
            this.search.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.bodys.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel containerBack;
        private System.Windows.Forms.Label lblHead;
        private System.Windows.Forms.Panel bodyBack;
        private System.Windows.Forms.FlowLayoutPanel body;
        private System.Windows.Forms.Panel bodys;
        private System.Windows.Forms.Label btnExit;
        private Utility.XLabel btn_xf;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label bodyNext;
        private System.Windows.Forms.Label bodyPrevious;
        private System.Windows.Forms.Panel panel1;
        private Utility.XPanel search;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label btnQuickSearch;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label lbl_jf;
        private System.Windows.Forms.Label lbl_ye;
        private System.Windows.Forms.Label lbl_mc;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lbl_phone;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelNoData;
        private System.Windows.Forms.Label lab;
        private System.Windows.Forms.FlowLayoutPanel flp_car;
        private System.Windows.Forms.Label lbl_total_je;
        private System.Windows.Forms.Label lbl_total_je_t;
        private System.Windows.Forms.Label lbl_total_jf;
        private System.Windows.Forms.Label lbl_total_jf_t;
        private System.Windows.Forms.Label lbl_total_sl;
        private System.Windows.Forms.Label lbl_total_sl_t;
        private Utility.XLabel btn_clear;
    }
}
