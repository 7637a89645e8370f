namespace UI
{
    partial class FrmDiscount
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flDiscount = new System.Windows.Forms.FlowLayoutPanel();
            this.keyboardXSmallPro1 = new Utility.Controls.Keyboard.KeyboardXSmallPro();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblMc = new System.Windows.Forms.Label();
            this.lblDj = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTips = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.xPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.flDiscount);
            this.flowLayoutPanel1.Controls.Add(this.keyboardXSmallPro1);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(61, 252);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(396, 380);
            this.flowLayoutPanel1.TabIndex = 17;
            // 
            // flDiscount
            // 
            this.flDiscount.Location = new System.Drawing.Point(3, 3);
            this.flDiscount.Name = "flDiscount";
            this.flDiscount.Size = new System.Drawing.Size(379, 107);
            this.flDiscount.TabIndex = 19;
            // 
            // keyboardXSmallPro1
            // 
            this.keyboardXSmallPro1.BackColor = System.Drawing.Color.White;
            this.keyboardXSmallPro1.Location = new System.Drawing.Point(3, 116);
            this.keyboardXSmallPro1.Name = "keyboardXSmallPro1";
            this.keyboardXSmallPro1.Size = new System.Drawing.Size(384, 265);
            this.keyboardXSmallPro1.TabIndex = 18;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.label6.Location = new System.Drawing.Point(61, 224);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(220, 22);
            this.label6.TabIndex = 3;
            this.label6.Text = "示例：如打95折，直接输入0.95";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pictureBox1.BackgroundImage = global::UI.Properties.Resources.image_default;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(61, 75);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(121, 71);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // lblMc
            // 
            this.lblMc.AccessibleName = "nolang";
            this.lblMc.BackColor = System.Drawing.Color.White;
            this.lblMc.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMc.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblMc.Location = new System.Drawing.Point(192, 75);
            this.lblMc.Name = "lblMc";
            this.lblMc.Size = new System.Drawing.Size(243, 36);
            this.lblMc.TabIndex = 3;
            this.lblMc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDj
            // 
            this.lblDj.AccessibleName = "nolang";
            this.lblDj.BackColor = System.Drawing.Color.White;
            this.lblDj.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDj.ForeColor = System.Drawing.Color.Red;
            this.lblDj.Location = new System.Drawing.Point(192, 111);
            this.lblDj.Name = "lblDj";
            this.lblDj.Size = new System.Drawing.Size(243, 35);
            this.lblDj.TabIndex = 3;
            this.lblDj.Text = "¥0.00";
            this.lblDj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel1._Radius = 8;
            this.xPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xPanel1.Controls.Add(this.label3);
            this.xPanel1.Controls.Add(this.lblTips);
            this.xPanel1.Controls.Add(this.btnClean);
            this.xPanel1.Controls.Add(this.txtValue);
            this.xPanel1.Location = new System.Drawing.Point(61, 169);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(374, 52);
            this.xPanel1.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label3.Location = new System.Drawing.Point(309, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 50);
            this.label3.TabIndex = 3;
            this.label3.Text = "折";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.White;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblTips.Location = new System.Drawing.Point(12, 1);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(291, 50);
            this.lblTips.TabIndex = 3;
            this.lblTips.Text = "请输入折扣";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Click += new System.EventHandler(this.Label_Click);
            // 
            // btnClean
            // 
            this.btnClean.Image = global::UI.Properties.Resources.txtclean;
            this.btnClean.Location = new System.Drawing.Point(411, 10);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(32, 32);
            this.btnClean.TabIndex = 4;
            // 
            // txtValue
            // 
            this.txtValue.BackColor = System.Drawing.Color.White;
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtValue.Location = new System.Drawing.Point(11, 11);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(292, 32);
            this.txtValue.TabIndex = 0;
            this.txtValue.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label2.Location = new System.Drawing.Point(0, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(497, 1);
            this.label2.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Location = new System.Drawing.Point(15, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 24);
            this.label1.TabIndex = 10;
            this.label1.Text = "打折";
            // 
            // btnExit
            // 
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(436, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 9;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.label4.Location = new System.Drawing.Point(305, 224);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(187, 22);
            this.label4.TabIndex = 18;
            this.label4.Text = "编辑常用折扣";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // FrmDiscount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(497, 639);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblMc);
            this.Controls.Add(this.lblDj);
            this.Controls.Add(this.xPanel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmDiscount";
            this.Text = "打折";
            this.Load += new System.EventHandler(this.FrmDiscount_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label2;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Label btnClean;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblDj;
        private System.Windows.Forms.Label lblMc;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flDiscount;
        private Utility.Controls.Keyboard.KeyboardXSmallPro keyboardXSmallPro1;
        private System.Windows.Forms.Label label4;
    }
}
