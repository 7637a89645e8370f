namespace JalriMex.ERP.UI
{
    partial class FrmLogin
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

        private void InitializeComponent()
        {
            this.btnExit = new System.Windows.Forms.Label();
            this.txtAccount = new TextBoxEx();
            this.txtPassword = new TextBoxEx();
            this.btnAccount = new RadioButtonEx();
            this.btnPassword = new RadioButtonEx();
            this.lbl_ProductName = new LabelEx();
            this.btnLogin = new ButtonExEx();
            this.lblx_version = new LabelEx();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Location = new System.Drawing.Point(730, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(50, 50);
            this.btnExit.TabIndex = 0;
            this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // txtAccount
            // 
            this.txtAccount.BackColor = System.Drawing.Color.White;
            this.txtAccount.BorderColor = System.Drawing.Color.White;
            this.txtAccount.Buttom = false;
            this.txtAccount.ButtomText = "";
            this.txtAccount.DataType = null;
            this.txtAccount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAccount.Location = new System.Drawing.Point(437, 182);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Need_flag = false;
            this.txtAccount.PasswordChar = '\0';
            this.txtAccount.Prompt = "请输入账号";
            this.txtAccount.ReadOnly = false;
            this.txtAccount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAccount.Size = new System.Drawing.Size(245, 32);
            this.txtAccount.TabIndex = 10;
            this.txtAccount.Title = "";
            this.txtAccount.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtAccount.TitleWidth = 0;
            this.txtAccount.Value = "";
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.White;
            this.txtPassword.BorderColor = System.Drawing.Color.White;
            this.txtPassword.Buttom = false;
            this.txtPassword.ButtomText = "";
            this.txtPassword.DataType = null;
            this.txtPassword.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPassword.Location = new System.Drawing.Point(437, 239);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Need_flag = false;
            this.txtPassword.PasswordChar = '●';
            this.txtPassword.Prompt = "请输入密码";
            this.txtPassword.ReadOnly = false;
            this.txtPassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPassword.Size = new System.Drawing.Size(245, 32);
            this.txtPassword.TabIndex = 20;
            this.txtPassword.Title = "";
            this.txtPassword.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPassword.TitleWidth = 0;
            this.txtPassword.Value = "";
            // 
            // btnAccount
            // 
            this.btnAccount.Checked = false;
            this.btnAccount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAccount.ForeColor = System.Drawing.Color.DimGray;
            this.btnAccount.Location = new System.Drawing.Point(492, 288);
            this.btnAccount.Name = "btnAccount";
            this.btnAccount.Size = new System.Drawing.Size(133, 30);
            this.btnAccount.TabIndex = 2;
            this.btnAccount.TabStop = false;
            this.btnAccount.Value = "记住账号";
            this.btnAccount.CheckedChanged += new RadioButtonEx.CheckedChangedHandle(this.BtnUserName_CheckedChanged);
            // 
            // btnPassword
            // 
            this.btnPassword.Checked = false;
            this.btnPassword.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPassword.ForeColor = System.Drawing.Color.DimGray;
            this.btnPassword.Location = new System.Drawing.Point(594, 288);
            this.btnPassword.Name = "btnPassword";
            this.btnPassword.Size = new System.Drawing.Size(133, 30);
            this.btnPassword.TabIndex = 3;
            this.btnPassword.TabStop = false;
            this.btnPassword.Value = "记住密码";
            this.btnPassword.CheckedChanged += new RadioButtonEx.CheckedChangedHandle(this.BtnPassword_CheckedChanged);
            // 
            // lbl_ProductName
            // 
            this.lbl_ProductName._BackColor = System.Drawing.Color.Transparent;
            this.lbl_ProductName._Border = 0;
            this.lbl_ProductName._BorderColor = System.Drawing.Color.White;
            this.lbl_ProductName._Radius = 15;
            this.lbl_ProductName.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_ProductName.ForeColor = System.Drawing.Color.FromArgb(98, 139, 245);
            this.lbl_ProductName.Location = new System.Drawing.Point(408, 71);
            this.lbl_ProductName.Name = "lbl_ProductName";
            this.lbl_ProductName.Size = new System.Drawing.Size(274, 68);
            this.lbl_ProductName.TabIndex = 5;
            this.lbl_ProductName.Text = "启航POS管理后台";
            this.lbl_ProductName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnLogin
            // 
            this.btnLogin._BackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnLogin._Border = -1;
            this.btnLogin._BorderColor = System.Drawing.Color.Transparent;
            this.btnLogin._Radius = 0;
            this.btnLogin.BackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnLogin.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnLogin.FlatAppearance.BorderSize = 0;
            this.btnLogin.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnLogin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnLogin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnLogin.ForeColor = System.Drawing.Color.White;
            this.btnLogin.IsSwitchStyle_Enable = false;
            this.btnLogin.Location = new System.Drawing.Point(406, 341);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(276, 36);
            this.btnLogin.TabIndex = 30;
            this.btnLogin.Text = "登 录";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.BtnLogin_Click);
            // 
            // lblx_version
            // 
            this.lblx_version._BackColor = System.Drawing.Color.Transparent;
            this.lblx_version._Border = 0;
            this.lblx_version._BorderColor = System.Drawing.Color.Transparent;
            this.lblx_version._Radius = 15;
            this.lblx_version.BackColor = System.Drawing.Color.Transparent;
            this.lblx_version.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblx_version.ForeColor = System.Drawing.Color.White;
            this.lblx_version.Location = new System.Drawing.Point(12, 460);
            this.lblx_version.Name = "lblx_version";
            this.lblx_version.Size = new System.Drawing.Size(100, 23);
            this.lblx_version.TabIndex = 31;
            this.lblx_version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmLogin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::JalriMex.ERP.Properties.Resources.login_back_ext;
            this.ClientSize = new System.Drawing.Size(780, 500);
            this.Controls.Add(this.lblx_version);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.lbl_ProductName);
            this.Controls.Add(this.btnPassword);
            this.Controls.Add(this.btnAccount);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtAccount);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmLogin";
            this.Text = "启航后台管理";
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label btnExit;
        private TextBoxEx txtAccount;
        private TextBoxEx txtPassword;
        private RadioButtonEx btnAccount;
        private RadioButtonEx btnPassword;
        private LabelEx lbl_ProductName;
        private ButtonExEx btnLogin;
        private LabelEx lblx_version;
    }
}
