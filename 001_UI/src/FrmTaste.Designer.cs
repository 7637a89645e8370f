namespace UI
{
    partial class FrmTaste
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
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_mc = new System.Windows.Forms.Label();
            this.lbl_dj = new System.Windows.Forms.Label();
            this.btn_cancel = new Utility.XLabel();
            this.btn_save = new Utility.XLabel();
            this.btn_bz = new Utility.XLabel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(730, 1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(50, 50);
            this.btnExit.TabIndex = 0;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(3, 19);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(106, 21);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "选择口味加料";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(783, 55);
            this.panel1.TabIndex = 2;
            // 
            // lbl_mc
            // 
            this.lbl_mc.AccessibleName = "nolang";
            this.lbl_mc.AutoSize = true;
            this.lbl_mc.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_mc.ForeColor = System.Drawing.Color.Black;
            this.lbl_mc.Location = new System.Drawing.Point(23, 67);
            this.lbl_mc.Name = "lbl_mc";
            this.lbl_mc.Size = new System.Drawing.Size(68, 21);
            this.lbl_mc.TabIndex = 3;
            this.lbl_mc.Text = "名称  件";
            // 
            // lbl_dj
            // 
            this.lbl_dj.AccessibleName = "nolang";
            this.lbl_dj.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_dj.ForeColor = System.Drawing.Color.Red;
            this.lbl_dj.Location = new System.Drawing.Point(620, 67);
            this.lbl_dj.Name = "lbl_dj";
            this.lbl_dj.Size = new System.Drawing.Size(151, 21);
            this.lbl_dj.TabIndex = 4;
            this.lbl_dj.Text = "￥ 1.00";
            this.lbl_dj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_cancel
            // 
            this.btn_cancel._BackColor = System.Drawing.Color.White;
            this.btn_cancel._Border = 1;
            this.btn_cancel._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_cancel._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_cancel._Radius = 8;
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel.BackColor = System.Drawing.Color.Transparent;
            this.btn_cancel.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_cancel.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.btn_cancel.Location = new System.Drawing.Point(202, 665);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.btn_cancel.Size = new System.Drawing.Size(177, 55);
            this.btn_cancel.TabIndex = 26;
            this.btn_cancel.Text = "取消(Esc)";
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_save
            // 
            this.btn_save._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_save._Border = 1;
            this.btn_save._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_save._ForeColor = System.Drawing.Color.White;
            this.btn_save._Radius = 8;
            this.btn_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_save.BackColor = System.Drawing.Color.Transparent;
            this.btn_save.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_save.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.btn_save.Location = new System.Drawing.Point(404, 665);
            this.btn_save.Name = "btn_save";
            this.btn_save.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_save.Size = new System.Drawing.Size(177, 55);
            this.btn_save.TabIndex = 25;
            this.btn_save.Text = "确定(Ent)";
            this.btn_save.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_save.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btn_bz
            // 
            this.btn_bz._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_bz._Border = 1;
            this.btn_bz._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_bz._ForeColor = System.Drawing.Color.White;
            this.btn_bz._Radius = 55;
            this.btn_bz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_bz.BackColor = System.Drawing.Color.Transparent;
            this.btn_bz.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_bz.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.btn_bz.Location = new System.Drawing.Point(705, 667);
            this.btn_bz.Name = "btn_bz";
            this.btn_bz.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_bz.Size = new System.Drawing.Size(50, 50);
            this.btn_bz.TabIndex = 27;
            this.btn_bz.Text = "备注\r\nF2";
            this.btn_bz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_bz.Click += new System.EventHandler(this.xLabel1_Click);
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.AutoScroll = true;
            this.flowLayoutPanel6.Location = new System.Drawing.Point(7, 96);
            this.flowLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(769, 551);
            this.flowLayoutPanel6.TabIndex = 28;
            // 
            // FrmTaste
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(783, 732);
            this.Controls.Add(this.flowLayoutPanel6);
            this.Controls.Add(this.btn_bz);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.lbl_dj);
            this.Controls.Add(this.lbl_mc);
            this.Controls.Add(this.panel1);
            this.Name = "FrmTaste";
            this.Text = "FrmTaste";
            this.Load += new System.EventHandler(this.FrmTaste_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbl_mc;
        private System.Windows.Forms.Label lbl_dj;
        private Utility.XLabel btn_cancel;
        private Utility.XLabel btn_save;
        private Utility.XLabel btn_bz;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
    }
}
