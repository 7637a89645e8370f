namespace UI
{
    partial class FrmFoodSearch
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.page = new Utility.XPanel();
            this.lblPage = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pageline = new System.Windows.Forms.Label();
            this.bodyNext = new System.Windows.Forms.Label();
            this.bodyPrevious = new System.Windows.Forms.Label();
            this.dgvProducts = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.keyboard = new System.Windows.Forms.Label();
            this.btn_addSp = new Utility.XLabel();
            this.ck_show_all = new System.Windows.Forms.CheckBox();
            this.ck_show_dbz = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnExport = new Utility.XLabel();
            this.btn_bach_addsp = new Utility.XLabel();
            this.searchBox = new Utility.XPanel();
            this.searchTips1 = new System.Windows.Forms.Label();
            this.txbFoodName = new System.Windows.Forms.TextBox();
            this.searchClean1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.panelNoData = new System.Windows.Forms.Panel();
            this.lab = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.category = new System.Windows.Forms.FlowLayoutPanel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.label5 = new System.Windows.Forms.Label();
            this.page.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).BeginInit();
            this.panel1.SuspendLayout();
            this.searchBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).BeginInit();
            this.panelNoData.SuspendLayout();
            this.panel2.SuspendLayout();
            this.category.SuspendLayout();
            this.SuspendLayout();
            // 
            // page
            // 
            this.page._BackColor = System.Drawing.Color.White;
            this.page._Border = 1;
            this.page._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.page._Radius = 15;
            this.page.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.page.Controls.Add(this.lblPage);
            this.page.Controls.Add(this.label3);
            this.page.Controls.Add(this.pageline);
            this.page.Controls.Add(this.bodyNext);
            this.page.Controls.Add(this.bodyPrevious);
            this.page.Location = new System.Drawing.Point(1048, 13);
            this.page.Name = "page";
            this.page.Size = new System.Drawing.Size(136, 38);
            this.page.TabIndex = 17;
            // 
            // lblPage
            // 
            this.lblPage.AutoSize = true;
            this.lblPage.BackColor = System.Drawing.Color.White;
            this.lblPage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.lblPage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPage.Location = new System.Drawing.Point(54, 10);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(31, 20);
            this.lblPage.TabIndex = 2;
            this.lblPage.Text = "0/0";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(99, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(1, 26);
            this.label3.TabIndex = 1;
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pageline
            // 
            this.pageline.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            this.pageline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pageline.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pageline.ForeColor = System.Drawing.Color.White;
            this.pageline.Location = new System.Drawing.Point(37, 5);
            this.pageline.Name = "pageline";
            this.pageline.Size = new System.Drawing.Size(1, 26);
            this.pageline.TabIndex = 0;
            this.pageline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bodyNext
            // 
            this.bodyNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyNext.BackColor = System.Drawing.Color.Transparent;
            this.bodyNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bodyNext.Image = global::UI.Properties.Resources.page_down;
            this.bodyNext.Location = new System.Drawing.Point(102, 1);
            this.bodyNext.Name = "bodyNext";
            this.bodyNext.Size = new System.Drawing.Size(31, 36);
            this.bodyNext.TabIndex = 0;
            this.bodyNext.Click += new System.EventHandler(this.bodyNext_Click);
            // 
            // bodyPrevious
            // 
            this.bodyPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyPrevious.BackColor = System.Drawing.Color.Transparent;
            this.bodyPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bodyPrevious.Image = global::UI.Properties.Resources.page_up;
            this.bodyPrevious.Location = new System.Drawing.Point(1, 1);
            this.bodyPrevious.Name = "bodyPrevious";
            this.bodyPrevious.Size = new System.Drawing.Size(38, 36);
            this.bodyPrevious.TabIndex = 0;
            this.bodyPrevious.Click += new System.EventHandler(this.bodyPrevious_Click);
            // 
            // dgvProducts
            // 
            this.dgvProducts.AccessibleName = "nolang";
            this.dgvProducts.AllowUserToAddRows = false;
            this.dgvProducts.AllowUserToOrderColumns = true;
            this.dgvProducts.AllowUserToResizeRows = false;
            this.dgvProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvProducts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvProducts.BackgroundColor = System.Drawing.Color.White;
            this.dgvProducts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProducts.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProducts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProducts.ColumnHeadersHeight = 42;
            this.dgvProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(253)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProducts.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProducts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvProducts.EnableHeadersVisualStyles = false;
            this.dgvProducts.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(206)))), ((int)(((byte)(219)))));
            this.dgvProducts.Location = new System.Drawing.Point(267, 64);
            this.dgvProducts.Name = "dgvProducts";
            this.dgvProducts.ReadOnly = true;
            this.dgvProducts.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProducts.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvProducts.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            this.dgvProducts.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvProducts.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvProducts.RowTemplate.Height = 42;
            this.dgvProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProducts.Size = new System.Drawing.Size(930, 511);
            this.dgvProducts.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.keyboard);
            this.panel1.Controls.Add(this.btn_addSp);
            this.panel1.Controls.Add(this.ck_show_all);
            this.panel1.Controls.Add(this.ck_show_dbz);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.page);
            this.panel1.Controls.Add(this.btn_bach_addsp);
            this.panel1.Controls.Add(this.searchBox);
            this.panel1.Location = new System.Drawing.Point(4, 582);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1209, 65);
            this.panel1.TabIndex = 14;
            // 
            // keyboard
            // 
            this.keyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard_sx;
            this.keyboard.Location = new System.Drawing.Point(290, 23);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 36;
            this.keyboard.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // btn_addSp
            // 
            this.btn_addSp._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_addSp._Border = 0;
            this.btn_addSp._BorderColor = System.Drawing.Color.White;
            this.btn_addSp._ForeColor = System.Drawing.Color.White;
            this.btn_addSp._Radius = 12;
            this.btn_addSp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_addSp.ForeColor = System.Drawing.Color.White;
            this.btn_addSp.Location = new System.Drawing.Point(814, 15);
            this.btn_addSp.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_addSp.Name = "btn_addSp";
            this.btn_addSp.Size = new System.Drawing.Size(93, 42);
            this.btn_addSp.TabIndex = 35;
            this.btn_addSp.Text = "新增商品";
            this.btn_addSp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_addSp.Click += new System.EventHandler(this.btn_addSp_Click);
            // 
            // ck_show_all
            // 
            this.ck_show_all.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_show_all.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_show_all.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ck_show_all.FlatAppearance.BorderSize = 0;
            this.ck_show_all.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_show_all.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ck_show_all.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ck_show_all.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_show_all.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_show_all.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ck_show_all.Image = global::UI.Properties.Resources.check_off;
            this.ck_show_all.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_show_all.Location = new System.Drawing.Point(492, 16);
            this.ck_show_all.Name = "ck_show_all";
            this.ck_show_all.Size = new System.Drawing.Size(195, 40);
            this.ck_show_all.TabIndex = 34;
            this.ck_show_all.Text = "打开界面，查询所有商品";
            this.ck_show_all.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_show_all.UseVisualStyleBackColor = true;
            this.ck_show_all.Visible = false;
            this.ck_show_all.Click += new System.EventHandler(this.ck_show_all_Click);
            // 
            // ck_show_dbz
            // 
            this.ck_show_dbz.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_show_dbz.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_show_dbz.Checked = true;
            this.ck_show_dbz.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_show_dbz.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ck_show_dbz.FlatAppearance.BorderSize = 0;
            this.ck_show_dbz.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_show_dbz.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ck_show_dbz.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ck_show_dbz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_show_dbz.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_show_dbz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ck_show_dbz.Image = global::UI.Properties.Resources.check_on;
            this.ck_show_dbz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_show_dbz.Location = new System.Drawing.Point(347, 16);
            this.ck_show_dbz.Name = "ck_show_dbz";
            this.ck_show_dbz.Size = new System.Drawing.Size(130, 40);
            this.ck_show_dbz.TabIndex = 33;
            this.ck_show_dbz.Text = "显示多包装";
            this.ck_show_dbz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_show_dbz.UseVisualStyleBackColor = true;
            this.ck_show_dbz.Visible = false;
            this.ck_show_dbz.Click += new System.EventHandler(this.ck_show_dbz_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.label4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Image = global::UI.Properties.Resources.search_while;
            this.label4.Location = new System.Drawing.Point(241, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 41);
            this.label4.TabIndex = 32;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // btnExport
            // 
            this.btnExport._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnExport._Border = 0;
            this.btnExport._BorderColor = System.Drawing.Color.White;
            this.btnExport._ForeColor = System.Drawing.Color.White;
            this.btnExport._Radius = 12;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Location = new System.Drawing.Point(930, 15);
            this.btnExport.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(93, 42);
            this.btnExport.TabIndex = 16;
            this.btnExport.Text = "导出";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExport.Visible = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btn_bach_addsp
            // 
            this.btn_bach_addsp._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_bach_addsp._Border = 0;
            this.btn_bach_addsp._BorderColor = System.Drawing.Color.White;
            this.btn_bach_addsp._ForeColor = System.Drawing.Color.White;
            this.btn_bach_addsp._Radius = 12;
            this.btn_bach_addsp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_bach_addsp.ForeColor = System.Drawing.Color.White;
            this.btn_bach_addsp.Location = new System.Drawing.Point(695, 15);
            this.btn_bach_addsp.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_bach_addsp.Name = "btn_bach_addsp";
            this.btn_bach_addsp.Size = new System.Drawing.Size(96, 42);
            this.btn_bach_addsp.TabIndex = 15;
            this.btn_bach_addsp.Text = "批量新增";
            this.btn_bach_addsp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_bach_addsp.Visible = false;
            this.btn_bach_addsp.Click += new System.EventHandler(this.btn_bach_addsp_Click);
            // 
            // searchBox
            // 
            this.searchBox._BackColor = System.Drawing.Color.White;
            this.searchBox._Border = 1;
            this.searchBox._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.searchBox._Radius = 8;
            this.searchBox.Controls.Add(this.searchTips1);
            this.searchBox.Controls.Add(this.txbFoodName);
            this.searchBox.Controls.Add(this.searchClean1);
            this.searchBox.Location = new System.Drawing.Point(8, 13);
            this.searchBox.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(279, 42);
            this.searchBox.TabIndex = 13;
            // 
            // searchTips1
            // 
            this.searchTips1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchTips1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.searchTips1.Location = new System.Drawing.Point(12, 6);
            this.searchTips1.Name = "searchTips1";
            this.searchTips1.Size = new System.Drawing.Size(215, 31);
            this.searchTips1.TabIndex = 1;
            this.searchTips1.Text = "商品名称/助记码";
            this.searchTips1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.searchTips1.Click += new System.EventHandler(this.Label_Click);
            // 
            // txbFoodName
            // 
            this.txbFoodName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbFoodName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txbFoodName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txbFoodName.Location = new System.Drawing.Point(4, 12);
            this.txbFoodName.Name = "txbFoodName";
            this.txbFoodName.Size = new System.Drawing.Size(192, 19);
            this.txbFoodName.TabIndex = 1;
            this.txbFoodName.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // searchClean1
            // 
            this.searchClean1.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.searchClean1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.searchClean1.Location = new System.Drawing.Point(202, 9);
            this.searchClean1.Name = "searchClean1";
            this.searchClean1.Size = new System.Drawing.Size(25, 25);
            this.searchClean1.TabIndex = 1;
            this.searchClean1.TabStop = false;
            this.searchClean1.Click += new System.EventHandler(this.Clean_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.label2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label2.Location = new System.Drawing.Point(0, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1214, 1);
            this.label2.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label1.Location = new System.Drawing.Point(15, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 24);
            this.label1.TabIndex = 10;
            this.label1.Text = "商品查询";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(1153, 1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 9;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panelNoData
            // 
            this.panelNoData.BackgroundImage = global::UI.Properties.Resources.not_data;
            this.panelNoData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelNoData.Controls.Add(this.lab);
            this.panelNoData.Location = new System.Drawing.Point(545, 221);
            this.panelNoData.Name = "panelNoData";
            this.panelNoData.Size = new System.Drawing.Size(343, 219);
            this.panelNoData.TabIndex = 18;
            this.panelNoData.Visible = false;
            // 
            // lab
            // 
            this.lab.AutoSize = true;
            this.lab.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lab.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.lab.Location = new System.Drawing.Point(135, 183);
            this.lab.Name = "lab";
            this.lab.Size = new System.Drawing.Size(93, 20);
            this.lab.TabIndex = 0;
            this.lab.Text = "暂无商品信息";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.category);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new System.Drawing.Point(12, 64);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(242, 511);
            this.panel2.TabIndex = 19;
            // 
            // category
            // 
            this.category.AutoScroll = true;
            this.category.BackColor = System.Drawing.Color.White;
            this.category.Controls.Add(this.treeView1);
            this.category.Dock = System.Windows.Forms.DockStyle.Fill;
            this.category.Location = new System.Drawing.Point(0, 47);
            this.category.Name = "category";
            this.category.Size = new System.Drawing.Size(242, 464);
            this.category.TabIndex = 29;
            // 
            // treeView1
            // 
            this.treeView1.AccessibleName = "nolang";
            this.treeView1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.treeView1.FullRowSelect = true;
            this.treeView1.HideSelection = false;
            this.treeView1.ItemHeight = 30;
            this.treeView1.Location = new System.Drawing.Point(3, 3);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(236, 455);
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(242, 47);
            this.label5.TabIndex = 30;
            this.label5.Text = "商品分类";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmFoodSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1214, 664);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelNoData);
            this.Controls.Add(this.dgvProducts);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmFoodSearch";
            this.Text = "打折";
            this.Load += new System.EventHandler(this.FrmFoodSearch_Load);
            this.page.ResumeLayout(false);
            this.page.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).EndInit();
            this.panel1.ResumeLayout(false);
            this.searchBox.ResumeLayout(false);
            this.searchBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).EndInit();
            this.panelNoData.ResumeLayout(false);
            this.panelNoData.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.category.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label2;
        private Utility.XPanel searchBox;
        private System.Windows.Forms.Label searchTips1;
        private System.Windows.Forms.TextBox txbFoodName;
        private System.Windows.Forms.PictureBox searchClean1;
        private System.Windows.Forms.Panel panel1;
        private Utility.XLabel btn_bach_addsp;
        private System.Windows.Forms.DataGridView dgvProducts;
        private Utility.XPanel page;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label pageline;
        private System.Windows.Forms.Label bodyNext;
        private System.Windows.Forms.Label bodyPrevious;
        private Utility.XLabel btnExport;
        private System.Windows.Forms.Panel panelNoData;
        private System.Windows.Forms.Label lab;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel category;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox ck_show_all;
        private System.Windows.Forms.CheckBox ck_show_dbz;
        private Utility.XLabel btn_addSp;
        private System.Windows.Forms.Label keyboard;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TreeView treeView1;
    }
}
