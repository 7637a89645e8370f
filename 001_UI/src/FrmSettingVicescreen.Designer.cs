namespace UI
{
    partial class FrmSettingVicescreen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSettingVicescreen));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_self = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.xPanel20 = new Utility.XPanel();
            this.lbl_etime_down = new System.Windows.Forms.Label();
            this.lbl_etime_up = new System.Windows.Forms.Label();
            this.time_e_mm = new System.Windows.Forms.TextBox();
            this.time_e_hh = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.xPanel16 = new Utility.XPanel();
            this.lbl_btime_down = new System.Windows.Forms.Label();
            this.lbl_btime_up = new System.Windows.Forms.Label();
            this.time_b_mm = new System.Windows.Forms.TextBox();
            this.time_b_hh = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.autocancel = new Utility.NumericUpDownEx();
            this.seconds = new Utility.NumericUpDownEx();
            this.lblWeekBack = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_week_1 = new System.Windows.Forms.Label();
            this.lbl_week_2 = new System.Windows.Forms.Label();
            this.lbl_week_3 = new System.Windows.Forms.Label();
            this.lbl_week_4 = new System.Windows.Forms.Label();
            this.lbl_week_5 = new System.Windows.Forms.Label();
            this.lbl_week_6 = new System.Windows.Forms.Label();
            this.lbl_week_7 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.lbl_sack_3 = new System.Windows.Forms.Label();
            this.btn_select_3 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lbl_sack_2 = new System.Windows.Forms.Label();
            this.btn_select_2 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lbl_sack_1 = new System.Windows.Forms.Label();
            this.btn_select_1 = new System.Windows.Forms.Label();
            this.cb_sack_1 = new System.Windows.Forms.CheckBox();
            this.cb_sack_2 = new System.Windows.Forms.CheckBox();
            this.cb_sack_3 = new System.Windows.Forms.CheckBox();
            this.lbl_title_sack_2 = new System.Windows.Forms.Label();
            this.lbl_title_sack_3 = new System.Windows.Forms.Label();
            this.lbl_title_sack_1 = new System.Windows.Forms.Label();
            this.cboFFGWD = new System.Windows.Forms.CheckBox();
            this.label48 = new System.Windows.Forms.Label();
            this.xPanel19 = new Utility.XPanel();
            this.cboJJSP = new System.Windows.Forms.CheckBox();
            this.label47 = new System.Windows.Forms.Label();
            this.cboBarcode = new System.Windows.Forms.CheckBox();
            this.label46 = new System.Windows.Forms.Label();
            this.xPanel17 = new Utility.XPanel();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.xPanel15 = new Utility.XPanel();
            this.cmbIsYrzs = new System.Windows.Forms.CheckBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cb_screen_sp = new System.Windows.Forms.CheckBox();
            this.cb_screen_hp = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.xPanel11 = new Utility.XPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.xPanel12 = new Utility.XPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.xLabel2 = new Utility.XLabel();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.container = new System.Windows.Forms.Panel();
            this.xPanel10 = new Utility.XPanel();
            this.cb_show_dj = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.xPanel9 = new Utility.XPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.xPanel7 = new Utility.XPanel();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.xPanel8 = new Utility.XPanel();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.xPanel6 = new Utility.XPanel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel07 = new Utility.XPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.xPanel5 = new Utility.XPanel();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.xPanel2 = new Utility.XPanel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.xPanel3 = new Utility.XPanel();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.xPanel4 = new Utility.XPanel();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.txtVal = new System.Windows.Forms.TextBox();
            this.btnUp = new System.Windows.Forms.Label();
            this.btnDown = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOpen = new Utility.XLabel();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSave = new Utility.XLabel();
            this.btnPreview = new Utility.XLabel();
            this.body = new System.Windows.Forms.Panel();
            this.cb_type_show_line = new System.Windows.Forms.CheckBox();
            this.cb_type_self = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tabBack = new System.Windows.Forms.Panel();
            this.btnOff = new System.Windows.Forms.Label();
            this.btnOn = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.header = new System.Windows.Forms.Panel();
            this.btnGoback = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel_self.SuspendLayout();
            this.panel5.SuspendLayout();
            this.xPanel20.SuspendLayout();
            this.xPanel16.SuspendLayout();
            this.lblWeekBack.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel6.SuspendLayout();
            this.xPanel12.SuspendLayout();
            this.panel7.SuspendLayout();
            this.container.SuspendLayout();
            this.xPanel10.SuspendLayout();
            this.panel3.SuspendLayout();
            this.xPanel9.SuspendLayout();
            this.panel2.SuspendLayout();
            this.xPanel7.SuspendLayout();
            this.xPanel8.SuspendLayout();
            this.xPanel6.SuspendLayout();
            this.panel07.SuspendLayout();
            this.xPanel5.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.body.SuspendLayout();
            this.tabBack.SuspendLayout();
            this.header.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.panel_self);
            this.panel1.Controls.Add(this.container);
            this.panel1.Location = new System.Drawing.Point(0, 147);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1266, 507);
            this.panel1.TabIndex = 2;
            // 
            // panel_self
            // 
            this.panel_self.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_self.AutoScroll = true;
            this.panel_self.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.panel_self.Controls.Add(this.panel5);
            this.panel_self.Controls.Add(this.panel6);
            this.panel_self.Location = new System.Drawing.Point(0, 0);
            this.panel_self.Name = "panel_self";
            this.panel_self.Size = new System.Drawing.Size(1266, 504);
            this.panel_self.TabIndex = 2;
            this.panel_self.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.AutoSize = true;
            this.panel5.Controls.Add(this.xPanel20);
            this.panel5.Controls.Add(this.label29);
            this.panel5.Controls.Add(this.xPanel16);
            this.panel5.Controls.Add(this.autocancel);
            this.panel5.Controls.Add(this.seconds);
            this.panel5.Controls.Add(this.lblWeekBack);
            this.panel5.Controls.Add(this.tableLayoutPanel1);
            this.panel5.Controls.Add(this.cboFFGWD);
            this.panel5.Controls.Add(this.label48);
            this.panel5.Controls.Add(this.xPanel19);
            this.panel5.Controls.Add(this.cboJJSP);
            this.panel5.Controls.Add(this.label47);
            this.panel5.Controls.Add(this.cboBarcode);
            this.panel5.Controls.Add(this.label46);
            this.panel5.Controls.Add(this.xPanel17);
            this.panel5.Controls.Add(this.label40);
            this.panel5.Controls.Add(this.label41);
            this.panel5.Controls.Add(this.label39);
            this.panel5.Controls.Add(this.label38);
            this.panel5.Controls.Add(this.xPanel15);
            this.panel5.Controls.Add(this.cmbIsYrzs);
            this.panel5.Controls.Add(this.label27);
            this.panel5.Controls.Add(this.cb_screen_sp);
            this.panel5.Controls.Add(this.cb_screen_hp);
            this.panel5.Controls.Add(this.label21);
            this.panel5.Controls.Add(this.xPanel11);
            this.panel5.Location = new System.Drawing.Point(569, 10);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(694, 493);
            this.panel5.TabIndex = 18;
            this.panel5.Paint += new System.Windows.Forms.PaintEventHandler(this.panel5_Paint);
            // 
            // xPanel20
            // 
            this.xPanel20._BackColor = System.Drawing.Color.White;
            this.xPanel20._Border = 1;
            this.xPanel20._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel20._Radius = 1;
            this.xPanel20.BackColor = System.Drawing.Color.Transparent;
            this.xPanel20.Controls.Add(this.lbl_etime_down);
            this.xPanel20.Controls.Add(this.lbl_etime_up);
            this.xPanel20.Controls.Add(this.time_e_mm);
            this.xPanel20.Controls.Add(this.time_e_hh);
            this.xPanel20.Controls.Add(this.label33);
            this.xPanel20.Location = new System.Drawing.Point(254, 150);
            this.xPanel20.Name = "xPanel20";
            this.xPanel20.Size = new System.Drawing.Size(154, 40);
            this.xPanel20.TabIndex = 57;
            // 
            // lbl_etime_down
            // 
            this.lbl_etime_down.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lbl_etime_down.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_etime_down.ForeColor = System.Drawing.Color.White;
            this.lbl_etime_down.Image = global::UI.Properties.Resources.btn_down;
            this.lbl_etime_down.Location = new System.Drawing.Point(123, 20);
            this.lbl_etime_down.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.lbl_etime_down.Name = "lbl_etime_down";
            this.lbl_etime_down.Size = new System.Drawing.Size(31, 19);
            this.lbl_etime_down.TabIndex = 56;
            this.lbl_etime_down.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_etime_down.Click += new System.EventHandler(this.lbl_etime_up_Click);
            // 
            // lbl_etime_up
            // 
            this.lbl_etime_up.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lbl_etime_up.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_etime_up.ForeColor = System.Drawing.Color.White;
            this.lbl_etime_up.Image = global::UI.Properties.Resources.btn_upup;
            this.lbl_etime_up.Location = new System.Drawing.Point(123, 1);
            this.lbl_etime_up.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.lbl_etime_up.Name = "lbl_etime_up";
            this.lbl_etime_up.Size = new System.Drawing.Size(31, 19);
            this.lbl_etime_up.TabIndex = 55;
            this.lbl_etime_up.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_etime_up.Click += new System.EventHandler(this.lbl_etime_up_Click);
            // 
            // time_e_mm
            // 
            this.time_e_mm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.time_e_mm.BackColor = System.Drawing.Color.White;
            this.time_e_mm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.time_e_mm.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.time_e_mm.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.time_e_mm.Location = new System.Drawing.Point(72, 10);
            this.time_e_mm.Name = "time_e_mm";
            this.time_e_mm.Size = new System.Drawing.Size(41, 22);
            this.time_e_mm.TabIndex = 56;
            this.time_e_mm.Text = "00";
            // 
            // time_e_hh
            // 
            this.time_e_hh.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.time_e_hh.BackColor = System.Drawing.Color.White;
            this.time_e_hh.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.time_e_hh.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.time_e_hh.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.time_e_hh.Location = new System.Drawing.Point(14, 10);
            this.time_e_hh.Name = "time_e_hh";
            this.time_e_hh.Size = new System.Drawing.Size(23, 22);
            this.time_e_hh.TabIndex = 55;
            this.time_e_hh.Text = "18";
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label33.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.label33.Location = new System.Drawing.Point(47, 5);
            this.label33.Margin = new System.Windows.Forms.Padding(0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(11, 29);
            this.label33.TabIndex = 55;
            this.label33.Text = ":";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label29.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.label29.Location = new System.Drawing.Point(215, 155);
            this.label29.Margin = new System.Windows.Forms.Padding(0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(31, 29);
            this.label29.TabIndex = 56;
            this.label29.Text = "至";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xPanel16
            // 
            this.xPanel16._BackColor = System.Drawing.Color.White;
            this.xPanel16._Border = 1;
            this.xPanel16._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel16._Radius = 1;
            this.xPanel16.BackColor = System.Drawing.Color.Transparent;
            this.xPanel16.Controls.Add(this.lbl_btime_down);
            this.xPanel16.Controls.Add(this.lbl_btime_up);
            this.xPanel16.Controls.Add(this.time_b_mm);
            this.xPanel16.Controls.Add(this.time_b_hh);
            this.xPanel16.Controls.Add(this.label25);
            this.xPanel16.Location = new System.Drawing.Point(54, 150);
            this.xPanel16.Name = "xPanel16";
            this.xPanel16.Size = new System.Drawing.Size(154, 40);
            this.xPanel16.TabIndex = 54;
            // 
            // lbl_btime_down
            // 
            this.lbl_btime_down.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lbl_btime_down.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_btime_down.ForeColor = System.Drawing.Color.White;
            this.lbl_btime_down.Image = global::UI.Properties.Resources.btn_down;
            this.lbl_btime_down.Location = new System.Drawing.Point(123, 20);
            this.lbl_btime_down.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.lbl_btime_down.Name = "lbl_btime_down";
            this.lbl_btime_down.Size = new System.Drawing.Size(31, 19);
            this.lbl_btime_down.TabIndex = 56;
            this.lbl_btime_down.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_btime_down.Click += new System.EventHandler(this.lbl_btime_up_Click);
            // 
            // lbl_btime_up
            // 
            this.lbl_btime_up.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lbl_btime_up.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_btime_up.ForeColor = System.Drawing.Color.White;
            this.lbl_btime_up.Image = global::UI.Properties.Resources.btn_upup;
            this.lbl_btime_up.Location = new System.Drawing.Point(123, 1);
            this.lbl_btime_up.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.lbl_btime_up.Name = "lbl_btime_up";
            this.lbl_btime_up.Size = new System.Drawing.Size(31, 19);
            this.lbl_btime_up.TabIndex = 55;
            this.lbl_btime_up.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_btime_up.Click += new System.EventHandler(this.lbl_btime_up_Click);
            // 
            // time_b_mm
            // 
            this.time_b_mm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.time_b_mm.BackColor = System.Drawing.Color.White;
            this.time_b_mm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.time_b_mm.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.time_b_mm.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.time_b_mm.Location = new System.Drawing.Point(72, 10);
            this.time_b_mm.Name = "time_b_mm";
            this.time_b_mm.Size = new System.Drawing.Size(41, 22);
            this.time_b_mm.TabIndex = 56;
            this.time_b_mm.Text = "00";
            // 
            // time_b_hh
            // 
            this.time_b_hh.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.time_b_hh.BackColor = System.Drawing.Color.White;
            this.time_b_hh.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.time_b_hh.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.time_b_hh.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.time_b_hh.Location = new System.Drawing.Point(14, 10);
            this.time_b_hh.Name = "time_b_hh";
            this.time_b_hh.Size = new System.Drawing.Size(23, 22);
            this.time_b_hh.TabIndex = 55;
            this.time_b_hh.Text = "09";
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label25.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.label25.Location = new System.Drawing.Point(47, 5);
            this.label25.Margin = new System.Windows.Forms.Padding(0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(11, 29);
            this.label25.TabIndex = 55;
            this.label25.Text = ":";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // autocancel
            // 
            this.autocancel.BackColor = System.Drawing.Color.White;
            this.autocancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.autocancel.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.autocancel.Location = new System.Drawing.Point(464, 209);
            this.autocancel.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.autocancel.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.autocancel.Name = "autocancel";
            this.autocancel.Size = new System.Drawing.Size(120, 36);
            this.autocancel.TabIndex = 53;
            this.autocancel.Value = new decimal(new int[] { 120, 0, 0, 0 });
            // 
            // seconds
            // 
            this.seconds.BackColor = System.Drawing.Color.White;
            this.seconds.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.seconds.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.seconds.Location = new System.Drawing.Point(137, 209);
            this.seconds.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.seconds.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.seconds.Name = "seconds";
            this.seconds.Size = new System.Drawing.Size(120, 36);
            this.seconds.TabIndex = 52;
            this.seconds.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // lblWeekBack
            // 
            this.lblWeekBack.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.lblWeekBack.Controls.Add(this.lbl_week_1);
            this.lblWeekBack.Controls.Add(this.lbl_week_2);
            this.lblWeekBack.Controls.Add(this.lbl_week_3);
            this.lblWeekBack.Controls.Add(this.lbl_week_4);
            this.lblWeekBack.Controls.Add(this.lbl_week_5);
            this.lblWeekBack.Controls.Add(this.lbl_week_6);
            this.lblWeekBack.Controls.Add(this.lbl_week_7);
            this.lblWeekBack.Location = new System.Drawing.Point(54, 96);
            this.lblWeekBack.Name = "lblWeekBack";
            this.lblWeekBack.Padding = new System.Windows.Forms.Padding(1);
            this.lblWeekBack.Size = new System.Drawing.Size(428, 42);
            this.lblWeekBack.TabIndex = 51;
            // 
            // lbl_week_1
            // 
            this.lbl_week_1.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.lbl_week_1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_week_1.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.lbl_week_1.Location = new System.Drawing.Point(1, 1);
            this.lbl_week_1.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_week_1.Name = "lbl_week_1";
            this.lbl_week_1.Size = new System.Drawing.Size(60, 40);
            this.lbl_week_1.TabIndex = 28;
            this.lbl_week_1.Tag = "1";
            this.lbl_week_1.Text = "周一";
            this.lbl_week_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_week_2
            // 
            this.lbl_week_2.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.lbl_week_2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_week_2.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.lbl_week_2.Location = new System.Drawing.Point(62, 1);
            this.lbl_week_2.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.lbl_week_2.Name = "lbl_week_2";
            this.lbl_week_2.Size = new System.Drawing.Size(60, 40);
            this.lbl_week_2.TabIndex = 27;
            this.lbl_week_2.Tag = "2";
            this.lbl_week_2.Text = "周二";
            this.lbl_week_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_week_3
            // 
            this.lbl_week_3.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.lbl_week_3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_week_3.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.lbl_week_3.Location = new System.Drawing.Point(123, 1);
            this.lbl_week_3.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.lbl_week_3.Name = "lbl_week_3";
            this.lbl_week_3.Size = new System.Drawing.Size(60, 40);
            this.lbl_week_3.TabIndex = 31;
            this.lbl_week_3.Tag = "3";
            this.lbl_week_3.Text = "周三";
            this.lbl_week_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_week_4
            // 
            this.lbl_week_4.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.lbl_week_4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_week_4.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.lbl_week_4.Location = new System.Drawing.Point(184, 1);
            this.lbl_week_4.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.lbl_week_4.Name = "lbl_week_4";
            this.lbl_week_4.Size = new System.Drawing.Size(60, 40);
            this.lbl_week_4.TabIndex = 32;
            this.lbl_week_4.Tag = "4";
            this.lbl_week_4.Text = "周四";
            this.lbl_week_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_week_5
            // 
            this.lbl_week_5.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.lbl_week_5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_week_5.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.lbl_week_5.Location = new System.Drawing.Point(245, 1);
            this.lbl_week_5.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.lbl_week_5.Name = "lbl_week_5";
            this.lbl_week_5.Size = new System.Drawing.Size(60, 40);
            this.lbl_week_5.TabIndex = 33;
            this.lbl_week_5.Tag = "5";
            this.lbl_week_5.Text = "周五";
            this.lbl_week_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_week_6
            // 
            this.lbl_week_6.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.lbl_week_6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_week_6.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.lbl_week_6.Location = new System.Drawing.Point(306, 1);
            this.lbl_week_6.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.lbl_week_6.Name = "lbl_week_6";
            this.lbl_week_6.Size = new System.Drawing.Size(60, 40);
            this.lbl_week_6.TabIndex = 34;
            this.lbl_week_6.Tag = "6";
            this.lbl_week_6.Text = "周六";
            this.lbl_week_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_week_7
            // 
            this.lbl_week_7.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.lbl_week_7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_week_7.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.lbl_week_7.Location = new System.Drawing.Point(367, 1);
            this.lbl_week_7.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.lbl_week_7.Name = "lbl_week_7";
            this.lbl_week_7.Size = new System.Drawing.Size(60, 40);
            this.lbl_week_7.TabIndex = 35;
            this.lbl_week_7.Tag = "7";
            this.lbl_week_7.Text = "周日";
            this.lbl_week_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.Controls.Add(this.panel10, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel9, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel8, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cb_sack_1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cb_sack_2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cb_sack_3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_title_sack_2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_title_sack_3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_title_sack_1, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(35, 337);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(594, 147);
            this.tableLayoutPanel1.TabIndex = 50;
            this.tableLayoutPanel1.Visible = false;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.lbl_sack_3);
            this.panel10.Controls.Add(this.btn_select_3);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(239, 99);
            this.panel10.Margin = new System.Windows.Forms.Padding(1);
            this.panel10.Name = "panel10";
            this.panel10.Padding = new System.Windows.Forms.Padding(1);
            this.panel10.Size = new System.Drawing.Size(352, 45);
            this.panel10.TabIndex = 59;
            // 
            // lbl_sack_3
            // 
            this.lbl_sack_3.BackColor = System.Drawing.Color.Transparent;
            this.lbl_sack_3.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_sack_3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_sack_3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_sack_3.Location = new System.Drawing.Point(1, 1);
            this.lbl_sack_3.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_sack_3.Name = "lbl_sack_3";
            this.lbl_sack_3.Size = new System.Drawing.Size(287, 43);
            this.lbl_sack_3.TabIndex = 57;
            this.lbl_sack_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_select_3
            // 
            this.btn_select_3.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_select_3.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_select_3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_select_3.ForeColor = System.Drawing.Color.White;
            this.btn_select_3.Location = new System.Drawing.Point(299, 1);
            this.btn_select_3.Margin = new System.Windows.Forms.Padding(3);
            this.btn_select_3.Name = "btn_select_3";
            this.btn_select_3.Size = new System.Drawing.Size(52, 43);
            this.btn_select_3.TabIndex = 56;
            this.btn_select_3.Text = "选择";
            this.btn_select_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_select_3.Click += new System.EventHandler(this.btn_select_1_Click);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.lbl_sack_2);
            this.panel9.Controls.Add(this.btn_select_2);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(239, 51);
            this.panel9.Margin = new System.Windows.Forms.Padding(1);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new System.Windows.Forms.Padding(1);
            this.panel9.Size = new System.Drawing.Size(352, 45);
            this.panel9.TabIndex = 58;
            // 
            // lbl_sack_2
            // 
            this.lbl_sack_2.BackColor = System.Drawing.Color.Transparent;
            this.lbl_sack_2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_sack_2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_sack_2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_sack_2.Location = new System.Drawing.Point(1, 1);
            this.lbl_sack_2.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_sack_2.Name = "lbl_sack_2";
            this.lbl_sack_2.Size = new System.Drawing.Size(287, 43);
            this.lbl_sack_2.TabIndex = 57;
            this.lbl_sack_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_select_2
            // 
            this.btn_select_2.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_select_2.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_select_2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_select_2.ForeColor = System.Drawing.Color.White;
            this.btn_select_2.Location = new System.Drawing.Point(299, 1);
            this.btn_select_2.Margin = new System.Windows.Forms.Padding(3);
            this.btn_select_2.Name = "btn_select_2";
            this.btn_select_2.Size = new System.Drawing.Size(52, 43);
            this.btn_select_2.TabIndex = 56;
            this.btn_select_2.Text = "选择";
            this.btn_select_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_select_2.Click += new System.EventHandler(this.btn_select_1_Click);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lbl_sack_1);
            this.panel8.Controls.Add(this.btn_select_1);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(239, 3);
            this.panel8.Margin = new System.Windows.Forms.Padding(1);
            this.panel8.Name = "panel8";
            this.panel8.Padding = new System.Windows.Forms.Padding(1);
            this.panel8.Size = new System.Drawing.Size(352, 45);
            this.panel8.TabIndex = 57;
            // 
            // lbl_sack_1
            // 
            this.lbl_sack_1.BackColor = System.Drawing.Color.Transparent;
            this.lbl_sack_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_sack_1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_sack_1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_sack_1.Location = new System.Drawing.Point(1, 1);
            this.lbl_sack_1.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_sack_1.Name = "lbl_sack_1";
            this.lbl_sack_1.Size = new System.Drawing.Size(287, 43);
            this.lbl_sack_1.TabIndex = 57;
            this.lbl_sack_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_select_1
            // 
            this.btn_select_1.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_select_1.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_select_1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_select_1.ForeColor = System.Drawing.Color.White;
            this.btn_select_1.Location = new System.Drawing.Point(299, 1);
            this.btn_select_1.Margin = new System.Windows.Forms.Padding(3);
            this.btn_select_1.Name = "btn_select_1";
            this.btn_select_1.Size = new System.Drawing.Size(52, 43);
            this.btn_select_1.TabIndex = 56;
            this.btn_select_1.Text = "选择";
            this.btn_select_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_select_1.Click += new System.EventHandler(this.btn_select_1_Click);
            // 
            // cb_sack_1
            // 
            this.cb_sack_1.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_sack_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_sack_1.Checked = true;
            this.cb_sack_1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_sack_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_sack_1.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_sack_1.FlatAppearance.BorderSize = 0;
            this.cb_sack_1.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_sack_1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_sack_1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_sack_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_sack_1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_sack_1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_sack_1.Image = global::UI.Properties.Resources.check_on;
            this.cb_sack_1.Location = new System.Drawing.Point(5, 5);
            this.cb_sack_1.Name = "cb_sack_1";
            this.cb_sack_1.Padding = new System.Windows.Forms.Padding(1);
            this.cb_sack_1.Size = new System.Drawing.Size(52, 41);
            this.cb_sack_1.TabIndex = 51;
            this.cb_sack_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_sack_1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_sack_1.UseVisualStyleBackColor = true;
            this.cb_sack_1.CheckedChanged += new System.EventHandler(this.cb_sack_1_CheckedChanged);
            // 
            // cb_sack_2
            // 
            this.cb_sack_2.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_sack_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_sack_2.Checked = true;
            this.cb_sack_2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_sack_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_sack_2.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_sack_2.FlatAppearance.BorderSize = 0;
            this.cb_sack_2.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_sack_2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_sack_2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_sack_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_sack_2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_sack_2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_sack_2.Image = global::UI.Properties.Resources.check_on;
            this.cb_sack_2.Location = new System.Drawing.Point(5, 53);
            this.cb_sack_2.Name = "cb_sack_2";
            this.cb_sack_2.Size = new System.Drawing.Size(52, 41);
            this.cb_sack_2.TabIndex = 52;
            this.cb_sack_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_sack_2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_sack_2.UseVisualStyleBackColor = true;
            this.cb_sack_2.CheckedChanged += new System.EventHandler(this.cb_sack_1_CheckedChanged);
            // 
            // cb_sack_3
            // 
            this.cb_sack_3.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_sack_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_sack_3.Checked = true;
            this.cb_sack_3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_sack_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_sack_3.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_sack_3.FlatAppearance.BorderSize = 0;
            this.cb_sack_3.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_sack_3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_sack_3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_sack_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_sack_3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_sack_3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_sack_3.Image = global::UI.Properties.Resources.check_on;
            this.cb_sack_3.Location = new System.Drawing.Point(5, 101);
            this.cb_sack_3.Name = "cb_sack_3";
            this.cb_sack_3.Size = new System.Drawing.Size(52, 41);
            this.cb_sack_3.TabIndex = 53;
            this.cb_sack_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_sack_3.UseVisualStyleBackColor = true;
            this.cb_sack_3.CheckedChanged += new System.EventHandler(this.cb_sack_1_CheckedChanged);
            // 
            // lbl_title_sack_2
            // 
            this.lbl_title_sack_2.BackColor = System.Drawing.Color.Transparent;
            this.lbl_title_sack_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_title_sack_2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title_sack_2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_title_sack_2.Location = new System.Drawing.Point(64, 53);
            this.lbl_title_sack_2.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_title_sack_2.Name = "lbl_title_sack_2";
            this.lbl_title_sack_2.Size = new System.Drawing.Size(170, 41);
            this.lbl_title_sack_2.TabIndex = 54;
            this.lbl_title_sack_2.Tag = "zzjzgwd";
            this.lbl_title_sack_2.Text = "中购物袋";
            this.lbl_title_sack_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_title_sack_3
            // 
            this.lbl_title_sack_3.BackColor = System.Drawing.Color.Transparent;
            this.lbl_title_sack_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_title_sack_3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title_sack_3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_title_sack_3.Location = new System.Drawing.Point(64, 101);
            this.lbl_title_sack_3.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_title_sack_3.Name = "lbl_title_sack_3";
            this.lbl_title_sack_3.Size = new System.Drawing.Size(170, 41);
            this.lbl_title_sack_3.TabIndex = 55;
            this.lbl_title_sack_3.Tag = "zzjdgwd";
            this.lbl_title_sack_3.Text = "大购物袋";
            this.lbl_title_sack_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_title_sack_1
            // 
            this.lbl_title_sack_1.BackColor = System.Drawing.Color.Transparent;
            this.lbl_title_sack_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_title_sack_1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title_sack_1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_title_sack_1.Location = new System.Drawing.Point(64, 5);
            this.lbl_title_sack_1.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_title_sack_1.Name = "lbl_title_sack_1";
            this.lbl_title_sack_1.Size = new System.Drawing.Size(170, 41);
            this.lbl_title_sack_1.TabIndex = 51;
            this.lbl_title_sack_1.Tag = "zzjxgwd";
            this.lbl_title_sack_1.Text = "小购物袋";
            this.lbl_title_sack_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboFFGWD
            // 
            this.cboFFGWD.Appearance = System.Windows.Forms.Appearance.Button;
            this.cboFFGWD.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cboFFGWD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cboFFGWD.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cboFFGWD.FlatAppearance.BorderSize = 0;
            this.cboFFGWD.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cboFFGWD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cboFFGWD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cboFFGWD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboFFGWD.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cboFFGWD.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cboFFGWD.Image = global::UI.Properties.Resources.btn_check_off;
            this.cboFFGWD.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cboFFGWD.Location = new System.Drawing.Point(181, 305);
            this.cboFFGWD.Name = "cboFFGWD";
            this.cboFFGWD.Size = new System.Drawing.Size(44, 29);
            this.cboFFGWD.TabIndex = 49;
            this.cboFFGWD.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cboFFGWD.UseVisualStyleBackColor = false;
            this.cboFFGWD.CheckedChanged += new System.EventHandler(this.cn_set_sack_CheckedChanged);
            // 
            // label48
            // 
            this.label48.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label48.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label48.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label48.Location = new System.Drawing.Point(7, 299);
            this.label48.Margin = new System.Windows.Forms.Padding(0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(134, 40);
            this.label48.TabIndex = 48;
            this.label48.Text = "设置付费购物袋";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xPanel19
            // 
            this.xPanel19._BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel19._Border = 0;
            this.xPanel19._BorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.xPanel19._Radius = 15;
            this.xPanel19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel19.BackColor = System.Drawing.Color.Transparent;
            this.xPanel19.Location = new System.Drawing.Point(3, 295);
            this.xPanel19.Name = "xPanel19";
            this.xPanel19.Size = new System.Drawing.Size(694, 1);
            this.xPanel19.TabIndex = 47;
            // 
            // cboJJSP
            // 
            this.cboJJSP.Appearance = System.Windows.Forms.Appearance.Button;
            this.cboJJSP.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cboJJSP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cboJJSP.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cboJJSP.FlatAppearance.BorderSize = 0;
            this.cboJJSP.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cboJJSP.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cboJJSP.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cboJJSP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboJJSP.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cboJJSP.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cboJJSP.Image = global::UI.Properties.Resources.btn_check_off;
            this.cboJJSP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cboJJSP.Location = new System.Drawing.Point(509, 260);
            this.cboJJSP.Name = "cboJJSP";
            this.cboJJSP.Size = new System.Drawing.Size(44, 29);
            this.cboJJSP.TabIndex = 46;
            this.cboJJSP.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cboJJSP.UseVisualStyleBackColor = false;
            this.cboJJSP.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // label47
            // 
            this.label47.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label47.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label47.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label47.Location = new System.Drawing.Point(308, 256);
            this.label47.Margin = new System.Windows.Forms.Padding(0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(145, 40);
            this.label47.TabIndex = 45;
            this.label47.Text = "允许加减商品数量";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboBarcode
            // 
            this.cboBarcode.Appearance = System.Windows.Forms.Appearance.Button;
            this.cboBarcode.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cboBarcode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cboBarcode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cboBarcode.FlatAppearance.BorderSize = 0;
            this.cboBarcode.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cboBarcode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cboBarcode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cboBarcode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboBarcode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cboBarcode.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cboBarcode.Image = global::UI.Properties.Resources.btn_check_off;
            this.cboBarcode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cboBarcode.Location = new System.Drawing.Point(181, 260);
            this.cboBarcode.Name = "cboBarcode";
            this.cboBarcode.Size = new System.Drawing.Size(44, 29);
            this.cboBarcode.TabIndex = 44;
            this.cboBarcode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cboBarcode.UseVisualStyleBackColor = false;
            this.cboBarcode.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // label46
            // 
            this.label46.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label46.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label46.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label46.Location = new System.Drawing.Point(9, 254);
            this.label46.Margin = new System.Windows.Forms.Padding(0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(134, 40);
            this.label46.TabIndex = 43;
            this.label46.Text = "允许手工输入条码";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xPanel17
            // 
            this.xPanel17._BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel17._Border = 0;
            this.xPanel17._BorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.xPanel17._Radius = 15;
            this.xPanel17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel17.BackColor = System.Drawing.Color.Transparent;
            this.xPanel17.Location = new System.Drawing.Point(0, 252);
            this.xPanel17.Name = "xPanel17";
            this.xPanel17.Size = new System.Drawing.Size(694, 1);
            this.xPanel17.TabIndex = 42;
            // 
            // label40
            // 
            this.label40.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label40.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label40.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label40.Location = new System.Drawing.Point(596, 206);
            this.label40.Margin = new System.Windows.Forms.Padding(0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(55, 40);
            this.label40.TabIndex = 41;
            this.label40.Text = "秒";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label41
            // 
            this.label41.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label41.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label41.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label41.Location = new System.Drawing.Point(341, 206);
            this.label41.Margin = new System.Windows.Forms.Padding(0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(112, 40);
            this.label41.TabIndex = 40;
            this.label41.Text = "取消交易时间";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label39
            // 
            this.label39.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label39.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label39.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label39.Location = new System.Drawing.Point(268, 206);
            this.label39.Margin = new System.Windows.Forms.Padding(0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(53, 40);
            this.label39.TabIndex = 38;
            this.label39.Text = "秒";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label38
            // 
            this.label38.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label38.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label38.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label38.Location = new System.Drawing.Point(7, 207);
            this.label38.Margin = new System.Windows.Forms.Padding(0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(112, 40);
            this.label38.TabIndex = 37;
            this.label38.Text = "支付最长等待";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xPanel15
            // 
            this.xPanel15._BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel15._Border = 0;
            this.xPanel15._BorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.xPanel15._Radius = 15;
            this.xPanel15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel15.BackColor = System.Drawing.Color.Transparent;
            this.xPanel15.Location = new System.Drawing.Point(0, 200);
            this.xPanel15.Name = "xPanel15";
            this.xPanel15.Size = new System.Drawing.Size(694, 1);
            this.xPanel15.TabIndex = 36;
            // 
            // cmbIsYrzs
            // 
            this.cmbIsYrzs.Appearance = System.Windows.Forms.Appearance.Button;
            this.cmbIsYrzs.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cmbIsYrzs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cmbIsYrzs.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cmbIsYrzs.FlatAppearance.BorderSize = 0;
            this.cmbIsYrzs.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cmbIsYrzs.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cmbIsYrzs.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cmbIsYrzs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbIsYrzs.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbIsYrzs.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cmbIsYrzs.Image = global::UI.Properties.Resources.btn_check_off;
            this.cmbIsYrzs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmbIsYrzs.Location = new System.Drawing.Point(152, 56);
            this.cmbIsYrzs.Name = "cmbIsYrzs";
            this.cmbIsYrzs.Size = new System.Drawing.Size(44, 29);
            this.cmbIsYrzs.TabIndex = 30;
            this.cmbIsYrzs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmbIsYrzs.UseVisualStyleBackColor = false;
            this.cmbIsYrzs.CheckedChanged += new System.EventHandler(this.btnStartUsing_CheckedChanged);
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label27.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label27.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label27.Location = new System.Drawing.Point(5, 52);
            this.label27.Margin = new System.Windows.Forms.Padding(0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(112, 40);
            this.label27.TabIndex = 29;
            this.label27.Text = "有人值守时间";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_screen_sp
            // 
            this.cb_screen_sp.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_screen_sp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_screen_sp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cb_screen_sp.FlatAppearance.BorderSize = 0;
            this.cb_screen_sp.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cb_screen_sp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cb_screen_sp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cb_screen_sp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_screen_sp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_screen_sp.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_screen_sp.Image = global::UI.Properties.Resources.btn_radio_on;
            this.cb_screen_sp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_screen_sp.Location = new System.Drawing.Point(152, 5);
            this.cb_screen_sp.Name = "cb_screen_sp";
            this.cb_screen_sp.Size = new System.Drawing.Size(143, 38);
            this.cb_screen_sp.TabIndex = 23;
            this.cb_screen_sp.Text = "竖屏";
            this.cb_screen_sp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_screen_sp.UseVisualStyleBackColor = true;
            this.cb_screen_sp.Click += new System.EventHandler(this.cb_screen_sp_CheckedChanged);
            // 
            // cb_screen_hp
            // 
            this.cb_screen_hp.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_screen_hp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_screen_hp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cb_screen_hp.FlatAppearance.BorderSize = 0;
            this.cb_screen_hp.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cb_screen_hp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cb_screen_hp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cb_screen_hp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_screen_hp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_screen_hp.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_screen_hp.Image = ((System.Drawing.Image)(resources.GetObject("cb_screen_hp.Image")));
            this.cb_screen_hp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_screen_hp.Location = new System.Drawing.Point(307, 5);
            this.cb_screen_hp.Name = "cb_screen_hp";
            this.cb_screen_hp.Size = new System.Drawing.Size(122, 38);
            this.cb_screen_hp.TabIndex = 22;
            this.cb_screen_hp.Text = "橫屏";
            this.cb_screen_hp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_screen_hp.UseVisualStyleBackColor = true;
            this.cb_screen_hp.Visible = false;
            this.cb_screen_hp.Click += new System.EventHandler(this.cb_screen_sp_CheckedChanged);
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label21.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label21.Location = new System.Drawing.Point(16, 5);
            this.label21.Margin = new System.Windows.Forms.Padding(0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(100, 40);
            this.label21.TabIndex = 21;
            this.label21.Text = "副屏工作模式";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xPanel11
            // 
            this.xPanel11._BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel11._Border = 0;
            this.xPanel11._BorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.xPanel11._Radius = 15;
            this.xPanel11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel11.BackColor = System.Drawing.Color.Transparent;
            this.xPanel11.Location = new System.Drawing.Point(4, 49);
            this.xPanel11.Name = "xPanel11";
            this.xPanel11.Size = new System.Drawing.Size(694, 1);
            this.xPanel11.TabIndex = 14;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.xPanel12);
            this.panel6.Location = new System.Drawing.Point(12, 10);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(542, 482);
            this.panel6.TabIndex = 17;
            // 
            // xPanel12
            // 
            this.xPanel12._BackColor = System.Drawing.Color.Black;
            this.xPanel12._Border = 1;
            this.xPanel12._BorderColor = System.Drawing.Color.Black;
            this.xPanel12._Radius = 15;
            this.xPanel12.Controls.Add(this.panel7);
            this.xPanel12.Location = new System.Drawing.Point(99, 19);
            this.xPanel12.Name = "xPanel12";
            this.xPanel12.Size = new System.Drawing.Size(344, 445);
            this.xPanel12.TabIndex = 16;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.xLabel2);
            this.panel7.Controls.Add(this.label24);
            this.panel7.Controls.Add(this.label23);
            this.panel7.Location = new System.Drawing.Point(3, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(338, 439);
            this.panel7.TabIndex = 0;
            // 
            // xLabel2
            // 
            this.xLabel2._BackColor = System.Drawing.Color.White;
            this.xLabel2._Border = 1;
            this.xLabel2._BorderColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.xLabel2._ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.xLabel2._Radius = 8;
            this.xLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.xLabel2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel2.Location = new System.Drawing.Point(60, 199);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Size = new System.Drawing.Size(219, 40);
            this.xLabel2.TabIndex = 3;
            this.xLabel2.Text = "开始自助结账";
            this.xLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label24.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label24.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label24.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.label24.Location = new System.Drawing.Point(0, 107);
            this.label24.Margin = new System.Windows.Forms.Padding(0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(338, 40);
            this.label24.TabIndex = 2;
            this.label24.Text = "欢迎使用自助收银";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.label23.Location = new System.Drawing.Point(0, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(338, 439);
            this.label23.TabIndex = 1;
            this.label23.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // container
            // 
            this.container.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.container.AutoScroll = true;
            this.container.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.container.Controls.Add(this.xPanel10);
            this.container.Controls.Add(this.label19);
            this.container.Controls.Add(this.label4);
            this.container.Controls.Add(this.panel3);
            this.container.Controls.Add(this.xPanel7);
            this.container.Controls.Add(this.label11);
            this.container.Controls.Add(this.xPanel8);
            this.container.Controls.Add(this.xPanel6);
            this.container.Controls.Add(this.panel07);
            this.container.Controls.Add(this.xPanel5);
            this.container.Controls.Add(this.xPanel2);
            this.container.Controls.Add(this.xPanel3);
            this.container.Controls.Add(this.xPanel4);
            this.container.Controls.Add(this.label13);
            this.container.Controls.Add(this.label9);
            this.container.Controls.Add(this.label7);
            this.container.Controls.Add(this.label6);
            this.container.Controls.Add(this.label5);
            this.container.Controls.Add(this.label2);
            this.container.Controls.Add(this.xPanel1);
            this.container.Controls.Add(this.label14);
            this.container.Controls.Add(this.label3);
            this.container.Controls.Add(this.btnOpen);
            this.container.Controls.Add(this.label12);
            this.container.Controls.Add(this.label10);
            this.container.Location = new System.Drawing.Point(0, 0);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(1266, 505);
            this.container.TabIndex = 0;
            // 
            // xPanel10
            // 
            this.xPanel10._BackColor = System.Drawing.Color.White;
            this.xPanel10._Border = 1;
            this.xPanel10._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel10._Radius = 1;
            this.xPanel10.BackColor = System.Drawing.Color.Transparent;
            this.xPanel10.Controls.Add(this.cb_show_dj);
            this.xPanel10.Location = new System.Drawing.Point(727, 158);
            this.xPanel10.Name = "xPanel10";
            this.xPanel10.Size = new System.Drawing.Size(252, 40);
            this.xPanel10.TabIndex = 20;
            // 
            // cb_show_dj
            // 
            this.cb_show_dj.BackColor = System.Drawing.Color.White;
            this.cb_show_dj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_show_dj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_show_dj.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_show_dj.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_show_dj.FormattingEnabled = true;
            this.cb_show_dj.Location = new System.Drawing.Point(3, 6);
            this.cb_show_dj.Name = "cb_show_dj";
            this.cb_show_dj.Size = new System.Drawing.Size(241, 28);
            this.cb_show_dj.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label19.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label19.Location = new System.Drawing.Point(594, 158);
            this.label19.Margin = new System.Windows.Forms.Padding(0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(129, 40);
            this.label19.TabIndex = 19;
            this.label19.Text = "账单显示商品单价";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.label4.Location = new System.Drawing.Point(984, 117);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(171, 20);
            this.label4.TabIndex = 18;
            this.label4.Text = "(账单宽度不可少于300px)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.xPanel9);
            this.panel3.Location = new System.Drawing.Point(12, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(579, 464);
            this.panel3.TabIndex = 17;
            // 
            // xPanel9
            // 
            this.xPanel9._BackColor = System.Drawing.Color.Black;
            this.xPanel9._Border = 1;
            this.xPanel9._BorderColor = System.Drawing.Color.Black;
            this.xPanel9._Radius = 15;
            this.xPanel9.Controls.Add(this.panel2);
            this.xPanel9.Location = new System.Drawing.Point(28, 33);
            this.xPanel9.Name = "xPanel9";
            this.xPanel9.Size = new System.Drawing.Size(520, 400);
            this.xPanel9.TabIndex = 16;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(514, 394);
            this.panel2.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.label15.Location = new System.Drawing.Point(0, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(315, 394);
            this.label15.TabIndex = 1;
            this.label15.Text = "广告";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.Dock = System.Windows.Forms.DockStyle.Right;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.label18.Location = new System.Drawing.Point(315, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(199, 394);
            this.label18.TabIndex = 2;
            this.label18.Text = "账单";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xPanel7
            // 
            this.xPanel7._BackColor = System.Drawing.Color.White;
            this.xPanel7._Border = 1;
            this.xPanel7._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel7._Radius = 1;
            this.xPanel7.BackColor = System.Drawing.Color.Transparent;
            this.xPanel7.Controls.Add(this.comboBox5);
            this.xPanel7.Location = new System.Drawing.Point(727, 259);
            this.xPanel7.Name = "xPanel7";
            this.xPanel7.Size = new System.Drawing.Size(252, 40);
            this.xPanel7.TabIndex = 14;
            // 
            // comboBox5
            // 
            this.comboBox5.BackColor = System.Drawing.Color.White;
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Location = new System.Drawing.Point(3, 6);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(241, 28);
            this.comboBox5.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label11.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label11.Location = new System.Drawing.Point(594, 259);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(129, 40);
            this.label11.TabIndex = 13;
            this.label11.Text = "账单字号";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xPanel8
            // 
            this.xPanel8._BackColor = System.Drawing.Color.White;
            this.xPanel8._Border = 1;
            this.xPanel8._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel8._Radius = 1;
            this.xPanel8.Controls.Add(this.textBox4);
            this.xPanel8.Location = new System.Drawing.Point(727, 409);
            this.xPanel8.Name = "xPanel8";
            this.xPanel8.Size = new System.Drawing.Size(252, 40);
            this.xPanel8.TabIndex = 12;
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.Color.White;
            this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBox4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.textBox4.Location = new System.Drawing.Point(9, 9);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(228, 22);
            this.textBox4.TabIndex = 0;
            // 
            // xPanel6
            // 
            this.xPanel6._BackColor = System.Drawing.Color.White;
            this.xPanel6._Border = 1;
            this.xPanel6._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel6._Radius = 1;
            this.xPanel6.Controls.Add(this.textBox1);
            this.xPanel6.Location = new System.Drawing.Point(727, 309);
            this.xPanel6.Name = "xPanel6";
            this.xPanel6.Size = new System.Drawing.Size(252, 40);
            this.xPanel6.TabIndex = 12;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBox1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.textBox1.Location = new System.Drawing.Point(9, 9);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(228, 22);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "欢迎光临 谢谢惠顾";
            // 
            // panel07
            // 
            this.panel07._BackColor = System.Drawing.Color.White;
            this.panel07._Border = 1;
            this.panel07._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.panel07._Radius = 1;
            this.panel07.Controls.Add(this.label8);
            this.panel07.Controls.Add(this.textBox2);
            this.panel07.Location = new System.Drawing.Point(727, 108);
            this.panel07.Name = "panel07";
            this.panel07.Size = new System.Drawing.Size(252, 40);
            this.panel07.TabIndex = 12;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label8.Location = new System.Drawing.Point(217, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(27, 20);
            this.label8.TabIndex = 1;
            this.label8.Text = "PX";
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.White;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBox2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.textBox2.Location = new System.Drawing.Point(9, 9);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(192, 22);
            this.textBox2.TabIndex = 0;
            this.textBox2.Text = "462";
            // 
            // xPanel5
            // 
            this.xPanel5._BackColor = System.Drawing.Color.White;
            this.xPanel5._Border = 1;
            this.xPanel5._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel5._Radius = 1;
            this.xPanel5.BackColor = System.Drawing.Color.Transparent;
            this.xPanel5.Controls.Add(this.comboBox4);
            this.xPanel5.Location = new System.Drawing.Point(727, 359);
            this.xPanel5.Name = "xPanel5";
            this.xPanel5.Size = new System.Drawing.Size(252, 40);
            this.xPanel5.TabIndex = 11;
            // 
            // comboBox4
            // 
            this.comboBox4.BackColor = System.Drawing.Color.White;
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(3, 6);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(241, 28);
            this.comboBox4.TabIndex = 1;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel2._Radius = 1;
            this.xPanel2.BackColor = System.Drawing.Color.Transparent;
            this.xPanel2.Controls.Add(this.comboBox1);
            this.xPanel2.Location = new System.Drawing.Point(727, 8);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(252, 40);
            this.xPanel2.TabIndex = 7;
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.Color.White;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(3, 6);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(241, 28);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel3._Radius = 1;
            this.xPanel3.BackColor = System.Drawing.Color.Transparent;
            this.xPanel3.Controls.Add(this.comboBox2);
            this.xPanel3.Location = new System.Drawing.Point(727, 58);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(252, 40);
            this.xPanel3.TabIndex = 7;
            // 
            // comboBox2
            // 
            this.comboBox2.BackColor = System.Drawing.Color.White;
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(3, 6);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(241, 28);
            this.comboBox2.TabIndex = 1;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.White;
            this.xPanel4._Border = 1;
            this.xPanel4._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel4._Radius = 1;
            this.xPanel4.BackColor = System.Drawing.Color.Transparent;
            this.xPanel4.Controls.Add(this.comboBox3);
            this.xPanel4.Location = new System.Drawing.Point(727, 209);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new System.Drawing.Size(252, 40);
            this.xPanel4.TabIndex = 7;
            // 
            // comboBox3
            // 
            this.comboBox3.BackColor = System.Drawing.Color.White;
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(3, 6);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(241, 28);
            this.comboBox3.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label13.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label13.Location = new System.Drawing.Point(594, 359);
            this.label13.Margin = new System.Windows.Forms.Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(129, 40);
            this.label13.TabIndex = 0;
            this.label13.Text = "广告媒体类型";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label9.Location = new System.Drawing.Point(594, 309);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(129, 40);
            this.label9.TabIndex = 0;
            this.label9.Text = "标题";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label7.Location = new System.Drawing.Point(594, 209);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(129, 40);
            this.label7.TabIndex = 0;
            this.label7.Text = "是否显示标题";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label6.Location = new System.Drawing.Point(594, 108);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(129, 40);
            this.label6.TabIndex = 0;
            this.label6.Text = "账单显示宽度";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label5.Location = new System.Drawing.Point(594, 58);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(129, 40);
            this.label5.TabIndex = 0;
            this.label5.Text = "账单显示位置";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(594, 8);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(129, 40);
            this.label2.TabIndex = 0;
            this.label2.Text = "第二屏幕工作模式";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel1._Radius = 5;
            this.xPanel1.Controls.Add(this.txtVal);
            this.xPanel1.Controls.Add(this.btnUp);
            this.xPanel1.Controls.Add(this.btnDown);
            this.xPanel1.Controls.Add(this.label17);
            this.xPanel1.Controls.Add(this.label16);
            this.xPanel1.Location = new System.Drawing.Point(1042, 409);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(152, 40);
            this.xPanel1.TabIndex = 10;
            // 
            // txtVal
            // 
            this.txtVal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtVal.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtVal.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtVal.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtVal.Location = new System.Drawing.Point(50, 9);
            this.txtVal.Name = "txtVal";
            this.txtVal.Size = new System.Drawing.Size(54, 22);
            this.txtVal.TabIndex = 13;
            this.txtVal.Text = "10";
            this.txtVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUp.Image = global::UI.Properties.Resources.plus_on;
            this.btnUp.Location = new System.Drawing.Point(111, 1);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(40, 38);
            this.btnUp.TabIndex = 12;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDown.Image = global::UI.Properties.Resources.subtract_on;
            this.btnDown.Location = new System.Drawing.Point(1, 1);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(40, 38);
            this.btnDown.TabIndex = 12;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label17.Location = new System.Drawing.Point(110, 1);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(1, 40);
            this.label17.TabIndex = 11;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label16.Location = new System.Drawing.Point(42, 1);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(1, 40);
            this.label16.TabIndex = 10;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label14.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.label14.Location = new System.Drawing.Point(769, 473);
            this.label14.Margin = new System.Windows.Forms.Padding(0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(395, 20);
            this.label14.TabIndex = 0;
            this.label14.Text = "2、广告媒体文件为系统Windows Media Player可以播放文件";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.label3.Location = new System.Drawing.Point(723, 455);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(366, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "提示：1、建议图片大小不超过500K，视频大小不超过5M";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOpen
            // 
            this.btnOpen._BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.btnOpen._Border = 0;
            this.btnOpen._BorderColor = System.Drawing.Color.White;
            this.btnOpen._ForeColor = System.Drawing.Color.White;
            this.btnOpen._Radius = 15;
            this.btnOpen.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOpen.Location = new System.Drawing.Point(984, 413);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(50, 32);
            this.btnOpen.TabIndex = 0;
            this.btnOpen.Text = "···";
            this.btnOpen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label12.Location = new System.Drawing.Point(1200, 422);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 40);
            this.label12.TabIndex = 0;
            this.label12.Text = "秒切换";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label10.Location = new System.Drawing.Point(594, 409);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(129, 40);
            this.label10.TabIndex = 0;
            this.label10.Text = "广告图片文件目录";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.panel4.Controls.Add(this.btnSave);
            this.panel4.Controls.Add(this.btnPreview);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 654);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1266, 54);
            this.panel4.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.White;
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 15;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(44, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(116, 40);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPreview
            // 
            this.btnPreview._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnPreview._Border = 0;
            this.btnPreview._BorderColor = System.Drawing.Color.White;
            this.btnPreview._ForeColor = System.Drawing.Color.White;
            this.btnPreview._Radius = 15;
            this.btnPreview.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPreview.Location = new System.Drawing.Point(183, 4);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(116, 40);
            this.btnPreview.TabIndex = 0;
            this.btnPreview.Text = "预览效果";
            this.btnPreview.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // body
            // 
            this.body.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.body.Controls.Add(this.cb_type_show_line);
            this.body.Controls.Add(this.cb_type_self);
            this.body.Controls.Add(this.label20);
            this.body.Controls.Add(this.tabBack);
            this.body.Controls.Add(this.label1);
            this.body.Dock = System.Windows.Forms.DockStyle.Top;
            this.body.Location = new System.Drawing.Point(0, 50);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(1266, 97);
            this.body.TabIndex = 0;
            // 
            // cb_type_show_line
            // 
            this.cb_type_show_line.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_type_show_line.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_type_show_line.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cb_type_show_line.FlatAppearance.BorderSize = 0;
            this.cb_type_show_line.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cb_type_show_line.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cb_type_show_line.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cb_type_show_line.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_type_show_line.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_type_show_line.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_type_show_line.Image = global::UI.Properties.Resources.btn_radio_on;
            this.cb_type_show_line.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_type_show_line.Location = new System.Drawing.Point(196, 53);
            this.cb_type_show_line.Name = "cb_type_show_line";
            this.cb_type_show_line.Size = new System.Drawing.Size(106, 38);
            this.cb_type_show_line.TabIndex = 20;
            this.cb_type_show_line.Text = "账单显示";
            this.cb_type_show_line.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_type_show_line.UseVisualStyleBackColor = true;
            this.cb_type_show_line.Click += new System.EventHandler(this.cb_input_yyy_on_Click);
            // 
            // cb_type_self
            // 
            this.cb_type_self.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_type_self.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_type_self.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cb_type_self.FlatAppearance.BorderSize = 0;
            this.cb_type_self.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cb_type_self.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cb_type_self.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.cb_type_self.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_type_self.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_type_self.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_type_self.Image = ((System.Drawing.Image)(resources.GetObject("cb_type_self.Image")));
            this.cb_type_self.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_type_self.Location = new System.Drawing.Point(309, 53);
            this.cb_type_self.Name = "cb_type_self";
            this.cb_type_self.Size = new System.Drawing.Size(106, 38);
            this.cb_type_self.TabIndex = 19;
            this.cb_type_self.Text = "自助收银";
            this.cb_type_self.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_type_self.UseVisualStyleBackColor = true;
            this.cb_type_self.Click += new System.EventHandler(this.cb_input_yyy_on_Click);
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label20.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label20.Location = new System.Drawing.Point(30, 53);
            this.label20.Margin = new System.Windows.Forms.Padding(0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(149, 40);
            this.label20.TabIndex = 2;
            this.label20.Text = "副屏类型";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabBack
            // 
            this.tabBack.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.tabBack.Controls.Add(this.btnOff);
            this.tabBack.Controls.Add(this.btnOn);
            this.tabBack.Location = new System.Drawing.Point(196, 5);
            this.tabBack.Name = "tabBack";
            this.tabBack.Size = new System.Drawing.Size(190, 40);
            this.tabBack.TabIndex = 1;
            // 
            // btnOff
            // 
            this.btnOff.BackColor = System.Drawing.Color.White;
            this.btnOff.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOff.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.btnOff.Location = new System.Drawing.Point(96, 1);
            this.btnOff.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.btnOff.Name = "btnOff";
            this.btnOff.Size = new System.Drawing.Size(93, 38);
            this.btnOff.TabIndex = 0;
            this.btnOff.Text = "不启用";
            this.btnOff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOff.Click += new System.EventHandler(this.TabType_Click);
            // 
            // btnOn
            // 
            this.btnOn.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnOn.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOn.ForeColor = System.Drawing.Color.White;
            this.btnOn.Location = new System.Drawing.Point(1, 1);
            this.btnOn.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.btnOn.Name = "btnOn";
            this.btnOn.Size = new System.Drawing.Size(93, 38);
            this.btnOn.TabIndex = 0;
            this.btnOn.Text = "启用";
            this.btnOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOn.Click += new System.EventHandler(this.TabType_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(30, 5);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "第二屏幕";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.header.Controls.Add(this.btnGoback);
            this.header.Controls.Add(this.lblTitle);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(1266, 50);
            this.header.TabIndex = 0;
            // 
            // btnGoback
            // 
            this.btnGoback.BackColor = System.Drawing.Color.Transparent;
            this.btnGoback.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnGoback.ForeColor = System.Drawing.Color.White;
            this.btnGoback.Image = global::UI.Properties.Resources.set_back;
            this.btnGoback.Location = new System.Drawing.Point(30, 8);
            this.btnGoback.Name = "btnGoback";
            this.btnGoback.Size = new System.Drawing.Size(65, 34);
            this.btnGoback.TabIndex = 0;
            this.btnGoback.Text = " 返回";
            this.btnGoback.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGoback.Click += new System.EventHandler(this.btnGoback_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(1266, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "副屏设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmSettingVicescreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1266, 708);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.body);
            this.Controls.Add(this.header);
            this.Name = "FrmSettingVicescreen";
            this.Text = "副屏设置";
            this.Load += new System.EventHandler(this.FrmSettingVicescreen_Load);
            this.panel1.ResumeLayout(false);
            this.panel_self.ResumeLayout(false);
            this.panel_self.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.xPanel20.ResumeLayout(false);
            this.xPanel20.PerformLayout();
            this.xPanel16.ResumeLayout(false);
            this.xPanel16.PerformLayout();
            this.lblWeekBack.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.xPanel12.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.container.ResumeLayout(false);
            this.container.PerformLayout();
            this.xPanel10.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.xPanel9.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.xPanel7.ResumeLayout(false);
            this.xPanel8.ResumeLayout(false);
            this.xPanel8.PerformLayout();
            this.xPanel6.ResumeLayout(false);
            this.xPanel6.PerformLayout();
            this.panel07.ResumeLayout(false);
            this.panel07.PerformLayout();
            this.xPanel5.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.xPanel3.ResumeLayout(false);
            this.xPanel4.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.body.ResumeLayout(false);
            this.tabBack.ResumeLayout(false);
            this.header.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel container;
        private System.Windows.Forms.Label btnGoback;
        private Utility.XLabel btnSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel body;
        private System.Windows.Forms.Label label3;
        private Utility.XLabel btnPreview;
        private System.Windows.Forms.Panel tabBack;
        private System.Windows.Forms.Label btnOff;
        private System.Windows.Forms.Label btnOn;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.TextBox txtVal;
        private System.Windows.Forms.Label btnUp;
        private System.Windows.Forms.Label btnDown;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private Utility.XLabel btnOpen;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private Utility.XPanel xPanel5;
        private System.Windows.Forms.ComboBox comboBox4;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.ComboBox comboBox1;
        private Utility.XPanel xPanel3;
        private System.Windows.Forms.ComboBox comboBox2;
        private Utility.XPanel xPanel4;
        private System.Windows.Forms.ComboBox comboBox3;
        private Utility.XPanel xPanel8;
        private System.Windows.Forms.TextBox textBox4;
        private Utility.XPanel xPanel6;
        private System.Windows.Forms.TextBox textBox1;
        private Utility.XPanel panel07;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label8;
        private Utility.XPanel xPanel7;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label14;
        private Utility.XPanel xPanel9;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label4;
        private Utility.XPanel xPanel10;
        private System.Windows.Forms.ComboBox cb_show_dj;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox cb_type_show_line;
        private System.Windows.Forms.CheckBox cb_type_self;
        private System.Windows.Forms.Panel panel_self;
        private System.Windows.Forms.Panel panel6;
        private Utility.XPanel xPanel12;
        private System.Windows.Forms.Panel panel7;
        private Utility.XLabel xLabel2;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.CheckBox cb_screen_sp;
        private System.Windows.Forms.CheckBox cb_screen_hp;
        private System.Windows.Forms.Label label21;
        private Utility.XPanel xPanel11;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lbl_week_2;
        private System.Windows.Forms.Label lbl_week_1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox cboFFGWD;
        private System.Windows.Forms.Label label48;
        private Utility.XPanel xPanel19;
        private System.Windows.Forms.CheckBox cboJJSP;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.CheckBox cboBarcode;
        private System.Windows.Forms.Label label46;
        private Utility.XPanel xPanel17;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private Utility.XPanel xPanel15;
        private System.Windows.Forms.Label lbl_week_7;
        private System.Windows.Forms.Label lbl_week_6;
        private System.Windows.Forms.Label lbl_week_5;
        private System.Windows.Forms.Label lbl_week_4;
        private System.Windows.Forms.Label lbl_week_3;
        private System.Windows.Forms.CheckBox cmbIsYrzs;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label lbl_sack_3;
        private System.Windows.Forms.Label btn_select_3;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lbl_sack_2;
        private System.Windows.Forms.Label btn_select_2;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lbl_sack_1;
        private System.Windows.Forms.Label btn_select_1;
        private System.Windows.Forms.CheckBox cb_sack_1;
        private System.Windows.Forms.CheckBox cb_sack_2;
        private System.Windows.Forms.CheckBox cb_sack_3;
        private System.Windows.Forms.Label lbl_title_sack_2;
        private System.Windows.Forms.Label lbl_title_sack_3;
        private System.Windows.Forms.Label lbl_title_sack_1;
        private System.Windows.Forms.FlowLayoutPanel lblWeekBack;
        private Utility.NumericUpDownEx autocancel;
        private Utility.NumericUpDownEx seconds;
        private Utility.XPanel xPanel16;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lbl_btime_up;
        private System.Windows.Forms.TextBox time_b_mm;
        private System.Windows.Forms.TextBox time_b_hh;
        private System.Windows.Forms.Label lbl_btime_down;
        private System.Windows.Forms.Label label29;
        private Utility.XPanel xPanel20;
        private System.Windows.Forms.Label lbl_etime_down;
        private System.Windows.Forms.Label lbl_etime_up;
        private System.Windows.Forms.TextBox time_e_mm;
        private System.Windows.Forms.TextBox time_e_hh;
        private System.Windows.Forms.Label label33;
    }
}
