namespace UI
{
    partial class FrmPaihao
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
            this.lbl_paihao = new System.Windows.Forms.Label();
            this.xp_paihao = new Utility.XPanel();
            this.txt_paihao = new System.Windows.Forms.TextBox();
            this.btntangshi = new Utility.XLabel();
            this.btndabao = new Utility.XLabel();
            this.btnSetting = new Utility.XLabel();
            this.lblTip = new System.Windows.Forms.Label();
            this.btnConfirm = new Utility.XLabel();
            this.lblTitle.SuspendLayout();
            this.xp_paihao.SuspendLayout();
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
            this.lblTitle.Size = new System.Drawing.Size(466, 60);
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
            this.labelTitle.Text = "桌/牌号";
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(406, 0);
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
            this.label5.Size = new System.Drawing.Size(466, 1);
            this.label5.TabIndex = 1;
            // 
            // lbl_paihao
            // 
            this.lbl_paihao.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_paihao.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_paihao.Location = new System.Drawing.Point(40, 90);
            this.lbl_paihao.Name = "lbl_paihao";
            this.lbl_paihao.Size = new System.Drawing.Size(100, 44);
            this.lbl_paihao.TabIndex = 3;
            this.lbl_paihao.Text = "桌/牌号";
            this.lbl_paihao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xp_paihao
            // 
            this.xp_paihao._BackColor = System.Drawing.Color.White;
            this.xp_paihao._Border = 1;
            this.xp_paihao._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xp_paihao._Radius = 8;
            this.xp_paihao.BackColor = System.Drawing.Color.Transparent;
            this.xp_paihao.Controls.Add(this.txt_paihao);
            this.xp_paihao.Location = new System.Drawing.Point(140, 90);
            this.xp_paihao.Name = "xp_paihao";
            this.xp_paihao.Size = new System.Drawing.Size(286, 44);
            this.xp_paihao.TabIndex = 4;
            // 
            // txt_paihao
            // 
            this.txt_paihao.BackColor = System.Drawing.Color.White;
            this.txt_paihao.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_paihao.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_paihao.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_paihao.Location = new System.Drawing.Point(12, 10);
            this.txt_paihao.Name = "txt_paihao";
            this.txt_paihao.Size = new System.Drawing.Size(262, 24);
            this.txt_paihao.TabIndex = 0;
            // 
            // btntangshi
            // 
            this.btntangshi._BackColor = System.Drawing.Color.White;
            this.btntangshi._Border = 1;
            this.btntangshi._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btntangshi._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btntangshi._Radius = 8;
            this.btntangshi.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btntangshi.Location = new System.Drawing.Point(40, 152);
            this.btntangshi.Name = "btntangshi";
            this.btntangshi.Size = new System.Drawing.Size(185, 44);
            this.btntangshi.TabIndex = 5;
            this.btntangshi.Text = "堂食";
            this.btntangshi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btntangshi.Click += new System.EventHandler(this.FlagType_Click);
            // 
            // btndabao
            // 
            this.btndabao._BackColor = System.Drawing.Color.White;
            this.btndabao._Border = 1;
            this.btndabao._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btndabao._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btndabao._Radius = 8;
            this.btndabao.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btndabao.Location = new System.Drawing.Point(241, 152);
            this.btndabao.Name = "btndabao";
            this.btndabao.Size = new System.Drawing.Size(185, 44);
            this.btndabao.TabIndex = 6;
            this.btndabao.Text = "打包";
            this.btndabao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btndabao.Click += new System.EventHandler(this.FlagType_Click);
            // 
            // btnSetting
            // 
            this.btnSetting._BackColor = System.Drawing.Color.White;
            this.btnSetting._Border = 1;
            this.btnSetting._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSetting._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSetting._Radius = 8;
            this.btnSetting.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSetting.Location = new System.Drawing.Point(40, 212);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(120, 44);
            this.btnSetting.TabIndex = 7;
            this.btnSetting.Text = "排号设置";
            this.btnSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // lblTip
            // 
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblTip.Location = new System.Drawing.Point(170, 212);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(256, 44);
            this.lblTip.TabIndex = 8;
            this.lblTip.Text = "";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 8;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Location = new System.Drawing.Point(40, 272);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(386, 52);
            this.btnConfirm.TabIndex = 9;
            this.btnConfirm.Text = "确 定";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FrmPaihao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(466, 350);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btndabao);
            this.Controls.Add(this.btntangshi);
            this.Controls.Add(this.xp_paihao);
            this.Controls.Add(this.lbl_paihao);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmPaihao";
            this.Text = "桌/牌号";
            this.Shown += new System.EventHandler(this.FrmPaihao_Shown);
            this.lblTitle.ResumeLayout(false);
            this.lblTitle.PerformLayout();
            this.xp_paihao.ResumeLayout(false);
            this.xp_paihao.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel lblTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_paihao;
        private Utility.XPanel xp_paihao;
        private System.Windows.Forms.TextBox txt_paihao;
        private Utility.XLabel btntangshi;
        private Utility.XLabel btndabao;
        private Utility.XLabel btnSetting;
        private System.Windows.Forms.Label lblTip;
        private Utility.XLabel btnConfirm;
    }
}
