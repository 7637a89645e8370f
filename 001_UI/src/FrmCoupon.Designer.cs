namespace UI
{
    partial class FrmCoupon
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
            this.main = new System.Windows.Forms.Panel();
            this.keyboard = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.keyboardXSmallPro1 = new Utility.Controls.Keyboard.KeyboardXSmallPro();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.footer = new System.Windows.Forms.Panel();
            this.btn_confirm = new Utility.XLabel();
            this.btnUP = new System.Windows.Forms.Label();
            this.btnDN = new System.Windows.Forms.Label();
            this.btnBack = new Utility.XLabel();
            this.xPanel1 = new Utility.XPanel();
            this.lblTips1 = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.PictureBox();
            this.txtValue1 = new System.Windows.Forms.TextBox();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.main.SuspendLayout();
            this.panel1.SuspendLayout();
            this.footer.SuspendLayout();
            this.xPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).BeginInit();
            this.SuspendLayout();
            // 
            // main
            // 
            this.main.Controls.Add(this.keyboard);
            this.main.Controls.Add(this.panel1);
            this.main.Controls.Add(this.body);
            this.main.Controls.Add(this.footer);
            this.main.Controls.Add(this.btnBack);
            this.main.Controls.Add(this.xPanel1);
            this.main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.main.Location = new System.Drawing.Point(0, 50);
            this.main.Name = "main";
            this.main.Size = new System.Drawing.Size(450, 535);
            this.main.TabIndex = 2;
            // 
            // keyboard
            // 
            this.keyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard_sx;
            this.keyboard.Location = new System.Drawing.Point(366, 13);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 23;
            this.keyboard.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.keyboardXSmallPro1);
            this.panel1.Location = new System.Drawing.Point(1, 65);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(447, 470);
            this.panel1.TabIndex = 16;
            this.panel1.Visible = false;
            // 
            // keyboardXSmallPro1
            // 
            this.keyboardXSmallPro1.BackColor = System.Drawing.Color.White;
            this.keyboardXSmallPro1.Location = new System.Drawing.Point(31, 45);
            this.keyboardXSmallPro1.Name = "keyboardXSmallPro1";
            this.keyboardXSmallPro1.Size = new System.Drawing.Size(384, 264);
            this.keyboardXSmallPro1.TabIndex = 15;
            // 
            // body
            // 
            this.body.AccessibleName = "nolang";
            this.body.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.body.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.body.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.body.Location = new System.Drawing.Point(0, 65);
            this.body.Name = "body";
            this.body.Padding = new System.Windows.Forms.Padding(64, 0, 0, 0);
            this.body.Size = new System.Drawing.Size(450, 360);
            this.body.TabIndex = 7;
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.footer.Controls.Add(this.btn_confirm);
            this.footer.Controls.Add(this.btnUP);
            this.footer.Controls.Add(this.btnDN);
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 425);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(450, 110);
            this.footer.TabIndex = 8;
            // 
            // btn_confirm
            // 
            this.btn_confirm._BackColor = System.Drawing.Color.FromArgb(251, 168, 44);
            this.btn_confirm._Border = 0;
            this.btn_confirm._BorderColor = System.Drawing.Color.White;
            this.btn_confirm._ForeColor = System.Drawing.Color.White;
            this.btn_confirm._Radius = 10;
            this.btn_confirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_confirm.BackColor = System.Drawing.Color.Transparent;
            this.btn_confirm.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_confirm.Location = new System.Drawing.Point(102, 60);
            this.btn_confirm.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btn_confirm.Name = "btn_confirm";
            this.btn_confirm.Size = new System.Drawing.Size(253, 42);
            this.btn_confirm.TabIndex = 4;
            this.btn_confirm.Text = "确定";
            this.btn_confirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUP
            // 
            this.btnUP.BackColor = System.Drawing.Color.Transparent;
            this.btnUP.Image = global::UI.Properties.Resources.btn_up;
            this.btnUP.Location = new System.Drawing.Point(160, 0);
            this.btnUP.Name = "btnUP";
            this.btnUP.Size = new System.Drawing.Size(50, 50);
            this.btnUP.TabIndex = 0;
            // 
            // btnDN
            // 
            this.btnDN.BackColor = System.Drawing.Color.Transparent;
            this.btnDN.Image = global::UI.Properties.Resources.btn_dn;
            this.btnDN.Location = new System.Drawing.Point(240, 0);
            this.btnDN.Name = "btnDN";
            this.btnDN.Size = new System.Drawing.Size(50, 50);
            this.btnDN.TabIndex = 0;
            // 
            // btnBack
            // 
            this.btnBack._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btnBack._Border = 0;
            this.btnBack._BorderColor = System.Drawing.Color.White;
            this.btnBack._ForeColor = System.Drawing.Color.White;
            this.btnBack._Radius = 15;
            this.btnBack.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBack.Location = new System.Drawing.Point(125, 400);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(200, 42);
            this.btnBack.TabIndex = 6;
            this.btnBack.Text = "返回";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.xPanel1._Radius = 8;
            this.xPanel1.Controls.Add(this.lblTips1);
            this.xPanel1.Controls.Add(this.btnClean);
            this.xPanel1.Controls.Add(this.txtValue1);
            this.xPanel1.Location = new System.Drawing.Point(35, 5);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(320, 50);
            this.xPanel1.TabIndex = 4;
            // 
            // lblTips1
            // 
            this.lblTips1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips1.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblTips1.Location = new System.Drawing.Point(11, 2);
            this.lblTips1.Name = "lblTips1";
            this.lblTips1.Size = new System.Drawing.Size(304, 46);
            this.lblTips1.TabIndex = 0;
            this.lblTips1.Text = "请输入券号";
            this.lblTips1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips1.Click += new System.EventHandler(this.Label_Click);
            // 
            // btnClean
            // 
            this.btnClean.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.btnClean.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClean.Location = new System.Drawing.Point(284, 10);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(30, 30);
            this.btnClean.TabIndex = 1;
            this.btnClean.TabStop = false;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // txtValue1
            // 
            this.txtValue1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue1.Font = new System.Drawing.Font("微软雅黑", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtValue1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtValue1.Location = new System.Drawing.Point(8, 10);
            this.txtValue1.Name = "txtValue1";
            this.txtValue1.Size = new System.Drawing.Size(282, 30);
            this.txtValue1.TabIndex = 0;
            this.txtValue1.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // btnExit
            // 
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(400, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(50, 50);
            this.btnExit.TabIndex = 1;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(450, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "优惠券";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmCoupon
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(450, 585);
            this.Controls.Add(this.main);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmCoupon";
            this.Text = "FrmCoupon";
            this.Load += new System.EventHandler(this.FrmCoupon_Load);
            this.main.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.footer.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Panel main;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label lblTips1;
        private System.Windows.Forms.TextBox txtValue1;
        private Utility.XLabel btnBack;
        private System.Windows.Forms.PictureBox btnClean;
        private System.Windows.Forms.FlowLayoutPanel body;
        private System.Windows.Forms.Panel footer;
        private System.Windows.Forms.Label btnUP;
        private System.Windows.Forms.Label btnDN;
        private System.Windows.Forms.Panel panel1;
        private Utility.Controls.Keyboard.KeyboardXSmallPro keyboardXSmallPro1;
        private System.Windows.Forms.Label keyboard;
        private Utility.XLabel btn_confirm;
    }
}
