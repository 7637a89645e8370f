namespace UI
{
    partial class FrmSettingKitchenTicket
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSettingKitchenTicket));
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.flp_jzd = new System.Windows.Forms.FlowLayoutPanel();
            this.xPanel3 = new Utility.XPanel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.cb_printmethod_ycyd = new System.Windows.Forms.CheckBox();
            this.cb_printmethod_fd = new System.Windows.Forms.CheckBox();
            this.xPanel13 = new Utility.XPanel();
            this.cb_printmethod_zd = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.xPanel7 = new Utility.XPanel();
            this.printStyle = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.xPanel4 = new Utility.XPanel();
            this.cb_font = new System.Windows.Forms.ComboBox();
            this.printPort = new System.Windows.Forms.TextBox();
            this.lbl_title_protORfont = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.xPanel10 = new Utility.XPanel();
            this.printName = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.xPanel8 = new Utility.XPanel();
            this.printParam = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.xPanel2 = new Utility.XPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cb_printsize_80 = new System.Windows.Forms.CheckBox();
            this.xPanel6 = new Utility.XPanel();
            this.cb_printsize_58 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.xPanel1 = new Utility.XPanel();
            this.xPanel11 = new Utility.XPanel();
            this.txt_printCount = new System.Windows.Forms.TextBox();
            this.btn_printnum_up = new System.Windows.Forms.Label();
            this.btn_printnum_down = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.xPanel5 = new Utility.XPanel();
            this.xPanel17 = new Utility.XPanel();
            this.txt_heade_mptyrow = new System.Windows.Forms.TextBox();
            this.btn__heade_mptyrow_up = new System.Windows.Forms.Label();
            this.btn__heade_mptyrow_down = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.xPanel9 = new Utility.XPanel();
            this.xPanel18 = new Utility.XPanel();
            this.txt_printtime = new System.Windows.Forms.TextBox();
            this.btn_printtime_up = new System.Windows.Forms.Label();
            this.btn_printtime_down = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.cb_printtype_label = new System.Windows.Forms.CheckBox();
            this.xPanel14 = new Utility.XPanel();
            this.cb_printtype_ticket = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.xPanel12 = new Utility.XPanel();
            this.cmbTemplate = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel_lang = new System.Windows.Forms.Panel();
            this.xPanel20 = new Utility.XPanel();
            this.com_lang = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.footer = new System.Windows.Forms.Panel();
            this.btnSave = new Utility.XLabel();
            this.btnPrintTest = new Utility.XLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.xPanel19 = new Utility.XPanel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.right = new System.Windows.Forms.Panel();
            this.btnReflesh = new System.Windows.Forms.PictureBox();
            this.canvaspanel = new System.Windows.Forms.Panel();
            this.canvas = new System.Windows.Forms.FlowLayoutPanel();
            this.header = new System.Windows.Forms.Panel();
            this.btnReturn = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.panel15.SuspendLayout();
            this.panel16.SuspendLayout();
            this.flp_jzd.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.panel7.SuspendLayout();
            this.xPanel13.SuspendLayout();
            this.panel12.SuspendLayout();
            this.xPanel7.SuspendLayout();
            this.panel11.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.panel14.SuspendLayout();
            this.xPanel10.SuspendLayout();
            this.panel13.SuspendLayout();
            this.xPanel8.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.xPanel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.xPanel11.SuspendLayout();
            this.panel4.SuspendLayout();
            this.xPanel5.SuspendLayout();
            this.xPanel17.SuspendLayout();
            this.panel5.SuspendLayout();
            this.xPanel9.SuspendLayout();
            this.xPanel18.SuspendLayout();
            this.panel8.SuspendLayout();
            this.xPanel14.SuspendLayout();
            this.panel6.SuspendLayout();
            this.xPanel12.SuspendLayout();
            this.panel_lang.SuspendLayout();
            this.xPanel20.SuspendLayout();
            this.footer.SuspendLayout();
            this.panel18.SuspendLayout();
            this.xPanel19.SuspendLayout();
            this.right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnReflesh)).BeginInit();
            this.canvaspanel.SuspendLayout();
            this.header.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel15
            // 
            this.panel15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.panel15.AutoScroll = true;
            this.panel15.Controls.Add(this.panel16);
            this.panel15.Controls.Add(this.right);
            this.panel15.Location = new System.Drawing.Point(6, 50);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(1041, 609);
            this.panel15.TabIndex = 10;
            // 
            // panel16
            // 
            this.panel16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.panel16.Controls.Add(this.flp_jzd);
            this.panel16.Controls.Add(this.footer);
            this.panel16.Location = new System.Drawing.Point(12, 3);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(729, 597);
            this.panel16.TabIndex = 1;
            // 
            // flp_jzd
            // 
            this.flp_jzd.AutoScroll = true;
            this.flp_jzd.BackColor = System.Drawing.Color.White;
            this.flp_jzd.Controls.Add(this.xPanel3);
            this.flp_jzd.Controls.Add(this.panel7);
            this.flp_jzd.Controls.Add(this.panel12);
            this.flp_jzd.Controls.Add(this.panel11);
            this.flp_jzd.Controls.Add(this.panel14);
            this.flp_jzd.Controls.Add(this.panel13);
            this.flp_jzd.Controls.Add(this.xPanel2);
            this.flp_jzd.Controls.Add(this.panel2);
            this.flp_jzd.Controls.Add(this.panel3);
            this.flp_jzd.Controls.Add(this.panel4);
            this.flp_jzd.Controls.Add(this.panel5);
            this.flp_jzd.Controls.Add(this.panel8);
            this.flp_jzd.Controls.Add(this.panel6);
            this.flp_jzd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_jzd.Location = new System.Drawing.Point(0, 0);
            this.flp_jzd.Name = "flp_jzd";
            this.flp_jzd.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.flp_jzd.Size = new System.Drawing.Size(729, 540);
            this.flp_jzd.TabIndex = 9;
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 0;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.xPanel3._Radius = 1;
            this.xPanel3.Controls.Add(this.panel10);
            this.xPanel3.Controls.Add(this.label9);
            this.xPanel3.Location = new System.Drawing.Point(13, 13);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(705, 40);
            this.xPanel3.TabIndex = 37;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.panel10.Location = new System.Drawing.Point(6, 9);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(6, 22);
            this.panel10.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.label9.Location = new System.Drawing.Point(18, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 22);
            this.label9.TabIndex = 8;
            this.label9.Text = "打印设置";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.cb_printmethod_ycyd);
            this.panel7.Controls.Add(this.cb_printmethod_fd);
            this.panel7.Controls.Add(this.xPanel13);
            this.panel7.Controls.Add(this.label8);
            this.panel7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel7.Location = new System.Drawing.Point(20, 66);
            this.panel7.Margin = new System.Windows.Forms.Padding(10);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(698, 40);
            this.panel7.TabIndex = 42;
            // 
            // cb_printmethod_ycyd
            // 
            this.cb_printmethod_ycyd.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_printmethod_ycyd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_printmethod_ycyd.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_printmethod_ycyd.FlatAppearance.BorderSize = 0;
            this.cb_printmethod_ycyd.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_printmethod_ycyd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_printmethod_ycyd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_printmethod_ycyd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_printmethod_ycyd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_printmethod_ycyd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_printmethod_ycyd.Image = ((System.Drawing.Image)(resources.GetObject("cb_printmethod_ycyd.Image")));
            this.cb_printmethod_ycyd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_printmethod_ycyd.Location = new System.Drawing.Point(455, 1);
            this.cb_printmethod_ycyd.Name = "cb_printmethod_ycyd";
            this.cb_printmethod_ycyd.Size = new System.Drawing.Size(211, 38);
            this.cb_printmethod_ycyd.TabIndex = 16;
            this.cb_printmethod_ycyd.Text = "一菜一单";
            this.cb_printmethod_ycyd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_printmethod_ycyd.UseVisualStyleBackColor = true;
            this.cb_printmethod_ycyd.Click += new System.EventHandler(this.btnType_Click);
            // 
            // cb_printmethod_fd
            // 
            this.cb_printmethod_fd.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_printmethod_fd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_printmethod_fd.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_printmethod_fd.FlatAppearance.BorderSize = 0;
            this.cb_printmethod_fd.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_printmethod_fd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_printmethod_fd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_printmethod_fd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_printmethod_fd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_printmethod_fd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_printmethod_fd.Image = ((System.Drawing.Image)(resources.GetObject("cb_printmethod_fd.Image")));
            this.cb_printmethod_fd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_printmethod_fd.Location = new System.Drawing.Point(261, 1);
            this.cb_printmethod_fd.Name = "cb_printmethod_fd";
            this.cb_printmethod_fd.Size = new System.Drawing.Size(169, 38);
            this.cb_printmethod_fd.TabIndex = 15;
            this.cb_printmethod_fd.Text = "菜品分单打印";
            this.cb_printmethod_fd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_printmethod_fd.UseVisualStyleBackColor = true;
            this.cb_printmethod_fd.Click += new System.EventHandler(this.btnType_Click);
            // 
            // xPanel13
            // 
            this.xPanel13._BackColor = System.Drawing.Color.White;
            this.xPanel13._Border = 0;
            this.xPanel13._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel13._Radius = 1;
            this.xPanel13.BackColor = System.Drawing.Color.Transparent;
            this.xPanel13.Controls.Add(this.cb_printmethod_zd);
            this.xPanel13.Location = new System.Drawing.Point(86, 0);
            this.xPanel13.Name = "xPanel13";
            this.xPanel13.Size = new System.Drawing.Size(612, 40);
            this.xPanel13.TabIndex = 7;
            // 
            // cb_printmethod_zd
            // 
            this.cb_printmethod_zd.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_printmethod_zd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_printmethod_zd.Checked = true;
            this.cb_printmethod_zd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_printmethod_zd.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_printmethod_zd.FlatAppearance.BorderSize = 0;
            this.cb_printmethod_zd.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_printmethod_zd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_printmethod_zd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_printmethod_zd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_printmethod_zd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_printmethod_zd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_printmethod_zd.Image = global::UI.Properties.Resources.btn_radio_on;
            this.cb_printmethod_zd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_printmethod_zd.Location = new System.Drawing.Point(7, 1);
            this.cb_printmethod_zd.Name = "cb_printmethod_zd";
            this.cb_printmethod_zd.Size = new System.Drawing.Size(146, 38);
            this.cb_printmethod_zd.TabIndex = 14;
            this.cb_printmethod_zd.Text = "总单打印";
            this.cb_printmethod_zd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_printmethod_zd.UseVisualStyleBackColor = true;
            this.cb_printmethod_zd.Click += new System.EventHandler(this.btnType_Click);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(85, 40);
            this.label8.TabIndex = 0;
            this.label8.Text = "打印方式:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.xPanel7);
            this.panel12.Controls.Add(this.label13);
            this.panel12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel12.Location = new System.Drawing.Point(20, 126);
            this.panel12.Margin = new System.Windows.Forms.Padding(10);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(334, 40);
            this.panel12.TabIndex = 39;
            this.panel12.Visible = false;
            // 
            // xPanel7
            // 
            this.xPanel7._BackColor = System.Drawing.Color.White;
            this.xPanel7._Border = 1;
            this.xPanel7._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel7._Radius = 1;
            this.xPanel7.BackColor = System.Drawing.Color.Transparent;
            this.xPanel7.Controls.Add(this.printStyle);
            this.xPanel7.Location = new System.Drawing.Point(86, 0);
            this.xPanel7.Name = "xPanel7";
            this.xPanel7.Size = new System.Drawing.Size(248, 40);
            this.xPanel7.TabIndex = 7;
            // 
            // printStyle
            // 
            this.printStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.printStyle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.printStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.printStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.printStyle.FormattingEnabled = true;
            this.printStyle.Location = new System.Drawing.Point(5, 7);
            this.printStyle.Name = "printStyle";
            this.printStyle.Size = new System.Drawing.Size(234, 28);
            this.printStyle.TabIndex = 2;
            this.printStyle.SelectedIndexChanged += new System.EventHandler(this.printStyle_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Margin = new System.Windows.Forms.Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(85, 40);
            this.label13.TabIndex = 0;
            this.label13.Text = "打印方式:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.xPanel4);
            this.panel11.Controls.Add(this.lbl_title_protORfont);
            this.panel11.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel11.Location = new System.Drawing.Point(374, 126);
            this.panel11.Margin = new System.Windows.Forms.Padding(10);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(344, 40);
            this.panel11.TabIndex = 38;
            this.panel11.Visible = false;
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.White;
            this.xPanel4._Border = 1;
            this.xPanel4._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel4._Radius = 1;
            this.xPanel4.BackColor = System.Drawing.Color.Transparent;
            this.xPanel4.Controls.Add(this.cb_font);
            this.xPanel4.Controls.Add(this.printPort);
            this.xPanel4.Location = new System.Drawing.Point(86, 0);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new System.Drawing.Size(258, 40);
            this.xPanel4.TabIndex = 7;
            // 
            // cb_font
            // 
            this.cb_font.AccessibleName = "nolang";
            this.cb_font.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_font.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_font.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_font.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_font.FormattingEnabled = true;
            this.cb_font.Location = new System.Drawing.Point(14, 6);
            this.cb_font.Name = "cb_font";
            this.cb_font.Size = new System.Drawing.Size(234, 28);
            this.cb_font.TabIndex = 4;
            this.cb_font.Visible = false;
            this.cb_font.SelectedIndexChanged += new System.EventHandler(this.cb_font_SelectedIndexChanged);
            // 
            // printPort
            // 
            this.printPort.BackColor = System.Drawing.Color.White;
            this.printPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.printPort.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.printPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.printPort.Location = new System.Drawing.Point(14, 11);
            this.printPort.Name = "printPort";
            this.printPort.ReadOnly = true;
            this.printPort.Size = new System.Drawing.Size(234, 19);
            this.printPort.TabIndex = 3;
            // 
            // lbl_title_protORfont
            // 
            this.lbl_title_protORfont.BackColor = System.Drawing.Color.White;
            this.lbl_title_protORfont.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title_protORfont.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_title_protORfont.Location = new System.Drawing.Point(0, 0);
            this.lbl_title_protORfont.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_title_protORfont.Name = "lbl_title_protORfont";
            this.lbl_title_protORfont.Size = new System.Drawing.Size(85, 40);
            this.lbl_title_protORfont.TabIndex = 0;
            this.lbl_title_protORfont.Text = "端口:";
            this.lbl_title_protORfont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.xPanel10);
            this.panel14.Controls.Add(this.label15);
            this.panel14.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel14.Location = new System.Drawing.Point(20, 186);
            this.panel14.Margin = new System.Windows.Forms.Padding(10);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(334, 40);
            this.panel14.TabIndex = 41;
            // 
            // xPanel10
            // 
            this.xPanel10._BackColor = System.Drawing.Color.White;
            this.xPanel10._Border = 1;
            this.xPanel10._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel10._Radius = 1;
            this.xPanel10.BackColor = System.Drawing.Color.Transparent;
            this.xPanel10.Controls.Add(this.printName);
            this.xPanel10.Location = new System.Drawing.Point(86, 0);
            this.xPanel10.Name = "xPanel10";
            this.xPanel10.Size = new System.Drawing.Size(248, 40);
            this.xPanel10.TabIndex = 7;
            // 
            // printName
            // 
            this.printName.AccessibleName = "nolang";
            this.printName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.printName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.printName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.printName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.printName.FormattingEnabled = true;
            this.printName.Location = new System.Drawing.Point(5, 7);
            this.printName.Name = "printName";
            this.printName.Size = new System.Drawing.Size(234, 28);
            this.printName.TabIndex = 2;
            this.printName.SelectedIndexChanged += new System.EventHandler(this.PrintName_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label15.Location = new System.Drawing.Point(12, 0);
            this.label15.Margin = new System.Windows.Forms.Padding(0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(73, 40);
            this.label15.TabIndex = 0;
            this.label15.Text = "打印机:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.xPanel8);
            this.panel13.Controls.Add(this.label14);
            this.panel13.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel13.Location = new System.Drawing.Point(374, 186);
            this.panel13.Margin = new System.Windows.Forms.Padding(10);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(344, 40);
            this.panel13.TabIndex = 40;
            this.panel13.Visible = false;
            // 
            // xPanel8
            // 
            this.xPanel8._BackColor = System.Drawing.Color.White;
            this.xPanel8._Border = 1;
            this.xPanel8._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel8._Radius = 1;
            this.xPanel8.BackColor = System.Drawing.Color.Transparent;
            this.xPanel8.Controls.Add(this.printParam);
            this.xPanel8.Location = new System.Drawing.Point(86, 0);
            this.xPanel8.Name = "xPanel8";
            this.xPanel8.Size = new System.Drawing.Size(258, 40);
            this.xPanel8.TabIndex = 7;
            // 
            // printParam
            // 
            this.printParam.BackColor = System.Drawing.Color.White;
            this.printParam.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.printParam.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.printParam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.printParam.Location = new System.Drawing.Point(14, 11);
            this.printParam.Name = "printParam";
            this.printParam.Size = new System.Drawing.Size(234, 19);
            this.printParam.TabIndex = 2;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label14.Location = new System.Drawing.Point(0, 0);
            this.label14.Margin = new System.Windows.Forms.Padding(0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(85, 40);
            this.label14.TabIndex = 0;
            this.label14.Text = "参数:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 0;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.xPanel2._Radius = 1;
            this.xPanel2.Controls.Add(this.panel1);
            this.xPanel2.Controls.Add(this.label2);
            this.xPanel2.Location = new System.Drawing.Point(13, 239);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(705, 40);
            this.xPanel2.TabIndex = 14;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.panel1.Location = new System.Drawing.Point(6, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(6, 22);
            this.panel1.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.label2.Location = new System.Drawing.Point(18, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 22);
            this.label2.TabIndex = 8;
            this.label2.Text = "小票设置";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cb_printsize_80);
            this.panel2.Controls.Add(this.xPanel6);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel2.Location = new System.Drawing.Point(20, 292);
            this.panel2.Margin = new System.Windows.Forms.Padding(10);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(334, 40);
            this.panel2.TabIndex = 16;
            // 
            // cb_printsize_80
            // 
            this.cb_printsize_80.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_printsize_80.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_printsize_80.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_printsize_80.FlatAppearance.BorderSize = 0;
            this.cb_printsize_80.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_printsize_80.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_printsize_80.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_printsize_80.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_printsize_80.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_printsize_80.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_printsize_80.Image = ((System.Drawing.Image)(resources.GetObject("cb_printsize_80.Image")));
            this.cb_printsize_80.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_printsize_80.Location = new System.Drawing.Point(194, 1);
            this.cb_printsize_80.Name = "cb_printsize_80";
            this.cb_printsize_80.Size = new System.Drawing.Size(120, 38);
            this.cb_printsize_80.TabIndex = 15;
            this.cb_printsize_80.Text = "80MM";
            this.cb_printsize_80.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_printsize_80.UseVisualStyleBackColor = true;
            this.cb_printsize_80.Click += new System.EventHandler(this.cb_print_size_Click);
            // 
            // xPanel6
            // 
            this.xPanel6._BackColor = System.Drawing.Color.White;
            this.xPanel6._Border = 0;
            this.xPanel6._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel6._Radius = 1;
            this.xPanel6.BackColor = System.Drawing.Color.Transparent;
            this.xPanel6.Controls.Add(this.cb_printsize_58);
            this.xPanel6.Location = new System.Drawing.Point(86, 0);
            this.xPanel6.Name = "xPanel6";
            this.xPanel6.Size = new System.Drawing.Size(248, 40);
            this.xPanel6.TabIndex = 7;
            // 
            // cb_printsize_58
            // 
            this.cb_printsize_58.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_printsize_58.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_printsize_58.Checked = true;
            this.cb_printsize_58.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_printsize_58.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_printsize_58.FlatAppearance.BorderSize = 0;
            this.cb_printsize_58.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_printsize_58.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_printsize_58.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_printsize_58.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_printsize_58.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_printsize_58.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_printsize_58.Image = global::UI.Properties.Resources.btn_radio_on;
            this.cb_printsize_58.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_printsize_58.Location = new System.Drawing.Point(5, 1);
            this.cb_printsize_58.Name = "cb_printsize_58";
            this.cb_printsize_58.Size = new System.Drawing.Size(96, 38);
            this.cb_printsize_58.TabIndex = 14;
            this.cb_printsize_58.Text = "58MM";
            this.cb_printsize_58.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_printsize_58.UseVisualStyleBackColor = true;
            this.cb_printsize_58.Click += new System.EventHandler(this.cb_print_size_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(85, 40);
            this.label7.TabIndex = 0;
            this.label7.Text = "小票宽度:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.xPanel1);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel3.Location = new System.Drawing.Point(374, 292);
            this.panel3.Margin = new System.Windows.Forms.Padding(10);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(255, 40);
            this.panel3.TabIndex = 17;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 0;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel1._Radius = 1;
            this.xPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xPanel1.Controls.Add(this.xPanel11);
            this.xPanel1.Location = new System.Drawing.Point(103, 0);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(152, 40);
            this.xPanel1.TabIndex = 7;
            // 
            // xPanel11
            // 
            this.xPanel11._BackColor = System.Drawing.Color.White;
            this.xPanel11._Border = 1;
            this.xPanel11._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.xPanel11._Radius = 5;
            this.xPanel11.Controls.Add(this.txt_printCount);
            this.xPanel11.Controls.Add(this.btn_printnum_up);
            this.xPanel11.Controls.Add(this.btn_printnum_down);
            this.xPanel11.Controls.Add(this.label16);
            this.xPanel11.Controls.Add(this.label17);
            this.xPanel11.Location = new System.Drawing.Point(0, 0);
            this.xPanel11.Name = "xPanel11";
            this.xPanel11.Size = new System.Drawing.Size(152, 40);
            this.xPanel11.TabIndex = 22;
            // 
            // txt_printCount
            // 
            this.txt_printCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_printCount.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_printCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.txt_printCount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_printCount.Location = new System.Drawing.Point(50, 9);
            this.txt_printCount.Name = "txt_printCount";
            this.txt_printCount.Size = new System.Drawing.Size(54, 22);
            this.txt_printCount.TabIndex = 13;
            this.txt_printCount.Text = "1";
            this.txt_printCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn_printnum_up
            // 
            this.btn_printnum_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_printnum_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_printnum_up.Image = global::UI.Properties.Resources.btn_add;
            this.btn_printnum_up.Location = new System.Drawing.Point(111, 1);
            this.btn_printnum_up.Name = "btn_printnum_up";
            this.btn_printnum_up.Size = new System.Drawing.Size(40, 38);
            this.btn_printnum_up.TabIndex = 12;
            this.btn_printnum_up.Click += new System.EventHandler(this.btn_printnum_Click);
            // 
            // btn_printnum_down
            // 
            this.btn_printnum_down.BackColor = System.Drawing.Color.Transparent;
            this.btn_printnum_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_printnum_down.Image = global::UI.Properties.Resources.btn_sub;
            this.btn_printnum_down.Location = new System.Drawing.Point(2, 1);
            this.btn_printnum_down.Name = "btn_printnum_down";
            this.btn_printnum_down.Size = new System.Drawing.Size(40, 38);
            this.btn_printnum_down.TabIndex = 12;
            this.btn_printnum_down.Click += new System.EventHandler(this.btn_printnum_Click);
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.label16.Location = new System.Drawing.Point(110, 1);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(1, 40);
            this.label16.TabIndex = 11;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.label17.Location = new System.Drawing.Point(42, 1);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(1, 40);
            this.label17.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "打印份数:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.xPanel5);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel4.Location = new System.Drawing.Point(20, 352);
            this.panel4.Margin = new System.Windows.Forms.Padding(10);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(334, 40);
            this.panel4.TabIndex = 18;
            this.panel4.Visible = false;
            // 
            // xPanel5
            // 
            this.xPanel5._BackColor = System.Drawing.Color.White;
            this.xPanel5._Border = 0;
            this.xPanel5._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel5._Radius = 1;
            this.xPanel5.BackColor = System.Drawing.Color.Transparent;
            this.xPanel5.Controls.Add(this.xPanel17);
            this.xPanel5.Location = new System.Drawing.Point(86, 0);
            this.xPanel5.Name = "xPanel5";
            this.xPanel5.Size = new System.Drawing.Size(163, 40);
            this.xPanel5.TabIndex = 7;
            // 
            // xPanel17
            // 
            this.xPanel17._BackColor = System.Drawing.Color.White;
            this.xPanel17._Border = 1;
            this.xPanel17._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.xPanel17._Radius = 5;
            this.xPanel17.Controls.Add(this.txt_heade_mptyrow);
            this.xPanel17.Controls.Add(this.btn__heade_mptyrow_up);
            this.xPanel17.Controls.Add(this.btn__heade_mptyrow_down);
            this.xPanel17.Controls.Add(this.label20);
            this.xPanel17.Controls.Add(this.label21);
            this.xPanel17.Location = new System.Drawing.Point(0, 0);
            this.xPanel17.Name = "xPanel17";
            this.xPanel17.Size = new System.Drawing.Size(152, 40);
            this.xPanel17.TabIndex = 23;
            // 
            // txt_heade_mptyrow
            // 
            this.txt_heade_mptyrow.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_heade_mptyrow.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_heade_mptyrow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.txt_heade_mptyrow.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_heade_mptyrow.Location = new System.Drawing.Point(50, 9);
            this.txt_heade_mptyrow.Name = "txt_heade_mptyrow";
            this.txt_heade_mptyrow.Size = new System.Drawing.Size(54, 22);
            this.txt_heade_mptyrow.TabIndex = 13;
            this.txt_heade_mptyrow.Text = "1";
            this.txt_heade_mptyrow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn__heade_mptyrow_up
            // 
            this.btn__heade_mptyrow_up.BackColor = System.Drawing.Color.Transparent;
            this.btn__heade_mptyrow_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn__heade_mptyrow_up.Image = global::UI.Properties.Resources.btn_add;
            this.btn__heade_mptyrow_up.Location = new System.Drawing.Point(111, 1);
            this.btn__heade_mptyrow_up.Name = "btn__heade_mptyrow_up";
            this.btn__heade_mptyrow_up.Size = new System.Drawing.Size(40, 38);
            this.btn__heade_mptyrow_up.TabIndex = 12;
            this.btn__heade_mptyrow_up.Click += new System.EventHandler(this.btn_heade_mptyrow_down_Click);
            // 
            // btn__heade_mptyrow_down
            // 
            this.btn__heade_mptyrow_down.BackColor = System.Drawing.Color.Transparent;
            this.btn__heade_mptyrow_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn__heade_mptyrow_down.Image = global::UI.Properties.Resources.btn_sub;
            this.btn__heade_mptyrow_down.Location = new System.Drawing.Point(2, 1);
            this.btn__heade_mptyrow_down.Name = "btn__heade_mptyrow_down";
            this.btn__heade_mptyrow_down.Size = new System.Drawing.Size(40, 38);
            this.btn__heade_mptyrow_down.TabIndex = 12;
            this.btn__heade_mptyrow_down.Click += new System.EventHandler(this.btn_heade_mptyrow_down_Click);
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.label20.Location = new System.Drawing.Point(110, 1);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(1, 40);
            this.label20.TabIndex = 11;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.label21.Location = new System.Drawing.Point(42, 1);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(1, 40);
            this.label21.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 40);
            this.label3.TabIndex = 0;
            this.label3.Text = "上下空行:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.xPanel9);
            this.panel5.Controls.Add(this.label5);
            this.panel5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel5.Location = new System.Drawing.Point(374, 352);
            this.panel5.Margin = new System.Windows.Forms.Padding(10);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(255, 40);
            this.panel5.TabIndex = 19;
            this.panel5.Visible = false;
            // 
            // xPanel9
            // 
            this.xPanel9._BackColor = System.Drawing.Color.White;
            this.xPanel9._Border = 0;
            this.xPanel9._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel9._Radius = 1;
            this.xPanel9.BackColor = System.Drawing.Color.Transparent;
            this.xPanel9.Controls.Add(this.xPanel18);
            this.xPanel9.Location = new System.Drawing.Point(103, 0);
            this.xPanel9.Name = "xPanel9";
            this.xPanel9.Size = new System.Drawing.Size(152, 40);
            this.xPanel9.TabIndex = 7;
            // 
            // xPanel18
            // 
            this.xPanel18._BackColor = System.Drawing.Color.White;
            this.xPanel18._Border = 1;
            this.xPanel18._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.xPanel18._Radius = 5;
            this.xPanel18.Controls.Add(this.txt_printtime);
            this.xPanel18.Controls.Add(this.btn_printtime_up);
            this.xPanel18.Controls.Add(this.btn_printtime_down);
            this.xPanel18.Controls.Add(this.label22);
            this.xPanel18.Controls.Add(this.label23);
            this.xPanel18.Location = new System.Drawing.Point(0, 0);
            this.xPanel18.Name = "xPanel18";
            this.xPanel18.Size = new System.Drawing.Size(152, 40);
            this.xPanel18.TabIndex = 23;
            // 
            // txt_printtime
            // 
            this.txt_printtime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_printtime.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_printtime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.txt_printtime.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_printtime.Location = new System.Drawing.Point(50, 9);
            this.txt_printtime.Name = "txt_printtime";
            this.txt_printtime.Size = new System.Drawing.Size(54, 22);
            this.txt_printtime.TabIndex = 13;
            this.txt_printtime.Text = "0";
            this.txt_printtime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn_printtime_up
            // 
            this.btn_printtime_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_printtime_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_printtime_up.Image = global::UI.Properties.Resources.btn_add;
            this.btn_printtime_up.Location = new System.Drawing.Point(111, 1);
            this.btn_printtime_up.Name = "btn_printtime_up";
            this.btn_printtime_up.Size = new System.Drawing.Size(40, 38);
            this.btn_printtime_up.TabIndex = 12;
            this.btn_printtime_up.Click += new System.EventHandler(this.btn_printtime_down_Click);
            // 
            // btn_printtime_down
            // 
            this.btn_printtime_down.BackColor = System.Drawing.Color.Transparent;
            this.btn_printtime_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_printtime_down.Image = global::UI.Properties.Resources.btn_sub;
            this.btn_printtime_down.Location = new System.Drawing.Point(2, 1);
            this.btn_printtime_down.Name = "btn_printtime_down";
            this.btn_printtime_down.Size = new System.Drawing.Size(40, 38);
            this.btn_printtime_down.TabIndex = 12;
            this.btn_printtime_down.Click += new System.EventHandler(this.btn_printtime_down_Click);
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.label22.Location = new System.Drawing.Point(110, 1);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(1, 40);
            this.label22.TabIndex = 11;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.label23.Location = new System.Drawing.Point(42, 1);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(1, 40);
            this.label23.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(103, 40);
            this.label5.TabIndex = 0;
            this.label5.Text = "打印间隔时间:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.cb_printtype_label);
            this.panel8.Controls.Add(this.xPanel14);
            this.panel8.Controls.Add(this.label10);
            this.panel8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel8.Location = new System.Drawing.Point(20, 412);
            this.panel8.Margin = new System.Windows.Forms.Padding(10);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(698, 40);
            this.panel8.TabIndex = 43;
            // 
            // cb_printtype_label
            // 
            this.cb_printtype_label.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_printtype_label.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_printtype_label.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_printtype_label.FlatAppearance.BorderSize = 0;
            this.cb_printtype_label.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_printtype_label.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_printtype_label.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_printtype_label.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_printtype_label.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_printtype_label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_printtype_label.Image = ((System.Drawing.Image)(resources.GetObject("cb_printtype_label.Image")));
            this.cb_printtype_label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_printtype_label.Location = new System.Drawing.Point(241, 1);
            this.cb_printtype_label.Name = "cb_printtype_label";
            this.cb_printtype_label.Size = new System.Drawing.Size(120, 38);
            this.cb_printtype_label.TabIndex = 15;
            this.cb_printtype_label.Text = "标签";
            this.cb_printtype_label.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_printtype_label.UseVisualStyleBackColor = true;
            this.cb_printtype_label.Click += new System.EventHandler(this.cb_print_type_Click);
            // 
            // xPanel14
            // 
            this.xPanel14._BackColor = System.Drawing.Color.White;
            this.xPanel14._Border = 0;
            this.xPanel14._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel14._Radius = 1;
            this.xPanel14.BackColor = System.Drawing.Color.Transparent;
            this.xPanel14.Controls.Add(this.cb_printtype_ticket);
            this.xPanel14.Location = new System.Drawing.Point(86, 0);
            this.xPanel14.Name = "xPanel14";
            this.xPanel14.Size = new System.Drawing.Size(350, 40);
            this.xPanel14.TabIndex = 7;
            // 
            // cb_printtype_ticket
            // 
            this.cb_printtype_ticket.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_printtype_ticket.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_printtype_ticket.Checked = true;
            this.cb_printtype_ticket.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_printtype_ticket.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_printtype_ticket.FlatAppearance.BorderSize = 0;
            this.cb_printtype_ticket.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_printtype_ticket.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_printtype_ticket.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_printtype_ticket.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_printtype_ticket.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_printtype_ticket.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_printtype_ticket.Image = global::UI.Properties.Resources.btn_radio_on;
            this.cb_printtype_ticket.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_printtype_ticket.Location = new System.Drawing.Point(5, 1);
            this.cb_printtype_ticket.Name = "cb_printtype_ticket";
            this.cb_printtype_ticket.Size = new System.Drawing.Size(120, 38);
            this.cb_printtype_ticket.TabIndex = 14;
            this.cb_printtype_ticket.Text = "厨打单";
            this.cb_printtype_ticket.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_printtype_ticket.UseVisualStyleBackColor = true;
            this.cb_printtype_ticket.Click += new System.EventHandler(this.cb_print_type_Click);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(85, 40);
            this.label10.TabIndex = 0;
            this.label10.Text = "打印类型:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.xPanel12);
            this.panel6.Controls.Add(this.label6);
            this.panel6.Controls.Add(this.panel_lang);
            this.panel6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel6.Location = new System.Drawing.Point(20, 472);
            this.panel6.Margin = new System.Windows.Forms.Padding(10);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(698, 40);
            this.panel6.TabIndex = 20;
            // 
            // xPanel12
            // 
            this.xPanel12._BackColor = System.Drawing.Color.White;
            this.xPanel12._Border = 1;
            this.xPanel12._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel12._Radius = 1;
            this.xPanel12.BackColor = System.Drawing.Color.Transparent;
            this.xPanel12.Controls.Add(this.cmbTemplate);
            this.xPanel12.Location = new System.Drawing.Point(86, 0);
            this.xPanel12.Name = "xPanel12";
            this.xPanel12.Size = new System.Drawing.Size(248, 40);
            this.xPanel12.TabIndex = 7;
            // 
            // cmbTemplate
            // 
            this.cmbTemplate.AccessibleName = "nolang";
            this.cmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbTemplate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cmbTemplate.FormattingEnabled = true;
            this.cmbTemplate.Location = new System.Drawing.Point(5, 7);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.Size = new System.Drawing.Size(234, 28);
            this.cmbTemplate.TabIndex = 2;
            this.cmbTemplate.DropDown += new System.EventHandler(this.cmbTemplate_DropDown);
            this.cmbTemplate.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 40);
            this.label6.TabIndex = 0;
            this.label6.Text = "打印模板:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_lang
            // 
            this.panel_lang.Controls.Add(this.xPanel20);
            this.panel_lang.Controls.Add(this.label27);
            this.panel_lang.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel_lang.Location = new System.Drawing.Point(368, 0);
            this.panel_lang.Margin = new System.Windows.Forms.Padding(10);
            this.panel_lang.Name = "panel_lang";
            this.panel_lang.Size = new System.Drawing.Size(330, 40);
            this.panel_lang.TabIndex = 43;
            this.panel_lang.Visible = false;
            // 
            // xPanel20
            // 
            this.xPanel20._BackColor = System.Drawing.Color.White;
            this.xPanel20._Border = 1;
            this.xPanel20._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel20._Radius = 1;
            this.xPanel20.BackColor = System.Drawing.Color.Transparent;
            this.xPanel20.Controls.Add(this.com_lang);
            this.xPanel20.Location = new System.Drawing.Point(74, 0);
            this.xPanel20.Name = "xPanel20";
            this.xPanel20.Size = new System.Drawing.Size(253, 40);
            this.xPanel20.TabIndex = 7;
            // 
            // com_lang
            // 
            this.com_lang.AccessibleName = "nolang";
            this.com_lang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com_lang.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.com_lang.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.com_lang.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.com_lang.FormattingEnabled = true;
            this.com_lang.Location = new System.Drawing.Point(5, 7);
            this.com_lang.Name = "com_lang";
            this.com_lang.Size = new System.Drawing.Size(234, 28);
            this.com_lang.TabIndex = 2;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.White;
            this.label27.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label27.Location = new System.Drawing.Point(0, 1);
            this.label27.Margin = new System.Windows.Forms.Padding(0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(73, 40);
            this.label27.TabIndex = 0;
            this.label27.Text = "打印语言:";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.Color.White;
            this.footer.Controls.Add(this.btnSave);
            this.footer.Controls.Add(this.btnPrintTest);
            this.footer.Controls.Add(this.label4);
            this.footer.Controls.Add(this.panel18);
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 540);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(729, 57);
            this.footer.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.White;
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 8;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(31, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(116, 40);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrintTest
            // 
            this.btnPrintTest._BackColor = System.Drawing.Color.Transparent;
            this.btnPrintTest._Border = 1;
            this.btnPrintTest._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnPrintTest._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnPrintTest._Radius = 8;
            this.btnPrintTest.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrintTest.Location = new System.Drawing.Point(167, 11);
            this.btnPrintTest.Name = "btnPrintTest";
            this.btnPrintTest.Size = new System.Drawing.Size(116, 40);
            this.btnPrintTest.TabIndex = 0;
            this.btnPrintTest.Text = "打印测试";
            this.btnPrintTest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrintTest.Click += new System.EventHandler(this.btnPrintTest_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(729, 1);
            this.label4.TabIndex = 0;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.xPanel19);
            this.panel18.Controls.Add(this.label12);
            this.panel18.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel18.Location = new System.Drawing.Point(329, 578);
            this.panel18.Margin = new System.Windows.Forms.Padding(10);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(436, 40);
            this.panel18.TabIndex = 42;
            // 
            // xPanel19
            // 
            this.xPanel19._BackColor = System.Drawing.Color.White;
            this.xPanel19._Border = 1;
            this.xPanel19._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel19._Radius = 1;
            this.xPanel19.BackColor = System.Drawing.Color.Transparent;
            this.xPanel19.Controls.Add(this.comboBox1);
            this.xPanel19.Location = new System.Drawing.Point(86, 0);
            this.xPanel19.Name = "xPanel19";
            this.xPanel19.Size = new System.Drawing.Size(303, 40);
            this.xPanel19.TabIndex = 7;
            // 
            // comboBox1
            // 
            this.comboBox1.AccessibleName = "nolang";
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(5, 7);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(292, 28);
            this.comboBox1.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label12.Location = new System.Drawing.Point(12, 0);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(73, 40);
            this.label12.TabIndex = 0;
            this.label12.Text = "打印机:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // right
            // 
            this.right.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.right.BackColor = System.Drawing.Color.White;
            this.right.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.right.Controls.Add(this.btnReflesh);
            this.right.Controls.Add(this.canvaspanel);
            this.right.Location = new System.Drawing.Point(747, 5);
            this.right.Name = "right";
            this.right.Size = new System.Drawing.Size(288, 597);
            this.right.TabIndex = 0;
            // 
            // btnReflesh
            // 
            this.btnReflesh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReflesh.BackgroundImage = global::UI.Properties.Resources.fun_reflesh_template;
            this.btnReflesh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnReflesh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReflesh.Location = new System.Drawing.Point(234, 4);
            this.btnReflesh.Name = "btnReflesh";
            this.btnReflesh.Size = new System.Drawing.Size(54, 43);
            this.btnReflesh.TabIndex = 2;
            this.btnReflesh.TabStop = false;
            this.btnReflesh.Click += new System.EventHandler(this.btnReflesh_Click);
            // 
            // canvaspanel
            // 
            this.canvaspanel.AccessibleName = "A";
            this.canvaspanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.canvaspanel.AutoScroll = true;
            this.canvaspanel.BackColor = System.Drawing.Color.White;
            this.canvaspanel.Controls.Add(this.canvas);
            this.canvaspanel.Location = new System.Drawing.Point(3, 3);
            this.canvaspanel.Name = "canvaspanel";
            this.canvaspanel.Size = new System.Drawing.Size(272, 590);
            this.canvaspanel.TabIndex = 1;
            // 
            // canvas
            // 
            this.canvas.AccessibleName = "nolang";
            this.canvas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.canvas.BackColor = System.Drawing.Color.White;
            this.canvas.BackgroundImage = global::UI.Properties.Resources.set_smallticket;
            this.canvas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.canvas.Location = new System.Drawing.Point(0, 1);
            this.canvas.Name = "canvas";
            this.canvas.Padding = new System.Windows.Forms.Padding(10);
            this.canvas.Size = new System.Drawing.Size(270, 586);
            this.canvas.TabIndex = 0;
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.header.Controls.Add(this.btnExit);
            this.header.Controls.Add(this.btnReturn);
            this.header.Controls.Add(this.lblTitle);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(1050, 50);
            this.header.TabIndex = 0;
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = System.Drawing.Color.Transparent;
            this.btnReturn.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnReturn.ForeColor = System.Drawing.Color.White;
            this.btnReturn.Image = global::UI.Properties.Resources.set_back;
            this.btnReturn.Location = new System.Drawing.Point(30, 8);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(65, 34);
            this.btnReturn.TabIndex = 0;
            this.btnReturn.Text = " 返回";
            this.btnReturn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReturn.Visible = false;
            this.btnReturn.Click += new System.EventHandler(this.Return_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(1050, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "厨房设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(984, -4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 10;
            this.btnExit.Click += new System.EventHandler(this.Return_Click);
            // 
            // FrmSettingKitchenTicket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ClientSize = new System.Drawing.Size(1050, 659);
            this.Controls.Add(this.panel15);
            this.Controls.Add(this.header);
            this.Name = "FrmSettingKitchenTicket";
            this.Text = "厨打设置";
            this.Load += new System.EventHandler(this.FrmPrintTemplateTicket_Load);
            this.panel15.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.flp_jzd.ResumeLayout(false);
            this.xPanel3.ResumeLayout(false);
            this.xPanel3.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.xPanel13.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.xPanel7.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.xPanel4.ResumeLayout(false);
            this.xPanel4.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.xPanel10.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.xPanel8.ResumeLayout(false);
            this.xPanel8.PerformLayout();
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.xPanel6.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.xPanel11.ResumeLayout(false);
            this.xPanel11.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.xPanel5.ResumeLayout(false);
            this.xPanel17.ResumeLayout(false);
            this.xPanel17.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.xPanel9.ResumeLayout(false);
            this.xPanel18.ResumeLayout(false);
            this.xPanel18.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.xPanel14.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.xPanel12.ResumeLayout(false);
            this.panel_lang.ResumeLayout(false);
            this.xPanel20.ResumeLayout(false);
            this.footer.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.xPanel19.ResumeLayout(false);
            this.right.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnReflesh)).EndInit();
            this.canvaspanel.ResumeLayout(false);
            this.header.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnReturn;
        private System.Windows.Forms.Panel right;
        private System.Windows.Forms.Panel canvaspanel;
        private System.Windows.Forms.FlowLayoutPanel canvas;
        private System.Windows.Forms.PictureBox btnReflesh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flp_jzd;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Panel panel2;
        private Utility.XPanel xPanel6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cb_printsize_80;
        private System.Windows.Forms.CheckBox cb_printsize_58;
        private System.Windows.Forms.Panel panel3;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel4;
        private Utility.XPanel xPanel5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel5;
        private Utility.XPanel xPanel9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel6;
        private Utility.XPanel xPanel12;
        private System.Windows.Forms.ComboBox cmbTemplate;
        private System.Windows.Forms.Label label6;
        private Utility.XPanel xPanel3;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel12;
        private Utility.XPanel xPanel7;
        private System.Windows.Forms.ComboBox printStyle;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel11;
        private Utility.XPanel xPanel4;
        private System.Windows.Forms.Label lbl_title_protORfont;
        private System.Windows.Forms.Panel panel14;
        private Utility.XPanel xPanel10;
        private System.Windows.Forms.ComboBox printName;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel13;
        private Utility.XPanel xPanel8;
        private System.Windows.Forms.Label label14;
        private Utility.XPanel xPanel11;
        private System.Windows.Forms.TextBox txt_printCount;
        private System.Windows.Forms.Label btn_printnum_up;
        private System.Windows.Forms.Label btn_printnum_down;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private Utility.XPanel xPanel17;
        private System.Windows.Forms.TextBox txt_heade_mptyrow;
        private System.Windows.Forms.Label btn__heade_mptyrow_up;
        private System.Windows.Forms.Label btn__heade_mptyrow_down;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private Utility.XPanel xPanel18;
        private System.Windows.Forms.TextBox txt_printtime;
        private System.Windows.Forms.Label btn_printtime_up;
        private System.Windows.Forms.Label btn_printtime_down;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private Utility.XLabel btnPrintTest;
        private System.Windows.Forms.Label label4;
        private Utility.XLabel btnSave;
        private System.Windows.Forms.Panel footer;
        private System.Windows.Forms.TextBox printParam;
        private System.Windows.Forms.TextBox printPort;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.ComboBox cb_font;
        private Utility.XPanel xPanel20;
        private System.Windows.Forms.ComboBox com_lang;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Panel panel18;
        private Utility.XPanel xPanel19;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel_lang;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.CheckBox cb_printmethod_fd;
        private Utility.XPanel xPanel13;
        private System.Windows.Forms.CheckBox cb_printmethod_zd;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox cb_printmethod_ycyd;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.CheckBox cb_printtype_label;
        private Utility.XPanel xPanel14;
        private System.Windows.Forms.CheckBox cb_printtype_ticket;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label btnExit;
    }
}
