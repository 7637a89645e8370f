namespace UI
{
    partial class FrmAddShopSp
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
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_barcode = new System.Windows.Forms.Label();
            this.xp_barcode = new Utility.XPanel();
            this.txt_barcode = new System.Windows.Forms.TextBox();
            this.btnCreate = new Utility.XLabel();
            this.lbl_mc = new System.Windows.Forms.Label();
            this.xp_mc = new Utility.XPanel();
            this.txt_mc = new System.Windows.Forms.TextBox();
            this.lbl_spfl = new System.Windows.Forms.Label();
            this.cb_spfl = new System.Windows.Forms.ComboBox();
            this.lbl_czfs = new System.Windows.Forms.Label();
            this.cb_czfs = new System.Windows.Forms.ComboBox();
            this.lbl_dw = new System.Windows.Forms.Label();
            this.cb_dw = new System.Windows.Forms.ComboBox();
            this.lbl_gg = new System.Windows.Forms.Label();
            this.xp_gg = new Utility.XPanel();
            this.txt_gg = new System.Windows.Forms.TextBox();
            this.lbl_dj_jh = new System.Windows.Forms.Label();
            this.xp_dj_jh = new Utility.XPanel();
            this.txt_dj_jh = new System.Windows.Forms.TextBox();
            this.lbl_dj_ls = new System.Windows.Forms.Label();
            this.xp_dj_ls = new Utility.XPanel();
            this.txt_dj_ls = new System.Windows.Forms.TextBox();
            this.lbl_dj_hy = new System.Windows.Forms.Label();
            this.xp_dj_hy = new Utility.XPanel();
            this.txt_dj_hy = new System.Windows.Forms.TextBox();
            this.btnSave = new Utility.XLabel();
            this.lblTitle.SuspendLayout();
            this.xp_barcode.SuspendLayout();
            this.xp_mc.SuspendLayout();
            this.xp_gg.SuspendLayout();
            this.xp_dj_jh.SuspendLayout();
            this.xp_dj_ls.SuspendLayout();
            this.xp_dj_hy.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblTitle.Controls.Add(this.labelTitle);
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(640, 60);
            this.lblTitle.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.labelTitle.Location = new System.Drawing.Point(16, 18);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(82, 24);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "新增商品";
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(580, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 1;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label5.Location = new System.Drawing.Point(0, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(640, 1);
            this.label5.TabIndex = 1;
            // 
            // lbl_barcode
            // 
            this.lbl_barcode.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_barcode.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_barcode.Location = new System.Drawing.Point(30, 80);
            this.lbl_barcode.Name = "lbl_barcode";
            this.lbl_barcode.Size = new System.Drawing.Size(100, 44);
            this.lbl_barcode.TabIndex = 3;
            this.lbl_barcode.Text = "条码";
            this.lbl_barcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xp_barcode
            // 
            this.xp_barcode._BackColor = System.Drawing.Color.White;
            this.xp_barcode._Border = 1;
            this.xp_barcode._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xp_barcode._Radius = 8;
            this.xp_barcode.BackColor = System.Drawing.Color.Transparent;
            this.xp_barcode.Controls.Add(this.txt_barcode);
            this.xp_barcode.Location = new System.Drawing.Point(130, 80);
            this.xp_barcode.Name = "xp_barcode";
            this.xp_barcode.Size = new System.Drawing.Size(300, 44);
            this.xp_barcode.TabIndex = 4;
            // 
            // txt_barcode
            // 
            this.txt_barcode.BackColor = System.Drawing.Color.White;
            this.txt_barcode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_barcode.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_barcode.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_barcode.Location = new System.Drawing.Point(12, 10);
            this.txt_barcode.Name = "txt_barcode";
            this.txt_barcode.Size = new System.Drawing.Size(276, 24);
            this.txt_barcode.TabIndex = 0;
            // 
            // btnCreate
            // 
            this.btnCreate._BackColor = System.Drawing.Color.White;
            this.btnCreate._Border = 1;
            this.btnCreate._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnCreate._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnCreate._Radius = 8;
            this.btnCreate.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCreate.Location = new System.Drawing.Point(450, 80);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(150, 44);
            this.btnCreate.TabIndex = 5;
            this.btnCreate.Text = "自动生成";
            this.btnCreate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // lbl_mc
            // 
            this.lbl_mc.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_mc.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_mc.Location = new System.Drawing.Point(30, 136);
            this.lbl_mc.Name = "lbl_mc";
            this.lbl_mc.Size = new System.Drawing.Size(100, 44);
            this.lbl_mc.TabIndex = 6;
            this.lbl_mc.Text = "名称";
            this.lbl_mc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xp_mc
            // 
            this.xp_mc._BackColor = System.Drawing.Color.White;
            this.xp_mc._Border = 1;
            this.xp_mc._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xp_mc._Radius = 8;
            this.xp_mc.BackColor = System.Drawing.Color.Transparent;
            this.xp_mc.Controls.Add(this.txt_mc);
            this.xp_mc.Location = new System.Drawing.Point(130, 136);
            this.xp_mc.Name = "xp_mc";
            this.xp_mc.Size = new System.Drawing.Size(470, 44);
            this.xp_mc.TabIndex = 7;
            // 
            // txt_mc
            // 
            this.txt_mc.BackColor = System.Drawing.Color.White;
            this.txt_mc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_mc.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_mc.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_mc.Location = new System.Drawing.Point(12, 10);
            this.txt_mc.Name = "txt_mc";
            this.txt_mc.Size = new System.Drawing.Size(446, 24);
            this.txt_mc.TabIndex = 0;
            // 
            // lbl_spfl
            // 
            this.lbl_spfl.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_spfl.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_spfl.Location = new System.Drawing.Point(30, 192);
            this.lbl_spfl.Name = "lbl_spfl";
            this.lbl_spfl.Size = new System.Drawing.Size(100, 44);
            this.lbl_spfl.TabIndex = 8;
            this.lbl_spfl.Text = "分类";
            this.lbl_spfl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_spfl
            // 
            this.cb_spfl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_spfl.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_spfl.Location = new System.Drawing.Point(130, 199);
            this.cb_spfl.Name = "cb_spfl";
            this.cb_spfl.Size = new System.Drawing.Size(470, 29);
            this.cb_spfl.TabIndex = 9;
            // 
            // lbl_czfs
            // 
            this.lbl_czfs.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_czfs.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_czfs.Location = new System.Drawing.Point(30, 248);
            this.lbl_czfs.Name = "lbl_czfs";
            this.lbl_czfs.Size = new System.Drawing.Size(100, 44);
            this.lbl_czfs.TabIndex = 10;
            this.lbl_czfs.Text = "计价方式";
            this.lbl_czfs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_czfs
            // 
            this.cb_czfs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_czfs.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_czfs.Location = new System.Drawing.Point(130, 255);
            this.cb_czfs.Name = "cb_czfs";
            this.cb_czfs.Size = new System.Drawing.Size(180, 29);
            this.cb_czfs.TabIndex = 11;
            // 
            // lbl_dw
            // 
            this.lbl_dw.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_dw.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_dw.Location = new System.Drawing.Point(330, 248);
            this.lbl_dw.Name = "lbl_dw";
            this.lbl_dw.Size = new System.Drawing.Size(90, 44);
            this.lbl_dw.TabIndex = 12;
            this.lbl_dw.Text = "单位";
            this.lbl_dw.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_dw
            // 
            this.cb_dw.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_dw.Location = new System.Drawing.Point(420, 255);
            this.cb_dw.Name = "cb_dw";
            this.cb_dw.Size = new System.Drawing.Size(180, 29);
            this.cb_dw.TabIndex = 13;
            // 
            // lbl_gg
            // 
            this.lbl_gg.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_gg.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_gg.Location = new System.Drawing.Point(30, 304);
            this.lbl_gg.Name = "lbl_gg";
            this.lbl_gg.Size = new System.Drawing.Size(100, 44);
            this.lbl_gg.TabIndex = 14;
            this.lbl_gg.Text = "规格";
            this.lbl_gg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xp_gg
            // 
            this.xp_gg._BackColor = System.Drawing.Color.White;
            this.xp_gg._Border = 1;
            this.xp_gg._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xp_gg._Radius = 8;
            this.xp_gg.BackColor = System.Drawing.Color.Transparent;
            this.xp_gg.Controls.Add(this.txt_gg);
            this.xp_gg.Location = new System.Drawing.Point(130, 304);
            this.xp_gg.Name = "xp_gg";
            this.xp_gg.Size = new System.Drawing.Size(180, 44);
            this.xp_gg.TabIndex = 15;
            // 
            // txt_gg
            // 
            this.txt_gg.BackColor = System.Drawing.Color.White;
            this.txt_gg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_gg.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_gg.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_gg.Location = new System.Drawing.Point(12, 10);
            this.txt_gg.Name = "txt_gg";
            this.txt_gg.Size = new System.Drawing.Size(156, 24);
            this.txt_gg.TabIndex = 0;
            // 
            // lbl_dj_jh
            // 
            this.lbl_dj_jh.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_dj_jh.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_dj_jh.Location = new System.Drawing.Point(330, 304);
            this.lbl_dj_jh.Name = "lbl_dj_jh";
            this.lbl_dj_jh.Size = new System.Drawing.Size(90, 44);
            this.lbl_dj_jh.TabIndex = 16;
            this.lbl_dj_jh.Text = "进价";
            this.lbl_dj_jh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xp_dj_jh
            // 
            this.xp_dj_jh._BackColor = System.Drawing.Color.White;
            this.xp_dj_jh._Border = 1;
            this.xp_dj_jh._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xp_dj_jh._Radius = 8;
            this.xp_dj_jh.BackColor = System.Drawing.Color.Transparent;
            this.xp_dj_jh.Controls.Add(this.txt_dj_jh);
            this.xp_dj_jh.Location = new System.Drawing.Point(420, 304);
            this.xp_dj_jh.Name = "xp_dj_jh";
            this.xp_dj_jh.Size = new System.Drawing.Size(180, 44);
            this.xp_dj_jh.TabIndex = 17;
            // 
            // txt_dj_jh
            // 
            this.txt_dj_jh.BackColor = System.Drawing.Color.White;
            this.txt_dj_jh.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_dj_jh.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_dj_jh.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_dj_jh.Location = new System.Drawing.Point(12, 10);
            this.txt_dj_jh.Name = "txt_dj_jh";
            this.txt_dj_jh.Size = new System.Drawing.Size(156, 24);
            this.txt_dj_jh.TabIndex = 0;
            this.txt_dj_jh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
            // 
            // lbl_dj_ls
            // 
            this.lbl_dj_ls.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_dj_ls.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_dj_ls.Location = new System.Drawing.Point(30, 360);
            this.lbl_dj_ls.Name = "lbl_dj_ls";
            this.lbl_dj_ls.Size = new System.Drawing.Size(100, 44);
            this.lbl_dj_ls.TabIndex = 18;
            this.lbl_dj_ls.Text = "零售价";
            this.lbl_dj_ls.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xp_dj_ls
            // 
            this.xp_dj_ls._BackColor = System.Drawing.Color.White;
            this.xp_dj_ls._Border = 1;
            this.xp_dj_ls._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xp_dj_ls._Radius = 8;
            this.xp_dj_ls.BackColor = System.Drawing.Color.Transparent;
            this.xp_dj_ls.Controls.Add(this.txt_dj_ls);
            this.xp_dj_ls.Location = new System.Drawing.Point(130, 360);
            this.xp_dj_ls.Name = "xp_dj_ls";
            this.xp_dj_ls.Size = new System.Drawing.Size(180, 44);
            this.xp_dj_ls.TabIndex = 19;
            // 
            // txt_dj_ls
            // 
            this.txt_dj_ls.BackColor = System.Drawing.Color.White;
            this.txt_dj_ls.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_dj_ls.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_dj_ls.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_dj_ls.Location = new System.Drawing.Point(12, 10);
            this.txt_dj_ls.Name = "txt_dj_ls";
            this.txt_dj_ls.Size = new System.Drawing.Size(156, 24);
            this.txt_dj_ls.TabIndex = 0;
            this.txt_dj_ls.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
            // 
            // lbl_dj_hy
            // 
            this.lbl_dj_hy.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_dj_hy.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_dj_hy.Location = new System.Drawing.Point(330, 360);
            this.lbl_dj_hy.Name = "lbl_dj_hy";
            this.lbl_dj_hy.Size = new System.Drawing.Size(90, 44);
            this.lbl_dj_hy.TabIndex = 20;
            this.lbl_dj_hy.Text = "会员价";
            this.lbl_dj_hy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xp_dj_hy
            // 
            this.xp_dj_hy._BackColor = System.Drawing.Color.White;
            this.xp_dj_hy._Border = 1;
            this.xp_dj_hy._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xp_dj_hy._Radius = 8;
            this.xp_dj_hy.BackColor = System.Drawing.Color.Transparent;
            this.xp_dj_hy.Controls.Add(this.txt_dj_hy);
            this.xp_dj_hy.Location = new System.Drawing.Point(420, 360);
            this.xp_dj_hy.Name = "xp_dj_hy";
            this.xp_dj_hy.Size = new System.Drawing.Size(180, 44);
            this.xp_dj_hy.TabIndex = 21;
            // 
            // txt_dj_hy
            // 
            this.txt_dj_hy.BackColor = System.Drawing.Color.White;
            this.txt_dj_hy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_dj_hy.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_dj_hy.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_dj_hy.Location = new System.Drawing.Point(12, 10);
            this.txt_dj_hy.Name = "txt_dj_hy";
            this.txt_dj_hy.Size = new System.Drawing.Size(156, 24);
            this.txt_dj_hy.TabIndex = 0;
            this.txt_dj_hy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 8;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(30, 470);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(570, 56);
            this.btnSave.TabIndex = 22;
            this.btnSave.Text = "保 存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmAddShopSp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(640, 560);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.xp_dj_hy);
            this.Controls.Add(this.lbl_dj_hy);
            this.Controls.Add(this.xp_dj_ls);
            this.Controls.Add(this.lbl_dj_ls);
            this.Controls.Add(this.xp_dj_jh);
            this.Controls.Add(this.lbl_dj_jh);
            this.Controls.Add(this.xp_gg);
            this.Controls.Add(this.lbl_gg);
            this.Controls.Add(this.cb_dw);
            this.Controls.Add(this.lbl_dw);
            this.Controls.Add(this.cb_czfs);
            this.Controls.Add(this.lbl_czfs);
            this.Controls.Add(this.cb_spfl);
            this.Controls.Add(this.lbl_spfl);
            this.Controls.Add(this.xp_mc);
            this.Controls.Add(this.lbl_mc);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.xp_barcode);
            this.Controls.Add(this.lbl_barcode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmAddShopSp";
            this.Text = "新增商品";
            this.Load += new System.EventHandler(this.FrmAddShopSp_Load);
            this.lblTitle.ResumeLayout(false);
            this.lblTitle.PerformLayout();
            this.xp_barcode.ResumeLayout(false);
            this.xp_barcode.PerformLayout();
            this.xp_mc.ResumeLayout(false);
            this.xp_mc.PerformLayout();
            this.xp_gg.ResumeLayout(false);
            this.xp_gg.PerformLayout();
            this.xp_dj_jh.ResumeLayout(false);
            this.xp_dj_jh.PerformLayout();
            this.xp_dj_ls.ResumeLayout(false);
            this.xp_dj_ls.PerformLayout();
            this.xp_dj_hy.ResumeLayout(false);
            this.xp_dj_hy.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel lblTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_barcode;
        private Utility.XPanel xp_barcode;
        private System.Windows.Forms.TextBox txt_barcode;
        private Utility.XLabel btnCreate;
        private System.Windows.Forms.Label lbl_mc;
        private Utility.XPanel xp_mc;
        private System.Windows.Forms.TextBox txt_mc;
        private System.Windows.Forms.Label lbl_spfl;
        private System.Windows.Forms.ComboBox cb_spfl;
        private System.Windows.Forms.Label lbl_czfs;
        private System.Windows.Forms.ComboBox cb_czfs;
        private System.Windows.Forms.Label lbl_dw;
        private System.Windows.Forms.ComboBox cb_dw;
        private System.Windows.Forms.Label lbl_gg;
        private Utility.XPanel xp_gg;
        private System.Windows.Forms.TextBox txt_gg;
        private System.Windows.Forms.Label lbl_dj_jh;
        private Utility.XPanel xp_dj_jh;
        private System.Windows.Forms.TextBox txt_dj_jh;
        private System.Windows.Forms.Label lbl_dj_ls;
        private Utility.XPanel xp_dj_ls;
        private System.Windows.Forms.TextBox txt_dj_ls;
        private System.Windows.Forms.Label lbl_dj_hy;
        private Utility.XPanel xp_dj_hy;
        private System.Windows.Forms.TextBox txt_dj_hy;
        private Utility.XLabel btnSave;
    }
}
