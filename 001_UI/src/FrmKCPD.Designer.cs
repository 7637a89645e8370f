namespace UI
{
    partial class FrmKCPD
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ucDataGridView1 = new Utility.Controls.UcDataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.lbl_select_gys = new System.Windows.Forms.Label();
            this.panel_ck = new Utility.XPanel();
            this.lbl_ck = new System.Windows.Forms.Label();
            this.xPanel2 = new Utility.XPanel();
            this.lbl_bz = new System.Windows.Forms.Label();
            this.txt_bz = new System.Windows.Forms.TextBox();
            this.lbl_clean_bz = new System.Windows.Forms.PictureBox();
            this.cb_submit_print = new System.Windows.Forms.CheckBox();
            this.header = new System.Windows.Forms.Panel();
            this.btn_quert_dj = new Utility.XLabel();
            this.btn_input = new Utility.XLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnGoback = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cb_scan_model = new System.Windows.Forms.CheckBox();
            this.keyboard = new System.Windows.Forms.Label();
            this.btn_selectsp = new Utility.XLabel();
            this.btn_submit = new Utility.XLabel();
            this.btn_clean_sp = new Utility.XLabel();
            this.searchBox = new Utility.XPanel();
            this.searchTips1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.searchClean1 = new System.Windows.Forms.PictureBox();
            this.pageline = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.panel_ck.SuspendLayout();
            this.xPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_clean_bz)).BeginInit();
            this.header.SuspendLayout();
            this.panel4.SuspendLayout();
            this.searchBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1160, 650);
            this.panel2.TabIndex = 36;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.Controls.Add(this.ucDataGridView1);
            this.panel5.Location = new System.Drawing.Point(26, 70);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1105, 577);
            this.panel5.TabIndex = 24;
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.AccessibleName = "nolang";
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 0);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.Size = new System.Drawing.Size(1105, 577);
            this.ucDataGridView1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.flowLayoutPanel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1160, 64);
            this.panel3.TabIndex = 19;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.xPanel1);
            this.flowLayoutPanel1.Controls.Add(this.panel_ck);
            this.flowLayoutPanel1.Controls.Add(this.xPanel2);
            this.flowLayoutPanel1.Controls.Add(this.cb_submit_print);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 6);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(999, 56);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(0, 20);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 21);
            this.label2.TabIndex = 60;
            this.label2.Text = "*";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.xPanel1._Radius = 8;
            this.xPanel1.Controls.Add(this.lbl_select_gys);
            this.xPanel1.Location = new System.Drawing.Point(22, 9);
            this.xPanel1.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(212, 42);
            this.xPanel1.TabIndex = 61;
            // 
            // lbl_select_gys
            // 
            this.lbl_select_gys.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_select_gys.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.lbl_select_gys.Location = new System.Drawing.Point(13, 6);
            this.lbl_select_gys.Name = "lbl_select_gys";
            this.lbl_select_gys.Size = new System.Drawing.Size(196, 31);
            this.lbl_select_gys.TabIndex = 1;
            this.lbl_select_gys.Text = "请选择盘点计划单";
            this.lbl_select_gys.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_select_gys.Click += new System.EventHandler(this.lbl_select_gys_Click);
            // 
            // panel_ck
            // 
            this.panel_ck._BackColor = System.Drawing.Color.White;
            this.panel_ck._Border = 1;
            this.panel_ck._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.panel_ck._Radius = 8;
            this.panel_ck.Controls.Add(this.lbl_ck);
            this.panel_ck.Location = new System.Drawing.Point(239, 9);
            this.panel_ck.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.panel_ck.Name = "panel_ck";
            this.panel_ck.Size = new System.Drawing.Size(184, 42);
            this.panel_ck.TabIndex = 56;
            // 
            // lbl_ck
            // 
            this.lbl_ck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.lbl_ck.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_ck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.lbl_ck.Location = new System.Drawing.Point(6, 6);
            this.lbl_ck.Name = "lbl_ck";
            this.lbl_ck.Size = new System.Drawing.Size(175, 31);
            this.lbl_ck.TabIndex = 2;
            this.lbl_ck.Text = "盘点仓库";
            this.lbl_ck.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.xPanel2._Radius = 8;
            this.xPanel2.Controls.Add(this.lbl_bz);
            this.xPanel2.Controls.Add(this.txt_bz);
            this.xPanel2.Controls.Add(this.lbl_clean_bz);
            this.xPanel2.Location = new System.Drawing.Point(428, 9);
            this.xPanel2.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(384, 42);
            this.xPanel2.TabIndex = 55;
            // 
            // lbl_bz
            // 
            this.lbl_bz.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_bz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.lbl_bz.Location = new System.Drawing.Point(19, 6);
            this.lbl_bz.Name = "lbl_bz";
            this.lbl_bz.Size = new System.Drawing.Size(354, 31);
            this.lbl_bz.TabIndex = 1;
            this.lbl_bz.Text = "请填写备注";
            this.lbl_bz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_bz.Click += new System.EventHandler(this.lbl_bz_Click);
            // 
            // txt_bz
            // 
            this.txt_bz.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_bz.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_bz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txt_bz.Location = new System.Drawing.Point(11, 12);
            this.txt_bz.Name = "txt_bz";
            this.txt_bz.Size = new System.Drawing.Size(328, 19);
            this.txt_bz.TabIndex = 1;
            this.txt_bz.TextChanged += new System.EventHandler(this.txt_bz_TextChanged);
            // 
            // lbl_clean_bz
            // 
            this.lbl_clean_bz.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.lbl_clean_bz.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.lbl_clean_bz.Location = new System.Drawing.Point(345, 9);
            this.lbl_clean_bz.Name = "lbl_clean_bz";
            this.lbl_clean_bz.Size = new System.Drawing.Size(25, 25);
            this.lbl_clean_bz.TabIndex = 1;
            this.lbl_clean_bz.TabStop = false;
            this.lbl_clean_bz.Click += new System.EventHandler(this.lbl_clean_bz_Click);
            // 
            // cb_submit_print
            // 
            this.cb_submit_print.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_submit_print.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_submit_print.Checked = true;
            this.cb_submit_print.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_submit_print.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_submit_print.FlatAppearance.BorderSize = 0;
            this.cb_submit_print.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_submit_print.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_submit_print.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_submit_print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_submit_print.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_submit_print.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_submit_print.Image = global::UI.Properties.Resources.check_on;
            this.cb_submit_print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_submit_print.Location = new System.Drawing.Point(815, 10);
            this.cb_submit_print.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.cb_submit_print.Name = "cb_submit_print";
            this.cb_submit_print.Size = new System.Drawing.Size(177, 40);
            this.cb_submit_print.TabIndex = 59;
            this.cb_submit_print.Text = "提交后打印";
            this.cb_submit_print.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_submit_print.UseVisualStyleBackColor = true;
            this.cb_submit_print.CheckedChanged += new System.EventHandler(this.cb_submit_print_CheckedChanged);
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.header.Controls.Add(this.btn_quert_dj);
            this.header.Controls.Add(this.btn_input);
            this.header.Controls.Add(this.panel1);
            this.header.Controls.Add(this.label1);
            this.header.Controls.Add(this.btnGoback);
            this.header.Controls.Add(this.lblTitle);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(1160, 50);
            this.header.TabIndex = 34;
            // 
            // btn_quert_dj
            // 
            this.btn_quert_dj._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_quert_dj._Border = 0;
            this.btn_quert_dj._BorderColor = System.Drawing.Color.White;
            this.btn_quert_dj._ForeColor = System.Drawing.Color.White;
            this.btn_quert_dj._Radius = 3;
            this.btn_quert_dj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_quert_dj.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_quert_dj.ForeColor = System.Drawing.Color.White;
            this.btn_quert_dj.Location = new System.Drawing.Point(1053, 4);
            this.btn_quert_dj.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_quert_dj.Name = "btn_quert_dj";
            this.btn_quert_dj.Size = new System.Drawing.Size(91, 42);
            this.btn_quert_dj.TabIndex = 54;
            this.btn_quert_dj.Text = "查看单据";
            this.btn_quert_dj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_quert_dj.Click += new System.EventHandler(this.btn_quert_dj_Click);
            // 
            // btn_input
            // 
            this.btn_input._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_input._Border = 0;
            this.btn_input._BorderColor = System.Drawing.Color.White;
            this.btn_input._ForeColor = System.Drawing.Color.White;
            this.btn_input._Radius = 3;
            this.btn_input.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_input.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_input.ForeColor = System.Drawing.Color.White;
            this.btn_input.Location = new System.Drawing.Point(940, 4);
            this.btn_input.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_input.Name = "btn_input";
            this.btn_input.Size = new System.Drawing.Size(91, 42);
            this.btn_input.TabIndex = 53;
            this.btn_input.Text = "导入";
            this.btn_input.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_input.Click += new System.EventHandler(this.btn_input_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.panel1.Location = new System.Drawing.Point(93, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 39);
            this.panel1.TabIndex = 52;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(105, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 38);
            this.label1.TabIndex = 51;
            this.label1.Text = "商品盘点";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnGoback
            // 
            this.btnGoback.BackColor = System.Drawing.Color.Transparent;
            this.btnGoback.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnGoback.ForeColor = System.Drawing.Color.White;
            this.btnGoback.Image = global::UI.Properties.Resources.set_back;
            this.btnGoback.Location = new System.Drawing.Point(17, 8);
            this.btnGoback.Name = "btnGoback";
            this.btnGoback.Size = new System.Drawing.Size(65, 34);
            this.btnGoback.TabIndex = 1;
            this.btnGoback.Text = " 返回";
            this.btnGoback.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGoback.Click += new System.EventHandler(this.btnGoback_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(1160, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cb_scan_model);
            this.panel4.Controls.Add(this.keyboard);
            this.panel4.Controls.Add(this.btn_selectsp);
            this.panel4.Controls.Add(this.btn_submit);
            this.panel4.Controls.Add(this.btn_clean_sp);
            this.panel4.Controls.Add(this.searchBox);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 700);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1160, 68);
            this.panel4.TabIndex = 38;
            // 
            // cb_scan_model
            // 
            this.cb_scan_model.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_scan_model.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_scan_model.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_scan_model.FlatAppearance.BorderSize = 0;
            this.cb_scan_model.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_scan_model.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_scan_model.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_scan_model.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_scan_model.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_scan_model.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_scan_model.Image = global::UI.Properties.Resources.check_off;
            this.cb_scan_model.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_scan_model.Location = new System.Drawing.Point(17, 15);
            this.cb_scan_model.Name = "cb_scan_model";
            this.cb_scan_model.Size = new System.Drawing.Size(111, 40);
            this.cb_scan_model.TabIndex = 60;
            this.cb_scan_model.Text = "扫码模式";
            this.cb_scan_model.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_scan_model.UseVisualStyleBackColor = true;
            this.cb_scan_model.CheckedChanged += new System.EventHandler(this.cb_scan_model_CheckedChanged);
            // 
            // keyboard
            // 
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard_sx;
            this.keyboard.Location = new System.Drawing.Point(440, 26);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 51;
            this.keyboard.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // btn_selectsp
            // 
            this.btn_selectsp._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_selectsp._Border = 0;
            this.btn_selectsp._BorderColor = System.Drawing.Color.White;
            this.btn_selectsp._ForeColor = System.Drawing.Color.White;
            this.btn_selectsp._Radius = 3;
            this.btn_selectsp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_selectsp.ForeColor = System.Drawing.Color.White;
            this.btn_selectsp.Location = new System.Drawing.Point(517, 15);
            this.btn_selectsp.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_selectsp.Name = "btn_selectsp";
            this.btn_selectsp.Size = new System.Drawing.Size(91, 42);
            this.btn_selectsp.TabIndex = 38;
            this.btn_selectsp.Text = "选择商品";
            this.btn_selectsp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_selectsp.Click += new System.EventHandler(this.lbl_selectsp_Click);
            // 
            // btn_submit
            // 
            this.btn_submit._BackColor = System.Drawing.Color.Transparent;
            this.btn_submit._Border = 1;
            this.btn_submit._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(118)))), ((int)(((byte)(103)))));
            this.btn_submit._ForeColor = System.Drawing.Color.White;
            this.btn_submit._Radius = 3;
            this.btn_submit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_submit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(118)))), ((int)(((byte)(103)))));
            this.btn_submit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_submit.ForeColor = System.Drawing.Color.White;
            this.btn_submit.Location = new System.Drawing.Point(988, 17);
            this.btn_submit.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_submit.Name = "btn_submit";
            this.btn_submit.Size = new System.Drawing.Size(143, 42);
            this.btn_submit.TabIndex = 37;
            this.btn_submit.Text = "提交";
            this.btn_submit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_submit.Click += new System.EventHandler(this.btn_submit_Click);
            // 
            // btn_clean_sp
            // 
            this.btn_clean_sp._BackColor = System.Drawing.Color.Transparent;
            this.btn_clean_sp._Border = 1;
            this.btn_clean_sp._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_clean_sp._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_clean_sp._Radius = 3;
            this.btn_clean_sp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_clean_sp.ForeColor = System.Drawing.Color.White;
            this.btn_clean_sp.Location = new System.Drawing.Point(623, 16);
            this.btn_clean_sp.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_clean_sp.Name = "btn_clean_sp";
            this.btn_clean_sp.Size = new System.Drawing.Size(91, 42);
            this.btn_clean_sp.TabIndex = 36;
            this.btn_clean_sp.Text = "清空列表";
            this.btn_clean_sp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_clean_sp.Click += new System.EventHandler(this.btn_clean_sp_Click);
            // 
            // searchBox
            // 
            this.searchBox._BackColor = System.Drawing.Color.White;
            this.searchBox._Border = 1;
            this.searchBox._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.searchBox._Radius = 8;
            this.searchBox.Controls.Add(this.searchTips1);
            this.searchBox.Controls.Add(this.label4);
            this.searchBox.Controls.Add(this.txtSearch);
            this.searchBox.Controls.Add(this.searchClean1);
            this.searchBox.Location = new System.Drawing.Point(136, 14);
            this.searchBox.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(289, 42);
            this.searchBox.TabIndex = 13;
            // 
            // searchTips1
            // 
            this.searchTips1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchTips1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.searchTips1.Location = new System.Drawing.Point(19, 6);
            this.searchTips1.Name = "searchTips1";
            this.searchTips1.Size = new System.Drawing.Size(219, 31);
            this.searchTips1.TabIndex = 1;
            this.searchTips1.Text = "商品名称/条码/PLU码/助记码";
            this.searchTips1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.searchTips1.Click += new System.EventHandler(this.Label_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Image = global::UI.Properties.Resources.search_m;
            this.label4.Location = new System.Drawing.Point(240, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 40);
            this.label4.TabIndex = 32;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtSearch.Location = new System.Drawing.Point(11, 12);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(191, 19);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbFoodName_KeyPress);
            // 
            // searchClean1
            // 
            this.searchClean1.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.searchClean1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.searchClean1.Location = new System.Drawing.Point(213, 9);
            this.searchClean1.Name = "searchClean1";
            this.searchClean1.Size = new System.Drawing.Size(25, 25);
            this.searchClean1.TabIndex = 1;
            this.searchClean1.TabStop = false;
            this.searchClean1.Click += new System.EventHandler(this.Clean_Click);
            // 
            // pageline
            // 
            this.pageline.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            this.pageline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pageline.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pageline.ForeColor = System.Drawing.Color.White;
            this.pageline.Location = new System.Drawing.Point(48, 5);
            this.pageline.Name = "pageline";
            this.pageline.Size = new System.Drawing.Size(1, 26);
            this.pageline.TabIndex = 0;
            this.pageline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmKCPD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1160, 768);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.header);
            this.Controls.Add(this.panel4);
            this.Name = "FrmKCPD";
            this.Text = "商品盘点";
            this.Load += new System.EventHandler(this.FrmKCPD_Load);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.panel_ck.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_clean_bz)).EndInit();
            this.header.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.searchBox.ResumeLayout(false);
            this.searchBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Utility.XPanel searchBox;
        private System.Windows.Forms.Label searchTips1;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.PictureBox searchClean1;
        private System.Windows.Forms.Label pageline;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label btnGoback;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private Utility.XLabel btn_clean_sp;
        private Utility.XLabel btn_selectsp;
        private Utility.XLabel btn_submit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Label lbl_bz;
        private System.Windows.Forms.TextBox txt_bz;
        private System.Windows.Forms.PictureBox lbl_clean_bz;
        private System.Windows.Forms.Label keyboard;
        private Utility.XLabel btn_quert_dj;
        private Utility.XLabel btn_input;
        private System.Windows.Forms.CheckBox cb_submit_print;
        private System.Windows.Forms.Panel panel5;
        private Utility.Controls.UcDataGridView ucDataGridView1;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label lbl_select_gys;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cb_scan_model;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Utility.XPanel panel_ck;
        private System.Windows.Forms.Label lbl_ck;
    }
}
