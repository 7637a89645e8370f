namespace JalriMex.ERP.UI
{
    partial class FrmAbout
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAbout));
            this.lblTips = new System.Windows.Forms.Label();
            this.lblIcon = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbxClose = new LabelEx();
            this.lblicoclose = new System.Windows.Forms.Label();
            this.llbl_checkversion = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTips.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Location = new System.Drawing.Point(92, 72);
            this.lblTips.Margin = new System.Windows.Forms.Padding(0);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(294, 23);
            this.lblTips.TabIndex = 2;
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIcon
            // 
            this.lblIcon.BackColor = System.Drawing.Color.Transparent;
            this.lblIcon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblIcon.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblIcon.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblIcon.Image = global::JalriMex.ERP.Properties.Resources.icoUser2;
            this.lblIcon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIcon.Location = new System.Drawing.Point(52, 48);
            this.lblIcon.Margin = new System.Windows.Forms.Padding(0);
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Size = new System.Drawing.Size(40, 60);
            this.lblIcon.TabIndex = 3;
            this.lblIcon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(91, 48);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(233, 30);
            this.label1.TabIndex = 4;
            this.label1.Text = "示例后台管理";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbxClose
            // 
            this.lbxClose._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(140)))), ((int)(((byte)(246)))));
            this.lbxClose._Border = 0;
            this.lbxClose._BorderColor = System.Drawing.Color.Transparent;
            this.lbxClose._Radius = 15;
            this.lbxClose.BackColor = System.Drawing.Color.Transparent;
            this.lbxClose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbxClose.ForeColor = System.Drawing.Color.White;
            this.lbxClose.Location = new System.Drawing.Point(298, 139);
            this.lbxClose.Name = "lbxClose";
            this.lbxClose.Size = new System.Drawing.Size(88, 32);
            this.lbxClose.TabIndex = 5;
            this.lbxClose.Text = "好的";
            this.lbxClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblicoclose
            // 
            this.lblicoclose.BackColor = System.Drawing.Color.Transparent;
            this.lblicoclose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblicoclose.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblicoclose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblicoclose.Image = global::JalriMex.ERP.Properties.Resources.icoClose;
            this.lblicoclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblicoclose.Location = new System.Drawing.Point(372, 1);
            this.lblicoclose.Margin = new System.Windows.Forms.Padding(0);
            this.lblicoclose.Name = "lblicoclose";
            this.lblicoclose.Size = new System.Drawing.Size(28, 28);
            this.lblicoclose.TabIndex = 6;
            this.lblicoclose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // llbl_checkversion
            // 
            this.llbl_checkversion.Location = new System.Drawing.Point(96, 94);
            this.llbl_checkversion.Name = "llbl_checkversion";
            this.llbl_checkversion.Size = new System.Drawing.Size(290, 18);
            this.llbl_checkversion.TabIndex = 7;
            this.llbl_checkversion.TabStop = true;
            this.llbl_checkversion.Text = "检查新版本";
            // 
            // FrmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::JalriMex.ERP.Properties.Resources.loadBackground;
            this.ClientSize = new System.Drawing.Size(400, 180);
            this.Controls.Add(this.llbl_checkversion);
            this.Controls.Add(this.lblicoclose);
            this.Controls.Add(this.lbxClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.lblIcon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.Name = "FrmAbout";
            this.Padding = new System.Windows.Forms.Padding(50);
            this.Text = "标签工具升级检查";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAbout_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Label lblIcon;
        private System.Windows.Forms.Label label1;
        private LabelEx lbxClose;
        private System.Windows.Forms.Label lblicoclose;
        private System.Windows.Forms.LinkLabel llbl_checkversion;
    }
}
