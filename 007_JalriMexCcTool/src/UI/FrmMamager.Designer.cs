namespace JalriMex.CcTool.UI
{
    partial class FrmMamager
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
            this.lblMenu = new System.Windows.Forms.Panel();
            this.keyboard = new System.Windows.Forms.LabelEx();
            this.btnYrxp = new System.Windows.Forms.LabelEx();
            this.btnYindan = new System.Windows.Forms.LabelEx();
            this.btnRefresh = new System.Windows.Forms.LabelEx();
            this.btnSave = new System.Windows.Forms.LabelEx();
            this.btnRJ = new System.Windows.Forms.LabelEx();
            this.btnExport = new System.Windows.Forms.LabelEx();
            this.txtKeyword = new System.Windows.Forms.TextBoxEx();
            this.btnDelete = new System.Windows.Forms.LabelEx();
            this.btnSend = new System.Windows.Forms.LabelEx();
            this.btnSetting = new System.Windows.Forms.LabelEx();
            this.btnKeyword = new System.Windows.Forms.LabelEx();
            this.btnSelect = new System.Windows.Forms.LabelEx();
            this.PNLMain = new System.Windows.Forms.Panel();
            this.dgv1 = new JalriMex.UI.DataGridViewEx();
            this.lblLine2 = new System.Windows.Forms.Panel();
            this.Main = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Panel();
            this.txtBS = new System.Windows.Forms.TextBoxEx();
            this.txtSENDPROMOTE = new System.Windows.Forms.RadioBoxEx();
            this.lblGroup = new System.Windows.Forms.Label();
            this.txtCONVERTTOKG = new System.Windows.Forms.RadioBoxEx();
            this.txtGroup = new System.Windows.Forms.ComboBoxEx();
            this.lbx_close = new System.Windows.Forms.LabelEx();
            this.txtFile = new System.Windows.Forms.TextBoxEx();
            this.btnFile = new System.Windows.Forms.LabelEx();
            this.lblLine1 = new System.Windows.Forms.Panel();
            this.lblMenu.SuspendLayout();
            this.PNLMain.SuspendLayout();
            this.Main.SuspendLayout();
            this.lblTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMenu
            // 
            this.lblMenu.BackColor = System.Drawing.Color.White;
            this.lblMenu.Controls.Add(this.keyboard);
            this.lblMenu.Controls.Add(this.btnYrxp);
            this.lblMenu.Controls.Add(this.btnYindan);
            this.lblMenu.Controls.Add(this.btnRefresh);
            this.lblMenu.Controls.Add(this.btnSave);
            this.lblMenu.Controls.Add(this.btnRJ);
            this.lblMenu.Controls.Add(this.btnExport);
            this.lblMenu.Controls.Add(this.txtKeyword);
            this.lblMenu.Controls.Add(this.btnDelete);
            this.lblMenu.Controls.Add(this.btnSend);
            this.lblMenu.Controls.Add(this.btnSetting);
            this.lblMenu.Controls.Add(this.btnKeyword);
            this.lblMenu.Controls.Add(this.btnSelect);
            this.lblMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblMenu.Location = new System.Drawing.Point(0, 674);
            this.lblMenu.Name = "lblMenu";
            this.lblMenu.Size = new System.Drawing.Size(1366, 42);
            this.lblMenu.TabIndex = 0;
            // 
            // keyboard
            // 
            this.keyboard._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.keyboard._Border = 0;
            this.keyboard._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.keyboard._Radius = 10;
            this.keyboard.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.keyboard.ForeColor = System.Drawing.Color.White;
            this.keyboard.Location = new System.Drawing.Point(283, 5);
            this.keyboard.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(65, 32);
            this.keyboard.TabIndex = 4;
            this.keyboard.Text = "软键盘";
            this.keyboard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.keyboard.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // btnYrxp
            // 
            this.btnYrxp._BackColor = System.Drawing.Color.White;
            this.btnYrxp._Border = 1;
            this.btnYrxp._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnYrxp._Radius = 10;
            this.btnYrxp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnYrxp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnYrxp.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnYrxp.Location = new System.Drawing.Point(793, 5);
            this.btnYrxp.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnYrxp.Name = "btnYrxp";
            this.btnYrxp.Size = new System.Drawing.Size(88, 32);
            this.btnYrxp.TabIndex = 3;
            this.btnYrxp.Text = "引入新品(G)";
            this.btnYrxp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnYrxp.Click += new System.EventHandler(this.BtnYrxp_Click);
            // 
            // btnYindan
            // 
            this.btnYindan._BackColor = System.Drawing.Color.White;
            this.btnYindan._Border = 1;
            this.btnYindan._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnYindan._Radius = 10;
            this.btnYindan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnYindan.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnYindan.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnYindan.Location = new System.Drawing.Point(697, 5);
            this.btnYindan.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnYindan.Name = "btnYindan";
            this.btnYindan.Size = new System.Drawing.Size(88, 32);
            this.btnYindan.TabIndex = 2;
            this.btnYindan.Text = "引单(P)";
            this.btnYindan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnYindan.Click += new System.EventHandler(this.BtnYindan_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh._BackColor = System.Drawing.Color.White;
            this.btnRefresh._Border = 1;
            this.btnRefresh._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnRefresh._Radius = 10;
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRefresh.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnRefresh.Location = new System.Drawing.Point(505, 5);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(88, 32);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "刷新(R)";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSave._Radius = 10;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(1081, 5);
            this.btnSave.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(88, 32);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存(S)";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnRJ
            // 
            this.btnRJ._BackColor = System.Drawing.Color.White;
            this.btnRJ._Border = 1;
            this.btnRJ._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnRJ._Radius = 10;
            this.btnRJ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRJ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRJ.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnRJ.Location = new System.Drawing.Point(985, 5);
            this.btnRJ.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnRJ.Name = "btnRJ";
            this.btnRJ.Size = new System.Drawing.Size(88, 32);
            this.btnRJ.TabIndex = 1;
            this.btnRJ.Text = "重写热键(Q)";
            this.btnRJ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRJ.Click += new System.EventHandler(this.BtnRJ_Click);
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
            this.btnExport.Location = new System.Drawing.Point(1177, 5);
            this.btnExport.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(88, 32);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "导出(E)";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // txtKeyword
            // 
            this.txtKeyword.BackColor = System.Drawing.Color.White;
            this.txtKeyword.Button = false;
            this.txtKeyword.Empty = false;
            this.txtKeyword.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtKeyword.Keyboard = false;
            this.txtKeyword.Location = new System.Drawing.Point(5, 5);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.PasswordChar = '\0';
            this.txtKeyword.Prompt = "请输入PLU码/名称/助记码";
            this.txtKeyword.ReadOnly = false;
            this.txtKeyword.Required = false;
            this.txtKeyword.Size = new System.Drawing.Size(200, 32);
            this.txtKeyword.TabIndex = 0;
            this.txtKeyword.Title = "";
            this.txtKeyword.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtKeyword.TitleWidth = 0;
            this.txtKeyword.Value = "";
            // 
            // btnDelete
            // 
            this.btnDelete._BackColor = System.Drawing.Color.White;
            this.btnDelete._Border = 1;
            this.btnDelete._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnDelete._Radius = 10;
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnDelete.Location = new System.Drawing.Point(601, 5);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(88, 32);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "移除商品(D)";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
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
            this.btnSend.Location = new System.Drawing.Point(1273, 5);
            this.btnSend.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(88, 32);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "下传(L)";
            this.btnSend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSend.Click += new System.EventHandler(this.BtnSend_Click);
            // 
            // btnSetting
            // 
            this.btnSetting._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSetting._Border = 0;
            this.btnSetting._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSetting._Radius = 10;
            this.btnSetting.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSetting.ForeColor = System.Drawing.Color.White;
            this.btnSetting.Location = new System.Drawing.Point(356, 5);
            this.btnSetting.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(75, 32);
            this.btnSetting.TabIndex = 1;
            this.btnSetting.Text = "秤设置(M)";
            this.btnSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSetting.Click += new System.EventHandler(this.BtnSetting_Click);
            // 
            // btnKeyword
            // 
            this.btnKeyword._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnKeyword._Border = 0;
            this.btnKeyword._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnKeyword._Radius = 10;
            this.btnKeyword.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnKeyword.ForeColor = System.Drawing.Color.White;
            this.btnKeyword.Location = new System.Drawing.Point(201, 5);
            this.btnKeyword.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnKeyword.Name = "btnKeyword";
            this.btnKeyword.Size = new System.Drawing.Size(75, 32);
            this.btnKeyword.TabIndex = 1;
            this.btnKeyword.Text = "查询(Enter)";
            this.btnKeyword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnKeyword.Click += new System.EventHandler(this.BtnKeyword_Click);
            // 
            // btnSelect
            // 
            this.btnSelect._BackColor = System.Drawing.Color.White;
            this.btnSelect._Border = 1;
            this.btnSelect._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSelect._Radius = 10;
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSelect.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSelect.Location = new System.Drawing.Point(889, 5);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(88, 32);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "选择商品(F)";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelect.Click += new System.EventHandler(this.BtnSelect_Click);
            // 
            // PNLMain
            // 
            this.PNLMain.AutoScroll = true;
            this.PNLMain.BackColor = System.Drawing.Color.White;
            this.PNLMain.Controls.Add(this.dgv1);
            this.PNLMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNLMain.Location = new System.Drawing.Point(0, 42);
            this.PNLMain.Name = "PNLMain";
            this.PNLMain.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.PNLMain.Size = new System.Drawing.Size(1366, 632);
            this.PNLMain.TabIndex = 1;
            // 
            // dgv1
            // 
            this.dgv1.BackColor = System.Drawing.Color.White;
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv1.EveryCellSelect = false;
            this.dgv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv1.Location = new System.Drawing.Point(5, 0);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(1356, 632);
            this.dgv1.TabIndex = 1;
            this.dgv1.TabStop = false;
            this.dgv1.Title = "暂无数据~";
            // 
            // lblLine2
            // 
            this.lblLine2.Location = new System.Drawing.Point(0, 0);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(200, 100);
            this.lblLine2.TabIndex = 1;
            // 
            // Main
            // 
            this.Main.Controls.Add(this.PNLMain);
            this.Main.Controls.Add(this.lblTitle);
            this.Main.Controls.Add(this.lblMenu);
            this.Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Main.Location = new System.Drawing.Point(0, 0);
            this.Main.Name = "Main";
            this.Main.Size = new System.Drawing.Size(1366, 716);
            this.Main.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Controls.Add(this.txtBS);
            this.lblTitle.Controls.Add(this.txtSENDPROMOTE);
            this.lblTitle.Controls.Add(this.lblGroup);
            this.lblTitle.Controls.Add(this.txtCONVERTTOKG);
            this.lblTitle.Controls.Add(this.txtGroup);
            this.lblTitle.Controls.Add(this.lbx_close);
            this.lblTitle.Controls.Add(this.txtFile);
            this.lblTitle.Controls.Add(this.btnFile);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(1366, 42);
            this.lblTitle.TabIndex = 1;
            // 
            // txtBS
            // 
            this.txtBS.BackColor = System.Drawing.Color.White;
            this.txtBS.Button = false;
            this.txtBS.Empty = false;
            this.txtBS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBS.Keyboard = false;
            this.txtBS.Location = new System.Drawing.Point(726, 5);
            this.txtBS.Name = "txtBS";
            this.txtBS.PasswordChar = '\0';
            this.txtBS.Prompt = "";
            this.txtBS.ReadOnly = false;
            this.txtBS.Required = true;
            this.txtBS.Size = new System.Drawing.Size(131, 32);
            this.txtBS.TabIndex = 3;
            this.txtBS.Title = "电子秤标识：";
            this.txtBS.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtBS.TitleWidth = 85;
            this.txtBS.Value = "22";
            // 
            // txtSENDPROMOTE
            // 
            this.txtSENDPROMOTE.Checked = false;
            this.txtSENDPROMOTE.Code = null;
            this.txtSENDPROMOTE.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSENDPROMOTE.Location = new System.Drawing.Point(1021, 5);
            this.txtSENDPROMOTE.Name = "txtSENDPROMOTE";
            this.txtSENDPROMOTE.Size = new System.Drawing.Size(136, 32);
            this.txtSENDPROMOTE.TabIndex = 2;
            this.txtSENDPROMOTE.TabStop = false;
            this.txtSENDPROMOTE.Title = "";
            this.txtSENDPROMOTE.TitleWidth = 0;
            this.txtSENDPROMOTE.Value = "传特价到电子秤";
            this.txtSENDPROMOTE.CheckedChanged += new System.EventHandler(this.TxtSendTj_CheckedChanged);
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblGroup.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.lblGroup.Location = new System.Drawing.Point(604, 13);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(116, 17);
            this.lblGroup.TabIndex = 1;
            this.lblGroup.Text = "将商品进行分组保存";
            // 
            // txtCONVERTTOKG
            // 
            this.txtCONVERTTOKG.Checked = false;
            this.txtCONVERTTOKG.Code = null;
            this.txtCONVERTTOKG.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCONVERTTOKG.Location = new System.Drawing.Point(879, 5);
            this.txtCONVERTTOKG.Name = "txtCONVERTTOKG";
            this.txtCONVERTTOKG.Size = new System.Drawing.Size(136, 32);
            this.txtCONVERTTOKG.TabIndex = 1;
            this.txtCONVERTTOKG.TabStop = false;
            this.txtCONVERTTOKG.Title = "";
            this.txtCONVERTTOKG.TitleWidth = 0;
            this.txtCONVERTTOKG.Value = "传秤价由斤转公斤";
            this.txtCONVERTTOKG.CheckedChanged += new System.EventHandler(this.TxtConvert_CheckedChanged);
            // 
            // txtGroup
            // 
            this.txtGroup.BackColor = System.Drawing.Color.White;
            this.txtGroup.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtGroup.Items = null;
            this.txtGroup.Line = false;
            this.txtGroup.Location = new System.Drawing.Point(460, 5);
            this.txtGroup.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.Size = new System.Drawing.Size(141, 32);
            this.txtGroup.TabIndex = 1;
            this.txtGroup.TabStop = false;
            this.txtGroup.Title = "商品组号";
            this.txtGroup.TitleWidth = 65;
            this.txtGroup.Value = null;
            this.txtGroup.TextValueChanged += new System.EventHandler(this.TxtGroup_TextValueChanged);
            // 
            // lbx_close
            // 
            this.lbx_close._BackColor = System.Drawing.Color.Transparent;
            this.lbx_close._Border = 1;
            this.lbx_close._BorderColor = System.Drawing.Color.Transparent;
            this.lbx_close._Radius = 10;
            this.lbx_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbx_close.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbx_close.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.lbx_close.Image = global::JalriMex.CcTool.UI.Properties.Resources.icoClose;
            this.lbx_close.Location = new System.Drawing.Point(1324, 0);
            this.lbx_close.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.lbx_close.Name = "lbx_close";
            this.lbx_close.Size = new System.Drawing.Size(42, 42);
            this.lbx_close.TabIndex = 1;
            this.lbx_close.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbx_close.Visible = false;
            // 
            // txtFile
            // 
            this.txtFile.BackColor = System.Drawing.Color.White;
            this.txtFile.Button = false;
            this.txtFile.Empty = false;
            this.txtFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtFile.Keyboard = false;
            this.txtFile.Location = new System.Drawing.Point(10, 5);
            this.txtFile.Name = "txtFile";
            this.txtFile.PasswordChar = '\0';
            this.txtFile.Prompt = "请选择导出PLU的文件地址";
            this.txtFile.ReadOnly = false;
            this.txtFile.Required = false;
            this.txtFile.Size = new System.Drawing.Size(391, 32);
            this.txtFile.TabIndex = 1;
            this.txtFile.Title = "导出文件地址：";
            this.txtFile.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtFile.TitleWidth = 92;
            this.txtFile.Value = "";
            // 
            // btnFile
            // 
            this.btnFile._BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnFile._Border = 1;
            this.btnFile._BorderColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.btnFile._Radius = 10;
            this.btnFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFile.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnFile.Location = new System.Drawing.Point(396, 5);
            this.btnFile.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(50, 32);
            this.btnFile.TabIndex = 1;
            this.btnFile.Text = "···";
            this.btnFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFile.Click += new System.EventHandler(this.BtnFile_Click);
            // 
            // lblLine1
            // 
            this.lblLine1.BackColor = System.Drawing.Color.LightGray;
            this.lblLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLine1.Location = new System.Drawing.Point(0, 0);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(1366, 1);
            this.lblLine1.TabIndex = 1;
            // 
            // FrmMamager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1366, 716);
            this.Controls.Add(this.Main);
            this.Name = "FrmMamager";
            this.Text = "传秤工具";
            this.Load += new System.EventHandler(this.FrmMamager_Load);
            this.Shown += new System.EventHandler(this.FrmMamager_Shown);
            this.lblMenu.ResumeLayout(false);
            this.PNLMain.ResumeLayout(false);
            this.Main.ResumeLayout(false);
            this.lblTitle.ResumeLayout(false);
            this.lblTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel lblMenu;
        private System.Windows.Forms.Panel PNLMain;
        private System.Windows.Forms.Panel lblLine2;
        private System.Windows.Forms.LabelEx btnSend;
        private System.Windows.Forms.Panel Main;
        private System.Windows.Forms.Panel lblLine1;
        private System.Windows.Forms.LabelEx btnKeyword;
        private System.Windows.Forms.TextBoxEx txtKeyword;
        private JalriMex.UI.DataGridViewEx dgv1;
        private System.Windows.Forms.LabelEx btnDelete;
        private System.Windows.Forms.LabelEx btnSelect;
        private System.Windows.Forms.LabelEx btnExport;
        private System.Windows.Forms.Panel lblTitle;
        private System.Windows.Forms.TextBoxEx txtFile;
        private System.Windows.Forms.LabelEx btnFile;
        private System.Windows.Forms.LabelEx btnRJ;
        private System.Windows.Forms.LabelEx btnSave;
        private System.Windows.Forms.LabelEx btnRefresh;
        private System.Windows.Forms.LabelEx lbx_close;
        private System.Windows.Forms.LabelEx btnSetting;
        private System.Windows.Forms.ComboBoxEx txtGroup;
        private System.Windows.Forms.RadioBoxEx txtCONVERTTOKG;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.RadioBoxEx txtSENDPROMOTE;
        private System.Windows.Forms.TextBoxEx txtBS;
        private System.Windows.Forms.LabelEx btnYindan;
        private System.Windows.Forms.LabelEx btnYrxp;
        private System.Windows.Forms.LabelEx keyboard;
    }
}
