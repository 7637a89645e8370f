namespace UI
{
    partial class FrmLogin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            this.advertBack = new System.Windows.Forms.Panel();
            this.lbl_code = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblmac = new System.Windows.Forms.Label();
            this.lbl_bm = new System.Windows.Forms.Label();
            this.lblShopName = new System.Windows.Forms.Label();
            this.main = new Utility.XPanel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.keyboard = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new Utility.XLabel();
            this.txtTips = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.PictureBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.Login = new Utility.XLabel();
            this.lblTips = new System.Windows.Forms.Label();
            this.remember = new System.Windows.Forms.Label();
            this.lblPwd = new System.Windows.Forms.Label();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.lblUserBack = new Utility.XLabel();
            this.lblPwdBack = new Utility.XLabel();
            this.btnExit = new System.Windows.Forms.Label();
            this.loginBack = new System.Windows.Forms.Panel();
            this.xPanel1 = new Utility.XPanel();
            this.lbl_icon_jt = new System.Windows.Forms.Label();
            this.lbl_select_lang = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.xPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.advertBack.SuspendLayout();
            this.main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            this.loginBack.SuspendLayout();
            this.xPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // advertBack
            // 
            this.advertBack.BackColor = System.Drawing.Color.Transparent;
            this.advertBack.BackgroundImage = global::UI.Properties.Resources.login_advert_sx;
            this.advertBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.advertBack.Controls.Add(this.lbl_code);
            this.advertBack.Controls.Add(this.label2);
            this.advertBack.Controls.Add(this.lblVersion);
            this.advertBack.Controls.Add(this.lblmac);
            this.advertBack.Controls.Add(this.lbl_bm);
            this.advertBack.Controls.Add(this.lblShopName);
            this.advertBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advertBack.Location = new System.Drawing.Point(1, 1);
            this.advertBack.Name = "advertBack";
            this.advertBack.Size = new System.Drawing.Size(816, 766);
            this.advertBack.TabIndex = 13;
            // 
            // lbl_code
            // 
            this.lbl_code.AccessibleName = "nolang";
            this.lbl_code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_code.BackColor = System.Drawing.Color.Transparent;
            this.lbl_code.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_code.ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.lbl_code.Location = new System.Drawing.Point(15, 695);
            this.lbl_code.Name = "lbl_code";
            this.lbl_code.Size = new System.Drawing.Size(603, 30);
            this.lbl_code.TabIndex = 19;
            this.lbl_code.Text = "唯一码";
            this.lbl_code.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Image = global::UI.Properties.Resources.login_shop;
            this.label2.Location = new System.Drawing.Point(15, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 48);
            this.label2.TabIndex = 16;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.DoubleClick += new System.EventHandler(this.label2_DoubleClick);
            // 
            // lblVersion
            // 
            this.lblVersion.AccessibleName = "nolang";
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.lblVersion.Location = new System.Drawing.Point(293, 725);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(200, 30);
            this.lblVersion.TabIndex = 10;
            this.lblVersion.Text = "V1.9.23";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblmac
            // 
            this.lblmac.AccessibleName = "nolang";
            this.lblmac.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblmac.BackColor = System.Drawing.Color.Transparent;
            this.lblmac.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblmac.ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.lblmac.Location = new System.Drawing.Point(15, 725);
            this.lblmac.Name = "lblmac";
            this.lblmac.Size = new System.Drawing.Size(272, 30);
            this.lblmac.TabIndex = 15;
            this.lblmac.Text = "mac";
            this.lblmac.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_bm
            // 
            this.lbl_bm.AccessibleName = "nolang";
            this.lbl_bm.AutoSize = true;
            this.lbl_bm.BackColor = System.Drawing.Color.Transparent;
            this.lbl_bm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_bm.ForeColor = System.Drawing.Color.White;
            this.lbl_bm.Location = new System.Drawing.Point(74, 44);
            this.lbl_bm.Name = "lbl_bm";
            this.lbl_bm.Size = new System.Drawing.Size(63, 19);
            this.lbl_bm.TabIndex = 18;
            this.lbl_bm.Text = "V1.9.23";
            this.lbl_bm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblShopName
            // 
            this.lblShopName.AccessibleName = "nolang";
            this.lblShopName.AutoSize = true;
            this.lblShopName.BackColor = System.Drawing.Color.Transparent;
            this.lblShopName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShopName.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblShopName.ForeColor = System.Drawing.Color.White;
            this.lblShopName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShopName.Location = new System.Drawing.Point(74, 17);
            this.lblShopName.Name = "lblShopName";
            this.lblShopName.Size = new System.Drawing.Size(102, 25);
            this.lblShopName.TabIndex = 6;
            this.lblShopName.Text = "演示门店";
            this.lblShopName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShopName.Click += new System.EventHandler(this.Remember_Click);
            // 
            // main
            // 
            this.main._BackColor = System.Drawing.Color.White;
            this.main._Border = 1;
            this.main._BorderColor = System.Drawing.Color.Transparent;
            this.main._Radius = 10;
            this.main.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.main.BackColor = System.Drawing.Color.Transparent;
            this.main.Controls.Add(this.pictureBox2);
            this.main.Controls.Add(this.keyboard);
            this.main.Controls.Add(this.pictureBox1);
            this.main.Controls.Add(this.label3);
            this.main.Controls.Add(this.txtTips);
            this.main.Controls.Add(this.label1);
            this.main.Controls.Add(this.lblUser);
            this.main.Controls.Add(this.Login);
            this.main.Controls.Add(this.lblTips);
            this.main.Controls.Add(this.remember);
            this.main.Controls.Add(this.lblPwd);
            this.main.Controls.Add(this.txtPwd);
            this.main.Controls.Add(this.txtUser);
            this.main.Controls.Add(this.lblUserBack);
            this.main.Controls.Add(this.lblPwdBack);
            this.main.Location = new System.Drawing.Point(6, 20);
            this.main.Name = "main";
            this.main.Size = new System.Drawing.Size(407, 705);
            this.main.TabIndex = 1;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BackgroundImage = global::UI.Properties.Resources.iocn_login_pwd_sx;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox2.Location = new System.Drawing.Point(65, 200);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(30, 30);
            this.pictureBox2.TabIndex = 15;
            this.pictureBox2.TabStop = false;
            // 
            // keyboard
            // 
            this.keyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard_sx;
            this.keyboard.Location = new System.Drawing.Point(301, 639);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 10;
            this.keyboard.Click += new System.EventHandler(this.Keyboard_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::UI.Properties.Resources.iocn_login_user_sx;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Location = new System.Drawing.Point(65, 135);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(30, 30);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3._BackColor = System.Drawing.Color.White;
            this.label3._Border = 1;
            this.label3._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.label3._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.label3._Radius = 1;
            this.label3.AutoSize = true;
            this.label3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.label3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Location = new System.Drawing.Point(286, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 19);
            this.label3.TabIndex = 12;
            this.label3.Text = "超市便利";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTips
            // 
            this.txtTips.BackColor = System.Drawing.Color.Transparent;
            this.txtTips.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTips.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.txtTips.Image = global::UI.Properties.Resources.tips_pwd;
            this.txtTips.Location = new System.Drawing.Point(13, 164);
            this.txtTips.Name = "txtTips";
            this.txtTips.Size = new System.Drawing.Size(380, 40);
            this.txtTips.TabIndex = 11;
            this.txtTips.Text = "首次登录，用户:01000，密码:123456，进入系统后请修改密码";
            this.txtTips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtTips.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BackgroundImage = global::UI.Properties.Resources.login_logo_sx;
            this.label1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.label1.Location = new System.Drawing.Point(55, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(221, 45);
            this.label1.TabIndex = 10;
            this.label1.TabStop = false;
            // 
            // lblUser
            // 
            this.lblUser.BackColor = System.Drawing.Color.White;
            this.lblUser.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUser.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.lblUser.Location = new System.Drawing.Point(112, 130);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(194, 40);
            this.lblUser.TabIndex = 3;
            this.lblUser.Text = "收银员账号";
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUser.Click += new System.EventHandler(this.Label_Click);
            // 
            // Login
            // 
            this.Login._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.Login._Border = 0;
            this.Login._BorderColor = System.Drawing.Color.White;
            this.Login._ForeColor = System.Drawing.Color.White;
            this.Login._Radius = 10;
            this.Login.BackColor = System.Drawing.Color.Transparent;
            this.Login.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Login.ForeColor = System.Drawing.Color.White;
            this.Login.Location = new System.Drawing.Point(56, 294);
            this.Login.Name = "Login";
            this.Login.Size = new System.Drawing.Size(295, 46);
            this.Login.TabIndex = 5;
            this.Login.Text = "登 录";
            this.Login.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Login.Click += new System.EventHandler(this.Login_Click);
            // 
            // lblTips
            // 
            this.lblTips.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lblTips.Image = global::UI.Properties.Resources.login_tips_sx;
            this.lblTips.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Location = new System.Drawing.Point(312, 135);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(30, 30);
            this.lblTips.TabIndex = 6;
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.MouseLeave += new System.EventHandler(this.lblTips_MouseLeave);
            this.lblTips.MouseHover += new System.EventHandler(this.lblTips_MouseHover);
            // 
            // remember
            // 
            this.remember.Cursor = System.Windows.Forms.Cursors.Hand;
            this.remember.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.remember.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.remember.Image = global::UI.Properties.Resources.check_on;
            this.remember.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.remember.Location = new System.Drawing.Point(258, 239);
            this.remember.Name = "remember";
            this.remember.Size = new System.Drawing.Size(124, 54);
            this.remember.TabIndex = 6;
            this.remember.Text = "记住账户";
            this.remember.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.remember.Click += new System.EventHandler(this.Remember_Click);
            // 
            // lblPwd
            // 
            this.lblPwd.BackColor = System.Drawing.Color.White;
            this.lblPwd.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPwd.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.lblPwd.Location = new System.Drawing.Point(114, 193);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(228, 40);
            this.lblPwd.TabIndex = 4;
            this.lblPwd.Text = "密码";
            this.lblPwd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPwd.Click += new System.EventHandler(this.Label_Click);
            // 
            // txtPwd
            // 
            this.txtPwd.BackColor = System.Drawing.Color.White;
            this.txtPwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPwd.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPwd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtPwd.Location = new System.Drawing.Point(109, 200);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '●';
            this.txtPwd.Size = new System.Drawing.Size(225, 24);
            this.txtPwd.TabIndex = 1;
            this.txtPwd.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // txtUser
            // 
            this.txtUser.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtUser.BackColor = System.Drawing.Color.White;
            this.txtUser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUser.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtUser.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtUser.Location = new System.Drawing.Point(109, 137);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(197, 24);
            this.txtUser.TabIndex = 0;
            this.txtUser.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // lblUserBack
            // 
            this.lblUserBack._BackColor = System.Drawing.Color.White;
            this.lblUserBack._Border = 1;
            this.lblUserBack._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lblUserBack._ForeColor = System.Drawing.Color.White;
            this.lblUserBack._Radius = 10;
            this.lblUserBack.BackColor = System.Drawing.Color.Transparent;
            this.lblUserBack.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUserBack.Image = global::UI.Properties.Resources.account;
            this.lblUserBack.Location = new System.Drawing.Point(56, 125);
            this.lblUserBack.Name = "lblUserBack";
            this.lblUserBack.Size = new System.Drawing.Size(295, 46);
            this.lblUserBack.TabIndex = 1;
            // 
            // lblPwdBack
            // 
            this.lblPwdBack._BackColor = System.Drawing.Color.White;
            this.lblPwdBack._Border = 1;
            this.lblPwdBack._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lblPwdBack._ForeColor = System.Drawing.Color.White;
            this.lblPwdBack._Radius = 10;
            this.lblPwdBack.BackColor = System.Drawing.Color.Transparent;
            this.lblPwdBack.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPwdBack.Image = global::UI.Properties.Resources.password;
            this.lblPwdBack.Location = new System.Drawing.Point(56, 190);
            this.lblPwdBack.Name = "lblPwdBack";
            this.lblPwdBack.Size = new System.Drawing.Size(295, 46);
            this.lblPwdBack.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Image = global::UI.Properties.Resources.exit;
            this.btnExit.Location = new System.Drawing.Point(495, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(50, 50);
            this.btnExit.TabIndex = 9;
            this.btnExit.Click += new System.EventHandler(this.Close_Click);
            // 
            // loginBack
            // 
            this.loginBack.BackColor = System.Drawing.Color.Transparent;
            this.loginBack.Controls.Add(this.xPanel1);
            this.loginBack.Controls.Add(this.xPanel2);
            this.loginBack.Controls.Add(this.btnExit);
            this.loginBack.Controls.Add(this.main);
            this.loginBack.Dock = System.Windows.Forms.DockStyle.Right;
            this.loginBack.Location = new System.Drawing.Point(817, 1);
            this.loginBack.Name = "loginBack";
            this.loginBack.Size = new System.Drawing.Size(548, 766);
            this.loginBack.TabIndex = 19;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.FromArgb(43, 131, 112);
            this.xPanel1._Border = 0;
            this.xPanel1._BorderColor = System.Drawing.Color.White;
            this.xPanel1._Radius = 15;
            this.xPanel1.AccessibleName = "nolang";
            this.xPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel1.Controls.Add(this.lbl_icon_jt);
            this.xPanel1.Controls.Add(this.lbl_select_lang);
            this.xPanel1.Controls.Add(this.pictureBox3);
            this.xPanel1.Location = new System.Drawing.Point(398, 721);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(135, 32);
            this.xPanel1.TabIndex = 10;
            this.xPanel1.Visible = false;
            this.xPanel1.Click += new System.EventHandler(this.xPanel1_Click);
            // 
            // lbl_icon_jt
            // 
            this.lbl_icon_jt.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_icon_jt.ForeColor = System.Drawing.Color.White;
            this.lbl_icon_jt.Image = global::UI.Properties.Resources.icon_up;
            this.lbl_icon_jt.Location = new System.Drawing.Point(109, 4);
            this.lbl_icon_jt.Name = "lbl_icon_jt";
            this.lbl_icon_jt.Size = new System.Drawing.Size(22, 23);
            this.lbl_icon_jt.TabIndex = 2;
            this.lbl_icon_jt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_icon_jt.Click += new System.EventHandler(this.xPanel1_Click);
            // 
            // lbl_select_lang
            // 
            this.lbl_select_lang.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_select_lang.ForeColor = System.Drawing.Color.White;
            this.lbl_select_lang.Location = new System.Drawing.Point(32, 4);
            this.lbl_select_lang.Name = "lbl_select_lang";
            this.lbl_select_lang.Size = new System.Drawing.Size(69, 23);
            this.lbl_select_lang.TabIndex = 1;
            this.lbl_select_lang.Text = "中文";
            this.lbl_select_lang.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_select_lang.Click += new System.EventHandler(this.xPanel1_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::UI.Properties.Resources.u279;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox3.Location = new System.Drawing.Point(5, 2);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(23, 30);
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.xPanel1_Click);
            // 
            // xPanel2
            // 
            this.xPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel2.AutoSize = true;
            this.xPanel2.BackColor = System.Drawing.Color.FromArgb(43, 131, 112);
            this.xPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.xPanel2.Location = new System.Drawing.Point(399, 659);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.xPanel2.Size = new System.Drawing.Size(134, 56);
            this.xPanel2.TabIndex = 12;
            this.xPanel2.Visible = false;
            // 
            // FrmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::UI.Properties.Resources.login_bg_sx;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.advertBack);
            this.Controls.Add(this.loginBack);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLogin";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowInTaskbar = true;
            this.Text = "超赢云POS";
            this.Shown += new System.EventHandler(this.FrmLogin_Shown);
            this.advertBack.ResumeLayout(false);
            this.advertBack.PerformLayout();
            this.main.ResumeLayout(false);
            this.main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            this.loginBack.ResumeLayout(false);
            this.loginBack.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        private Utility.XPanel main;
        private System.Windows.Forms.Label remember;
        private System.Windows.Forms.Label lblPwd;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TextBox txtUser;
        private Utility.XLabel lblUserBack;
        private Utility.XLabel lblPwdBack;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label keyboard;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Panel advertBack;
        private System.Windows.Forms.PictureBox label1;
        private System.Windows.Forms.Label lblShopName;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Label txtTips;
        private Utility.XLabel label3;
        private Utility.XLabel Login;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblmac;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_bm;
        private System.Windows.Forms.Panel loginBack;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label lbl_select_lang;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lbl_icon_jt;
        private System.Windows.Forms.Label lbl_code;
        private System.Windows.Forms.FlowLayoutPanel xPanel2;
    }
}
