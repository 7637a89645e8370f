namespace UI
{
    partial class FrmSettingShortcuts
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.panel_sp = new System.Windows.Forms.Panel();
            this.dgvProducts = new System.Windows.Forms.DataGridView();
            this.btnSelectSp_Click = new Utility.XLabel();
            this.btnRemoveSp = new Utility.XLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn_download_sp = new Utility.XLabel();
            this.btn_upload_sp = new Utility.XLabel();
            this.xLabel2 = new Utility.XLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.body = new System.Windows.Forms.Panel();
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.footer = new System.Windows.Forms.Panel();
            this.btn_download = new Utility.XLabel();
            this.btnSave = new Utility.XLabel();
            this.btn_uoload = new Utility.XLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.btnTab1 = new System.Windows.Forms.Label();
            this.btnTab2 = new System.Windows.Forms.Label();
            this.header = new System.Windows.Forms.Panel();
            this.btn_out = new Utility.XLabel();
            this.btnGoback = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel_sp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.body.SuspendLayout();
            this.footer.SuspendLayout();
            this.header.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_sp
            // 
            this.panel_sp.Controls.Add(this.dgvProducts);
            this.panel_sp.Controls.Add(this.btnSelectSp_Click);
            this.panel_sp.Controls.Add(this.btnRemoveSp);
            this.panel_sp.Controls.Add(this.panel3);
            this.panel_sp.Location = new System.Drawing.Point(6, 66);
            this.panel_sp.Name = "panel_sp";
            this.panel_sp.Size = new System.Drawing.Size(912, 605);
            this.panel_sp.TabIndex = 16;
            this.panel_sp.Visible = false;
            // 
            // dgvProducts
            // 
            this.dgvProducts.AllowUserToAddRows = false;
            this.dgvProducts.AllowUserToOrderColumns = true;
            this.dgvProducts.AllowUserToResizeRows = false;
            this.dgvProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvProducts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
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
            this.dgvProducts.Location = new System.Drawing.Point(3, 55);
            this.dgvProducts.Name = "dgvProducts";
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
            this.dgvProducts.Size = new System.Drawing.Size(859, 476);
            this.dgvProducts.TabIndex = 30;
            this.dgvProducts.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProducts_CellClick);
            this.dgvProducts.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvProducts_CellPainting);
            // 
            // btnSelectSp_Click
            // 
            this.btnSelectSp_Click._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnSelectSp_Click._Border = 0;
            this.btnSelectSp_Click._BorderColor = System.Drawing.Color.White;
            this.btnSelectSp_Click._ForeColor = System.Drawing.Color.White;
            this.btnSelectSp_Click._Radius = 8;
            this.btnSelectSp_Click.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectSp_Click.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSelectSp_Click.Location = new System.Drawing.Point(540, 5);
            this.btnSelectSp_Click.Name = "btnSelectSp_Click";
            this.btnSelectSp_Click.Size = new System.Drawing.Size(116, 40);
            this.btnSelectSp_Click.TabIndex = 2;
            this.btnSelectSp_Click.Text = "添加商品";
            this.btnSelectSp_Click.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectSp_Click.Click += new System.EventHandler(this.btnSelectSp_Click_Click);
            // 
            // btnRemoveSp
            // 
            this.btnRemoveSp._BackColor = System.Drawing.Color.White;
            this.btnRemoveSp._Border = 1;
            this.btnRemoveSp._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnRemoveSp._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnRemoveSp._Radius = 8;
            this.btnRemoveSp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRemoveSp.Location = new System.Drawing.Point(409, 5);
            this.btnRemoveSp.Name = "btnRemoveSp";
            this.btnRemoveSp.Size = new System.Drawing.Size(116, 40);
            this.btnRemoveSp.TabIndex = 3;
            this.btnRemoveSp.Text = "移除选中";
            this.btnRemoveSp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRemoveSp.Click += new System.EventHandler(this.btnRemoveSp_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.btn_download_sp);
            this.panel3.Controls.Add(this.btn_upload_sp);
            this.panel3.Controls.Add(this.xLabel2);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 546);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(912, 59);
            this.panel3.TabIndex = 1;
            // 
            // btn_download_sp
            // 
            this.btn_download_sp._BackColor = System.Drawing.Color.White;
            this.btn_download_sp._Border = 1;
            this.btn_download_sp._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_download_sp._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_download_sp._Radius = 8;
            this.btn_download_sp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_download_sp.Location = new System.Drawing.Point(287, 10);
            this.btn_download_sp.Name = "btn_download_sp";
            this.btn_download_sp.Size = new System.Drawing.Size(116, 40);
            this.btn_download_sp.TabIndex = 4;
            this.btn_download_sp.Text = "下载设置";
            this.btn_download_sp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_download_sp.Visible = false;
            this.btn_download_sp.Click += new System.EventHandler(this.btn_download_sp_Click);
            // 
            // btn_upload_sp
            // 
            this.btn_upload_sp._BackColor = System.Drawing.Color.White;
            this.btn_upload_sp._Border = 1;
            this.btn_upload_sp._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_upload_sp._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_upload_sp._Radius = 8;
            this.btn_upload_sp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_upload_sp.Location = new System.Drawing.Point(158, 10);
            this.btn_upload_sp.Name = "btn_upload_sp";
            this.btn_upload_sp.Size = new System.Drawing.Size(116, 40);
            this.btn_upload_sp.TabIndex = 3;
            this.btn_upload_sp.Text = "上传设置";
            this.btn_upload_sp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_upload_sp.Visible = false;
            this.btn_upload_sp.Click += new System.EventHandler(this.btn_upload_sp_Click);
            // 
            // xLabel2
            // 
            this.xLabel2._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.xLabel2._Border = 0;
            this.xLabel2._BorderColor = System.Drawing.Color.White;
            this.xLabel2._ForeColor = System.Drawing.Color.White;
            this.xLabel2._Radius = 8;
            this.xLabel2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel2.Location = new System.Drawing.Point(30, 10);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Size = new System.Drawing.Size(116, 40);
            this.xLabel2.TabIndex = 0;
            this.xLabel2.Text = "保存";
            this.xLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel2.Click += new System.EventHandler(this.xLabel2_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(912, 1);
            this.label1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.body);
            this.panel1.Controls.Add(this.footer);
            this.panel1.Location = new System.Drawing.Point(5, 74);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(917, 604);
            this.panel1.TabIndex = 1;
            // 
            // body
            // 
            this.body.AutoScroll = true;
            this.body.BackColor = System.Drawing.Color.White;
            this.body.Controls.Add(this.container);
            this.body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.body.Location = new System.Drawing.Point(0, 0);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(917, 545);
            this.body.TabIndex = 0;
            // 
            // container
            // 
            this.container.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.container.AutoScroll = true;
            this.container.Location = new System.Drawing.Point(27, 10);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(713, 527);
            this.container.TabIndex = 0;
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.Color.White;
            this.footer.Controls.Add(this.btn_download);
            this.footer.Controls.Add(this.btnSave);
            this.footer.Controls.Add(this.btn_uoload);
            this.footer.Controls.Add(this.label4);
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 545);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(917, 59);
            this.footer.TabIndex = 0;
            // 
            // btn_download
            // 
            this.btn_download._BackColor = System.Drawing.Color.White;
            this.btn_download._Border = 1;
            this.btn_download._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_download._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_download._Radius = 8;
            this.btn_download.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_download.Location = new System.Drawing.Point(288, 3);
            this.btn_download.Name = "btn_download";
            this.btn_download.Size = new System.Drawing.Size(116, 40);
            this.btn_download.TabIndex = 2;
            this.btn_download.Text = "下载设置";
            this.btn_download.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_download.Click += new System.EventHandler(this.btn_download_Click);
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.White;
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 8;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(30, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(116, 40);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btn_uoload
            // 
            this.btn_uoload._BackColor = System.Drawing.Color.White;
            this.btn_uoload._Border = 1;
            this.btn_uoload._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_uoload._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_uoload._Radius = 8;
            this.btn_uoload.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_uoload.Location = new System.Drawing.Point(159, 3);
            this.btn_uoload.Name = "btn_uoload";
            this.btn_uoload.Size = new System.Drawing.Size(116, 40);
            this.btn_uoload.TabIndex = 1;
            this.btn_uoload.Text = "上传设置";
            this.btn_uoload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_uoload.Click += new System.EventHandler(this.btn_uoload_Click);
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
            this.label4.Size = new System.Drawing.Size(917, 1);
            this.label4.TabIndex = 0;
            // 
            // btnTab1
            // 
            this.btnTab1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnTab1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTab1.ForeColor = System.Drawing.Color.White;
            this.btnTab1.Location = new System.Drawing.Point(26, 9);
            this.btnTab1.Name = "btnTab1";
            this.btnTab1.Size = new System.Drawing.Size(147, 48);
            this.btnTab1.TabIndex = 14;
            this.btnTab1.Text = "功能快捷键";
            this.btnTab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTab1.Click += new System.EventHandler(this.TabSwitch_Click);
            // 
            // btnTab2
            // 
            this.btnTab2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(253)))));
            this.btnTab2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTab2.ForeColor = System.Drawing.Color.DimGray;
            this.btnTab2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTab2.Location = new System.Drawing.Point(172, 9);
            this.btnTab2.Name = "btnTab2";
            this.btnTab2.Size = new System.Drawing.Size(147, 48);
            this.btnTab2.TabIndex = 15;
            this.btnTab2.Text = "商品快捷键";
            this.btnTab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTab2.Click += new System.EventHandler(this.TabSwitch_Click);
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.header.Controls.Add(this.btn_out);
            this.header.Controls.Add(this.btnGoback);
            this.header.Controls.Add(this.lblTitle);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(928, 50);
            this.header.TabIndex = 0;
            // 
            // btn_out
            // 
            this.btn_out._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_out._Border = 0;
            this.btn_out._BorderColor = System.Drawing.Color.White;
            this.btn_out._ForeColor = System.Drawing.Color.White;
            this.btn_out._Radius = 8;
            this.btn_out.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_out.Location = new System.Drawing.Point(110, 8);
            this.btn_out.Name = "btn_out";
            this.btn_out.Size = new System.Drawing.Size(65, 34);
            this.btn_out.TabIndex = 2;
            this.btn_out.Text = "导出";
            this.btn_out.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_out.Click += new System.EventHandler(this.btn_out_Click);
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
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(928, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "快捷键设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel_sp);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(928, 675);
            this.panel2.TabIndex = 17;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnTab1);
            this.panel4.Controls.Add(this.btnTab2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(928, 62);
            this.panel4.TabIndex = 17;
            // 
            // FrmSettingShortcuts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(928, 725);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.header);
            this.Name = "FrmSettingShortcuts";
            this.Text = "副屏设置";
            this.Load += new System.EventHandler(this.FrmShortcuts_Load);
            this.panel_sp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.body.ResumeLayout(false);
            this.footer.ResumeLayout(false);
            this.header.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel body;
        private System.Windows.Forms.Label btnGoback;
        private System.Windows.Forms.Panel footer;
        private Utility.XLabel btnSave;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.FlowLayoutPanel container;
        private Utility.XLabel btn_download;
        private Utility.XLabel btn_uoload;
        private Utility.XLabel btn_out;
        private System.Windows.Forms.Label btnTab1;
        private System.Windows.Forms.Label btnTab2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_sp;
        private System.Windows.Forms.Panel panel3;
        private Utility.XLabel xLabel2;
        private System.Windows.Forms.Label label1;
        private Utility.XLabel btnSelectSp_Click;
        private Utility.XLabel btnRemoveSp;
        private System.Windows.Forms.DataGridView dgvProducts;
        private Utility.XLabel btn_download_sp;
        private Utility.XLabel btn_upload_sp;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
    }
}
