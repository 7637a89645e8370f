namespace UI
{
    partial class FrmSpKc
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            this.body = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.header = new System.Windows.Forms.FlowLayoutPanel();
            this.xPanel7 = new Utility.XPanel();
            this.lbl_barcode = new System.Windows.Forms.Label();
            this.txt_barcode = new System.Windows.Forms.TextBox();
            this.searchClean3 = new System.Windows.Forms.PictureBox();
            this.xPanel3 = new Utility.XPanel();
            this.lbl_bm = new System.Windows.Forms.Label();
            this.txt_bm = new System.Windows.Forms.TextBox();
            this.btn_bm_clear = new System.Windows.Forms.PictureBox();
            this.xPanel9 = new Utility.XPanel();
            this.lbl_mc = new System.Windows.Forms.Label();
            this.txt_mc = new System.Windows.Forms.TextBox();
            this.searchClean5 = new System.Windows.Forms.PictureBox();
            this.xPanel4 = new Utility.XPanel();
            this.lbl_zjm = new System.Windows.Forms.Label();
            this.txt_zjm = new System.Windows.Forms.TextBox();
            this.btn_zjm_clear = new System.Windows.Forms.PictureBox();
            this.xPanel1 = new Utility.XPanel();
            this.lbl_spfl = new System.Windows.Forms.Label();
            this.txt_spfl = new System.Windows.Forms.TextBox();
            this.xPanel5 = new Utility.XPanel();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.xPanel2 = new Utility.XPanel();
            this.ck_kc = new System.Windows.Forms.CheckBox();
            this.btnSearch = new Utility.XLabel();
            this.xLabel2 = new Utility.XLabel();
            this.comboBox0 = new System.Windows.Forms.ComboBox();
            this.footer = new System.Windows.Forms.Panel();
            this.btn_print = new Utility.XLabel();
            this.keyboard = new System.Windows.Forms.Label();
            this.btnExport = new Utility.XLabel();
            this.aspNetPager = new System.Windows.Forms.FlowLayoutPanel();
            this.body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.header.SuspendLayout();
            this.xPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean3)).BeginInit();
            this.xPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_bm_clear)).BeginInit();
            this.xPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean5)).BeginInit();
            this.xPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_zjm_clear)).BeginInit();
            this.xPanel1.SuspendLayout();
            this.xPanel5.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.footer.SuspendLayout();
            this.SuspendLayout();
            // 
            // body
            // 
            this.body.Controls.Add(this.dataGridView1);
            this.body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.body.Location = new System.Drawing.Point(0, 102);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(954, 561);
            this.body.TabIndex = 4;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            dataGridViewCellStyle15.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridView1.ColumnHeadersHeight = 42;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(253)))));
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(206)))), ((int)(((byte)(219)))));
            this.dataGridView1.Location = new System.Drawing.Point(15, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.White;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle18;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dataGridView1.RowTemplate.Height = 42;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(924, 561);
            this.dataGridView1.TabIndex = 0;
            // 
            // header
            // 
            this.header.AutoScroll = true;
            this.header.AutoSize = true;
            this.header.Controls.Add(this.xPanel7);
            this.header.Controls.Add(this.xPanel3);
            this.header.Controls.Add(this.xPanel9);
            this.header.Controls.Add(this.xPanel4);
            this.header.Controls.Add(this.xPanel1);
            this.header.Controls.Add(this.xPanel5);
            this.header.Controls.Add(this.xPanel2);
            this.header.Controls.Add(this.btnSearch);
            this.header.Controls.Add(this.xLabel2);
            this.header.Controls.Add(this.comboBox0);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.header.Size = new System.Drawing.Size(954, 102);
            this.header.TabIndex = 3;
            // 
            // xPanel7
            // 
            this.xPanel7._BackColor = System.Drawing.Color.White;
            this.xPanel7._Border = 1;
            this.xPanel7._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.xPanel7._Radius = 8;
            this.xPanel7.Controls.Add(this.lbl_barcode);
            this.xPanel7.Controls.Add(this.txt_barcode);
            this.xPanel7.Controls.Add(this.searchClean3);
            this.xPanel7.Location = new System.Drawing.Point(10, 9);
            this.xPanel7.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel7.Name = "xPanel7";
            this.xPanel7.Size = new System.Drawing.Size(173, 42);
            this.xPanel7.TabIndex = 7;
            // 
            // lbl_barcode
            // 
            this.lbl_barcode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_barcode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.lbl_barcode.Location = new System.Drawing.Point(9, 6);
            this.lbl_barcode.Name = "lbl_barcode";
            this.lbl_barcode.Size = new System.Drawing.Size(162, 31);
            this.lbl_barcode.TabIndex = 1;
            this.lbl_barcode.Text = "条码";
            this.lbl_barcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_barcode.Click += new System.EventHandler(this.Label_Click);
            // 
            // txt_barcode
            // 
            this.txt_barcode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_barcode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_barcode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txt_barcode.Location = new System.Drawing.Point(4, 12);
            this.txt_barcode.Name = "txt_barcode";
            this.txt_barcode.Size = new System.Drawing.Size(141, 19);
            this.txt_barcode.TabIndex = 1;
            this.txt_barcode.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // searchClean3
            // 
            this.searchClean3.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.searchClean3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.searchClean3.Location = new System.Drawing.Point(145, 9);
            this.searchClean3.Name = "searchClean3";
            this.searchClean3.Size = new System.Drawing.Size(25, 25);
            this.searchClean3.TabIndex = 1;
            this.searchClean3.TabStop = false;
            this.searchClean3.Click += new System.EventHandler(this.Clean_Click);
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.xPanel3._Radius = 8;
            this.xPanel3.Controls.Add(this.lbl_bm);
            this.xPanel3.Controls.Add(this.txt_bm);
            this.xPanel3.Controls.Add(this.btn_bm_clear);
            this.xPanel3.Location = new System.Drawing.Point(188, 9);
            this.xPanel3.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(173, 42);
            this.xPanel3.TabIndex = 13;
            // 
            // lbl_bm
            // 
            this.lbl_bm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_bm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.lbl_bm.Location = new System.Drawing.Point(9, 6);
            this.lbl_bm.Name = "lbl_bm";
            this.lbl_bm.Size = new System.Drawing.Size(163, 31);
            this.lbl_bm.TabIndex = 1;
            this.lbl_bm.Text = "编码";
            this.lbl_bm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_bm.Click += new System.EventHandler(this.Label_Click);
            // 
            // txt_bm
            // 
            this.txt_bm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_bm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_bm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txt_bm.Location = new System.Drawing.Point(4, 12);
            this.txt_bm.Name = "txt_bm";
            this.txt_bm.Size = new System.Drawing.Size(141, 19);
            this.txt_bm.TabIndex = 1;
            this.txt_bm.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // btn_bm_clear
            // 
            this.btn_bm_clear.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.btn_bm_clear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_bm_clear.Location = new System.Drawing.Point(145, 9);
            this.btn_bm_clear.Name = "btn_bm_clear";
            this.btn_bm_clear.Size = new System.Drawing.Size(25, 25);
            this.btn_bm_clear.TabIndex = 1;
            this.btn_bm_clear.TabStop = false;
            this.btn_bm_clear.Click += new System.EventHandler(this.Clean_Click);
            // 
            // xPanel9
            // 
            this.xPanel9._BackColor = System.Drawing.Color.White;
            this.xPanel9._Border = 1;
            this.xPanel9._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.xPanel9._Radius = 8;
            this.xPanel9.Controls.Add(this.lbl_mc);
            this.xPanel9.Controls.Add(this.txt_mc);
            this.xPanel9.Controls.Add(this.searchClean5);
            this.xPanel9.Location = new System.Drawing.Point(366, 9);
            this.xPanel9.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel9.Name = "xPanel9";
            this.xPanel9.Size = new System.Drawing.Size(171, 42);
            this.xPanel9.TabIndex = 9;
            // 
            // lbl_mc
            // 
            this.lbl_mc.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_mc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.lbl_mc.Location = new System.Drawing.Point(11, 6);
            this.lbl_mc.Name = "lbl_mc";
            this.lbl_mc.Size = new System.Drawing.Size(156, 31);
            this.lbl_mc.TabIndex = 1;
            this.lbl_mc.Text = "商品名称";
            this.lbl_mc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_mc.Click += new System.EventHandler(this.Label_Click);
            // 
            // txt_mc
            // 
            this.txt_mc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_mc.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_mc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txt_mc.Location = new System.Drawing.Point(4, 12);
            this.txt_mc.Name = "txt_mc";
            this.txt_mc.Size = new System.Drawing.Size(130, 19);
            this.txt_mc.TabIndex = 1;
            this.txt_mc.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // searchClean5
            // 
            this.searchClean5.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.searchClean5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.searchClean5.Location = new System.Drawing.Point(142, 8);
            this.searchClean5.Name = "searchClean5";
            this.searchClean5.Size = new System.Drawing.Size(25, 25);
            this.searchClean5.TabIndex = 1;
            this.searchClean5.TabStop = false;
            this.searchClean5.Click += new System.EventHandler(this.Clean_Click);
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.White;
            this.xPanel4._Border = 1;
            this.xPanel4._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.xPanel4._Radius = 8;
            this.xPanel4.Controls.Add(this.lbl_zjm);
            this.xPanel4.Controls.Add(this.txt_zjm);
            this.xPanel4.Controls.Add(this.btn_zjm_clear);
            this.xPanel4.Location = new System.Drawing.Point(542, 9);
            this.xPanel4.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new System.Drawing.Size(171, 42);
            this.xPanel4.TabIndex = 14;
            // 
            // lbl_zjm
            // 
            this.lbl_zjm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_zjm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.lbl_zjm.Location = new System.Drawing.Point(11, 6);
            this.lbl_zjm.Name = "lbl_zjm";
            this.lbl_zjm.Size = new System.Drawing.Size(157, 31);
            this.lbl_zjm.TabIndex = 1;
            this.lbl_zjm.Text = "助记码";
            this.lbl_zjm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_zjm.Click += new System.EventHandler(this.Label_Click);
            // 
            // txt_zjm
            // 
            this.txt_zjm.BackColor = System.Drawing.Color.White;
            this.txt_zjm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_zjm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_zjm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txt_zjm.Location = new System.Drawing.Point(4, 12);
            this.txt_zjm.Name = "txt_zjm";
            this.txt_zjm.Size = new System.Drawing.Size(130, 19);
            this.txt_zjm.TabIndex = 1;
            this.txt_zjm.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // btn_zjm_clear
            // 
            this.btn_zjm_clear.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.btn_zjm_clear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_zjm_clear.Location = new System.Drawing.Point(142, 8);
            this.btn_zjm_clear.Name = "btn_zjm_clear";
            this.btn_zjm_clear.Size = new System.Drawing.Size(25, 25);
            this.btn_zjm_clear.TabIndex = 1;
            this.btn_zjm_clear.TabStop = false;
            this.btn_zjm_clear.Click += new System.EventHandler(this.Clean_Click);
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.xPanel1._Radius = 8;
            this.xPanel1.Controls.Add(this.lbl_spfl);
            this.xPanel1.Controls.Add(this.txt_spfl);
            this.xPanel1.Location = new System.Drawing.Point(718, 9);
            this.xPanel1.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(168, 42);
            this.xPanel1.TabIndex = 1;
            // 
            // lbl_spfl
            // 
            this.lbl_spfl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_spfl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.lbl_spfl.Location = new System.Drawing.Point(16, 6);
            this.lbl_spfl.Name = "lbl_spfl";
            this.lbl_spfl.Size = new System.Drawing.Size(149, 31);
            this.lbl_spfl.TabIndex = 3;
            this.lbl_spfl.Text = "商品分类";
            this.lbl_spfl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_spfl.Click += new System.EventHandler(this.txt_spfl_Click);
            // 
            // txt_spfl
            // 
            this.txt_spfl.BackColor = System.Drawing.Color.White;
            this.txt_spfl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_spfl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_spfl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txt_spfl.Location = new System.Drawing.Point(10, 12);
            this.txt_spfl.Name = "txt_spfl";
            this.txt_spfl.ReadOnly = true;
            this.txt_spfl.Size = new System.Drawing.Size(141, 19);
            this.txt_spfl.TabIndex = 2;
            this.txt_spfl.Click += new System.EventHandler(this.txt_spfl_Click);
            this.txt_spfl.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // xPanel5
            // 
            this.xPanel5._BackColor = System.Drawing.Color.White;
            this.xPanel5._Border = 1;
            this.xPanel5._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.xPanel5._Radius = 8;
            this.xPanel5.Controls.Add(this.comboBox4);
            this.xPanel5.Location = new System.Drawing.Point(10, 60);
            this.xPanel5.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel5.Name = "xPanel5";
            this.xPanel5.Size = new System.Drawing.Size(113, 42);
            this.xPanel5.TabIndex = 5;
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(5, 7);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(100, 28);
            this.comboBox4.TabIndex = 1;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.xPanel2._Radius = 8;
            this.xPanel2.Controls.Add(this.ck_kc);
            this.xPanel2.Location = new System.Drawing.Point(128, 60);
            this.xPanel2.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(146, 42);
            this.xPanel2.TabIndex = 12;
            // 
            // ck_kc
            // 
            this.ck_kc.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_kc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_kc.Checked = true;
            this.ck_kc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_kc.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ck_kc.FlatAppearance.BorderSize = 0;
            this.ck_kc.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.ck_kc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.ck_kc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.ck_kc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_kc.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_kc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ck_kc.Image = global::UI.Properties.Resources.check_on;
            this.ck_kc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_kc.Location = new System.Drawing.Point(3, 1);
            this.ck_kc.Name = "ck_kc";
            this.ck_kc.Size = new System.Drawing.Size(140, 40);
            this.ck_kc.TabIndex = 9;
            this.ck_kc.Text = "只查有库存商品";
            this.ck_kc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_kc.UseVisualStyleBackColor = true;
            this.ck_kc.CheckedChanged += new System.EventHandler(this.ck_base_tj_scale_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = System.Drawing.Color.White;
            this.btnSearch._ForeColor = System.Drawing.Color.White;
            this.btnSearch._Radius = 12;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(279, 60);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(72, 42);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "查询";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // xLabel2
            // 
            this.xLabel2._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.xLabel2._Border = 0;
            this.xLabel2._BorderColor = System.Drawing.Color.White;
            this.xLabel2._ForeColor = System.Drawing.Color.White;
            this.xLabel2._Radius = 12;
            this.xLabel2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel2.ForeColor = System.Drawing.Color.White;
            this.xLabel2.Location = new System.Drawing.Point(356, 60);
            this.xLabel2.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Size = new System.Drawing.Size(98, 42);
            this.xLabel2.TabIndex = 11;
            this.xLabel2.Text = "恢复默认布局";
            this.xLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel2.Click += new System.EventHandler(this.xLabel2_Click);
            // 
            // comboBox0
            // 
            this.comboBox0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox0.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.comboBox0.FormattingEnabled = true;
            this.comboBox0.Location = new System.Drawing.Point(457, 54);
            this.comboBox0.Name = "comboBox0";
            this.comboBox0.Size = new System.Drawing.Size(80, 28);
            this.comboBox0.TabIndex = 1;
            this.comboBox0.Visible = false;
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.Color.White;
            this.footer.Controls.Add(this.btn_print);
            this.footer.Controls.Add(this.keyboard);
            this.footer.Controls.Add(this.btnExport);
            this.footer.Controls.Add(this.aspNetPager);
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 663);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(954, 60);
            this.footer.TabIndex = 1;
            // 
            // btn_print
            // 
            this.btn_print._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_print._Border = 0;
            this.btn_print._BorderColor = System.Drawing.Color.White;
            this.btn_print._ForeColor = System.Drawing.Color.White;
            this.btn_print._Radius = 12;
            this.btn_print.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_print.ForeColor = System.Drawing.Color.White;
            this.btn_print.Location = new System.Drawing.Point(156, 9);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(120, 42);
            this.btn_print.TabIndex = 26;
            this.btn_print.Text = "打印";
            this.btn_print.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_print.Visible = false;
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // keyboard
            // 
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard_sx;
            this.keyboard.Location = new System.Drawing.Point(161, 21);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 24;
            this.keyboard.Click += new System.EventHandler(this.keyboard_Click);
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
            this.btnExport.Location = new System.Drawing.Point(15, 9);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(120, 42);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "导出";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // aspNetPager
            // 
            this.aspNetPager.BackColor = System.Drawing.Color.Transparent;
            this.aspNetPager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aspNetPager.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.aspNetPager.Location = new System.Drawing.Point(0, 0);
            this.aspNetPager.Name = "aspNetPager";
            this.aspNetPager.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.aspNetPager.Size = new System.Drawing.Size(954, 60);
            this.aspNetPager.TabIndex = 1;
            // 
            // FrmSpKc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.body);
            this.Controls.Add(this.header);
            this.Controls.Add(this.footer);
            this.Name = "FrmSpKc";
            this.Text = "商品库存查询";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSpKc_FormClosing);
            this.Load += new System.EventHandler(this.FrmSpKc_Load);
            this.body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.header.ResumeLayout(false);
            this.xPanel7.ResumeLayout(false);
            this.xPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean3)).EndInit();
            this.xPanel3.ResumeLayout(false);
            this.xPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_bm_clear)).EndInit();
            this.xPanel9.ResumeLayout(false);
            this.xPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean5)).EndInit();
            this.xPanel4.ResumeLayout(false);
            this.xPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_zjm_clear)).EndInit();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.xPanel5.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.footer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.FlowLayoutPanel aspNetPager;
        private Utility.XLabel btnSearch;
        private Utility.XLabel btnExport;
        private System.Windows.Forms.Panel footer;
        private System.Windows.Forms.ComboBox comboBox0;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.FlowLayoutPanel header;
        private System.Windows.Forms.Panel body;
        private Utility.XPanel xPanel5;
        private System.Windows.Forms.ComboBox comboBox4;
        private Utility.XPanel xPanel7;
        private System.Windows.Forms.Label lbl_barcode;
        private System.Windows.Forms.TextBox txt_barcode;
        private System.Windows.Forms.PictureBox searchClean3;
        private Utility.XPanel xPanel9;
        private System.Windows.Forms.Label lbl_mc;
        private System.Windows.Forms.TextBox txt_mc;
        private System.Windows.Forms.PictureBox searchClean5;
        private System.Windows.Forms.Label keyboard;
        private Utility.XLabel xLabel2;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.CheckBox ck_kc;
        private Utility.XPanel xPanel3;
        private System.Windows.Forms.Label lbl_bm;
        private System.Windows.Forms.TextBox txt_bm;
        private System.Windows.Forms.PictureBox btn_bm_clear;
        private Utility.XLabel btn_print;
        private Utility.XPanel xPanel4;
        private System.Windows.Forms.Label lbl_zjm;
        private System.Windows.Forms.TextBox txt_zjm;
        private System.Windows.Forms.PictureBox btn_zjm_clear;
        private System.Windows.Forms.Label lbl_spfl;
        private System.Windows.Forms.TextBox txt_spfl;
    }
}
