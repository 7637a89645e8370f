namespace UI
{
    partial class FrmOrderQuery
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
            this.date_b = new Utility.CustomDateTime();
            this.lblTo = new System.Windows.Forms.Label();
            this.date_e = new Utility.CustomDateTime();
            this.btnSearch = new Utility.XLabel();
            this.btnPrint = new Utility.XLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvHead = new System.Windows.Forms.DataGridView();
            this.dgvBody = new System.Windows.Forms.DataGridView();
            this.header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBody)).BeginInit();
            this.SuspendLayout();
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.header.Controls.Add(this.btnPrint);
            this.header.Controls.Add(this.btnSearch);
            this.header.Controls.Add(this.date_e);
            this.header.Controls.Add(this.lblTo);
            this.header.Controls.Add(this.date_b);
            this.header.Controls.Add(this.lblTitle);
            this.header.Controls.Add(this.btnGoback);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(1160, 50);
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
            this.lblTitle.Size = new System.Drawing.Size(180, 34);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // date_b
            // 
            this.date_b.CalendarFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.date_b.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.date_b.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.date_b.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.date_b.Location = new System.Drawing.Point(290, 12);
            this.date_b.Name = "date_b";
            this.date_b.Size = new System.Drawing.Size(180, 26);
            this.date_b.TabIndex = 3;
            // 
            // lblTo
            // 
            this.lblTo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTo.Location = new System.Drawing.Point(474, 12);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(28, 26);
            this.lblTo.TabIndex = 4;
            this.lblTo.Text = "至";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // date_e
            // 
            this.date_e.CalendarFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.date_e.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.date_e.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.date_e.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.date_e.Location = new System.Drawing.Point(506, 12);
            this.date_e.Name = "date_e";
            this.date_e.Size = new System.Drawing.Size(180, 26);
            this.date_e.TabIndex = 5;
            // 
            // btnSearch
            // 
            this.btnSearch._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSearch._ForeColor = System.Drawing.Color.White;
            this.btnSearch._Radius = 8;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.Location = new System.Drawing.Point(700, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(90, 34);
            this.btnSearch.Text = "查询";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnPrint
            // 
            this.btnPrint._BackColor = System.Drawing.Color.White;
            this.btnPrint._Border = 1;
            this.btnPrint._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnPrint._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnPrint._Radius = 8;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrint.Location = new System.Drawing.Point(800, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(90, 34);
            this.btnPrint.Text = "补打";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 50);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.dgvHead);
            this.splitContainer1.Panel2.Controls.Add(this.dgvBody);
            this.splitContainer1.Size = new System.Drawing.Size(1160, 650);
            this.splitContainer1.SplitterDistance = 320;
            this.splitContainer1.TabIndex = 1;
            // 
            // dgvHead
            // 
            this.dgvHead.AllowUserToAddRows = false;
            this.dgvHead.AllowUserToDeleteRows = false;
            this.dgvHead.AllowUserToResizeRows = false;
            this.dgvHead.BackgroundColor = System.Drawing.Color.White;
            this.dgvHead.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvHead.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvHead.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvHead.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.dgvHead.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvHead.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgvHead.ColumnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.dgvHead.ColumnHeadersHeight = 42;
            this.dgvHead.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvHead.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgvHead.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvHead.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.dgvHead.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(245, 252, 250);
            this.dgvHead.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.dgvHead.EnableHeadersVisualStyles = false;
            this.dgvHead.GridColor = System.Drawing.Color.FromArgb(198, 206, 219);
            this.dgvHead.Name = "dgvHead";
            this.dgvHead.RowHeadersVisible = false;
            this.dgvHead.RowTemplate.Height = 42;
            this.dgvHead.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHead.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHead.MultiSelect = false;
            this.dgvHead.ReadOnly = true;
            this.dgvHead.TabIndex = 0;
            this.dgvHead.SelectionChanged += new System.EventHandler(this.dgvHead_SelectionChanged);
            // 
            // dgvBody
            // 
            this.dgvBody.AllowUserToAddRows = false;
            this.dgvBody.AllowUserToDeleteRows = false;
            this.dgvBody.AllowUserToResizeRows = false;
            this.dgvBody.BackgroundColor = System.Drawing.Color.White;
            this.dgvBody.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvBody.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvBody.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvBody.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.dgvBody.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvBody.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgvBody.ColumnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.dgvBody.ColumnHeadersHeight = 42;
            this.dgvBody.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvBody.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgvBody.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvBody.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.dgvBody.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(245, 252, 250);
            this.dgvBody.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.dgvBody.EnableHeadersVisualStyles = false;
            this.dgvBody.GridColor = System.Drawing.Color.FromArgb(198, 206, 219);
            this.dgvBody.Name = "dgvBody";
            this.dgvBody.RowHeadersVisible = false;
            this.dgvBody.RowTemplate.Height = 42;
            this.dgvBody.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBody.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBody.ReadOnly = true;
            this.dgvBody.TabIndex = 0;
            // 
            // FrmOrderQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1160, 700);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.header);
            this.Name = "FrmOrderQuery";
            this.Text = "单据查询";
            this.Load += new System.EventHandler(this.FrmOrderQuery_Load);
            this.header.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBody)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label btnGoback;
        private System.Windows.Forms.Label lblTitle;
        private Utility.CustomDateTime date_b;
        private System.Windows.Forms.Label lblTo;
        private Utility.CustomDateTime date_e;
        private Utility.XLabel btnSearch;
        private Utility.XLabel btnPrint;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dgvHead;
        private System.Windows.Forms.DataGridView dgvBody;
    }
}
