namespace UI
{
    partial class FrmSettingTicketDesign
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
            this.panel4 = new System.Windows.Forms.Panel();
            this.xPanel2 = new Utility.XPanel();
            this.txt_template_name = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flp_pram = new System.Windows.Forms.FlowLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.comStyle = new System.Windows.Forms.ComboBox();
            this.btn_left_text = new System.Windows.Forms.Panel();
            this.btn_center_text = new System.Windows.Forms.Panel();
            this.btn_right_text = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_bold = new System.Windows.Forms.CheckBox();
            this.btn_insert_row = new System.Windows.Forms.Label();
            this.btn_remove_row = new System.Windows.Forms.Label();
            this.btn_insert_line = new System.Windows.Forms.Label();
            this.btn_remove_line = new System.Windows.Forms.Label();
            this.flp_ = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_text_set = new System.Windows.Forms.Label();
            this.txt_text_set = new Utility.XPanel();
            this.txt_conter = new System.Windows.Forms.TextBox();
            this.lbl_gs_set = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cb_name_des = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cb_phone_des = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cb_card_des = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.right = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.canvaspanel = new System.Windows.Forms.Panel();
            this.canvas = new System.Windows.Forms.FlowLayoutPanel();
            this.btninit = new Utility.XLabel();
            this.btnSave = new Utility.XLabel();
            this.header = new System.Windows.Forms.Panel();
            this.btnReturn = new Utility.XLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flp_.SuspendLayout();
            this.txt_text_set.SuspendLayout();
            this.right.SuspendLayout();
            this.canvaspanel.SuspendLayout();
            this.header.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.right);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1266, 609);
            this.panel3.TabIndex = 6;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.xPanel2);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1266, 59);
            this.panel4.TabIndex = 6;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.xPanel2._Radius = 1;
            this.xPanel2.Controls.Add(this.txt_template_name);
            this.xPanel2.Location = new System.Drawing.Point(117, 10);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(242, 40);
            this.xPanel2.TabIndex = 28;
            // 
            // txt_template_name
            // 
            this.txt_template_name.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_template_name.BackColor = System.Drawing.Color.White;
            this.txt_template_name.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_template_name.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_template_name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txt_template_name.Location = new System.Drawing.Point(9, 9);
            this.txt_template_name.Name = "txt_template_name";
            this.txt_template_name.Size = new System.Drawing.Size(224, 22);
            this.txt_template_name.TabIndex = 0;
            this.txt_template_name.Text = "自定义小票模板";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.Location = new System.Drawing.Point(18, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 40);
            this.label4.TabIndex = 3;
            this.label4.Text = "模板名称";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.flp_pram);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Location = new System.Drawing.Point(11, 65);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(330, 447);
            this.panel1.TabIndex = 4;
            // 
            // flp_pram
            // 
            this.flp_pram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_pram.Location = new System.Drawing.Point(0, 72);
            this.flp_pram.Margin = new System.Windows.Forms.Padding(20, 50, 0, 0);
            this.flp_pram.Name = "flp_pram";
            this.flp_pram.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.flp_pram.Size = new System.Drawing.Size(330, 375);
            this.flp_pram.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.Location = new System.Drawing.Point(0, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(330, 40);
            this.label8.TabIndex = 2;
            this.label8.Text = "基础信息";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(330, 32);
            this.label7.TabIndex = 1;
            this.label7.Text = "参数";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.panel2.Controls.Add(this.flowLayoutPanel3);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(732, 65);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(301, 519);
            this.panel2.TabIndex = 5;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.comStyle);
            this.flowLayoutPanel3.Controls.Add(this.btn_left_text);
            this.flowLayoutPanel3.Controls.Add(this.btn_center_text);
            this.flowLayoutPanel3.Controls.Add(this.btn_right_text);
            this.flowLayoutPanel3.Controls.Add(this.label5);
            this.flowLayoutPanel3.Controls.Add(this.btn_bold);
            this.flowLayoutPanel3.Controls.Add(this.btn_insert_row);
            this.flowLayoutPanel3.Controls.Add(this.btn_remove_row);
            this.flowLayoutPanel3.Controls.Add(this.btn_insert_line);
            this.flowLayoutPanel3.Controls.Add(this.btn_remove_line);
            this.flowLayoutPanel3.Controls.Add(this.flp_);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 63);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.flowLayoutPanel3.Size = new System.Drawing.Size(301, 456);
            this.flowLayoutPanel3.TabIndex = 1;
            // 
            // comStyle
            // 
            this.comStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comStyle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.comStyle.FormattingEnabled = true;
            this.comStyle.Location = new System.Drawing.Point(13, 13);
            this.comStyle.Name = "comStyle";
            this.comStyle.Size = new System.Drawing.Size(275, 28);
            this.comStyle.TabIndex = 3;
            this.comStyle.SelectedValueChanged += new System.EventHandler(this.comStyle_SelectedValueChanged);
            // 
            // btn_left_text
            // 
            this.btn_left_text.BackgroundImage = global::UI.Properties.Resources.icon_left;
            this.btn_left_text.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_left_text.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_left_text.Location = new System.Drawing.Point(20, 64);
            this.btn_left_text.Margin = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.btn_left_text.Name = "btn_left_text";
            this.btn_left_text.Size = new System.Drawing.Size(30, 37);
            this.btn_left_text.TabIndex = 6;
            this.btn_left_text.Click += new System.EventHandler(this.btn_left_text_Click);
            // 
            // btn_center_text
            // 
            this.btn_center_text.BackgroundImage = global::UI.Properties.Resources.icon_center;
            this.btn_center_text.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_center_text.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_center_text.Location = new System.Drawing.Point(70, 64);
            this.btn_center_text.Margin = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.btn_center_text.Name = "btn_center_text";
            this.btn_center_text.Size = new System.Drawing.Size(30, 37);
            this.btn_center_text.TabIndex = 7;
            this.btn_center_text.Click += new System.EventHandler(this.btn_center_text_Click);
            // 
            // btn_right_text
            // 
            this.btn_right_text.BackgroundImage = global::UI.Properties.Resources.icon_right;
            this.btn_right_text.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_right_text.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_right_text.Location = new System.Drawing.Point(120, 64);
            this.btn_right_text.Margin = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.btn_right_text.Name = "btn_right_text";
            this.btn_right_text.Size = new System.Drawing.Size(30, 37);
            this.btn_right_text.TabIndex = 8;
            this.btn_right_text.Click += new System.EventHandler(this.btn_right_text_Click);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(190, 64);
            this.label5.Margin = new System.Windows.Forms.Padding(30, 20, 10, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 31);
            this.label5.TabIndex = 9;
            this.label5.Text = "加粗";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_bold
            // 
            this.btn_bold.Appearance = System.Windows.Forms.Appearance.Button;
            this.btn_bold.BackColor = System.Drawing.Color.Transparent;
            this.btn_bold.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_bold.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_bold.FlatAppearance.BorderSize = 0;
            this.btn_bold.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btn_bold.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_bold.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_bold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_bold.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_bold.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btn_bold.Image = global::UI.Properties.Resources.btn_check_off;
            this.btn_bold.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_bold.Location = new System.Drawing.Point(246, 64);
            this.btn_bold.Margin = new System.Windows.Forms.Padding(3, 20, 10, 10);
            this.btn_bold.Name = "btn_bold";
            this.btn_bold.Size = new System.Drawing.Size(44, 29);
            this.btn_bold.TabIndex = 19;
            this.btn_bold.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_bold.UseVisualStyleBackColor = false;
            this.btn_bold.CheckedChanged += new System.EventHandler(this.btn_bold_CheckedChanged);
            // 
            // btn_insert_row
            // 
            this.btn_insert_row.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_insert_row.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_insert_row.ForeColor = System.Drawing.Color.White;
            this.btn_insert_row.Image = global::UI.Properties.Resources.icon_down;
            this.btn_insert_row.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_insert_row.Location = new System.Drawing.Point(20, 121);
            this.btn_insert_row.Margin = new System.Windows.Forms.Padding(10);
            this.btn_insert_row.Name = "btn_insert_row";
            this.btn_insert_row.Size = new System.Drawing.Size(126, 31);
            this.btn_insert_row.TabIndex = 20;
            this.btn_insert_row.Text = "   下方插入空行";
            this.btn_insert_row.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_insert_row.Click += new System.EventHandler(this.btn_insert_row_Click);
            // 
            // btn_remove_row
            // 
            this.btn_remove_row.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_remove_row.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_remove_row.ForeColor = System.Drawing.Color.White;
            this.btn_remove_row.Image = global::UI.Properties.Resources.icon_up;
            this.btn_remove_row.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_remove_row.Location = new System.Drawing.Point(166, 121);
            this.btn_remove_row.Margin = new System.Windows.Forms.Padding(10);
            this.btn_remove_row.Name = "btn_remove_row";
            this.btn_remove_row.Size = new System.Drawing.Size(124, 31);
            this.btn_remove_row.TabIndex = 21;
            this.btn_remove_row.Text = "   移除下方空行";
            this.btn_remove_row.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_remove_row.Click += new System.EventHandler(this.btn_remove_row_Click);
            // 
            // btn_insert_line
            // 
            this.btn_insert_line.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_insert_line.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_insert_line.ForeColor = System.Drawing.Color.White;
            this.btn_insert_line.Image = global::UI.Properties.Resources.icon_line;
            this.btn_insert_line.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_insert_line.Location = new System.Drawing.Point(20, 172);
            this.btn_insert_line.Margin = new System.Windows.Forms.Padding(10);
            this.btn_insert_line.Name = "btn_insert_line";
            this.btn_insert_line.Size = new System.Drawing.Size(126, 31);
            this.btn_insert_line.TabIndex = 22;
            this.btn_insert_line.Text = "   下方插入横线";
            this.btn_insert_line.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_insert_line.Click += new System.EventHandler(this.btn_insert_line_Click);
            // 
            // btn_remove_line
            // 
            this.btn_remove_line.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_remove_line.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_remove_line.ForeColor = System.Drawing.Color.White;
            this.btn_remove_line.Image = global::UI.Properties.Resources.icon_removelien;
            this.btn_remove_line.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_remove_line.Location = new System.Drawing.Point(166, 172);
            this.btn_remove_line.Margin = new System.Windows.Forms.Padding(10);
            this.btn_remove_line.Name = "btn_remove_line";
            this.btn_remove_line.Size = new System.Drawing.Size(124, 31);
            this.btn_remove_line.TabIndex = 23;
            this.btn_remove_line.Text = "   移除下面横线";
            this.btn_remove_line.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_remove_line.Click += new System.EventHandler(this.btn_remove_line_Click);
            // 
            // flp_
            // 
            this.flp_.Controls.Add(this.lbl_text_set);
            this.flp_.Controls.Add(this.txt_text_set);
            this.flp_.Controls.Add(this.lbl_gs_set);
            this.flp_.Controls.Add(this.label18);
            this.flp_.Controls.Add(this.cb_name_des);
            this.flp_.Controls.Add(this.label19);
            this.flp_.Controls.Add(this.cb_phone_des);
            this.flp_.Controls.Add(this.label20);
            this.flp_.Controls.Add(this.cb_card_des);
            this.flp_.Location = new System.Drawing.Point(10, 216);
            this.flp_.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.flp_.Name = "flp_";
            this.flp_.Size = new System.Drawing.Size(285, 237);
            this.flp_.TabIndex = 24;
            // 
            // lbl_text_set
            // 
            this.lbl_text_set.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_text_set.ForeColor = System.Drawing.Color.White;
            this.lbl_text_set.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_text_set.Location = new System.Drawing.Point(0, 10);
            this.lbl_text_set.Margin = new System.Windows.Forms.Padding(0, 10, 10, 0);
            this.lbl_text_set.Name = "lbl_text_set";
            this.lbl_text_set.Size = new System.Drawing.Size(130, 31);
            this.lbl_text_set.TabIndex = 25;
            this.lbl_text_set.Text = "文本设置";
            this.lbl_text_set.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_text_set
            // 
            this.txt_text_set._BackColor = System.Drawing.Color.White;
            this.txt_text_set._Border = 1;
            this.txt_text_set._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.txt_text_set._Radius = 1;
            this.txt_text_set.Controls.Add(this.txt_conter);
            this.txt_text_set.Location = new System.Drawing.Point(3, 44);
            this.txt_text_set.Name = "txt_text_set";
            this.txt_text_set.Size = new System.Drawing.Size(272, 40);
            this.txt_text_set.TabIndex = 27;
            // 
            // txt_conter
            // 
            this.txt_conter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_conter.BackColor = System.Drawing.Color.White;
            this.txt_conter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_conter.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_conter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txt_conter.Location = new System.Drawing.Point(9, 9);
            this.txt_conter.Name = "txt_conter";
            this.txt_conter.Size = new System.Drawing.Size(236, 22);
            this.txt_conter.TabIndex = 0;
            this.txt_conter.TextChanged += new System.EventHandler(this.txt_conter_TextChanged);
            this.txt_conter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_conter_KeyPress);
            // 
            // lbl_gs_set
            // 
            this.lbl_gs_set.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_gs_set.ForeColor = System.Drawing.Color.White;
            this.lbl_gs_set.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_gs_set.Location = new System.Drawing.Point(0, 87);
            this.lbl_gs_set.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.lbl_gs_set.Name = "lbl_gs_set";
            this.lbl_gs_set.Size = new System.Drawing.Size(130, 31);
            this.lbl_gs_set.TabIndex = 28;
            this.lbl_gs_set.Text = "格式设置";
            this.lbl_gs_set.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point(0, 118);
            this.label18.Margin = new System.Windows.Forms.Padding(0, 0, 10, 10);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(140, 31);
            this.label18.TabIndex = 29;
            this.label18.Text = "姓名第2个字加密";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_name_des
            // 
            this.cb_name_des.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_name_des.BackColor = System.Drawing.Color.Transparent;
            this.cb_name_des.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_name_des.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_name_des.FlatAppearance.BorderSize = 0;
            this.cb_name_des.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_name_des.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cb_name_des.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cb_name_des.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_name_des.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_name_des.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_name_des.Image = global::UI.Properties.Resources.btn_check_off;
            this.cb_name_des.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_name_des.Location = new System.Drawing.Point(153, 118);
            this.cb_name_des.Margin = new System.Windows.Forms.Padding(3, 0, 10, 10);
            this.cb_name_des.Name = "cb_name_des";
            this.cb_name_des.Size = new System.Drawing.Size(44, 29);
            this.cb_name_des.TabIndex = 30;
            this.cb_name_des.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_name_des.UseVisualStyleBackColor = false;
            this.cb_name_des.CheckedChanged += new System.EventHandler(this.cb_name_des_CheckedChanged);
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label19.ForeColor = System.Drawing.Color.White;
            this.label19.Location = new System.Drawing.Point(0, 159);
            this.label19.Margin = new System.Windows.Forms.Padding(0, 0, 10, 10);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(152, 31);
            this.label19.TabIndex = 31;
            this.label19.Text = "手机号中间4位加密";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_phone_des
            // 
            this.cb_phone_des.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_phone_des.BackColor = System.Drawing.Color.Transparent;
            this.cb_phone_des.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_phone_des.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_phone_des.FlatAppearance.BorderSize = 0;
            this.cb_phone_des.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_phone_des.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cb_phone_des.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cb_phone_des.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_phone_des.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_phone_des.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_phone_des.Image = global::UI.Properties.Resources.btn_check_off;
            this.cb_phone_des.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_phone_des.Location = new System.Drawing.Point(165, 159);
            this.cb_phone_des.Margin = new System.Windows.Forms.Padding(3, 0, 10, 10);
            this.cb_phone_des.Name = "cb_phone_des";
            this.cb_phone_des.Size = new System.Drawing.Size(44, 29);
            this.cb_phone_des.TabIndex = 32;
            this.cb_phone_des.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_phone_des.UseVisualStyleBackColor = false;
            this.cb_phone_des.CheckedChanged += new System.EventHandler(this.cb_phone_des_CheckedChanged);
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Location = new System.Drawing.Point(0, 200);
            this.label20.Margin = new System.Windows.Forms.Padding(0, 0, 10, 10);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(196, 31);
            this.label20.TabIndex = 33;
            this.label20.Text = "卡号显示后4位，其他加密";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_card_des
            // 
            this.cb_card_des.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_card_des.BackColor = System.Drawing.Color.Transparent;
            this.cb_card_des.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_card_des.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_card_des.FlatAppearance.BorderSize = 0;
            this.cb_card_des.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_card_des.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cb_card_des.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cb_card_des.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_card_des.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_card_des.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_card_des.Image = global::UI.Properties.Resources.btn_check_off;
            this.cb_card_des.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_card_des.Location = new System.Drawing.Point(209, 200);
            this.cb_card_des.Margin = new System.Windows.Forms.Padding(3, 0, 10, 10);
            this.cb_card_des.Name = "cb_card_des";
            this.cb_card_des.Size = new System.Drawing.Size(44, 29);
            this.cb_card_des.TabIndex = 34;
            this.cb_card_des.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_card_des.UseVisualStyleBackColor = false;
            this.cb_card_des.CheckedChanged += new System.EventHandler(this.cb_card_des_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(301, 31);
            this.label1.TabIndex = 2;
            this.label1.Text = "样式设置";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(301, 32);
            this.label2.TabIndex = 1;
            this.label2.Text = "设置";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // right
            // 
            this.right.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.right.BackColor = System.Drawing.Color.White;
            this.right.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.right.Controls.Add(this.label3);
            this.right.Controls.Add(this.canvaspanel);
            this.right.Location = new System.Drawing.Point(370, 65);
            this.right.Name = "right";
            this.right.Size = new System.Drawing.Size(337, 533);
            this.right.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(337, 32);
            this.label3.TabIndex = 2;
            this.label3.Text = "预览";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // canvaspanel
            // 
            this.canvaspanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.canvaspanel.AutoScroll = true;
            this.canvaspanel.BackColor = System.Drawing.Color.Transparent;
            this.canvaspanel.Controls.Add(this.canvas);
            this.canvaspanel.Location = new System.Drawing.Point(3, 41);
            this.canvaspanel.Name = "canvaspanel";
            this.canvaspanel.Size = new System.Drawing.Size(331, 489);
            this.canvaspanel.TabIndex = 1;
            // 
            // canvas
            // 
            this.canvas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.canvas.AutoScroll = true;
            this.canvas.BackColor = System.Drawing.Color.White;
            this.canvas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.canvas.Location = new System.Drawing.Point(3, 2);
            this.canvas.Name = "canvas";
            this.canvas.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.canvas.Size = new System.Drawing.Size(232, 484);
            this.canvas.TabIndex = 0;
            // 
            // btninit
            // 
            this.btninit._BackColor = System.Drawing.Color.Transparent;
            this.btninit._Border = 1;
            this.btninit._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btninit._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btninit._Radius = 8;
            this.btninit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btninit.Location = new System.Drawing.Point(152, 8);
            this.btninit.Name = "btninit";
            this.btninit.Size = new System.Drawing.Size(110, 36);
            this.btninit.TabIndex = 0;
            this.btninit.Text = "恢复默认";
            this.btninit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btninit.Click += new System.EventHandler(this.btninit_Click);
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.White;
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 8;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(25, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 36);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.White;
            this.header.Controls.Add(this.btnReturn);
            this.header.Controls.Add(this.btninit);
            this.header.Controls.Add(this.btnSave);
            this.header.Controls.Add(this.lblTitle);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(1266, 50);
            this.header.TabIndex = 0;
            // 
            // btnReturn
            // 
            this.btnReturn._BackColor = System.Drawing.Color.Transparent;
            this.btnReturn._Border = 1;
            this.btnReturn._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnReturn._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnReturn._Radius = 8;
            this.btnReturn.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnReturn.Location = new System.Drawing.Point(279, 8);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(110, 36);
            this.btnReturn.TabIndex = 1;
            this.btnReturn.Text = "返回";
            this.btnReturn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReturn.Click += new System.EventHandler(this.Return_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(1266, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "自定义小票模板";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "图片|*.jpg;*.png";
            this.openFileDialog1.Title = "请选择图片";
            // 
            // FrmSettingTicketDesign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ClientSize = new System.Drawing.Size(1266, 659);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.header);
            this.Name = "FrmSettingTicketDesign";
            this.Text = "小票设计";
            this.Load += new System.EventHandler(this.FrmPrintTemplateTicket_Load);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flp_.ResumeLayout(false);
            this.txt_text_set.ResumeLayout(false);
            this.txt_text_set.PerformLayout();
            this.right.ResumeLayout(false);
            this.canvaspanel.ResumeLayout(false);
            this.header.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel right;
        private System.Windows.Forms.Panel canvaspanel;
        private System.Windows.Forms.FlowLayoutPanel canvas;
        private Utility.XLabel btninit;
        private Utility.XLabel btnSave;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.FlowLayoutPanel flp_pram;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox comStyle;
        private System.Windows.Forms.Panel btn_left_text;
        private System.Windows.Forms.Panel btn_center_text;
        private System.Windows.Forms.Panel btn_right_text;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox btn_bold;
        private System.Windows.Forms.Label btn_insert_row;
        private System.Windows.Forms.Label btn_remove_row;
        private System.Windows.Forms.Label btn_insert_line;
        private System.Windows.Forms.Label btn_remove_line;
        private System.Windows.Forms.FlowLayoutPanel flp_;
        private System.Windows.Forms.Label lbl_text_set;
        private Utility.XPanel txt_text_set;
        private System.Windows.Forms.TextBox txt_conter;
        private System.Windows.Forms.Label lbl_gs_set;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox cb_name_des;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox cb_phone_des;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox cb_card_des;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Utility.XLabel btnReturn;
        private System.Windows.Forms.Panel panel4;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.TextBox txt_template_name;
        private System.Windows.Forms.Label label4;
    }
}
