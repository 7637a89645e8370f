namespace UI
{
    partial class FrmML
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
            this.body = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.header = new System.Windows.Forms.FlowLayoutPanel();
            this.repDate = new System.Windows.Forms.Panel();
            this.Tomonth = new System.Windows.Forms.Label();
            this.Toweek = new System.Windows.Forms.Label();
            this.Today = new System.Windows.Forms.Label();
            this.searchDate = new Utility.XPanel();
            this.date_e = new Utility.CustomDateTime();
            this.date_b = new Utility.CustomDateTime();
            this.dateline = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.lbl_spfl = new System.Windows.Forms.Label();
            this.txt_spfl = new System.Windows.Forms.TextBox();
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
            this.btnSearch = new Utility.XLabel();
            this.xLabel2 = new Utility.XLabel();
            this.footer = new System.Windows.Forms.Panel();
            this.btn_print = new Utility.XLabel();
            this.keyboard = new System.Windows.Forms.Label();
            this.btnExport = new Utility.XLabel();
            this.aspNetPager = new System.Windows.Forms.FlowLayoutPanel();
            this.body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.header.SuspendLayout();
            this.repDate.SuspendLayout();
            this.searchDate.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.xPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean3)).BeginInit();
            this.xPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_bm_clear)).BeginInit();
            this.xPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean5)).BeginInit();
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeight = 42;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(240, 245, 253);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(198, 206, 219);
            this.dataGridView1.Location = new System.Drawing.Point(15, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle4;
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
            this.header.Controls.Add(this.repDate);
            this.header.Controls.Add(this.searchDate);
            this.header.Controls.Add(this.xPanel1);
            this.header.Controls.Add(this.xPanel7);
            this.header.Controls.Add(this.xPanel3);
            this.header.Controls.Add(this.xPanel9);
            this.header.Controls.Add(this.btnSearch);
            this.header.Controls.Add(this.xLabel2);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.header.Size = new System.Drawing.Size(954, 102);
            this.header.TabIndex = 3;
            // 
            // repDate
            // 
            this.repDate.BackgroundImage = global::UI.Properties.Resources.rep_date;
            this.repDate.Controls.Add(this.Tomonth);
            this.repDate.Controls.Add(this.Toweek);
            this.repDate.Controls.Add(this.Today);
            this.repDate.Location = new System.Drawing.Point(10, 9);
            this.repDate.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.repDate.Name = "repDate";
            this.repDate.Size = new System.Drawing.Size(189, 42);
            this.repDate.TabIndex = 12;
            // 
            // Tomonth
            // 
            this.Tomonth.BackColor = System.Drawing.Color.Transparent;
            this.Tomonth.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Tomonth.ForeColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.Tomonth.Location = new System.Drawing.Point(126, 0);
            this.Tomonth.Name = "Tomonth";
            this.Tomonth.Size = new System.Drawing.Size(63, 42);
            this.Tomonth.TabIndex = 1;
            this.Tomonth.Text = "本月";
            this.Tomonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Tomonth.Click += new System.EventHandler(this.DateTab_Click);
            // 
            // Toweek
            // 
            this.Toweek.BackColor = System.Drawing.Color.Transparent;
            this.Toweek.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Toweek.ForeColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.Toweek.Location = new System.Drawing.Point(63, 0);
            this.Toweek.Name = "Toweek";
            this.Toweek.Size = new System.Drawing.Size(63, 42);
            this.Toweek.TabIndex = 1;
            this.Toweek.Text = "本周";
            this.Toweek.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Toweek.Click += new System.EventHandler(this.DateTab_Click);
            // 
            // Today
            // 
            this.Today.BackColor = System.Drawing.Color.Transparent;
            this.Today.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Today.ForeColor = System.Drawing.Color.White;
            this.Today.Location = new System.Drawing.Point(0, 0);
            this.Today.Name = "Today";
            this.Today.Size = new System.Drawing.Size(63, 42);
            this.Today.TabIndex = 1;
            this.Today.Text = "今日";
            this.Today.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Today.Click += new System.EventHandler(this.DateTab_Click);
            // 
            // searchDate
            // 
            this.searchDate._BackColor = System.Drawing.Color.White;
            this.searchDate._Border = 1;
            this.searchDate._BorderColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.searchDate._Radius = 8;
            this.searchDate.Controls.Add(this.date_e);
            this.searchDate.Controls.Add(this.date_b);
            this.searchDate.Controls.Add(this.dateline);
            this.searchDate.Location = new System.Drawing.Point(204, 9);
            this.searchDate.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.searchDate.Name = "searchDate";
            this.searchDate.Size = new System.Drawing.Size(394, 42);
            this.searchDate.TabIndex = 13;
            // 
            // date_e
            // 
            this.date_e.CalendarFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.date_e.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.date_e.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.date_e.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.date_e.Location = new System.Drawing.Point(212, 8);
            this.date_e.Name = "date_e";
            this.date_e.Size = new System.Drawing.Size(173, 26);
            this.date_e.TabIndex = 1;
            // 
            // date_b
            // 
            this.date_b.CalendarFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.date_b.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.date_b.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.date_b.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.date_b.Location = new System.Drawing.Point(2, 8);
            this.date_b.Name = "date_b";
            this.date_b.Size = new System.Drawing.Size(173, 26);
            this.date_b.TabIndex = 1;
            // 
            // dateline
            // 
            this.dateline.AutoSize = true;
            this.dateline.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dateline.ForeColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.dateline.Location = new System.Drawing.Point(182, 11);
            this.dateline.Name = "dateline";
            this.dateline.Size = new System.Drawing.Size(23, 20);
            this.dateline.TabIndex = 1;
            this.dateline.Text = "至";
            this.dateline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.xPanel1._Radius = 8;
            this.xPanel1.Controls.Add(this.lbl_spfl);
            this.xPanel1.Controls.Add(this.txt_spfl);
            this.xPanel1.Location = new System.Drawing.Point(603, 9);
            this.xPanel1.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(160, 42);
            this.xPanel1.TabIndex = 14;
            // 
            // lbl_spfl
            // 
            this.lbl_spfl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_spfl.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.lbl_spfl.Location = new System.Drawing.Point(9, 5);
            this.lbl_spfl.Name = "lbl_spfl";
            this.lbl_spfl.Size = new System.Drawing.Size(145, 31);
            this.lbl_spfl.TabIndex = 5;
            this.lbl_spfl.Text = "商品分类";
            this.lbl_spfl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_spfl.Click += new System.EventHandler(this.lbl_spfl_Click);
            // 
            // txt_spfl
            // 
            this.txt_spfl.BackColor = System.Drawing.Color.White;
            this.txt_spfl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_spfl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_spfl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_spfl.Location = new System.Drawing.Point(3, 12);
            this.txt_spfl.Name = "txt_spfl";
            this.txt_spfl.ReadOnly = true;
            this.txt_spfl.Size = new System.Drawing.Size(141, 19);
            this.txt_spfl.TabIndex = 4;
            this.txt_spfl.Click += new System.EventHandler(this.lbl_spfl_Click);
            this.txt_spfl.TextChanged += new System.EventHandler(this.txt_spfl_TextChanged);
            // 
            // xPanel7
            // 
            this.xPanel7._BackColor = System.Drawing.Color.White;
            this.xPanel7._Border = 1;
            this.xPanel7._BorderColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.xPanel7._Radius = 8;
            this.xPanel7.Controls.Add(this.lbl_barcode);
            this.xPanel7.Controls.Add(this.txt_barcode);
            this.xPanel7.Controls.Add(this.searchClean3);
            this.xPanel7.Location = new System.Drawing.Point(768, 9);
            this.xPanel7.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel7.Name = "xPanel7";
            this.xPanel7.Size = new System.Drawing.Size(173, 42);
            this.xPanel7.TabIndex = 15;
            // 
            // lbl_barcode
            // 
            this.lbl_barcode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_barcode.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.lbl_barcode.Location = new System.Drawing.Point(9, 6);
            this.lbl_barcode.Name = "lbl_barcode";
            this.lbl_barcode.Size = new System.Drawing.Size(161, 31);
            this.lbl_barcode.TabIndex = 1;
            this.lbl_barcode.Text = "条码";
            this.lbl_barcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_barcode.Click += new System.EventHandler(this.Label_Click);
            // 
            // txt_barcode
            // 
            this.txt_barcode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_barcode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_barcode.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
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
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.xPanel3._Radius = 8;
            this.xPanel3.Controls.Add(this.lbl_bm);
            this.xPanel3.Controls.Add(this.txt_bm);
            this.xPanel3.Controls.Add(this.btn_bm_clear);
            this.xPanel3.Location = new System.Drawing.Point(10, 60);
            this.xPanel3.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(173, 42);
            this.xPanel3.TabIndex = 17;
            // 
            // lbl_bm
            // 
            this.lbl_bm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_bm.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.lbl_bm.Location = new System.Drawing.Point(9, 6);
            this.lbl_bm.Name = "lbl_bm";
            this.lbl_bm.Size = new System.Drawing.Size(161, 31);
            this.lbl_bm.TabIndex = 1;
            this.lbl_bm.Text = "编码";
            this.lbl_bm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_bm.Click += new System.EventHandler(this.Label_Click);
            // 
            // txt_bm
            // 
            this.txt_bm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_bm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_bm.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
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
            this.xPanel9._BorderColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.xPanel9._Radius = 8;
            this.xPanel9.Controls.Add(this.lbl_mc);
            this.xPanel9.Controls.Add(this.txt_mc);
            this.xPanel9.Controls.Add(this.searchClean5);
            this.xPanel9.Location = new System.Drawing.Point(188, 60);
            this.xPanel9.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel9.Name = "xPanel9";
            this.xPanel9.Size = new System.Drawing.Size(171, 42);
            this.xPanel9.TabIndex = 16;
            // 
            // lbl_mc
            // 
            this.lbl_mc.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_mc.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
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
            this.txt_mc.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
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
            // btnSearch
            // 
            this.btnSearch._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = System.Drawing.Color.White;
            this.btnSearch._ForeColor = System.Drawing.Color.White;
            this.btnSearch._Radius = 12;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(364, 60);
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
            this.xLabel2._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel2._Border = 0;
            this.xLabel2._BorderColor = System.Drawing.Color.White;
            this.xLabel2._ForeColor = System.Drawing.Color.White;
            this.xLabel2._Radius = 12;
            this.xLabel2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel2.ForeColor = System.Drawing.Color.White;
            this.xLabel2.Location = new System.Drawing.Point(441, 60);
            this.xLabel2.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Size = new System.Drawing.Size(98, 42);
            this.xLabel2.TabIndex = 11;
            this.xLabel2.Text = "恢复默认布局";
            this.xLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel2.Click += new System.EventHandler(this.xLabel2_Click);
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
            this.btn_print._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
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
            this.btnExport._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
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
            // FrmML
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.body);
            this.Controls.Add(this.header);
            this.Controls.Add(this.footer);
            this.Name = "FrmML";
            this.Text = "商品库存查询";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmML_FormClosing);
            this.Load += new System.EventHandler(this.FrmML_Load);
            this.body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.header.ResumeLayout(false);
            this.repDate.ResumeLayout(false);
            this.searchDate.ResumeLayout(false);
            this.searchDate.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.xPanel7.ResumeLayout(false);
            this.xPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean3)).EndInit();
            this.xPanel3.ResumeLayout(false);
            this.xPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_bm_clear)).EndInit();
            this.xPanel9.ResumeLayout(false);
            this.xPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean5)).EndInit();
            this.footer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.FlowLayoutPanel aspNetPager;
        private Utility.XLabel btnSearch;
        private Utility.XLabel btnExport;
        private System.Windows.Forms.Panel footer;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.FlowLayoutPanel header;
        private System.Windows.Forms.Panel body;
        private System.Windows.Forms.Label keyboard;
        private Utility.XLabel xLabel2;
        private Utility.XLabel btn_print;
        private System.Windows.Forms.Panel repDate;
        private System.Windows.Forms.Label Tomonth;
        private System.Windows.Forms.Label Toweek;
        private System.Windows.Forms.Label Today;
        private Utility.XPanel searchDate;
        private Utility.CustomDateTime date_e;
        private Utility.CustomDateTime date_b;
        private System.Windows.Forms.Label dateline;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label lbl_spfl;
        private System.Windows.Forms.TextBox txt_spfl;
        private Utility.XPanel xPanel7;
        private System.Windows.Forms.Label lbl_barcode;
        private System.Windows.Forms.TextBox txt_barcode;
        private System.Windows.Forms.PictureBox searchClean3;
        private Utility.XPanel xPanel3;
        private System.Windows.Forms.Label lbl_bm;
        private System.Windows.Forms.TextBox txt_bm;
        private System.Windows.Forms.PictureBox btn_bm_clear;
        private Utility.XPanel xPanel9;
        private System.Windows.Forms.Label lbl_mc;
        private System.Windows.Forms.TextBox txt_mc;
        private System.Windows.Forms.PictureBox searchClean5;
    }
}
