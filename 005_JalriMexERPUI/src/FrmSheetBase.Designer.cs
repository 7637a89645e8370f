namespace JalriMex.ERP.UI
{
    partial class FrmSheetBase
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

        public void InitializeComponent()
        {
            this.panelFull = new System.Windows.Forms.Panel();
            this.M1 = new System.Windows.Forms.SplitContainer();
            this.M1_4 = new DataGridViewEx();
            this.lbl_switch = new System.Windows.Forms.Label();
            this.M1_2 = new System.Windows.Forms.FlowLayoutPanel();
            this.headDH = new TextBoxEx();
            this.head_cbx_Status = new ComboBoxEx();
            this.headKDRQ1 = new DateTimeExEx();
            this.headKDRQ2 = new DateTimeExEx();
            this.headSearch = new ButtonExEx();
            this.headMore = new ButtonExEx();
            this.headGYS = new UCSearch();
            this.headJBR = new UCSearch();
            this.headZDR = new UCSearch();
            this.headDHMD = new UCSearch();
            this.M1_1 = new System.Windows.Forms.Label();
            this.M2_4 = new DataGridViewEx();
            this.M2_2 = new System.Windows.Forms.Panel();
            this.M2_1 = new System.Windows.Forms.Label();
            this.M2_101 = new System.Windows.Forms.Label();
            this.HeadMenu = new MenuSheet();
            this.panelFull.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.M1)).BeginInit();
            this.M1.Panel1.SuspendLayout();
            this.M1.Panel2.SuspendLayout();
            this.M1.SuspendLayout();
            this.M1_2.SuspendLayout();
            this.M2_1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFull
            // 
            this.panelFull.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.panelFull.Controls.Add(this.M1);
            this.panelFull.Controls.Add(this.HeadMenu);
            this.panelFull.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFull.Location = new System.Drawing.Point(0, 0);
            this.panelFull.Name = "panelFull";
            this.panelFull.Size = new System.Drawing.Size(1280, 724);
            this.panelFull.TabIndex = 1;
            // 
            // M1
            // 
            this.M1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.M1.IsSplitterFixed = true;
            this.M1.Location = new System.Drawing.Point(0, 60);
            this.M1.Name = "M1";
            // 
            // M1.Panel1
            // 
            this.M1.Panel1.BackColor = System.Drawing.Color.White;
            this.M1.Panel1.Controls.Add(this.M1_4);
            this.M1.Panel1.Controls.Add(this.lbl_switch);
            this.M1.Panel1.Controls.Add(this.M1_2);
            this.M1.Panel1.Controls.Add(this.M1_1);
            this.M1.Panel1MinSize = 15;
            // 
            // M1.Panel2
            // 
            this.M1.Panel2.BackColor = System.Drawing.Color.White;
            this.M1.Panel2.Controls.Add(this.M2_4);
            this.M1.Panel2.Controls.Add(this.M2_2);
            this.M1.Panel2.Controls.Add(this.M2_1);
            this.M1.Size = new System.Drawing.Size(1280, 664);
            this.M1.SplitterDistance = 520;
            this.M1.SplitterWidth = 1;
            this.M1.TabIndex = 1;
            // 
            // M1_4
            // 
            this.M1_4.BackColor = System.Drawing.Color.White;
            this.M1_4.ColNameEnabledList = null;
            this.M1_4.ColNameVisibleList = null;
            this.M1_4.DeleteKey_Enable = true;
            this.M1_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M1_4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M1_4.Location = new System.Drawing.Point(0, 111);
            this.M1_4.Name = "M1_4";
            this.M1_4.Size = new System.Drawing.Size(510, 553);
            this.M1_4.SumField = null;
            this.M1_4.TabIndex = 4;
            // 
            // lbl_switch
            // 
            this.lbl_switch.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.lbl_switch.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_switch.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_switch.Image = global::JalriMex.ERP.Properties.Resources.switchtoleft;
            this.lbl_switch.Location = new System.Drawing.Point(510, 111);
            this.lbl_switch.Name = "lbl_switch";
            this.lbl_switch.Size = new System.Drawing.Size(10, 553);
            this.lbl_switch.TabIndex = 5;
            // 
            // M1_2
            // 
            this.M1_2.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.M1_2.Controls.Add(this.headDH);
            this.M1_2.Controls.Add(this.head_cbx_Status);
            this.M1_2.Controls.Add(this.headKDRQ1);
            this.M1_2.Controls.Add(this.headKDRQ2);
            this.M1_2.Controls.Add(this.headSearch);
            this.M1_2.Controls.Add(this.headMore);
            this.M1_2.Controls.Add(this.headGYS);
            this.M1_2.Controls.Add(this.headJBR);
            this.M1_2.Controls.Add(this.headZDR);
            this.M1_2.Controls.Add(this.headDHMD);
            this.M1_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M1_2.Location = new System.Drawing.Point(0, 36);
            this.M1_2.Name = "M1_2";
            this.M1_2.Padding = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.M1_2.Size = new System.Drawing.Size(520, 75);
            this.M1_2.TabIndex = 3;
            // 
            // headDH
            // 
            this.headDH.BackColor = System.Drawing.Color.Transparent;
            this.headDH.Buttom = false;
            this.headDH.ButtomText = "";
            this.headDH.DataType = null;
            this.headDH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headDH.Location = new System.Drawing.Point(18, 8);
            this.headDH.Name = "headDH";
            this.headDH.Need_flag = false;
            this.headDH.PasswordChar = '\0';
            this.headDH.Prompt = "单号";
            this.headDH.ReadOnly = false;
            this.headDH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.headDH.Size = new System.Drawing.Size(272, 30);
            this.headDH.TabIndex = 0;
            this.headDH.Title = "单号：";
            this.headDH.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headDH.TitleWidth = 68;
            this.headDH.Value = "";
            // 
            // head_cbx_Status
            // 
            this.head_cbx_Status.BackColor = System.Drawing.Color.Transparent;
            this.head_cbx_Status.cmsHeight = 200;
            this.head_cbx_Status.isLimitCmsHeight = false;
            this.head_cbx_Status.Items = null;
            this.head_cbx_Status.Location = new System.Drawing.Point(296, 8);
            this.head_cbx_Status.Name = "head_cbx_Status";
            this.head_cbx_Status.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.head_cbx_Status.Size = new System.Drawing.Size(198, 30);
            this.head_cbx_Status.TabIndex = 1;
            this.head_cbx_Status.Title = "状态：";
            this.head_cbx_Status.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.head_cbx_Status.TitleWidth = 80;
            this.head_cbx_Status.Value = null;
            // 
            // headKDRQ1
            // 
            this.headKDRQ1.BackColor = System.Drawing.Color.Transparent;
            this.headKDRQ1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headKDRQ1.Format = "yyyy-MM-dd";
            this.headKDRQ1.Location = new System.Drawing.Point(18, 44);
            this.headKDRQ1.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.headKDRQ1.Name = "headKDRQ1";
            this.headKDRQ1.ReadOnly = true;
            this.headKDRQ1.Size = new System.Drawing.Size(173, 30);
            this.headKDRQ1.TabIndex = 2;
            this.headKDRQ1.Title = "开单日期：";
            this.headKDRQ1.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headKDRQ1.TitleWidth = 68;
            this.headKDRQ1.Value = new System.DateTime(2023, 11, 28, 0, 0, 0, 0);
            // 
            // headKDRQ2
            // 
            this.headKDRQ2.BackColor = System.Drawing.Color.Transparent;
            this.headKDRQ2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headKDRQ2.Format = "yyyy-MM-dd";
            this.headKDRQ2.Location = new System.Drawing.Point(197, 44);
            this.headKDRQ2.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.headKDRQ2.Name = "headKDRQ2";
            this.headKDRQ2.ReadOnly = true;
            this.headKDRQ2.Size = new System.Drawing.Size(119, 30);
            this.headKDRQ2.TabIndex = 3;
            this.headKDRQ2.Title = "-";
            this.headKDRQ2.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headKDRQ2.TitleWidth = 13;
            this.headKDRQ2.Value = new System.DateTime(2023, 11, 28, 0, 0, 0, 0);
            // 
            // headSearch
            // 
            this.headSearch._BackColor = System.Drawing.Color.White;
            this.headSearch._Border = 0;
            this.headSearch._BorderColor = System.Drawing.Color.Blue;
            this.headSearch._Radius = 5;
            this.headSearch.BackColor = System.Drawing.Color.White;
            this.headSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.headSearch.FlatAppearance.BorderSize = 0;
            this.headSearch.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.headSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.headSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.headSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.headSearch.ForeColor = System.Drawing.Color.Blue;
            this.headSearch.IsSwitchStyle_Enable = true;
            this.headSearch.Location = new System.Drawing.Point(322, 44);
            this.headSearch.Name = "headSearch";
            this.headSearch.Size = new System.Drawing.Size(83, 30);
            this.headSearch.TabIndex = 13;
            this.headSearch.Text = "查询(F5)";
            this.headSearch.UseVisualStyleBackColor = false;
            // 
            // headMore
            // 
            this.headMore._BackColor = System.Drawing.Color.White;
            this.headMore._Border = 0;
            this.headMore._BorderColor = System.Drawing.Color.FromArgb(99, 140, 240);
            this.headMore._Radius = 5;
            this.headMore.FlatAppearance.BorderSize = 0;
            this.headMore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.headMore.ForeColor = System.Drawing.Color.Blue;
            this.headMore.IsSwitchStyle_Enable = true;
            this.headMore.Location = new System.Drawing.Point(411, 44);
            this.headMore.Name = "headMore";
            this.headMore.Size = new System.Drawing.Size(83, 30);
            this.headMore.TabIndex = 14;
            this.headMore.Text = "展开更多";
            this.headMore.UseVisualStyleBackColor = true;
            // 
            // headGYS
            // 
            this.headGYS.BackColor = System.Drawing.Color.Transparent;
            this.headGYS.DataType = null;
            this.headGYS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headGYS.Location = new System.Drawing.Point(18, 80);
            this.headGYS.Name = "headGYS";
            this.headGYS.Need_Value = false;
            this.headGYS.PasswordChar = '\0';
            this.headGYS.Prompt = "请输入";
            this.headGYS.ReadOnly = false;
            this.headGYS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.headGYS.ShowSearchButton = true;
            this.headGYS.Size = new System.Drawing.Size(244, 30);
            this.headGYS.TabIndex = 4;
            this.headGYS.Title = "供应商：";
            this.headGYS.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headGYS.TitleWidth = 68;
            this.headGYS.Value = "";
            // 
            // headJBR
            // 
            this.headJBR.BackColor = System.Drawing.Color.Transparent;
            this.headJBR.BorderColor = System.Drawing.Color.Gainsboro;
            this.headJBR.DataType = null;
            this.headJBR.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headJBR.Location = new System.Drawing.Point(268, 80);
            this.headJBR.Name = "headJBR";
            this.headJBR.Need_Value = false;
            this.headJBR.PasswordChar = '\0';
            this.headJBR.Prompt = "请输入";
            this.headJBR.ReadOnly = false;
            this.headJBR.ShowSearchButton = true;
            this.headJBR.Size = new System.Drawing.Size(244, 30);
            this.headJBR.TabIndex = 5;
            this.headJBR.Title = "经办人：";
            this.headJBR.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headJBR.TitleWidth = 68;
            this.headJBR.Value = "";
            // 
            // headZDR
            // 
            this.headZDR.BackColor = System.Drawing.Color.Transparent;
            this.headZDR.BorderColor = System.Drawing.Color.Gainsboro;
            this.headZDR.DataType = null;
            this.headZDR.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headZDR.Location = new System.Drawing.Point(18, 116);
            this.headZDR.Name = "headZDR";
            this.headZDR.Need_Value = false;
            this.headZDR.PasswordChar = '\0';
            this.headZDR.Prompt = "请输入";
            this.headZDR.ReadOnly = false;
            this.headZDR.ShowSearchButton = true;
            this.headZDR.Size = new System.Drawing.Size(244, 30);
            this.headZDR.TabIndex = 6;
            this.headZDR.Title = "制单人：";
            this.headZDR.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headZDR.TitleWidth = 68;
            this.headZDR.Value = "";
            // 
            // headDHMD
            // 
            this.headDHMD.BackColor = System.Drawing.Color.Transparent;
            this.headDHMD.BorderColor = System.Drawing.Color.Gainsboro;
            this.headDHMD.DataType = null;
            this.headDHMD.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headDHMD.Location = new System.Drawing.Point(268, 116);
            this.headDHMD.Name = "headDHMD";
            this.headDHMD.Need_Value = false;
            this.headDHMD.PasswordChar = '\0';
            this.headDHMD.Prompt = "请输入";
            this.headDHMD.ReadOnly = false;
            this.headDHMD.ShowSearchButton = true;
            this.headDHMD.Size = new System.Drawing.Size(244, 30);
            this.headDHMD.TabIndex = 7;
            this.headDHMD.Title = "收货门店：";
            this.headDHMD.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headDHMD.TitleWidth = 68;
            this.headDHMD.Value = "";
            // 
            // M1_1
            // 
            this.M1_1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.M1_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.M1_1.Location = new System.Drawing.Point(0, 0);
            this.M1_1.Name = "M1_1";
            this.M1_1.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.M1_1.Size = new System.Drawing.Size(520, 36);
            this.M1_1.TabIndex = 2;
            this.M1_1.Text = "采购收货列表";
            this.M1_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // M2_4
            // 
            this.M2_4.BackColor = System.Drawing.Color.White;
            this.M2_4.ColNameEnabledList = null;
            this.M2_4.ColNameVisibleList = null;
            this.M2_4.DeleteKey_Enable = false;
            this.M2_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M2_4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M2_4.Location = new System.Drawing.Point(0, 213);
            this.M2_4.Name = "M2_4";
            this.M2_4.Size = new System.Drawing.Size(759, 451);
            this.M2_4.SumField = null;
            this.M2_4.TabIndex = 0;
            // 
            // M2_2
            // 
            this.M2_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.M2_2.Location = new System.Drawing.Point(0, 36);
            this.M2_2.Name = "M2_2";
            this.M2_2.Size = new System.Drawing.Size(759, 177);
            this.M2_2.TabIndex = 3;
            // 
            // M2_1
            // 
            this.M2_1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.M2_1.Controls.Add(this.M2_101);
            this.M2_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.M2_1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.M2_1.Location = new System.Drawing.Point(0, 0);
            this.M2_1.Name = "M2_1";
            this.M2_1.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.M2_1.Size = new System.Drawing.Size(759, 36);
            this.M2_1.TabIndex = 2;
            this.M2_1.Text = "采购收货";
            this.M2_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // M2_101
            // 
            this.M2_101.BackColor = System.Drawing.Color.Transparent;
            this.M2_101.ForeColor = System.Drawing.Color.White;
            this.M2_101.Image = global::JalriMex.ERP.Properties.Resources.sheetStatus;
            this.M2_101.Location = new System.Drawing.Point(96, 8);
            this.M2_101.Name = "M2_101";
            this.M2_101.Size = new System.Drawing.Size(55, 21);
            this.M2_101.TabIndex = 3;
            this.M2_101.Text = "已审核";
            this.M2_101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HeadMenu
            // 
            this.HeadMenu.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.HeadMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeadMenu.Location = new System.Drawing.Point(0, 0);
            this.HeadMenu.Name = "HeadMenu";
            this.HeadMenu.Size = new System.Drawing.Size(1280, 60);
            this.HeadMenu.TabIndex = 0;
            // 
            // FrmSheetBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 724);
            this.Controls.Add(this.panelFull);
            this.Name = "FrmSheetBase";
            this.Text = "FrmSheetBase";
            this.panelFull.ResumeLayout(false);
            this.M1.Panel1.ResumeLayout(false);
            this.M1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.M1)).EndInit();
            this.M1.ResumeLayout(false);
            this.M1_2.ResumeLayout(false);
            this.M2_1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.SplitContainer M1;
        public System.Windows.Forms.FlowLayoutPanel M1_2;
        public System.Windows.Forms.Label M2_101;
        public TextBoxEx headDH;
        public UCSearch headGYS;
        public DataGridViewEx M1_4;
        public DataGridViewEx M2_4;
        public System.Windows.Forms.Label M1_1;
        public System.Windows.Forms.Label M2_1;
        public MenuSheet HeadMenu;
        public System.Windows.Forms.Panel panelFull;
        public System.Windows.Forms.Panel M2_2;
        private ButtonExEx headSearch;
        internal System.Windows.Forms.Label lbl_switch;
        public ButtonExEx headMore;
        public UCSearch headZDR;
        public UCSearch headJBR;
        public UCSearch headDHMD;
        public ComboBoxEx head_cbx_Status;
        public DateTimeExEx headKDRQ1;
        public DateTimeExEx headKDRQ2;
    }
}
