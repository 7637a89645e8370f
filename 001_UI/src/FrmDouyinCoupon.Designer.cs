namespace UI
{
    partial class FrmDouyinCoupon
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.keyboardXSmallPro1 = new Utility.Controls.Keyboard.KeyboardXSmallPro();
            this.xPanel1 = new Utility.XPanel();
            this.lblTips1 = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.PictureBox();
            this.txtValue1 = new System.Windows.Forms.TextBox();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.main.SuspendLayout();
            this.panel1.SuspendLayout();
            this.xPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).BeginInit();
            this.SuspendLayout();
            // 
            // main
            // 
            this.main.Controls.Add(this.panel1);
            this.main.Controls.Add(this.xPanel1);
            this.main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.main.Location = new System.Drawing.Point(0, 50);
            this.main.Name = "main";
            this.main.Size = new System.Drawing.Size(448, 368);
            this.main.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.keyboardXSmallPro1);
            this.panel1.Location = new System.Drawing.Point(0, 78);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(447, 291);
            this.panel1.TabIndex = 16;
            // 
            // keyboardXSmallPro1
            // 
            this.keyboardXSmallPro1.BackColor = System.Drawing.Color.White;
            this.keyboardXSmallPro1.Location = new System.Drawing.Point(31, 12);
            this.keyboardXSmallPro1.Name = "keyboardXSmallPro1";
            this.keyboardXSmallPro1.Size = new System.Drawing.Size(384, 264);
            this.keyboardXSmallPro1.TabIndex = 15;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel1._Radius = 8;
            this.xPanel1.Controls.Add(this.lblTips1);
            this.xPanel1.Controls.Add(this.btnClean);
            this.xPanel1.Controls.Add(this.txtValue1);
            this.xPanel1.Location = new System.Drawing.Point(35, 5);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(377, 50);
            this.xPanel1.TabIndex = 4;
            // 
            // lblTips1
            // 
            this.lblTips1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips1.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblTips1.Location = new System.Drawing.Point(11, 2);
            this.lblTips1.Name = "lblTips1";
            this.lblTips1.Size = new System.Drawing.Size(351, 46);
            this.lblTips1.TabIndex = 0;
            this.lblTips1.Text = "请扫码或输入团购券码";
            this.lblTips1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips1.Click += new System.EventHandler(this.Label_Click);
            // 
            // btnClean
            // 
            this.btnClean.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.btnClean.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClean.Location = new System.Drawing.Point(332, 10);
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
            this.txtValue1.Size = new System.Drawing.Size(305, 30);
            this.txtValue1.TabIndex = 0;
            this.txtValue1.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // btnExit
            // 
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(396, 0);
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
            this.lblTitle.Size = new System.Drawing.Size(448, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "抖音团购验券";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmDouyinCoupon
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(448, 418);
            this.Controls.Add(this.main);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmDouyinCoupon";
            this.Text = "FrmCoupon";
            this.Load += new System.EventHandler(this.FrmDouyinCoupon_Load);
            this.main.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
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
        private System.Windows.Forms.PictureBox btnClean;
        private System.Windows.Forms.Panel panel1;
        private Utility.Controls.Keyboard.KeyboardXSmallPro keyboardXSmallPro1;
    }
}
