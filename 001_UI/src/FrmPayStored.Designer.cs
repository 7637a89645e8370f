namespace UI
{
    partial class FrmPayStored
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
            this.comfirm = new Utility.XLabel();
            this.txtPwd = new Utility.TextBoxEx1();
            this.txtAccount = new Utility.TextBoxEx1();
            this.ucNumKeyboard1 = new UCNumKeyboard();
            this.btnExit.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Controls.Add(this.lblTitle);
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.ForeColor = System.Drawing.Color.Transparent;
            this.btnExit.Image = global::UI.Properties.Resources.close1;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.Location = new System.Drawing.Point(50, 50);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(611, 80);
            this.btnExit.TabIndex = 2;
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExit.Click += new System.EventHandler(this.Close_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(656, 80);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "储值支付";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Click += new System.EventHandler(this.lblTitle_Click);
            // 
            // comfirm
            // 
            this.comfirm._BackColor = System.Drawing.Color.FromArgb(62, 149, 228);
            this.comfirm._Border = 0;
            this.comfirm._BorderColor = System.Drawing.Color.White;
            this.comfirm._ForeColor = System.Drawing.Color.White;
            this.comfirm._Radius = 15;
            this.comfirm.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comfirm.Location = new System.Drawing.Point(69, 891);
            this.comfirm.Name = "comfirm";
            this.comfirm.Size = new System.Drawing.Size(568, 89);
            this.comfirm.TabIndex = 5;
            this.comfirm.Text = "确认";
            this.comfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.comfirm.Click += new System.EventHandler(this.Comfirm_Click);
            // 
            // txtPwd
            // 
            this.txtPwd.BackColor = System.Drawing.Color.White;
            this.txtPwd.Location = new System.Drawing.Point(70, 310);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '●';
            this.txtPwd.Prompt = "请输入支付密码";
            this.txtPwd.ReadOnly = false;
            this.txtPwd.Size = new System.Drawing.Size(568, 120);
            this.txtPwd.TabIndex = 1;
            this.txtPwd.Title = "";
            this.txtPwd.TitleWidth = 0;
            this.txtPwd.Value = "";
            // 
            // txtAccount
            // 
            this.txtAccount.BackColor = System.Drawing.Color.White;
            this.txtAccount.Location = new System.Drawing.Point(70, 173);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.PasswordChar = '\0';
            this.txtAccount.Prompt = "请输入会员卡号/手机号";
            this.txtAccount.ReadOnly = false;
            this.txtAccount.Size = new System.Drawing.Size(568, 120);
            this.txtAccount.TabIndex = 0;
            this.txtAccount.Title = "";
            this.txtAccount.TitleWidth = 0;
            this.txtAccount.Value = "";
            // 
            // ucNumKeyboard1
            // 
            this.ucNumKeyboard1.BackColor = System.Drawing.Color.Transparent;
            this.ucNumKeyboard1.Location = new System.Drawing.Point(71, 464);
            this.ucNumKeyboard1.Name = "ucNumKeyboard1";
            this.ucNumKeyboard1.Size = new System.Drawing.Size(568, 400);
            this.ucNumKeyboard1.TabIndex = 3;
            this.ucNumKeyboard1.TabStop = false;
            // 
            // FrmPayStored
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(711, 1000);
            this.Controls.Add(this.comfirm);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.txtAccount);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.ucNumKeyboard1);
            this.KeyPreview = true;
            this.Name = "FrmPayStored";
            this.Padding = new System.Windows.Forms.Padding(50);
            this.Tag = "20";
            this.Text = "储值支付页";
            this.btnExit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label btnExit;
        public System.Windows.Forms.Label lblTitle;
        private UCNumKeyboard ucNumKeyboard1;
        private Utility.TextBoxEx1 txtAccount;
        private Utility.TextBoxEx1 txtPwd;
        private Utility.XLabel comfirm;
    }
}
