namespace JalriMex.ERP.UI
{
    partial class TextBoxEx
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
            this.txtBack = new System.Windows.Forms.Label();
            this.lblTips = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.txtBorder = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btn = new System.Windows.Forms.Label();
            this.txtBack.SuspendLayout();
            this.txtBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtBack
            // 
            this.txtBack.BackColor = System.Drawing.Color.White;
            this.txtBack.Controls.Add(this.lblTips);
            this.txtBack.Controls.Add(this.txtText);
            this.txtBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBack.Location = new System.Drawing.Point(1, 1);
            this.txtBack.Margin = new System.Windows.Forms.Padding(0);
            this.txtBack.Name = "txtBack";
            this.txtBack.Size = new System.Drawing.Size(198, 28);
            this.txtBack.TabIndex = 0;
            // 
            // lblTips
            // 
            this.lblTips.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.lblTips.Location = new System.Drawing.Point(3, 4);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(164, 19);
            this.lblTips.TabIndex = 0;
            this.lblTips.Text = "请输入";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Click += new System.EventHandler(this.LblTips_Click);
            // 
            // txtText
            // 
            this.txtText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtText.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtText.Location = new System.Drawing.Point(2, 6);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(164, 16);
            this.txtText.TabIndex = 0;
            this.txtText.TextChanged += new System.EventHandler(this.UserControl_TextChanged);
            this.txtText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UserControl_KeyUp);
            // 
            // txtBorder
            // 
            this.txtBorder.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.txtBorder.Controls.Add(this.txtBack);
            this.txtBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBorder.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBorder.Location = new System.Drawing.Point(0, 0);
            this.txtBorder.Name = "txtBorder";
            this.txtBorder.Padding = new System.Windows.Forms.Padding(1);
            this.txtBorder.Size = new System.Drawing.Size(200, 30);
            this.txtBorder.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(0, 30);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn
            // 
            this.btn.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.btn.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btn.Image = global::JalriMex.ERP.Properties.Resources.btnSearch;
            this.btn.Location = new System.Drawing.Point(200, 0);
            this.btn.Name = "btn";
            this.btn.Size = new System.Drawing.Size(0, 30);
            this.btn.TabIndex = 2;
            this.btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn.Click += new System.EventHandler(this.Btn_Click);
            // 
            // TextBoxEx
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btn);
            this.Controls.Add(this.txtBorder);
            this.Controls.Add(this.lblTitle);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "TextBoxEx";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(200, 30);
            this.FontChanged += new System.EventHandler(this.TxtText_FontChanged);
            this.txtBack.ResumeLayout(false);
            this.txtBack.PerformLayout();
            this.txtBorder.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label txtBack;
        private System.Windows.Forms.Panel txtBorder;
        public System.Windows.Forms.Label lblTips;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.TextBox txtText;
        public System.Windows.Forms.Label btn;
    }
}
