namespace UI
{
    partial class FrmDatabase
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
            this.lvFiles = new System.Windows.Forms.ListView();
            this.btnBackup = new Utility.XLabel();
            this.btnUpdate = new Utility.XLabel();
            this.btnOpen = new Utility.XLabel();
            this.lblTitle.SuspendLayout();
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
            this.labelTitle.Text = "本地数据库";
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
            // lvFiles
            // 
            this.lvFiles.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lvFiles.FullRowSelect = true;
            this.lvFiles.Location = new System.Drawing.Point(20, 76);
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.Size = new System.Drawing.Size(600, 300);
            this.lvFiles.TabIndex = 3;
            this.lvFiles.View = System.Windows.Forms.View.Details;
            // 
            // btnBackup
            // 
            this.btnBackup._BackColor = System.Drawing.Color.White;
            this.btnBackup._Border = 1;
            this.btnBackup._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnBackup._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnBackup._Radius = 8;
            this.btnBackup.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBackup.Location = new System.Drawing.Point(20, 396);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(180, 52);
            this.btnBackup.TabIndex = 4;
            this.btnBackup.Text = "备份数据";
            this.btnBackup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate._BackColor = System.Drawing.Color.White;
            this.btnUpdate._Border = 1;
            this.btnUpdate._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnUpdate._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnUpdate._Radius = 8;
            this.btnUpdate.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUpdate.Location = new System.Drawing.Point(220, 396);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(180, 52);
            this.btnUpdate.TabIndex = 5;
            this.btnUpdate.Text = "升级数据库";
            this.btnUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnOpen
            // 
            this.btnOpen._BackColor = System.Drawing.Color.White;
            this.btnOpen._Border = 1;
            this.btnOpen._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnOpen._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnOpen._Radius = 8;
            this.btnOpen.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOpen.Location = new System.Drawing.Point(420, 396);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(200, 52);
            this.btnOpen.TabIndex = 6;
            this.btnOpen.Text = "打开目录";
            this.btnOpen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // FrmDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.lvFiles);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmDatabase";
            this.Text = "本地数据库";
            this.Load += new System.EventHandler(this.FrmDatabase_Load);
            this.lblTitle.ResumeLayout(false);
            this.lblTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel lblTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListView lvFiles;
        private Utility.XLabel btnBackup;
        private Utility.XLabel btnUpdate;
        private Utility.XLabel btnOpen;
    }
}
