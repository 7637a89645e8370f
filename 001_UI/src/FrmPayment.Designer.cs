using System;
using System.Windows.Forms;

namespace UI
{
    public partial class FrmPayment : FormBase
    {
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPayment));
            container = new System.Windows.Forms.Panel();
            PNLRIGHT = new System.Windows.Forms.Panel();
            PNLCONTENT = new System.Windows.Forms.Panel();
            panel6 = new System.Windows.Forms.Panel();
            keyboardLarge1 = new Utility.Controls.Keyboard.KeyboardLarge();
            panel_pos_fixed_cash = new System.Windows.Forms.FlowLayoutPanel();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            memberBack = new Utility.XPanel();
            flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            label17 = new System.Windows.Forms.Label();
            memberFl = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            memberYe = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            memberZk = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            memberZc = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            memberJf = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            memberZs = new System.Windows.Forms.Label();
            btnCancelMember = new System.Windows.Forms.Label();
            btnRecharge = new Utility.XLabel();
            memberCard = new System.Windows.Forms.Label();
            memberPhone = new System.Windows.Forms.Label();
            memberName = new System.Windows.Forms.Label();
            label07 = new System.Windows.Forms.PictureBox();
            btnMember = new System.Windows.Forms.Panel();
            label7 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            xLabel1 = new Utility.XLabel();
            jfdxBack = new Utility.XPanel();
            cb_jedx = new System.Windows.Forms.Label();
            txt_jfdx_je = new System.Windows.Forms.TextBox();
            panel5 = new System.Windows.Forms.Panel();
            label18 = new System.Windows.Forms.Label();
            lbl_jfdx_max_je = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            couponBack = new System.Windows.Forms.Panel();
            btnMoreCoupon = new System.Windows.Forms.Label();
            lblCouponUse = new System.Windows.Forms.Label();
            lblCouponDate = new System.Windows.Forms.Label();
            lblCouponAmount = new System.Windows.Forms.Label();
            lblCouponName = new System.Windows.Forms.Label();
            lblCouponCount = new System.Windows.Forms.Label();
            flpOther = new System.Windows.Forms.FlowLayoutPanel();
            btnZDYH = new System.Windows.Forms.Label();
            tips_zdyh = new System.Windows.Forms.PictureBox();
            btnZDDZ = new System.Windows.Forms.Label();
            tips_zddz = new System.Windows.Forms.Label();
            btnBZ = new System.Windows.Forms.Label();
            btnYHQ = new System.Windows.Forms.Label();
            tips_yhq = new System.Windows.Forms.PictureBox();
            btnCL = new System.Windows.Forms.Label();
            btnDouyinYhq = new System.Windows.Forms.Label();
            tips_dyyhq = new System.Windows.Forms.PictureBox();
            label15 = new System.Windows.Forms.Label();
            label155 = new System.Windows.Forms.Label();
            PNLPAYTYPE = new System.Windows.Forms.FlowLayoutPanel();
            PNLSTATISTICAL = new System.Windows.Forms.Panel();
            panel_ck = new System.Windows.Forms.FlowLayoutPanel();
            labelyhq_1 = new System.Windows.Forms.Panel();
            labelyhq = new System.Windows.Forms.Label();
            lbl_je_yhq = new System.Windows.Forms.Label();
            lbl_ck_1 = new System.Windows.Forms.Panel();
            lbl_ck = new System.Windows.Forms.Label();
            lbl_je_ck = new System.Windows.Forms.Label();
            lbl_jfdx_1 = new System.Windows.Forms.Panel();
            lbl_jfdx = new System.Windows.Forms.Label();
            lbl_jedx_je = new System.Windows.Forms.Label();
            panel3 = new System.Windows.Forms.Panel();
            lblDaishou = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            lblYishou = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            lblYingshou = new System.Windows.Forms.Label();
            lblRMB1 = new System.Windows.Forms.Label();
            label03 = new System.Windows.Forms.Label();
            label02 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label01 = new System.Windows.Forms.Label();
            lblNext = new System.Windows.Forms.Label();
            lblPrevious = new System.Windows.Forms.Label();
            textback = new System.Windows.Forms.FlowLayoutPanel();
            lblZFLXNAME = new System.Windows.Forms.Label();
            flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            txtShishou = new System.Windows.Forms.TextBox();
            lblRMB4 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.PictureBox();
            label05 = new System.Windows.Forms.Label();
            flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            txtZhaoling = new System.Windows.Forms.Label();
            lblRMB5 = new System.Windows.Forms.Label();
            PNLLEFT = new System.Windows.Forms.Panel();
            PANELBILL = new System.Windows.Forms.Panel();
            panel4 = new System.Windows.Forms.Panel();
            flpLine = new System.Windows.Forms.FlowLayoutPanel();
            flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            panel_HEJI = new System.Windows.Forms.Panel();
            lblHEJI = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            panel_dabao = new System.Windows.Forms.Panel();
            labelDABAO = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            panel_ZDZR = new System.Windows.Forms.Panel();
            label3 = new System.Windows.Forms.Label();
            lblZDZR = new System.Windows.Forms.Label();
            panel_CPYH = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            lblCPYH = new System.Windows.Forms.Label();
            panel_ZDML = new System.Windows.Forms.Panel();
            label8 = new System.Windows.Forms.Label();
            lblZDML = new System.Windows.Forms.Label();
            flphead = new System.Windows.Forms.FlowLayoutPanel();
            lbluser = new System.Windows.Forms.Label();
            lblTIME = new System.Windows.Forms.Label();
            lblDH = new System.Windows.Forms.Label();
            line1 = new System.Windows.Forms.Label();
            linePager = new Utility.XPanel();
            linePage = new System.Windows.Forms.Label();
            lineNext = new System.Windows.Forms.Label();
            linePrevious = new System.Windows.Forms.Label();
            lineYingshou = new System.Windows.Forms.Label();
            lineSL = new System.Windows.Forms.Label();
            lblRMB6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            lblBZ = new System.Windows.Forms.Label();
            PNLHEADER = new System.Windows.Forms.Panel();
            BTNCLOSE = new System.Windows.Forms.Label();
            LBLTITEL = new System.Windows.Forms.Label();
            container.SuspendLayout();
            PNLRIGHT.SuspendLayout();
            PNLCONTENT.SuspendLayout();
            panel6.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            memberBack.SuspendLayout();
            flowLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(label07)).BeginInit();
            btnMember.SuspendLayout();
            jfdxBack.SuspendLayout();
            couponBack.SuspendLayout();
            flpOther.SuspendLayout();
            btnZDYH.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tips_zdyh)).BeginInit();
            btnZDDZ.SuspendLayout();
            btnYHQ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tips_yhq)).BeginInit();
            btnDouyinYhq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tips_dyyhq)).BeginInit();
            PNLSTATISTICAL.SuspendLayout();
            panel_ck.SuspendLayout();
            labelyhq_1.SuspendLayout();
            lbl_ck_1.SuspendLayout();
            lbl_jfdx_1.SuspendLayout();
            panel3.SuspendLayout();
            lblDaishou.SuspendLayout();
            panel2.SuspendLayout();
            lblYishou.SuspendLayout();
            panel1.SuspendLayout();
            lblYingshou.SuspendLayout();
            textback.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(label11)).BeginInit();
            flowLayoutPanel3.SuspendLayout();
            PNLLEFT.SuspendLayout();
            PANELBILL.SuspendLayout();
            panel4.SuspendLayout();
            flowLayoutPanel5.SuspendLayout();
            panel_HEJI.SuspendLayout();
            panel_dabao.SuspendLayout();
            panel_ZDZR.SuspendLayout();
            panel_CPYH.SuspendLayout();
            panel_ZDML.SuspendLayout();
            linePager.SuspendLayout();
            PNLHEADER.SuspendLayout();
            SuspendLayout();
            // 
            // container
            // 
            container.Controls.Add(PNLRIGHT);
            container.Controls.Add(PNLLEFT);
            container.Dock = System.Windows.Forms.DockStyle.Fill;
            container.Location = new System.Drawing.Point(0, 60);
            container.Name = "container";
            container.Size = new System.Drawing.Size(1332, 660);
            container.TabIndex = 2;
            // 
            // PNLRIGHT
            // 
            PNLRIGHT.AutoScroll = true;
            PNLRIGHT.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            PNLRIGHT.Controls.Add(PNLCONTENT);
            PNLRIGHT.Dock = System.Windows.Forms.DockStyle.Fill;
            PNLRIGHT.Location = new System.Drawing.Point(412, 0);
            PNLRIGHT.Name = "PNLRIGHT";
            PNLRIGHT.Size = new System.Drawing.Size(920, 660);
            PNLRIGHT.TabIndex = 0;
            // 
            // PNLCONTENT
            // 
            PNLCONTENT.BackColor = System.Drawing.Color.Transparent;
            PNLCONTENT.BackgroundImage = (System.Drawing.Image)resources.GetObject("PNLCONTENT.BackgroundImage");
            PNLCONTENT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            PNLCONTENT.Controls.Add(panel6);
            PNLCONTENT.Controls.Add(flowLayoutPanel1);
            PNLCONTENT.Controls.Add(PNLPAYTYPE);
            PNLCONTENT.Controls.Add(PNLSTATISTICAL);
            PNLCONTENT.Controls.Add(lblNext);
            PNLCONTENT.Controls.Add(lblPrevious);
            PNLCONTENT.Controls.Add(textback);
            PNLCONTENT.Location = new System.Drawing.Point(10, 10);
            PNLCONTENT.Name = "PNLCONTENT";
            PNLCONTENT.Size = new System.Drawing.Size(898, 640);
            PNLCONTENT.TabIndex = 3;
            // 
            // panel6
            // 
            panel6.Controls.Add(this.keyboardLarge1);
            panel6.Controls.Add(this.panel_pos_fixed_cash);
            panel6.Location = new System.Drawing.Point(352, 338);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(540, 298);
            panel6.TabIndex = 17;
            // 
            // keyboardLarge1
            // 
            keyboardLarge1.BackColor = System.Drawing.Color.White;
            keyboardLarge1.Dock = System.Windows.Forms.DockStyle.Fill;
            keyboardLarge1.Location = new System.Drawing.Point(0, 48);
            keyboardLarge1.Name = "keyboardLarge1";
            keyboardLarge1.Size = new System.Drawing.Size(540, 250);
            keyboardLarge1.TabIndex = 16;
            // 
            // panel_pos_fixed_cash
            // 
            panel_pos_fixed_cash.Dock = System.Windows.Forms.DockStyle.Top;
            panel_pos_fixed_cash.Location = new System.Drawing.Point(0, 0);
            panel_pos_fixed_cash.Name = "panel_pos_fixed_cash";
            panel_pos_fixed_cash.Size = new System.Drawing.Size(540, 48);
            panel_pos_fixed_cash.TabIndex = 17;
            panel_pos_fixed_cash.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(memberBack);
            flowLayoutPanel1.Controls.Add(btnMember);
            flowLayoutPanel1.Controls.Add(jfdxBack);
            flowLayoutPanel1.Controls.Add(couponBack);
            flowLayoutPanel1.Controls.Add(flpOther);
            flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(332, 640);
            flowLayoutPanel1.TabIndex = 15;
            // 
            // memberBack
            // 
            memberBack._BackColor = System.Drawing.Color.White;
            memberBack._Border = 1;
            memberBack._BorderColor = System.Drawing.Color.FromArgb(201, 201, 201);
            memberBack._Radius = 15;
            memberBack.BackColor = System.Drawing.Color.Transparent;
            memberBack.Controls.Add(flowLayoutPanel4);
            memberBack.Controls.Add(btnCancelMember);
            memberBack.Controls.Add(btnRecharge);
            memberBack.Controls.Add(memberCard);
            memberBack.Controls.Add(memberPhone);
            memberBack.Controls.Add(memberName);
            memberBack.Controls.Add(label07);
            memberBack.Location = new System.Drawing.Point(8, 8);
            memberBack.Margin = new System.Windows.Forms.Padding(8, 8, 0, 5);
            memberBack.Name = "memberBack";
            memberBack.Size = new System.Drawing.Size(319, 185);
            memberBack.TabIndex = 9;
            memberBack.Visible = false;
            // 
            // flowLayoutPanel4
            // 
            flowLayoutPanel4.Controls.Add(label17);
            flowLayoutPanel4.Controls.Add(memberFl);
            flowLayoutPanel4.Controls.Add(label20);
            flowLayoutPanel4.Controls.Add(memberYe);
            flowLayoutPanel4.Controls.Add(label22);
            flowLayoutPanel4.Controls.Add(memberZk);
            flowLayoutPanel4.Controls.Add(label24);
            flowLayoutPanel4.Controls.Add(memberZc);
            flowLayoutPanel4.Controls.Add(label26);
            flowLayoutPanel4.Controls.Add(memberJf);
            flowLayoutPanel4.Controls.Add(label28);
            flowLayoutPanel4.Controls.Add(memberZs);
            flowLayoutPanel4.Location = new System.Drawing.Point(3, 79);
            flowLayoutPanel4.Name = "flowLayoutPanel4";
            flowLayoutPanel4.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            flowLayoutPanel4.Size = new System.Drawing.Size(319, 102);
            flowLayoutPanel4.TabIndex = 0;
            // 
            // label17
            // 
            label17.BackColor = System.Drawing.Color.Transparent;
            label17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            label17.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label17.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            label17.Location = new System.Drawing.Point(6, 13);
            label17.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(40, 20);
            label17.TabIndex = 8;
            label17.Text = "等级:";
            label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // memberFl
            // 
            memberFl.AccessibleName = "nolang";
            memberFl.AutoEllipsis = true;
            memberFl.BackColor = System.Drawing.Color.Transparent;
            memberFl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            memberFl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            memberFl.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            memberFl.Location = new System.Drawing.Point(52, 13);
            memberFl.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            memberFl.Name = "memberFl";
            memberFl.Size = new System.Drawing.Size(95, 20);
            memberFl.TabIndex = 9;
            memberFl.Text = "普通会员";
            memberFl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label20
            // 
            label20.BackColor = System.Drawing.Color.Transparent;
            label20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            label20.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label20.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            label20.Location = new System.Drawing.Point(153, 13);
            label20.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(73, 20);
            label20.TabIndex = 10;
            label20.Text = "总余额:";
            label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // memberYe
            // 
            memberYe.AccessibleName = "A";
            memberYe.BackColor = System.Drawing.Color.Transparent;
            memberYe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            memberYe.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            memberYe.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            memberYe.Location = new System.Drawing.Point(232, 13);
            memberYe.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            memberYe.Name = "memberYe";
            memberYe.Size = new System.Drawing.Size(76, 20);
            memberYe.TabIndex = 11;
            memberYe.Text = "0.00";
            memberYe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            label22.BackColor = System.Drawing.Color.Transparent;
            label22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            label22.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label22.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            label22.Location = new System.Drawing.Point(6, 43);
            label22.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(40, 20);
            label22.TabIndex = 12;
            label22.Text = "优惠:";
            label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // memberZk
            // 
            memberZk.AccessibleName = "nolang";
            memberZk.BackColor = System.Drawing.Color.Transparent;
            memberZk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            memberZk.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            memberZk.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            memberZk.Location = new System.Drawing.Point(52, 43);
            memberZk.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            memberZk.Name = "memberZk";
            memberZk.Size = new System.Drawing.Size(95, 20);
            memberZk.TabIndex = 13;
            memberZk.Text = "8折";
            memberZk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            label24.BackColor = System.Drawing.Color.Transparent;
            label24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            label24.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label24.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            label24.Location = new System.Drawing.Point(153, 43);
            label24.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(73, 20);
            label24.TabIndex = 14;
            label24.Text = "正常账户:";
            label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // memberZc
            // 
            memberZc.AccessibleName = "A";
            memberZc.BackColor = System.Drawing.Color.Transparent;
            memberZc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            memberZc.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            memberZc.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            memberZc.Location = new System.Drawing.Point(232, 43);
            memberZc.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            memberZc.Name = "memberZc";
            memberZc.Size = new System.Drawing.Size(76, 20);
            memberZc.TabIndex = 15;
            memberZc.Text = "0.00";
            memberZc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            label26.BackColor = System.Drawing.Color.Transparent;
            label26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            label26.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label26.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            label26.Location = new System.Drawing.Point(6, 73);
            label26.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(40, 20);
            label26.TabIndex = 16;
            label26.Text = "积分:";
            label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // memberJf
            // 
            memberJf.AccessibleName = "A";
            memberJf.BackColor = System.Drawing.Color.Transparent;
            memberJf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            memberJf.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            memberJf.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            memberJf.Location = new System.Drawing.Point(52, 73);
            memberJf.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            memberJf.Name = "memberJf";
            memberJf.Size = new System.Drawing.Size(95, 20);
            memberJf.TabIndex = 17;
            memberJf.Text = "0.00";
            memberJf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            label28.BackColor = System.Drawing.Color.Transparent;
            label28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            label28.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label28.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            label28.Location = new System.Drawing.Point(153, 73);
            label28.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(73, 20);
            label28.TabIndex = 18;
            label28.Text = "赠送账户:";
            label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // memberZs
            // 
            memberZs.AccessibleName = "A";
            memberZs.BackColor = System.Drawing.Color.Transparent;
            memberZs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            memberZs.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            memberZs.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            memberZs.Location = new System.Drawing.Point(232, 73);
            memberZs.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            memberZs.Name = "memberZs";
            memberZs.Size = new System.Drawing.Size(76, 20);
            memberZs.TabIndex = 19;
            memberZs.Text = "0.00";
            memberZs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancelMember
            // 
            btnCancelMember.Image = (System.Drawing.Image)resources.GetObject("btnCancelMember.Image");
            btnCancelMember.Location = new System.Drawing.Point(287, 10);
            btnCancelMember.Name = "btnCancelMember";
            btnCancelMember.Size = new System.Drawing.Size(30, 26);
            btnCancelMember.TabIndex = 10;
            btnCancelMember.Click += new System.EventHandler(btnExitMember_Click);
            // 
            // btnRecharge
            // 
            btnRecharge._BackColor = System.Drawing.Color.White;
            btnRecharge._Border = 1;
            btnRecharge._BorderColor = System.Drawing.Color.FromArgb(235, 117, 106);
            btnRecharge._ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            btnRecharge._Radius = 5;
            btnRecharge.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnRecharge.Location = new System.Drawing.Point(219, 10);
            btnRecharge.Name = "btnRecharge";
            btnRecharge.Size = new System.Drawing.Size(50, 28);
            btnRecharge.TabIndex = 9;
            btnRecharge.Text = "充值";
            btnRecharge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnRecharge.Click += new System.EventHandler(btnHyCz_Click);
            // 
            // memberCard
            // 
            memberCard.AccessibleName = "nolang";
            memberCard.BackColor = System.Drawing.Color.Transparent;
            memberCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            memberCard.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            memberCard.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            memberCard.Location = new System.Drawing.Point(91, 54);
            memberCard.Name = "memberCard";
            memberCard.Size = new System.Drawing.Size(115, 19);
            memberCard.TabIndex = 6;
            memberCard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // memberPhone
            // 
            memberPhone.AccessibleName = "nolang";
            memberPhone.AutoEllipsis = true;
            memberPhone.BackColor = System.Drawing.Color.Transparent;
            memberPhone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            memberPhone.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            memberPhone.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            memberPhone.Location = new System.Drawing.Point(91, 33);
            memberPhone.Name = "memberPhone";
            memberPhone.Size = new System.Drawing.Size(115, 19);
            memberPhone.TabIndex = 7;
            memberPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // memberName
            // 
            memberName.AccessibleName = "nolang";
            memberName.BackColor = System.Drawing.Color.Transparent;
            memberName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            memberName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            memberName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            memberName.Location = new System.Drawing.Point(91, 8);
            memberName.Name = "memberName";
            memberName.Size = new System.Drawing.Size(115, 22);
            memberName.TabIndex = 8;
            memberName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label07
            // 
            label07.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            label07.BackgroundImage = (System.Drawing.Image)resources.GetObject("label07.BackgroundImage");
            label07.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            label07.Location = new System.Drawing.Point(17, 11);
            label07.Name = "label07";
            label07.Size = new System.Drawing.Size(55, 55);
            label07.TabIndex = 2;
            label07.TabStop = false;
            // 
            // btnMember
            // 
            btnMember.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            btnMember.Controls.Add(label7);
            btnMember.Controls.Add(label6);
            btnMember.Controls.Add(xLabel1);
            btnMember.Location = new System.Drawing.Point(3, 201);
            btnMember.Name = "btnMember";
            btnMember.Size = new System.Drawing.Size(325, 106);
            btnMember.TabIndex = 0;
            // 
            // label7
            // 
            label7.AutoEllipsis = true;
            label7.BackColor = System.Drawing.Color.Transparent;
            label7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            label7.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label7.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            label7.Location = new System.Drawing.Point(88, 28);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(193, 52);
            label7.TabIndex = 13;
            label7.Text = "选择会员/注册";
            label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label7.Click += new System.EventHandler(btnMember_Click);
            // 
            // label6
            // 
            label6.AutoEllipsis = true;
            label6.BackColor = System.Drawing.Color.Transparent;
            label6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label6.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            label6.Image = Properties.Resources.member_icon;
            label6.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            label6.Location = new System.Drawing.Point(47, 30);
            label6.Name = "label6";
            label6.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            label6.Size = new System.Drawing.Size(40, 47);
            label6.TabIndex = 12;
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label6.Click += new System.EventHandler(btnMember_Click);
            // 
            // xLabel1
            // 
            xLabel1._BackColor = System.Drawing.Color.White;
            xLabel1._Border = 1;
            xLabel1._BorderColor = System.Drawing.Color.FromArgb(237, 120, 105);
            xLabel1._ForeColor = System.Drawing.Color.FromArgb(237, 120, 105);
            xLabel1._Radius = 8;
            xLabel1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            xLabel1.Location = new System.Drawing.Point(40, 21);
            xLabel1.Name = "xLabel1";
            xLabel1.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            xLabel1.Size = new System.Drawing.Size(245, 63);
            xLabel1.TabIndex = 0;
            xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            xLabel1.Click += new System.EventHandler(btnMember_Click);
            // 
            // jfdxBack
            // 
            jfdxBack._BackColor = System.Drawing.Color.White;
            jfdxBack._Border = 1;
            jfdxBack._BorderColor = System.Drawing.Color.FromArgb(201, 201, 201);
            jfdxBack._Radius = 15;
            jfdxBack.Controls.Add(cb_jedx);
            jfdxBack.Controls.Add(txt_jfdx_je);
            jfdxBack.Controls.Add(panel5);
            jfdxBack.Controls.Add(label18);
            jfdxBack.Controls.Add(lbl_jfdx_max_je);
            jfdxBack.Controls.Add(label14);
            jfdxBack.Location = new System.Drawing.Point(8, 310);
            jfdxBack.Margin = new System.Windows.Forms.Padding(8, 0, 0, 5);
            jfdxBack.Name = "jfdxBack";
            jfdxBack.Size = new System.Drawing.Size(319, 50);
            jfdxBack.TabIndex = 15;
            jfdxBack.Visible = false;
            jfdxBack.Click += new System.EventHandler(jfdxBack_Click);
            // 
            // cb_jedx
            // 
            cb_jedx.BackColor = System.Drawing.Color.Transparent;
            cb_jedx.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            cb_jedx.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            cb_jedx.Image = (System.Drawing.Image)resources.GetObject("cb_jedx.Image");
            cb_jedx.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            cb_jedx.Location = new System.Drawing.Point(4, 8);
            cb_jedx.Margin = new System.Windows.Forms.Padding(0, 18, 0, 0);
            cb_jedx.Name = "cb_jedx";
            cb_jedx.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            cb_jedx.Size = new System.Drawing.Size(32, 36);
            cb_jedx.TabIndex = 14;
            cb_jedx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            cb_jedx.Click += new System.EventHandler(jfdxBack_Click);
            // 
            // txt_jfdx_je
            // 
            txt_jfdx_je.BackColor = System.Drawing.Color.White;
            txt_jfdx_je.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txt_jfdx_je.Enabled = false;
            txt_jfdx_je.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            txt_jfdx_je.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            txt_jfdx_je.Location = new System.Drawing.Point(206, 7);
            txt_jfdx_je.Margin = new System.Windows.Forms.Padding(0, 10, 3, 0);
            txt_jfdx_je.Name = "txt_jfdx_je";
            txt_jfdx_je.Size = new System.Drawing.Size(87, 32);
            txt_jfdx_je.TabIndex = 13;
            txt_jfdx_je.Text = "0";
            txt_jfdx_je.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txt_jfdx_je.Enter += new System.EventHandler(txt_jfdx_je_Enter);
            txt_jfdx_je.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txt_jfdx_je_KeyPress);
            txt_jfdx_je.Leave += new System.EventHandler(txt_jfdx_je_Leave);
            // 
            // panel5
            // 
            panel5.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            panel5.Location = new System.Drawing.Point(214, 44);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(80, 1);
            panel5.TabIndex = 12;
            // 
            // label18
            // 
            label18.BackColor = System.Drawing.Color.Transparent;
            label18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            label18.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label18.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            label18.Location = new System.Drawing.Point(293, 11);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(27, 24);
            label18.TabIndex = 10;
            label18.Text = "元";
            label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label18.Click += new System.EventHandler(jfdxBack_Click);
            // 
            // lbl_jfdx_max_je
            // 
            lbl_jfdx_max_je.AutoEllipsis = true;
            lbl_jfdx_max_je.BackColor = System.Drawing.Color.Transparent;
            lbl_jfdx_max_je.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            lbl_jfdx_max_je.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lbl_jfdx_max_je.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            lbl_jfdx_max_je.Location = new System.Drawing.Point(33, 25);
            lbl_jfdx_max_je.Name = "lbl_jfdx_max_je";
            lbl_jfdx_max_je.Size = new System.Drawing.Size(180, 24);
            lbl_jfdx_max_je.TabIndex = 9;
            lbl_jfdx_max_je.Text = "积分可抵现金额:¥0.00";
            lbl_jfdx_max_je.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbl_jfdx_max_je.Click += new System.EventHandler(jfdxBack_Click);
            // 
            // label14
            // 
            label14.BackColor = System.Drawing.Color.Transparent;
            label14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            label14.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label14.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            label14.Location = new System.Drawing.Point(33, 2);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(75, 24);
            label14.TabIndex = 8;
            label14.Text = "积分抵现";
            label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label14.Click += new System.EventHandler(jfdxBack_Click);
            // 
            // couponBack
            // 
            couponBack.AccessibleName = "A";
            couponBack.BackgroundImage = (System.Drawing.Image)resources.GetObject("couponBack.BackgroundImage");
            couponBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            couponBack.Controls.Add(btnMoreCoupon);
            couponBack.Controls.Add(lblCouponUse);
            couponBack.Controls.Add(lblCouponDate);
            couponBack.Controls.Add(lblCouponAmount);
            couponBack.Controls.Add(lblCouponName);
            couponBack.Controls.Add(lblCouponCount);
            couponBack.Location = new System.Drawing.Point(8, 365);
            couponBack.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            couponBack.Name = "couponBack";
            couponBack.Size = new System.Drawing.Size(319, 114);
            couponBack.TabIndex = 14;
            couponBack.Visible = false;
            couponBack.Click += new System.EventHandler(couponBack_Click);
            // 
            // btnMoreCoupon
            // 
            btnMoreCoupon.BackColor = System.Drawing.Color.Transparent;
            btnMoreCoupon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnMoreCoupon.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnMoreCoupon.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            btnMoreCoupon.Location = new System.Drawing.Point(249, 53);
            btnMoreCoupon.Name = "btnMoreCoupon";
            btnMoreCoupon.Size = new System.Drawing.Size(52, 35);
            btnMoreCoupon.TabIndex = 7;
            btnMoreCoupon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnMoreCoupon.Click += new System.EventHandler(btnMoreCoupon_Click);
            // 
            // lblCouponUse
            // 
            lblCouponUse.BackColor = System.Drawing.Color.Transparent;
            lblCouponUse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            lblCouponUse.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblCouponUse.ForeColor = System.Drawing.Color.Red;
            lblCouponUse.Location = new System.Drawing.Point(60, 76);
            lblCouponUse.Name = "lblCouponUse";
            lblCouponUse.Size = new System.Drawing.Size(47, 20);
            lblCouponUse.TabIndex = 7;
            lblCouponUse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCouponUse.Click += new System.EventHandler(couponBack_Click);
            // 
            // lblCouponDate
            // 
            lblCouponDate.AccessibleName = "nolang";
            lblCouponDate.BackColor = System.Drawing.Color.Transparent;
            lblCouponDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            lblCouponDate.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblCouponDate.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            lblCouponDate.Location = new System.Drawing.Point(109, 76);
            lblCouponDate.Name = "lblCouponDate";
            lblCouponDate.Size = new System.Drawing.Size(124, 20);
            lblCouponDate.TabIndex = 7;
            lblCouponDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCouponDate.Click += new System.EventHandler(couponBack_Click);
            // 
            // lblCouponAmount
            // 
            lblCouponAmount.AccessibleName = "nolang";
            lblCouponAmount.BackColor = System.Drawing.Color.Transparent;
            lblCouponAmount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            lblCouponAmount.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblCouponAmount.ForeColor = System.Drawing.Color.Red;
            lblCouponAmount.Location = new System.Drawing.Point(32, 54);
            lblCouponAmount.Name = "lblCouponAmount";
            lblCouponAmount.Size = new System.Drawing.Size(76, 25);
            lblCouponAmount.TabIndex = 7;
            lblCouponAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCouponAmount.Click += new System.EventHandler(couponBack_Click);
            // 
            // lblCouponName
            // 
            lblCouponName.AccessibleName = "nolang";
            lblCouponName.BackColor = System.Drawing.Color.Transparent;
            lblCouponName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            lblCouponName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblCouponName.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            lblCouponName.Location = new System.Drawing.Point(143, 44);
            lblCouponName.Name = "lblCouponName";
            lblCouponName.Size = new System.Drawing.Size(114, 36);
            lblCouponName.TabIndex = 7;
            lblCouponName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCouponName.Click += new System.EventHandler(couponBack_Click);
            // 
            // lblCouponCount
            // 
            lblCouponCount.BackColor = System.Drawing.Color.Transparent;
            lblCouponCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            lblCouponCount.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblCouponCount.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            lblCouponCount.Location = new System.Drawing.Point(42, 10);
            lblCouponCount.Name = "lblCouponCount";
            lblCouponCount.Size = new System.Drawing.Size(137, 24);
            lblCouponCount.TabIndex = 7;
            lblCouponCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCouponCount.Click += new System.EventHandler(couponBack_Click);
            // 
            // flpOther
            // 
            flpOther.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            flpOther.Controls.Add(btnZDYH);
            flpOther.Controls.Add(btnZDDZ);
            flpOther.Controls.Add(btnBZ);
            flpOther.Controls.Add(btnYHQ);
            flpOther.Controls.Add(btnCL);
            flpOther.Controls.Add(btnDouyinYhq);
            flpOther.Controls.Add(label15);
            flpOther.Controls.Add(label155);
            flpOther.Location = new System.Drawing.Point(8, 484);
            flpOther.Margin = new System.Windows.Forms.Padding(8, 5, 10, 0);
            flpOther.Name = "flpOther";
            flpOther.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            flpOther.Size = new System.Drawing.Size(317, 162);
            flpOther.TabIndex = 13;
            // 
            // btnZDYH
            // 
            btnZDYH.BackColor = System.Drawing.Color.White;
            btnZDYH.Controls.Add(tips_zdyh);
            btnZDYH.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnZDYH.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            btnZDYH.Image = (System.Drawing.Image)resources.GetObject("btnZDYH.Image");
            btnZDYH.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnZDYH.Location = new System.Drawing.Point(1, 1);
            btnZDYH.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            btnZDYH.Name = "btnZDYH";
            btnZDYH.Padding = new System.Windows.Forms.Padding(0, 10, 0, 20);
            btnZDYH.Size = new System.Drawing.Size(157, 80);
            btnZDYH.TabIndex = 12;
            btnZDYH.Text = "整单优惠(Y)";
            btnZDYH.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnZDYH.Click += new System.EventHandler(btnZDYH_Click);
            // 
            // tips_zdyh
            // 
            tips_zdyh.BackgroundImage = (System.Drawing.Image)resources.GetObject("tips_zdyh.BackgroundImage");
            tips_zdyh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            tips_zdyh.Location = new System.Drawing.Point(126, 10);
            tips_zdyh.Name = "tips_zdyh";
            tips_zdyh.Size = new System.Drawing.Size(20, 20);
            tips_zdyh.TabIndex = 12;
            tips_zdyh.TabStop = false;
            tips_zdyh.Visible = false;
            // 
            // btnZDDZ
            // 
            btnZDDZ.BackColor = System.Drawing.Color.White;
            btnZDDZ.Controls.Add(tips_zddz);
            btnZDDZ.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnZDDZ.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            btnZDDZ.Image = (System.Drawing.Image)resources.GetObject("btnZDDZ.Image");
            btnZDDZ.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnZDDZ.Location = new System.Drawing.Point(159, 1);
            btnZDDZ.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            btnZDDZ.Name = "btnZDDZ";
            btnZDDZ.Padding = new System.Windows.Forms.Padding(0, 10, 0, 20);
            btnZDDZ.Size = new System.Drawing.Size(157, 80);
            btnZDDZ.TabIndex = 12;
            btnZDDZ.Text = "整单打折(Z)";
            btnZDDZ.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnZDDZ.Click += new System.EventHandler(btnZDDZ_Click);
            // 
            // tips_zddz
            // 
            tips_zddz.ForeColor = System.Drawing.Color.White;
            tips_zddz.Image = (System.Drawing.Image)resources.GetObject("tips_zddz.Image");
            tips_zddz.Location = new System.Drawing.Point(110, 10);
            tips_zddz.Name = "tips_zddz";
            tips_zddz.Size = new System.Drawing.Size(36, 20);
            tips_zddz.TabIndex = 12;
            tips_zddz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            tips_zddz.Visible = false;
            // 
            // btnBZ
            // 
            btnBZ.BackColor = System.Drawing.Color.White;
            btnBZ.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnBZ.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            btnBZ.Image = (System.Drawing.Image)resources.GetObject("btnBZ.Image");
            btnBZ.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnBZ.Location = new System.Drawing.Point(1, 82);
            btnBZ.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            btnBZ.Name = "btnBZ";
            btnBZ.Padding = new System.Windows.Forms.Padding(0, 10, 0, 20);
            btnBZ.Size = new System.Drawing.Size(157, 80);
            btnBZ.TabIndex = 12;
            btnBZ.Text = "备注(B)";
            btnBZ.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnBZ.Click += new System.EventHandler(btnBZ_Click);
            // 
            // btnYHQ
            // 
            btnYHQ.BackColor = System.Drawing.Color.White;
            btnYHQ.Controls.Add(tips_yhq);
            btnYHQ.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnYHQ.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            btnYHQ.Image = (System.Drawing.Image)resources.GetObject("btnYHQ.Image");
            btnYHQ.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnYHQ.Location = new System.Drawing.Point(159, 82);
            btnYHQ.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            btnYHQ.Name = "btnYHQ";
            btnYHQ.Padding = new System.Windows.Forms.Padding(0, 10, 0, 20);
            btnYHQ.Size = new System.Drawing.Size(157, 80);
            btnYHQ.TabIndex = 12;
            btnYHQ.Text = "优惠券(Q)";
            btnYHQ.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnYHQ.Click += new System.EventHandler(btnYHQ_Click);
            // 
            // tips_yhq
            // 
            tips_yhq.BackgroundImage = (System.Drawing.Image)resources.GetObject("tips_yhq.BackgroundImage");
            tips_yhq.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            tips_yhq.Location = new System.Drawing.Point(126, 10);
            tips_yhq.Name = "tips_yhq";
            tips_yhq.Size = new System.Drawing.Size(20, 20);
            tips_yhq.TabIndex = 13;
            tips_yhq.TabStop = false;
            tips_yhq.Visible = false;
            // 
            // btnCL
            // 
            btnCL.BackColor = System.Drawing.Color.White;
            btnCL.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnCL.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            btnCL.Image = (System.Drawing.Image)resources.GetObject("btnCL.Image");
            btnCL.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnCL.Location = new System.Drawing.Point(1, 163);
            btnCL.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            btnCL.Name = "btnCL";
            btnCL.Padding = new System.Windows.Forms.Padding(0, 10, 0, 20);
            btnCL.Size = new System.Drawing.Size(157, 80);
            btnCL.TabIndex = 12;
            btnCL.Text = "存零(L)";
            btnCL.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnCL.Visible = false;
            btnCL.Click += new System.EventHandler(btnCL_Click);
            // 
            // btnDouyinYhq
            // 
            btnDouyinYhq.BackColor = System.Drawing.Color.White;
            btnDouyinYhq.Controls.Add(tips_dyyhq);
            btnDouyinYhq.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnDouyinYhq.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            btnDouyinYhq.Image = (System.Drawing.Image)resources.GetObject("btnDouyinYhq.Image");
            btnDouyinYhq.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnDouyinYhq.Location = new System.Drawing.Point(159, 163);
            btnDouyinYhq.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            btnDouyinYhq.Name = "btnDouyinYhq";
            btnDouyinYhq.Padding = new System.Windows.Forms.Padding(0, 10, 0, 20);
            btnDouyinYhq.Size = new System.Drawing.Size(157, 80);
            btnDouyinYhq.TabIndex = 13;
            btnDouyinYhq.Text = "抖音券核销(G)";
            btnDouyinYhq.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnDouyinYhq.Click += new System.EventHandler(btnDouyinYhq_Click);
            // 
            // tips_dyyhq
            // 
            tips_dyyhq.BackgroundImage = (System.Drawing.Image)resources.GetObject("tips_dyyhq.BackgroundImage");
            tips_dyyhq.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            tips_dyyhq.Location = new System.Drawing.Point(126, 10);
            tips_dyyhq.Name = "tips_dyyhq";
            tips_dyyhq.Size = new System.Drawing.Size(20, 20);
            tips_dyyhq.TabIndex = 13;
            tips_dyyhq.TabStop = false;
            tips_dyyhq.Visible = false;
            // 
            // label15
            // 
            label15.BackColor = System.Drawing.Color.White;
            label15.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label15.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            label15.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            label15.Location = new System.Drawing.Point(1, 244);
            label15.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            label15.Name = "label15";
            label15.Padding = new System.Windows.Forms.Padding(0, 20, 0, 20);
            label15.Size = new System.Drawing.Size(157, 80);
            label15.TabIndex = 14;
            label15.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label155
            // 
            label155.BackColor = System.Drawing.Color.White;
            label155.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label155.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            label155.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            label155.Location = new System.Drawing.Point(159, 244);
            label155.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            label155.Name = "label155";
            label155.Padding = new System.Windows.Forms.Padding(0, 20, 0, 20);
            label155.Size = new System.Drawing.Size(157, 80);
            label155.TabIndex = 14;
            label155.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // PNLPAYTYPE
            // 
            PNLPAYTYPE.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            PNLPAYTYPE.BackColor = System.Drawing.Color.White;
            PNLPAYTYPE.Location = new System.Drawing.Point(380, 155);
            PNLPAYTYPE.Margin = new System.Windows.Forms.Padding(0);
            PNLPAYTYPE.Name = "PNLPAYTYPE";
            PNLPAYTYPE.Size = new System.Drawing.Size(480, 100);
            PNLPAYTYPE.TabIndex = 0;
            // 
            // PNLSTATISTICAL
            // 
            PNLSTATISTICAL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            PNLSTATISTICAL.BackColor = System.Drawing.Color.Transparent;
            PNLSTATISTICAL.Controls.Add(panel_ck);
            PNLSTATISTICAL.Controls.Add(panel3);
            PNLSTATISTICAL.Controls.Add(panel2);
            PNLSTATISTICAL.Controls.Add(panel1);
            PNLSTATISTICAL.Controls.Add(label03);
            PNLSTATISTICAL.Controls.Add(label02);
            PNLSTATISTICAL.Controls.Add(label16);
            PNLSTATISTICAL.Controls.Add(label01);
            PNLSTATISTICAL.Location = new System.Drawing.Point(350, 10);
            PNLSTATISTICAL.Name = "PNLSTATISTICAL";
            PNLSTATISTICAL.Size = new System.Drawing.Size(540, 130);
            PNLSTATISTICAL.TabIndex = 2;
            // 
            // panel_ck
            // 
            panel_ck.Controls.Add(labelyhq_1);
            panel_ck.Controls.Add(lbl_ck_1);
            panel_ck.Controls.Add(lbl_jfdx_1);
            panel_ck.Location = new System.Drawing.Point(185, 70);
            panel_ck.Margin = new System.Windows.Forms.Padding(0);
            panel_ck.Name = "panel_ck";
            panel_ck.Size = new System.Drawing.Size(173, 54);
            panel_ck.TabIndex = 0;
            // 
            // labelyhq_1
            // 
            labelyhq_1.Controls.Add(labelyhq);
            labelyhq_1.Controls.Add(lbl_je_yhq);
            labelyhq_1.Location = new System.Drawing.Point(0, 0);
            labelyhq_1.Margin = new System.Windows.Forms.Padding(0);
            labelyhq_1.Name = "labelyhq_1";
            labelyhq_1.Size = new System.Drawing.Size(173, 25);
            labelyhq_1.TabIndex = 1;
            labelyhq_1.Visible = false;
            // 
            // labelyhq
            // 
            labelyhq.AccessibleName = "A";
            labelyhq.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            labelyhq.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            labelyhq.Location = new System.Drawing.Point(3, 0);
            labelyhq.Name = "labelyhq";
            labelyhq.Size = new System.Drawing.Size(70, 25);
            labelyhq.TabIndex = 0;
            labelyhq.Text = "优惠券";
            labelyhq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_je_yhq
            // 
            lbl_je_yhq.AccessibleName = "A";
            lbl_je_yhq.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lbl_je_yhq.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            lbl_je_yhq.Location = new System.Drawing.Point(85, 0);
            lbl_je_yhq.Name = "lbl_je_yhq";
            lbl_je_yhq.Size = new System.Drawing.Size(80, 25);
            lbl_je_yhq.TabIndex = 1;
            lbl_je_yhq.Text = "¥0.00";
            lbl_je_yhq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lbl_je_yhq.Visible = false;
            // 
            // lbl_ck_1
            // 
            lbl_ck_1.Controls.Add(lbl_ck);
            lbl_ck_1.Controls.Add(lbl_je_ck);
            lbl_ck_1.Location = new System.Drawing.Point(0, 25);
            lbl_ck_1.Margin = new System.Windows.Forms.Padding(0);
            lbl_ck_1.Name = "lbl_ck_1";
            lbl_ck_1.Size = new System.Drawing.Size(173, 25);
            lbl_ck_1.TabIndex = 2;
            lbl_ck_1.Visible = false;
            // 
            // lbl_ck
            // 
            lbl_ck.AccessibleName = "A";
            lbl_ck.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lbl_ck.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            lbl_ck.Location = new System.Drawing.Point(3, 0);
            lbl_ck.Name = "lbl_ck";
            lbl_ck.Size = new System.Drawing.Size(70, 25);
            lbl_ck.TabIndex = 10;
            lbl_ck.Text = "次卡";
            lbl_ck.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_je_ck
            // 
            lbl_je_ck.AccessibleName = "A";
            lbl_je_ck.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lbl_je_ck.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            lbl_je_ck.Location = new System.Drawing.Point(79, 0);
            lbl_je_ck.Name = "lbl_je_ck";
            lbl_je_ck.Size = new System.Drawing.Size(80, 25);
            lbl_je_ck.TabIndex = 20;
            lbl_je_ck.Text = "¥0.00";
            lbl_je_ck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lbl_je_ck.Visible = false;
            // 
            // lbl_jfdx_1
            // 
            lbl_jfdx_1.Controls.Add(lbl_jfdx);
            lbl_jfdx_1.Controls.Add(lbl_jedx_je);
            lbl_jfdx_1.Location = new System.Drawing.Point(0, 50);
            lbl_jfdx_1.Margin = new System.Windows.Forms.Padding(0);
            lbl_jfdx_1.Name = "lbl_jfdx_1";
            lbl_jfdx_1.Size = new System.Drawing.Size(173, 25);
            lbl_jfdx_1.TabIndex = 2;
            lbl_jfdx_1.Visible = false;
            // 
            // lbl_jfdx
            // 
            lbl_jfdx.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lbl_jfdx.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            lbl_jfdx.Location = new System.Drawing.Point(3, 0);
            lbl_jfdx.Name = "lbl_jfdx";
            lbl_jfdx.Size = new System.Drawing.Size(70, 25);
            lbl_jfdx.TabIndex = 17;
            lbl_jfdx.Text = "积分抵现";
            lbl_jfdx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_jedx_je
            // 
            lbl_jedx_je.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lbl_jedx_je.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            lbl_jedx_je.Location = new System.Drawing.Point(79, 0);
            lbl_jedx_je.Name = "lbl_jedx_je";
            lbl_jedx_je.Size = new System.Drawing.Size(80, 25);
            lbl_jedx_je.TabIndex = 16;
            lbl_jedx_je.Text = "¥0.00";
            lbl_jedx_je.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lbl_jedx_je.Visible = false;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.Transparent;
            panel3.Controls.Add(lblDaishou);
            panel3.Location = new System.Drawing.Point(363, 57);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(174, 50);
            panel3.TabIndex = 13;
            // 
            // lblDaishou
            // 
            lblDaishou.AutoSize = true;
            lblDaishou.Controls.Add(label13);
            lblDaishou.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblDaishou.ForeColor = System.Drawing.Color.FromArgb(247, 125, 76);
            lblDaishou.Location = new System.Drawing.Point(43, 5);
            lblDaishou.Name = "lblDaishou";
            lblDaishou.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            lblDaishou.Size = new System.Drawing.Size(93, 40);
            lblDaishou.TabIndex = 1;
            lblDaishou.Text = "0.00";
            lblDaishou.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblDaishou.TextChanged += new System.EventHandler(TotalAmount_TextChanged);
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label13.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            label13.Location = new System.Drawing.Point(1, 10);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(0, 24);
            label13.TabIndex = 2;
            // 
            // panel2
            // 
            panel2.Controls.Add(lblYishou);
            panel2.Location = new System.Drawing.Point(229, 10);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(129, 50);
            panel2.TabIndex = 12;
            // 
            // lblYishou
            // 
            lblYishou.AutoSize = true;
            lblYishou.Controls.Add(label12);
            lblYishou.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblYishou.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            lblYishou.Location = new System.Drawing.Point(18, 5);
            lblYishou.Name = "lblYishou";
            lblYishou.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            lblYishou.Size = new System.Drawing.Size(93, 40);
            lblYishou.TabIndex = 1;
            lblYishou.Text = "0.00";
            lblYishou.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblYishou.TextChanged += new System.EventHandler(TotalAmount_TextChanged);
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label12.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            label12.Location = new System.Drawing.Point(0, 10);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(0, 24);
            label12.TabIndex = 2;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.Transparent;
            panel1.Controls.Add(lblYingshou);
            panel1.Location = new System.Drawing.Point(4, 57);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(174, 50);
            panel1.TabIndex = 11;
            // 
            // lblYingshou
            // 
            lblYingshou.AutoSize = true;
            lblYingshou.Controls.Add(lblRMB1);
            lblYingshou.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblYingshou.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            lblYingshou.Location = new System.Drawing.Point(45, 5);
            lblYingshou.Name = "lblYingshou";
            lblYingshou.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            lblYingshou.Size = new System.Drawing.Size(93, 40);
            lblYingshou.TabIndex = 1;
            lblYingshou.Text = "0.00";
            lblYingshou.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblYingshou.TextChanged += new System.EventHandler(TotalAmount_TextChanged);
            // 
            // lblRMB1
            // 
            lblRMB1.AutoSize = true;
            lblRMB1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblRMB1.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            lblRMB1.Location = new System.Drawing.Point(0, 10);
            lblRMB1.Name = "lblRMB1";
            lblRMB1.Size = new System.Drawing.Size(0, 24);
            lblRMB1.TabIndex = 2;
            // 
            // label03
            // 
            label03.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            label03.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            label03.Location = new System.Drawing.Point(364, 25);
            label03.Name = "label03";
            label03.Size = new System.Drawing.Size(169, 25);
            label03.TabIndex = 8;
            label03.Text = "待收";
            label03.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label02
            // 
            label02.AutoSize = true;
            label02.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            label02.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            label02.Location = new System.Drawing.Point(185, 23);
            label02.Name = "label02";
            label02.Size = new System.Drawing.Size(48, 25);
            label02.TabIndex = 4;
            label02.Text = "已收";
            // 
            // label16
            // 
            label16.BackColor = System.Drawing.Color.FromArgb(229, 238, 248);
            label16.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            label16.ForeColor = System.Drawing.Color.FromArgb(229, 238, 248);
            label16.Location = new System.Drawing.Point(184, 64);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(174, 2);
            label16.TabIndex = 0;
            // 
            // label01
            // 
            label01.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            label01.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            label01.Location = new System.Drawing.Point(4, 23);
            label01.Name = "label01";
            label01.Size = new System.Drawing.Size(174, 25);
            label01.TabIndex = 0;
            label01.Text = "应收";
            label01.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblNext
            // 
            lblNext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblNext.BackColor = System.Drawing.Color.Transparent;
            lblNext.Cursor = System.Windows.Forms.Cursors.Hand;
            lblNext.Image = (System.Drawing.Image)resources.GetObject("lblNext.Image");
            lblNext.Location = new System.Drawing.Point(859, 155);
            lblNext.Name = "lblNext";
            lblNext.Size = new System.Drawing.Size(30, 100);
            lblNext.TabIndex = 4;
            lblNext.MouseDown += new System.Windows.Forms.MouseEventHandler(Page_MouseDown);
            // 
            // lblPrevious
            // 
            lblPrevious.BackColor = System.Drawing.Color.Transparent;
            lblPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            lblPrevious.Image = (System.Drawing.Image)resources.GetObject("lblPrevious.Image");
            lblPrevious.Location = new System.Drawing.Point(350, 155);
            lblPrevious.Name = "lblPrevious";
            lblPrevious.Size = new System.Drawing.Size(30, 100);
            lblPrevious.TabIndex = 3;
            lblPrevious.MouseDown += new System.Windows.Forms.MouseEventHandler(Page_MouseDown);
            // 
            // textback
            // 
            textback.BackColor = System.Drawing.Color.White;
            textback.BackgroundImage = Properties.Resources.pay_text_cash;
            textback.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            textback.Controls.Add(lblZFLXNAME);
            textback.Controls.Add(flowLayoutPanel2);
            textback.Controls.Add(label11);
            textback.Controls.Add(label05);
            textback.Controls.Add(flowLayoutPanel3);
            textback.Location = new System.Drawing.Point(350, 269);
            textback.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            textback.Name = "textback";
            textback.Size = new System.Drawing.Size(540, 60);
            textback.TabIndex = 5;
            // 
            // lblZFLXNAME
            // 
            lblZFLXNAME.AutoSize = true;
            lblZFLXNAME.BackColor = System.Drawing.Color.Transparent;
            lblZFLXNAME.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblZFLXNAME.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            lblZFLXNAME.Location = new System.Drawing.Point(0, 18);
            lblZFLXNAME.Margin = new System.Windows.Forms.Padding(0, 18, 0, 0);
            lblZFLXNAME.Name = "lblZFLXNAME";
            lblZFLXNAME.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            lblZFLXNAME.Size = new System.Drawing.Size(56, 24);
            lblZFLXNAME.TabIndex = 0;
            lblZFLXNAME.Text = "现金";
            lblZFLXNAME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.Controls.Add(txtShishou);
            flowLayoutPanel2.Controls.Add(lblRMB4);
            flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            flowLayoutPanel2.Location = new System.Drawing.Point(59, 3);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new System.Drawing.Size(224, 52);
            flowLayoutPanel2.TabIndex = 0;
            // 
            // txtShishou
            // 
            txtShishou.BackColor = System.Drawing.Color.White;
            txtShishou.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtShishou.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            txtShishou.ForeColor = System.Drawing.Color.Black;
            txtShishou.Location = new System.Drawing.Point(155, 10);
            txtShishou.Margin = new System.Windows.Forms.Padding(0, 10, 3, 0);
            txtShishou.Name = "txtShishou";
            txtShishou.Size = new System.Drawing.Size(66, 35);
            txtShishou.TabIndex = 0;
            txtShishou.Text = "0.00";
            txtShishou.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtShishou.TextChanged += new System.EventHandler(txtShishou_TextChanged);
            txtShishou.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TxtShishou_KeyPress);
            txtShishou.KeyUp += new System.Windows.Forms.KeyEventHandler(TxtShishou_KeyUp);
            // 
            // lblRMB4
            // 
            lblRMB4.AutoSize = true;
            lblRMB4.BackColor = System.Drawing.Color.Transparent;
            lblRMB4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblRMB4.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            lblRMB4.Location = new System.Drawing.Point(152, 15);
            lblRMB4.Margin = new System.Windows.Forms.Padding(0, 15, 3, 0);
            lblRMB4.Name = "lblRMB4";
            lblRMB4.Size = new System.Drawing.Size(0, 24);
            lblRMB4.TabIndex = 1;
            lblRMB4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            label11.BackgroundImage = (System.Drawing.Image)resources.GetObject("label11.BackgroundImage");
            label11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            label11.Location = new System.Drawing.Point(286, 15);
            label11.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(30, 30);
            label11.TabIndex = 2;
            label11.TabStop = false;
            label11.Click += new System.EventHandler(TxtShishouClean_Click);
            // 
            // label05
            // 
            label05.BackColor = System.Drawing.Color.Transparent;
            label05.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label05.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            label05.Location = new System.Drawing.Point(341, 0);
            label05.Margin = new System.Windows.Forms.Padding(25, 0, 0, 0);
            label05.Name = "label05";
            label05.Size = new System.Drawing.Size(77, 60);
            label05.TabIndex = 0;
            label05.Text = "找零";
            label05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel3
            // 
            flowLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            flowLayoutPanel3.Controls.Add(txtZhaoling);
            flowLayoutPanel3.Controls.Add(lblRMB5);
            flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            flowLayoutPanel3.Location = new System.Drawing.Point(418, 3);
            flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            flowLayoutPanel3.Name = "flowLayoutPanel3";
            flowLayoutPanel3.Size = new System.Drawing.Size(120, 52);
            flowLayoutPanel3.TabIndex = 1;
            // 
            // txtZhaoling
            // 
            txtZhaoling.AutoSize = true;
            txtZhaoling.BackColor = System.Drawing.Color.Transparent;
            txtZhaoling.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            txtZhaoling.ForeColor = System.Drawing.Color.Black;
            txtZhaoling.Location = new System.Drawing.Point(47, 10);
            txtZhaoling.Margin = new System.Windows.Forms.Padding(0, 10, 3, 0);
            txtZhaoling.Name = "txtZhaoling";
            txtZhaoling.Size = new System.Drawing.Size(70, 34);
            txtZhaoling.TabIndex = 1;
            txtZhaoling.Text = "0.00";
            txtZhaoling.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRMB5
            // 
            lblRMB5.AutoSize = true;
            lblRMB5.BackColor = System.Drawing.Color.Transparent;
            lblRMB5.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblRMB5.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            lblRMB5.Location = new System.Drawing.Point(44, 15);
            lblRMB5.Margin = new System.Windows.Forms.Padding(0, 15, 3, 0);
            lblRMB5.Name = "lblRMB5";
            lblRMB5.Size = new System.Drawing.Size(0, 24);
            lblRMB5.TabIndex = 1;
            lblRMB5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PNLLEFT
            // 
            PNLLEFT.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            PNLLEFT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            PNLLEFT.Controls.Add(PANELBILL);
            PNLLEFT.Dock = System.Windows.Forms.DockStyle.Left;
            PNLLEFT.Location = new System.Drawing.Point(0, 0);
            PNLLEFT.Name = "PNLLEFT";
            PNLLEFT.Size = new System.Drawing.Size(412, 660);
            PNLLEFT.TabIndex = 5;
            // 
            // PANELBILL
            // 
            PANELBILL.BackColor = System.Drawing.Color.Transparent;
            PANELBILL.BackgroundImage = (System.Drawing.Image)resources.GetObject("PANELBILL.BackgroundImage");
            PANELBILL.Controls.Add(panel4);
            PANELBILL.Controls.Add(lbluser);
            PANELBILL.Controls.Add(lblTIME);
            PANELBILL.Controls.Add(lblDH);
            PANELBILL.Controls.Add(line1);
            PANELBILL.Controls.Add(linePager);
            PANELBILL.Controls.Add(lineYingshou);
            PANELBILL.Controls.Add(lineSL);
            PANELBILL.Controls.Add(lblRMB6);
            PANELBILL.Controls.Add(label5);
            PANELBILL.Controls.Add(label4);
            PANELBILL.Controls.Add(lblBZ);
            PANELBILL.Location = new System.Drawing.Point(10, 10);
            PANELBILL.Name = "PANELBILL";
            PANELBILL.Size = new System.Drawing.Size(392, 640);
            PANELBILL.TabIndex = 0;
            // 
            // panel4
            // 
            panel4.Controls.Add(flpLine);
            panel4.Controls.Add(flowLayoutPanel5);
            panel4.Controls.Add(flphead);
            panel4.Location = new System.Drawing.Point(14, 93);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(372, 491);
            panel4.TabIndex = 12;
            // 
            // flpLine
            // 
            flpLine.AccessibleName = "A";
            flpLine.Dock = System.Windows.Forms.DockStyle.Fill;
            flpLine.Location = new System.Drawing.Point(0, 71);
            flpLine.Name = "flpLine";
            flpLine.Size = new System.Drawing.Size(372, 295);
            flpLine.TabIndex = 0;
            // 
            // flowLayoutPanel5
            // 
            flowLayoutPanel5.AutoSize = true;
            flowLayoutPanel5.Controls.Add(panel_HEJI);
            flowLayoutPanel5.Controls.Add(panel_dabao);
            flowLayoutPanel5.Controls.Add(panel_ZDZR);
            flowLayoutPanel5.Controls.Add(panel_CPYH);
            flowLayoutPanel5.Controls.Add(panel_ZDML);
            flowLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            flowLayoutPanel5.Location = new System.Drawing.Point(0, 366);
            flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutPanel5.Name = "flowLayoutPanel5";
            flowLayoutPanel5.Size = new System.Drawing.Size(372, 125);
            flowLayoutPanel5.TabIndex = 2;
            // 
            // panel_HEJI
            // 
            panel_HEJI.Controls.Add(lblHEJI);
            panel_HEJI.Controls.Add(label1);
            panel_HEJI.Location = new System.Drawing.Point(0, 0);
            panel_HEJI.Margin = new System.Windows.Forms.Padding(0);
            panel_HEJI.Name = "panel_HEJI";
            panel_HEJI.Size = new System.Drawing.Size(372, 25);
            panel_HEJI.TabIndex = 0;
            // 
            // lblHEJI
            // 
            lblHEJI.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblHEJI.BackColor = System.Drawing.Color.FromArgb(233, 248, 242);
            lblHEJI.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblHEJI.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            lblHEJI.Location = new System.Drawing.Point(198, 0);
            lblHEJI.Name = "lblHEJI";
            lblHEJI.Size = new System.Drawing.Size(173, 25);
            lblHEJI.TabIndex = 1;
            lblHEJI.Text = "¥0.00";
            lblHEJI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label1.BackColor = System.Drawing.Color.FromArgb(233, 248, 242);
            label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label1.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            label1.Location = new System.Drawing.Point(3, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(198, 25);
            label1.TabIndex = 1;
            label1.Text = "商品总额";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_dabao
            // 
            panel_dabao.Controls.Add(labelDABAO);
            panel_dabao.Controls.Add(label10);
            panel_dabao.Location = new System.Drawing.Point(0, 25);
            panel_dabao.Margin = new System.Windows.Forms.Padding(0);
            panel_dabao.Name = "panel_dabao";
            panel_dabao.Size = new System.Drawing.Size(372, 25);
            panel_dabao.TabIndex = 3;
            // 
            // labelDABAO
            // 
            labelDABAO.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            labelDABAO.BackColor = System.Drawing.Color.FromArgb(233, 248, 242);
            labelDABAO.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            labelDABAO.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            labelDABAO.Location = new System.Drawing.Point(198, 0);
            labelDABAO.Name = "labelDABAO";
            labelDABAO.Size = new System.Drawing.Size(173, 25);
            labelDABAO.TabIndex = 1;
            labelDABAO.Text = "¥0.00";
            labelDABAO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            label10.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label10.BackColor = System.Drawing.Color.FromArgb(233, 248, 242);
            label10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label10.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            label10.Location = new System.Drawing.Point(3, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(198, 25);
            label10.TabIndex = 1;
            label10.Text = "打包费";
            label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_ZDZR
            // 
            panel_ZDZR.Controls.Add(label3);
            panel_ZDZR.Controls.Add(lblZDZR);
            panel_ZDZR.Location = new System.Drawing.Point(0, 50);
            panel_ZDZR.Margin = new System.Windows.Forms.Padding(0);
            panel_ZDZR.Name = "panel_ZDZR";
            panel_ZDZR.Size = new System.Drawing.Size(372, 25);
            panel_ZDZR.TabIndex = 2;
            // 
            // label3
            // 
            label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label3.BackColor = System.Drawing.Color.FromArgb(233, 248, 242);
            label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label3.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            label3.Location = new System.Drawing.Point(3, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(198, 25);
            label3.TabIndex = 1;
            label3.Text = "整单折让";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblZDZR
            // 
            lblZDZR.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblZDZR.BackColor = System.Drawing.Color.FromArgb(233, 248, 242);
            lblZDZR.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblZDZR.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            lblZDZR.Location = new System.Drawing.Point(198, 0);
            lblZDZR.Name = "lblZDZR";
            lblZDZR.Size = new System.Drawing.Size(173, 25);
            lblZDZR.TabIndex = 1;
            lblZDZR.Text = "-¥0.00";
            lblZDZR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_CPYH
            // 
            panel_CPYH.Controls.Add(label2);
            panel_CPYH.Controls.Add(lblCPYH);
            panel_CPYH.Location = new System.Drawing.Point(0, 75);
            panel_CPYH.Margin = new System.Windows.Forms.Padding(0);
            panel_CPYH.Name = "panel_CPYH";
            panel_CPYH.Size = new System.Drawing.Size(372, 25);
            panel_CPYH.TabIndex = 1;
            // 
            // label2
            // 
            label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label2.BackColor = System.Drawing.Color.FromArgb(233, 248, 242);
            label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label2.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            label2.Location = new System.Drawing.Point(3, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(198, 25);
            label2.TabIndex = 1;
            label2.Text = "商品优惠";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCPYH
            // 
            lblCPYH.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblCPYH.BackColor = System.Drawing.Color.FromArgb(233, 248, 242);
            lblCPYH.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblCPYH.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            lblCPYH.Location = new System.Drawing.Point(198, 0);
            lblCPYH.Name = "lblCPYH";
            lblCPYH.Size = new System.Drawing.Size(173, 25);
            lblCPYH.TabIndex = 1;
            lblCPYH.Text = "-¥0.00";
            lblCPYH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_ZDML
            // 
            panel_ZDML.Controls.Add(label8);
            panel_ZDML.Controls.Add(lblZDML);
            panel_ZDML.Location = new System.Drawing.Point(0, 100);
            panel_ZDML.Margin = new System.Windows.Forms.Padding(0);
            panel_ZDML.Name = "panel_ZDML";
            panel_ZDML.Size = new System.Drawing.Size(372, 25);
            panel_ZDML.TabIndex = 2;
            // 
            // label8
            // 
            label8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label8.BackColor = System.Drawing.Color.FromArgb(233, 248, 242);
            label8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label8.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            label8.Location = new System.Drawing.Point(3, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(198, 25);
            label8.TabIndex = 13;
            label8.Text = "整单抹零";
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblZDML
            // 
            lblZDML.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblZDML.BackColor = System.Drawing.Color.FromArgb(233, 248, 242);
            lblZDML.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblZDML.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            lblZDML.Location = new System.Drawing.Point(198, 0);
            lblZDML.Name = "lblZDML";
            lblZDML.Size = new System.Drawing.Size(173, 25);
            lblZDML.TabIndex = 14;
            lblZDML.Text = "-¥0.00";
            lblZDML.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flphead
            // 
            flphead.Dock = System.Windows.Forms.DockStyle.Top;
            flphead.Location = new System.Drawing.Point(0, 0);
            flphead.Name = "flphead";
            flphead.Size = new System.Drawing.Size(372, 71);
            flphead.TabIndex = 1;
            // 
            // lbluser
            // 
            lbluser.AutoEllipsis = true;
            lbluser.BackColor = System.Drawing.Color.Transparent;
            lbluser.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lbluser.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            lbluser.Location = new System.Drawing.Point(199, 53);
            lbluser.Name = "lbluser";
            lbluser.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            lbluser.Size = new System.Drawing.Size(187, 25);
            lbluser.TabIndex = 11;
            lbluser.Text = "营业员:";
            lbluser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTIME
            // 
            lblTIME.AutoEllipsis = true;
            lblTIME.BackColor = System.Drawing.Color.Transparent;
            lblTIME.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblTIME.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            lblTIME.Location = new System.Drawing.Point(10, 53);
            lblTIME.Name = "lblTIME";
            lblTIME.Size = new System.Drawing.Size(184, 25);
            lblTIME.TabIndex = 1;
            lblTIME.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDH
            // 
            lblDH.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblDH.AutoEllipsis = true;
            lblDH.BackColor = System.Drawing.Color.White;
            lblDH.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblDH.ForeColor = System.Drawing.Color.FromArgb(30, 30, 30);
            lblDH.Location = new System.Drawing.Point(6, 4);
            lblDH.Name = "lblDH";
            lblDH.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            lblDH.Size = new System.Drawing.Size(346, 50);
            lblDH.TabIndex = 1;
            lblDH.Text = "单号:";
            lblDH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // line1
            // 
            line1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            line1.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            line1.Location = new System.Drawing.Point(10, 85);
            line1.Name = "line1";
            line1.Size = new System.Drawing.Size(372, 1);
            line1.TabIndex = 8;
            // 
            // linePager
            // 
            linePager._BackColor = System.Drawing.Color.White;
            linePager._Border = 1;
            linePager._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            linePager._Radius = 15;
            linePager.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            linePager.Controls.Add(linePage);
            linePager.Controls.Add(lineNext);
            linePager.Controls.Add(linePrevious);
            linePager.Location = new System.Drawing.Point(10, 590);
            linePager.Name = "linePager";
            linePager.Size = new System.Drawing.Size(90, 42);
            linePager.TabIndex = 7;
            // 
            // linePage
            // 
            linePage.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            linePage.Cursor = System.Windows.Forms.Cursors.Hand;
            linePage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            linePage.ForeColor = System.Drawing.Color.White;
            linePage.Location = new System.Drawing.Point(45, 6);
            linePage.Name = "linePage";
            linePage.Size = new System.Drawing.Size(1, 30);
            linePage.TabIndex = 0;
            linePage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lineNext
            // 
            lineNext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lineNext.BackColor = System.Drawing.Color.Transparent;
            lineNext.Cursor = System.Windows.Forms.Cursors.Hand;
            lineNext.Image = (System.Drawing.Image)resources.GetObject("lineNext.Image");
            lineNext.Location = new System.Drawing.Point(46, 1);
            lineNext.Name = "lineNext";
            lineNext.Size = new System.Drawing.Size(43, 40);
            lineNext.TabIndex = 0;
            // 
            // linePrevious
            // 
            linePrevious.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            linePrevious.BackColor = System.Drawing.Color.Transparent;
            linePrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            linePrevious.Image = (System.Drawing.Image)resources.GetObject("linePrevious.Image");
            linePrevious.Location = new System.Drawing.Point(1, 1);
            linePrevious.Name = "linePrevious";
            linePrevious.Size = new System.Drawing.Size(43, 40);
            linePrevious.TabIndex = 0;
            // 
            // lineYingshou
            // 
            lineYingshou.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lineYingshou.AutoEllipsis = true;
            lineYingshou.BackColor = System.Drawing.Color.White;
            lineYingshou.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lineYingshou.ForeColor = System.Drawing.Color.FromArgb(240, 139, 128);
            lineYingshou.Location = new System.Drawing.Point(274, 594);
            lineYingshou.Name = "lineYingshou";
            lineYingshou.Size = new System.Drawing.Size(115, 35);
            lineYingshou.TabIndex = 1;
            lineYingshou.Text = "0.00";
            lineYingshou.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lineSL
            // 
            lineSL.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lineSL.AutoEllipsis = true;
            lineSL.BackColor = System.Drawing.Color.White;
            lineSL.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lineSL.ForeColor = System.Drawing.Color.FromArgb(240, 139, 128);
            lineSL.Location = new System.Drawing.Point(142, 598);
            lineSL.Name = "lineSL";
            lineSL.Size = new System.Drawing.Size(86, 27);
            lineSL.TabIndex = 1;
            lineSL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRMB6
            // 
            lblRMB6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lblRMB6.AutoSize = true;
            lblRMB6.BackColor = System.Drawing.Color.White;
            lblRMB6.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblRMB6.ForeColor = System.Drawing.Color.FromArgb(240, 139, 128);
            lblRMB6.Location = new System.Drawing.Point(257, 598);
            lblRMB6.Name = "lblRMB6";
            lblRMB6.Size = new System.Drawing.Size(0, 27);
            lblRMB6.TabIndex = 1;
            lblRMB6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            label5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            label5.AutoSize = true;
            label5.BackColor = System.Drawing.Color.White;
            label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label5.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            label5.Location = new System.Drawing.Point(223, 601);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(40, 20);
            label5.TabIndex = 1;
            label5.Text = "应收:";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.Color.White;
            label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label4.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            label4.Location = new System.Drawing.Point(104, 601);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(40, 20);
            label4.TabIndex = 1;
            label4.Text = "合计:";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBZ
            // 
            lblBZ.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblBZ.AutoEllipsis = true;
            lblBZ.BackColor = System.Drawing.Color.Transparent;
            lblBZ.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblBZ.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            lblBZ.Location = new System.Drawing.Point(143, 56);
            lblBZ.Name = "lblBZ";
            lblBZ.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            lblBZ.Size = new System.Drawing.Size(65, 25);
            lblBZ.TabIndex = 1;
            lblBZ.Text = "备注";
            lblBZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblBZ.Visible = false;
            // 
            // PNLHEADER
            // 
            PNLHEADER.BackColor = System.Drawing.Color.White;
            PNLHEADER.Controls.Add(BTNCLOSE);
            PNLHEADER.Controls.Add(LBLTITEL);
            PNLHEADER.Dock = System.Windows.Forms.DockStyle.Top;
            PNLHEADER.Location = new System.Drawing.Point(0, 0);
            PNLHEADER.Name = "PNLHEADER";
            PNLHEADER.Size = new System.Drawing.Size(1332, 60);
            PNLHEADER.TabIndex = 4;
            // 
            // BTNCLOSE
            // 
            BTNCLOSE.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            BTNCLOSE.BackColor = System.Drawing.Color.Transparent;
            BTNCLOSE.Image = (System.Drawing.Image)resources.GetObject("BTNCLOSE.Image");
            BTNCLOSE.Location = new System.Drawing.Point(1272, 0);
            BTNCLOSE.Name = "BTNCLOSE";
            BTNCLOSE.Size = new System.Drawing.Size(60, 60);
            BTNCLOSE.TabIndex = 1;
            BTNCLOSE.Click += new System.EventHandler(btnClose_Click);
            // 
            // LBLTITEL
            // 
            LBLTITEL.AutoSize = true;
            LBLTITEL.BackColor = System.Drawing.Color.Transparent;
            LBLTITEL.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            LBLTITEL.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            LBLTITEL.Location = new System.Drawing.Point(15, 17);
            LBLTITEL.Name = "LBLTITEL";
            LBLTITEL.Size = new System.Drawing.Size(52, 27);
            LBLTITEL.TabIndex = 0;
            LBLTITEL.Text = "结账";
            // 
            // FrmPayment
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            ClientSize = new System.Drawing.Size(1332, 720);
            Controls.Add(container);
            Controls.Add(PNLHEADER);
            Name = "FrmPayment";
            Text = "FrmPayment";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(FrmPayment_FormClosing);
            Load += new System.EventHandler(FrmPayment_Load);
            Shown += new System.EventHandler(FrmPayment_Shown);
            container.ResumeLayout(false);
            PNLRIGHT.ResumeLayout(false);
            PNLCONTENT.ResumeLayout(false);
            panel6.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            memberBack.ResumeLayout(false);
            flowLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(label07)).EndInit();
            btnMember.ResumeLayout(false);
            jfdxBack.ResumeLayout(false);
            jfdxBack.PerformLayout();
            couponBack.ResumeLayout(false);
            flpOther.ResumeLayout(false);
            btnZDYH.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tips_zdyh)).EndInit();
            btnZDDZ.ResumeLayout(false);
            btnYHQ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tips_yhq)).EndInit();
            btnDouyinYhq.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tips_dyyhq)).EndInit();
            PNLSTATISTICAL.ResumeLayout(false);
            PNLSTATISTICAL.PerformLayout();
            panel_ck.ResumeLayout(false);
            labelyhq_1.ResumeLayout(false);
            lbl_ck_1.ResumeLayout(false);
            lbl_jfdx_1.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            lblDaishou.ResumeLayout(false);
            lblDaishou.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            lblYishou.ResumeLayout(false);
            lblYishou.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            lblYingshou.ResumeLayout(false);
            lblYingshou.PerformLayout();
            textback.ResumeLayout(false);
            textback.PerformLayout();
            flowLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(label11)).EndInit();
            flowLayoutPanel3.ResumeLayout(false);
            flowLayoutPanel3.PerformLayout();
            PNLLEFT.ResumeLayout(false);
            PANELBILL.ResumeLayout(false);
            PANELBILL.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            flowLayoutPanel5.ResumeLayout(false);
            panel_HEJI.ResumeLayout(false);
            panel_dabao.ResumeLayout(false);
            panel_ZDZR.ResumeLayout(false);
            panel_CPYH.ResumeLayout(false);
            panel_ZDML.ResumeLayout(false);
            linePager.ResumeLayout(false);
            PNLHEADER.ResumeLayout(false);
            PNLHEADER.PerformLayout();
            ResumeLayout(false);
        }
    }
}
