namespace UI
{
    partial class FrmNextshiftBd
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSubmit = new Utility.XLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.customDateTime1 = new Utility.CustomDateTime();
            this.xPanel8 = new Utility.XPanel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.xPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(12, 129);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(772, 352);
            this.panel1.TabIndex = 7;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(766, 345);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // btnSubmit
            // 
            this.btnSubmit._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSubmit._Border = 0;
            this.btnSubmit._BorderColor = System.Drawing.Color.White;
            this.btnSubmit._ForeColor = System.Drawing.Color.White;
            this.btnSubmit._Radius = 8;
            this.btnSubmit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSubmit.Location = new System.Drawing.Point(625, 77);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(156, 42);
            this.btnSubmit.TabIndex = 1;
            this.btnSubmit.Text = "确定";
            this.btnSubmit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lblTitle.Location = new System.Drawing.Point(15, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(132, 27);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "选择交班记录";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Image = global::UI.Properties.Resources.btn_close;
            this.btnClose.Location = new System.Drawing.Point(735, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 60);
            this.btnClose.TabIndex = 1;
            this.btnClose.Click += new System.EventHandler(this.Close_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(796, 65);
            this.panel2.TabIndex = 8;
            // 
            // customDateTime1
            // 
            this.customDateTime1.CalendarFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.customDateTime1.CalendarForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.customDateTime1.CalendarMonthBackground = System.Drawing.Color.White;
            this.customDateTime1.CalendarTitleBackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.customDateTime1.CalendarTitleForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.customDateTime1.CustomFormat = "yyyy-MM-dd";
            this.customDateTime1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.customDateTime1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.customDateTime1.Location = new System.Drawing.Point(6, 6);
            this.customDateTime1.Name = "customDateTime1";
            this.customDateTime1.Size = new System.Drawing.Size(162, 29);
            this.customDateTime1.TabIndex = 9;
            this.customDateTime1.Value = new System.DateTime(2021, 5, 17, 15, 9, 10, 0);
            this.customDateTime1.ValueChanged += new System.EventHandler(this.customDateTime1_ValueChanged);
            // 
            // xPanel8
            // 
            this.xPanel8._BackColor = System.Drawing.Color.White;
            this.xPanel8._Border = 1;
            this.xPanel8._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel8._Radius = 8;
            this.xPanel8.BackColor = System.Drawing.Color.Transparent;
            this.xPanel8.Controls.Add(this.customDateTime1);
            this.xPanel8.Location = new System.Drawing.Point(15, 77);
            this.xPanel8.Name = "xPanel8";
            this.xPanel8.Size = new System.Drawing.Size(175, 42);
            this.xPanel8.TabIndex = 15;
            // 
            // FrmNextshiftBd
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(796, 497);
            this.Controls.Add(this.xPanel8);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.panel1);
            this.Name = "FrmNextshiftBd";
            this.Text = "交班补打";
            this.Load += new System.EventHandler(this.FrmFunctionCptj_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.xPanel8.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label btnClose;
        private System.Windows.Forms.Label lblTitle;
        private Utility.XLabel btnSubmit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private Utility.CustomDateTime customDateTime1;
        private Utility.XPanel xPanel8;
    }
}
