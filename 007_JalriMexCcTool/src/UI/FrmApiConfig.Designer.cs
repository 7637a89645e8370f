namespace JalriMex.CcTool.UI
{
    partial class FrmApiConfig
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Main = new System.Windows.Forms.Panel();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            txtService = new System.Windows.Forms.TextBoxEx();
            txtUsername = new System.Windows.Forms.TextBoxEx();
            txtPassword = new System.Windows.Forms.TextBoxEx();
            txtCode = new System.Windows.Forms.TextBoxEx();
            btnCancel = new System.Windows.Forms.LabelEx();
            btnConfirm = new System.Windows.Forms.LabelEx();
            frmTitle1 = new System.Windows.Forms.TitleEx();
            Main.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // Main
            // 
            Main.Controls.Add(flowLayoutPanel1);
            Main.Controls.Add(btnCancel);
            Main.Controls.Add(btnConfirm);
            Main.Dock = System.Windows.Forms.DockStyle.Fill;
            Main.Location = new System.Drawing.Point(0, 50);
            Main.Name = "Main";
            Main.Size = new System.Drawing.Size(900, 500);
            Main.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(txtService);
            flowLayoutPanel1.Controls.Add(txtUsername);
            flowLayoutPanel1.Controls.Add(txtPassword);
            flowLayoutPanel1.Controls.Add(txtCode);
            flowLayoutPanel1.Location = new System.Drawing.Point(181, 82);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(538, 370);
            flowLayoutPanel1.TabIndex = 0;
            // 
            // txtService
            // 
            txtService.BackColor = System.Drawing.Color.White;
            txtService.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtService.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txtService.Location = new System.Drawing.Point(50, 10);
            txtService.Margin = new System.Windows.Forms.Padding(50, 10, 10, 10);
            txtService.Name = "txtService";
            txtService.PasswordChar = '\0';
            txtService.Prompt = "例如：http://192.168.1.2";
            txtService.ReadOnly = false;
            txtService.Size = new System.Drawing.Size(430, 36);
            txtService.TabIndex = 0;
            txtService.Title = "服务器：";
            txtService.TitleWidth = 80;
            txtService.Value = "";
            // 
            // txtUsername
            // 
            txtUsername.BackColor = System.Drawing.Color.White;
            txtUsername.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtUsername.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txtUsername.Location = new System.Drawing.Point(50, 66);
            txtUsername.Margin = new System.Windows.Forms.Padding(50, 10, 10, 10);
            txtUsername.Name = "txtUsername";
            txtUsername.PasswordChar = '\0';
            txtUsername.Prompt = "请输入";
            txtUsername.ReadOnly = false;
            txtUsername.Size = new System.Drawing.Size(430, 36);
            txtUsername.TabIndex = 1;
            txtUsername.Title = "账号：";
            txtUsername.TitleWidth = 80;
            txtUsername.Value = "";
            // 
            // txtPassword
            // 
            txtPassword.BackColor = System.Drawing.Color.White;
            txtPassword.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtPassword.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txtPassword.Location = new System.Drawing.Point(50, 122);
            txtPassword.Margin = new System.Windows.Forms.Padding(50, 10, 10, 10);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '●';
            txtPassword.Prompt = "请输入";
            txtPassword.ReadOnly = false;
            txtPassword.Size = new System.Drawing.Size(430, 36);
            txtPassword.TabIndex = 2;
            txtPassword.Title = "密码：";
            txtPassword.TitleWidth = 80;
            txtPassword.Value = "";
            // 
            // txtCode
            // 
            txtCode.BackColor = System.Drawing.Color.White;
            txtCode.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtCode.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txtCode.Location = new System.Drawing.Point(50, 178);
            txtCode.Margin = new System.Windows.Forms.Padding(50, 10, 10, 10);
            txtCode.Name = "txtCode";
            txtCode.PasswordChar = '\0';
            txtCode.Prompt = "请输入";
            txtCode.ReadOnly = false;
            txtCode.Size = new System.Drawing.Size(430, 36);
            txtCode.TabIndex = 3;
            txtCode.Title = "机构编码：";
            txtCode.TitleWidth = 80;
            txtCode.Value = "";
            // 
            // btnCancel
            // 
            btnCancel._BackColor = System.Drawing.Color.Transparent;
            btnCancel._Border = 1;
            btnCancel._BorderColor = System.Drawing.Color.FromArgb(95, 179, 249);
            btnCancel._Radius = 15;
            btnCancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnCancel.ForeColor = System.Drawing.Color.FromArgb(95, 179, 249);
            btnCancel.Location = new System.Drawing.Point(299, 455);
            btnCancel.Margin = new System.Windows.Forms.Padding(10);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(102, 36);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "关闭";
            btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnCancel.Click += BtnExit_Click;
            // 
            // btnConfirm
            // 
            btnConfirm._BackColor = System.Drawing.Color.FromArgb(95, 179, 249);
            btnConfirm._Border = 0;
            btnConfirm._BorderColor = System.Drawing.Color.Transparent;
            btnConfirm._Radius = 15;
            btnConfirm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnConfirm.ForeColor = System.Drawing.Color.White;
            btnConfirm.Location = new System.Drawing.Point(499, 455);
            btnConfirm.Margin = new System.Windows.Forms.Padding(10);
            btnConfirm.Name = "btnConfirm";
            btnConfirm.Size = new System.Drawing.Size(102, 36);
            btnConfirm.TabIndex = 2;
            btnConfirm.Text = "确认";
            btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnConfirm.Click += BtnConfirm_Click;
            // 
            // frmTitle1
            // 
            frmTitle1.BackColor = System.Drawing.Color.White;
            frmTitle1.Dock = System.Windows.Forms.DockStyle.Top;
            frmTitle1.Image = null;
            frmTitle1.Location = new System.Drawing.Point(0, 0);
            frmTitle1.Name = "frmTitle1";
            frmTitle1.Size = new System.Drawing.Size(900, 50);
            frmTitle1.TabIndex = 0;
            frmTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmApiConfig
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(900, 550);
            Controls.Add(Main);
            Controls.Add(frmTitle1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmApiConfig";
            Text = "连接配置";
            Load += FrmApiConfig_Load;
            Main.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel Main;
        private System.Windows.Forms.TextBoxEx txtService;
        private System.Windows.Forms.LabelEx btnConfirm;
        private System.Windows.Forms.TextBoxEx txtUsername;
        private System.Windows.Forms.TextBoxEx txtPassword;
        private System.Windows.Forms.TextBoxEx txtCode;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.LabelEx btnCancel;
        private System.Windows.Forms.TitleEx frmTitle1;
    }
}
