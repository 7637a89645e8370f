namespace UI
{
    partial class FrmSettingLayoutTableTicket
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.panel5 = new System.Windows.Forms.Panel();
            this.xLabel4 = new Utility.XLabel();
            this.keyboard = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.xLabel3 = new Utility.XLabel();
            this.xLabel2 = new Utility.XLabel();
            this.xLabel9 = new Utility.XLabel();
            this.lbl_font_color = new Utility.XLabel();
            this.xLabel6 = new Utility.XLabel();
            this.lbl_select_color = new Utility.XLabel();
            this.xLabel5 = new Utility.XLabel();
            this.xPanel2 = new Utility.XPanel();
            this.xPanel3 = new Utility.XPanel();
            this.txt_row_val = new System.Windows.Forms.TextBox();
            this.btn_col_up = new System.Windows.Forms.Label();
            this.btn_col_down = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.xLabel8 = new Utility.XLabel();
            this.xPanel7 = new Utility.XPanel();
            this.txt_fongt_size_val = new System.Windows.Forms.TextBox();
            this.btn_margin_up = new System.Windows.Forms.Label();
            this.btn_margin_down = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xPanel1 = new Utility.XPanel();
            this.flpLines = new Utility.DataGridViewPlus();
            this.xLabel1 = new Utility.XLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel5.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel10.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.xPanel7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.xPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flpLines)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // colorDialog1
            // 
            this.colorDialog1.AnyColor = true;
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel5.Controls.Add(this.xLabel4);
            this.panel5.Controls.Add(this.keyboard);
            this.panel5.Controls.Add(this.panel8);
            this.panel5.Controls.Add(this.panel1);
            this.panel5.Controls.Add(this.xLabel1);
            this.panel5.Font = new System.Drawing.Font("宋体", 16F);
            this.panel5.Location = new System.Drawing.Point(0, 50);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1296, 665);
            this.panel5.TabIndex = 2;
            this.panel5.Click += new System.EventHandler(this.panel5_Click);
            // 
            // xLabel4
            // 
            this.xLabel4._BackColor = System.Drawing.Color.Transparent;
            this.xLabel4._Border = 0;
            this.xLabel4._BorderColor = System.Drawing.Color.White;
            this.xLabel4._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel4._Radius = 15;
            this.xLabel4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel4.Location = new System.Drawing.Point(579, 628);
            this.xLabel4.Name = "xLabel4";
            this.xLabel4.Size = new System.Drawing.Size(206, 21);
            this.xLabel4.TabIndex = 57;
            this.xLabel4.Text = "注:宽度总和不可超过:123";
            this.xLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel4.Visible = false;
            // 
            // keyboard
            // 
            this.keyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard_sx;
            this.keyboard.Location = new System.Drawing.Point(1224, 627);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 45;
            // 
            // panel8
            // 
            this.panel8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel8.Controls.Add(this.panel4);
            this.panel8.Controls.Add(this.panel10);
            this.panel8.Location = new System.Drawing.Point(573, 11);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(711, 601);
            this.panel8.TabIndex = 44;
            this.panel8.Click += new System.EventHandler(this.panel8_Click);
            this.panel8.Paint += new System.Windows.Forms.PaintEventHandler(this.panel8_Paint);
            // 
            // panel4
            // 
            this.panel4.AutoSize = true;
            this.panel4.Controls.Add(this.flowLayoutPanel1);
            this.panel4.Controls.Add(this.container);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 125);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(711, 476);
            this.panel4.TabIndex = 46;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(10, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(521, 41);
            this.flowLayoutPanel1.TabIndex = 22;
            // 
            // container
            // 
            this.container.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.container.AutoScroll = true;
            this.container.Location = new System.Drawing.Point(10, 46);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(521, 426);
            this.container.TabIndex = 21;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.xLabel3);
            this.panel10.Controls.Add(this.xLabel2);
            this.panel10.Controls.Add(this.xLabel9);
            this.panel10.Controls.Add(this.lbl_font_color);
            this.panel10.Controls.Add(this.xLabel6);
            this.panel10.Controls.Add(this.lbl_select_color);
            this.panel10.Controls.Add(this.xLabel5);
            this.panel10.Controls.Add(this.xPanel2);
            this.panel10.Controls.Add(this.xPanel3);
            this.panel10.Controls.Add(this.xLabel8);
            this.panel10.Controls.Add(this.xPanel7);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(711, 125);
            this.panel10.TabIndex = 49;
            this.panel10.Click += new System.EventHandler(this.panel10_Click);
            // 
            // xLabel3
            // 
            this.xLabel3._BackColor = System.Drawing.Color.Transparent;
            this.xLabel3._Border = 0;
            this.xLabel3._BorderColor = System.Drawing.Color.White;
            this.xLabel3._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel3._Radius = 15;
            this.xLabel3.AutoSize = true;
            this.xLabel3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel3.Location = new System.Drawing.Point(143, 73);
            this.xLabel3.Name = "xLabel3";
            this.xLabel3.Size = new System.Drawing.Size(42, 21);
            this.xLabel3.TabIndex = 56;
            this.xLabel3.Text = "字号";
            this.xLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xLabel2
            // 
            this.xLabel2._BackColor = System.Drawing.Color.Transparent;
            this.xLabel2._Border = 0;
            this.xLabel2._BorderColor = System.Drawing.Color.White;
            this.xLabel2._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel2._Radius = 15;
            this.xLabel2.AutoSize = true;
            this.xLabel2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel2.Location = new System.Drawing.Point(143, 17);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Size = new System.Drawing.Size(42, 21);
            this.xLabel2.TabIndex = 55;
            this.xLabel2.Text = "行高";
            this.xLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xLabel9
            // 
            this.xLabel9._BackColor = System.Drawing.Color.Transparent;
            this.xLabel9._Border = 0;
            this.xLabel9._BorderColor = System.Drawing.Color.White;
            this.xLabel9._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel9._Radius = 15;
            this.xLabel9.AutoSize = true;
            this.xLabel9.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel9.Location = new System.Drawing.Point(408, 74);
            this.xLabel9.Name = "xLabel9";
            this.xLabel9.Size = new System.Drawing.Size(74, 21);
            this.xLabel9.TabIndex = 53;
            this.xLabel9.Text = "字体色号";
            this.xLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_font_color
            // 
            this.lbl_font_color._BackColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lbl_font_color._Border = 0;
            this.lbl_font_color._BorderColor = System.Drawing.Color.White;
            this.lbl_font_color._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lbl_font_color._Radius = 15;
            this.lbl_font_color.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_font_color.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_font_color.Location = new System.Drawing.Point(501, 69);
            this.lbl_font_color.Name = "lbl_font_color";
            this.lbl_font_color.Size = new System.Drawing.Size(30, 30);
            this.lbl_font_color.TabIndex = 54;
            this.lbl_font_color.Text = "   ";
            this.lbl_font_color.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_font_color.Click += new System.EventHandler(this.lbl_font_color_Click);
            // 
            // xLabel6
            // 
            this.xLabel6._BackColor = System.Drawing.Color.Transparent;
            this.xLabel6._Border = 0;
            this.xLabel6._BorderColor = System.Drawing.Color.White;
            this.xLabel6._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel6._Radius = 15;
            this.xLabel6.AutoSize = true;
            this.xLabel6.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel6.Location = new System.Drawing.Point(397, 17);
            this.xLabel6.Name = "xLabel6";
            this.xLabel6.Size = new System.Drawing.Size(90, 21);
            this.xLabel6.TabIndex = 51;
            this.xLabel6.Text = "选中行颜色";
            this.xLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_select_color
            // 
            this.lbl_select_color._BackColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lbl_select_color._Border = 0;
            this.lbl_select_color._BorderColor = System.Drawing.Color.White;
            this.lbl_select_color._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lbl_select_color._Radius = 15;
            this.lbl_select_color.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_select_color.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_select_color.Location = new System.Drawing.Point(501, 12);
            this.lbl_select_color.Name = "lbl_select_color";
            this.lbl_select_color.Size = new System.Drawing.Size(30, 30);
            this.lbl_select_color.TabIndex = 52;
            this.lbl_select_color.Text = "   ";
            this.lbl_select_color.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_select_color.Click += new System.EventHandler(this.lbl_select_color_Click);
            // 
            // xLabel5
            // 
            this.xLabel5._BackColor = System.Drawing.Color.Transparent;
            this.xLabel5._Border = 0;
            this.xLabel5._BorderColor = System.Drawing.Color.White;
            this.xLabel5._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel5._Radius = 15;
            this.xLabel5.AutoSize = true;
            this.xLabel5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel5.Location = new System.Drawing.Point(9, 17);
            this.xLabel5.Name = "xLabel5";
            this.xLabel5.Size = new System.Drawing.Size(106, 21);
            this.xLabel5.TabIndex = 46;
            this.xLabel5.Text = "列表格式设置";
            this.xLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel2._Border = 0;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.xPanel2._Radius = 15;
            this.xPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel2.BackColor = System.Drawing.Color.Transparent;
            this.xPanel2.Location = new System.Drawing.Point(3, 112);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(711, 1);
            this.xPanel2.TabIndex = 44;
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel3._Radius = 5;
            this.xPanel3.Controls.Add(this.txt_row_val);
            this.xPanel3.Controls.Add(this.btn_col_up);
            this.xPanel3.Controls.Add(this.btn_col_down);
            this.xPanel3.Controls.Add(this.label5);
            this.xPanel3.Controls.Add(this.label6);
            this.xPanel3.Location = new System.Drawing.Point(195, 9);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(152, 40);
            this.xPanel3.TabIndex = 45;
            // 
            // txt_row_val
            // 
            this.txt_row_val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_row_val.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_row_val.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_row_val.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_row_val.Location = new System.Drawing.Point(50, 9);
            this.txt_row_val.Name = "txt_row_val";
            this.txt_row_val.Size = new System.Drawing.Size(54, 22);
            this.txt_row_val.TabIndex = 13;
            this.txt_row_val.Text = "46";
            this.txt_row_val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_row_val.Leave += new System.EventHandler(this.txt_col_val_Leave);
            // 
            // btn_col_up
            // 
            this.btn_col_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_col_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_col_up.Image = global::UI.Properties.Resources.btn_add;
            this.btn_col_up.Location = new System.Drawing.Point(111, 1);
            this.btn_col_up.Name = "btn_col_up";
            this.btn_col_up.Size = new System.Drawing.Size(40, 38);
            this.btn_col_up.TabIndex = 12;
            this.btn_col_up.Click += new System.EventHandler(this.btn_row_Click);
            // 
            // btn_col_down
            // 
            this.btn_col_down.BackColor = System.Drawing.Color.Transparent;
            this.btn_col_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_col_down.Image = global::UI.Properties.Resources.btn_sub;
            this.btn_col_down.Location = new System.Drawing.Point(2, 1);
            this.btn_col_down.Name = "btn_col_down";
            this.btn_col_down.Size = new System.Drawing.Size(40, 38);
            this.btn_col_down.TabIndex = 12;
            this.btn_col_down.Click += new System.EventHandler(this.btn_row_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label5.Location = new System.Drawing.Point(110, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(1, 40);
            this.label5.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label6.Location = new System.Drawing.Point(42, 1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(1, 40);
            this.label6.TabIndex = 10;
            // 
            // xLabel8
            // 
            this.xLabel8._BackColor = System.Drawing.Color.Transparent;
            this.xLabel8._Border = 0;
            this.xLabel8._BorderColor = System.Drawing.Color.White;
            this.xLabel8._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel8._Radius = 15;
            this.xLabel8.AutoSize = true;
            this.xLabel8.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel8.Location = new System.Drawing.Point(9, 74);
            this.xLabel8.Name = "xLabel8";
            this.xLabel8.Size = new System.Drawing.Size(74, 21);
            this.xLabel8.TabIndex = 50;
            this.xLabel8.Text = "字体设置";
            this.xLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel7
            // 
            this.xPanel7._BackColor = System.Drawing.Color.White;
            this.xPanel7._Border = 1;
            this.xPanel7._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel7._Radius = 5;
            this.xPanel7.Controls.Add(this.txt_fongt_size_val);
            this.xPanel7.Controls.Add(this.btn_margin_up);
            this.xPanel7.Controls.Add(this.btn_margin_down);
            this.xPanel7.Controls.Add(this.label19);
            this.xPanel7.Controls.Add(this.label20);
            this.xPanel7.Location = new System.Drawing.Point(195, 64);
            this.xPanel7.Name = "xPanel7";
            this.xPanel7.Size = new System.Drawing.Size(152, 40);
            this.xPanel7.TabIndex = 49;
            // 
            // txt_fongt_size_val
            // 
            this.txt_fongt_size_val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_fongt_size_val.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_fongt_size_val.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_fongt_size_val.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_fongt_size_val.Location = new System.Drawing.Point(50, 9);
            this.txt_fongt_size_val.Name = "txt_fongt_size_val";
            this.txt_fongt_size_val.Size = new System.Drawing.Size(54, 22);
            this.txt_fongt_size_val.TabIndex = 13;
            this.txt_fongt_size_val.Text = "16";
            this.txt_fongt_size_val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_fongt_size_val.Leave += new System.EventHandler(this.txt_margin_val_Leave);
            // 
            // btn_margin_up
            // 
            this.btn_margin_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_margin_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_margin_up.Image = global::UI.Properties.Resources.btn_add;
            this.btn_margin_up.Location = new System.Drawing.Point(111, 1);
            this.btn_margin_up.Name = "btn_margin_up";
            this.btn_margin_up.Size = new System.Drawing.Size(40, 38);
            this.btn_margin_up.TabIndex = 12;
            this.btn_margin_up.Click += new System.EventHandler(this.btn_fongt_size_Click);
            // 
            // btn_margin_down
            // 
            this.btn_margin_down.BackColor = System.Drawing.Color.Transparent;
            this.btn_margin_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_margin_down.Image = global::UI.Properties.Resources.btn_sub;
            this.btn_margin_down.Location = new System.Drawing.Point(2, 1);
            this.btn_margin_down.Name = "btn_margin_down";
            this.btn_margin_down.Size = new System.Drawing.Size(40, 38);
            this.btn_margin_down.TabIndex = 12;
            this.btn_margin_down.Click += new System.EventHandler(this.btn_fongt_size_Click);
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label19.Location = new System.Drawing.Point(110, 1);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(1, 40);
            this.label19.TabIndex = 11;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label20.Location = new System.Drawing.Point(42, 1);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(1, 40);
            this.label20.TabIndex = 10;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.xPanel1);
            this.panel1.Location = new System.Drawing.Point(13, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(554, 601);
            this.panel1.TabIndex = 1;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.Black;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.Black;
            this.xPanel1._Radius = 15;
            this.xPanel1.Controls.Add(this.flpLines);
            this.xPanel1.Location = new System.Drawing.Point(5, 93);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(541, 400);
            this.xPanel1.TabIndex = 0;
            // 
            // flpLines
            // 
            this.flpLines.AllowUserToAddRows = false;
            this.flpLines.AllowUserToOrderColumns = true;
            this.flpLines.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.flpLines.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.flpLines.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.flpLines.BackgroundColor = System.Drawing.Color.White;
            this.flpLines.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.flpLines.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 16F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.flpLines.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.flpLines.ColumnHeadersHeight = 46;
            this.flpLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 16F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(196, 245, 231);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(54, 54, 54);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.flpLines.DefaultCellStyle = dataGridViewCellStyle3;
            this.flpLines.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.flpLines.EnableHeadersVisualStyles = false;
            this.flpLines.GridColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.flpLines.Location = new System.Drawing.Point(1, 1);
            this.flpLines.MultiSelect = false;
            this.flpLines.Name = "flpLines";
            this.flpLines.ReadOnly = true;
            this.flpLines.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 16F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.flpLines.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.flpLines.RowHeadersVisible = false;
            this.flpLines.RowHeadersWidth = 46;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.flpLines.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.flpLines.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.flpLines.RowTemplate.Height = 46;
            this.flpLines.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flpLines.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.flpLines.Size = new System.Drawing.Size(539, 398);
            this.flpLines.TabIndex = 6;
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.xLabel1._Border = 0;
            this.xLabel1._BorderColor = System.Drawing.Color.White;
            this.xLabel1._ForeColor = System.Drawing.Color.White;
            this.xLabel1._Radius = 15;
            this.xLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.Location = new System.Drawing.Point(22, 617);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(120, 42);
            this.xLabel1.TabIndex = 0;
            this.xLabel1.Text = "保存";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new System.EventHandler(this.xLabel1_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel3.Controls.Add(this.btnExit);
            this.panel3.Controls.Add(this.lblTitle);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1296, 50);
            this.panel3.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Image = global::UI.Properties.Resources.set_back;
            this.btnExit.Location = new System.Drawing.Point(30, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(65, 34);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = " 返回";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(1296, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "小票区设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmSettingLayoutTableTicket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ClientSize = new System.Drawing.Size(1296, 718);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Name = "FrmSettingLayoutTableTicket";
            this.Text = "FrmSettingLayoutTableTicket";
            this.Load += new System.EventHandler(this.FrmUISetting_Load);
            this.panel5.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.xPanel3.ResumeLayout(false);
            this.xPanel3.PerformLayout();
            this.xPanel7.ResumeLayout(false);
            this.xPanel7.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flpLines)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label lblTitle;
        private Utility.XLabel xLabel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel1;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Panel panel8;
        private Utility.XPanel xPanel3;
        private System.Windows.Forms.TextBox txt_row_val;
        private System.Windows.Forms.Label btn_col_up;
        private System.Windows.Forms.Label btn_col_down;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Utility.XLabel xLabel5;
        private Utility.XLabel xLabel8;
        private Utility.XPanel xPanel7;
        private System.Windows.Forms.TextBox txt_fongt_size_val;
        private System.Windows.Forms.Label btn_margin_up;
        private System.Windows.Forms.Label btn_margin_down;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel10;
        private Utility.XLabel xLabel9;
        private Utility.XLabel lbl_font_color;
        private Utility.XLabel xLabel6;
        private Utility.XLabel lbl_select_color;
        private Utility.XLabel xLabel3;
        private Utility.XLabel xLabel2;
        public Utility.DataGridViewPlus flpLines;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel container;
        private System.Windows.Forms.Label keyboard;
        private Utility.XLabel xLabel4;
    }
}
