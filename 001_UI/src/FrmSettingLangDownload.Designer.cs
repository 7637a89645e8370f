namespace UI
{
    partial class FrmSettingLangDownload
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
            this.panel_qy = new System.Windows.Forms.Panel();
            this.flp_xt = new System.Windows.Forms.FlowLayoutPanel();
            this.flp_qy = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSearch = new Utility.XLabel();
            this.searchBack = new Utility.XPanel();
            this.lblSearch = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.PictureBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSave = new Utility.XLabel();
            this.btnPreview = new Utility.XLabel();
            this.tabBack = new System.Windows.Forms.Panel();
            this.btnOff = new System.Windows.Forms.Label();
            this.btnOn = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_qy.SuspendLayout();
            this.searchBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).BeginInit();
            this.panel4.SuspendLayout();
            this.tabBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_qy
            // 
            this.panel_qy.AutoScroll = true;
            this.panel_qy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.panel_qy.Controls.Add(this.flp_xt);
            this.panel_qy.Controls.Add(this.flp_qy);
            this.panel_qy.Controls.Add(this.btnSearch);
            this.panel_qy.Controls.Add(this.searchBack);
            this.panel_qy.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_qy.Location = new System.Drawing.Point(0, 62);
            this.panel_qy.Name = "panel_qy";
            this.panel_qy.Size = new System.Drawing.Size(900, 571);
            this.panel_qy.TabIndex = 2;
            // 
            // flp_xt
            // 
            this.flp_xt.Location = new System.Drawing.Point(5, 62);
            this.flp_xt.Name = "flp_xt";
            this.flp_xt.Size = new System.Drawing.Size(888, 503);
            this.flp_xt.TabIndex = 8;
            // 
            // flp_qy
            // 
            this.flp_qy.Location = new System.Drawing.Point(3, 65);
            this.flp_qy.Name = "flp_qy";
            this.flp_qy.Size = new System.Drawing.Size(888, 430);
            this.flp_qy.TabIndex = 7;
            // 
            // btnSearch
            // 
            this.btnSearch._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = System.Drawing.Color.White;
            this.btnSearch._ForeColor = System.Drawing.Color.White;
            this.btnSearch._Radius = 10;
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.Location = new System.Drawing.Point(798, 13);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(71, 42);
            this.btnSearch.TabIndex = 6;
            this.btnSearch.Text = "查询";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // searchBack
            // 
            this.searchBack._BackColor = System.Drawing.Color.White;
            this.searchBack._Border = 1;
            this.searchBack._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.searchBack._Radius = 8;
            this.searchBack.BackColor = System.Drawing.Color.White;
            this.searchBack.Controls.Add(this.lblSearch);
            this.searchBack.Controls.Add(this.btnClean);
            this.searchBack.Controls.Add(this.txtSearch);
            this.searchBack.Location = new System.Drawing.Point(606, 14);
            this.searchBack.Name = "searchBack";
            this.searchBack.Size = new System.Drawing.Size(186, 42);
            this.searchBack.TabIndex = 5;
            // 
            // lblSearch
            // 
            this.lblSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSearch.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.lblSearch.Location = new System.Drawing.Point(16, 6);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(162, 31);
            this.lblSearch.TabIndex = 0;
            this.lblSearch.Text = "语言包名称";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSearch.Click += new System.EventHandler(this.lblSearch_Click);
            // 
            // btnClean
            // 
            this.btnClean.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.btnClean.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClean.Location = new System.Drawing.Point(153, 9);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(25, 25);
            this.btnClean.TabIndex = 0;
            this.btnClean.TabStop = false;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.Color.White;
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSearch.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtSearch.Location = new System.Drawing.Point(8, 10);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(170, 22);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.panel4.Controls.Add(this.btnSave);
            this.panel4.Controls.Add(this.btnPreview);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 633);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(900, 75);
            this.panel4.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.White;
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 8;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(473, 16);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(116, 40);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "下载(Ent)";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPreview
            // 
            this.btnPreview._BackColor = System.Drawing.Color.White;
            this.btnPreview._Border = 1;
            this.btnPreview._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnPreview._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnPreview._Radius = 8;
            this.btnPreview.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPreview.Location = new System.Drawing.Point(333, 16);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(116, 40);
            this.btnPreview.TabIndex = 0;
            this.btnPreview.Text = "取消(Esc)";
            this.btnPreview.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // tabBack
            // 
            this.tabBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.tabBack.Controls.Add(this.btnOff);
            this.tabBack.Controls.Add(this.btnOn);
            this.tabBack.Location = new System.Drawing.Point(488, 12);
            this.tabBack.Name = "tabBack";
            this.tabBack.Size = new System.Drawing.Size(210, 44);
            this.tabBack.TabIndex = 1;
            this.tabBack.Visible = false;
            // 
            // btnOff
            // 
            this.btnOff.BackColor = System.Drawing.Color.White;
            this.btnOff.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOff.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.btnOff.Location = new System.Drawing.Point(106, 1);
            this.btnOff.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.btnOff.Name = "btnOff";
            this.btnOff.Size = new System.Drawing.Size(103, 42);
            this.btnOff.TabIndex = 0;
            this.btnOff.Text = "系统语言包";
            this.btnOff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOff.Click += new System.EventHandler(this.TabType_Click);
            // 
            // btnOn
            // 
            this.btnOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnOn.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOn.ForeColor = System.Drawing.Color.White;
            this.btnOn.Location = new System.Drawing.Point(1, 1);
            this.btnOn.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.btnOn.Name = "btnOn";
            this.btnOn.Size = new System.Drawing.Size(103, 42);
            this.btnOn.TabIndex = 0;
            this.btnOn.Text = "企业语言包";
            this.btnOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOn.Click += new System.EventHandler(this.TabType_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(11, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "下载语言包";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmSettingLangDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 708);
            this.Controls.Add(this.panel_qy);
            this.Controls.Add(this.tabBack);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel4);
            this.Name = "FrmSettingLangDownload";
            this.Text = "副屏设置";
            this.Load += new System.EventHandler(this.FrmSettingLangDownload_Load);
            this.panel_qy.ResumeLayout(false);
            this.searchBack.ResumeLayout(false);
            this.searchBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).EndInit();
            this.panel4.ResumeLayout(false);
            this.tabBack.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel_qy;
        private System.Windows.Forms.Panel panel4;
        private Utility.XLabel btnSave;
        private System.Windows.Forms.Label label1;
        private Utility.XLabel btnPreview;
        private System.Windows.Forms.Panel tabBack;
        private System.Windows.Forms.Label btnOff;
        private System.Windows.Forms.Label btnOn;
        private Utility.XLabel btnSearch;
        private Utility.XPanel searchBack;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.PictureBox btnClean;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.FlowLayoutPanel flp_qy;
        private System.Windows.Forms.FlowLayoutPanel flp_xt;
    }
}
