namespace UI
{
    partial class FrmSettingLabel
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
            this.header = new System.Windows.Forms.Panel();
            this.btnGoback = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lbl_printer = new System.Windows.Forms.Label();
            this.cb_printer = new System.Windows.Forms.ComboBox();
            this.lbl_count = new System.Windows.Forms.Label();
            this.num_count = new System.Windows.Forms.NumericUpDown();
            this.lbl_template = new System.Windows.Forms.Label();
            this.cb_template = new System.Windows.Forms.ComboBox();
            this.btnSave = new Utility.XLabel();
            this.dgvLabels = new System.Windows.Forms.DataGridView();
            this.btnAdd = new Utility.XLabel();
            this.btnEdit = new Utility.XLabel();
            this.btnDelete = new Utility.XLabel();
            this.btnPrint = new Utility.XLabel();
            this.header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_count)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLabels)).BeginInit();
            this.SuspendLayout();
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.header.Controls.Add(this.lblTitle);
            this.header.Controls.Add(this.btnGoback);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(954, 50);
            this.header.TabIndex = 0;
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
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(96, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(300, 34);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "标签设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_printer
            // 
            this.lbl_printer.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_printer.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_printer.Location = new System.Drawing.Point(20, 70);
            this.lbl_printer.Name = "lbl_printer";
            this.lbl_printer.Size = new System.Drawing.Size(110, 30);
            this.lbl_printer.Text = "标签打印机";
            this.lbl_printer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_printer
            // 
            this.cb_printer.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_printer.Location = new System.Drawing.Point(130, 70);
            this.cb_printer.Name = "cb_printer";
            this.cb_printer.Size = new System.Drawing.Size(300, 29);
            // 
            // lbl_count
            // 
            this.lbl_count.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_count.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_count.Location = new System.Drawing.Point(460, 70);
            this.lbl_count.Name = "lbl_count";
            this.lbl_count.Size = new System.Drawing.Size(100, 30);
            this.lbl_count.Text = "打印份数";
            this.lbl_count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // num_count
            // 
            this.num_count.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.num_count.Location = new System.Drawing.Point(560, 70);
            this.num_count.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_count.Name = "num_count";
            this.num_count.Size = new System.Drawing.Size(100, 28);
            this.num_count.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lbl_template
            // 
            this.lbl_template.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_template.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_template.Location = new System.Drawing.Point(20, 116);
            this.lbl_template.Name = "lbl_template";
            this.lbl_template.Size = new System.Drawing.Size(110, 30);
            this.lbl_template.Text = "默认标签";
            this.lbl_template.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_template
            // 
            this.cb_template.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_template.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_template.Location = new System.Drawing.Point(130, 116);
            this.cb_template.Name = "cb_template";
            this.cb_template.Size = new System.Drawing.Size(300, 29);
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 8;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(460, 112);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(200, 38);
            this.btnSave.Text = "保存设置";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dgvLabels
            // 
            this.dgvLabels.AllowUserToAddRows = false;
            this.dgvLabels.AllowUserToDeleteRows = false;
            this.dgvLabels.AllowUserToResizeRows = false;
            this.dgvLabels.BackgroundColor = System.Drawing.Color.White;
            this.dgvLabels.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvLabels.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvLabels.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvLabels.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.dgvLabels.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvLabels.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgvLabels.ColumnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.dgvLabels.ColumnHeadersHeight = 42;
            this.dgvLabels.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvLabels.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgvLabels.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvLabels.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.dgvLabels.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(245, 252, 250);
            this.dgvLabels.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.dgvLabels.EnableHeadersVisualStyles = false;
            this.dgvLabels.GridColor = System.Drawing.Color.FromArgb(198, 206, 219);
            this.dgvLabels.Name = "dgvLabels";
            this.dgvLabels.RowHeadersVisible = false;
            this.dgvLabels.RowTemplate.Height = 42;
            this.dgvLabels.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLabels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvLabels.Location = new System.Drawing.Point(20, 170);
            this.dgvLabels.MultiSelect = false;
            this.dgvLabels.ReadOnly = true;
            this.dgvLabels.Size = new System.Drawing.Size(914, 460);
            this.dgvLabels.TabIndex = 8;
            // 
            // btnAdd
            // 
            this.btnAdd._BackColor = System.Drawing.Color.White;
            this.btnAdd._Border = 1;
            this.btnAdd._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnAdd._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnAdd._Radius = 8;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAdd.Location = new System.Drawing.Point(20, 650);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(150, 44);
            this.btnAdd.Text = "新增标签";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // btnEdit
            // 
            this.btnEdit._BackColor = System.Drawing.Color.White;
            this.btnEdit._Border = 1;
            this.btnEdit._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnEdit._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnEdit._Radius = 8;
            this.btnEdit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEdit.Location = new System.Drawing.Point(180, 650);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(150, 44);
            this.btnEdit.Text = "编辑标签";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // btnDelete
            // 
            this.btnDelete._BackColor = System.Drawing.Color.White;
            this.btnDelete._Border = 1;
            this.btnDelete._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnDelete._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnDelete._Radius = 8;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelete.Location = new System.Drawing.Point(340, 650);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(150, 44);
            this.btnDelete.Text = "删除标签";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // btnPrint
            // 
            this.btnPrint._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnPrint._Border = 0;
            this.btnPrint._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnPrint._ForeColor = System.Drawing.Color.White;
            this.btnPrint._Radius = 8;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrint.Location = new System.Drawing.Point(500, 650);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(150, 44);
            this.btnPrint.Text = "商品标签打印";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // FrmSettingLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgvLabels);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cb_template);
            this.Controls.Add(this.lbl_template);
            this.Controls.Add(this.num_count);
            this.Controls.Add(this.lbl_count);
            this.Controls.Add(this.cb_printer);
            this.Controls.Add(this.lbl_printer);
            this.Controls.Add(this.header);
            this.Text = "标签设置";
            this.Load += new System.EventHandler(this.FrmSettingLabel_Load);
            this.header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_count)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLabels)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label btnGoback;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lbl_printer;
        private System.Windows.Forms.ComboBox cb_printer;
        private System.Windows.Forms.Label lbl_count;
        private System.Windows.Forms.NumericUpDown num_count;
        private System.Windows.Forms.Label lbl_template;
        private System.Windows.Forms.ComboBox cb_template;
        private Utility.XLabel btnSave;
        private System.Windows.Forms.DataGridView dgvLabels;
        private Utility.XLabel btnAdd;
        private Utility.XLabel btnEdit;
        private Utility.XLabel btnDelete;
        private Utility.XLabel btnPrint;
    }
}
