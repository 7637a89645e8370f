namespace UI
{
    partial class FrmSettingLayoutGoods
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.cb_show_flag_czfs = new System.Windows.Forms.CheckBox();
            this.cb_show_gg = new System.Windows.Forms.CheckBox();
            this.xLabel16 = new Utility.XLabel();
            this.cb_show_bm = new System.Windows.Forms.CheckBox();
            this.cb_show_goods_pic = new System.Windows.Forms.CheckBox();
            this.cb_show_barcode = new System.Windows.Forms.CheckBox();
            this.cb_show_unit = new System.Windows.Forms.CheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.xLabel3 = new Utility.XLabel();
            this.panel_goods_item = new System.Windows.Forms.Panel();
            this.flag_czfs = new Utility.XLabel();
            this.gg = new Utility.XLabel();
            this.dj = new Utility.XLabel();
            this.unit = new Utility.XLabel();
            this.goods_pic = new Utility.XLabel();
            this.bm = new Utility.XLabel();
            this.barcode = new Utility.XLabel();
            this.goods_name = new Utility.XLabel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.xLabel5 = new Utility.XLabel();
            this.xPanel2 = new Utility.XPanel();
            this.xPanel3 = new Utility.XPanel();
            this.txt_col_val = new System.Windows.Forms.TextBox();
            this.btn_col_up = new System.Windows.Forms.Label();
            this.btn_col_down = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.xPanel8 = new Utility.XPanel();
            this.txt_row_val = new System.Windows.Forms.TextBox();
            this.btn_row_up = new System.Windows.Forms.Label();
            this.btn_row_down = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.xLabel8 = new Utility.XLabel();
            this.xLabel9 = new Utility.XLabel();
            this.xPanel7 = new Utility.XPanel();
            this.txt_margin_val = new System.Windows.Forms.TextBox();
            this.btn_margin_up = new System.Windows.Forms.Label();
            this.btn_margin_down = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btn_left_text = new System.Windows.Forms.Panel();
            this.btn_right_text = new System.Windows.Forms.Panel();
            this.btn_center_text = new System.Windows.Forms.Panel();
            this.xLabel2 = new Utility.XLabel();
            this.xLabel17 = new Utility.XLabel();
            this.xPanel9 = new Utility.XPanel();
            this.txt_width_Val = new System.Windows.Forms.TextBox();
            this.btn_width_up = new System.Windows.Forms.Label();
            this.btn_width_down = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.xLabel18 = new Utility.XLabel();
            this.xPanel11 = new Utility.XPanel();
            this.txt_Y_Val = new System.Windows.Forms.TextBox();
            this.btn_Y_up = new System.Windows.Forms.Label();
            this.btn_Y_down = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.xLabel20 = new Utility.XLabel();
            this.xPanel10 = new Utility.XPanel();
            this.txt_height_Val = new System.Windows.Forms.TextBox();
            this.btn_height_up = new System.Windows.Forms.Label();
            this.btn_height_down = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.xLabel19 = new Utility.XLabel();
            this.xPanel13 = new Utility.XPanel();
            this.txt_fontsize_Val = new System.Windows.Forms.TextBox();
            this.btn_fontsize_up = new System.Windows.Forms.Label();
            this.btn_fontsize_down = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.xLabel4 = new Utility.XLabel();
            this.xLabel22 = new Utility.XLabel();
            this.xLabel21 = new Utility.XLabel();
            this.xPanel12 = new Utility.XPanel();
            this.cb_ticket_font = new System.Windows.Forms.ComboBox();
            this.xLabel24 = new Utility.XLabel();
            this.xPanel5 = new Utility.XPanel();
            this.xLabel15 = new Utility.XLabel();
            this.xPanel14 = new Utility.XPanel();
            this.cb_goods_item = new System.Windows.Forms.ComboBox();
            this.btn_fontcolor = new Utility.XLabel();
            this.xPanel4 = new Utility.XPanel();
            this.txt_X_Val = new System.Windows.Forms.TextBox();
            this.btn_X_up = new System.Windows.Forms.Label();
            this.btn_X_down = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xPanel1 = new Utility.XPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.xLabel1 = new Utility.XLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.kc = new Utility.XLabel();
            this.cb_show_kc = new System.Windows.Forms.CheckBox();
            this.panel5.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel_goods_item.SuspendLayout();
            this.panel10.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.xPanel8.SuspendLayout();
            this.xPanel7.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.xPanel9.SuspendLayout();
            this.xPanel11.SuspendLayout();
            this.xPanel10.SuspendLayout();
            this.xPanel13.SuspendLayout();
            this.xPanel12.SuspendLayout();
            this.xPanel14.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.xPanel1.SuspendLayout();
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
            // panel8
            // 
            this.panel8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel8.Controls.Add(this.panel4);
            this.panel8.Controls.Add(this.panel10);
            this.panel8.Controls.Add(this.panel2);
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
            this.panel4.Controls.Add(this.panel9);
            this.panel4.Controls.Add(this.panel7);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 139);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(711, 203);
            this.panel4.TabIndex = 46;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.cb_show_kc);
            this.panel9.Controls.Add(this.cb_show_flag_czfs);
            this.panel9.Controls.Add(this.cb_show_gg);
            this.panel9.Controls.Add(this.xLabel16);
            this.panel9.Controls.Add(this.cb_show_bm);
            this.panel9.Controls.Add(this.cb_show_goods_pic);
            this.panel9.Controls.Add(this.cb_show_barcode);
            this.panel9.Controls.Add(this.cb_show_unit);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(391, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(320, 203);
            this.panel9.TabIndex = 48;
            this.panel9.Click += new System.EventHandler(this.panel9_Click);
            // 
            // cb_show_flag_czfs
            // 
            this.cb_show_flag_czfs.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_show_flag_czfs.BackColor = System.Drawing.Color.Transparent;
            this.cb_show_flag_czfs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_show_flag_czfs.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cb_show_flag_czfs.Checked = true;
            this.cb_show_flag_czfs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_show_flag_czfs.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_show_flag_czfs.FlatAppearance.BorderSize = 0;
            this.cb_show_flag_czfs.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_show_flag_czfs.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cb_show_flag_czfs.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cb_show_flag_czfs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_show_flag_czfs.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_show_flag_czfs.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_show_flag_czfs.Image = global::UI.Properties.Resources.check_on;
            this.cb_show_flag_czfs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_show_flag_czfs.Location = new System.Drawing.Point(156, 119);
            this.cb_show_flag_czfs.Name = "cb_show_flag_czfs";
            this.cb_show_flag_czfs.Size = new System.Drawing.Size(159, 48);
            this.cb_show_flag_czfs.TabIndex = 25;
            this.cb_show_flag_czfs.Text = "显示计量方式\r\n只显示称重跟计件";
            this.cb_show_flag_czfs.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cb_show_flag_czfs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_show_flag_czfs.UseVisualStyleBackColor = true;
            // 
            // cb_show_gg
            // 
            this.cb_show_gg.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_show_gg.BackColor = System.Drawing.Color.Transparent;
            this.cb_show_gg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_show_gg.Checked = true;
            this.cb_show_gg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_show_gg.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_show_gg.FlatAppearance.BorderSize = 0;
            this.cb_show_gg.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_show_gg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cb_show_gg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cb_show_gg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_show_gg.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_show_gg.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_show_gg.Image = global::UI.Properties.Resources.check_on;
            this.cb_show_gg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_show_gg.Location = new System.Drawing.Point(16, 128);
            this.cb_show_gg.Name = "cb_show_gg";
            this.cb_show_gg.Size = new System.Drawing.Size(130, 30);
            this.cb_show_gg.TabIndex = 24;
            this.cb_show_gg.Text = "显示规格";
            this.cb_show_gg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_show_gg.UseVisualStyleBackColor = true;
            // 
            // xLabel16
            // 
            this.xLabel16._BackColor = System.Drawing.Color.Transparent;
            this.xLabel16._Border = 0;
            this.xLabel16._BorderColor = System.Drawing.Color.White;
            this.xLabel16._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel16._Radius = 15;
            this.xLabel16.AutoSize = true;
            this.xLabel16.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel16.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel16.Location = new System.Drawing.Point(12, 21);
            this.xLabel16.Name = "xLabel16";
            this.xLabel16.Size = new System.Drawing.Size(90, 21);
            this.xLabel16.TabIndex = 18;
            this.xLabel16.Text = "显示项设置";
            this.xLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_show_bm
            // 
            this.cb_show_bm.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_show_bm.BackColor = System.Drawing.Color.Transparent;
            this.cb_show_bm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_show_bm.Checked = true;
            this.cb_show_bm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_show_bm.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_show_bm.FlatAppearance.BorderSize = 0;
            this.cb_show_bm.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_show_bm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cb_show_bm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cb_show_bm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_show_bm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_show_bm.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_show_bm.Image = global::UI.Properties.Resources.check_on;
            this.cb_show_bm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_show_bm.Location = new System.Drawing.Point(157, 48);
            this.cb_show_bm.Name = "cb_show_bm";
            this.cb_show_bm.Size = new System.Drawing.Size(130, 30);
            this.cb_show_bm.TabIndex = 19;
            this.cb_show_bm.Text = "显示编码";
            this.cb_show_bm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_show_bm.UseVisualStyleBackColor = true;
            // 
            // cb_show_goods_pic
            // 
            this.cb_show_goods_pic.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_show_goods_pic.BackColor = System.Drawing.Color.Transparent;
            this.cb_show_goods_pic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_show_goods_pic.Checked = true;
            this.cb_show_goods_pic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_show_goods_pic.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_show_goods_pic.FlatAppearance.BorderSize = 0;
            this.cb_show_goods_pic.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_show_goods_pic.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cb_show_goods_pic.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cb_show_goods_pic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_show_goods_pic.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_show_goods_pic.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_show_goods_pic.Image = global::UI.Properties.Resources.check_on;
            this.cb_show_goods_pic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_show_goods_pic.Location = new System.Drawing.Point(16, 48);
            this.cb_show_goods_pic.Name = "cb_show_goods_pic";
            this.cb_show_goods_pic.Size = new System.Drawing.Size(133, 30);
            this.cb_show_goods_pic.TabIndex = 20;
            this.cb_show_goods_pic.Text = "显示商品图片";
            this.cb_show_goods_pic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_show_goods_pic.UseVisualStyleBackColor = true;
            // 
            // cb_show_barcode
            // 
            this.cb_show_barcode.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_show_barcode.BackColor = System.Drawing.Color.Transparent;
            this.cb_show_barcode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_show_barcode.Checked = true;
            this.cb_show_barcode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_show_barcode.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_show_barcode.FlatAppearance.BorderSize = 0;
            this.cb_show_barcode.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_show_barcode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cb_show_barcode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cb_show_barcode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_show_barcode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_show_barcode.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_show_barcode.Image = global::UI.Properties.Resources.check_on;
            this.cb_show_barcode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_show_barcode.Location = new System.Drawing.Point(16, 83);
            this.cb_show_barcode.Name = "cb_show_barcode";
            this.cb_show_barcode.Size = new System.Drawing.Size(130, 30);
            this.cb_show_barcode.TabIndex = 23;
            this.cb_show_barcode.Text = "显示条码";
            this.cb_show_barcode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_show_barcode.UseVisualStyleBackColor = true;
            // 
            // cb_show_unit
            // 
            this.cb_show_unit.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_show_unit.BackColor = System.Drawing.Color.Transparent;
            this.cb_show_unit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_show_unit.Checked = true;
            this.cb_show_unit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_show_unit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_show_unit.FlatAppearance.BorderSize = 0;
            this.cb_show_unit.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_show_unit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cb_show_unit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cb_show_unit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_show_unit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_show_unit.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_show_unit.Image = global::UI.Properties.Resources.check_on;
            this.cb_show_unit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_show_unit.Location = new System.Drawing.Point(156, 84);
            this.cb_show_unit.Name = "cb_show_unit";
            this.cb_show_unit.Size = new System.Drawing.Size(130, 30);
            this.cb_show_unit.TabIndex = 22;
            this.cb_show_unit.Text = "显示单位";
            this.cb_show_unit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_show_unit.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.AutoSize = true;
            this.panel7.Controls.Add(this.xLabel3);
            this.panel7.Controls.Add(this.panel_goods_item);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(391, 203);
            this.panel7.TabIndex = 47;
            this.panel7.Click += new System.EventHandler(this.panel7_Click);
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
            this.xLabel3.Location = new System.Drawing.Point(7, 9);
            this.xLabel3.Name = "xLabel3";
            this.xLabel3.Size = new System.Drawing.Size(106, 21);
            this.xLabel3.TabIndex = 14;
            this.xLabel3.Text = "商品明细设置";
            this.xLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_goods_item
            // 
            this.panel_goods_item.BackColor = System.Drawing.Color.White;
            this.panel_goods_item.Controls.Add(this.kc);
            this.panel_goods_item.Controls.Add(this.flag_czfs);
            this.panel_goods_item.Controls.Add(this.gg);
            this.panel_goods_item.Controls.Add(this.dj);
            this.panel_goods_item.Controls.Add(this.unit);
            this.panel_goods_item.Controls.Add(this.goods_pic);
            this.panel_goods_item.Controls.Add(this.bm);
            this.panel_goods_item.Controls.Add(this.barcode);
            this.panel_goods_item.Controls.Add(this.goods_name);
            this.panel_goods_item.Location = new System.Drawing.Point(123, 5);
            this.panel_goods_item.Name = "panel_goods_item";
            this.panel_goods_item.Size = new System.Drawing.Size(265, 185);
            this.panel_goods_item.TabIndex = 15;
            // 
            // flag_czfs
            // 
            this.flag_czfs._BackColor = System.Drawing.Color.FromArgb(255, 85, 85);
            this.flag_czfs._Border = 0;
            this.flag_czfs._BorderColor = System.Drawing.Color.FromArgb(255, 85, 85);
            this.flag_czfs._ForeColor = System.Drawing.Color.White;
            this.flag_czfs._Radius = 15;
            this.flag_czfs.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.flag_czfs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.flag_czfs.Location = new System.Drawing.Point(6, 62);
            this.flag_czfs.Name = "flag_czfs";
            this.flag_czfs.Size = new System.Drawing.Size(41, 27);
            this.flag_czfs.TabIndex = 28;
            this.flag_czfs.Text = "类型";
            // 
            // gg
            // 
            this.gg._BackColor = System.Drawing.Color.Transparent;
            this.gg._Border = 0;
            this.gg._BorderColor = System.Drawing.Color.White;
            this.gg._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.gg._Radius = 1;
            this.gg.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.gg.Location = new System.Drawing.Point(3, 35);
            this.gg.Name = "gg";
            this.gg.Size = new System.Drawing.Size(41, 27);
            this.gg.TabIndex = 27;
            this.gg.Text = "规格";
            this.gg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dj
            // 
            this.dj._BackColor = System.Drawing.Color.Transparent;
            this.dj._Border = 0;
            this.dj._BorderColor = System.Drawing.Color.White;
            this.dj._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.dj._Radius = 1;
            this.dj.BackColor = System.Drawing.Color.Transparent;
            this.dj.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dj.Location = new System.Drawing.Point(67, 149);
            this.dj.Name = "dj";
            this.dj.Size = new System.Drawing.Size(85, 32);
            this.dj.TabIndex = 18;
            this.dj.Text = "￥ 100.00";
            this.dj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // unit
            // 
            this.unit._BackColor = System.Drawing.Color.Transparent;
            this.unit._Border = 0;
            this.unit._BorderColor = System.Drawing.Color.White;
            this.unit._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.unit._Radius = 1;
            this.unit.BackColor = System.Drawing.Color.Transparent;
            this.unit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.unit.Location = new System.Drawing.Point(199, 149);
            this.unit.Name = "unit";
            this.unit.Size = new System.Drawing.Size(55, 32);
            this.unit.TabIndex = 26;
            this.unit.Text = "/单位";
            this.unit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.unit.Visible = false;
            // 
            // goods_pic
            // 
            this.goods_pic._BackColor = System.Drawing.Color.Transparent;
            this.goods_pic._Border = 0;
            this.goods_pic._BorderColor = System.Drawing.Color.White;
            this.goods_pic._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.goods_pic._Radius = 1;
            this.goods_pic.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.goods_pic.Location = new System.Drawing.Point(57, 23);
            this.goods_pic.Name = "goods_pic";
            this.goods_pic.Size = new System.Drawing.Size(152, 98);
            this.goods_pic.TabIndex = 25;
            this.goods_pic.Text = "商品图片";
            this.goods_pic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bm
            // 
            this.bm._BackColor = System.Drawing.Color.Transparent;
            this.bm._Border = 0;
            this.bm._BorderColor = System.Drawing.Color.White;
            this.bm._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.bm._Radius = 1;
            this.bm.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bm.Location = new System.Drawing.Point(3, 4);
            this.bm.Name = "bm";
            this.bm.Size = new System.Drawing.Size(41, 27);
            this.bm.TabIndex = 24;
            this.bm.Text = "编码";
            this.bm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // barcode
            // 
            this.barcode._BackColor = System.Drawing.Color.Transparent;
            this.barcode._Border = 0;
            this.barcode._BorderColor = System.Drawing.Color.White;
            this.barcode._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.barcode._Radius = 1;
            this.barcode.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.barcode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.barcode.Location = new System.Drawing.Point(3, 2);
            this.barcode.Name = "barcode";
            this.barcode.Size = new System.Drawing.Size(48, 21);
            this.barcode.TabIndex = 23;
            this.barcode.Text = "条码";
            this.barcode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // goods_name
            // 
            this.goods_name._BackColor = System.Drawing.Color.Transparent;
            this.goods_name._Border = 0;
            this.goods_name._BorderColor = System.Drawing.Color.White;
            this.goods_name._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.goods_name._Radius = 1;
            this.goods_name.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.goods_name.Location = new System.Drawing.Point(34, 122);
            this.goods_name.Name = "goods_name";
            this.goods_name.Size = new System.Drawing.Size(188, 27);
            this.goods_name.TabIndex = 16;
            this.goods_name.Text = "商品名称";
            this.goods_name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.xLabel5);
            this.panel10.Controls.Add(this.xPanel2);
            this.panel10.Controls.Add(this.xPanel3);
            this.panel10.Controls.Add(this.xPanel8);
            this.panel10.Controls.Add(this.xLabel8);
            this.panel10.Controls.Add(this.xLabel9);
            this.panel10.Controls.Add(this.xPanel7);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(711, 139);
            this.panel10.TabIndex = 49;
            this.panel10.Click += new System.EventHandler(this.panel10_Click);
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
            this.xLabel5.Location = new System.Drawing.Point(30, 38);
            this.xLabel5.Name = "xLabel5";
            this.xLabel5.Size = new System.Drawing.Size(90, 21);
            this.xLabel5.TabIndex = 46;
            this.xLabel5.Text = "每行商品数";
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
            this.xPanel2.Location = new System.Drawing.Point(3, 132);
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
            this.xPanel3.Controls.Add(this.txt_col_val);
            this.xPanel3.Controls.Add(this.btn_col_up);
            this.xPanel3.Controls.Add(this.btn_col_down);
            this.xPanel3.Controls.Add(this.label5);
            this.xPanel3.Controls.Add(this.label6);
            this.xPanel3.Location = new System.Drawing.Point(126, 30);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(152, 40);
            this.xPanel3.TabIndex = 45;
            // 
            // txt_col_val
            // 
            this.txt_col_val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_col_val.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_col_val.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_col_val.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_col_val.Location = new System.Drawing.Point(50, 9);
            this.txt_col_val.Name = "txt_col_val";
            this.txt_col_val.Size = new System.Drawing.Size(54, 22);
            this.txt_col_val.TabIndex = 13;
            this.txt_col_val.Text = "4";
            this.txt_col_val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_col_val.Leave += new System.EventHandler(this.txt_col_val_Leave);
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
            this.btn_col_up.Click += new System.EventHandler(this.btn_col_Click);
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
            this.btn_col_down.Click += new System.EventHandler(this.btn_col_Click);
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
            // xPanel8
            // 
            this.xPanel8._BackColor = System.Drawing.Color.White;
            this.xPanel8._Border = 1;
            this.xPanel8._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel8._Radius = 5;
            this.xPanel8.Controls.Add(this.txt_row_val);
            this.xPanel8.Controls.Add(this.btn_row_up);
            this.xPanel8.Controls.Add(this.btn_row_down);
            this.xPanel8.Controls.Add(this.label25);
            this.xPanel8.Controls.Add(this.label26);
            this.xPanel8.Location = new System.Drawing.Point(396, 29);
            this.xPanel8.Name = "xPanel8";
            this.xPanel8.Size = new System.Drawing.Size(152, 40);
            this.xPanel8.TabIndex = 47;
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
            this.txt_row_val.Text = "3";
            this.txt_row_val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_row_val.Leave += new System.EventHandler(this.txt_row_val_Leave);
            // 
            // btn_row_up
            // 
            this.btn_row_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_row_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_row_up.Image = global::UI.Properties.Resources.btn_add;
            this.btn_row_up.Location = new System.Drawing.Point(111, 1);
            this.btn_row_up.Name = "btn_row_up";
            this.btn_row_up.Size = new System.Drawing.Size(40, 38);
            this.btn_row_up.TabIndex = 12;
            this.btn_row_up.Click += new System.EventHandler(this.btn_row_Click);
            // 
            // btn_row_down
            // 
            this.btn_row_down.BackColor = System.Drawing.Color.Transparent;
            this.btn_row_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_row_down.Image = global::UI.Properties.Resources.btn_sub;
            this.btn_row_down.Location = new System.Drawing.Point(2, 1);
            this.btn_row_down.Name = "btn_row_down";
            this.btn_row_down.Size = new System.Drawing.Size(40, 38);
            this.btn_row_down.TabIndex = 12;
            this.btn_row_down.Click += new System.EventHandler(this.btn_row_Click);
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label25.Location = new System.Drawing.Point(110, 1);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(1, 40);
            this.label25.TabIndex = 11;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label26.Location = new System.Drawing.Point(42, 1);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(1, 40);
            this.label26.TabIndex = 10;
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
            this.xLabel8.Location = new System.Drawing.Point(62, 95);
            this.xLabel8.Name = "xLabel8";
            this.xLabel8.Size = new System.Drawing.Size(58, 21);
            this.xLabel8.TabIndex = 50;
            this.xLabel8.Text = "框间距";
            this.xLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.xLabel9.Location = new System.Drawing.Point(305, 39);
            this.xLabel9.Name = "xLabel9";
            this.xLabel9.Size = new System.Drawing.Size(74, 21);
            this.xLabel9.TabIndex = 48;
            this.xLabel9.Text = "商品行数";
            this.xLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel7
            // 
            this.xPanel7._BackColor = System.Drawing.Color.White;
            this.xPanel7._Border = 1;
            this.xPanel7._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel7._Radius = 5;
            this.xPanel7.Controls.Add(this.txt_margin_val);
            this.xPanel7.Controls.Add(this.btn_margin_up);
            this.xPanel7.Controls.Add(this.btn_margin_down);
            this.xPanel7.Controls.Add(this.label19);
            this.xPanel7.Controls.Add(this.label20);
            this.xPanel7.Location = new System.Drawing.Point(126, 85);
            this.xPanel7.Name = "xPanel7";
            this.xPanel7.Size = new System.Drawing.Size(152, 40);
            this.xPanel7.TabIndex = 49;
            // 
            // txt_margin_val
            // 
            this.txt_margin_val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_margin_val.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_margin_val.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_margin_val.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_margin_val.Location = new System.Drawing.Point(50, 9);
            this.txt_margin_val.Name = "txt_margin_val";
            this.txt_margin_val.Size = new System.Drawing.Size(54, 22);
            this.txt_margin_val.TabIndex = 13;
            this.txt_margin_val.Text = "8";
            this.txt_margin_val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_margin_val.Leave += new System.EventHandler(this.txt_margin_val_Leave);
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
            this.btn_margin_up.Click += new System.EventHandler(this.btn_margin_Click);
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
            this.btn_margin_down.Click += new System.EventHandler(this.btn_margin_Click);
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
            // panel2
            // 
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.xLabel2);
            this.panel2.Controls.Add(this.xLabel17);
            this.panel2.Controls.Add(this.xPanel9);
            this.panel2.Controls.Add(this.xLabel18);
            this.panel2.Controls.Add(this.xPanel11);
            this.panel2.Controls.Add(this.xLabel20);
            this.panel2.Controls.Add(this.xPanel10);
            this.panel2.Controls.Add(this.xLabel19);
            this.panel2.Controls.Add(this.xPanel13);
            this.panel2.Controls.Add(this.xLabel4);
            this.panel2.Controls.Add(this.xLabel22);
            this.panel2.Controls.Add(this.xLabel21);
            this.panel2.Controls.Add(this.xPanel12);
            this.panel2.Controls.Add(this.xLabel24);
            this.panel2.Controls.Add(this.xPanel5);
            this.panel2.Controls.Add(this.xLabel15);
            this.panel2.Controls.Add(this.xPanel14);
            this.panel2.Controls.Add(this.btn_fontcolor);
            this.panel2.Controls.Add(this.xPanel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 342);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(711, 259);
            this.panel2.TabIndex = 45;
            this.panel2.Click += new System.EventHandler(this.panel2_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Controls.Add(this.btn_left_text);
            this.panel6.Controls.Add(this.btn_right_text);
            this.panel6.Controls.Add(this.btn_center_text);
            this.panel6.Location = new System.Drawing.Point(435, 206);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(122, 40);
            this.panel6.TabIndex = 48;
            // 
            // btn_left_text
            // 
            this.btn_left_text.BackColor = System.Drawing.Color.White;
            this.btn_left_text.BackgroundImage = global::UI.Properties.Resources.icon_left_align;
            this.btn_left_text.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_left_text.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_left_text.Location = new System.Drawing.Point(0, 0);
            this.btn_left_text.Margin = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.btn_left_text.Name = "btn_left_text";
            this.btn_left_text.Size = new System.Drawing.Size(40, 40);
            this.btn_left_text.TabIndex = 44;
            this.btn_left_text.Click += new System.EventHandler(this.btn_left_text_Click);
            // 
            // btn_right_text
            // 
            this.btn_right_text.BackColor = System.Drawing.Color.White;
            this.btn_right_text.BackgroundImage = global::UI.Properties.Resources.icon_right_align_png;
            this.btn_right_text.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_right_text.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_right_text.Location = new System.Drawing.Point(82, 0);
            this.btn_right_text.Margin = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.btn_right_text.Name = "btn_right_text";
            this.btn_right_text.Size = new System.Drawing.Size(40, 40);
            this.btn_right_text.TabIndex = 46;
            this.btn_right_text.Click += new System.EventHandler(this.btn_left_text_Click);
            // 
            // btn_center_text
            // 
            this.btn_center_text.BackColor = System.Drawing.Color.White;
            this.btn_center_text.BackgroundImage = global::UI.Properties.Resources.icon_center_align_png;
            this.btn_center_text.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_center_text.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_center_text.Location = new System.Drawing.Point(41, 0);
            this.btn_center_text.Margin = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.btn_center_text.Name = "btn_center_text";
            this.btn_center_text.Size = new System.Drawing.Size(40, 40);
            this.btn_center_text.TabIndex = 45;
            this.btn_center_text.Click += new System.EventHandler(this.btn_left_text_Click);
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
            this.xLabel2.Location = new System.Drawing.Point(371, 211);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Size = new System.Drawing.Size(42, 21);
            this.xLabel2.TabIndex = 47;
            this.xLabel2.Text = "对齐";
            this.xLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xLabel17
            // 
            this.xLabel17._BackColor = System.Drawing.Color.Transparent;
            this.xLabel17._Border = 0;
            this.xLabel17._BorderColor = System.Drawing.Color.White;
            this.xLabel17._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel17._Radius = 15;
            this.xLabel17.AutoSize = true;
            this.xLabel17.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel17.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel17.Location = new System.Drawing.Point(35, 20);
            this.xLabel17.Name = "xLabel17";
            this.xLabel17.Size = new System.Drawing.Size(74, 21);
            this.xLabel17.TabIndex = 28;
            this.xLabel17.Text = "内容设置";
            this.xLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel9
            // 
            this.xPanel9._BackColor = System.Drawing.Color.White;
            this.xPanel9._Border = 1;
            this.xPanel9._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel9._Radius = 5;
            this.xPanel9.Controls.Add(this.txt_width_Val);
            this.xPanel9.Controls.Add(this.btn_width_up);
            this.xPanel9.Controls.Add(this.btn_width_down);
            this.xPanel9.Controls.Add(this.label3);
            this.xPanel9.Controls.Add(this.label4);
            this.xPanel9.Location = new System.Drawing.Point(435, 59);
            this.xPanel9.Name = "xPanel9";
            this.xPanel9.Size = new System.Drawing.Size(152, 40);
            this.xPanel9.TabIndex = 29;
            // 
            // txt_width_Val
            // 
            this.txt_width_Val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_width_Val.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_width_Val.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_width_Val.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_width_Val.Location = new System.Drawing.Point(50, 9);
            this.txt_width_Val.Name = "txt_width_Val";
            this.txt_width_Val.Size = new System.Drawing.Size(54, 22);
            this.txt_width_Val.TabIndex = 13;
            this.txt_width_Val.Text = "8";
            this.txt_width_Val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_width_Val.Leave += new System.EventHandler(this.txt_width_Val_Leave);
            // 
            // btn_width_up
            // 
            this.btn_width_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_width_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_width_up.Image = global::UI.Properties.Resources.btn_add;
            this.btn_width_up.Location = new System.Drawing.Point(111, 1);
            this.btn_width_up.Name = "btn_width_up";
            this.btn_width_up.Size = new System.Drawing.Size(40, 38);
            this.btn_width_up.TabIndex = 12;
            this.btn_width_up.Click += new System.EventHandler(this.btn_width_Click);
            // 
            // btn_width_down
            // 
            this.btn_width_down.BackColor = System.Drawing.Color.Transparent;
            this.btn_width_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_width_down.Image = global::UI.Properties.Resources.btn_sub;
            this.btn_width_down.Location = new System.Drawing.Point(2, 1);
            this.btn_width_down.Name = "btn_width_down";
            this.btn_width_down.Size = new System.Drawing.Size(40, 38);
            this.btn_width_down.TabIndex = 12;
            this.btn_width_down.Click += new System.EventHandler(this.btn_width_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label3.Location = new System.Drawing.Point(110, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(1, 40);
            this.label3.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label4.Location = new System.Drawing.Point(42, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(1, 40);
            this.label4.TabIndex = 10;
            // 
            // xLabel18
            // 
            this.xLabel18._BackColor = System.Drawing.Color.Transparent;
            this.xLabel18._Border = 0;
            this.xLabel18._BorderColor = System.Drawing.Color.White;
            this.xLabel18._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel18._Radius = 15;
            this.xLabel18.AutoSize = true;
            this.xLabel18.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel18.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel18.Location = new System.Drawing.Point(371, 69);
            this.xLabel18.Name = "xLabel18";
            this.xLabel18.Size = new System.Drawing.Size(26, 21);
            this.xLabel18.TabIndex = 30;
            this.xLabel18.Text = "宽";
            this.xLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel11
            // 
            this.xPanel11._BackColor = System.Drawing.Color.White;
            this.xPanel11._Border = 1;
            this.xPanel11._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel11._Radius = 5;
            this.xPanel11.Controls.Add(this.txt_Y_Val);
            this.xPanel11.Controls.Add(this.btn_Y_up);
            this.xPanel11.Controls.Add(this.btn_Y_down);
            this.xPanel11.Controls.Add(this.label11);
            this.xPanel11.Controls.Add(this.label12);
            this.xPanel11.Location = new System.Drawing.Point(192, 108);
            this.xPanel11.Name = "xPanel11";
            this.xPanel11.Size = new System.Drawing.Size(152, 40);
            this.xPanel11.TabIndex = 31;
            // 
            // txt_Y_Val
            // 
            this.txt_Y_Val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Y_Val.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_Y_Val.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_Y_Val.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_Y_Val.Location = new System.Drawing.Point(50, 9);
            this.txt_Y_Val.Name = "txt_Y_Val";
            this.txt_Y_Val.Size = new System.Drawing.Size(54, 22);
            this.txt_Y_Val.TabIndex = 13;
            this.txt_Y_Val.Text = "8";
            this.txt_Y_Val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_Y_Val.Leave += new System.EventHandler(this.txt_Y_Val_Leave);
            // 
            // btn_Y_up
            // 
            this.btn_Y_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_Y_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Y_up.Image = global::UI.Properties.Resources.btn_add;
            this.btn_Y_up.Location = new System.Drawing.Point(111, 1);
            this.btn_Y_up.Name = "btn_Y_up";
            this.btn_Y_up.Size = new System.Drawing.Size(40, 38);
            this.btn_Y_up.TabIndex = 12;
            this.btn_Y_up.Click += new System.EventHandler(this.btn_Y_Click);
            // 
            // btn_Y_down
            // 
            this.btn_Y_down.BackColor = System.Drawing.Color.Transparent;
            this.btn_Y_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Y_down.Image = global::UI.Properties.Resources.btn_sub;
            this.btn_Y_down.Location = new System.Drawing.Point(2, 1);
            this.btn_Y_down.Name = "btn_Y_down";
            this.btn_Y_down.Size = new System.Drawing.Size(40, 38);
            this.btn_Y_down.TabIndex = 12;
            this.btn_Y_down.Click += new System.EventHandler(this.btn_Y_Click);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label11.Location = new System.Drawing.Point(110, 1);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(1, 40);
            this.label11.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label12.Location = new System.Drawing.Point(42, 1);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(1, 40);
            this.label12.TabIndex = 10;
            // 
            // xLabel20
            // 
            this.xLabel20._BackColor = System.Drawing.Color.Transparent;
            this.xLabel20._Border = 0;
            this.xLabel20._BorderColor = System.Drawing.Color.White;
            this.xLabel20._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel20._Radius = 15;
            this.xLabel20.AutoSize = true;
            this.xLabel20.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel20.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel20.Location = new System.Drawing.Point(128, 118);
            this.xLabel20.Name = "xLabel20";
            this.xLabel20.Size = new System.Drawing.Size(52, 21);
            this.xLabel20.TabIndex = 32;
            this.xLabel20.Text = "Y坐标";
            this.xLabel20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel10
            // 
            this.xPanel10._BackColor = System.Drawing.Color.White;
            this.xPanel10._Border = 1;
            this.xPanel10._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel10._Radius = 5;
            this.xPanel10.Controls.Add(this.txt_height_Val);
            this.xPanel10.Controls.Add(this.btn_height_up);
            this.xPanel10.Controls.Add(this.btn_height_down);
            this.xPanel10.Controls.Add(this.label7);
            this.xPanel10.Controls.Add(this.label8);
            this.xPanel10.Location = new System.Drawing.Point(435, 107);
            this.xPanel10.Name = "xPanel10";
            this.xPanel10.Size = new System.Drawing.Size(152, 40);
            this.xPanel10.TabIndex = 33;
            // 
            // txt_height_Val
            // 
            this.txt_height_Val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_height_Val.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_height_Val.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_height_Val.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_height_Val.Location = new System.Drawing.Point(50, 9);
            this.txt_height_Val.Name = "txt_height_Val";
            this.txt_height_Val.Size = new System.Drawing.Size(54, 22);
            this.txt_height_Val.TabIndex = 13;
            this.txt_height_Val.Text = "8";
            this.txt_height_Val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_height_Val.Leave += new System.EventHandler(this.txt_height_Val_Leave);
            // 
            // btn_height_up
            // 
            this.btn_height_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_height_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_height_up.Image = global::UI.Properties.Resources.btn_add;
            this.btn_height_up.Location = new System.Drawing.Point(111, 1);
            this.btn_height_up.Name = "btn_height_up";
            this.btn_height_up.Size = new System.Drawing.Size(40, 38);
            this.btn_height_up.TabIndex = 12;
            this.btn_height_up.Click += new System.EventHandler(this.btn_height_Click);
            // 
            // btn_height_down
            // 
            this.btn_height_down.BackColor = System.Drawing.Color.Transparent;
            this.btn_height_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_height_down.Image = global::UI.Properties.Resources.btn_sub;
            this.btn_height_down.Location = new System.Drawing.Point(2, 1);
            this.btn_height_down.Name = "btn_height_down";
            this.btn_height_down.Size = new System.Drawing.Size(40, 38);
            this.btn_height_down.TabIndex = 12;
            this.btn_height_down.Click += new System.EventHandler(this.btn_height_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label7.Location = new System.Drawing.Point(110, 1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(1, 40);
            this.label7.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label8.Location = new System.Drawing.Point(42, 1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(1, 40);
            this.label8.TabIndex = 10;
            // 
            // xLabel19
            // 
            this.xLabel19._BackColor = System.Drawing.Color.Transparent;
            this.xLabel19._Border = 0;
            this.xLabel19._BorderColor = System.Drawing.Color.White;
            this.xLabel19._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel19._Radius = 15;
            this.xLabel19.AutoSize = true;
            this.xLabel19.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel19.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel19.Location = new System.Drawing.Point(371, 117);
            this.xLabel19.Name = "xLabel19";
            this.xLabel19.Size = new System.Drawing.Size(26, 21);
            this.xLabel19.TabIndex = 34;
            this.xLabel19.Text = "高";
            this.xLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel13
            // 
            this.xPanel13._BackColor = System.Drawing.Color.White;
            this.xPanel13._Border = 1;
            this.xPanel13._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel13._Radius = 5;
            this.xPanel13.Controls.Add(this.txt_fontsize_Val);
            this.xPanel13.Controls.Add(this.btn_fontsize_up);
            this.xPanel13.Controls.Add(this.btn_fontsize_down);
            this.xPanel13.Controls.Add(this.label21);
            this.xPanel13.Controls.Add(this.label22);
            this.xPanel13.Location = new System.Drawing.Point(192, 155);
            this.xPanel13.Name = "xPanel13";
            this.xPanel13.Size = new System.Drawing.Size(152, 40);
            this.xPanel13.TabIndex = 35;
            // 
            // txt_fontsize_Val
            // 
            this.txt_fontsize_Val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_fontsize_Val.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_fontsize_Val.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_fontsize_Val.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_fontsize_Val.Location = new System.Drawing.Point(50, 9);
            this.txt_fontsize_Val.Name = "txt_fontsize_Val";
            this.txt_fontsize_Val.Size = new System.Drawing.Size(54, 22);
            this.txt_fontsize_Val.TabIndex = 13;
            this.txt_fontsize_Val.Text = "16";
            this.txt_fontsize_Val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_fontsize_Val.Leave += new System.EventHandler(this.txt_fontsize_Val_Leave);
            // 
            // btn_fontsize_up
            // 
            this.btn_fontsize_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_fontsize_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_fontsize_up.Image = global::UI.Properties.Resources.btn_add;
            this.btn_fontsize_up.Location = new System.Drawing.Point(111, 1);
            this.btn_fontsize_up.Name = "btn_fontsize_up";
            this.btn_fontsize_up.Size = new System.Drawing.Size(40, 38);
            this.btn_fontsize_up.TabIndex = 12;
            this.btn_fontsize_up.Click += new System.EventHandler(this.btn_fontsize_Click);
            // 
            // btn_fontsize_down
            // 
            this.btn_fontsize_down.BackColor = System.Drawing.Color.Transparent;
            this.btn_fontsize_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_fontsize_down.Image = global::UI.Properties.Resources.btn_sub;
            this.btn_fontsize_down.Location = new System.Drawing.Point(2, 1);
            this.btn_fontsize_down.Name = "btn_fontsize_down";
            this.btn_fontsize_down.Size = new System.Drawing.Size(40, 38);
            this.btn_fontsize_down.TabIndex = 12;
            this.btn_fontsize_down.Click += new System.EventHandler(this.btn_fontsize_Click);
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label21.Location = new System.Drawing.Point(110, 1);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(1, 40);
            this.label21.TabIndex = 11;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label22.Location = new System.Drawing.Point(42, 1);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(1, 40);
            this.label22.TabIndex = 10;
            // 
            // xLabel4
            // 
            this.xLabel4._BackColor = System.Drawing.Color.Transparent;
            this.xLabel4._Border = 0;
            this.xLabel4._BorderColor = System.Drawing.Color.White;
            this.xLabel4._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel4._Radius = 15;
            this.xLabel4.AutoSize = true;
            this.xLabel4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel4.Location = new System.Drawing.Point(94, 80);
            this.xLabel4.Name = "xLabel4";
            this.xLabel4.Size = new System.Drawing.Size(15, 21);
            this.xLabel4.TabIndex = 43;
            this.xLabel4.Text = " ";
            this.xLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xLabel22
            // 
            this.xLabel22._BackColor = System.Drawing.Color.Transparent;
            this.xLabel22._Border = 0;
            this.xLabel22._BorderColor = System.Drawing.Color.White;
            this.xLabel22._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel22._Radius = 15;
            this.xLabel22.AutoSize = true;
            this.xLabel22.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel22.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel22.Location = new System.Drawing.Point(128, 165);
            this.xLabel22.Name = "xLabel22";
            this.xLabel22.Size = new System.Drawing.Size(42, 21);
            this.xLabel22.TabIndex = 36;
            this.xLabel22.Text = "字号";
            this.xLabel22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xLabel21
            // 
            this.xLabel21._BackColor = System.Drawing.Color.Transparent;
            this.xLabel21._Border = 0;
            this.xLabel21._BorderColor = System.Drawing.Color.White;
            this.xLabel21._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel21._Radius = 15;
            this.xLabel21.AutoSize = true;
            this.xLabel21.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel21.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel21.Location = new System.Drawing.Point(371, 164);
            this.xLabel21.Name = "xLabel21";
            this.xLabel21.Size = new System.Drawing.Size(42, 21);
            this.xLabel21.TabIndex = 38;
            this.xLabel21.Text = "字体";
            this.xLabel21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel12
            // 
            this.xPanel12._BackColor = System.Drawing.Color.White;
            this.xPanel12._Border = 1;
            this.xPanel12._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel12._Radius = 1;
            this.xPanel12.BackColor = System.Drawing.Color.Transparent;
            this.xPanel12.Controls.Add(this.cb_ticket_font);
            this.xPanel12.Location = new System.Drawing.Point(434, 156);
            this.xPanel12.Name = "xPanel12";
            this.xPanel12.Size = new System.Drawing.Size(153, 40);
            this.xPanel12.TabIndex = 42;
            // 
            // cb_ticket_font
            // 
            this.cb_ticket_font.BackColor = System.Drawing.Color.White;
            this.cb_ticket_font.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ticket_font.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_ticket_font.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_ticket_font.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.cb_ticket_font.FormattingEnabled = true;
            this.cb_ticket_font.Location = new System.Drawing.Point(3, 6);
            this.cb_ticket_font.Name = "cb_ticket_font";
            this.cb_ticket_font.Size = new System.Drawing.Size(147, 28);
            this.cb_ticket_font.TabIndex = 1;
            // 
            // xLabel24
            // 
            this.xLabel24._BackColor = System.Drawing.Color.Transparent;
            this.xLabel24._Border = 0;
            this.xLabel24._BorderColor = System.Drawing.Color.White;
            this.xLabel24._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel24._Radius = 15;
            this.xLabel24.AutoSize = true;
            this.xLabel24.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel24.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel24.Location = new System.Drawing.Point(131, 211);
            this.xLabel24.Name = "xLabel24";
            this.xLabel24.Size = new System.Drawing.Size(74, 21);
            this.xLabel24.TabIndex = 39;
            this.xLabel24.Text = "字体色号";
            this.xLabel24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel5
            // 
            this.xPanel5._BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel5._Border = 0;
            this.xPanel5._BorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.xPanel5._Radius = 15;
            this.xPanel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel5.BackColor = System.Drawing.Color.Transparent;
            this.xPanel5.Location = new System.Drawing.Point(0, 7);
            this.xPanel5.Name = "xPanel5";
            this.xPanel5.Size = new System.Drawing.Size(711, 1);
            this.xPanel5.TabIndex = 12;
            // 
            // xLabel15
            // 
            this.xLabel15._BackColor = System.Drawing.Color.Transparent;
            this.xLabel15._Border = 0;
            this.xLabel15._BorderColor = System.Drawing.Color.White;
            this.xLabel15._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel15._Radius = 15;
            this.xLabel15.AutoSize = true;
            this.xLabel15.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel15.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel15.Location = new System.Drawing.Point(128, 70);
            this.xLabel15.Name = "xLabel15";
            this.xLabel15.Size = new System.Drawing.Size(52, 21);
            this.xLabel15.TabIndex = 13;
            this.xLabel15.Text = "X坐标";
            this.xLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel14
            // 
            this.xPanel14._BackColor = System.Drawing.Color.White;
            this.xPanel14._Border = 1;
            this.xPanel14._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel14._Radius = 1;
            this.xPanel14.BackColor = System.Drawing.Color.Transparent;
            this.xPanel14.Controls.Add(this.cb_goods_item);
            this.xPanel14.Location = new System.Drawing.Point(132, 14);
            this.xPanel14.Name = "xPanel14";
            this.xPanel14.Size = new System.Drawing.Size(211, 40);
            this.xPanel14.TabIndex = 41;
            // 
            // cb_goods_item
            // 
            this.cb_goods_item.BackColor = System.Drawing.Color.White;
            this.cb_goods_item.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_goods_item.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_goods_item.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_goods_item.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.cb_goods_item.FormattingEnabled = true;
            this.cb_goods_item.Location = new System.Drawing.Point(3, 6);
            this.cb_goods_item.Name = "cb_goods_item";
            this.cb_goods_item.Size = new System.Drawing.Size(205, 28);
            this.cb_goods_item.TabIndex = 1;
            this.cb_goods_item.SelectedValueChanged += new System.EventHandler(this.cb_ticket_item_SelectedValueChanged);
            // 
            // btn_fontcolor
            // 
            this.btn_fontcolor._BackColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.btn_fontcolor._Border = 0;
            this.btn_fontcolor._BorderColor = System.Drawing.Color.White;
            this.btn_fontcolor._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.btn_fontcolor._Radius = 15;
            this.btn_fontcolor.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btn_fontcolor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_fontcolor.Location = new System.Drawing.Point(224, 206);
            this.btn_fontcolor.Name = "btn_fontcolor";
            this.btn_fontcolor.Size = new System.Drawing.Size(30, 30);
            this.btn_fontcolor.TabIndex = 40;
            this.btn_fontcolor.Text = "   ";
            this.btn_fontcolor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_fontcolor.Click += new System.EventHandler(this.btn_fontcolor_Click);
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.White;
            this.xPanel4._Border = 1;
            this.xPanel4._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel4._Radius = 5;
            this.xPanel4.Controls.Add(this.txt_X_Val);
            this.xPanel4.Controls.Add(this.btn_X_up);
            this.xPanel4.Controls.Add(this.btn_X_down);
            this.xPanel4.Controls.Add(this.label17);
            this.xPanel4.Controls.Add(this.label16);
            this.xPanel4.Location = new System.Drawing.Point(192, 60);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new System.Drawing.Size(152, 40);
            this.xPanel4.TabIndex = 11;
            // 
            // txt_X_Val
            // 
            this.txt_X_Val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_X_Val.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_X_Val.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_X_Val.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_X_Val.Location = new System.Drawing.Point(50, 9);
            this.txt_X_Val.Name = "txt_X_Val";
            this.txt_X_Val.Size = new System.Drawing.Size(54, 22);
            this.txt_X_Val.TabIndex = 13;
            this.txt_X_Val.Text = "8";
            this.txt_X_Val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_X_Val.Leave += new System.EventHandler(this.txt_X_Val_Leave);
            // 
            // btn_X_up
            // 
            this.btn_X_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_X_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_X_up.Image = global::UI.Properties.Resources.btn_add;
            this.btn_X_up.Location = new System.Drawing.Point(111, 1);
            this.btn_X_up.Name = "btn_X_up";
            this.btn_X_up.Size = new System.Drawing.Size(40, 38);
            this.btn_X_up.TabIndex = 12;
            this.btn_X_up.Click += new System.EventHandler(this.btn_X_Click);
            // 
            // btn_X_down
            // 
            this.btn_X_down.BackColor = System.Drawing.Color.Transparent;
            this.btn_X_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_X_down.Image = global::UI.Properties.Resources.btn_sub;
            this.btn_X_down.Location = new System.Drawing.Point(2, 1);
            this.btn_X_down.Name = "btn_X_down";
            this.btn_X_down.Size = new System.Drawing.Size(40, 38);
            this.btn_X_down.TabIndex = 12;
            this.btn_X_down.Click += new System.EventHandler(this.btn_X_Click);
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
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.xPanel1);
            this.panel1.Location = new System.Drawing.Point(13, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(540, 601);
            this.panel1.TabIndex = 1;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.Black;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.Black;
            this.xPanel1._Radius = 15;
            this.xPanel1.Controls.Add(this.flowLayoutPanel1);
            this.xPanel1.Location = new System.Drawing.Point(10, 93);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(520, 400);
            this.xPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(514, 394);
            this.flowLayoutPanel1.TabIndex = 1;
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
            this.lblTitle.Text = "商品区设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // kc
            // 
            this.kc._BackColor = System.Drawing.Color.Transparent;
            this.kc._Border = 0;
            this.kc._BorderColor = System.Drawing.Color.White;
            this.kc._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.kc._Radius = 1;
            this.kc.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.kc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.kc.Location = new System.Drawing.Point(3, 95);
            this.kc.Name = "kc";
            this.kc.Size = new System.Drawing.Size(48, 27);
            this.kc.TabIndex = 29;
            this.kc.Text = "库存";
            this.kc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cb_show_kc
            // 
            this.cb_show_kc.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_show_kc.BackColor = System.Drawing.Color.Transparent;
            this.cb_show_kc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_show_kc.Checked = true;
            this.cb_show_kc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_show_kc.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_show_kc.FlatAppearance.BorderSize = 0;
            this.cb_show_kc.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_show_kc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cb_show_kc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cb_show_kc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_show_kc.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_show_kc.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_show_kc.Image = global::UI.Properties.Resources.check_on;
            this.cb_show_kc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_show_kc.Location = new System.Drawing.Point(16, 164);
            this.cb_show_kc.Name = "cb_show_kc";
            this.cb_show_kc.Size = new System.Drawing.Size(130, 30);
            this.cb_show_kc.TabIndex = 26;
            this.cb_show_kc.Text = "显示库存";
            this.cb_show_kc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_show_kc.UseVisualStyleBackColor = true;
            // 
            // FrmSettingLayoutGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ClientSize = new System.Drawing.Size(1296, 718);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Name = "FrmSettingLayoutGoods";
            this.Text = "FrmSettingLayoutGoods";
            this.Load += new System.EventHandler(this.FrmUISetting_Load);
            this.panel5.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel_goods_item.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.xPanel3.ResumeLayout(false);
            this.xPanel3.PerformLayout();
            this.xPanel8.ResumeLayout(false);
            this.xPanel8.PerformLayout();
            this.xPanel7.ResumeLayout(false);
            this.xPanel7.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.xPanel9.ResumeLayout(false);
            this.xPanel9.PerformLayout();
            this.xPanel11.ResumeLayout(false);
            this.xPanel11.PerformLayout();
            this.xPanel10.ResumeLayout(false);
            this.xPanel10.PerformLayout();
            this.xPanel13.ResumeLayout(false);
            this.xPanel13.PerformLayout();
            this.xPanel12.ResumeLayout(false);
            this.xPanel14.ResumeLayout(false);
            this.xPanel4.ResumeLayout(false);
            this.xPanel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label lblTitle;
        private Utility.XLabel xLabel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel1;
        private Utility.XPanel xPanel1;
        private Utility.XPanel xPanel4;
        private System.Windows.Forms.TextBox txt_X_Val;
        private System.Windows.Forms.Label btn_X_up;
        private System.Windows.Forms.Label btn_X_down;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private Utility.XLabel xLabel15;
        private Utility.XPanel xPanel5;
        private Utility.XLabel xLabel3;
        private System.Windows.Forms.Panel panel_goods_item;
        private Utility.XLabel dj;
        private Utility.XLabel goods_name;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private Utility.XLabel btn_fontcolor;
        private Utility.XLabel xLabel24;
        private Utility.XLabel xLabel21;
        private Utility.XLabel xLabel22;
        private Utility.XPanel xPanel13;
        private System.Windows.Forms.TextBox txt_fontsize_Val;
        private System.Windows.Forms.Label btn_fontsize_up;
        private System.Windows.Forms.Label btn_fontsize_down;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private Utility.XLabel xLabel19;
        private Utility.XPanel xPanel10;
        private System.Windows.Forms.TextBox txt_height_Val;
        private System.Windows.Forms.Label btn_height_up;
        private System.Windows.Forms.Label btn_height_down;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Utility.XLabel xLabel20;
        private Utility.XPanel xPanel11;
        private System.Windows.Forms.TextBox txt_Y_Val;
        private System.Windows.Forms.Label btn_Y_up;
        private System.Windows.Forms.Label btn_Y_down;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private Utility.XLabel xLabel18;
        private Utility.XPanel xPanel9;
        private System.Windows.Forms.TextBox txt_width_Val;
        private System.Windows.Forms.Label btn_width_up;
        private System.Windows.Forms.Label btn_width_down;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Utility.XLabel xLabel17;
        private System.Windows.Forms.CheckBox cb_show_barcode;
        private System.Windows.Forms.CheckBox cb_show_unit;
        private System.Windows.Forms.CheckBox cb_show_goods_pic;
        private System.Windows.Forms.CheckBox cb_show_bm;
        private Utility.XLabel xLabel16;
        private Utility.XPanel xPanel14;
        private System.Windows.Forms.ComboBox cb_goods_item;
        private Utility.XPanel xPanel12;
        private System.Windows.Forms.ComboBox cb_ticket_font;
        private Utility.XLabel bm;
        private Utility.XLabel barcode;
        private Utility.XLabel xLabel4;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Utility.XPanel xPanel3;
        private System.Windows.Forms.TextBox txt_col_val;
        private System.Windows.Forms.Label btn_col_up;
        private System.Windows.Forms.Label btn_col_down;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Utility.XLabel xLabel5;
        private Utility.XLabel xLabel8;
        private Utility.XPanel xPanel7;
        private System.Windows.Forms.TextBox txt_margin_val;
        private System.Windows.Forms.Label btn_margin_up;
        private System.Windows.Forms.Label btn_margin_down;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private Utility.XLabel xLabel9;
        private Utility.XPanel xPanel8;
        private System.Windows.Forms.TextBox txt_row_val;
        private System.Windows.Forms.Label btn_row_up;
        private System.Windows.Forms.Label btn_row_down;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private Utility.XPanel xPanel2;
        private Utility.XLabel goods_pic;
        private Utility.XLabel unit;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.CheckBox cb_show_gg;
        private Utility.XLabel gg;
        private System.Windows.Forms.CheckBox cb_show_flag_czfs;
        private Utility.XLabel flag_czfs;
        private System.Windows.Forms.Panel btn_left_text;
        private System.Windows.Forms.Panel btn_center_text;
        private System.Windows.Forms.Panel btn_right_text;
        private Utility.XLabel xLabel2;
        private System.Windows.Forms.Panel panel6;
        private Utility.XLabel kc;
        private System.Windows.Forms.CheckBox cb_show_kc;
    }
}
