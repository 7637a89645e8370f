namespace JalriMex.AI
{
    partial class FrmWave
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWave));
            this.content = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.icoExit = new System.Windows.Forms.Label();
            this.ddlLanguage = new DropDownList();
            this.lblExit = new System.Windows.Forms.Label();
            this.btnExit = new XLabel();
            ((System.ComponentModel.ISupportInitialize)(this.content)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.lblExit.SuspendLayout();
            this.SuspendLayout();
            // 
            // content
            // 
            this.content.BackColor = System.Drawing.Color.White;
            this.content.BackgroundImage = global::JalriMex.AI.Properties.Resources.waveform;
            this.content.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.content.Location = new System.Drawing.Point(1, 41);
            this.content.Name = "content";
            this.content.Size = new System.Drawing.Size(418, 128);
            this.content.TabIndex = 1;
            this.content.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Controls.Add(this.icoExit);
            this.lblTitle.Controls.Add(this.ddlLanguage);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.lblTitle.Location = new System.Drawing.Point(1, 1);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(418, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "您可以说：苹果";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // icoExit
            // 
            this.icoExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.icoExit.Image = global::JalriMex.AI.Properties.Resources.btnExit;
            this.icoExit.Location = new System.Drawing.Point(368, 0);
            this.icoExit.Name = "icoExit";
            this.icoExit.Size = new System.Drawing.Size(50, 40);
            this.icoExit.TabIndex = 3;
            this.icoExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // ddlLanguage
            // 
            this.ddlLanguage.BackColor = System.Drawing.Color.White;
            this.ddlLanguage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dropDownList1.BackgroundImage")));
            this.ddlLanguage.Items = null;
            this.ddlLanguage.Location = new System.Drawing.Point(154, 2);
            this.ddlLanguage.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.ddlLanguage.Name = "dropDownList1";
            this.ddlLanguage.Size = new System.Drawing.Size(142, 36);
            this.ddlLanguage.TabIndex = 3;
            this.ddlLanguage.Value = "粤语";
            this.ddlLanguage.TextValueChanged += new DropDownList.TextBoxChangedHandle(this.Language_TextValueChanged);
            // 
            // lblExit
            // 
            this.lblExit.BackColor = System.Drawing.Color.White;
            this.lblExit.Controls.Add(this.btnExit);
            this.lblExit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblExit.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblExit.ForeColor = System.Drawing.Color.White;
            this.lblExit.Location = new System.Drawing.Point(1, 169);
            this.lblExit.Name = "lblExit";
            this.lblExit.Size = new System.Drawing.Size(418, 50);
            this.lblExit.TabIndex = 2;
            this.lblExit.Text = "说完了";
            this.lblExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExit
            // 
            this.btnExit._BackColor = System.Drawing.Color.FromArgb(34, 193, 146);
            this.btnExit._Border = 0;
            this.btnExit._BorderColor = System.Drawing.Color.White;
            this.btnExit._ForeColor = System.Drawing.Color.White;
            this.btnExit._Radius = 40;
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExit.Location = new System.Drawing.Point(125, 5);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(160, 40);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "说完了";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmWave
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(420, 220);
            this.Controls.Add(this.content);
            this.Controls.Add(this.lblExit);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FrmWave";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmWave";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWave_FormClosing);
            this.Load += new System.EventHandler(this.FrmWave_Load);
            ((System.ComponentModel.ISupportInitialize)(this.content)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.lblExit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox content;
        private System.Windows.Forms.Label lblExit;
        private XLabel btnExit;
        private System.Windows.Forms.Label icoExit;
        public System.Windows.Forms.Label lblTitle;
        private DropDownList ddlLanguage;
    }
}
