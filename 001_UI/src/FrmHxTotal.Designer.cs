namespace UI
{
    partial class FrmHxTotal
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
            this.footer.SuspendLayout();
            this.SuspendLayout();
            // 
            // body
            // 
            this.body.Controls.Add(this.dataGridView1);
            this.body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.body.Location = new System.Drawing.Point(0, 63);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(954, 600);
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
            this.dataGridView1.MultiSelect = false;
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
            this.dataGridView1.Size = new System.Drawing.Size(924, 600);
            this.dataGridView1.TabIndex = 0;
            // 
            // header
            // 
            this.header.AutoScroll = true;
            this.header.Controls.Add(this.repDate);
            this.header.Controls.Add(this.searchDate);
            this.header.Controls.Add(this.btnSearch);
            this.header.Controls.Add(this.xLabel2);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.header.Size = new System.Drawing.Size(954, 63);
            this.header.TabIndex = 3;
            // 
            // repDate
            // 
            this.repDate.BackgroundImage = global::UI.Properties.Resources.rep_date;
            this.repDate.Controls.Add(this.Tomonth);
            this.repDate.Controls.Add(this.Toweek);
            this.repDate.Controls.Add(this.Today);
            this.repDate.Location = new System.Drawing.Point(15, 9);
            this.repDate.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.repDate.Name = "repDate";
            this.repDate.Size = new System.Drawing.Size(189, 42);
            this.repDate.TabIndex = 1;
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
            this.searchDate.Location = new System.Drawing.Point(209, 9);
            this.searchDate.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.searchDate.Name = "searchDate";
            this.searchDate.Size = new System.Drawing.Size(408, 42);
            this.searchDate.TabIndex = 1;
            // 
            // date_e
            // 
            this.date_e.CalendarFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.date_e.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.date_e.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.date_e.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.date_e.Location = new System.Drawing.Point(218, 8);
            this.date_e.Name = "date_e";
            this.date_e.Size = new System.Drawing.Size(181, 26);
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
            this.dateline.Location = new System.Drawing.Point(184, 11);
            this.dateline.Name = "dateline";
            this.dateline.Size = new System.Drawing.Size(23, 20);
            this.dateline.TabIndex = 1;
            this.dateline.Text = "至";
            this.dateline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.btnSearch.Location = new System.Drawing.Point(622, 9);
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
            this.xLabel2.Location = new System.Drawing.Point(699, 9);
            this.xLabel2.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Size = new System.Drawing.Size(98, 42);
            this.xLabel2.TabIndex = 5;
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
            // FrmHxTotal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.body);
            this.Controls.Add(this.header);
            this.Controls.Add(this.footer);
            this.Name = "FrmHxTotal";
            this.Text = "换现报表";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmHxTotal_FormClosing);
            this.Load += new System.EventHandler(this.FrmHxTotal_Load);
            this.body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.header.ResumeLayout(false);
            this.repDate.ResumeLayout(false);
            this.searchDate.ResumeLayout(false);
            this.searchDate.PerformLayout();
            this.footer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel aspNetPager;
        private Utility.XLabel btnSearch;
        private System.Windows.Forms.Panel repDate;
        private System.Windows.Forms.Label Today;
        private System.Windows.Forms.Label Tomonth;
        private System.Windows.Forms.Label Toweek;
        private Utility.XLabel btnExport;
        private Utility.XPanel searchDate;
        private System.Windows.Forms.Label dateline;
        private Utility.CustomDateTime date_e;
        private Utility.CustomDateTime date_b;
        private System.Windows.Forms.Panel footer;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.FlowLayoutPanel header;
        private System.Windows.Forms.Panel body;
        private System.Windows.Forms.Label keyboard;
        private Utility.XLabel xLabel2;
        private Utility.XLabel btn_print;
    }
}
