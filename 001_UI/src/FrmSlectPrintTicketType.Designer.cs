namespace UI
{
    partial class FrmSlectPrintTicketType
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSlectPrintTicketType));
            this.lblAccount = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Label();
            this.btnSave = new Utility.XLabel();
            this.btn_sendEmail = new Utility.XLabel();
            this.xPanel3 = new Utility.XPanel();
            this.keyboard = new System.Windows.Forms.Label();
            this.lblTips = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.txtClean = new System.Windows.Forms.PictureBox();
            this.xLabel1 = new Utility.XLabel();
            this.btn_printticket = new Utility.XLabel();
            this.btn_print_and_Email = new Utility.XLabel();
            this.xPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtClean)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAccount
            // 
            this.lblAccount.BackColor = System.Drawing.Color.White;
            this.lblAccount.Font = new System.Drawing.Font("微软雅黑", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAccount.ForeColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.lblAccount.Location = new System.Drawing.Point(111, 13);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(314, 40);
            this.lblAccount.TabIndex = 19;
            this.lblAccount.Text = "请选择小票输出方式";
            this.lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Image = global::UI.Properties.Resources.reg_close;
            this.btnClose.Location = new System.Drawing.Point(497, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 50);
            this.btnClose.TabIndex = 0;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.Close_Click);
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.White;
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 8;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(297, 302);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(176, 46);
            this.btnSave.TabIndex = 22;
            this.btnSave.Text = "确定";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btn_sendEmail
            // 
            this.btn_sendEmail._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_sendEmail._Border = 1;
            this.btn_sendEmail._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_sendEmail._ForeColor = System.Drawing.Color.White;
            this.btn_sendEmail._Radius = 10;
            this.btn_sendEmail.BackColor = System.Drawing.Color.Transparent;
            this.btn_sendEmail.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_sendEmail.Location = new System.Drawing.Point(190, 105);
            this.btn_sendEmail.Name = "btn_sendEmail";
            this.btn_sendEmail.Size = new System.Drawing.Size(140, 60);
            this.btn_sendEmail.TabIndex = 0;
            this.btn_sendEmail.Text = "小票发送到邮箱\r\n(F2)";
            this.btn_sendEmail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_sendEmail.Click += new System.EventHandler(this.Item_Click);
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(30, 180, 185);
            this.xPanel3._Radius = 10;
            this.xPanel3.Controls.Add(this.keyboard);
            this.xPanel3.Controls.Add(this.lblTips);
            this.xPanel3.Controls.Add(this.txtValue);
            this.xPanel3.Controls.Add(this.txtClean);
            this.xPanel3.Location = new System.Drawing.Point(35, 201);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(470, 52);
            this.xPanel3.TabIndex = 4;
            // 
            // keyboard
            // 
            this.keyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard_sx;
            this.keyboard.Location = new System.Drawing.Point(417, 11);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 24;
            this.keyboard.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.White;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblTips.Location = new System.Drawing.Point(26, 3);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(370, 43);
            this.lblTips.TabIndex = 1;
            this.lblTips.Text = "请输入邮箱";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Click += new System.EventHandler(this.lblTips_Click);
            // 
            // txtValue
            // 
            this.txtValue.BackColor = System.Drawing.Color.White;
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtValue.Location = new System.Drawing.Point(9, 12);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(332, 27);
            this.txtValue.TabIndex = 0;
            this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
            // 
            // txtClean
            // 
            this.txtClean.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.txtClean.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.txtClean.Location = new System.Drawing.Point(366, 11);
            this.txtClean.Name = "txtClean";
            this.txtClean.Size = new System.Drawing.Size(30, 30);
            this.txtClean.TabIndex = 2;
            this.txtClean.TabStop = false;
            this.txtClean.Click += new System.EventHandler(this.txtClean_Click);
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.White;
            this.xLabel1._Border = 1;
            this.xLabel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel1._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel1._Radius = 8;
            this.xLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.Location = new System.Drawing.Point(78, 302);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(176, 46);
            this.xLabel1.TabIndex = 23;
            this.xLabel1.Text = "不输出";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new System.EventHandler(this.Close_Click);
            // 
            // btn_printticket
            // 
            this.btn_printticket._BackColor = System.Drawing.Color.White;
            this.btn_printticket._Border = 1;
            this.btn_printticket._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_printticket._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_printticket._Radius = 8;
            this.btn_printticket.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_printticket.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_printticket.Location = new System.Drawing.Point(28, 105);
            this.btn_printticket.Name = "btn_printticket";
            this.btn_printticket.Size = new System.Drawing.Size(140, 60);
            this.btn_printticket.TabIndex = 24;
            this.btn_printticket.Text = "打印小票\r\n(F1)";
            this.btn_printticket.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_printticket.Click += new System.EventHandler(this.Item_Click);
            // 
            // btn_print_and_Email
            // 
            this.btn_print_and_Email._BackColor = System.Drawing.Color.White;
            this.btn_print_and_Email._Border = 1;
            this.btn_print_and_Email._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_print_and_Email._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_print_and_Email._Radius = 8;
            this.btn_print_and_Email.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_print_and_Email.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_print_and_Email.Location = new System.Drawing.Point(352, 105);
            this.btn_print_and_Email.Name = "btn_print_and_Email";
            this.btn_print_and_Email.Size = new System.Drawing.Size(171, 60);
            this.btn_print_and_Email.TabIndex = 25;
            this.btn_print_and_Email.Text = "打印小票并发送到邮箱\r\n(F3)";
            this.btn_print_and_Email.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_print_and_Email.Click += new System.EventHandler(this.Item_Click);
            // 
            // FrmSlectPrintTicketType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(550, 380);
            this.Controls.Add(this.btn_print_and_Email);
            this.Controls.Add(this.btn_printticket);
            this.Controls.Add(this.xLabel1);
            this.Controls.Add(this.xPanel3);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.btn_sendEmail);
            this.Controls.Add(this.btnClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSlectPrintTicketType";
            this.ShowInTaskbar = true;
            this.Text = "请选择小票输出方式";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSlectPrintTicketType_FormClosing);
            this.Load += new System.EventHandler(this.FrmSlectPrintTicketType_Load);
            this.xPanel3.ResumeLayout(false);
            this.xPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtClean)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label btnClose;
        private System.Windows.Forms.Label lblAccount;
        private Utility.XLabel btnSave;
        private Utility.XLabel btn_sendEmail;
        private Utility.XPanel xPanel3;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.PictureBox txtClean;
        private Utility.XLabel xLabel1;
        private System.Windows.Forms.Label keyboard;
        private Utility.XLabel btn_printticket;
        private Utility.XLabel btn_print_and_Email;
    }
}
