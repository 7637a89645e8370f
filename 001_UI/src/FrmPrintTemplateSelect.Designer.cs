namespace UI
{
    partial class FrmPrintTemplateSelect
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
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEmpty = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_print = new Utility.XLabel();
            this.btn_clean = new Utility.XLabel();
            this.lblTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblTitle.Controls.Add(this.label1);
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(660, 50);
            this.lblTitle.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label1.Location = new System.Drawing.Point(15, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "选择打印模板";
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(610, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(50, 50);
            this.btnExit.TabIndex = 2;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // container
            // 
            this.container.AccessibleName = "nolang";
            this.container.AutoScroll = true;
            this.container.BackColor = System.Drawing.Color.White;
            this.container.Controls.Add(this.lblEmpty);
            this.container.Location = new System.Drawing.Point(0, 50);
            this.container.Name = "container";
            this.container.Padding = new System.Windows.Forms.Padding(30, 10, 10, 10);
            this.container.Size = new System.Drawing.Size(660, 390);
            this.container.TabIndex = 3;
            // 
            // lblEmpty
            // 
            this.lblEmpty.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEmpty.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblEmpty.Location = new System.Drawing.Point(33, 13);
            this.lblEmpty.Name = "lblEmpty";
            this.lblEmpty.Size = new System.Drawing.Size(580, 360);
            this.lblEmpty.TabIndex = 0;
            this.lblEmpty.Text = "暂无打印模板";
            this.lblEmpty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEmpty.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_print);
            this.panel1.Controls.Add(this.btn_clean);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 440);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(660, 60);
            this.panel1.TabIndex = 4;
            // 
            // btn_print
            // 
            this.btn_print._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_print._Border = 0;
            this.btn_print._BorderColor = System.Drawing.Color.White;
            this.btn_print._ForeColor = System.Drawing.Color.White;
            this.btn_print._Radius = 15;
            this.btn_print.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_print.ForeColor = System.Drawing.Color.White;
            this.btn_print.Location = new System.Drawing.Point(540, 10);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(110, 40);
            this.btn_print.TabIndex = 6;
            this.btn_print.Text = "打印";
            this.btn_print.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // btn_clean
            // 
            this.btn_clean._BackColor = System.Drawing.Color.Transparent;
            this.btn_clean._Border = 1;
            this.btn_clean._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_clean._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_clean._Radius = 15;
            this.btn_clean.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_clean.Location = new System.Drawing.Point(420, 10);
            this.btn_clean.Name = "btn_clean";
            this.btn_clean.Size = new System.Drawing.Size(110, 40);
            this.btn_clean.TabIndex = 5;
            this.btn_clean.Text = "取消";
            this.btn_clean.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_clean.Click += new System.EventHandler(this.Btn_clean_Click);
            // 
            // FrmPrintTemplateSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ClientSize = new System.Drawing.Size(660, 500);
            this.Controls.Add(this.container);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmPrintTemplateSelect";
            this.Text = "选择打印模板";
            this.lblTitle.ResumeLayout(false);
            this.lblTitle.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel lblTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.FlowLayoutPanel container;
        private System.Windows.Forms.Label lblEmpty;
        private System.Windows.Forms.Panel panel1;
        private Utility.XLabel btn_print;
        private Utility.XLabel btn_clean;
    }
}
