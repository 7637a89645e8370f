namespace JalriMex.CcTool.UI
{
    partial class FrmMgr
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMgr));
            this.lblMenu = new System.Windows.Forms.Panel();
            this.btnFilter = new System.Windows.Forms.LabelEx();
            this.btnSelect = new System.Windows.Forms.LabelEx();
            this.txtKeyword = new System.Windows.Forms.TextBoxEx();
            this.btnDbConfig = new System.Windows.Forms.LabelEx();
            this.btnDelete = new System.Windows.Forms.LabelEx();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnSendPriceLabel = new System.Windows.Forms.LabelEx();
            this.btnSend = new System.Windows.Forms.LabelEx();
            this.btnRefresh = new System.Windows.Forms.LabelEx();
            this.btnKeyword = new System.Windows.Forms.LabelEx();
            this.PNLMain = new System.Windows.Forms.Panel();
            this.bodyPanel1 = new BodyPanel();
            this.lblLine2 = new System.Windows.Forms.Panel();
            this.Main = new System.Windows.Forms.Panel();
            this.lblLine1 = new System.Windows.Forms.Panel();
            this.lblMenu.SuspendLayout();
            this.PNLMain.SuspendLayout();
            this.Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMenu
            // 
            this.lblMenu.BackColor = System.Drawing.Color.White;
            this.lblMenu.Controls.Add(this.btnFilter);
            this.lblMenu.Controls.Add(this.btnSelect);
            this.lblMenu.Controls.Add(this.txtKeyword);
            this.lblMenu.Controls.Add(this.btnDbConfig);
            this.lblMenu.Controls.Add(this.btnDelete);
            this.lblMenu.Controls.Add(this.lblInfo);
            this.lblMenu.Controls.Add(this.btnSendPriceLabel);
            this.lblMenu.Controls.Add(this.btnSend);
            this.lblMenu.Controls.Add(this.btnRefresh);
            this.lblMenu.Controls.Add(this.btnKeyword);
            this.lblMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblMenu.Location = new System.Drawing.Point(0, 660);
            this.lblMenu.Name = "lblMenu";
            this.lblMenu.Size = new System.Drawing.Size(1366, 56);
            this.lblMenu.TabIndex = 7;
            // 
            // btnFilter
            // 
            this.btnFilter._BackColor = System.Drawing.Color.FromArgb(95, 179, 249);
            this.btnFilter._Border = 0;
            this.btnFilter._BorderColor = System.Drawing.Color.Transparent;
            this.btnFilter._Radius = 15;
            this.btnFilter.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFilter.ForeColor = System.Drawing.Color.White;
            this.btnFilter.Location = new System.Drawing.Point(240, 10);
            this.btnFilter.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(80, 36);
            this.btnFilter.TabIndex = 16;
            this.btnFilter.Text = "高级查询";
            this.btnFilter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFilter.Click += new System.EventHandler(this.BtnFilter_Click);
            // 
            // btnSelect
            // 
            this.btnSelect._BackColor = System.Drawing.Color.White;
            this.btnSelect._Border = 1;
            this.btnSelect._BorderColor = System.Drawing.Color.FromArgb(95, 179, 249);
            this.btnSelect._Radius = 15;
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSelect.ForeColor = System.Drawing.Color.FromArgb(95, 179, 249);
            this.btnSelect.Image = global::JalriMex.CcTool.UI.Properties.Resources.btnItems;
            this.btnSelect.Location = new System.Drawing.Point(816, 10);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(100, 36);
            this.btnSelect.TabIndex = 15;
            this.btnSelect.Text = "普通商品";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelect.Click += new System.EventHandler(this.BtnSelect_Click);
            // 
            // txtKeyword
            // 
            this.txtKeyword.BackColor = System.Drawing.Color.White;
            this.txtKeyword.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtKeyword.Location = new System.Drawing.Point(10, 10);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.PasswordChar = '\0';
            this.txtKeyword.Prompt = "请输入编码/名称/助记码";
            this.txtKeyword.ReadOnly = false;
            this.txtKeyword.Size = new System.Drawing.Size(175, 36);
            this.txtKeyword.TabIndex = 0;
            this.txtKeyword.Title = "";
            this.txtKeyword.TitleWidth = 0;
            this.txtKeyword.Value = "";
            // 
            // btnDbConfig
            // 
            this.btnDbConfig._BackColor = System.Drawing.Color.White;
            this.btnDbConfig._Border = 1;
            this.btnDbConfig._BorderColor = System.Drawing.Color.FromArgb(95, 179, 249);
            this.btnDbConfig._Radius = 15;
            this.btnDbConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDbConfig.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDbConfig.ForeColor = System.Drawing.Color.FromArgb(95, 179, 249);
            this.btnDbConfig.Image = global::JalriMex.CcTool.UI.Properties.Resources.btnSet;
            this.btnDbConfig.Location = new System.Drawing.Point(706, 10);
            this.btnDbConfig.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnDbConfig.Name = "btnDbConfig";
            this.btnDbConfig.Size = new System.Drawing.Size(100, 36);
            this.btnDbConfig.TabIndex = 14;
            this.btnDbConfig.Text = "软件对接";
            this.btnDbConfig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDbConfig.Click += new System.EventHandler(this.BtnDbConfig_Click);
            // 
            // btnDelete
            // 
            this.btnDelete._BackColor = System.Drawing.Color.White;
            this.btnDelete._Border = 1;
            this.btnDelete._BorderColor = System.Drawing.Color.FromArgb(95, 179, 249);
            this.btnDelete._Radius = 15;
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(95, 179, 249);
            this.btnDelete.Image = global::JalriMex.CcTool.UI.Properties.Resources.btnDel;
            this.btnDelete.Location = new System.Drawing.Point(1036, 10);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 36);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "批量删除";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfo.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblInfo.Location = new System.Drawing.Point(330, 10);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(370, 36);
            this.lblInfo.TabIndex = 12;
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSendPriceLabel
            // 
            this.btnSendPriceLabel._BackColor = System.Drawing.Color.FromArgb(95, 179, 249);
            this.btnSendPriceLabel._Border = 0;
            this.btnSendPriceLabel._BorderColor = System.Drawing.Color.Transparent;
            this.btnSendPriceLabel._Radius = 15;
            this.btnSendPriceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendPriceLabel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSendPriceLabel.ForeColor = System.Drawing.Color.White;
            this.btnSendPriceLabel.Image = global::JalriMex.CcTool.UI.Properties.Resources.btnEsl;
            this.btnSendPriceLabel.Location = new System.Drawing.Point(1256, 10);
            this.btnSendPriceLabel.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnSendPriceLabel.Name = "btnSendPriceLabel";
            this.btnSendPriceLabel.Size = new System.Drawing.Size(100, 36);
            this.btnSendPriceLabel.TabIndex = 11;
            this.btnSendPriceLabel.Text = "传价格签";
            this.btnSendPriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSendPriceLabel.Click += new System.EventHandler(this.BtnSendPriceLabel_Click);
            // 
            // btnSend
            // 
            this.btnSend._BackColor = System.Drawing.Color.FromArgb(95, 179, 249);
            this.btnSend._Border = 0;
            this.btnSend._BorderColor = System.Drawing.Color.Transparent;
            this.btnSend._Radius = 15;
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSend.ForeColor = System.Drawing.Color.White;
            this.btnSend.Image = global::JalriMex.CcTool.UI.Properties.Resources.btnDzc;
            this.btnSend.Location = new System.Drawing.Point(1146, 10);
            this.btnSend.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(100, 36);
            this.btnSend.TabIndex = 10;
            this.btnSend.Text = "传电子秤";
            this.btnSend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSend.Click += new System.EventHandler(this.BtnSend_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh._BackColor = System.Drawing.Color.White;
            this.btnRefresh._Border = 1;
            this.btnRefresh._BorderColor = System.Drawing.Color.FromArgb(95, 179, 249);
            this.btnRefresh._Radius = 15;
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRefresh.ForeColor = System.Drawing.Color.FromArgb(95, 179, 249);
            this.btnRefresh.Image = global::JalriMex.CcTool.UI.Properties.Resources.btnRef;
            this.btnRefresh.Location = new System.Drawing.Point(926, 10);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 36);
            this.btnRefresh.TabIndex = 10;
            this.btnRefresh.Text = "刷新列表";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // btnKeyword
            // 
            this.btnKeyword._BackColor = System.Drawing.Color.FromArgb(95, 179, 249);
            this.btnKeyword._Border = 0;
            this.btnKeyword._BorderColor = System.Drawing.Color.Transparent;
            this.btnKeyword._Radius = 15;
            this.btnKeyword.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnKeyword.ForeColor = System.Drawing.Color.White;
            this.btnKeyword.Location = new System.Drawing.Point(180, 10);
            this.btnKeyword.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnKeyword.Name = "btnKeyword";
            this.btnKeyword.Size = new System.Drawing.Size(50, 36);
            this.btnKeyword.TabIndex = 10;
            this.btnKeyword.Text = "查询";
            this.btnKeyword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnKeyword.Click += new System.EventHandler(this.BtnKeyword_Click);
            // 
            // PNLMain
            // 
            this.PNLMain.Controls.Add(this.bodyPanel1);
            this.PNLMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNLMain.Location = new System.Drawing.Point(0, 0);
            this.PNLMain.Name = "PNLMain";
            this.PNLMain.Padding = new System.Windows.Forms.Padding(10);
            this.PNLMain.Size = new System.Drawing.Size(1366, 660);
            this.PNLMain.TabIndex = 9;
            // 
            // bodyPanel1
            // 
            this.bodyPanel1.BackColor = System.Drawing.Color.White;
            this.bodyPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyPanel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bodyPanel1.Location = new System.Drawing.Point(10, 10);
            this.bodyPanel1.Name = "bodyPanel1";
            this.bodyPanel1.Size = new System.Drawing.Size(1346, 640);
            this.bodyPanel1.TabIndex = 0;
            // 
            // lblLine2
            // 
            this.lblLine2.BackColor = System.Drawing.Color.LightGray;
            this.lblLine2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLine2.Location = new System.Drawing.Point(0, 0);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(1366, 1);
            this.lblLine2.TabIndex = 17;
            // 
            // Main
            // 
            this.Main.Controls.Add(this.lblLine2);
            this.Main.Controls.Add(this.PNLMain);
            this.Main.Controls.Add(this.lblMenu);
            this.Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Main.Location = new System.Drawing.Point(0, 0);
            this.Main.Name = "Main";
            this.Main.Size = new System.Drawing.Size(1366, 716);
            this.Main.TabIndex = 18;
            // 
            // lblLine1
            // 
            this.lblLine1.BackColor = System.Drawing.Color.LightGray;
            this.lblLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLine1.Location = new System.Drawing.Point(0, 0);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(1366, 1);
            this.lblLine1.TabIndex = 18;
            // 
            // FrmMgr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1366, 716);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.Main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMgr";
            this.Text = "传秤工具";
            this.Load += new System.EventHandler(this.FrmMamager_Load);
            this.lblMenu.ResumeLayout(false);
            this.PNLMain.ResumeLayout(false);
            this.Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel lblMenu;
        private System.Windows.Forms.Panel PNLMain;
        private System.Windows.Forms.Panel lblLine2;
        private System.Windows.Forms.LabelEx btnRefresh;
        private System.Windows.Forms.LabelEx btnSend;
        private System.Windows.Forms.Panel Main;
        private System.Windows.Forms.Panel lblLine1;
        private System.Windows.Forms.LabelEx btnKeyword;
        private System.Windows.Forms.TextBoxEx txtKeyword;
        private BodyPanel bodyPanel1;
        private System.Windows.Forms.LabelEx btnSendPriceLabel;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.LabelEx btnDelete;
        private System.Windows.Forms.LabelEx btnDbConfig;
        private System.Windows.Forms.LabelEx btnSelect;
        private System.Windows.Forms.LabelEx btnFilter;
    }
}
