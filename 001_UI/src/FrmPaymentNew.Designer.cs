namespace UI
{
    partial class FrmPaymentNew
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
            this.PNLCONTENT = new System.Windows.Forms.Panel();
            this.PNLPAYTYPE = new System.Windows.Forms.FlowLayoutPanel();
            this.keyboardLarge1 = new Utility.Controls.Keyboard.KeyboardLarge();
            this.PNLSTATISTICAL = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblDaishou = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblYishou = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblYingshou = new System.Windows.Forms.Label();
            this.lblRMB1 = new System.Windows.Forms.Label();
            this.label03 = new System.Windows.Forms.Label();
            this.label02 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label01 = new System.Windows.Forms.Label();
            this.panel_ck = new System.Windows.Forms.FlowLayoutPanel();
            this.labelyhq = new System.Windows.Forms.Label();
            this.lbl_je_yhq = new System.Windows.Forms.Label();
            this.lblNext = new System.Windows.Forms.Label();
            this.lblPrevious = new System.Windows.Forms.Label();
            this.textback = new System.Windows.Forms.FlowLayoutPanel();
            this.lblZFLXNAME = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtShishou = new System.Windows.Forms.TextBox();
            this.lblRMB4 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.PictureBox();
            this.label05 = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtZhaoling = new System.Windows.Forms.Label();
            this.lblRMB5 = new System.Windows.Forms.Label();
            this.LBLTITEL = new System.Windows.Forms.Label();
            this.BTNCLOSE = new System.Windows.Forms.Label();
            this.PNLHEADER = new System.Windows.Forms.Panel();
            this.PNLRIGHT = new System.Windows.Forms.Panel();
            this.container = new System.Windows.Forms.Panel();
            this.PNLCONTENT.SuspendLayout();
            this.PNLSTATISTICAL.SuspendLayout();
            this.panel3.SuspendLayout();
            this.lblDaishou.SuspendLayout();
            this.panel2.SuspendLayout();
            this.lblYishou.SuspendLayout();
            this.panel1.SuspendLayout();
            this.lblYingshou.SuspendLayout();
            this.panel_ck.SuspendLayout();
            this.textback.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            this.flowLayoutPanel3.SuspendLayout();
            this.PNLHEADER.SuspendLayout();
            this.PNLRIGHT.SuspendLayout();
            this.container.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNLCONTENT
            // 
            this.PNLCONTENT.BackColor = System.Drawing.Color.Transparent;
            this.PNLCONTENT.BackgroundImage = global::UI.Properties.Resources.pay_back2;
            this.PNLCONTENT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PNLCONTENT.Controls.Add(this.PNLPAYTYPE);
            this.PNLCONTENT.Controls.Add(this.keyboardLarge1);
            this.PNLCONTENT.Controls.Add(this.PNLSTATISTICAL);
            this.PNLCONTENT.Controls.Add(this.lblNext);
            this.PNLCONTENT.Controls.Add(this.lblPrevious);
            this.PNLCONTENT.Controls.Add(this.textback);
            this.PNLCONTENT.Location = new System.Drawing.Point(12, 8);
            this.PNLCONTENT.Name = "PNLCONTENT";
            this.PNLCONTENT.Size = new System.Drawing.Size(560, 640);
            this.PNLCONTENT.TabIndex = 3;
            // 
            // PNLPAYTYPE
            // 
            this.PNLPAYTYPE.BackColor = System.Drawing.Color.White;
            this.PNLPAYTYPE.Location = new System.Drawing.Point(38, 155);
            this.PNLPAYTYPE.Margin = new System.Windows.Forms.Padding(0);
            this.PNLPAYTYPE.Name = "PNLPAYTYPE";
            this.PNLPAYTYPE.Size = new System.Drawing.Size(480, 100);
            this.PNLPAYTYPE.TabIndex = 0;
            // 
            // keyboardLarge1
            // 
            this.keyboardLarge1.BackColor = System.Drawing.Color.White;
            this.keyboardLarge1.Location = new System.Drawing.Point(11, 335);
            this.keyboardLarge1.Name = "keyboardLarge1";
            this.keyboardLarge1.Size = new System.Drawing.Size(540, 296);
            this.keyboardLarge1.TabIndex = 14;
            // 
            // PNLSTATISTICAL
            // 
            this.PNLSTATISTICAL.BackColor = System.Drawing.Color.Transparent;
            this.PNLSTATISTICAL.Controls.Add(this.panel3);
            this.PNLSTATISTICAL.Controls.Add(this.panel2);
            this.PNLSTATISTICAL.Controls.Add(this.panel1);
            this.PNLSTATISTICAL.Controls.Add(this.label03);
            this.PNLSTATISTICAL.Controls.Add(this.label02);
            this.PNLSTATISTICAL.Controls.Add(this.label16);
            this.PNLSTATISTICAL.Controls.Add(this.label01);
            this.PNLSTATISTICAL.Controls.Add(this.panel_ck);
            this.PNLSTATISTICAL.Location = new System.Drawing.Point(9, 10);
            this.PNLSTATISTICAL.Name = "PNLSTATISTICAL";
            this.PNLSTATISTICAL.Size = new System.Drawing.Size(540, 130);
            this.PNLSTATISTICAL.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblDaishou);
            this.panel3.Location = new System.Drawing.Point(363, 57);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(174, 50);
            this.panel3.TabIndex = 13;
            // 
            // lblDaishou
            // 
            this.lblDaishou.AutoSize = true;
            this.lblDaishou.Controls.Add(this.label13);
            this.lblDaishou.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblDaishou.ForeColor = System.Drawing.Color.FromArgb(247, 125, 76);
            this.lblDaishou.Location = new System.Drawing.Point(45, 5);
            this.lblDaishou.Name = "lblDaishou";
            this.lblDaishou.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblDaishou.Size = new System.Drawing.Size(93, 40);
            this.lblDaishou.TabIndex = 1;
            this.lblDaishou.Text = "0.00";
            this.lblDaishou.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDaishou.TextChanged += new System.EventHandler(this.TotalAmount_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.label13.Location = new System.Drawing.Point(0, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(21, 24);
            this.label13.TabIndex = 2;
            this.label13.Text = "¥";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblYishou);
            this.panel2.Location = new System.Drawing.Point(229, 10);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(129, 50);
            this.panel2.TabIndex = 12;
            // 
            // lblYishou
            // 
            this.lblYishou.AutoSize = true;
            this.lblYishou.Controls.Add(this.label12);
            this.lblYishou.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblYishou.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lblYishou.Location = new System.Drawing.Point(18, 5);
            this.lblYishou.Name = "lblYishou";
            this.lblYishou.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblYishou.Size = new System.Drawing.Size(93, 40);
            this.lblYishou.TabIndex = 1;
            this.lblYishou.Text = "0.00";
            this.lblYishou.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblYishou.TextChanged += new System.EventHandler(this.TotalAmount_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.label12.Location = new System.Drawing.Point(0, 10);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(21, 24);
            this.label12.TabIndex = 2;
            this.label12.Text = "¥";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblYingshou);
            this.panel1.Location = new System.Drawing.Point(4, 57);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(174, 50);
            this.panel1.TabIndex = 11;
            // 
            // lblYingshou
            // 
            this.lblYingshou.AutoSize = true;
            this.lblYingshou.Controls.Add(this.lblRMB1);
            this.lblYingshou.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblYingshou.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lblYingshou.Location = new System.Drawing.Point(45, 5);
            this.lblYingshou.Name = "lblYingshou";
            this.lblYingshou.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblYingshou.Size = new System.Drawing.Size(93, 40);
            this.lblYingshou.TabIndex = 1;
            this.lblYingshou.Text = "0.00";
            this.lblYingshou.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblYingshou.TextChanged += new System.EventHandler(this.TotalAmount_TextChanged);
            // 
            // lblRMB1
            // 
            this.lblRMB1.AutoSize = true;
            this.lblRMB1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRMB1.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.lblRMB1.Location = new System.Drawing.Point(0, 10);
            this.lblRMB1.Name = "lblRMB1";
            this.lblRMB1.Size = new System.Drawing.Size(21, 24);
            this.lblRMB1.TabIndex = 2;
            this.lblRMB1.Text = "¥";
            // 
            // label03
            // 
            this.label03.AutoSize = true;
            this.label03.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label03.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.label03.Location = new System.Drawing.Point(426, 25);
            this.label03.Name = "label03";
            this.label03.Size = new System.Drawing.Size(48, 25);
            this.label03.TabIndex = 8;
            this.label03.Text = "待收";
            // 
            // label02
            // 
            this.label02.AutoSize = true;
            this.label02.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label02.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.label02.Location = new System.Drawing.Point(185, 23);
            this.label02.Name = "label02";
            this.label02.Size = new System.Drawing.Size(48, 25);
            this.label02.TabIndex = 4;
            this.label02.Text = "已收";
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(229, 238, 248);
            this.label16.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(229, 238, 248);
            this.label16.Location = new System.Drawing.Point(184, 64);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(174, 2);
            this.label16.TabIndex = 0;
            // 
            // label01
            // 
            this.label01.AutoSize = true;
            this.label01.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label01.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.label01.Location = new System.Drawing.Point(66, 24);
            this.label01.Name = "label01";
            this.label01.Size = new System.Drawing.Size(48, 25);
            this.label01.TabIndex = 0;
            this.label01.Text = "应收";
            // 
            // panel_ck
            // 
            this.panel_ck.Controls.Add(this.labelyhq);
            this.panel_ck.Controls.Add(this.lbl_je_yhq);
            this.panel_ck.Location = new System.Drawing.Point(183, 73);
            this.panel_ck.Margin = new System.Windows.Forms.Padding(0);
            this.panel_ck.Name = "panel_ck";
            this.panel_ck.Size = new System.Drawing.Size(173, 50);
            this.panel_ck.TabIndex = 0;
            // 
            // labelyhq
            // 
            this.labelyhq.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelyhq.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.labelyhq.Location = new System.Drawing.Point(3, 0);
            this.labelyhq.Name = "labelyhq";
            this.labelyhq.Size = new System.Drawing.Size(70, 25);
            this.labelyhq.TabIndex = 4;
            this.labelyhq.Text = "优惠券";
            this.labelyhq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelyhq.Visible = false;
            // 
            // lbl_je_yhq
            // 
            this.lbl_je_yhq.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_je_yhq.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.lbl_je_yhq.Location = new System.Drawing.Point(79, 0);
            this.lbl_je_yhq.Name = "lbl_je_yhq";
            this.lbl_je_yhq.Size = new System.Drawing.Size(80, 25);
            this.lbl_je_yhq.TabIndex = 4;
            this.lbl_je_yhq.Text = "¥0.00";
            this.lbl_je_yhq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_je_yhq.Visible = false;
            // 
            // lblNext
            // 
            this.lblNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNext.BackColor = System.Drawing.Color.Transparent;
            this.lblNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNext.Image = global::UI.Properties.Resources.next;
            this.lblNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNext.Location = new System.Drawing.Point(521, 155);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new System.Drawing.Size(30, 100);
            this.lblNext.TabIndex = 4;
            this.lblNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Page_MouseDown);
            // 
            // lblPrevious
            // 
            this.lblPrevious.BackColor = System.Drawing.Color.Transparent;
            this.lblPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrevious.Image = global::UI.Properties.Resources.previous;
            this.lblPrevious.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPrevious.Location = new System.Drawing.Point(8, 155);
            this.lblPrevious.Name = "lblPrevious";
            this.lblPrevious.Size = new System.Drawing.Size(30, 100);
            this.lblPrevious.TabIndex = 3;
            this.lblPrevious.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Page_MouseDown);
            // 
            // textback
            // 
            this.textback.BackColor = System.Drawing.Color.White;
            this.textback.BackgroundImage = global::UI.Properties.Resources.pay_text_cash;
            this.textback.Controls.Add(this.lblZFLXNAME);
            this.textback.Controls.Add(this.flowLayoutPanel2);
            this.textback.Controls.Add(this.label11);
            this.textback.Controls.Add(this.label05);
            this.textback.Controls.Add(this.flowLayoutPanel3);
            this.textback.Location = new System.Drawing.Point(9, 269);
            this.textback.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.textback.Name = "textback";
            this.textback.Size = new System.Drawing.Size(540, 60);
            this.textback.TabIndex = 5;
            // 
            // lblZFLXNAME
            // 
            this.lblZFLXNAME.AutoSize = true;
            this.lblZFLXNAME.BackColor = System.Drawing.Color.Transparent;
            this.lblZFLXNAME.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblZFLXNAME.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.lblZFLXNAME.Location = new System.Drawing.Point(0, 18);
            this.lblZFLXNAME.Margin = new System.Windows.Forms.Padding(0, 18, 0, 0);
            this.lblZFLXNAME.Name = "lblZFLXNAME";
            this.lblZFLXNAME.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblZFLXNAME.Size = new System.Drawing.Size(56, 24);
            this.lblZFLXNAME.TabIndex = 0;
            this.lblZFLXNAME.Text = "现金";
            this.lblZFLXNAME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.txtShishou);
            this.flowLayoutPanel2.Controls.Add(this.lblRMB4);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(59, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(223, 52);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // txtShishou
            // 
            this.txtShishou.BackColor = System.Drawing.Color.White;
            this.txtShishou.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtShishou.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.txtShishou.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.txtShishou.Location = new System.Drawing.Point(164, 10);
            this.txtShishou.Margin = new System.Windows.Forms.Padding(0, 10, 3, 0);
            this.txtShishou.Name = "txtShishou";
            this.txtShishou.Size = new System.Drawing.Size(56, 35);
            this.txtShishou.TabIndex = 0;
            this.txtShishou.Text = "0.00";
            this.txtShishou.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtShishou.TextChanged += new System.EventHandler(this.txtShishou_TextChanged);
            this.txtShishou.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtShishou_KeyPress);
            this.txtShishou.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtShishou_KeyUp);
            // 
            // lblRMB4
            // 
            this.lblRMB4.AutoSize = true;
            this.lblRMB4.BackColor = System.Drawing.Color.Transparent;
            this.lblRMB4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRMB4.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.lblRMB4.Location = new System.Drawing.Point(140, 15);
            this.lblRMB4.Margin = new System.Windows.Forms.Padding(0, 15, 3, 0);
            this.lblRMB4.Name = "lblRMB4";
            this.lblRMB4.Size = new System.Drawing.Size(21, 24);
            this.lblRMB4.TabIndex = 1;
            this.lblRMB4.Text = "¥";
            this.lblRMB4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.label11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.label11.Location = new System.Drawing.Point(285, 15);
            this.label11.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(30, 30);
            this.label11.TabIndex = 2;
            this.label11.TabStop = false;
            this.label11.Click += new System.EventHandler(this.TxtShishouClean_Click);
            // 
            // label05
            // 
            this.label05.BackColor = System.Drawing.Color.Transparent;
            this.label05.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label05.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.label05.Location = new System.Drawing.Point(340, 0);
            this.label05.Margin = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.label05.Name = "label05";
            this.label05.Size = new System.Drawing.Size(77, 60);
            this.label05.TabIndex = 0;
            this.label05.Text = "找零";
            this.label05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel3.Controls.Add(this.txtZhaoling);
            this.flowLayoutPanel3.Controls.Add(this.lblRMB5);
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(417, 3);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(123, 52);
            this.flowLayoutPanel3.TabIndex = 1;
            // 
            // txtZhaoling
            // 
            this.txtZhaoling.AutoSize = true;
            this.txtZhaoling.BackColor = System.Drawing.Color.Transparent;
            this.txtZhaoling.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.txtZhaoling.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.txtZhaoling.Location = new System.Drawing.Point(34, 10);
            this.txtZhaoling.Margin = new System.Windows.Forms.Padding(0, 10, 3, 0);
            this.txtZhaoling.Name = "txtZhaoling";
            this.txtZhaoling.Size = new System.Drawing.Size(86, 34);
            this.txtZhaoling.TabIndex = 1;
            this.txtZhaoling.Text = "13.00";
            this.txtZhaoling.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRMB5
            // 
            this.lblRMB5.AutoSize = true;
            this.lblRMB5.BackColor = System.Drawing.Color.Transparent;
            this.lblRMB5.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRMB5.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.lblRMB5.Location = new System.Drawing.Point(10, 15);
            this.lblRMB5.Margin = new System.Windows.Forms.Padding(0, 15, 3, 0);
            this.lblRMB5.Name = "lblRMB5";
            this.lblRMB5.Size = new System.Drawing.Size(21, 24);
            this.lblRMB5.TabIndex = 1;
            this.lblRMB5.Text = "¥";
            this.lblRMB5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LBLTITEL
            // 
            this.LBLTITEL.AutoSize = true;
            this.LBLTITEL.BackColor = System.Drawing.Color.Transparent;
            this.LBLTITEL.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LBLTITEL.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.LBLTITEL.Location = new System.Drawing.Point(15, 17);
            this.LBLTITEL.Name = "LBLTITEL";
            this.LBLTITEL.Size = new System.Drawing.Size(52, 27);
            this.LBLTITEL.TabIndex = 0;
            this.LBLTITEL.Text = "结账";
            // 
            // BTNCLOSE
            // 
            this.BTNCLOSE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTNCLOSE.BackColor = System.Drawing.Color.Transparent;
            this.BTNCLOSE.Image = global::UI.Properties.Resources.btn_close;
            this.BTNCLOSE.Location = new System.Drawing.Point(526, 0);
            this.BTNCLOSE.Name = "BTNCLOSE";
            this.BTNCLOSE.Size = new System.Drawing.Size(60, 60);
            this.BTNCLOSE.TabIndex = 1;
            this.BTNCLOSE.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PNLHEADER
            // 
            this.PNLHEADER.BackColor = System.Drawing.Color.White;
            this.PNLHEADER.Controls.Add(this.BTNCLOSE);
            this.PNLHEADER.Controls.Add(this.LBLTITEL);
            this.PNLHEADER.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNLHEADER.Location = new System.Drawing.Point(0, 0);
            this.PNLHEADER.Name = "PNLHEADER";
            this.PNLHEADER.Size = new System.Drawing.Size(586, 60);
            this.PNLHEADER.TabIndex = 4;
            // 
            // PNLRIGHT
            // 
            this.PNLRIGHT.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.PNLRIGHT.Controls.Add(this.PNLCONTENT);
            this.PNLRIGHT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNLRIGHT.Location = new System.Drawing.Point(0, 0);
            this.PNLRIGHT.Name = "PNLRIGHT";
            this.PNLRIGHT.Size = new System.Drawing.Size(586, 660);
            this.PNLRIGHT.TabIndex = 0;
            // 
            // container
            // 
            this.container.Controls.Add(this.PNLRIGHT);
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.Location = new System.Drawing.Point(0, 60);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(586, 660);
            this.container.TabIndex = 2;
            // 
            // FrmPaymentNew
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(586, 720);
            this.Controls.Add(this.container);
            this.Controls.Add(this.PNLHEADER);
            this.Name = "FrmPaymentNew";
            this.Text = "FrmPaymentNew";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPaymentNew_FormClosing);
            this.Load += new System.EventHandler(this.FrmPaymentNew_Load);
            this.Shown += new System.EventHandler(this.FrmPaymentNew_Shown);
            this.PNLCONTENT.ResumeLayout(false);
            this.PNLSTATISTICAL.ResumeLayout(false);
            this.PNLSTATISTICAL.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.lblDaishou.ResumeLayout(false);
            this.lblDaishou.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.lblYishou.ResumeLayout(false);
            this.lblYishou.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.lblYingshou.ResumeLayout(false);
            this.lblYingshou.PerformLayout();
            this.panel_ck.ResumeLayout(false);
            this.textback.ResumeLayout(false);
            this.textback.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.PNLHEADER.ResumeLayout(false);
            this.PNLHEADER.PerformLayout();
            this.PNLRIGHT.ResumeLayout(false);
            this.container.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label LBLTITEL;
        private System.Windows.Forms.Label BTNCLOSE;
        private System.Windows.Forms.Panel PNLCONTENT;
        private System.Windows.Forms.Panel PNLSTATISTICAL;
        private System.Windows.Forms.Label lblNext;
        private System.Windows.Forms.Label lblPrevious;
        private System.Windows.Forms.FlowLayoutPanel textback;
        private System.Windows.Forms.Label lblZFLXNAME;
        private System.Windows.Forms.TextBox txtShishou;
        private System.Windows.Forms.Label lblRMB5;
        private System.Windows.Forms.Label txtZhaoling;
        private System.Windows.Forms.Label lblRMB4;
        private System.Windows.Forms.Label label05;
        private System.Windows.Forms.Label label01;
        private System.Windows.Forms.Label label03;
        private System.Windows.Forms.Label lblRMB1;
        private System.Windows.Forms.Label label02;
        private System.Windows.Forms.Label lblYingshou;
        private System.Windows.Forms.FlowLayoutPanel PNLPAYTYPE;
        private System.Windows.Forms.Panel PNLHEADER;
        private System.Windows.Forms.Panel PNLRIGHT;
        private Utility.Controls.Keyboard.KeyboardLarge keyboardLarge1;
        private System.Windows.Forms.PictureBox label11;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblDaishou;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblYishou;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel container;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lbl_je_yhq;
        private System.Windows.Forms.Label labelyhq;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel panel_ck;
    }
}
