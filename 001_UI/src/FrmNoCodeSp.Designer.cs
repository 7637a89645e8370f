namespace UI {
    partial class FrmNoCodeSp {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.btnTab1 = new System.Windows.Forms.Label();
            this.btnTab2 = new System.Windows.Forms.Label();
            this.panel_sp = new System.Windows.Forms.Panel();
            this.lbl_cz_gj = new Utility.XLabel();
            this.lbl_cz_j = new Utility.XLabel();
            this.keyboardSmallPro1 = new Utility.Controls.Keyboard.KeyboardSmallPro();
            this.lbl_total = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.xPanel2 = new Utility.XPanel();
            this.lbl_cz_dw = new System.Windows.Forms.Label();
            this.txtwight = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.lbl_sp_dw = new System.Windows.Forms.Label();
            this.txtprice = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.panel_sp.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnTab1
            // 
            this.btnTab1.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnTab1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTab1.ForeColor = System.Drawing.Color.White;
            this.btnTab1.Location = new System.Drawing.Point(108, 68);
            this.btnTab1.Name = "btnTab1";
            this.btnTab1.Size = new System.Drawing.Size(147, 40);
            this.btnTab1.TabIndex = 12;
            this.btnTab1.Text = "普通商品";
            this.btnTab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTab1.Click += new System.EventHandler(this.TabSwitch_Click);
            // 
            // btnTab2
            // 
            this.btnTab2.BackColor = System.Drawing.Color.FromArgb(240, 245, 253);
            this.btnTab2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTab2.ForeColor = System.Drawing.Color.DimGray;
            this.btnTab2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTab2.Location = new System.Drawing.Point(254, 68);
            this.btnTab2.Name = "btnTab2";
            this.btnTab2.Size = new System.Drawing.Size(147, 40);
            this.btnTab2.TabIndex = 13;
            this.btnTab2.Text = "称重商品";
            this.btnTab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTab2.Click += new System.EventHandler(this.TabSwitch_Click);
            // 
            // panel_sp
            // 
            this.panel_sp.Controls.Add(this.lbl_cz_gj);
            this.panel_sp.Controls.Add(this.lbl_cz_j);
            this.panel_sp.Controls.Add(this.keyboardSmallPro1);
            this.panel_sp.Controls.Add(this.lbl_total);
            this.panel_sp.Controls.Add(this.label6);
            this.panel_sp.Controls.Add(this.xPanel2);
            this.panel_sp.Controls.Add(this.label10);
            this.panel_sp.Controls.Add(this.xPanel1);
            this.panel_sp.Controls.Add(this.label2);
            this.panel_sp.Location = new System.Drawing.Point(29, 122);
            this.panel_sp.Name = "panel_sp";
            this.panel_sp.Size = new System.Drawing.Size(451, 555);
            this.panel_sp.TabIndex = 0;
            // 
            // lbl_cz_gj
            // 
            this.lbl_cz_gj._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lbl_cz_gj._Border = 1;
            this.lbl_cz_gj._BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.lbl_cz_gj._ForeColor = System.Drawing.Color.White;
            this.lbl_cz_gj._Radius = 1;
            this.lbl_cz_gj.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_cz_gj.Location = new System.Drawing.Point(390, 7);
            this.lbl_cz_gj.Name = "lbl_cz_gj";
            this.lbl_cz_gj.Size = new System.Drawing.Size(48, 33);
            this.lbl_cz_gj.TabIndex = 22;
            this.lbl_cz_gj.Text = "公斤";
            this.lbl_cz_gj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_cz_gj.Visible = false;
            this.lbl_cz_gj.Click += new System.EventHandler(this.lbl_cz_j_Click);
            // 
            // lbl_cz_j
            // 
            this.lbl_cz_j._BackColor = System.Drawing.Color.White;
            this.lbl_cz_j._Border = 1;
            this.lbl_cz_j._BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.lbl_cz_j._ForeColor = System.Drawing.Color.Black;
            this.lbl_cz_j._Radius = 1;
            this.lbl_cz_j.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_cz_j.Location = new System.Drawing.Point(327, 6);
            this.lbl_cz_j.Name = "lbl_cz_j";
            this.lbl_cz_j.Size = new System.Drawing.Size(48, 33);
            this.lbl_cz_j.TabIndex = 21;
            this.lbl_cz_j.Text = "斤";
            this.lbl_cz_j.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_cz_j.Visible = false;
            this.lbl_cz_j.Click += new System.EventHandler(this.lbl_cz_j_Click);
            // 
            // keyboardSmallPro1
            // 
            this.keyboardSmallPro1.BackColor = System.Drawing.Color.White;
            this.keyboardSmallPro1.Location = new System.Drawing.Point(4, 247);
            this.keyboardSmallPro1.Name = "keyboardSmallPro1";
            this.keyboardSmallPro1.Size = new System.Drawing.Size(436, 294);
            this.keyboardSmallPro1.TabIndex = 20;
            // 
            // lbl_total
            // 
            this.lbl_total.AutoSize = true;
            this.lbl_total.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_total.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lbl_total.Location = new System.Drawing.Point(78, 213);
            this.lbl_total.Name = "lbl_total";
            this.lbl_total.Size = new System.Drawing.Size(53, 26);
            this.lbl_total.TabIndex = 19;
            this.lbl_total.Text = "0.00";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label6.Location = new System.Drawing.Point(12, 212);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 24);
            this.label6.TabIndex = 18;
            this.label6.Text = "小计:";
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel2._Radius = 8;
            this.xPanel2.BackColor = System.Drawing.Color.Transparent;
            this.xPanel2.Controls.Add(this.lbl_cz_dw);
            this.xPanel2.Controls.Add(this.txtwight);
            this.xPanel2.Location = new System.Drawing.Point(16, 147);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(424, 52);
            this.xPanel2.TabIndex = 17;
            // 
            // lbl_cz_dw
            // 
            this.lbl_cz_dw.BackColor = System.Drawing.Color.White;
            this.lbl_cz_dw.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_cz_dw.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_cz_dw.Location = new System.Drawing.Point(339, 1);
            this.lbl_cz_dw.Name = "lbl_cz_dw";
            this.lbl_cz_dw.Size = new System.Drawing.Size(81, 50);
            this.lbl_cz_dw.TabIndex = 3;
            this.lbl_cz_dw.Text = "公斤";
            this.lbl_cz_dw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtwight
            // 
            this.txtwight.BackColor = System.Drawing.Color.White;
            this.txtwight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtwight.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtwight.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtwight.Location = new System.Drawing.Point(11, 11);
            this.txtwight.Name = "txtwight";
            this.txtwight.ReadOnly = true;
            this.txtwight.Size = new System.Drawing.Size(321, 32);
            this.txtwight.TabIndex = 0;
            this.txtwight.TextChanged += new System.EventHandler(this.txtprice_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label10.Location = new System.Drawing.Point(12, 110);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(82, 24);
            this.label10.TabIndex = 16;
            this.label10.Text = "商品重量";
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel1._Radius = 8;
            this.xPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xPanel1.Controls.Add(this.lbl_sp_dw);
            this.xPanel1.Controls.Add(this.txtprice);
            this.xPanel1.Location = new System.Drawing.Point(16, 46);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(424, 52);
            this.xPanel1.TabIndex = 13;
            // 
            // lbl_sp_dw
            // 
            this.lbl_sp_dw.BackColor = System.Drawing.Color.White;
            this.lbl_sp_dw.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_sp_dw.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_sp_dw.Location = new System.Drawing.Point(337, 1);
            this.lbl_sp_dw.Name = "lbl_sp_dw";
            this.lbl_sp_dw.Size = new System.Drawing.Size(83, 50);
            this.lbl_sp_dw.TabIndex = 3;
            this.lbl_sp_dw.Text = "元/斤";
            this.lbl_sp_dw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtprice
            // 
            this.txtprice.BackColor = System.Drawing.Color.White;
            this.txtprice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtprice.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtprice.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtprice.Location = new System.Drawing.Point(11, 11);
            this.txtprice.Name = "txtprice";
            this.txtprice.Size = new System.Drawing.Size(321, 32);
            this.txtprice.TabIndex = 0;
            this.txtprice.TextChanged += new System.EventHandler(this.txtprice_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label2.Location = new System.Drawing.Point(12, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 24);
            this.label2.TabIndex = 11;
            this.label2.Text = "商品价格";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Location = new System.Drawing.Point(15, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 24);
            this.label1.TabIndex = 10;
            this.label1.Text = "无码商品";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(440, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 9;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmNoCodeSp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(509, 695);
            this.Controls.Add(this.panel_sp);
            this.Controls.Add(this.btnTab1);
            this.Controls.Add(this.btnTab2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmNoCodeSp";
            this.Text = "寄货";
            this.Load += new System.EventHandler(this.FrmNoCodeSp_Load);
            this.panel_sp.ResumeLayout(false);
            this.panel_sp.PerformLayout();
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Panel panel_sp;
        private System.Windows.Forms.Label btnTab1;
        private System.Windows.Forms.Label btnTab2;
        private System.Windows.Forms.Label label2;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label lbl_sp_dw;
        private System.Windows.Forms.TextBox txtprice;
        private System.Windows.Forms.Label lbl_total;
        private System.Windows.Forms.Label label6;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Label lbl_cz_dw;
        private System.Windows.Forms.TextBox txtwight;
        private System.Windows.Forms.Label label10;
        private Utility.Controls.Keyboard.KeyboardSmallPro keyboardSmallPro1;
        private Utility.XLabel lbl_cz_gj;
        private Utility.XLabel lbl_cz_j;
    }
}
