namespace JalriMex.ERP.UI
{
    partial class FrmSPTJ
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
            this.M1_2 = new System.Windows.Forms.FlowLayoutPanel();
            this.headDH = new TextBoxEx();
            this.headKDRQ1 = new DateTimeEx();
            this.headKDRQ2 = new DateTimeEx();
            this.headSearch = new LabelEx();
            this.M1 = new System.Windows.Forms.SplitContainer();
            this.M1_4 = new DataGridViewEx();
            this.M1_1 = new System.Windows.Forms.Label();
            this.M2_4 = new DataGridViewEx();
            this.M2_3 = new BodyMenu();
            this.M2_2 = new System.Windows.Forms.Panel();
            this.radioButtonEx2 = new RadioButtonEx();
            this.radioButtonEx1 = new RadioButtonEx();
            this.dateTimeEx1 = new DateTimeEx();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDH = new TextBoxEx();
            this.txtBZ = new TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.M0 = new System.Windows.Forms.Panel();
            this.H0 = new Menu();
            this.M1_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.M1)).BeginInit();
            this.M1.Panel1.SuspendLayout();
            this.M1.Panel2.SuspendLayout();
            this.M1.SuspendLayout();
            this.M2_2.SuspendLayout();
            this.M0.SuspendLayout();
            this.SuspendLayout();
            // 
            // M1_2
            // 
            this.M1_2.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.M1_2.Controls.Add(this.headDH);
            this.M1_2.Controls.Add(this.headKDRQ1);
            this.M1_2.Controls.Add(this.headKDRQ2);
            this.M1_2.Controls.Add(this.headSearch);
            this.M1_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M1_2.Location = new System.Drawing.Point(0, 0);
            this.M1_2.Name = "M1_2";
            this.M1_2.Padding = new System.Windows.Forms.Padding(5);
            this.M1_2.Size = new System.Drawing.Size(670, 45);
            this.M1_2.TabIndex = 0;
            // 
            // headDH
            // 
            this.headDH.BackColor = System.Drawing.Color.Transparent;
            this.headDH.Buttom = false;
            this.headDH.ButtomText = "";
            this.headDH.DataType = null;
            this.headDH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headDH.Location = new System.Drawing.Point(8, 8);
            this.headDH.Name = "headDH";
            this.headDH.Need_flag = false;
            this.headDH.PasswordChar = '\0';
            this.headDH.Prompt = "单号/备注";
            this.headDH.ReadOnly = false;
            this.headDH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.headDH.Size = new System.Drawing.Size(272, 30);
            this.headDH.TabIndex = 0;
            this.headDH.Title = "单号：";
            this.headDH.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headDH.TitleWidth = 68;
            this.headDH.Value = "";
            // 
            // headKDRQ1
            // 
            this.headKDRQ1.BackColor = System.Drawing.Color.Transparent;
            this.headKDRQ1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headKDRQ1.Format = "yyyy-MM-dd";
            this.headKDRQ1.Location = new System.Drawing.Point(286, 8);
            this.headKDRQ1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.headKDRQ1.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.headKDRQ1.Name = "headKDRQ1";
            this.headKDRQ1.ReadOnly = true;
            this.headKDRQ1.Size = new System.Drawing.Size(164, 30);
            this.headKDRQ1.TabIndex = 11;
            this.headKDRQ1.Title = "开单日期：";
            this.headKDRQ1.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headKDRQ1.TitleWidth = 68;
            this.headKDRQ1.Value = new System.DateTime(2023, 4, 3, 16, 41, 17, 745);
            // 
            // headKDRQ2
            // 
            this.headKDRQ2.BackColor = System.Drawing.Color.Transparent;
            this.headKDRQ2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headKDRQ2.Format = "yyyy-MM-dd";
            this.headKDRQ2.Location = new System.Drawing.Point(450, 8);
            this.headKDRQ2.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.headKDRQ2.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.headKDRQ2.Name = "headKDRQ2";
            this.headKDRQ2.ReadOnly = true;
            this.headKDRQ2.Size = new System.Drawing.Size(108, 30);
            this.headKDRQ2.TabIndex = 12;
            this.headKDRQ2.Title = "-";
            this.headKDRQ2.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headKDRQ2.TitleWidth = 13;
            this.headKDRQ2.Value = new System.DateTime(2023, 4, 3, 16, 41, 17, 745);
            // 
            // headSearch
            // 
            this.headSearch._BackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.headSearch._Border = 0;
            this.headSearch._BorderColor = System.Drawing.Color.Transparent;
            this.headSearch._Radius = 10;
            this.headSearch.BackColor = System.Drawing.Color.Transparent;
            this.headSearch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headSearch.ForeColor = System.Drawing.Color.White;
            this.headSearch.Location = new System.Drawing.Point(581, 8);
            this.headSearch.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.headSearch.Name = "headSearch";
            this.headSearch.Size = new System.Drawing.Size(70, 30);
            this.headSearch.TabIndex = 4;
            this.headSearch.Text = "查询";
            this.headSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // M1
            // 
            this.M1.BackColor = System.Drawing.Color.Transparent;
            this.M1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.M1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M1.IsSplitterFixed = true;
            this.M1.Location = new System.Drawing.Point(0, 60);
            this.M1.Name = "M1";
            // 
            // M1.Panel1
            // 
            this.M1.Panel1.BackColor = System.Drawing.Color.White;
            this.M1.Panel1.Controls.Add(this.M1_4);
            this.M1.Panel1.Controls.Add(this.M1_1);
            this.M1.Panel1.Controls.Add(this.M1_2);
            this.M1.Panel1Collapsed = true;
            this.M1.Panel1MinSize = 0;
            // 
            // M1.Panel2
            // 
            this.M1.Panel2.BackColor = System.Drawing.Color.White;
            this.M1.Panel2.Controls.Add(this.M2_4);
            this.M1.Panel2.Controls.Add(this.M2_3);
            this.M1.Panel2.Controls.Add(this.M2_2);
            this.M1.Size = new System.Drawing.Size(1280, 664);
            this.M1.SplitterDistance = 670;
            this.M1.SplitterWidth = 10;
            this.M1.TabIndex = 0;
            this.M1.TabStop = false;
            // 
            // M1_4
            // 
            this.M1_4.BackColor = System.Drawing.Color.White;
            this.M1_4.DeleteKey_Enable = true;
            this.M1_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M1_4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M1_4.Location = new System.Drawing.Point(0, 81);
            this.M1_4.Name = "M1_4";
            this.M1_4.Size = new System.Drawing.Size(670, 19);
            this.M1_4.SumField = null;
            this.M1_4.TabIndex = 2;
            // 
            // M1_1
            // 
            this.M1_1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.M1_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.M1_1.Location = new System.Drawing.Point(0, 45);
            this.M1_1.Name = "M1_1";
            this.M1_1.Size = new System.Drawing.Size(670, 36);
            this.M1_1.TabIndex = 4;
            this.M1_1.Text = "调价单列表";
            this.M1_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // M2_4
            // 
            this.M2_4.BackColor = System.Drawing.Color.White;
            this.M2_4.DeleteKey_Enable = true;
            this.M2_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M2_4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M2_4.Location = new System.Drawing.Point(0, 198);
            this.M2_4.Name = "M2_4";
            this.M2_4.Size = new System.Drawing.Size(1280, 466);
            this.M2_4.SumField = null;
            this.M2_4.TabIndex = 0;
            // 
            // M2_3
            // 
            this.M2_3.BackColor = System.Drawing.Color.White;
            this.M2_3.Dock = System.Windows.Forms.DockStyle.Top;
            this.M2_3.Location = new System.Drawing.Point(0, 154);
            this.M2_3.Name = "M2_3";
            this.M2_3.Size = new System.Drawing.Size(1280, 44);
            this.M2_3.TabIndex = 0;
            this.M2_3.FunctionClick += new System.EventHandler(this.M2_3_FunctionClick);
            // 
            // M2_2
            // 
            this.M2_2.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.M2_2.Controls.Add(this.radioButtonEx2);
            this.M2_2.Controls.Add(this.radioButtonEx1);
            this.M2_2.Controls.Add(this.dateTimeEx1);
            this.M2_2.Controls.Add(this.flowLayoutPanel2);
            this.M2_2.Controls.Add(this.label2);
            this.M2_2.Controls.Add(this.txtDH);
            this.M2_2.Controls.Add(this.txtBZ);
            this.M2_2.Controls.Add(this.label1);
            this.M2_2.Controls.Add(this.flowLayoutPanel1);
            this.M2_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.M2_2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M2_2.Location = new System.Drawing.Point(0, 0);
            this.M2_2.Name = "M2_2";
            this.M2_2.Padding = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.M2_2.Size = new System.Drawing.Size(1280, 154);
            this.M2_2.TabIndex = 0;
            // 
            // radioButtonEx2
            // 
            this.radioButtonEx2.Checked = false;
            this.radioButtonEx2.Location = new System.Drawing.Point(920, 119);
            this.radioButtonEx2.Name = "radioButtonEx2";
            this.radioButtonEx2.Size = new System.Drawing.Size(189, 30);
            this.radioButtonEx2.TabIndex = 11;
            this.radioButtonEx2.Value = "是否指定生效日期";
            this.radioButtonEx2.Visible = false;
            // 
            // radioButtonEx1
            // 
            this.radioButtonEx1.Checked = false;
            this.radioButtonEx1.Location = new System.Drawing.Point(672, 118);
            this.radioButtonEx1.Name = "radioButtonEx1";
            this.radioButtonEx1.Size = new System.Drawing.Size(329, 30);
            this.radioButtonEx1.TabIndex = 10;
            this.radioButtonEx1.Value = "调整商品主单位时自动更新其他单位价格";
            // 
            // dateTimeEx1
            // 
            this.dateTimeEx1.BackColor = System.Drawing.Color.Transparent;
            this.dateTimeEx1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dateTimeEx1.Format = "yyyy-MM-dd";
            this.dateTimeEx1.Location = new System.Drawing.Point(1100, 119);
            this.dateTimeEx1.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dateTimeEx1.Name = "dateTimeEx1";
            this.dateTimeEx1.ReadOnly = true;
            this.dateTimeEx1.Size = new System.Drawing.Size(97, 30);
            this.dateTimeEx1.TabIndex = 9;
            this.dateTimeEx1.Title = "";
            this.dateTimeEx1.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dateTimeEx1.TitleWidth = 0;
            this.dateTimeEx1.Value = new System.DateTime(2023, 8, 28, 13, 57, 37, 195);
            this.dateTimeEx1.Visible = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(80, 120);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(591, 30);
            this.flowLayoutPanel2.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 17);
            this.label2.TabIndex = 6;
            this.label2.Text = "调价内容：";
            // 
            // txtDH
            // 
            this.txtDH.BackColor = System.Drawing.Color.Transparent;
            this.txtDH.Buttom = false;
            this.txtDH.ButtomText = "";
            this.txtDH.DataType = null;
            this.txtDH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDH.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtDH.Location = new System.Drawing.Point(1, 3);
            this.txtDH.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtDH.Name = "txtDH";
            this.txtDH.Need_flag = false;
            this.txtDH.PasswordChar = '\0';
            this.txtDH.Prompt = "请输入";
            this.txtDH.ReadOnly = false;
            this.txtDH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDH.Size = new System.Drawing.Size(288, 30);
            this.txtDH.TabIndex = 0;
            this.txtDH.Title = "单号：";
            this.txtDH.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDH.TitleWidth = 80;
            this.txtDH.Value = "";
            // 
            // txtBZ
            // 
            this.txtBZ.BackColor = System.Drawing.Color.Transparent;
            this.txtBZ.Buttom = false;
            this.txtBZ.ButtomText = "";
            this.txtBZ.DataType = null;
            this.txtBZ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBZ.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtBZ.Location = new System.Drawing.Point(299, 3);
            this.txtBZ.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtBZ.Name = "txtBZ";
            this.txtBZ.Need_flag = false;
            this.txtBZ.PasswordChar = '\0';
            this.txtBZ.Prompt = "请输入";
            this.txtBZ.ReadOnly = false;
            this.txtBZ.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtBZ.Size = new System.Drawing.Size(343, 30);
            this.txtBZ.TabIndex = 0;
            this.txtBZ.Title = "备注：";
            this.txtBZ.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtBZ.TitleWidth = 80;
            this.txtBZ.Value = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "执行门店：";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(81, 40);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1195, 76);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // M0
            // 
            this.M0.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.M0.Controls.Add(this.M1);
            this.M0.Controls.Add(this.H0);
            this.M0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M0.Location = new System.Drawing.Point(0, 0);
            this.M0.Name = "M0";
            this.M0.Size = new System.Drawing.Size(1280, 724);
            this.M0.TabIndex = 2;
            // 
            // H0
            // 
            this.H0.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.H0.Dock = System.Windows.Forms.DockStyle.Top;
            this.H0.Location = new System.Drawing.Point(0, 0);
            this.H0.Name = "H0";
            this.H0.Size = new System.Drawing.Size(1280, 60);
            this.H0.TabIndex = 1;
            // 
            // FrmSPTJ
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1280, 724);
            this.Controls.Add(this.M0);
            this.Name = "FrmSPTJ";
            this.Text = "商品调价";
            this.Load += new System.EventHandler(this.FrmSPTJ_Load);
            this.M1_2.ResumeLayout(false);
            this.M1.Panel1.ResumeLayout(false);
            this.M1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.M1)).EndInit();
            this.M1.ResumeLayout(false);
            this.M2_2.ResumeLayout(false);
            this.M2_2.PerformLayout();
            this.M0.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel M1_2;
        private System.Windows.Forms.SplitContainer M1;
        private BodyMenu M2_3;
        private DataGridViewEx M2_4;
        private TextBoxEx headDH;
        private System.Windows.Forms.Panel M2_2;
        private TextBoxEx txtDH;
        private TextBoxEx txtBZ;
        private System.Windows.Forms.Panel M0;
        private Menu H0;
        private DataGridViewEx M1_4;
        private LabelEx headSearch;
        private DateTimeEx headKDRQ1;
        private DateTimeEx headKDRQ2;
        private System.Windows.Forms.Label M1_1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private DateTimeEx dateTimeEx1;
        private RadioButtonEx radioButtonEx1;
        private RadioButtonEx radioButtonEx2;
    }
}
