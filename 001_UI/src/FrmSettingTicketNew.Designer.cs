namespace UI
{
    partial class FrmSettingTicketNew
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSettingTicketNew));
            this.header = new System.Windows.Forms.Panel();
            this.btnReturn = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.content = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTitle1 = new System.Windows.Forms.Panel();
            this.printParam = new System.Windows.Forms.TextBox();
            this.printPort = new System.Windows.Forms.TextBox();
            this.printName = new System.Windows.Forms.ComboBox();
            this.printStyle = new System.Windows.Forms.ComboBox();
            this.lblTitle2 = new System.Windows.Forms.Panel();
            this.cmbTemplate = new System.Windows.Forms.ComboBox();
            this.printSleep = new System.Windows.Forms.TextBox();
            this.printCount = new System.Windows.Forms.TextBox();
            this.printBlank = new System.Windows.Forms.TextBox();
            this.printPaperWidth = new System.Windows.Forms.ComboBox();
            this.lblTitle3 = new System.Windows.Forms.Panel();
            this.PICFOOT_HEIGHT = new System.Windows.Forms.TextBox();
            this.PICHEAD_HEIGHT = new System.Windows.Forms.TextBox();
            this.PICFOOT_WIDTH = new System.Windows.Forms.TextBox();
            this.PICHEAD_WIDTH = new System.Windows.Forms.TextBox();
            this.foot3_fontsize = new System.Windows.Forms.TextBox();
            this.head = new System.Windows.Forms.TextBox();
            this.foot2_fontsize = new System.Windows.Forms.TextBox();
            this.head_align = new System.Windows.Forms.CheckBox();
            this.foot1_fontsize = new System.Windows.Forms.TextBox();
            this.btnUploadPicHead = new System.Windows.Forms.Label();
            this.headpic_align = new System.Windows.Forms.CheckBox();
            this.head1_align = new System.Windows.Forms.CheckBox();
            this.head3_fontsize = new System.Windows.Forms.TextBox();
            this.head2_align = new System.Windows.Forms.CheckBox();
            this.head2_fontsize = new System.Windows.Forms.TextBox();
            this.head3_align = new System.Windows.Forms.CheckBox();
            this.footpic_align = new System.Windows.Forms.CheckBox();
            this.head1_fontsize = new System.Windows.Forms.TextBox();
            this.btnUploadPicFoot = new System.Windows.Forms.Label();
            this.foot1_align = new System.Windows.Forms.CheckBox();
            this.head_fontsize = new System.Windows.Forms.TextBox();
            this.foot2_align = new System.Windows.Forms.CheckBox();
            this.foot3 = new System.Windows.Forms.TextBox();
            this.foot3_align = new System.Windows.Forms.CheckBox();
            this.foot2 = new System.Windows.Forms.TextBox();
            this.head1 = new System.Windows.Forms.TextBox();
            this.foot1 = new System.Windows.Forms.TextBox();
            this.head2 = new System.Windows.Forms.TextBox();
            this.head3 = new System.Windows.Forms.TextBox();
            this.lblTitle4 = new System.Windows.Forms.Panel();
            this.paihao = new System.Windows.Forms.CheckBox();
            this.flag_type = new System.Windows.Forms.CheckBox();
            this.hy_czkye = new System.Windows.Forms.CheckBox();
            this.body_bz = new System.Windows.Forms.CheckBox();
            this.dinnerrs = new System.Windows.Forms.CheckBox();
            this.head_bz = new System.Windows.Forms.CheckBox();
            this.mc_jbr = new System.Windows.Forms.CheckBox();
            this.hy = new System.Windows.Forms.CheckBox();
            this.line = new System.Windows.Forms.Label();
            this.tabback = new System.Windows.Forms.Panel();
            this.tab5 = new System.Windows.Forms.Label();
            this.tab4 = new System.Windows.Forms.Label();
            this.tab3 = new System.Windows.Forms.Label();
            this.tab2 = new System.Windows.Forms.Label();
            this.tab1 = new System.Windows.Forms.Label();
            this.footer = new System.Windows.Forms.Panel();
            this.btnExport = new Utility.XLabel();
            this.btnImport = new Utility.XLabel();
            this.btnSave = new Utility.XLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.right = new System.Windows.Forms.Panel();
            this.btnReflesh = new System.Windows.Forms.PictureBox();
            this.canvaspanel = new System.Windows.Forms.Panel();
            this.canvas = new System.Windows.Forms.FlowLayoutPanel();
            this.btnViewer = new Utility.XLabel();
            this.btnPrintTest = new Utility.XLabel();
            this.PNL1 = new System.Windows.Forms.Panel();
            this.body = new System.Windows.Forms.Panel();
            this.header.SuspendLayout();
            this.content.SuspendLayout();
            this.lblTitle1.SuspendLayout();
            this.lblTitle2.SuspendLayout();
            this.lblTitle3.SuspendLayout();
            this.lblTitle4.SuspendLayout();
            this.tabback.SuspendLayout();
            this.footer.SuspendLayout();
            this.right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnReflesh)).BeginInit();
            this.canvaspanel.SuspendLayout();
            this.PNL1.SuspendLayout();
            this.body.SuspendLayout();
            this.SuspendLayout();
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.header.Controls.Add(this.btnReturn);
            this.header.Controls.Add(this.lblTitle);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(954, 50);
            this.header.TabIndex = 0;
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = System.Drawing.Color.Transparent;
            this.btnReturn.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnReturn.ForeColor = System.Drawing.Color.White;
            this.btnReturn.Image = ((System.Drawing.Image)(resources.GetObject("btnReturn.Image")));
            this.btnReturn.Location = new System.Drawing.Point(30, 8);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(65, 34);
            this.btnReturn.TabIndex = 0;
            this.btnReturn.Text = " 返回";
            this.btnReturn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReturn.Click += new System.EventHandler(this.Return_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(954, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "小票设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // content
            // 
            this.content.AutoScroll = true;
            this.content.BackColor = System.Drawing.Color.White;
            this.content.Controls.Add(this.lblTitle1);
            this.content.Controls.Add(this.lblTitle2);
            this.content.Controls.Add(this.lblTitle3);
            this.content.Controls.Add(this.lblTitle4);
            this.content.Dock = System.Windows.Forms.DockStyle.Left;
            this.content.Location = new System.Drawing.Point(0, 0);
            this.content.Margin = new System.Windows.Forms.Padding(0);
            this.content.Name = "content";
            this.content.Padding = new System.Windows.Forms.Padding(10);
            this.content.Size = new System.Drawing.Size(654, 558);
            this.content.TabIndex = 0;
            // 
            // lblTitle1
            // 
            this.lblTitle1.BackColor = System.Drawing.Color.White;
            this.lblTitle1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblTitle1.Controls.Add(this.printParam);
            this.lblTitle1.Controls.Add(this.printPort);
            this.lblTitle1.Controls.Add(this.printName);
            this.lblTitle1.Controls.Add(this.printStyle);
            this.lblTitle1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.lblTitle1.Location = new System.Drawing.Point(10, 10);
            this.lblTitle1.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.Size = new System.Drawing.Size(619, 124);
            this.lblTitle1.TabIndex = 0;
            this.lblTitle1.Text = "  打印设置";
            // 
            // printParam
            // 
            this.printParam.BackColor = System.Drawing.Color.White;
            this.printParam.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.printParam.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.printParam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.printParam.Location = new System.Drawing.Point(405, 89);
            this.printParam.Name = "printParam";
            this.printParam.Size = new System.Drawing.Size(174, 19);
            this.printParam.TabIndex = 0;
            // 
            // printPort
            // 
            this.printPort.BackColor = System.Drawing.Color.White;
            this.printPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.printPort.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.printPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.printPort.Location = new System.Drawing.Point(405, 43);
            this.printPort.Name = "printPort";
            this.printPort.ReadOnly = true;
            this.printPort.Size = new System.Drawing.Size(174, 19);
            this.printPort.TabIndex = 0;
            // 
            // printName
            // 
            this.printName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.printName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.printName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.printName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.printName.FormattingEnabled = true;
            this.printName.Location = new System.Drawing.Point(110, 84);
            this.printName.Name = "printName";
            this.printName.Size = new System.Drawing.Size(174, 28);
            this.printName.TabIndex = 0;
            this.printName.SelectedIndexChanged += new System.EventHandler(this.PrintName_SelectedIndexChanged);
            // 
            // printStyle
            // 
            this.printStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.printStyle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.printStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.printStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.printStyle.FormattingEnabled = true;
            this.printStyle.Location = new System.Drawing.Point(110, 38);
            this.printStyle.Name = "printStyle";
            this.printStyle.Size = new System.Drawing.Size(174, 28);
            this.printStyle.TabIndex = 0;
            // 
            // lblTitle2
            // 
            this.lblTitle2.BackColor = System.Drawing.Color.White;
            this.lblTitle2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblTitle2.BackgroundImage")));
            this.lblTitle2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblTitle2.Controls.Add(this.cmbTemplate);
            this.lblTitle2.Controls.Add(this.printSleep);
            this.lblTitle2.Controls.Add(this.printCount);
            this.lblTitle2.Controls.Add(this.printBlank);
            this.lblTitle2.Controls.Add(this.printPaperWidth);
            this.lblTitle2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.lblTitle2.Location = new System.Drawing.Point(10, 134);
            this.lblTitle2.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle2.Name = "lblTitle2";
            this.lblTitle2.Size = new System.Drawing.Size(619, 172);
            this.lblTitle2.TabIndex = 0;
            this.lblTitle2.Text = "  小票参数";
            // 
            // cmbTemplate
            // 
            this.cmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbTemplate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cmbTemplate.FormattingEnabled = true;
            this.cmbTemplate.Location = new System.Drawing.Point(110, 131);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.Size = new System.Drawing.Size(174, 28);
            this.cmbTemplate.TabIndex = 1;
            this.cmbTemplate.DropDown += new System.EventHandler(this.cmbTemplate_DropDown);
            // 
            // printSleep
            // 
            this.printSleep.BackColor = System.Drawing.Color.White;
            this.printSleep.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.printSleep.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.printSleep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.printSleep.Location = new System.Drawing.Point(405, 91);
            this.printSleep.Name = "printSleep";
            this.printSleep.Size = new System.Drawing.Size(142, 19);
            this.printSleep.TabIndex = 0;
            this.printSleep.Text = "0";
            // 
            // printCount
            // 
            this.printCount.BackColor = System.Drawing.Color.White;
            this.printCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.printCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.printCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.printCount.Location = new System.Drawing.Point(405, 44);
            this.printCount.Name = "printCount";
            this.printCount.Size = new System.Drawing.Size(174, 19);
            this.printCount.TabIndex = 0;
            this.printCount.Text = "1";
            this.printCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtValue_KeyPress);
            // 
            // printBlank
            // 
            this.printBlank.BackColor = System.Drawing.Color.White;
            this.printBlank.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.printBlank.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.printBlank.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.printBlank.Location = new System.Drawing.Point(110, 91);
            this.printBlank.Name = "printBlank";
            this.printBlank.Size = new System.Drawing.Size(174, 19);
            this.printBlank.TabIndex = 0;
            this.printBlank.Text = "0";
            this.printBlank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtValue_KeyPress);
            // 
            // printPaperWidth
            // 
            this.printPaperWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.printPaperWidth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.printPaperWidth.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.printPaperWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.printPaperWidth.FormattingEnabled = true;
            this.printPaperWidth.Location = new System.Drawing.Point(110, 39);
            this.printPaperWidth.Name = "printPaperWidth";
            this.printPaperWidth.Size = new System.Drawing.Size(174, 28);
            this.printPaperWidth.TabIndex = 0;
            this.printPaperWidth.SelectionChangeCommitted += new System.EventHandler(this.PrintPaperWidth_SelectionChangeCommitted);
            // 
            // lblTitle3
            // 
            this.lblTitle3.BackColor = System.Drawing.Color.White;
            this.lblTitle3.BackgroundImage = global::UI.Properties.Resources.xpsz_3;
            this.lblTitle3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblTitle3.Controls.Add(this.PICFOOT_HEIGHT);
            this.lblTitle3.Controls.Add(this.PICHEAD_HEIGHT);
            this.lblTitle3.Controls.Add(this.PICFOOT_WIDTH);
            this.lblTitle3.Controls.Add(this.PICHEAD_WIDTH);
            this.lblTitle3.Controls.Add(this.foot3_fontsize);
            this.lblTitle3.Controls.Add(this.head);
            this.lblTitle3.Controls.Add(this.foot2_fontsize);
            this.lblTitle3.Controls.Add(this.head_align);
            this.lblTitle3.Controls.Add(this.foot1_fontsize);
            this.lblTitle3.Controls.Add(this.btnUploadPicHead);
            this.lblTitle3.Controls.Add(this.headpic_align);
            this.lblTitle3.Controls.Add(this.head1_align);
            this.lblTitle3.Controls.Add(this.head3_fontsize);
            this.lblTitle3.Controls.Add(this.head2_align);
            this.lblTitle3.Controls.Add(this.head2_fontsize);
            this.lblTitle3.Controls.Add(this.head3_align);
            this.lblTitle3.Controls.Add(this.footpic_align);
            this.lblTitle3.Controls.Add(this.head1_fontsize);
            this.lblTitle3.Controls.Add(this.btnUploadPicFoot);
            this.lblTitle3.Controls.Add(this.foot1_align);
            this.lblTitle3.Controls.Add(this.head_fontsize);
            this.lblTitle3.Controls.Add(this.foot2_align);
            this.lblTitle3.Controls.Add(this.foot3);
            this.lblTitle3.Controls.Add(this.foot3_align);
            this.lblTitle3.Controls.Add(this.foot2);
            this.lblTitle3.Controls.Add(this.head1);
            this.lblTitle3.Controls.Add(this.foot1);
            this.lblTitle3.Controls.Add(this.head2);
            this.lblTitle3.Controls.Add(this.head3);
            this.lblTitle3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.lblTitle3.Location = new System.Drawing.Point(10, 306);
            this.lblTitle3.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle3.Name = "lblTitle3";
            this.lblTitle3.Size = new System.Drawing.Size(619, 470);
            this.lblTitle3.TabIndex = 0;
            this.lblTitle3.Text = "  票头票尾设置";
            this.lblTitle3.Visible = false;
            // 
            // PICFOOT_HEIGHT
            // 
            this.PICFOOT_HEIGHT.BackColor = System.Drawing.Color.White;
            this.PICFOOT_HEIGHT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PICFOOT_HEIGHT.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PICFOOT_HEIGHT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.PICFOOT_HEIGHT.Location = new System.Drawing.Point(396, 435);
            this.PICFOOT_HEIGHT.Name = "PICFOOT_HEIGHT";
            this.PICFOOT_HEIGHT.Size = new System.Drawing.Size(62, 19);
            this.PICFOOT_HEIGHT.TabIndex = 0;
            this.PICFOOT_HEIGHT.Text = "30";
            this.PICFOOT_HEIGHT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtValue_KeyPress);
            this.PICFOOT_HEIGHT.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ImageWidth_KeyUp);
            // 
            // PICHEAD_HEIGHT
            // 
            this.PICHEAD_HEIGHT.BackColor = System.Drawing.Color.White;
            this.PICHEAD_HEIGHT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PICHEAD_HEIGHT.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PICHEAD_HEIGHT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.PICHEAD_HEIGHT.Location = new System.Drawing.Point(396, 389);
            this.PICHEAD_HEIGHT.Name = "PICHEAD_HEIGHT";
            this.PICHEAD_HEIGHT.Size = new System.Drawing.Size(62, 19);
            this.PICHEAD_HEIGHT.TabIndex = 0;
            this.PICHEAD_HEIGHT.Text = "30";
            this.PICHEAD_HEIGHT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtValue_KeyPress);
            this.PICHEAD_HEIGHT.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ImageWidth_KeyUp);
            // 
            // PICFOOT_WIDTH
            // 
            this.PICFOOT_WIDTH.BackColor = System.Drawing.Color.White;
            this.PICFOOT_WIDTH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PICFOOT_WIDTH.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PICFOOT_WIDTH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.PICFOOT_WIDTH.Location = new System.Drawing.Point(247, 435);
            this.PICFOOT_WIDTH.Name = "PICFOOT_WIDTH";
            this.PICFOOT_WIDTH.Size = new System.Drawing.Size(62, 19);
            this.PICFOOT_WIDTH.TabIndex = 0;
            this.PICFOOT_WIDTH.Text = "252";
            this.PICFOOT_WIDTH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtValue_KeyPress);
            this.PICFOOT_WIDTH.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ImageWidth_KeyUp);
            // 
            // PICHEAD_WIDTH
            // 
            this.PICHEAD_WIDTH.BackColor = System.Drawing.Color.White;
            this.PICHEAD_WIDTH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PICHEAD_WIDTH.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PICHEAD_WIDTH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.PICHEAD_WIDTH.Location = new System.Drawing.Point(247, 389);
            this.PICHEAD_WIDTH.Name = "PICHEAD_WIDTH";
            this.PICHEAD_WIDTH.Size = new System.Drawing.Size(62, 19);
            this.PICHEAD_WIDTH.TabIndex = 0;
            this.PICHEAD_WIDTH.Text = "252";
            this.PICHEAD_WIDTH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtValue_KeyPress);
            this.PICHEAD_WIDTH.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ImageWidth_KeyUp);
            // 
            // foot3_fontsize
            // 
            this.foot3_fontsize.BackColor = System.Drawing.Color.White;
            this.foot3_fontsize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.foot3_fontsize.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.foot3_fontsize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.foot3_fontsize.Location = new System.Drawing.Point(444, 328);
            this.foot3_fontsize.Name = "foot3_fontsize";
            this.foot3_fontsize.Size = new System.Drawing.Size(73, 19);
            this.foot3_fontsize.TabIndex = 13;
            this.foot3_fontsize.Text = "12";
            this.foot3_fontsize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.foot3_fontsize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtValue_KeyPress);
            this.foot3_fontsize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBoxFont_KeyUp);
            // 
            // head
            // 
            this.head.BackColor = System.Drawing.Color.White;
            this.head.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.head.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.head.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.head.Location = new System.Drawing.Point(101, 81);
            this.head.Name = "head";
            this.head.Size = new System.Drawing.Size(325, 19);
            this.head.TabIndex = 0;
            this.head.Text = "结账单";
            this.head.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
            // 
            // foot2_fontsize
            // 
            this.foot2_fontsize.BackColor = System.Drawing.Color.White;
            this.foot2_fontsize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.foot2_fontsize.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.foot2_fontsize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.foot2_fontsize.Location = new System.Drawing.Point(444, 288);
            this.foot2_fontsize.Name = "foot2_fontsize";
            this.foot2_fontsize.Size = new System.Drawing.Size(73, 19);
            this.foot2_fontsize.TabIndex = 12;
            this.foot2_fontsize.Text = "12";
            this.foot2_fontsize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.foot2_fontsize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtValue_KeyPress);
            this.foot2_fontsize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBoxFont_KeyUp);
            // 
            // head_align
            // 
            this.head_align.Appearance = System.Windows.Forms.Appearance.Button;
            this.head_align.BackColor = System.Drawing.Color.White;
            this.head_align.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.head_align.Checked = true;
            this.head_align.CheckState = System.Windows.Forms.CheckState.Checked;
            this.head_align.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.head_align.FlatAppearance.BorderSize = 0;
            this.head_align.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.head_align.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.head_align.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.head_align.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.head_align.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.head_align.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.head_align.Image = global::UI.Properties.Resources.btn_check_on;
            this.head_align.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.head_align.Location = new System.Drawing.Point(549, 78);
            this.head_align.Name = "head_align";
            this.head_align.Size = new System.Drawing.Size(44, 29);
            this.head_align.TabIndex = 14;
            this.head_align.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.head_align.UseVisualStyleBackColor = false;
            this.head_align.CheckedChanged += new System.EventHandler(this.TextAlign_CheckedChanged);
            // 
            // foot1_fontsize
            // 
            this.foot1_fontsize.BackColor = System.Drawing.Color.White;
            this.foot1_fontsize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.foot1_fontsize.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.foot1_fontsize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.foot1_fontsize.Location = new System.Drawing.Point(444, 246);
            this.foot1_fontsize.Name = "foot1_fontsize";
            this.foot1_fontsize.Size = new System.Drawing.Size(73, 19);
            this.foot1_fontsize.TabIndex = 11;
            this.foot1_fontsize.Text = "12";
            this.foot1_fontsize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.foot1_fontsize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtValue_KeyPress);
            this.foot1_fontsize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBoxFont_KeyUp);
            // 
            // btnUploadPicHead
            // 
            this.btnUploadPicHead.BackColor = System.Drawing.Color.White;
            this.btnUploadPicHead.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUploadPicHead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnUploadPicHead.Image = global::UI.Properties.Resources.add;
            this.btnUploadPicHead.Location = new System.Drawing.Point(89, 378);
            this.btnUploadPicHead.Name = "btnUploadPicHead";
            this.btnUploadPicHead.Size = new System.Drawing.Size(80, 40);
            this.btnUploadPicHead.TabIndex = 0;
            this.btnUploadPicHead.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUploadPicHead.Click += new System.EventHandler(this.AddPicture_Click);
            // 
            // headpic_align
            // 
            this.headpic_align.Appearance = System.Windows.Forms.Appearance.Button;
            this.headpic_align.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.headpic_align.Checked = true;
            this.headpic_align.CheckState = System.Windows.Forms.CheckState.Checked;
            this.headpic_align.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.headpic_align.FlatAppearance.BorderSize = 0;
            this.headpic_align.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.headpic_align.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.headpic_align.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.headpic_align.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.headpic_align.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headpic_align.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.headpic_align.Image = global::UI.Properties.Resources.btn_check_on;
            this.headpic_align.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headpic_align.Location = new System.Drawing.Point(544, 378);
            this.headpic_align.Name = "headpic_align";
            this.headpic_align.Size = new System.Drawing.Size(55, 40);
            this.headpic_align.TabIndex = 0;
            this.headpic_align.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.headpic_align.UseVisualStyleBackColor = true;
            this.headpic_align.CheckedChanged += new System.EventHandler(this.PictureAlign_CheckedChanged);
            // 
            // head1_align
            // 
            this.head1_align.Appearance = System.Windows.Forms.Appearance.Button;
            this.head1_align.BackColor = System.Drawing.Color.White;
            this.head1_align.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.head1_align.Checked = true;
            this.head1_align.CheckState = System.Windows.Forms.CheckState.Checked;
            this.head1_align.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.head1_align.FlatAppearance.BorderSize = 0;
            this.head1_align.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.head1_align.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.head1_align.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.head1_align.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.head1_align.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.head1_align.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.head1_align.Image = global::UI.Properties.Resources.btn_check_on;
            this.head1_align.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.head1_align.Location = new System.Drawing.Point(549, 118);
            this.head1_align.Name = "head1_align";
            this.head1_align.Size = new System.Drawing.Size(44, 29);
            this.head1_align.TabIndex = 15;
            this.head1_align.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.head1_align.UseVisualStyleBackColor = false;
            this.head1_align.CheckedChanged += new System.EventHandler(this.TextAlign_CheckedChanged);
            // 
            // head3_fontsize
            // 
            this.head3_fontsize.BackColor = System.Drawing.Color.White;
            this.head3_fontsize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.head3_fontsize.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.head3_fontsize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.head3_fontsize.Location = new System.Drawing.Point(444, 205);
            this.head3_fontsize.Name = "head3_fontsize";
            this.head3_fontsize.Size = new System.Drawing.Size(73, 19);
            this.head3_fontsize.TabIndex = 10;
            this.head3_fontsize.Text = "12";
            this.head3_fontsize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.head3_fontsize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtValue_KeyPress);
            this.head3_fontsize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBoxFont_KeyUp);
            // 
            // head2_align
            // 
            this.head2_align.Appearance = System.Windows.Forms.Appearance.Button;
            this.head2_align.BackColor = System.Drawing.Color.White;
            this.head2_align.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.head2_align.Checked = true;
            this.head2_align.CheckState = System.Windows.Forms.CheckState.Checked;
            this.head2_align.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.head2_align.FlatAppearance.BorderSize = 0;
            this.head2_align.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.head2_align.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.head2_align.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.head2_align.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.head2_align.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.head2_align.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.head2_align.Image = global::UI.Properties.Resources.btn_check_on;
            this.head2_align.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.head2_align.Location = new System.Drawing.Point(549, 161);
            this.head2_align.Name = "head2_align";
            this.head2_align.Size = new System.Drawing.Size(44, 29);
            this.head2_align.TabIndex = 16;
            this.head2_align.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.head2_align.UseVisualStyleBackColor = false;
            this.head2_align.CheckedChanged += new System.EventHandler(this.TextAlign_CheckedChanged);
            // 
            // head2_fontsize
            // 
            this.head2_fontsize.BackColor = System.Drawing.Color.White;
            this.head2_fontsize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.head2_fontsize.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.head2_fontsize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.head2_fontsize.Location = new System.Drawing.Point(444, 166);
            this.head2_fontsize.Name = "head2_fontsize";
            this.head2_fontsize.Size = new System.Drawing.Size(73, 19);
            this.head2_fontsize.TabIndex = 9;
            this.head2_fontsize.Text = "12";
            this.head2_fontsize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.head2_fontsize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtValue_KeyPress);
            this.head2_fontsize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBoxFont_KeyUp);
            // 
            // head3_align
            // 
            this.head3_align.Appearance = System.Windows.Forms.Appearance.Button;
            this.head3_align.BackColor = System.Drawing.Color.White;
            this.head3_align.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.head3_align.Checked = true;
            this.head3_align.CheckState = System.Windows.Forms.CheckState.Checked;
            this.head3_align.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.head3_align.FlatAppearance.BorderSize = 0;
            this.head3_align.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.head3_align.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.head3_align.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.head3_align.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.head3_align.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.head3_align.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.head3_align.Image = global::UI.Properties.Resources.btn_check_on;
            this.head3_align.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.head3_align.Location = new System.Drawing.Point(549, 200);
            this.head3_align.Name = "head3_align";
            this.head3_align.Size = new System.Drawing.Size(44, 29);
            this.head3_align.TabIndex = 17;
            this.head3_align.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.head3_align.UseVisualStyleBackColor = false;
            this.head3_align.CheckedChanged += new System.EventHandler(this.TextAlign_CheckedChanged);
            // 
            // footpic_align
            // 
            this.footpic_align.Appearance = System.Windows.Forms.Appearance.Button;
            this.footpic_align.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.footpic_align.Checked = true;
            this.footpic_align.CheckState = System.Windows.Forms.CheckState.Checked;
            this.footpic_align.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.footpic_align.FlatAppearance.BorderSize = 0;
            this.footpic_align.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.footpic_align.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.footpic_align.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.footpic_align.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.footpic_align.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.footpic_align.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.footpic_align.Image = global::UI.Properties.Resources.btn_check_on;
            this.footpic_align.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.footpic_align.Location = new System.Drawing.Point(544, 424);
            this.footpic_align.Name = "footpic_align";
            this.footpic_align.Size = new System.Drawing.Size(55, 40);
            this.footpic_align.TabIndex = 0;
            this.footpic_align.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.footpic_align.UseVisualStyleBackColor = true;
            this.footpic_align.CheckedChanged += new System.EventHandler(this.PictureAlign_CheckedChanged);
            // 
            // head1_fontsize
            // 
            this.head1_fontsize.BackColor = System.Drawing.Color.White;
            this.head1_fontsize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.head1_fontsize.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.head1_fontsize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.head1_fontsize.Location = new System.Drawing.Point(444, 123);
            this.head1_fontsize.Name = "head1_fontsize";
            this.head1_fontsize.Size = new System.Drawing.Size(73, 19);
            this.head1_fontsize.TabIndex = 8;
            this.head1_fontsize.Text = "16";
            this.head1_fontsize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.head1_fontsize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtValue_KeyPress);
            this.head1_fontsize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBoxFont_KeyUp);
            // 
            // btnUploadPicFoot
            // 
            this.btnUploadPicFoot.BackColor = System.Drawing.Color.White;
            this.btnUploadPicFoot.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUploadPicFoot.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnUploadPicFoot.Image = global::UI.Properties.Resources.add;
            this.btnUploadPicFoot.Location = new System.Drawing.Point(89, 424);
            this.btnUploadPicFoot.Name = "btnUploadPicFoot";
            this.btnUploadPicFoot.Size = new System.Drawing.Size(80, 40);
            this.btnUploadPicFoot.TabIndex = 0;
            this.btnUploadPicFoot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUploadPicFoot.Click += new System.EventHandler(this.AddPicture_Click);
            // 
            // foot1_align
            // 
            this.foot1_align.Appearance = System.Windows.Forms.Appearance.Button;
            this.foot1_align.BackColor = System.Drawing.Color.White;
            this.foot1_align.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.foot1_align.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.foot1_align.FlatAppearance.BorderSize = 0;
            this.foot1_align.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.foot1_align.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.foot1_align.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.foot1_align.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.foot1_align.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.foot1_align.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.foot1_align.Image = global::UI.Properties.Resources.btn_check_off;
            this.foot1_align.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.foot1_align.Location = new System.Drawing.Point(549, 241);
            this.foot1_align.Name = "foot1_align";
            this.foot1_align.Size = new System.Drawing.Size(44, 29);
            this.foot1_align.TabIndex = 18;
            this.foot1_align.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.foot1_align.UseVisualStyleBackColor = false;
            this.foot1_align.CheckedChanged += new System.EventHandler(this.TextAlign_CheckedChanged);
            // 
            // head_fontsize
            // 
            this.head_fontsize.BackColor = System.Drawing.Color.White;
            this.head_fontsize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.head_fontsize.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.head_fontsize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.head_fontsize.Location = new System.Drawing.Point(444, 83);
            this.head_fontsize.Name = "head_fontsize";
            this.head_fontsize.Size = new System.Drawing.Size(73, 19);
            this.head_fontsize.TabIndex = 7;
            this.head_fontsize.Text = "22";
            this.head_fontsize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.head_fontsize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtValue_KeyPress);
            this.head_fontsize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBoxFont_KeyUp);
            // 
            // foot2_align
            // 
            this.foot2_align.Appearance = System.Windows.Forms.Appearance.Button;
            this.foot2_align.BackColor = System.Drawing.Color.White;
            this.foot2_align.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.foot2_align.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.foot2_align.FlatAppearance.BorderSize = 0;
            this.foot2_align.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.foot2_align.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.foot2_align.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.foot2_align.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.foot2_align.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.foot2_align.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.foot2_align.Image = global::UI.Properties.Resources.btn_check_off;
            this.foot2_align.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.foot2_align.Location = new System.Drawing.Point(549, 283);
            this.foot2_align.Name = "foot2_align";
            this.foot2_align.Size = new System.Drawing.Size(44, 29);
            this.foot2_align.TabIndex = 19;
            this.foot2_align.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.foot2_align.UseVisualStyleBackColor = false;
            this.foot2_align.CheckedChanged += new System.EventHandler(this.TextAlign_CheckedChanged);
            // 
            // foot3
            // 
            this.foot3.BackColor = System.Drawing.Color.White;
            this.foot3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.foot3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.foot3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.foot3.Location = new System.Drawing.Point(100, 328);
            this.foot3.Name = "foot3";
            this.foot3.Size = new System.Drawing.Size(325, 19);
            this.foot3.TabIndex = 6;
            this.foot3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
            // 
            // foot3_align
            // 
            this.foot3_align.Appearance = System.Windows.Forms.Appearance.Button;
            this.foot3_align.BackColor = System.Drawing.Color.White;
            this.foot3_align.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.foot3_align.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.foot3_align.FlatAppearance.BorderSize = 0;
            this.foot3_align.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.foot3_align.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.foot3_align.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.foot3_align.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.foot3_align.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.foot3_align.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.foot3_align.Image = global::UI.Properties.Resources.btn_check_off;
            this.foot3_align.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.foot3_align.Location = new System.Drawing.Point(549, 323);
            this.foot3_align.Name = "foot3_align";
            this.foot3_align.Size = new System.Drawing.Size(44, 29);
            this.foot3_align.TabIndex = 20;
            this.foot3_align.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.foot3_align.UseVisualStyleBackColor = false;
            this.foot3_align.CheckedChanged += new System.EventHandler(this.TextAlign_CheckedChanged);
            // 
            // foot2
            // 
            this.foot2.BackColor = System.Drawing.Color.White;
            this.foot2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.foot2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.foot2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.foot2.Location = new System.Drawing.Point(100, 288);
            this.foot2.Name = "foot2";
            this.foot2.Size = new System.Drawing.Size(325, 19);
            this.foot2.TabIndex = 5;
            this.foot2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
            // 
            // head1
            // 
            this.head1.BackColor = System.Drawing.Color.White;
            this.head1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.head1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.head1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.head1.Location = new System.Drawing.Point(100, 123);
            this.head1.Name = "head1";
            this.head1.Size = new System.Drawing.Size(325, 19);
            this.head1.TabIndex = 1;
            this.head1.Text = "示范餐厅 中心店";
            this.head1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
            // 
            // foot1
            // 
            this.foot1.BackColor = System.Drawing.Color.White;
            this.foot1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.foot1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.foot1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.foot1.Location = new System.Drawing.Point(101, 246);
            this.foot1.Name = "foot1";
            this.foot1.Size = new System.Drawing.Size(325, 19);
            this.foot1.TabIndex = 4;
            this.foot1.Text = "谢谢惠顾";
            this.foot1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
            // 
            // head2
            // 
            this.head2.BackColor = System.Drawing.Color.White;
            this.head2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.head2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.head2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.head2.Location = new System.Drawing.Point(100, 166);
            this.head2.Name = "head2";
            this.head2.Size = new System.Drawing.Size(325, 19);
            this.head2.TabIndex = 2;
            this.head2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
            // 
            // head3
            // 
            this.head3.BackColor = System.Drawing.Color.White;
            this.head3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.head3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.head3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.head3.Location = new System.Drawing.Point(101, 205);
            this.head3.Name = "head3";
            this.head3.Size = new System.Drawing.Size(325, 19);
            this.head3.TabIndex = 3;
            this.head3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
            // 
            // lblTitle4
            // 
            this.lblTitle4.BackColor = System.Drawing.Color.White;
            this.lblTitle4.BackgroundImage = global::UI.Properties.Resources.xpsz_4;
            this.lblTitle4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblTitle4.Controls.Add(this.paihao);
            this.lblTitle4.Controls.Add(this.flag_type);
            this.lblTitle4.Controls.Add(this.hy_czkye);
            this.lblTitle4.Controls.Add(this.body_bz);
            this.lblTitle4.Controls.Add(this.dinnerrs);
            this.lblTitle4.Controls.Add(this.head_bz);
            this.lblTitle4.Controls.Add(this.mc_jbr);
            this.lblTitle4.Controls.Add(this.hy);
            this.lblTitle4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.lblTitle4.Location = new System.Drawing.Point(10, 776);
            this.lblTitle4.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle4.Name = "lblTitle4";
            this.lblTitle4.Size = new System.Drawing.Size(619, 115);
            this.lblTitle4.TabIndex = 0;
            this.lblTitle4.Text = "  内容设置";
            this.lblTitle4.Visible = false;
            // 
            // paihao
            // 
            this.paihao.Appearance = System.Windows.Forms.Appearance.Button;
            this.paihao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.paihao.Checked = true;
            this.paihao.CheckState = System.Windows.Forms.CheckState.Checked;
            this.paihao.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.paihao.FlatAppearance.BorderSize = 0;
            this.paihao.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.paihao.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.paihao.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.paihao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.paihao.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.paihao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.paihao.Image = global::UI.Properties.Resources.check_on;
            this.paihao.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.paihao.Location = new System.Drawing.Point(3, 34);
            this.paihao.Name = "paihao";
            this.paihao.Size = new System.Drawing.Size(150, 30);
            this.paihao.TabIndex = 1;
            this.paihao.Text = "桌/牌号";
            this.paihao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.paihao.UseVisualStyleBackColor = true;
            this.paihao.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // flag_type
            // 
            this.flag_type.Appearance = System.Windows.Forms.Appearance.Button;
            this.flag_type.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.flag_type.Checked = true;
            this.flag_type.CheckState = System.Windows.Forms.CheckState.Checked;
            this.flag_type.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.flag_type.FlatAppearance.BorderSize = 0;
            this.flag_type.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.flag_type.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.flag_type.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.flag_type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flag_type.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.flag_type.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.flag_type.Image = global::UI.Properties.Resources.check_on;
            this.flag_type.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.flag_type.Location = new System.Drawing.Point(159, 34);
            this.flag_type.Name = "flag_type";
            this.flag_type.Size = new System.Drawing.Size(150, 30);
            this.flag_type.TabIndex = 2;
            this.flag_type.Text = "堂食/外卖";
            this.flag_type.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.flag_type.UseVisualStyleBackColor = true;
            this.flag_type.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // hy_czkye
            // 
            this.hy_czkye.Appearance = System.Windows.Forms.Appearance.Button;
            this.hy_czkye.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.hy_czkye.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.hy_czkye.FlatAppearance.BorderSize = 0;
            this.hy_czkye.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.hy_czkye.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.hy_czkye.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.hy_czkye.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hy_czkye.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hy_czkye.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.hy_czkye.Image = ((System.Drawing.Image)(resources.GetObject("hy_czkye.Image")));
            this.hy_czkye.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hy_czkye.Location = new System.Drawing.Point(471, 70);
            this.hy_czkye.Name = "hy_czkye";
            this.hy_czkye.Size = new System.Drawing.Size(150, 30);
            this.hy_czkye.TabIndex = 7;
            this.hy_czkye.Text = "储值卡余额";
            this.hy_czkye.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.hy_czkye.UseVisualStyleBackColor = true;
            this.hy_czkye.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // body_bz
            // 
            this.body_bz.Appearance = System.Windows.Forms.Appearance.Button;
            this.body_bz.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.body_bz.Checked = true;
            this.body_bz.CheckState = System.Windows.Forms.CheckState.Checked;
            this.body_bz.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.body_bz.FlatAppearance.BorderSize = 0;
            this.body_bz.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.body_bz.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.body_bz.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.body_bz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.body_bz.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.body_bz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.body_bz.Image = global::UI.Properties.Resources.check_on;
            this.body_bz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.body_bz.Location = new System.Drawing.Point(315, 70);
            this.body_bz.Name = "body_bz";
            this.body_bz.Size = new System.Drawing.Size(150, 30);
            this.body_bz.TabIndex = 7;
            this.body_bz.Text = "商品备注";
            this.body_bz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.body_bz.UseVisualStyleBackColor = true;
            this.body_bz.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // dinnerrs
            // 
            this.dinnerrs.Appearance = System.Windows.Forms.Appearance.Button;
            this.dinnerrs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.dinnerrs.Checked = true;
            this.dinnerrs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dinnerrs.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.dinnerrs.FlatAppearance.BorderSize = 0;
            this.dinnerrs.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.dinnerrs.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.dinnerrs.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.dinnerrs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dinnerrs.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dinnerrs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dinnerrs.Image = global::UI.Properties.Resources.check_on;
            this.dinnerrs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dinnerrs.Location = new System.Drawing.Point(315, 34);
            this.dinnerrs.Name = "dinnerrs";
            this.dinnerrs.Size = new System.Drawing.Size(150, 30);
            this.dinnerrs.TabIndex = 3;
            this.dinnerrs.Text = "人数";
            this.dinnerrs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.dinnerrs.UseVisualStyleBackColor = true;
            this.dinnerrs.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // head_bz
            // 
            this.head_bz.Appearance = System.Windows.Forms.Appearance.Button;
            this.head_bz.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.head_bz.Checked = true;
            this.head_bz.CheckState = System.Windows.Forms.CheckState.Checked;
            this.head_bz.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.head_bz.FlatAppearance.BorderSize = 0;
            this.head_bz.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.head_bz.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.head_bz.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.head_bz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.head_bz.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.head_bz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.head_bz.Image = global::UI.Properties.Resources.check_on;
            this.head_bz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.head_bz.Location = new System.Drawing.Point(159, 70);
            this.head_bz.Name = "head_bz";
            this.head_bz.Size = new System.Drawing.Size(150, 30);
            this.head_bz.TabIndex = 6;
            this.head_bz.Text = "整单备注";
            this.head_bz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.head_bz.UseVisualStyleBackColor = true;
            this.head_bz.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // mc_jbr
            // 
            this.mc_jbr.Appearance = System.Windows.Forms.Appearance.Button;
            this.mc_jbr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mc_jbr.Checked = true;
            this.mc_jbr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mc_jbr.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.mc_jbr.FlatAppearance.BorderSize = 0;
            this.mc_jbr.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.mc_jbr.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.mc_jbr.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.mc_jbr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mc_jbr.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.mc_jbr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.mc_jbr.Image = global::UI.Properties.Resources.check_on;
            this.mc_jbr.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mc_jbr.Location = new System.Drawing.Point(471, 34);
            this.mc_jbr.Name = "mc_jbr";
            this.mc_jbr.Size = new System.Drawing.Size(145, 30);
            this.mc_jbr.TabIndex = 4;
            this.mc_jbr.Text = "服务员";
            this.mc_jbr.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mc_jbr.UseVisualStyleBackColor = true;
            this.mc_jbr.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // hy
            // 
            this.hy.Appearance = System.Windows.Forms.Appearance.Button;
            this.hy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.hy.Checked = true;
            this.hy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hy.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.hy.FlatAppearance.BorderSize = 0;
            this.hy.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.hy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.hy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.hy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hy.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.hy.Image = global::UI.Properties.Resources.check_on;
            this.hy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hy.Location = new System.Drawing.Point(3, 70);
            this.hy.Name = "hy";
            this.hy.Size = new System.Drawing.Size(150, 30);
            this.hy.TabIndex = 5;
            this.hy.Text = "会员信息";
            this.hy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.hy.UseVisualStyleBackColor = true;
            this.hy.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // line
            // 
            this.line.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(157)))), ((int)(((byte)(224)))));
            this.line.Location = new System.Drawing.Point(10, 55);
            this.line.Name = "line";
            this.line.Size = new System.Drawing.Size(654, 1);
            this.line.TabIndex = 0;
            // 
            // tabback
            // 
            this.tabback.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(157)))), ((int)(((byte)(224)))));
            this.tabback.Controls.Add(this.tab5);
            this.tabback.Controls.Add(this.tab4);
            this.tabback.Controls.Add(this.tab3);
            this.tabback.Controls.Add(this.tab2);
            this.tabback.Controls.Add(this.tab1);
            this.tabback.Location = new System.Drawing.Point(10, 16);
            this.tabback.Name = "tabback";
            this.tabback.Size = new System.Drawing.Size(611, 40);
            this.tabback.TabIndex = 0;
            // 
            // tab5
            // 
            this.tab5.BackColor = System.Drawing.Color.White;
            this.tab5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tab5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.tab5.Location = new System.Drawing.Point(489, 1);
            this.tab5.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.tab5.Name = "tab5";
            this.tab5.Size = new System.Drawing.Size(121, 38);
            this.tab5.TabIndex = 3;
            this.tab5.Text = "会员充值单";
            this.tab5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tab5.Click += new System.EventHandler(this.TabType_Click);
            // 
            // tab4
            // 
            this.tab4.BackColor = System.Drawing.Color.White;
            this.tab4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tab4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.tab4.Location = new System.Drawing.Point(367, 1);
            this.tab4.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.tab4.Name = "tab4";
            this.tab4.Size = new System.Drawing.Size(121, 38);
            this.tab4.TabIndex = 2;
            this.tab4.Text = "交班单";
            this.tab4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tab4.Click += new System.EventHandler(this.TabType_Click);
            // 
            // tab3
            // 
            this.tab3.BackColor = System.Drawing.Color.White;
            this.tab3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tab3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.tab3.Location = new System.Drawing.Point(245, 1);
            this.tab3.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.tab3.Name = "tab3";
            this.tab3.Size = new System.Drawing.Size(121, 38);
            this.tab3.TabIndex = 1;
            this.tab3.Text = "外卖单";
            this.tab3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tab3.Click += new System.EventHandler(this.TabType_Click);
            // 
            // tab2
            // 
            this.tab2.BackColor = System.Drawing.Color.White;
            this.tab2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tab2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.tab2.Location = new System.Drawing.Point(123, 1);
            this.tab2.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.tab2.Name = "tab2";
            this.tab2.Size = new System.Drawing.Size(121, 38);
            this.tab2.TabIndex = 0;
            this.tab2.Text = "预结单";
            this.tab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tab2.Click += new System.EventHandler(this.TabType_Click);
            // 
            // tab1
            // 
            this.tab1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(157)))), ((int)(((byte)(224)))));
            this.tab1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tab1.ForeColor = System.Drawing.Color.White;
            this.tab1.Location = new System.Drawing.Point(1, 1);
            this.tab1.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.tab1.Name = "tab1";
            this.tab1.Size = new System.Drawing.Size(121, 38);
            this.tab1.TabIndex = 0;
            this.tab1.Text = "结账单";
            this.tab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tab1.Click += new System.EventHandler(this.TabType_Click);
            // 
            // footer
            // 
            this.footer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.footer.BackColor = System.Drawing.Color.White;
            this.footer.Controls.Add(this.btnExport);
            this.footer.Controls.Add(this.btnImport);
            this.footer.Controls.Add(this.btnSave);
            this.footer.Controls.Add(this.label4);
            this.footer.Location = new System.Drawing.Point(0, 664);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(664, 59);
            this.footer.TabIndex = 0;
            // 
            // btnExport
            // 
            this.btnExport._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnExport._Border = 0;
            this.btnExport._BorderColor = System.Drawing.Color.White;
            this.btnExport._ForeColor = System.Drawing.Color.White;
            this.btnExport._Radius = 15;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExport.Location = new System.Drawing.Point(309, 10);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(116, 40);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "导出格式";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExport.Visible = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnImport._Border = 0;
            this.btnImport._BorderColor = System.Drawing.Color.White;
            this.btnImport._ForeColor = System.Drawing.Color.White;
            this.btnImport._Radius = 15;
            this.btnImport.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnImport.Location = new System.Drawing.Point(169, 10);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(116, 40);
            this.btnImport.TabIndex = 0;
            this.btnImport.Text = "导入格式";
            this.btnImport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImport.Visible = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(150)))), ((int)(((byte)(26)))));
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.White;
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 15;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(30, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(116, 40);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(664, 1);
            this.label4.TabIndex = 0;
            // 
            // right
            // 
            this.right.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.right.BackColor = System.Drawing.Color.White;
            this.right.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.right.Controls.Add(this.btnReflesh);
            this.right.Controls.Add(this.canvaspanel);
            this.right.Controls.Add(this.btnViewer);
            this.right.Controls.Add(this.btnPrintTest);
            this.right.Location = new System.Drawing.Point(664, 50);
            this.right.Name = "right";
            this.right.Size = new System.Drawing.Size(290, 673);
            this.right.TabIndex = 0;
            // 
            // btnReflesh
            // 
            this.btnReflesh.BackgroundImage = global::UI.Properties.Resources.fun_reflesh_template;
            this.btnReflesh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnReflesh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReflesh.Location = new System.Drawing.Point(236, 11);
            this.btnReflesh.Name = "btnReflesh";
            this.btnReflesh.Size = new System.Drawing.Size(75, 43);
            this.btnReflesh.TabIndex = 2;
            this.btnReflesh.TabStop = false;
            this.btnReflesh.Click += new System.EventHandler(this.btnReflesh_Click);
            // 
            // canvaspanel
            // 
            this.canvaspanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.canvaspanel.AutoScroll = true;
            this.canvaspanel.Controls.Add(this.canvas);
            this.canvaspanel.Location = new System.Drawing.Point(0, 0);
            this.canvaspanel.Name = "canvaspanel";
            this.canvaspanel.Size = new System.Drawing.Size(272, 614);
            this.canvaspanel.TabIndex = 1;
            // 
            // canvas
            // 
            this.canvas.BackgroundImage = global::UI.Properties.Resources.set_smallticket;
            this.canvas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.canvas.Location = new System.Drawing.Point(0, 0);
            this.canvas.Name = "canvas";
            this.canvas.Padding = new System.Windows.Forms.Padding(10);
            this.canvas.Size = new System.Drawing.Size(272, 614);
            this.canvas.TabIndex = 0;
            // 
            // btnViewer
            // 
            this.btnViewer._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnViewer._Border = 0;
            this.btnViewer._BorderColor = System.Drawing.Color.White;
            this.btnViewer._ForeColor = System.Drawing.Color.White;
            this.btnViewer._Radius = 15;
            this.btnViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnViewer.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnViewer.Location = new System.Drawing.Point(18, 624);
            this.btnViewer.Name = "btnViewer";
            this.btnViewer.Size = new System.Drawing.Size(96, 40);
            this.btnViewer.TabIndex = 0;
            this.btnViewer.Text = "生成预览";
            this.btnViewer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnViewer.Visible = false;
            this.btnViewer.Click += new System.EventHandler(this.btnViewer_Click);
            // 
            // btnPrintTest
            // 
            this.btnPrintTest._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnPrintTest._Border = 0;
            this.btnPrintTest._BorderColor = System.Drawing.Color.White;
            this.btnPrintTest._ForeColor = System.Drawing.Color.White;
            this.btnPrintTest._Radius = 15;
            this.btnPrintTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrintTest.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrintTest.Location = new System.Drawing.Point(155, 624);
            this.btnPrintTest.Name = "btnPrintTest";
            this.btnPrintTest.Size = new System.Drawing.Size(96, 40);
            this.btnPrintTest.TabIndex = 0;
            this.btnPrintTest.Text = "打印测试";
            this.btnPrintTest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrintTest.Click += new System.EventHandler(this.btnPrintTest_Click);
            // 
            // PNL1
            // 
            this.PNL1.BackColor = System.Drawing.Color.White;
            this.PNL1.Controls.Add(this.tabback);
            this.PNL1.Controls.Add(this.line);
            this.PNL1.Location = new System.Drawing.Point(0, 50);
            this.PNL1.Name = "PNL1";
            this.PNL1.Size = new System.Drawing.Size(664, 56);
            this.PNL1.TabIndex = 0;
            // 
            // body
            // 
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.body.BackColor = System.Drawing.Color.White;
            this.body.Controls.Add(this.content);
            this.body.Location = new System.Drawing.Point(0, 106);
            this.body.Margin = new System.Windows.Forms.Padding(0);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(664, 558);
            this.body.TabIndex = 0;
            // 
            // FrmSettingTicketNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.body);
            this.Controls.Add(this.PNL1);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.right);
            this.Controls.Add(this.header);
            this.Name = "FrmSettingTicketNew";
            this.Text = "厨打设置";
            this.Load += new System.EventHandler(this.FrmPrintTemplateTicket_Load);
            this.header.ResumeLayout(false);
            this.content.ResumeLayout(false);
            this.lblTitle1.ResumeLayout(false);
            this.lblTitle1.PerformLayout();
            this.lblTitle2.ResumeLayout(false);
            this.lblTitle2.PerformLayout();
            this.lblTitle3.ResumeLayout(false);
            this.lblTitle3.PerformLayout();
            this.lblTitle4.ResumeLayout(false);
            this.tabback.ResumeLayout(false);
            this.footer.ResumeLayout(false);
            this.right.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnReflesh)).EndInit();
            this.canvaspanel.ResumeLayout(false);
            this.PNL1.ResumeLayout(false);
            this.body.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnReturn;
        private System.Windows.Forms.Panel footer;
        private Utility.XLabel btnSave;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel tabback;
        private System.Windows.Forms.Label tab2;
        private System.Windows.Forms.Label tab1;
        private System.Windows.Forms.Panel right;
        private System.Windows.Forms.Label line;
        private System.Windows.Forms.Panel lblTitle1;
        private System.Windows.Forms.TextBox printPort;
        private System.Windows.Forms.TextBox printParam;
        private System.Windows.Forms.ComboBox printStyle;
        private System.Windows.Forms.CheckBox mc_jbr;
        private System.Windows.Forms.CheckBox dinnerrs;
        private System.Windows.Forms.CheckBox body_bz;
        private System.Windows.Forms.CheckBox head_bz;
        private System.Windows.Forms.CheckBox flag_type;
        private System.Windows.Forms.CheckBox paihao;
        private System.Windows.Forms.CheckBox hy;
        private Utility.XLabel btnExport;
        private Utility.XLabel btnImport;
        private Utility.XLabel btnViewer;
        private Utility.XLabel btnPrintTest;
        private System.Windows.Forms.FlowLayoutPanel content;
        private System.Windows.Forms.Panel PNL1;
        private System.Windows.Forms.Panel body;
        private System.Windows.Forms.ComboBox printName;
        private System.Windows.Forms.Panel lblTitle4;
        private System.Windows.Forms.Panel canvaspanel;
        private System.Windows.Forms.CheckBox hy_czkye;
        private System.Windows.Forms.Panel lblTitle3;
        private System.Windows.Forms.TextBox PICFOOT_HEIGHT;
        private System.Windows.Forms.TextBox PICHEAD_HEIGHT;
        private System.Windows.Forms.TextBox PICFOOT_WIDTH;
        private System.Windows.Forms.TextBox PICHEAD_WIDTH;
        private System.Windows.Forms.TextBox foot3_fontsize;
        private System.Windows.Forms.TextBox head;
        private System.Windows.Forms.TextBox foot2_fontsize;
        private System.Windows.Forms.CheckBox head_align;
        private System.Windows.Forms.TextBox foot1_fontsize;
        private System.Windows.Forms.Label btnUploadPicHead;
        private System.Windows.Forms.CheckBox headpic_align;
        private System.Windows.Forms.CheckBox head1_align;
        private System.Windows.Forms.TextBox head3_fontsize;
        private System.Windows.Forms.CheckBox head2_align;
        private System.Windows.Forms.TextBox head2_fontsize;
        private System.Windows.Forms.CheckBox head3_align;
        private System.Windows.Forms.CheckBox footpic_align;
        private System.Windows.Forms.TextBox head1_fontsize;
        private System.Windows.Forms.Label btnUploadPicFoot;
        private System.Windows.Forms.CheckBox foot1_align;
        private System.Windows.Forms.TextBox head_fontsize;
        private System.Windows.Forms.CheckBox foot2_align;
        private System.Windows.Forms.TextBox foot3;
        private System.Windows.Forms.CheckBox foot3_align;
        private System.Windows.Forms.TextBox foot2;
        private System.Windows.Forms.TextBox head1;
        private System.Windows.Forms.TextBox foot1;
        private System.Windows.Forms.TextBox head2;
        private System.Windows.Forms.TextBox head3;
        private System.Windows.Forms.Panel lblTitle2;
        private System.Windows.Forms.TextBox printSleep;
        private System.Windows.Forms.TextBox printCount;
        private System.Windows.Forms.TextBox printBlank;
        private System.Windows.Forms.ComboBox printPaperWidth;
        private System.Windows.Forms.FlowLayoutPanel canvas;
        private System.Windows.Forms.PictureBox btnReflesh;
        private System.Windows.Forms.ComboBox cmbTemplate;
        private System.Windows.Forms.Label tab5;
        private System.Windows.Forms.Label tab4;
        private System.Windows.Forms.Label tab3;
    }
}
