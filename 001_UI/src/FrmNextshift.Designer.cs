namespace UI
{
    partial class FrmNextshift
    {
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Label();
            this.rq = new System.Windows.Forms.Label();
            this.mc_user = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.xPanel1 = new Utility.XPanel();
            this.label41 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.je_ys = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.je_th = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.je_ss = new System.Windows.Forms.Label();
            this.xPanel2 = new Utility.XPanel();
            this.label21 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.je_cz = new System.Windows.Forms.Label();
            this.xPanel_yj = new Utility.XPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.yj_ss = new System.Windows.Forms.Label();
            this.xPanel4 = new Utility.XPanel();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.je_cl = new System.Windows.Forms.Label();
            this.xPanel5 = new Utility.XPanel();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.je_xj_total = new System.Windows.Forms.Label();
            this.xPanel3 = new Utility.XPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.je_ck = new System.Windows.Forms.Label();
            this.xPanel7 = new Utility.XPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.je_hyuplevel = new System.Windows.Forms.Label();
            this.xPanel8 = new Utility.XPanel();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.je_yhtotal = new System.Windows.Forms.Label();
            this.panel_dhx = new Utility.XPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.sl_dhx = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.je_dhx = new System.Windows.Forms.Label();
            this.xPanel6 = new Utility.XPanel();
            this.label52 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.sl_ys = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.sl_cz = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.sl_ck = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.sl_hyuplevel = new System.Windows.Forms.Label();
            this.lbl_hxbs = new System.Windows.Forms.Label();
            this.sl_hx = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.sl_total = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.canvaspanel = new System.Windows.Forms.Panel();
            this.canvas = new System.Windows.Forms.FlowLayoutPanel();
            this.xLabel1 = new Utility.XLabel();
            this.btn_buda = new Utility.XLabel();
            this.btnSumbit = new Utility.XLabel();
            this.btnSumbitPrint = new Utility.XLabel();
            this.lblTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.xPanel_yj.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.xPanel5.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.xPanel7.SuspendLayout();
            this.xPanel8.SuspendLayout();
            this.panel_dhx.SuspendLayout();
            this.xPanel6.SuspendLayout();
            this.canvaspanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblTitle.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Size = new System.Drawing.Size(1200, 60);
            this.lblTitle.Text = "交班";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Controls.Add(this.btnClose);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.Image = global::UI.Properties.Resources.btn_close;
            this.btnClose.Location = new System.Drawing.Point(1140, 0);
            this.btnClose.Size = new System.Drawing.Size(60, 60);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 1;
            this.btnClose.Click += new System.EventHandler(this.Close_Click);
            // 
            // rq
            // 
            this.rq.BackColor = System.Drawing.Color.Transparent;
            this.rq.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rq.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.rq.Location = new System.Drawing.Point(20, 70);
            this.rq.Size = new System.Drawing.Size(560, 30);
            this.rq.Text = "当班时段";
            this.rq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rq.Name = "rq";
            this.rq.TabIndex = 2;
            // 
            // mc_user
            // 
            this.mc_user.BackColor = System.Drawing.Color.Transparent;
            this.mc_user.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.mc_user.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.mc_user.Location = new System.Drawing.Point(600, 70);
            this.mc_user.Size = new System.Drawing.Size(400, 30);
            this.mc_user.Text = "收银员";
            this.mc_user.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mc_user.Name = "mc_user";
            this.mc_user.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(20, 105);
            this.panel1.Size = new System.Drawing.Size(560, 480);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 4;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(560, 480);
            this.flowLayoutPanel1.Controls.Add(this.xPanel1);
            this.flowLayoutPanel1.Controls.Add(this.xPanel2);
            this.flowLayoutPanel1.Controls.Add(this.xPanel_yj);
            this.flowLayoutPanel1.Controls.Add(this.xPanel4);
            this.flowLayoutPanel1.Controls.Add(this.xPanel5);
            this.flowLayoutPanel1.Controls.Add(this.xPanel3);
            this.flowLayoutPanel1.Controls.Add(this.xPanel7);
            this.flowLayoutPanel1.Controls.Add(this.xPanel8);
            this.flowLayoutPanel1.Controls.Add(this.panel_dhx);
            this.flowLayoutPanel1.Controls.Add(this.xPanel6);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.xPanel1._Radius = 8;
            this.xPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xPanel1.Margin = new System.Windows.Forms.Padding(6);
            this.xPanel1.Size = new System.Drawing.Size(536, 100);
            this.xPanel1.Controls.Add(this.label41);
            this.xPanel1.Controls.Add(this.label11);
            this.xPanel1.Controls.Add(this.je_ys);
            this.xPanel1.Controls.Add(this.label2);
            this.xPanel1.Controls.Add(this.je_th);
            this.xPanel1.Controls.Add(this.label57);
            this.xPanel1.Controls.Add(this.je_ss);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.TabIndex = 6;
            // 
            // label41
            // 
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label41.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label41.Location = new System.Drawing.Point(12, 8);
            this.label41.Size = new System.Drawing.Size(160, 24);
            this.label41.Text = "销售";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label41.Name = "label41";
            this.label41.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label11.Location = new System.Drawing.Point(12, 40);
            this.label11.Size = new System.Drawing.Size(110, 22);
            this.label11.Text = "销售金额";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label11.Name = "label11";
            this.label11.TabIndex = 8;
            // 
            // je_ys
            // 
            this.je_ys.BackColor = System.Drawing.Color.Transparent;
            this.je_ys.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.je_ys.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.je_ys.Location = new System.Drawing.Point(12, 62);
            this.je_ys.Size = new System.Drawing.Size(150, 30);
            this.je_ys.Text = "";
            this.je_ys.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.je_ys.Name = "je_ys";
            this.je_ys.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label2.Location = new System.Drawing.Point(190, 40);
            this.label2.Size = new System.Drawing.Size(110, 22);
            this.label2.Text = "退货金额";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Name = "label2";
            this.label2.TabIndex = 10;
            // 
            // je_th
            // 
            this.je_th.BackColor = System.Drawing.Color.Transparent;
            this.je_th.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.je_th.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.je_th.Location = new System.Drawing.Point(190, 62);
            this.je_th.Size = new System.Drawing.Size(150, 30);
            this.je_th.Text = "";
            this.je_th.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.je_th.Name = "je_th";
            this.je_th.TabIndex = 11;
            // 
            // label57
            // 
            this.label57.BackColor = System.Drawing.Color.Transparent;
            this.label57.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label57.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label57.Location = new System.Drawing.Point(368, 40);
            this.label57.Size = new System.Drawing.Size(110, 22);
            this.label57.Text = "实收金额";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label57.Name = "label57";
            this.label57.TabIndex = 12;
            // 
            // je_ss
            // 
            this.je_ss.BackColor = System.Drawing.Color.Transparent;
            this.je_ss.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.je_ss.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.je_ss.Location = new System.Drawing.Point(368, 62);
            this.je_ss.Size = new System.Drawing.Size(150, 30);
            this.je_ss.Text = "";
            this.je_ss.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.je_ss.Name = "je_ss";
            this.je_ss.TabIndex = 13;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.xPanel2._Radius = 8;
            this.xPanel2.BackColor = System.Drawing.Color.Transparent;
            this.xPanel2.Margin = new System.Windows.Forms.Padding(6);
            this.xPanel2.Size = new System.Drawing.Size(170, 100);
            this.xPanel2.Controls.Add(this.label21);
            this.xPanel2.Controls.Add(this.label15);
            this.xPanel2.Controls.Add(this.je_cz);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.TabIndex = 14;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label21.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label21.Location = new System.Drawing.Point(12, 8);
            this.label21.Size = new System.Drawing.Size(160, 24);
            this.label21.Text = "会员充值";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label21.Name = "label21";
            this.label21.TabIndex = 15;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label15.Location = new System.Drawing.Point(12, 40);
            this.label15.Size = new System.Drawing.Size(110, 22);
            this.label15.Text = "充值金额";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label15.Name = "label15";
            this.label15.TabIndex = 16;
            // 
            // je_cz
            // 
            this.je_cz.BackColor = System.Drawing.Color.Transparent;
            this.je_cz.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.je_cz.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.je_cz.Location = new System.Drawing.Point(12, 62);
            this.je_cz.Size = new System.Drawing.Size(150, 30);
            this.je_cz.Text = "";
            this.je_cz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.je_cz.Name = "je_cz";
            this.je_cz.TabIndex = 17;
            // 
            // xPanel_yj
            // 
            this.xPanel_yj._BackColor = System.Drawing.Color.White;
            this.xPanel_yj._Border = 1;
            this.xPanel_yj._BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.xPanel_yj._Radius = 8;
            this.xPanel_yj.BackColor = System.Drawing.Color.Transparent;
            this.xPanel_yj.Margin = new System.Windows.Forms.Padding(6);
            this.xPanel_yj.Size = new System.Drawing.Size(170, 100);
            this.xPanel_yj.Controls.Add(this.label7);
            this.xPanel_yj.Controls.Add(this.label6);
            this.xPanel_yj.Controls.Add(this.yj_ss);
            this.xPanel_yj.Name = "xPanel_yj";
            this.xPanel_yj.TabIndex = 18;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label7.Location = new System.Drawing.Point(12, 8);
            this.label7.Size = new System.Drawing.Size(160, 24);
            this.label7.Text = "押金";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Name = "label7";
            this.label7.TabIndex = 19;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label6.Location = new System.Drawing.Point(12, 40);
            this.label6.Size = new System.Drawing.Size(110, 22);
            this.label6.Text = "押金金额";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.Name = "label6";
            this.label6.TabIndex = 20;
            // 
            // yj_ss
            // 
            this.yj_ss.BackColor = System.Drawing.Color.Transparent;
            this.yj_ss.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.yj_ss.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.yj_ss.Location = new System.Drawing.Point(12, 62);
            this.yj_ss.Size = new System.Drawing.Size(150, 30);
            this.yj_ss.Text = "";
            this.yj_ss.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.yj_ss.Name = "yj_ss";
            this.yj_ss.TabIndex = 21;
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.White;
            this.xPanel4._Border = 1;
            this.xPanel4._BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.xPanel4._Radius = 8;
            this.xPanel4.BackColor = System.Drawing.Color.Transparent;
            this.xPanel4.Margin = new System.Windows.Forms.Padding(6);
            this.xPanel4.Size = new System.Drawing.Size(170, 100);
            this.xPanel4.Controls.Add(this.label23);
            this.xPanel4.Controls.Add(this.label22);
            this.xPanel4.Controls.Add(this.je_cl);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.TabIndex = 22;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label23.Location = new System.Drawing.Point(12, 8);
            this.label23.Size = new System.Drawing.Size(160, 24);
            this.label23.Text = "存零";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label23.Name = "label23";
            this.label23.TabIndex = 23;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label22.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label22.Location = new System.Drawing.Point(12, 40);
            this.label22.Size = new System.Drawing.Size(110, 22);
            this.label22.Text = "存零金额";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label22.Name = "label22";
            this.label22.TabIndex = 24;
            // 
            // je_cl
            // 
            this.je_cl.BackColor = System.Drawing.Color.Transparent;
            this.je_cl.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.je_cl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.je_cl.Location = new System.Drawing.Point(12, 62);
            this.je_cl.Size = new System.Drawing.Size(150, 30);
            this.je_cl.Text = "";
            this.je_cl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.je_cl.Name = "je_cl";
            this.je_cl.TabIndex = 25;
            // 
            // xPanel5
            // 
            this.xPanel5._BackColor = System.Drawing.Color.White;
            this.xPanel5._Border = 1;
            this.xPanel5._BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.xPanel5._Radius = 8;
            this.xPanel5.BackColor = System.Drawing.Color.Transparent;
            this.xPanel5.Margin = new System.Windows.Forms.Padding(6);
            this.xPanel5.Size = new System.Drawing.Size(170, 100);
            this.xPanel5.Controls.Add(this.label30);
            this.xPanel5.Controls.Add(this.label29);
            this.xPanel5.Controls.Add(this.je_xj_total);
            this.xPanel5.Name = "xPanel5";
            this.xPanel5.TabIndex = 26;
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label30.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label30.Location = new System.Drawing.Point(12, 8);
            this.label30.Size = new System.Drawing.Size(160, 24);
            this.label30.Text = "现金";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label30.Name = "label30";
            this.label30.TabIndex = 27;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label29.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label29.Location = new System.Drawing.Point(12, 40);
            this.label29.Size = new System.Drawing.Size(110, 22);
            this.label29.Text = "现金合计";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label29.Name = "label29";
            this.label29.TabIndex = 28;
            // 
            // je_xj_total
            // 
            this.je_xj_total.BackColor = System.Drawing.Color.Transparent;
            this.je_xj_total.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.je_xj_total.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.je_xj_total.Location = new System.Drawing.Point(12, 62);
            this.je_xj_total.Size = new System.Drawing.Size(150, 30);
            this.je_xj_total.Text = "";
            this.je_xj_total.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.je_xj_total.Name = "je_xj_total";
            this.je_xj_total.TabIndex = 29;
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.xPanel3._Radius = 8;
            this.xPanel3.BackColor = System.Drawing.Color.Transparent;
            this.xPanel3.Margin = new System.Windows.Forms.Padding(6);
            this.xPanel3.Size = new System.Drawing.Size(170, 100);
            this.xPanel3.Controls.Add(this.label4);
            this.xPanel3.Controls.Add(this.label3);
            this.xPanel3.Controls.Add(this.je_ck);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.TabIndex = 30;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label4.Location = new System.Drawing.Point(12, 8);
            this.label4.Size = new System.Drawing.Size(160, 24);
            this.label4.Text = "次卡";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Name = "label4";
            this.label4.TabIndex = 31;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label3.Location = new System.Drawing.Point(12, 40);
            this.label3.Size = new System.Drawing.Size(110, 22);
            this.label3.Text = "次卡金额";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Name = "label3";
            this.label3.TabIndex = 32;
            // 
            // je_ck
            // 
            this.je_ck.BackColor = System.Drawing.Color.Transparent;
            this.je_ck.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.je_ck.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.je_ck.Location = new System.Drawing.Point(12, 62);
            this.je_ck.Size = new System.Drawing.Size(150, 30);
            this.je_ck.Text = "";
            this.je_ck.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.je_ck.Name = "je_ck";
            this.je_ck.TabIndex = 33;
            // 
            // xPanel7
            // 
            this.xPanel7._BackColor = System.Drawing.Color.White;
            this.xPanel7._Border = 1;
            this.xPanel7._BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.xPanel7._Radius = 8;
            this.xPanel7.BackColor = System.Drawing.Color.Transparent;
            this.xPanel7.Margin = new System.Windows.Forms.Padding(6);
            this.xPanel7.Size = new System.Drawing.Size(170, 100);
            this.xPanel7.Controls.Add(this.label9);
            this.xPanel7.Controls.Add(this.label8);
            this.xPanel7.Controls.Add(this.je_hyuplevel);
            this.xPanel7.Name = "xPanel7";
            this.xPanel7.TabIndex = 34;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label9.Location = new System.Drawing.Point(12, 8);
            this.label9.Size = new System.Drawing.Size(160, 24);
            this.label9.Text = "会员升级";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9.Name = "label9";
            this.label9.TabIndex = 35;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label8.Location = new System.Drawing.Point(12, 40);
            this.label8.Size = new System.Drawing.Size(110, 22);
            this.label8.Text = "升级金额";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Name = "label8";
            this.label8.TabIndex = 36;
            // 
            // je_hyuplevel
            // 
            this.je_hyuplevel.BackColor = System.Drawing.Color.Transparent;
            this.je_hyuplevel.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.je_hyuplevel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.je_hyuplevel.Location = new System.Drawing.Point(12, 62);
            this.je_hyuplevel.Size = new System.Drawing.Size(150, 30);
            this.je_hyuplevel.Text = "";
            this.je_hyuplevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.je_hyuplevel.Name = "je_hyuplevel";
            this.je_hyuplevel.TabIndex = 37;
            // 
            // xPanel8
            // 
            this.xPanel8._BackColor = System.Drawing.Color.White;
            this.xPanel8._Border = 1;
            this.xPanel8._BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.xPanel8._Radius = 8;
            this.xPanel8.BackColor = System.Drawing.Color.Transparent;
            this.xPanel8.Margin = new System.Windows.Forms.Padding(6);
            this.xPanel8.Size = new System.Drawing.Size(170, 100);
            this.xPanel8.Controls.Add(this.label16);
            this.xPanel8.Controls.Add(this.label14);
            this.xPanel8.Controls.Add(this.je_yhtotal);
            this.xPanel8.Name = "xPanel8";
            this.xPanel8.TabIndex = 38;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label16.Location = new System.Drawing.Point(12, 8);
            this.label16.Size = new System.Drawing.Size(160, 24);
            this.label16.Text = "优惠";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label16.Name = "label16";
            this.label16.TabIndex = 39;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label14.Location = new System.Drawing.Point(12, 40);
            this.label14.Size = new System.Drawing.Size(110, 22);
            this.label14.Text = "优惠金额";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label14.Name = "label14";
            this.label14.TabIndex = 40;
            // 
            // je_yhtotal
            // 
            this.je_yhtotal.BackColor = System.Drawing.Color.Transparent;
            this.je_yhtotal.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.je_yhtotal.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.je_yhtotal.Location = new System.Drawing.Point(12, 62);
            this.je_yhtotal.Size = new System.Drawing.Size(150, 30);
            this.je_yhtotal.Text = "";
            this.je_yhtotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.je_yhtotal.Name = "je_yhtotal";
            this.je_yhtotal.TabIndex = 41;
            // 
            // panel_dhx
            // 
            this.panel_dhx._BackColor = System.Drawing.Color.White;
            this.panel_dhx._Border = 1;
            this.panel_dhx._BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.panel_dhx._Radius = 8;
            this.panel_dhx.BackColor = System.Drawing.Color.Transparent;
            this.panel_dhx.Margin = new System.Windows.Forms.Padding(6);
            this.panel_dhx.Size = new System.Drawing.Size(352, 100);
            this.panel_dhx.Visible = false;
            this.panel_dhx.Controls.Add(this.label13);
            this.panel_dhx.Controls.Add(this.label10);
            this.panel_dhx.Controls.Add(this.sl_dhx);
            this.panel_dhx.Controls.Add(this.label12);
            this.panel_dhx.Controls.Add(this.je_dhx);
            this.panel_dhx.Name = "panel_dhx";
            this.panel_dhx.TabIndex = 42;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label13.Location = new System.Drawing.Point(12, 8);
            this.label13.Size = new System.Drawing.Size(160, 24);
            this.label13.Text = "待核销单据";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label13.Name = "label13";
            this.label13.TabIndex = 43;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label10.Location = new System.Drawing.Point(12, 40);
            this.label10.Size = new System.Drawing.Size(110, 22);
            this.label10.Text = "单数";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label10.Name = "label10";
            this.label10.TabIndex = 44;
            // 
            // sl_dhx
            // 
            this.sl_dhx.BackColor = System.Drawing.Color.Transparent;
            this.sl_dhx.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sl_dhx.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.sl_dhx.Location = new System.Drawing.Point(12, 62);
            this.sl_dhx.Size = new System.Drawing.Size(150, 30);
            this.sl_dhx.Text = "";
            this.sl_dhx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sl_dhx.Name = "sl_dhx";
            this.sl_dhx.TabIndex = 45;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label12.Location = new System.Drawing.Point(190, 40);
            this.label12.Size = new System.Drawing.Size(110, 22);
            this.label12.Text = "金额";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label12.Name = "label12";
            this.label12.TabIndex = 46;
            // 
            // je_dhx
            // 
            this.je_dhx.BackColor = System.Drawing.Color.Transparent;
            this.je_dhx.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.je_dhx.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.je_dhx.Location = new System.Drawing.Point(190, 62);
            this.je_dhx.Size = new System.Drawing.Size(150, 30);
            this.je_dhx.Text = "";
            this.je_dhx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.je_dhx.Name = "je_dhx";
            this.je_dhx.TabIndex = 47;
            // 
            // xPanel6
            // 
            this.xPanel6._BackColor = System.Drawing.Color.White;
            this.xPanel6._Border = 1;
            this.xPanel6._BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.xPanel6._Radius = 8;
            this.xPanel6.BackColor = System.Drawing.Color.Transparent;
            this.xPanel6.Margin = new System.Windows.Forms.Padding(6);
            this.xPanel6.Size = new System.Drawing.Size(536, 130);
            this.xPanel6.Controls.Add(this.label52);
            this.xPanel6.Controls.Add(this.label45);
            this.xPanel6.Controls.Add(this.sl_ys);
            this.xPanel6.Controls.Add(this.label47);
            this.xPanel6.Controls.Add(this.sl_cz);
            this.xPanel6.Controls.Add(this.label49);
            this.xPanel6.Controls.Add(this.sl_ck);
            this.xPanel6.Controls.Add(this.label5);
            this.xPanel6.Controls.Add(this.sl_hyuplevel);
            this.xPanel6.Controls.Add(this.lbl_hxbs);
            this.xPanel6.Controls.Add(this.sl_hx);
            this.xPanel6.Controls.Add(this.label51);
            this.xPanel6.Controls.Add(this.sl_total);
            this.xPanel6.Name = "xPanel6";
            this.xPanel6.TabIndex = 48;
            // 
            // label52
            // 
            this.label52.BackColor = System.Drawing.Color.Transparent;
            this.label52.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label52.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label52.Location = new System.Drawing.Point(12, 8);
            this.label52.Size = new System.Drawing.Size(160, 24);
            this.label52.Text = "单数统计";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label52.Name = "label52";
            this.label52.TabIndex = 49;
            // 
            // label45
            // 
            this.label45.BackColor = System.Drawing.Color.Transparent;
            this.label45.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label45.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label45.Location = new System.Drawing.Point(12, 40);
            this.label45.Size = new System.Drawing.Size(110, 22);
            this.label45.Text = "销售单数";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label45.Name = "label45";
            this.label45.TabIndex = 50;
            // 
            // sl_ys
            // 
            this.sl_ys.BackColor = System.Drawing.Color.Transparent;
            this.sl_ys.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sl_ys.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.sl_ys.Location = new System.Drawing.Point(12, 62);
            this.sl_ys.Size = new System.Drawing.Size(100, 30);
            this.sl_ys.Text = "";
            this.sl_ys.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sl_ys.Name = "sl_ys";
            this.sl_ys.TabIndex = 51;
            // 
            // label47
            // 
            this.label47.BackColor = System.Drawing.Color.Transparent;
            this.label47.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label47.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label47.Location = new System.Drawing.Point(130, 40);
            this.label47.Size = new System.Drawing.Size(110, 22);
            this.label47.Text = "充值单数";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label47.Name = "label47";
            this.label47.TabIndex = 52;
            // 
            // sl_cz
            // 
            this.sl_cz.BackColor = System.Drawing.Color.Transparent;
            this.sl_cz.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sl_cz.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.sl_cz.Location = new System.Drawing.Point(130, 62);
            this.sl_cz.Size = new System.Drawing.Size(100, 30);
            this.sl_cz.Text = "";
            this.sl_cz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sl_cz.Name = "sl_cz";
            this.sl_cz.TabIndex = 53;
            // 
            // label49
            // 
            this.label49.BackColor = System.Drawing.Color.Transparent;
            this.label49.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label49.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label49.Location = new System.Drawing.Point(248, 40);
            this.label49.Size = new System.Drawing.Size(110, 22);
            this.label49.Text = "次卡单数";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label49.Name = "label49";
            this.label49.TabIndex = 54;
            // 
            // sl_ck
            // 
            this.sl_ck.BackColor = System.Drawing.Color.Transparent;
            this.sl_ck.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sl_ck.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.sl_ck.Location = new System.Drawing.Point(248, 62);
            this.sl_ck.Size = new System.Drawing.Size(100, 30);
            this.sl_ck.Text = "";
            this.sl_ck.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sl_ck.Name = "sl_ck";
            this.sl_ck.TabIndex = 55;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label5.Location = new System.Drawing.Point(366, 40);
            this.label5.Size = new System.Drawing.Size(110, 22);
            this.label5.Text = "升级单数";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Name = "label5";
            this.label5.TabIndex = 56;
            // 
            // sl_hyuplevel
            // 
            this.sl_hyuplevel.BackColor = System.Drawing.Color.Transparent;
            this.sl_hyuplevel.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sl_hyuplevel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.sl_hyuplevel.Location = new System.Drawing.Point(366, 62);
            this.sl_hyuplevel.Size = new System.Drawing.Size(100, 30);
            this.sl_hyuplevel.Text = "";
            this.sl_hyuplevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sl_hyuplevel.Name = "sl_hyuplevel";
            this.sl_hyuplevel.TabIndex = 57;
            // 
            // lbl_hxbs
            // 
            this.lbl_hxbs.BackColor = System.Drawing.Color.Transparent;
            this.lbl_hxbs.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_hxbs.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lbl_hxbs.Location = new System.Drawing.Point(12, 94);
            this.lbl_hxbs.Size = new System.Drawing.Size(110, 22);
            this.lbl_hxbs.Text = "换现单数";
            this.lbl_hxbs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_hxbs.Name = "lbl_hxbs";
            this.lbl_hxbs.TabIndex = 58;
            // 
            // sl_hx
            // 
            this.sl_hx.BackColor = System.Drawing.Color.Transparent;
            this.sl_hx.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sl_hx.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.sl_hx.Location = new System.Drawing.Point(100, 92);
            this.sl_hx.Size = new System.Drawing.Size(80, 30);
            this.sl_hx.Text = "";
            this.sl_hx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sl_hx.Name = "sl_hx";
            this.sl_hx.TabIndex = 59;
            // 
            // label51
            // 
            this.label51.BackColor = System.Drawing.Color.Transparent;
            this.label51.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label51.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label51.Location = new System.Drawing.Point(248, 94);
            this.label51.Size = new System.Drawing.Size(88, 22);
            this.label51.Text = "总单数";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label51.Name = "label51";
            this.label51.TabIndex = 60;
            // 
            // sl_total
            // 
            this.sl_total.BackColor = System.Drawing.Color.Transparent;
            this.sl_total.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sl_total.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.sl_total.Location = new System.Drawing.Point(340, 92);
            this.sl_total.Size = new System.Drawing.Size(100, 30);
            this.sl_total.Text = "";
            this.sl_total.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sl_total.Name = "sl_total";
            this.sl_total.TabIndex = 61;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoScroll = true;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.WrapContents = false;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(600, 105);
            this.flowLayoutPanel2.Size = new System.Drawing.Size(230, 480);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.TabIndex = 62;
            // 
            // canvaspanel
            // 
            this.canvaspanel.AutoScroll = true;
            this.canvaspanel.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.canvaspanel.Location = new System.Drawing.Point(850, 105);
            this.canvaspanel.Size = new System.Drawing.Size(337, 480);
            this.canvaspanel.Controls.Add(this.canvas);
            this.canvaspanel.Name = "canvaspanel";
            this.canvaspanel.TabIndex = 63;
            // 
            // canvas
            // 
            this.canvas.AutoSize = true;
            this.canvas.BackColor = System.Drawing.Color.White;
            this.canvas.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.canvas.WrapContents = false;
            this.canvas.Location = new System.Drawing.Point(0, 0);
            this.canvas.Size = new System.Drawing.Size(320, 480);
            this.canvas.Name = "canvas";
            this.canvas.TabIndex = 64;
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.White;
            this.xLabel1._Border = 1;
            this.xLabel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel1._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel1._Radius = 15;
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.Location = new System.Drawing.Point(20, 606);
            this.xLabel1.Size = new System.Drawing.Size(170, 52);
            this.xLabel1.Text = "销售报表(F3)";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.TabIndex = 65;
            this.xLabel1.Click += new System.EventHandler(this.xLabel1_Click);
            // 
            // btn_buda
            // 
            this.btn_buda._BackColor = System.Drawing.Color.White;
            this.btn_buda._Border = 1;
            this.btn_buda._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_buda._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_buda._Radius = 15;
            this.btn_buda.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_buda.Location = new System.Drawing.Point(200, 606);
            this.btn_buda.Size = new System.Drawing.Size(170, 52);
            this.btn_buda.Text = "补打交班单(F2)";
            this.btn_buda.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_buda.Name = "btn_buda";
            this.btn_buda.TabIndex = 66;
            this.btn_buda.Click += new System.EventHandler(this.btn_buda_Click);
            // 
            // btnSumbit
            // 
            this.btnSumbit._BackColor = System.Drawing.Color.White;
            this.btnSumbit._Border = 1;
            this.btnSumbit._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSumbit._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSumbit._Radius = 15;
            this.btnSumbit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSumbit.Location = new System.Drawing.Point(830, 606);
            this.btnSumbit.Size = new System.Drawing.Size(170, 52);
            this.btnSumbit.Text = "交班(F1)";
            this.btnSumbit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSumbit.Name = "btnSumbit";
            this.btnSumbit.TabIndex = 67;
            this.btnSumbit.Click += new System.EventHandler(this.btnSumbit_Click);
            // 
            // btnSumbitPrint
            // 
            this.btnSumbitPrint._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSumbitPrint._Border = 0;
            this.btnSumbitPrint._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSumbitPrint._ForeColor = System.Drawing.Color.White;
            this.btnSumbitPrint._Radius = 15;
            this.btnSumbitPrint.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSumbitPrint.Location = new System.Drawing.Point(1010, 606);
            this.btnSumbitPrint.Size = new System.Drawing.Size(170, 52);
            this.btnSumbitPrint.Text = "交班并打印";
            this.btnSumbitPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSumbitPrint.Name = "btnSumbitPrint";
            this.btnSumbitPrint.TabIndex = 68;
            this.btnSumbitPrint.Click += new System.EventHandler(this.btnSumbitPrint_Click);
            // 
            // FrmNextshift
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1200, 680);
            this.Controls.Add(this.btnSumbitPrint);
            this.Controls.Add(this.btnSumbit);
            this.Controls.Add(this.btn_buda);
            this.Controls.Add(this.xLabel1);
            this.Controls.Add(this.canvaspanel);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.mc_user);
            this.Controls.Add(this.rq);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmNextshift";
            this.Text = "交班";
            this.Load += new System.EventHandler(this.FrmNextShift_Load);
            this.canvaspanel.ResumeLayout(false);
            this.canvaspanel.PerformLayout();
            this.xPanel6.ResumeLayout(false);
            this.xPanel6.PerformLayout();
            this.panel_dhx.ResumeLayout(false);
            this.panel_dhx.PerformLayout();
            this.xPanel8.ResumeLayout(false);
            this.xPanel8.PerformLayout();
            this.xPanel7.ResumeLayout(false);
            this.xPanel7.PerformLayout();
            this.xPanel3.ResumeLayout(false);
            this.xPanel3.PerformLayout();
            this.xPanel5.ResumeLayout(false);
            this.xPanel5.PerformLayout();
            this.xPanel4.ResumeLayout(false);
            this.xPanel4.PerformLayout();
            this.xPanel_yj.ResumeLayout(false);
            this.xPanel_yj.PerformLayout();
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.lblTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
