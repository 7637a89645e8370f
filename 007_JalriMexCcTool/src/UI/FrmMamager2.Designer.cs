namespace JalriMex.CcTool.UI
{
    partial class FrmMamager2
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
            this.lblMenu = new System.Windows.Forms.Panel();
            this.btnFilter = new System.Windows.Forms.LabelEx();
            this.txtKeyword = new System.Windows.Forms.TextBoxEx();
            this.btnKeyword = new System.Windows.Forms.LabelEx();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSendPriceLabel = new System.Windows.Forms.LabelEx();
            this.btnSend = new System.Windows.Forms.LabelEx();
            this.btnFishing = new System.Windows.Forms.LabelEx();
            this.btnDelete = new System.Windows.Forms.LabelEx();
            this.btnRefresh = new System.Windows.Forms.LabelEx();
            this.btnSelect = new System.Windows.Forms.LabelEx();
            this.btnDbConfig = new System.Windows.Forms.LabelEx();
            this.btnExport = new System.Windows.Forms.LabelEx();
            this.PNLMain = new System.Windows.Forms.Panel();
            this.dgv1 = new JalriMex.UI.DataGridViewEx();
            this.btnMessage = new System.Windows.Forms.Panel();
            this.btnNormal = new System.Windows.Forms.LabelEx();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.lblTitle1 = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Panel();
            this.Main = new System.Windows.Forms.Panel();
            this.lblLine1 = new System.Windows.Forms.Panel();
            this.lblMenu.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.PNLMain.SuspendLayout();
            this.btnMessage.SuspendLayout();
            this.Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMenu
            // 
            this.lblMenu.BackColor = System.Drawing.Color.White;
            this.lblMenu.Controls.Add(this.btnFilter);
            this.lblMenu.Controls.Add(this.txtKeyword);
            this.lblMenu.Controls.Add(this.btnKeyword);
            this.lblMenu.Controls.Add(this.flowLayoutPanel1);
            this.lblMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblMenu.Location = new System.Drawing.Point(0, 662);
            this.lblMenu.Name = "lblMenu";
            this.lblMenu.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.lblMenu.Size = new System.Drawing.Size(1366, 54);
            this.lblMenu.TabIndex = 0;
            this.lblMenu.Visible = false;
            // 
            // btnFilter
            // 
            this.btnFilter._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnFilter._Border = 0;
            this.btnFilter._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnFilter._Radius = 10;
            this.btnFilter.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFilter.ForeColor = System.Drawing.Color.White;
            this.btnFilter.Location = new System.Drawing.Point(240, 10);
            this.btnFilter.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(80, 34);
            this.btnFilter.TabIndex = 0;
            this.btnFilter.Text = "高级查询";
            this.btnFilter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFilter.Click += new System.EventHandler(this.BtnFilter_Click);
            // 
            // txtKeyword
            // 
            this.txtKeyword.BackColor = System.Drawing.Color.White;
            this.txtKeyword.Button = false;
            this.txtKeyword.Empty = false;
            this.txtKeyword.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtKeyword.Keyboard = false;
            this.txtKeyword.Location = new System.Drawing.Point(10, 10);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.PasswordChar = '\0';
            this.txtKeyword.Prompt = "请输入编码/名称/助记码";
            this.txtKeyword.ReadOnly = false;
            this.txtKeyword.Required = false;
            this.txtKeyword.Size = new System.Drawing.Size(175, 34);
            this.txtKeyword.TabIndex = 0;
            this.txtKeyword.Title = "";
            this.txtKeyword.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtKeyword.TitleWidth = 0;
            this.txtKeyword.Value = "";
            // 
            // btnKeyword
            // 
            this.btnKeyword._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnKeyword._Border = 0;
            this.btnKeyword._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnKeyword._Radius = 10;
            this.btnKeyword.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnKeyword.ForeColor = System.Drawing.Color.White;
            this.btnKeyword.Location = new System.Drawing.Point(180, 10);
            this.btnKeyword.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnKeyword.Name = "btnKeyword";
            this.btnKeyword.Size = new System.Drawing.Size(50, 34);
            this.btnKeyword.TabIndex = 0;
            this.btnKeyword.Text = "查询";
            this.btnKeyword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnKeyword.Click += new System.EventHandler(this.BtnKeyword_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnSendPriceLabel);
            this.flowLayoutPanel1.Controls.Add(this.btnSend);
            this.flowLayoutPanel1.Controls.Add(this.btnFishing);
            this.flowLayoutPanel1.Controls.Add(this.btnDelete);
            this.flowLayoutPanel1.Controls.Add(this.btnRefresh);
            this.flowLayoutPanel1.Controls.Add(this.btnSelect);
            this.flowLayoutPanel1.Controls.Add(this.btnDbConfig);
            this.flowLayoutPanel1.Controls.Add(this.btnExport);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1356, 54);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // btnSendPriceLabel
            // 
            this.btnSendPriceLabel._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSendPriceLabel._Border = 0;
            this.btnSendPriceLabel._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSendPriceLabel._Radius = 10;
            this.btnSendPriceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendPriceLabel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSendPriceLabel.ForeColor = System.Drawing.Color.White;
            this.btnSendPriceLabel.Image = global::JalriMex.CcTool.UI.Properties.Resources.btnEsl;
            this.btnSendPriceLabel.Location = new System.Drawing.Point(1256, 10);
            this.btnSendPriceLabel.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnSendPriceLabel.Name = "btnSendPriceLabel";
            this.btnSendPriceLabel.Size = new System.Drawing.Size(100, 34);
            this.btnSendPriceLabel.TabIndex = 0;
            this.btnSendPriceLabel.Text = "同步价签";
            this.btnSendPriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSendPriceLabel.Click += new System.EventHandler(this.BtnSendPriceLabel_Click);
            // 
            // btnSend
            // 
            this.btnSend._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSend._Border = 0;
            this.btnSend._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSend._Radius = 10;
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSend.ForeColor = System.Drawing.Color.White;
            this.btnSend.Image = global::JalriMex.CcTool.UI.Properties.Resources.btnDzc;
            this.btnSend.Location = new System.Drawing.Point(1146, 10);
            this.btnSend.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(100, 34);
            this.btnSend.TabIndex = 0;
            this.btnSend.Text = "传电子秤";
            this.btnSend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSend.Click += new System.EventHandler(this.SendOrHotKey_Click);
            // 
            // btnFishing
            // 
            this.btnFishing._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnFishing._Border = 0;
            this.btnFishing._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnFishing._Radius = 10;
            this.btnFishing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFishing.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFishing.ForeColor = System.Drawing.Color.White;
            this.btnFishing.Image = global::JalriMex.CcTool.UI.Properties.Resources.btnExport;
            this.btnFishing.Location = new System.Drawing.Point(1036, 10);
            this.btnFishing.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnFishing.Name = "btnFishing";
            this.btnFishing.Size = new System.Drawing.Size(100, 34);
            this.btnFishing.TabIndex = 0;
            this.btnFishing.Text = "上捞商品";
            this.btnFishing.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFishing.Click += new System.EventHandler(this.BtnFishing_Click);
            // 
            // btnDelete
            // 
            this.btnDelete._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnDelete._Border = 0;
            this.btnDelete._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnDelete._Radius = 10;
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Image = global::JalriMex.CcTool.UI.Properties.Resources.btnDel;
            this.btnDelete.Location = new System.Drawing.Point(926, 10);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 34);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "批量移除";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnRefresh._Border = 0;
            this.btnRefresh._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnRefresh._Radius = 10;
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRefresh.ForeColor = System.Drawing.Color.White;
            this.btnRefresh.Image = global::JalriMex.CcTool.UI.Properties.Resources.btnRef;
            this.btnRefresh.Location = new System.Drawing.Point(816, 10);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 34);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "刷新列表";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // btnSelect
            // 
            this.btnSelect._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSelect._Border = 0;
            this.btnSelect._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSelect._Radius = 10;
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSelect.ForeColor = System.Drawing.Color.White;
            this.btnSelect.Image = global::JalriMex.CcTool.UI.Properties.Resources.btnItems;
            this.btnSelect.Location = new System.Drawing.Point(706, 10);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(100, 34);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "普通商品";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelect.Click += new System.EventHandler(this.BtnSelect_Click);
            // 
            // btnDbConfig
            // 
            this.btnDbConfig._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnDbConfig._Border = 0;
            this.btnDbConfig._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnDbConfig._Radius = 10;
            this.btnDbConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDbConfig.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDbConfig.ForeColor = System.Drawing.Color.White;
            this.btnDbConfig.Image = global::JalriMex.CcTool.UI.Properties.Resources.btnSet;
            this.btnDbConfig.Location = new System.Drawing.Point(596, 10);
            this.btnDbConfig.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnDbConfig.Name = "btnDbConfig";
            this.btnDbConfig.Size = new System.Drawing.Size(100, 34);
            this.btnDbConfig.TabIndex = 0;
            this.btnDbConfig.Text = "软件对接";
            this.btnDbConfig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDbConfig.Click += new System.EventHandler(this.BtnDbConfig_Click);
            // 
            // btnExport
            // 
            this.btnExport._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnExport._Border = 0;
            this.btnExport._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnExport._Radius = 10;
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Image = global::JalriMex.CcTool.UI.Properties.Resources.btnExcel;
            this.btnExport.Location = new System.Drawing.Point(486, 10);
            this.btnExport.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 34);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "导出数据";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // PNLMain
            // 
            this.PNLMain.AutoScroll = true;
            this.PNLMain.BackColor = System.Drawing.Color.Transparent;
            this.PNLMain.Controls.Add(this.dgv1);
            this.PNLMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNLMain.Location = new System.Drawing.Point(0, 0);
            this.PNLMain.Name = "PNLMain";
            this.PNLMain.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.PNLMain.Size = new System.Drawing.Size(1366, 662);
            this.PNLMain.TabIndex = 0;
            // 
            // dgv1
            // 
            this.dgv1.BackColor = System.Drawing.Color.White;
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv1.EveryCellSelect = false;
            this.dgv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv1.Location = new System.Drawing.Point(10, 10);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(1356, 652);
            this.dgv1.TabIndex = 0;
            this.dgv1.Title = "";
            // 
            // btnMessage
            // 
            this.btnMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMessage.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.btnMessage.Controls.Add(this.btnNormal);
            this.btnMessage.Controls.Add(this.richTextBox1);
            this.btnMessage.Controls.Add(this.lblTitle1);
            this.btnMessage.Location = new System.Drawing.Point(886, 482);
            this.btnMessage.Name = "btnMessage";
            this.btnMessage.Padding = new System.Windows.Forms.Padding(1);
            this.btnMessage.Size = new System.Drawing.Size(460, 160);
            this.btnMessage.TabIndex = 1;
            this.btnMessage.Visible = false;
            // 
            // btnNormal
            // 
            this.btnNormal._BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.btnNormal._Border = 0;
            this.btnNormal._BorderColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.btnNormal._Radius = 80;
            this.btnNormal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNormal.BackColor = System.Drawing.Color.White;
            this.btnNormal.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnNormal.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnNormal.Location = new System.Drawing.Point(380, 80);
            this.btnNormal.Name = "btnNormal";
            this.btnNormal.Size = new System.Drawing.Size(80, 80);
            this.btnNormal.TabIndex = 3;
            this.btnNormal.Text = "999+";
            this.btnNormal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNormal.Visible = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.DetectUrls = false;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.richTextBox1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.richTextBox1.Location = new System.Drawing.Point(1, 31);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBox1.Size = new System.Drawing.Size(458, 128);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "";
            // 
            // lblTitle1
            // 
            this.lblTitle1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.lblTitle1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle1.Image = global::JalriMex.CcTool.UI.Properties.Resources.icoClose;
            this.lblTitle1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTitle1.Location = new System.Drawing.Point(1, 1);
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.Size = new System.Drawing.Size(458, 30);
            this.lblTitle1.TabIndex = 2;
            this.lblTitle1.Text = "消息";
            this.lblTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle1.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // lblLine2
            // 
            this.lblLine2.BackColor = System.Drawing.Color.LightGray;
            this.lblLine2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLine2.Location = new System.Drawing.Point(0, 0);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(1366, 1);
            this.lblLine2.TabIndex = 0;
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
            this.Main.TabIndex = 0;
            // 
            // lblLine1
            // 
            this.lblLine1.BackColor = System.Drawing.Color.LightGray;
            this.lblLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLine1.Location = new System.Drawing.Point(0, 0);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(1366, 1);
            this.lblLine1.TabIndex = 0;
            // 
            // FrmMamager2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1366, 716);
            this.Controls.Add(this.btnMessage);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.Main);
            this.Name = "FrmMamager2";
            this.Text = "传秤工具";
            this.Load += new System.EventHandler(this.FrmMamager2_Load);
            this.Shown += new System.EventHandler(this.FrmMamager2_Shown);
            this.lblMenu.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.PNLMain.ResumeLayout(false);
            this.btnMessage.ResumeLayout(false);
            this.Main.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel lblMenu;
        private System.Windows.Forms.Panel PNLMain;
        private System.Windows.Forms.Panel lblLine2;
        private System.Windows.Forms.LabelEx btnRefresh;
        private System.Windows.Forms.LabelEx btnSend;
        private System.Windows.Forms.Panel Main;
        private System.Windows.Forms.Panel lblLine1;
        private System.Windows.Forms.LabelEx btnKeyword;
        private System.Windows.Forms.TextBoxEx txtKeyword;
        private JalriMex.UI.DataGridViewEx dgv1;
        private System.Windows.Forms.LabelEx btnSendPriceLabel;
        private System.Windows.Forms.LabelEx btnDelete;
        private System.Windows.Forms.LabelEx btnDbConfig;
        private System.Windows.Forms.LabelEx btnSelect;
        private System.Windows.Forms.LabelEx btnFilter;
        private System.Windows.Forms.LabelEx btnFishing;
        private System.Windows.Forms.Panel btnMessage;
        public System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label lblTitle1;
        private System.Windows.Forms.LabelEx btnNormal;
        private System.Windows.Forms.LabelEx btnExport;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
