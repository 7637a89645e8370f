namespace UI
{
    partial class FrmAutoPrintLabel_JJ
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAutoPrintLabel_JJ));
            this.cb_hand_print = new System.Windows.Forms.CheckBox();
            this.cb_wz_print = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xLabel1 = new Utility.XLabel();
            this.lbl_sp_sl = new System.Windows.Forms.Label();
            this.btnConfirm = new Utility.XLabel();
            this.lbl_totallabelcount = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_plu = new System.Windows.Forms.Label();
            this.lbl_dj = new System.Windows.Forms.Label();
            this.lbl_mc = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lbl_need_print_label = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cb_cf_print = new System.Windows.Forms.CheckBox();
            this.cb_hb_print = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_hand_print
            // 
            this.cb_hand_print.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_hand_print.AutoEllipsis = true;
            this.cb_hand_print.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_hand_print.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_hand_print.FlatAppearance.BorderSize = 0;
            this.cb_hand_print.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_hand_print.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_hand_print.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_hand_print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_hand_print.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_hand_print.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_hand_print.Image = ((System.Drawing.Image)(resources.GetObject("cb_hand_print.Image")));
            this.cb_hand_print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_hand_print.Location = new System.Drawing.Point(126, 397);
            this.cb_hand_print.Name = "cb_hand_print";
            this.cb_hand_print.Size = new System.Drawing.Size(106, 38);
            this.cb_hand_print.TabIndex = 35;
            this.cb_hand_print.Text = "手动打印";
            this.cb_hand_print.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_hand_print.UseVisualStyleBackColor = true;
            this.cb_hand_print.Click += new System.EventHandler(this.cb_order_hand_Click);
            // 
            // cb_wz_print
            // 
            this.cb_wz_print.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_wz_print.AutoEllipsis = true;
            this.cb_wz_print.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_wz_print.Checked = true;
            this.cb_wz_print.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_wz_print.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_wz_print.FlatAppearance.BorderSize = 0;
            this.cb_wz_print.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_wz_print.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_wz_print.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_wz_print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_wz_print.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_wz_print.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_wz_print.Image = global::UI.Properties.Resources.btn_radio_on;
            this.cb_wz_print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_wz_print.Location = new System.Drawing.Point(13, 397);
            this.cb_wz_print.Name = "cb_wz_print";
            this.cb_wz_print.Size = new System.Drawing.Size(107, 38);
            this.cb_wz_print.TabIndex = 34;
            this.cb_wz_print.Text = "自动打印";
            this.cb_wz_print.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_wz_print.UseVisualStyleBackColor = true;
            this.cb_wz_print.Click += new System.EventHandler(this.cb_order_hand_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DimGray;
            this.panel1.Location = new System.Drawing.Point(11, 365);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(572, 1);
            this.panel1.TabIndex = 33;
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.White;
            this.xLabel1._Border = 1;
            this.xLabel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel1._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel1._Radius = 8;
            this.xLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.ForeColor = System.Drawing.Color.White;
            this.xLabel1.Location = new System.Drawing.Point(434, 394);
            this.xLabel1.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(150, 50);
            this.xLabel1.TabIndex = 30;
            this.xLabel1.Text = "关闭";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new System.EventHandler(this.xLabel1_Click);
            // 
            // lbl_sp_sl
            // 
            this.lbl_sp_sl.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_sp_sl.ForeColor = System.Drawing.Color.Black;
            this.lbl_sp_sl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_sp_sl.Location = new System.Drawing.Point(12, 255);
            this.lbl_sp_sl.Name = "lbl_sp_sl";
            this.lbl_sp_sl.Size = new System.Drawing.Size(151, 27);
            this.lbl_sp_sl.TabIndex = 13;
            this.lbl_sp_sl.Text = "商品数量:4";
            this.lbl_sp_sl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.White;
            this.btnConfirm._ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnConfirm._Radius = 8;
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.Location = new System.Drawing.Point(267, 394);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(150, 50);
            this.btnConfirm.TabIndex = 23;
            this.btnConfirm.Text = "打印";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // lbl_totallabelcount
            // 
            this.lbl_totallabelcount.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_totallabelcount.ForeColor = System.Drawing.Color.Black;
            this.lbl_totallabelcount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_totallabelcount.Location = new System.Drawing.Point(155, 219);
            this.lbl_totallabelcount.Name = "lbl_totallabelcount";
            this.lbl_totallabelcount.Size = new System.Drawing.Size(137, 27);
            this.lbl_totallabelcount.TabIndex = 12;
            this.lbl_totallabelcount.Text = "0";
            this.lbl_totallabelcount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Location = new System.Drawing.Point(12, 219);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(137, 27);
            this.label4.TabIndex = 11;
            this.label4.Text = "已打印标签数:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_plu
            // 
            this.lbl_plu.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_plu.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.lbl_plu.Location = new System.Drawing.Point(12, 112);
            this.lbl_plu.Name = "lbl_plu";
            this.lbl_plu.Size = new System.Drawing.Size(571, 26);
            this.lbl_plu.TabIndex = 10;
            this.lbl_plu.Text = "100001";
            this.lbl_plu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_dj
            // 
            this.lbl_dj.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_dj.ForeColor = System.Drawing.Color.Black;
            this.lbl_dj.Location = new System.Drawing.Point(12, 156);
            this.lbl_dj.Name = "lbl_dj";
            this.lbl_dj.Size = new System.Drawing.Size(571, 27);
            this.lbl_dj.TabIndex = 9;
            this.lbl_dj.Text = "13.50元/kg";
            this.lbl_dj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_mc
            // 
            this.lbl_mc.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_mc.ForeColor = System.Drawing.Color.Black;
            this.lbl_mc.Location = new System.Drawing.Point(12, 80);
            this.lbl_mc.Name = "lbl_mc";
            this.lbl_mc.Size = new System.Drawing.Size(571, 27);
            this.lbl_mc.TabIndex = 8;
            this.lbl_mc.Text = "玉米";
            this.lbl_mc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(595, 52);
            this.panel2.TabIndex = 7;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.close;
            this.btnExit.Location = new System.Drawing.Point(542, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(48, 45);
            this.btnExit.TabIndex = 2;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(17, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(132, 27);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "自动打预包装";
            // 
            // lbl_need_print_label
            // 
            this.lbl_need_print_label.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_need_print_label.ForeColor = System.Drawing.Color.Black;
            this.lbl_need_print_label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_need_print_label.Location = new System.Drawing.Point(346, 255);
            this.lbl_need_print_label.Name = "lbl_need_print_label";
            this.lbl_need_print_label.Size = new System.Drawing.Size(159, 27);
            this.lbl_need_print_label.TabIndex = 36;
            this.lbl_need_print_label.Text = "1";
            this.lbl_need_print_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Location = new System.Drawing.Point(12, 291);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(108, 27);
            this.label8.TabIndex = 31;
            this.label8.Text = "打印模式:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_cf_print
            // 
            this.cb_cf_print.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_cf_print.AutoEllipsis = true;
            this.cb_cf_print.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_cf_print.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_cf_print.FlatAppearance.BorderSize = 0;
            this.cb_cf_print.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_cf_print.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_cf_print.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_cf_print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_cf_print.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_cf_print.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_cf_print.Image = ((System.Drawing.Image)(resources.GetObject("cb_cf_print.Image")));
            this.cb_cf_print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_cf_print.Location = new System.Drawing.Point(126, 325);
            this.cb_cf_print.Name = "cb_cf_print";
            this.cb_cf_print.Size = new System.Drawing.Size(268, 38);
            this.cb_cf_print.TabIndex = 38;
            this.cb_cf_print.Text = "拆分打印(F4):一件一张标签";
            this.cb_cf_print.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_cf_print.UseVisualStyleBackColor = true;
            this.cb_cf_print.Click += new System.EventHandler(this.cb_printtype_hand_Click);
            // 
            // cb_hb_print
            // 
            this.cb_hb_print.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_hb_print.AutoEllipsis = true;
            this.cb_hb_print.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_hb_print.Checked = true;
            this.cb_hb_print.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_hb_print.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_hb_print.FlatAppearance.BorderSize = 0;
            this.cb_hb_print.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_hb_print.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_hb_print.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_hb_print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_hb_print.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_hb_print.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_hb_print.Image = global::UI.Properties.Resources.btn_radio_on;
            this.cb_hb_print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_hb_print.Location = new System.Drawing.Point(126, 287);
            this.cb_hb_print.Name = "cb_hb_print";
            this.cb_hb_print.Size = new System.Drawing.Size(268, 38);
            this.cb_hb_print.TabIndex = 37;
            this.cb_hb_print.Text = "合并打印(F3):多件会总共一张标签";
            this.cb_hb_print.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_hb_print.UseVisualStyleBackColor = true;
            this.cb_hb_print.Click += new System.EventHandler(this.cb_printtype_hand_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(206, 255);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(139, 27);
            this.label1.TabIndex = 39;
            this.label1.Text = "需打印标签数:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmAutoPrintLabel_JJ
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(595, 462);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_cf_print);
            this.Controls.Add(this.cb_hb_print);
            this.Controls.Add(this.lbl_need_print_label);
            this.Controls.Add(this.cb_hand_print);
            this.Controls.Add(this.cb_wz_print);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.xLabel1);
            this.Controls.Add(this.lbl_sp_sl);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.lbl_totallabelcount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbl_plu);
            this.Controls.Add(this.lbl_dj);
            this.Controls.Add(this.lbl_mc);
            this.Controls.Add(this.panel2);
            this.Name = "FrmAutoPrintLabel_JJ";
            this.Text = "选择单位";
            this.Load += new System.EventHandler(this.FrmAbnormal_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnExit;
        private Utility.XLabel btnConfirm;
        private Utility.XLabel xLabel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbl_mc;
        private System.Windows.Forms.Label lbl_dj;
        private System.Windows.Forms.Label lbl_plu;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_totallabelcount;
        private System.Windows.Forms.Label lbl_sp_sl;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cb_hand_print;
        private System.Windows.Forms.CheckBox cb_wz_print;
        private System.Windows.Forms.Label lbl_need_print_label;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox cb_cf_print;
        private System.Windows.Forms.CheckBox cb_hb_print;
        private System.Windows.Forms.Label label1;
    }
}
