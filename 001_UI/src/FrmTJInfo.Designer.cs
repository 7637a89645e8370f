namespace UI
{
    partial class FrmTJInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_del = new Utility.XLabel();
            this.lbldw = new System.Windows.Forms.Label();
            this.lbl_barcode = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_yh = new Utility.XPanel();
            this.lbl_hy_dj_old = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_yh_y = new System.Windows.Forms.Label();
            this.lbl_yh = new System.Windows.Forms.Label();
            this.txt_hy_dj = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.keyboardSmallPro1 = new Utility.Controls.Keyboard.KeyboardSmallPro();
            this.panel_xj = new Utility.XPanel();
            this.lbl_xj_old = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_xj_y = new System.Windows.Forms.Label();
            this.lbl_xj = new System.Windows.Forms.Label();
            this.txt_xj = new System.Windows.Forms.TextBox();
            this.btnExit = new System.Windows.Forms.Label();
            this.lbl_mc = new System.Windows.Forms.Label();
            this.panel_yh.SuspendLayout();
            this.panel_xj.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_del
            // 
            this.btn_del._BackColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.btn_del._Border = 0;
            this.btn_del._BorderColor = System.Drawing.Color.White;
            this.btn_del._ForeColor = System.Drawing.Color.White;
            this.btn_del._Radius = 15;
            this.btn_del.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_del.Location = new System.Drawing.Point(360, 108);
            this.btn_del.Name = "btn_del";
            this.btn_del.Size = new System.Drawing.Size(88, 45);
            this.btn_del.TabIndex = 26;
            this.btn_del.Text = "删除";
            this.btn_del.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_del.Click += new System.EventHandler(this.btn_del_Click);
            // 
            // lbldw
            // 
            this.lbldw.AutoSize = true;
            this.lbldw.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbldw.ForeColor = System.Drawing.Color.FromArgb(148, 148, 176);
            this.lbldw.Location = new System.Drawing.Point(324, 60);
            this.lbldw.Name = "lbldw";
            this.lbldw.Size = new System.Drawing.Size(50, 20);
            this.lbldw.TabIndex = 19;
            this.lbldw.Text = "单位:G";
            // 
            // lbl_barcode
            // 
            this.lbl_barcode.AutoSize = true;
            this.lbl_barcode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_barcode.ForeColor = System.Drawing.Color.FromArgb(148, 148, 176);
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
            this.label4.Size = new System.Drawing.Size(120, 120);
            this.label4.TabIndex = 17;
            // 
            // panel_yh
            // 
            this.panel_yh._BackColor = System.Drawing.Color.White;
            this.panel_yh._Border = 1;
            this.panel_yh._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.panel_yh._Radius = 8;
            this.panel_yh.BackColor = System.Drawing.Color.Transparent;
            this.panel_yh.Controls.Add(this.lbl_hy_dj_old);
            this.panel_yh.Controls.Add(this.label2);
            this.panel_yh.Controls.Add(this.lbl_yh_y);
            this.panel_yh.Controls.Add(this.lbl_yh);
            this.panel_yh.Controls.Add(this.txt_hy_dj);
            this.panel_yh.Location = new System.Drawing.Point(244, 184);
            this.panel_yh.Name = "panel_yh";
            this.panel_yh.Size = new System.Drawing.Size(204, 102);
            this.panel_yh.TabIndex = 16;
            // 
            // lbl_hy_dj_old
            // 
            this.lbl_hy_dj_old.AutoSize = true;
            this.lbl_hy_dj_old.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Strikeout, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_hy_dj_old.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_hy_dj_old.Location = new System.Drawing.Point(40, 71);
            this.lbl_hy_dj_old.Name = "lbl_hy_dj_old";
            this.lbl_hy_dj_old.Size = new System.Drawing.Size(41, 21);
            this.lbl_hy_dj_old.TabIndex = 15;
            this.lbl_hy_dj_old.Text = "1.00";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label2.Location = new System.Drawing.Point(7, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 21);
            this.label2.TabIndex = 14;
            this.label2.Text = "原:";
            // 
            // lbl_yh_y
            // 
            this.lbl_yh_y.AutoSize = true;
            this.lbl_yh_y.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_yh_y.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_yh_y.Location = new System.Drawing.Point(171, 41);
            this.lbl_yh_y.Name = "lbl_yh_y";
            this.lbl_yh_y.Size = new System.Drawing.Size(26, 21);
            this.lbl_yh_y.TabIndex = 12;
            this.lbl_yh_y.Text = "元";
            // 
            // lbl_yh
            // 
            this.lbl_yh.AutoSize = true;
            this.lbl_yh.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_yh.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_yh.Location = new System.Drawing.Point(7, 7);
            this.lbl_yh.Name = "lbl_yh";
            this.lbl_yh.Size = new System.Drawing.Size(74, 21);
            this.lbl_yh.TabIndex = 11;
            this.lbl_yh.Text = "新会员价";
            // 
            // txt_hy_dj
            // 
            this.txt_hy_dj.BackColor = System.Drawing.Color.White;
            this.txt_hy_dj.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_hy_dj.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_hy_dj.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_hy_dj.Location = new System.Drawing.Point(50, 34);
            this.txt_hy_dj.Name = "txt_hy_dj";
            this.txt_hy_dj.Size = new System.Drawing.Size(118, 32);
            this.txt_hy_dj.TabIndex = 0;
            this.txt_hy_dj.Text = "0.00";
            this.txt_hy_dj.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_hy_dj.TextChanged += new System.EventHandler(this.txt_yh_TextChanged);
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
            this.panel_xj.Controls.Add(this.lbl_xj_old);
            this.panel_xj.Controls.Add(this.label1);
            this.panel_xj.Controls.Add(this.lbl_xj_y);
            this.panel_xj.Controls.Add(this.lbl_xj);
            this.panel_xj.Controls.Add(this.txt_xj);
            this.panel_xj.Location = new System.Drawing.Point(18, 184);
            this.panel_xj.Name = "panel_xj";
            this.panel_xj.Size = new System.Drawing.Size(204, 102);
            this.panel_xj.TabIndex = 12;
            // 
            // lbl_xj_old
            // 
            this.lbl_xj_old.AutoSize = true;
            this.lbl_xj_old.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Strikeout, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_xj_old.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_xj_old.Location = new System.Drawing.Point(43, 71);
            this.lbl_xj_old.Name = "lbl_xj_old";
            this.lbl_xj_old.Size = new System.Drawing.Size(41, 21);
            this.lbl_xj_old.TabIndex = 14;
            this.lbl_xj_old.Text = "1.00";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Location = new System.Drawing.Point(7, 71);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 21);
            this.label1.TabIndex = 13;
            this.label1.Text = "原:";
            // 
            // lbl_xj_y
            // 
            this.lbl_xj_y.AutoSize = true;
            this.lbl_xj_y.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_xj_y.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_xj_y.Location = new System.Drawing.Point(171, 37);
            this.lbl_xj_y.Name = "lbl_xj_y";
            this.lbl_xj_y.Size = new System.Drawing.Size(26, 21);
            this.lbl_xj_y.TabIndex = 12;
            this.lbl_xj_y.Text = "元";
            // 
            // lbl_xj
            // 
            this.lbl_xj.AutoSize = true;
            this.lbl_xj.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_xj.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_xj.Location = new System.Drawing.Point(7, 6);
            this.lbl_xj.Name = "lbl_xj";
            this.lbl_xj.Size = new System.Drawing.Size(74, 21);
            this.lbl_xj.TabIndex = 11;
            this.lbl_xj.Text = "新零售价";
            // 
            // txt_xj
            // 
            this.txt_xj.BackColor = System.Drawing.Color.White;
            this.txt_xj.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_xj.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_xj.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_xj.Location = new System.Drawing.Point(50, 30);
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
            this.lbl_mc.AutoSize = true;
            this.lbl_mc.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_mc.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_mc.Location = new System.Drawing.Point(165, 28);
            this.lbl_mc.Name = "lbl_mc";
            this.lbl_mc.Size = new System.Drawing.Size(94, 24);
            this.lbl_mc.TabIndex = 10;
            this.lbl_mc.Text = "名称(单位)";
            // 
            // FrmTJInfo
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(475, 606);
            this.Controls.Add(this.btn_del);
            this.Controls.Add(this.lbldw);
            this.Controls.Add(this.lbl_barcode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel_yh);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.keyboardSmallPro1);
            this.Controls.Add(this.panel_xj);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lbl_mc);
            this.Name = "FrmTJInfo";
            this.Text = "商品数量";
            this.Load += new System.EventHandler(this.FrmTJInfo_Load);
            this.panel_yh.ResumeLayout(false);
            this.panel_yh.PerformLayout();
            this.panel_xj.ResumeLayout(false);
            this.panel_xj.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label btnExit;
        private Utility.XPanel panel_xj;
        private Utility.Controls.Keyboard.KeyboardSmallPro keyboardSmallPro1;
        private System.Windows.Forms.Label lbl_xj_y;
        private System.Windows.Forms.Label lbl_xj;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbl_mc;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_barcode;
        private System.Windows.Forms.Label lbldw;
        private Utility.XLabel btn_del;
        private System.Windows.Forms.TextBox txt_xj;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_hy_dj;
        private System.Windows.Forms.Label lbl_yh;
        private System.Windows.Forms.Label lbl_yh_y;
        private Utility.XPanel panel_yh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_hy_dj_old;
        private System.Windows.Forms.Label lbl_xj_old;
    }
}
