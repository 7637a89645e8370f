namespace UI
{
    partial class FrmEditLineInfo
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
            this.lbl_msg = new System.Windows.Forms.Label();
            this.btn_del = new Utility.XLabel();
            this.btn_zs = new Utility.XLabel();
            this.lbl_hyj = new System.Windows.Forms.Label();
            this.lbl_dj = new System.Windows.Forms.Label();
            this.lbl_je = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbl_barcode = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_yh = new Utility.XPanel();
            this.lbl_yh_y = new System.Windows.Forms.Label();
            this.lbl_yh = new System.Windows.Forms.Label();
            this.txt_yh = new System.Windows.Forms.TextBox();
            this.panel_sl = new Utility.XPanel();
            this.lbl_sl = new System.Windows.Forms.Label();
            this.txt_sl = new System.Windows.Forms.TextBox();
            this.panel_zk = new Utility.XPanel();
            this.lbl_zk = new System.Windows.Forms.Label();
            this.txt_zk = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.keyboardSmallPro1 = new Utility.Controls.Keyboard.KeyboardSmallPro();
            this.panel_xj = new Utility.XPanel();
            this.lbl_xj_y = new System.Windows.Forms.Label();
            this.lbl_xj = new System.Windows.Forms.Label();
            this.txt_xj = new System.Windows.Forms.TextBox();
            this.btnExit = new System.Windows.Forms.Label();
            this.lbl_mc = new System.Windows.Forms.Label();
            this.btn_taste = new Utility.XLabel();
            this.panel_yh.SuspendLayout();
            this.panel_sl.SuspendLayout();
            this.panel_zk.SuspendLayout();
            this.panel_xj.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_msg
            // 
            this.lbl_msg.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_msg.ForeColor = System.Drawing.Color.Red;
            this.lbl_msg.Location = new System.Drawing.Point(165, 141);
            this.lbl_msg.Name = "lbl_msg";
            this.lbl_msg.Size = new System.Drawing.Size(204, 20);
            this.lbl_msg.TabIndex = 27;
            this.lbl_msg.Text = "msg";
            this.lbl_msg.Visible = false;
            // 
            // btn_del
            // 
            this.btn_del._BackColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.btn_del._Border = 0;
            this.btn_del._BorderColor = System.Drawing.Color.White;
            this.btn_del._ForeColor = System.Drawing.Color.White;
            this.btn_del._Radius = 15;
            this.btn_del.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_del.Location = new System.Drawing.Point(375, 126);
            this.btn_del.Name = "btn_del";
            this.btn_del.Size = new System.Drawing.Size(67, 35);
            this.btn_del.TabIndex = 26;
            this.btn_del.Text = "删除";
            this.btn_del.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_del.Click += new System.EventHandler(this.btn_del_Click);
            // 
            // btn_zs
            // 
            this.btn_zs._BackColor = System.Drawing.Color.FromArgb(251, 166, 23);
            this.btn_zs._Border = 0;
            this.btn_zs._BorderColor = System.Drawing.Color.White;
            this.btn_zs._ForeColor = System.Drawing.Color.White;
            this.btn_zs._Radius = 15;
            this.btn_zs.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_zs.Location = new System.Drawing.Point(375, 79);
            this.btn_zs.Name = "btn_zs";
            this.btn_zs.Size = new System.Drawing.Size(67, 35);
            this.btn_zs.TabIndex = 25;
            this.btn_zs.Text = "赠送";
            this.btn_zs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_zs.Click += new System.EventHandler(this.btn_zs_Click);
            // 
            // lbl_hyj
            // 
            this.lbl_hyj.AccessibleName = "nolang";
            this.lbl_hyj.AutoSize = true;
            this.lbl_hyj.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_hyj.ForeColor = System.Drawing.Color.Black;
            this.lbl_hyj.Location = new System.Drawing.Point(230, 114);
            this.lbl_hyj.Name = "lbl_hyj";
            this.lbl_hyj.Size = new System.Drawing.Size(50, 20);
            this.lbl_hyj.TabIndex = 24;
            this.lbl_hyj.Text = "￥86.0";
            // 
            // lbl_dj
            // 
            this.lbl_dj.AccessibleName = "nolang";
            this.lbl_dj.AutoSize = true;
            this.lbl_dj.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_dj.ForeColor = System.Drawing.Color.Black;
            this.lbl_dj.Location = new System.Drawing.Point(230, 88);
            this.lbl_dj.Name = "lbl_dj";
            this.lbl_dj.Size = new System.Drawing.Size(50, 20);
            this.lbl_dj.TabIndex = 23;
            this.lbl_dj.Text = "￥86.0";
            // 
            // lbl_je
            // 
            this.lbl_je.AutoSize = true;
            this.lbl_je.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_je.ForeColor = System.Drawing.Color.Red;
            this.lbl_je.Location = new System.Drawing.Point(230, 141);
            this.lbl_je.Name = "lbl_je";
            this.lbl_je.Size = new System.Drawing.Size(50, 20);
            this.lbl_je.TabIndex = 22;
            this.lbl_je.Text = "￥86.0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(165, 141);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 20);
            this.label12.TabIndex = 21;
            this.label12.Text = "小计:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(165, 114);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 20);
            this.label11.TabIndex = 20;
            this.label11.Text = "会员价:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(165, 88);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(40, 20);
            this.label10.TabIndex = 19;
            this.label10.Text = "原价:";
            // 
            // lbl_barcode
            // 
            this.lbl_barcode.AutoSize = true;
            this.lbl_barcode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_barcode.ForeColor = System.Drawing.Color.Black;
            this.lbl_barcode.Location = new System.Drawing.Point(165, 60);
            this.lbl_barcode.Name = "lbl_barcode";
            this.lbl_barcode.Size = new System.Drawing.Size(37, 20);
            this.lbl_barcode.TabIndex = 18;
            this.lbl_barcode.Text = "条码";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label4.Image = global::UI.Properties.Resources.image_default;
            this.label4.Location = new System.Drawing.Point(19, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 100);
            this.label4.TabIndex = 17;
            // 
            // panel_yh
            // 
            this.panel_yh._BackColor = System.Drawing.Color.White;
            this.panel_yh._Border = 1;
            this.panel_yh._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.panel_yh._Radius = 8;
            this.panel_yh.BackColor = System.Drawing.Color.Transparent;
            this.panel_yh.Controls.Add(this.lbl_yh_y);
            this.panel_yh.Controls.Add(this.lbl_yh);
            this.panel_yh.Controls.Add(this.txt_yh);
            this.panel_yh.Location = new System.Drawing.Point(244, 238);
            this.panel_yh.Name = "panel_yh";
            this.panel_yh.Size = new System.Drawing.Size(204, 48);
            this.panel_yh.TabIndex = 16;
            // 
            // lbl_yh_y
            // 
            this.lbl_yh_y.AutoSize = true;
            this.lbl_yh_y.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_yh_y.ForeColor = System.Drawing.Color.Black;
            this.lbl_yh_y.Location = new System.Drawing.Point(171, 15);
            this.lbl_yh_y.Name = "lbl_yh_y";
            this.lbl_yh_y.Size = new System.Drawing.Size(26, 21);
            this.lbl_yh_y.TabIndex = 12;
            this.lbl_yh_y.Text = "元";
            // 
            // lbl_yh
            // 
            this.lbl_yh.AutoSize = true;
            this.lbl_yh.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_yh.ForeColor = System.Drawing.Color.Black;
            this.lbl_yh.Location = new System.Drawing.Point(7, 15);
            this.lbl_yh.Name = "lbl_yh";
            this.lbl_yh.Size = new System.Drawing.Size(42, 21);
            this.lbl_yh.TabIndex = 11;
            this.lbl_yh.Text = "优惠";
            // 
            // txt_yh
            // 
            this.txt_yh.BackColor = System.Drawing.Color.White;
            this.txt_yh.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_yh.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_yh.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_yh.Location = new System.Drawing.Point(50, 8);
            this.txt_yh.Name = "txt_yh";
            this.txt_yh.Size = new System.Drawing.Size(118, 32);
            this.txt_yh.TabIndex = 0;
            this.txt_yh.Text = "0.00";
            this.txt_yh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_yh.TextChanged += new System.EventHandler(this.txt_yh_TextChanged);
            // 
            // panel_sl
            // 
            this.panel_sl._BackColor = System.Drawing.Color.White;
            this.panel_sl._Border = 1;
            this.panel_sl._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.panel_sl._Radius = 8;
            this.panel_sl.BackColor = System.Drawing.Color.Transparent;
            this.panel_sl.Controls.Add(this.lbl_sl);
            this.panel_sl.Controls.Add(this.txt_sl);
            this.panel_sl.Location = new System.Drawing.Point(18, 238);
            this.panel_sl.Name = "panel_sl";
            this.panel_sl.Size = new System.Drawing.Size(204, 48);
            this.panel_sl.TabIndex = 15;
            // 
            // lbl_sl
            // 
            this.lbl_sl.AutoSize = true;
            this.lbl_sl.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_sl.ForeColor = System.Drawing.Color.Black;
            this.lbl_sl.Location = new System.Drawing.Point(7, 15);
            this.lbl_sl.Name = "lbl_sl";
            this.lbl_sl.Size = new System.Drawing.Size(42, 21);
            this.lbl_sl.TabIndex = 11;
            this.lbl_sl.Text = "数量";
            // 
            // txt_sl
            // 
            this.txt_sl.BackColor = System.Drawing.Color.White;
            this.txt_sl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_sl.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_sl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_sl.Location = new System.Drawing.Point(50, 8);
            this.txt_sl.Name = "txt_sl";
            this.txt_sl.Size = new System.Drawing.Size(118, 32);
            this.txt_sl.TabIndex = 0;
            this.txt_sl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_sl.TextChanged += new System.EventHandler(this.txt_sl_TextChanged);
            // 
            // panel_zk
            // 
            this.panel_zk._BackColor = System.Drawing.Color.White;
            this.panel_zk._Border = 1;
            this.panel_zk._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.panel_zk._Radius = 8;
            this.panel_zk.BackColor = System.Drawing.Color.Transparent;
            this.panel_zk.Controls.Add(this.lbl_zk);
            this.panel_zk.Controls.Add(this.txt_zk);
            this.panel_zk.Location = new System.Drawing.Point(244, 184);
            this.panel_zk.Name = "panel_zk";
            this.panel_zk.Size = new System.Drawing.Size(204, 48);
            this.panel_zk.TabIndex = 13;
            // 
            // lbl_zk
            // 
            this.lbl_zk.AutoSize = true;
            this.lbl_zk.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_zk.ForeColor = System.Drawing.Color.Black;
            this.lbl_zk.Location = new System.Drawing.Point(7, 15);
            this.lbl_zk.Name = "lbl_zk";
            this.lbl_zk.Size = new System.Drawing.Size(42, 21);
            this.lbl_zk.TabIndex = 11;
            this.lbl_zk.Text = "折扣";
            // 
            // txt_zk
            // 
            this.txt_zk.BackColor = System.Drawing.Color.White;
            this.txt_zk.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_zk.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_zk.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_zk.Location = new System.Drawing.Point(50, 8);
            this.txt_zk.Name = "txt_zk";
            this.txt_zk.Size = new System.Drawing.Size(118, 32);
            this.txt_zk.TabIndex = 0;
            this.txt_zk.Text = "1.00";
            this.txt_zk.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_zk.TextChanged += new System.EventHandler(this.txt_zk_TextChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.panel1.Location = new System.Drawing.Point(0, 168);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(475, 1);
            this.panel1.TabIndex = 14;
            // 
            // keyboardSmallPro1
            // 
            this.keyboardSmallPro1.BackColor = System.Drawing.Color.White;
            this.keyboardSmallPro1.Location = new System.Drawing.Point(17, 302);
            this.keyboardSmallPro1.Name = "keyboardSmallPro1";
            this.keyboardSmallPro1.Size = new System.Drawing.Size(447, 294);
            this.keyboardSmallPro1.TabIndex = 13;
            // 
            // panel_xj
            // 
            this.panel_xj._BackColor = System.Drawing.Color.White;
            this.panel_xj._Border = 1;
            this.panel_xj._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.panel_xj._Radius = 8;
            this.panel_xj.BackColor = System.Drawing.Color.Transparent;
            this.panel_xj.Controls.Add(this.lbl_xj_y);
            this.panel_xj.Controls.Add(this.lbl_xj);
            this.panel_xj.Controls.Add(this.txt_xj);
            this.panel_xj.Location = new System.Drawing.Point(18, 184);
            this.panel_xj.Name = "panel_xj";
            this.panel_xj.Size = new System.Drawing.Size(204, 48);
            this.panel_xj.TabIndex = 12;
            // 
            // lbl_xj_y
            // 
            this.lbl_xj_y.AutoSize = true;
            this.lbl_xj_y.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_xj_y.ForeColor = System.Drawing.Color.Black;
            this.lbl_xj_y.Location = new System.Drawing.Point(171, 15);
            this.lbl_xj_y.Name = "lbl_xj_y";
            this.lbl_xj_y.Size = new System.Drawing.Size(26, 21);
            this.lbl_xj_y.TabIndex = 12;
            this.lbl_xj_y.Text = "元";
            // 
            // lbl_xj
            // 
            this.lbl_xj.AutoSize = true;
            this.lbl_xj.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_xj.ForeColor = System.Drawing.Color.Black;
            this.lbl_xj.Location = new System.Drawing.Point(7, 15);
            this.lbl_xj.Name = "lbl_xj";
            this.lbl_xj.Size = new System.Drawing.Size(42, 21);
            this.lbl_xj.TabIndex = 11;
            this.lbl_xj.Text = "现价";
            // 
            // txt_xj
            // 
            this.txt_xj.BackColor = System.Drawing.Color.White;
            this.txt_xj.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_xj.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_xj.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_xj.Location = new System.Drawing.Point(50, 8);
            this.txt_xj.Name = "txt_xj";
            this.txt_xj.Size = new System.Drawing.Size(118, 32);
            this.txt_xj.TabIndex = 0;
            this.txt_xj.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_xj.TextChanged += new System.EventHandler(this.txt_xj_TextChanged);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.btn_close_min;
            this.btnExit.Location = new System.Drawing.Point(415, -1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 9;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lbl_mc
            // 
            this.lbl_mc.AccessibleName = "nolang";
            this.lbl_mc.AutoSize = true;
            this.lbl_mc.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_mc.ForeColor = System.Drawing.Color.Black;
            this.lbl_mc.Location = new System.Drawing.Point(165, 28);
            this.lbl_mc.Name = "lbl_mc";
            this.lbl_mc.Size = new System.Drawing.Size(94, 24);
            this.lbl_mc.TabIndex = 10;
            this.lbl_mc.Text = "名称(单位)";
            // 
            // btn_taste
            // 
            this.btn_taste._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_taste._Border = 0;
            this.btn_taste._BorderColor = System.Drawing.Color.White;
            this.btn_taste._ForeColor = System.Drawing.Color.White;
            this.btn_taste._Radius = 15;
            this.btn_taste.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_taste.Location = new System.Drawing.Point(19, 130);
            this.btn_taste.Name = "btn_taste";
            this.btn_taste.Size = new System.Drawing.Size(100, 35);
            this.btn_taste.TabIndex = 28;
            this.btn_taste.Text = "口味/加料";
            this.btn_taste.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_taste.Visible = false;
            this.btn_taste.Click += new System.EventHandler(this.btn_taste_Click);
            // 
            // FrmEditLineInfo
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(475, 606);
            this.Controls.Add(this.btn_taste);
            this.Controls.Add(this.lbl_msg);
            this.Controls.Add(this.btn_del);
            this.Controls.Add(this.btn_zs);
            this.Controls.Add(this.lbl_hyj);
            this.Controls.Add(this.lbl_dj);
            this.Controls.Add(this.lbl_je);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lbl_barcode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel_yh);
            this.Controls.Add(this.panel_sl);
            this.Controls.Add(this.panel_zk);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.keyboardSmallPro1);
            this.Controls.Add(this.panel_xj);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lbl_mc);
            this.Name = "FrmEditLineInfo";
            this.Text = "商品数量";
            this.Load += new System.EventHandler(this.FrmEditLineInfo_Load);
            this.panel_yh.ResumeLayout(false);
            this.panel_yh.PerformLayout();
            this.panel_sl.ResumeLayout(false);
            this.panel_sl.PerformLayout();
            this.panel_zk.ResumeLayout(false);
            this.panel_zk.PerformLayout();
            this.panel_xj.ResumeLayout(false);
            this.panel_xj.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label btnExit;
        private Utility.XPanel panel_xj;
        private Utility.Controls.Keyboard.KeyboardSmallPro keyboardSmallPro1;
        private System.Windows.Forms.Label lbl_xj_y;
        private System.Windows.Forms.Label lbl_xj;
        private System.Windows.Forms.Panel panel1;
        private Utility.XPanel panel_zk;
        private System.Windows.Forms.Label lbl_zk;
        private System.Windows.Forms.TextBox txt_zk;
        private Utility.XPanel panel_yh;
        private System.Windows.Forms.Label lbl_yh_y;
        private System.Windows.Forms.Label lbl_yh;
        private System.Windows.Forms.TextBox txt_yh;
        private Utility.XPanel panel_sl;
        private System.Windows.Forms.Label lbl_sl;
        private System.Windows.Forms.TextBox txt_sl;
        private System.Windows.Forms.Label lbl_mc;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_barcode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbl_je;
        private System.Windows.Forms.Label lbl_dj;
        private System.Windows.Forms.Label lbl_hyj;
        private Utility.XLabel btn_zs;
        private Utility.XLabel btn_del;
        private System.Windows.Forms.TextBox txt_xj;
        private System.Windows.Forms.Label lbl_msg;
        private Utility.XLabel btn_taste;
    }
}
