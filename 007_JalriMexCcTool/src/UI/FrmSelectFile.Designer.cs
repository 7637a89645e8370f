namespace JalriMex.CcTool.UI
{
    partial class FrmSelectFile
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
            txtUsername = new System.Windows.Forms.TextBoxEx();
            btnDB = new System.Windows.Forms.LabelEx();
            btnConfirm = new System.Windows.Forms.LabelEx();
            frmTitle1 = new System.Windows.Forms.TitleEx();
            Main.SuspendLayout();
            SuspendLayout();
            // 
            // Main
            // 
            Main.Controls.Add(txtUsername);
            Main.Controls.Add(btnDB);
            Main.Controls.Add(btnConfirm);
            Main.Dock = System.Windows.Forms.DockStyle.Fill;
            Main.Location = new System.Drawing.Point(0, 50);
            Main.Name = "Main";
            Main.Size = new System.Drawing.Size(560, 270);
            Main.TabIndex = 0;
            // 
            // txtUsername
            // 
            txtUsername.BackColor = System.Drawing.Color.White;
            txtUsername.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtUsername.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txtUsername.Location = new System.Drawing.Point(69, 78);
            txtUsername.Margin = new System.Windows.Forms.Padding(50, 10, 10, 10);
            txtUsername.Name = "txtUsername";
            txtUsername.PasswordChar = '\0';
            txtUsername.Prompt = "请选择Excel";
            txtUsername.ReadOnly = true;
            txtUsername.Size = new System.Drawing.Size(312, 36);
            txtUsername.TabIndex = 1;
            txtUsername.Title = "选择Excel：";
            txtUsername.TitleWidth = 85;
            txtUsername.Value = "";
            // 
            // btnDB
            // 
            btnDB._BackColor = System.Drawing.Color.White;
            btnDB._Border = 1;
            btnDB._BorderColor = System.Drawing.Color.FromArgb(95, 179, 249);
            btnDB.ForeColor = System.Drawing.Color.FromArgb(95, 179, 249);
            btnDB._Radius = 10;
            btnDB.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnDB.Location = new System.Drawing.Point(391, 78);
            btnDB.Margin = new System.Windows.Forms.Padding(0, 10, 10, 10);
            btnDB.Name = "btnDB";
            btnDB.Size = new System.Drawing.Size(100, 36);
            btnDB.TabIndex = 0;
            btnDB.Text = "选择Excel";
            btnDB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnDB.Click += BtnDB_Click;
            // 
            // btnConfirm
            // 
            btnConfirm._BackColor = System.Drawing.Color.FromArgb(95, 179, 249);
            btnConfirm._Border = 0;
            btnConfirm._BorderColor = System.Drawing.Color.Transparent;
            btnConfirm.ForeColor = System.Drawing.Color.White;
            btnConfirm._Radius = 15;
            btnConfirm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnConfirm.Location = new System.Drawing.Point(229, 192);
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
            frmTitle1.Dock = System.Windows.Forms.DockStyle.Top;
            frmTitle1.Location = new System.Drawing.Point(0, 0);
            frmTitle1.Name = "frmTitle1";
            frmTitle1.Size = new System.Drawing.Size(560, 50);
            frmTitle1.TabIndex = 0;
            // 
            // FrmSelectFile
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(560, 320);
            Controls.Add(Main);
            Controls.Add(frmTitle1);
            Name = "FrmSelectFile";
            Text = "当前选择的数据文件";
            MaximizeBox = false;
            MinimizeBox = false;
            Load += FrmSelectFile_Load;
            Shown += FrmSelectFile_Shown;
            Main.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel Main;
        private System.Windows.Forms.LabelEx btnConfirm;
        private System.Windows.Forms.TextBoxEx txtUsername;
        private System.Windows.Forms.TitleEx frmTitle1;
        private System.Windows.Forms.LabelEx btnDB;
    }
}
