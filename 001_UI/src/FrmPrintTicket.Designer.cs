namespace UI
{
    partial class FrmPrintTicket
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
            this.lblTitle = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.lblDh = new System.Windows.Forms.Label();
            this.xPanelSearch = new Utility.XPanel();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new Utility.XLabel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.dgvBill = new System.Windows.Forms.DataGridView();
            this.label5 = new System.Windows.Forms.Label();
            this.dgvBody = new System.Windows.Forms.DataGridView();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPrint = new Utility.XLabel();
            this.btnAll = new Utility.XLabel();
            this.btnConfirm = new Utility.XLabel();
            this.btnCancel = new Utility.XLabel();
            this.lblTitle.SuspendLayout();
            this.panelSearch.SuspendLayout();
            this.xPanelSearch.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBody)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Size = new System.Drawing.Size(900, 60);
            this.lblTitle.Controls.Add(this.label1);
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Size = new System.Drawing.Size(82, 24);
            this.label1.Text = "补打小票";
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(840, 0);
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.Name = "btnExit";
            this.btnExit.TabIndex = 2;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panelSearch
            // 
            this.panelSearch.BackColor = System.Drawing.Color.White;
            this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSearch.Location = new System.Drawing.Point(0, 60);
            this.panelSearch.Size = new System.Drawing.Size(900, 66);
            this.panelSearch.Controls.Add(this.lblDh);
            this.panelSearch.Controls.Add(this.xPanelSearch);
            this.panelSearch.Controls.Add(this.btnSearch);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.TabIndex = 3;
            // 
            // lblDh
            // 
            this.lblDh.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDh.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblDh.Location = new System.Drawing.Point(16, 10);
            this.lblDh.Size = new System.Drawing.Size(64, 46);
            this.lblDh.Text = "单号";
            this.lblDh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDh.Name = "lblDh";
            this.lblDh.TabIndex = 4;
            // 
            // xPanelSearch
            // 
            this.xPanelSearch._BackColor = System.Drawing.Color.White;
            this.xPanelSearch._Border = 1;
            this.xPanelSearch._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanelSearch._Radius = 8;
            this.xPanelSearch.BackColor = System.Drawing.Color.Transparent;
            this.xPanelSearch.Location = new System.Drawing.Point(80, 10);
            this.xPanelSearch.Size = new System.Drawing.Size(420, 46);
            this.xPanelSearch.Controls.Add(this.txtSearch);
            this.xPanelSearch.Name = "xPanelSearch";
            this.xPanelSearch.TabIndex = 5;
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.Color.White;
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSearch.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtSearch.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSearch.Location = new System.Drawing.Point(11, 10);
            this.txtSearch.Size = new System.Drawing.Size(398, 26);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.TabIndex = 6;
            // 
            // btnSearch
            // 
            this.btnSearch._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSearch._ForeColor = System.Drawing.Color.White;
            this.btnSearch._Radius = 15;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.Location = new System.Drawing.Point(516, 10);
            this.btnSearch.Size = new System.Drawing.Size(120, 46);
            this.btnSearch.Text = "查 询";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Padding = new System.Windows.Forms.Padding(16, 0, 16, 0);
            this.panelMain.Controls.Add(this.dgvBill);
            this.panelMain.Controls.Add(this.label5);
            this.panelMain.Controls.Add(this.dgvBody);
            this.panelMain.Name = "panelMain";
            this.panelMain.TabIndex = 8;
            // 
            // dgvBill
            // 
            this.dgvBill.AllowUserToAddRows = false;
            this.dgvBill.AllowUserToDeleteRows = false;
            this.dgvBill.AllowUserToResizeRows = false;
            this.dgvBill.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBill.BackgroundColor = System.Drawing.Color.White;
            this.dgvBill.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvBill.ColumnHeadersHeight = 40;
            this.dgvBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBill.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvBill.MultiSelect = false;
            this.dgvBill.ReadOnly = true;
            this.dgvBill.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvBill.RowHeadersVisible = false;
            this.dgvBill.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBill.RowTemplate.Height = 36;
            this.dgvBill.Name = "dgvBill";
            this.dgvBill.TabIndex = 9;
            this.dgvBill.SelectionChanged += new System.EventHandler(this.dgvBill_SelectionChanged);
            this.dgvBill.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvBill_CellFormatting);
            this.dgvBill.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBill_CellDoubleClick);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label5.Size = new System.Drawing.Size(868, 1);
            this.label5.Name = "label5";
            this.label5.TabIndex = 10;
            // 
            // dgvBody
            // 
            this.dgvBody.AllowUserToAddRows = false;
            this.dgvBody.AllowUserToDeleteRows = false;
            this.dgvBody.AllowUserToResizeRows = false;
            this.dgvBody.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBody.BackgroundColor = System.Drawing.Color.White;
            this.dgvBody.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvBody.ColumnHeadersHeight = 40;
            this.dgvBody.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvBody.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvBody.RowHeadersVisible = false;
            this.dgvBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvBody.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBody.Size = new System.Drawing.Size(868, 220);
            this.dgvBody.RowTemplate.Height = 36;
            this.dgvBody.Name = "dgvBody";
            this.dgvBody.TabIndex = 11;
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.Color.White;
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButtons.Padding = new System.Windows.Forms.Padding(0, 12, 6, 0);
            this.panelButtons.Size = new System.Drawing.Size(900, 74);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnConfirm);
            this.panelButtons.Controls.Add(this.btnAll);
            this.panelButtons.Controls.Add(this.btnPrint);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.TabIndex = 12;
            // 
            // btnPrint
            // 
            this.btnPrint._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnPrint._Border = 0;
            this.btnPrint._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnPrint._ForeColor = System.Drawing.Color.White;
            this.btnPrint._Radius = 15;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btnPrint.Size = new System.Drawing.Size(130, 50);
            this.btnPrint.Text = "补打小票";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 13;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnAll
            // 
            this.btnAll._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnAll._Border = 0;
            this.btnAll._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnAll._ForeColor = System.Drawing.Color.White;
            this.btnAll._Radius = 15;
            this.btnAll.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAll.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btnAll.Size = new System.Drawing.Size(130, 50);
            this.btnAll.Text = "整单退货";
            this.btnAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAll.Name = "btnAll";
            this.btnAll.TabIndex = 14;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 15;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btnConfirm.Size = new System.Drawing.Size(130, 50);
            this.btnConfirm.Text = "退 货";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.TabIndex = 15;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel._BackColor = System.Drawing.Color.White;
            this.btnCancel._Border = 1;
            this.btnCancel._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnCancel._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnCancel._Radius = 15;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btnCancel.Size = new System.Drawing.Size(130, 50);
            this.btnCancel.Text = "关 闭";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmPrintTicket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 680);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelSearch);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmPrintTicket";
            this.Text = "单据";
            this.Load += new System.EventHandler(this.FrmPrintTicket_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBody)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.xPanelSearch.ResumeLayout(false);
            this.xPanelSearch.PerformLayout();
            this.panelSearch.ResumeLayout(false);
            this.lblTitle.ResumeLayout(false);
            this.lblTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel lblTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Panel panelSearch;
        private System.Windows.Forms.Label lblDh;
        private Utility.XPanel xPanelSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private Utility.XLabel btnSearch;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.DataGridView dgvBill;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dgvBody;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private Utility.XLabel btnPrint;
        private Utility.XLabel btnAll;
        private Utility.XLabel btnConfirm;
        private Utility.XLabel btnCancel;
    }
}
