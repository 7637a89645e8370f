namespace UI
{
    partial class FrmLablePrint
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelNoData = new System.Windows.Forms.Panel();
            this.lab = new System.Windows.Forms.Label();
            this.dgvProducts = new System.Windows.Forms.DataGridView();
            this.page = new Utility.XPanel();
            this.lblPage = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pageline = new System.Windows.Forms.Label();
            this.bodyNext = new System.Windows.Forms.Label();
            this.bodyPrevious = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.canvasbase = new System.Windows.Forms.FlowLayoutPanel();
            this.header = new System.Windows.Forms.Panel();
            this.panel_1024 = new System.Windows.Forms.Panel();
            this.btnGoback = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lbl_selectsp = new Utility.XLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.keyboard = new System.Windows.Forms.Label();
            this.panel_1366 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.xPanel8 = new Utility.XPanel();
            this.lblSize = new Utility.NumericUpDownEx();
            this.ck_check_all = new System.Windows.Forms.CheckBox();
            this.btn_view = new Utility.XLabel();
            this.xLabel6 = new Utility.XLabel();
            this.xLabel4 = new Utility.XLabel();
            this.btn_print = new Utility.XLabel();
            this.btn_show_checked_sp = new Utility.XLabel();
            this.searchBox = new Utility.XPanel();
            this.searchTips1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txbFoodName = new System.Windows.Forms.TextBox();
            this.searchClean1 = new System.Windows.Forms.PictureBox();
            this.panel2.SuspendLayout();
            this.panelNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).BeginInit();
            this.page.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.header.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel_1366.SuspendLayout();
            this.xPanel8.SuspendLayout();
            this.searchBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panelNoData);
            this.panel2.Controls.Add(this.dgvProducts);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(260, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1006, 650);
            this.panel2.TabIndex = 36;
            // 
            // panelNoData
            // 
            this.panelNoData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNoData.BackgroundImage = global::UI.Properties.Resources.not_data;
            this.panelNoData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelNoData.Controls.Add(this.lab);
            this.panelNoData.Location = new System.Drawing.Point(2, 0);
            this.panelNoData.Name = "panelNoData";
            this.panelNoData.Size = new System.Drawing.Size(1001, 648);
            this.panelNoData.TabIndex = 18;
            // 
            // lab
            // 
            this.lab.AutoSize = true;
            this.lab.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lab.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.lab.Location = new System.Drawing.Point(451, 389);
            this.lab.Name = "lab";
            this.lab.Size = new System.Drawing.Size(93, 20);
            this.lab.TabIndex = 0;
            this.lab.Text = "暂无商品信息";
            // 
            // dgvProducts
            // 
            this.dgvProducts.AllowUserToAddRows = false;
            this.dgvProducts.AllowUserToOrderColumns = true;
            this.dgvProducts.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(244, 246, 251);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(255, 246, 237);
            this.dgvProducts.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProducts.BackgroundColor = System.Drawing.Color.White;
            this.dgvProducts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProducts.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProducts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProducts.ColumnHeadersHeight = 42;
            this.dgvProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 246, 237);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProducts.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProducts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvProducts.EnableHeadersVisualStyles = false;
            this.dgvProducts.GridColor = System.Drawing.Color.FromArgb(198, 206, 219);
            this.dgvProducts.Location = new System.Drawing.Point(0, 0);
            this.dgvProducts.Name = "dgvProducts";
            this.dgvProducts.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProducts.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvProducts.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            this.dgvProducts.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvProducts.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvProducts.RowTemplate.Height = 42;
            this.dgvProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProducts.Size = new System.Drawing.Size(1006, 650);
            this.dgvProducts.TabIndex = 15;
            this.dgvProducts.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProducts_CellClick);
            // 
            // page
            // 
            this.page._BackColor = System.Drawing.Color.White;
            this.page._Border = 1;
            this.page._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.page._Radius = 15;
            this.page.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.page.Controls.Add(this.lblPage);
            this.page.Controls.Add(this.label3);
            this.page.Controls.Add(this.pageline);
            this.page.Controls.Add(this.bodyNext);
            this.page.Controls.Add(this.bodyPrevious);
            this.page.Location = new System.Drawing.Point(191, 6);
            this.page.Name = "page";
            this.page.Size = new System.Drawing.Size(136, 38);
            this.page.TabIndex = 17;
            this.page.Visible = false;
            // 
            // lblPage
            // 
            this.lblPage.AutoSize = true;
            this.lblPage.BackColor = System.Drawing.Color.White;
            this.lblPage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPage.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lblPage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPage.Location = new System.Drawing.Point(54, 10);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(31, 20);
            this.lblPage.TabIndex = 2;
            this.lblPage.Text = "0/0";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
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
            this.pageline.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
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
            // panel3
            // 
            this.panel3.Controls.Add(this.treeView1);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(260, 650);
            this.panel3.TabIndex = 37;
            // 
            // treeView1
            // 
            this.treeView1.AccessibleName = "nolang";
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.treeView1.HideSelection = false;
            this.treeView1.ItemHeight = 30;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(260, 436);
            this.treeView1.TabIndex = 36;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel5.Controls.Add(this.canvasbase);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 436);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(260, 214);
            this.panel5.TabIndex = 35;
            // 
            // canvasbase
            // 
            this.canvasbase.AutoScroll = true;
            this.canvasbase.BackColor = System.Drawing.Color.White;
            this.canvasbase.Location = new System.Drawing.Point(7, 7);
            this.canvasbase.Name = "canvasbase";
            this.canvasbase.Size = new System.Drawing.Size(246, 153);
            this.canvasbase.TabIndex = 33;
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.header.Controls.Add(this.panel_1024);
            this.header.Controls.Add(this.page);
            this.header.Controls.Add(this.btnGoback);
            this.header.Controls.Add(this.lblTitle);
            this.header.Controls.Add(this.lbl_selectsp);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(1266, 50);
            this.header.TabIndex = 34;
            // 
            // panel_1024
            // 
            this.panel_1024.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_1024.Location = new System.Drawing.Point(922, 2);
            this.panel_1024.Name = "panel_1024";
            this.panel_1024.Size = new System.Drawing.Size(339, 50);
            this.panel_1024.TabIndex = 39;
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
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(1266, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "标签打印";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_selectsp
            // 
            this.lbl_selectsp._BackColor = System.Drawing.Color.Transparent;
            this.lbl_selectsp._Border = 1;
            this.lbl_selectsp._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lbl_selectsp._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lbl_selectsp._Radius = 3;
            this.lbl_selectsp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_selectsp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_selectsp.ForeColor = System.Drawing.Color.White;
            this.lbl_selectsp.Location = new System.Drawing.Point(1072, -2);
            this.lbl_selectsp.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.lbl_selectsp.Name = "lbl_selectsp";
            this.lbl_selectsp.Size = new System.Drawing.Size(91, 42);
            this.lbl_selectsp.TabIndex = 37;
            this.lbl_selectsp.Text = "引入商品";
            this.lbl_selectsp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_selectsp.Visible = false;
            this.lbl_selectsp.Click += new System.EventHandler(this.lbl_selectsp_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.keyboard);
            this.panel4.Controls.Add(this.panel_1366);
            this.panel4.Controls.Add(this.btn_view);
            this.panel4.Controls.Add(this.xLabel6);
            this.panel4.Controls.Add(this.xLabel4);
            this.panel4.Controls.Add(this.btn_print);
            this.panel4.Controls.Add(this.btn_show_checked_sp);
            this.panel4.Controls.Add(this.searchBox);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 700);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1266, 68);
            this.panel4.TabIndex = 38;
            // 
            // keyboard
            // 
            this.keyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard_sx;
            this.keyboard.Location = new System.Drawing.Point(475, 25);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 52;
            this.keyboard.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // panel_1366
            // 
            this.panel_1366.Controls.Add(this.label25);
            this.panel_1366.Controls.Add(this.xPanel8);
            this.panel_1366.Controls.Add(this.ck_check_all);
            this.panel_1366.Location = new System.Drawing.Point(528, 12);
            this.panel_1366.Name = "panel_1366";
            this.panel_1366.Size = new System.Drawing.Size(339, 50);
            this.panel_1366.TabIndex = 2;
            // 
            // label25
            // 
            this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label25.BackColor = System.Drawing.Color.White;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label25.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label25.Location = new System.Drawing.Point(9, 7);
            this.label25.Margin = new System.Windows.Forms.Padding(0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(106, 38);
            this.label25.TabIndex = 50;
            this.label25.Text = "商品打印数量";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xPanel8
            // 
            this.xPanel8._BackColor = System.Drawing.Color.White;
            this.xPanel8._Border = 1;
            this.xPanel8._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel8._Radius = 5;
            this.xPanel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel8.Controls.Add(this.lblSize);
            this.xPanel8.Location = new System.Drawing.Point(128, 6);
            this.xPanel8.Name = "xPanel8";
            this.xPanel8.Size = new System.Drawing.Size(127, 40);
            this.xPanel8.TabIndex = 42;
            // 
            // lblSize
            // 
            this.lblSize.BackColor = System.Drawing.Color.White;
            this.lblSize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lblSize.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.lblSize.Location = new System.Drawing.Point(3, 2);
            this.lblSize.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.lblSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(120, 36);
            this.lblSize.TabIndex = 51;
            this.lblSize.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.lblSize.NumericValueChanged += new Utility.NumericUpDownEx.TextBoxChangedHandle(this.lblSize_NumericValueChanged);
            // 
            // ck_check_all
            // 
            this.ck_check_all.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ck_check_all.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_check_all.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_check_all.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ck_check_all.FlatAppearance.BorderSize = 0;
            this.ck_check_all.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.ck_check_all.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.ck_check_all.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.ck_check_all.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_check_all.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_check_all.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_check_all.Image = global::UI.Properties.Resources.check_off;
            this.ck_check_all.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_check_all.Location = new System.Drawing.Point(264, 7);
            this.ck_check_all.Name = "ck_check_all";
            this.ck_check_all.Size = new System.Drawing.Size(67, 40);
            this.ck_check_all.TabIndex = 41;
            this.ck_check_all.Text = "全选";
            this.ck_check_all.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_check_all.UseVisualStyleBackColor = true;
            this.ck_check_all.CheckedChanged += new System.EventHandler(this.ck_check_all_CheckedChanged);
            // 
            // btn_view
            // 
            this.btn_view._BackColor = System.Drawing.Color.Transparent;
            this.btn_view._Border = 1;
            this.btn_view._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_view._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_view._Radius = 3;
            this.btn_view.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_view.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_view.ForeColor = System.Drawing.Color.White;
            this.btn_view.Location = new System.Drawing.Point(1062, 13);
            this.btn_view.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_view.Name = "btn_view";
            this.btn_view.Size = new System.Drawing.Size(91, 42);
            this.btn_view.TabIndex = 51;
            this.btn_view.Text = "预览";
            this.btn_view.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_view.Click += new System.EventHandler(this.btn_view_Click);
            // 
            // xLabel6
            // 
            this.xLabel6._BackColor = System.Drawing.Color.Transparent;
            this.xLabel6._Border = 1;
            this.xLabel6._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel6._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel6._Radius = 3;
            this.xLabel6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel6.ForeColor = System.Drawing.Color.White;
            this.xLabel6.Location = new System.Drawing.Point(111, 12);
            this.xLabel6.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xLabel6.Name = "xLabel6";
            this.xLabel6.Size = new System.Drawing.Size(91, 42);
            this.xLabel6.TabIndex = 40;
            this.xLabel6.Text = "设计标签";
            this.xLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel6.Click += new System.EventHandler(this.xLabel6_Click);
            // 
            // xLabel4
            // 
            this.xLabel4._BackColor = System.Drawing.Color.Transparent;
            this.xLabel4._Border = 1;
            this.xLabel4._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel4._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel4._Radius = 3;
            this.xLabel4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel4.ForeColor = System.Drawing.Color.White;
            this.xLabel4.Location = new System.Drawing.Point(14, 12);
            this.xLabel4.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xLabel4.Name = "xLabel4";
            this.xLabel4.Size = new System.Drawing.Size(91, 42);
            this.xLabel4.TabIndex = 39;
            this.xLabel4.Text = "选择标签";
            this.xLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel4.Click += new System.EventHandler(this.xLabel4_Click);
            // 
            // btn_print
            // 
            this.btn_print._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btn_print._Border = 0;
            this.btn_print._BorderColor = System.Drawing.Color.White;
            this.btn_print._ForeColor = System.Drawing.Color.White;
            this.btn_print._Radius = 3;
            this.btn_print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_print.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_print.ForeColor = System.Drawing.Color.White;
            this.btn_print.Location = new System.Drawing.Point(1160, 13);
            this.btn_print.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(91, 42);
            this.btn_print.TabIndex = 38;
            this.btn_print.Text = "打印";
            this.btn_print.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // btn_show_checked_sp
            // 
            this.btn_show_checked_sp._BackColor = System.Drawing.Color.Transparent;
            this.btn_show_checked_sp._Border = 1;
            this.btn_show_checked_sp._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_show_checked_sp._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_show_checked_sp._Radius = 3;
            this.btn_show_checked_sp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_show_checked_sp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_show_checked_sp.ForeColor = System.Drawing.Color.White;
            this.btn_show_checked_sp.Location = new System.Drawing.Point(957, 13);
            this.btn_show_checked_sp.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_show_checked_sp.Name = "btn_show_checked_sp";
            this.btn_show_checked_sp.Size = new System.Drawing.Size(95, 42);
            this.btn_show_checked_sp.TabIndex = 36;
            this.btn_show_checked_sp.Text = "显示已选商品";
            this.btn_show_checked_sp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_show_checked_sp.Click += new System.EventHandler(this.btn_show_checked_sp_Click);
            // 
            // searchBox
            // 
            this.searchBox._BackColor = System.Drawing.Color.White;
            this.searchBox._Border = 1;
            this.searchBox._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.searchBox._Radius = 8;
            this.searchBox.Controls.Add(this.searchTips1);
            this.searchBox.Controls.Add(this.label4);
            this.searchBox.Controls.Add(this.txbFoodName);
            this.searchBox.Controls.Add(this.searchClean1);
            this.searchBox.Location = new System.Drawing.Point(211, 12);
            this.searchBox.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(257, 42);
            this.searchBox.TabIndex = 13;
            // 
            // searchTips1
            // 
            this.searchTips1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchTips1.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.searchTips1.Location = new System.Drawing.Point(15, 6);
            this.searchTips1.Name = "searchTips1";
            this.searchTips1.Size = new System.Drawing.Size(193, 31);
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
            this.label4.Location = new System.Drawing.Point(208, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 40);
            this.label4.TabIndex = 32;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // txbFoodName
            // 
            this.txbFoodName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbFoodName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txbFoodName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txbFoodName.Location = new System.Drawing.Point(11, 12);
            this.txbFoodName.Name = "txbFoodName";
            this.txbFoodName.Size = new System.Drawing.Size(166, 19);
            this.txbFoodName.TabIndex = 1;
            this.txbFoodName.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // searchClean1
            // 
            this.searchClean1.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.searchClean1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.searchClean1.Location = new System.Drawing.Point(181, 9);
            this.searchClean1.Name = "searchClean1";
            this.searchClean1.Size = new System.Drawing.Size(25, 25);
            this.searchClean1.TabIndex = 1;
            this.searchClean1.TabStop = false;
            this.searchClean1.Click += new System.EventHandler(this.Clean_Click);
            // 
            // FrmLablePrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1266, 768);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.header);
            this.Controls.Add(this.panel4);
            this.Name = "FrmLablePrint";
            this.Text = "标签打印";
            this.Load += new System.EventHandler(this.FrmLablePrint_Load);
            this.panel2.ResumeLayout(false);
            this.panelNoData.ResumeLayout(false);
            this.panelNoData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).EndInit();
            this.page.ResumeLayout(false);
            this.page.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.header.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel_1366.ResumeLayout(false);
            this.xPanel8.ResumeLayout(false);
            this.searchBox.ResumeLayout(false);
            this.searchBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).EndInit();
            this.ResumeLayout(false);

        }

        private Utility.XPanel searchBox;
        private System.Windows.Forms.Label searchTips1;
        private System.Windows.Forms.TextBox txbFoodName;
        private System.Windows.Forms.PictureBox searchClean1;
        private System.Windows.Forms.DataGridView dgvProducts;
        private Utility.XPanel page;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label pageline;
        private System.Windows.Forms.Label bodyNext;
        private System.Windows.Forms.Label bodyPrevious;
        private System.Windows.Forms.Panel panelNoData;
        private System.Windows.Forms.Label lab;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label btnGoback;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.FlowLayoutPanel canvasbase;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private Utility.XLabel btn_show_checked_sp;
        private Utility.XLabel btn_print;
        private Utility.XLabel lbl_selectsp;
        private Utility.XLabel xLabel6;
        private Utility.XLabel xLabel4;
        private System.Windows.Forms.CheckBox ck_check_all;
        private Utility.XPanel xPanel8;
        private Utility.NumericUpDownEx lblSize;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Panel panel5;
        private Utility.XLabel btn_view;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Panel panel_1024;
        private System.Windows.Forms.Panel panel_1366;
        private System.Windows.Forms.Label keyboard;
    }
}
