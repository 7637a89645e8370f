namespace JalriMex.ERP.UI
{
    partial class FrmCGSH
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 变量申明
        private System.Windows.Forms.FlowLayoutPanel M1_2;
        private System.Windows.Forms.SplitContainer M1;
        private BodyMenu M2_3;
        private DataGridViewEx M2_4;
        private TextBoxEx headDH;
        private System.Windows.Forms.FlowLayoutPanel M2_2;
        private DateTimeEx txtRQ;
        private TextBoxEx txtDH;
        private ComboBoxEx txtJBR;
        private ComboBoxEx  txtDHMD ;
        private TextBoxEx txtGYS;
        private TextBoxEx txtBZ;
        private NumericEx txtZJE;
        
        #endregion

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
            this.M1_2 = new System.Windows.Forms.FlowLayoutPanel();
            this.headDH = new JalriMex.ERP.UI.TextBoxEx();
            this.headStatus = new JalriMex.ERP.UI.RadioButtonGroup();
            this.headKDRQ1 = new JalriMex.ERP.UI.DateTimeEx();
            this.headKDRQ2 = new JalriMex.ERP.UI.DateTimeEx();
            this.headSearch = new JalriMex.ERP.UI.LabelEx();
            this.headMore = new JalriMex.ERP.UI.LabelEx();
            this.headGYS = new JalriMex.ERP.UI.TextBoxEx();
            this.headDHMD = new JalriMex.ERP.UI.ComboBoxEx();
            this.headJBR = new JalriMex.ERP.UI.ComboBoxEx();
            this.headZDR = new JalriMex.ERP.UI.ComboBoxEx();
            this.M1 = new System.Windows.Forms.SplitContainer();
            this.M1_4 = new JalriMex.ERP.UI.DataGridViewEx();
            this.M1_3 = new System.Windows.Forms.FlowLayoutPanel();
            this.M1_1 = new System.Windows.Forms.Label();
            this.M2_4 = new JalriMex.ERP.UI.DataGridViewEx();
            this.M2_3 = new JalriMex.ERP.UI.BodyMenu();
            this.M2_2 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtRQ = new JalriMex.ERP.UI.DateTimeEx();
            this.txtDH = new JalriMex.ERP.UI.TextBoxEx();
            this.txtDHDH = new JalriMex.ERP.UI.TextBoxEx();
            this.txtGYS = new JalriMex.ERP.UI.TextBoxEx();
            this.txtJBR = new JalriMex.ERP.UI.ComboBoxEx();
            this.txtDHMD = new JalriMex.ERP.UI.ComboBoxEx();
            this.txtZJE = new JalriMex.ERP.UI.NumericEx();
            this.txtSFJE = new JalriMex.ERP.UI.NumericEx();
            this.txtBZ = new JalriMex.ERP.UI.TextBoxEx();
            this.M2_1 = new System.Windows.Forms.Label();
            this.M2_101 = new System.Windows.Forms.Label();
            this.M0 = new System.Windows.Forms.Panel();
            this.H0 = new JalriMex.ERP.UI.Menu();
            this.M1_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.M1)).BeginInit();
            this.M1.Panel1.SuspendLayout();
            this.M1.Panel2.SuspendLayout();
            this.M1.SuspendLayout();
            this.M2_2.SuspendLayout();
            this.M2_1.SuspendLayout();
            this.M0.SuspendLayout();
            this.SuspendLayout();
            // 
            // M1_2
            // 
            this.M1_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.M1_2.Controls.Add(this.headDH);
            this.M1_2.Controls.Add(this.headStatus);
            this.M1_2.Controls.Add(this.headKDRQ1);
            this.M1_2.Controls.Add(this.headKDRQ2);
            this.M1_2.Controls.Add(this.headSearch);
            this.M1_2.Controls.Add(this.headMore);
            this.M1_2.Controls.Add(this.headGYS);
            this.M1_2.Controls.Add(this.headDHMD);
            this.M1_2.Controls.Add(this.headJBR);
            this.M1_2.Controls.Add(this.headZDR);
            this.M1_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M1_2.Location = new System.Drawing.Point(0, 36);
            this.M1_2.Name = "M1_2";
            this.M1_2.Padding = new System.Windows.Forms.Padding(5);
            this.M1_2.Size = new System.Drawing.Size(510, 75);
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
            // headStatus
            // 
            this.headStatus.BackColor = System.Drawing.Color.Transparent;
            this.headStatus.Checked1 = true;
            this.headStatus.Checked2 = false;
            this.headStatus.Checked3 = false;
            this.headStatus.Location = new System.Drawing.Point(286, 8);
            this.headStatus.Name = "headStatus";
            this.headStatus.Prompt = "状态：";
            this.headStatus.Size = new System.Drawing.Size(209, 30);
            this.headStatus.TabIndex = 2;
            this.headStatus.Value1 = "全部";
            this.headStatus.Value2 = "已审核";
            this.headStatus.Value3 = "未审核";
            // 
            // headKDRQ1
            // 
            this.headKDRQ1.BackColor = System.Drawing.Color.Transparent;
            this.headKDRQ1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headKDRQ1.Format = "yyyy-MM-dd";
            this.headKDRQ1.Location = new System.Drawing.Point(8, 44);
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
            this.headKDRQ2.Location = new System.Drawing.Point(172, 44);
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
            this.headSearch._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(140)))), ((int)(((byte)(246)))));
            this.headSearch._Border = 0;
            this.headSearch._BorderColor = System.Drawing.Color.Transparent;
            this.headSearch._Radius = 10;
            this.headSearch.BackColor = System.Drawing.Color.Transparent;
            this.headSearch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headSearch.ForeColor = System.Drawing.Color.White;
            this.headSearch.Location = new System.Drawing.Point(303, 44);
            this.headSearch.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.headSearch.Name = "headSearch";
            this.headSearch.Size = new System.Drawing.Size(70, 30);
            this.headSearch.TabIndex = 4;
            this.headSearch.Text = "查询";
            this.headSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // headMore
            // 
            this.headMore._BackColor = System.Drawing.Color.White;
            this.headMore._Border = 0;
            this.headMore._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(140)))), ((int)(((byte)(246)))));
            this.headMore._Radius = 10;
            this.headMore.BackColor = System.Drawing.Color.Transparent;
            this.headMore.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headMore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(140)))), ((int)(((byte)(246)))));
            this.headMore.Location = new System.Drawing.Point(379, 44);
            this.headMore.Margin = new System.Windows.Forms.Padding(3);
            this.headMore.Name = "headMore";
            this.headMore.Size = new System.Drawing.Size(90, 30);
            this.headMore.TabIndex = 5;
            this.headMore.Text = "展开更多";
            this.headMore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headMore.Click += new System.EventHandler(this.HeadMore_Click);
            // 
            // headGYS
            // 
            this.headGYS.BackColor = System.Drawing.Color.Transparent;
            this.headGYS.Buttom = true;
            this.headGYS.ButtomText = "";
            this.headGYS.DataType = null;
            this.headGYS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headGYS.Location = new System.Drawing.Point(8, 80);
            this.headGYS.Name = "headGYS";
            this.headGYS.Need_flag = false;
            this.headGYS.PasswordChar = '\0';
            this.headGYS.Prompt = "请输入";
            this.headGYS.ReadOnly = false;
            this.headGYS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.headGYS.Size = new System.Drawing.Size(244, 30);
            this.headGYS.TabIndex = 10;
            this.headGYS.Title = "供应商：";
            this.headGYS.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headGYS.TitleWidth = 68;
            this.headGYS.Value = "";
            this.headGYS.ButtonClick += new JalriMex.ERP.UI.TextBoxEx.ButtonClickHandle(this.HeadGys_ButtonClick);
            // 
            // headDHMD
            // 
            this.headDHMD.BackColor = System.Drawing.Color.Transparent;
            this.headDHMD.Items = null;
            this.headDHMD.Location = new System.Drawing.Point(258, 80);
            this.headDHMD.Name = "headDHMD";
            this.headDHMD.Size = new System.Drawing.Size(244, 30);
            this.headDHMD.TabIndex = 7;
            this.headDHMD.Title = "收货门店：";
            this.headDHMD.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headDHMD.TitleWidth = 68;
            this.headDHMD.Value = null;
            // 
            // headJBR
            // 
            this.headJBR.BackColor = System.Drawing.Color.Transparent;
            this.headJBR.Items = null;
            this.headJBR.Location = new System.Drawing.Point(8, 116);
            this.headJBR.Name = "headJBR";
            this.headJBR.Size = new System.Drawing.Size(244, 30);
            this.headJBR.TabIndex = 8;
            this.headJBR.Title = "经办人：";
            this.headJBR.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headJBR.TitleWidth = 68;
            this.headJBR.Value = null;
            // 
            // headZDR
            // 
            this.headZDR.BackColor = System.Drawing.Color.Transparent;
            this.headZDR.Items = null;
            this.headZDR.Location = new System.Drawing.Point(258, 116);
            this.headZDR.Name = "headZDR";
            this.headZDR.Size = new System.Drawing.Size(244, 30);
            this.headZDR.TabIndex = 9;
            this.headZDR.Title = "制单人：";
            this.headZDR.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headZDR.TitleWidth = 68;
            this.headZDR.Value = null;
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
            this.M1.Panel1.Controls.Add(this.M1_3);
            this.M1.Panel1.Controls.Add(this.M1_2);
            this.M1.Panel1.Controls.Add(this.M1_1);
            this.M1.Panel1MinSize = 0;
            // 
            // M1.Panel2
            // 
            this.M1.Panel2.BackColor = System.Drawing.Color.White;
            this.M1.Panel2.Controls.Add(this.M2_4);
            this.M1.Panel2.Controls.Add(this.M2_3);
            this.M1.Panel2.Controls.Add(this.M2_2);
            this.M1.Panel2.Controls.Add(this.M2_1);
            this.M1.Size = new System.Drawing.Size(1280, 664);
            this.M1.SplitterDistance = 510;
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
            this.M1_4.Location = new System.Drawing.Point(0, 117);
            this.M1_4.Name = "M1_4";
            this.M1_4.Size = new System.Drawing.Size(510, 547);
            this.M1_4.SumField = null;
            this.M1_4.TabIndex = 2;
            // 
            // M1_3
            // 
            this.M1_3.BackColor = System.Drawing.Color.White;
            this.M1_3.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_3.Location = new System.Drawing.Point(0, 111);
            this.M1_3.Name = "M1_3";
            this.M1_3.Size = new System.Drawing.Size(510, 6);
            this.M1_3.TabIndex = 3;
            // 
            // M1_1
            // 
            this.M1_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(253)))));
            this.M1_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.M1_1.Location = new System.Drawing.Point(0, 0);
            this.M1_1.Name = "M1_1";
            this.M1_1.Size = new System.Drawing.Size(510, 36);
            this.M1_1.TabIndex = 1;
            this.M1_1.Text = "采购收货列表";
            this.M1_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // M2_4
            // 
            this.M2_4.BackColor = System.Drawing.Color.White;
            this.M2_4.DeleteKey_Enable = true;
            this.M2_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M2_4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M2_4.Location = new System.Drawing.Point(0, 231);
            this.M2_4.Name = "M2_4";
            this.M2_4.Size = new System.Drawing.Size(760, 433);
            this.M2_4.SumField = null;
            this.M2_4.TabIndex = 0;
            // 
            // M2_3
            // 
            this.M2_3.BackColor = System.Drawing.Color.White;
            this.M2_3.Dock = System.Windows.Forms.DockStyle.Top;
            this.M2_3.Location = new System.Drawing.Point(0, 187);
            this.M2_3.Name = "M2_3";
            this.M2_3.Size = new System.Drawing.Size(760, 44);
            this.M2_3.TabIndex = 0;
            this.M2_3.FunctionClick += new System.EventHandler(this.M2_3_FunctionClick);
            // 
            // M2_2
            // 
            this.M2_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.M2_2.Controls.Add(this.txtRQ);
            this.M2_2.Controls.Add(this.txtDH);
            this.M2_2.Controls.Add(this.txtDHDH);
            this.M2_2.Controls.Add(this.txtGYS);
            this.M2_2.Controls.Add(this.txtJBR);
            this.M2_2.Controls.Add(this.txtDHMD);
            this.M2_2.Controls.Add(this.txtZJE);
            this.M2_2.Controls.Add(this.txtSFJE);
            this.M2_2.Controls.Add(this.txtBZ);
            this.M2_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.M2_2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M2_2.Location = new System.Drawing.Point(0, 36);
            this.M2_2.Name = "M2_2";
            this.M2_2.Padding = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.M2_2.Size = new System.Drawing.Size(760, 151);
            this.M2_2.TabIndex = 0;
            // 
            // txtRQ
            // 
            this.txtRQ.BackColor = System.Drawing.Color.Transparent;
            this.txtRQ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtRQ.Format = "yyyy-MM-dd HH:mm:ss";
            this.txtRQ.Location = new System.Drawing.Point(1, 3);
            this.txtRQ.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtRQ.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txtRQ.Name = "txtRQ";
            this.txtRQ.ReadOnly = true;
            this.txtRQ.Size = new System.Drawing.Size(242, 30);
            this.txtRQ.TabIndex = 0;
            this.txtRQ.Title = "开单日期：";
            this.txtRQ.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtRQ.TitleWidth = 80;
            this.txtRQ.Value = new System.DateTime(2023, 4, 3, 16, 41, 17, 745);
            // 
            // txtDH
            // 
            this.txtDH.BackColor = System.Drawing.Color.Transparent;
            this.txtDH.Buttom = false;
            this.txtDH.ButtomText = "";
            this.txtDH.DataType = null;
            this.txtDH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtDH.Location = new System.Drawing.Point(253, 3);
            this.txtDH.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtDH.Name = "txtDH";
            this.txtDH.Need_flag = false;
            this.txtDH.PasswordChar = '\0';
            this.txtDH.Prompt = "单号";
            this.txtDH.ReadOnly = false;
            this.txtDH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDH.Size = new System.Drawing.Size(244, 30);
            this.txtDH.TabIndex = 0;
            this.txtDH.Title = "单号：";
            this.txtDH.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDH.TitleWidth = 80;
            this.txtDH.Value = "";
            // 
            // txtDHDH
            // 
            this.txtDHDH.BackColor = System.Drawing.Color.Transparent;
            this.txtDHDH.Buttom = true;
            this.txtDHDH.ButtomText = "";
            this.txtDHDH.DataType = null;
            this.txtDHDH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDHDH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtDHDH.Location = new System.Drawing.Point(507, 3);
            this.txtDHDH.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtDHDH.Name = "txtDHDH";
            this.txtDHDH.Need_flag = false;
            this.txtDHDH.PasswordChar = '\0';
            this.txtDHDH.Prompt = "请输入";
            this.txtDHDH.ReadOnly = false;
            this.txtDHDH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDHDH.Size = new System.Drawing.Size(242, 30);
            this.txtDHDH.TabIndex = 1;
            this.txtDHDH.Title = "订货单号：";
            this.txtDHDH.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDHDH.TitleWidth = 80;
            this.txtDHDH.Value = "";
            this.txtDHDH.ButtonClick += new JalriMex.ERP.UI.TextBoxEx.ButtonClickHandle(this.TxtDHDH_ButtonClick);
            // 
            // txtGYS
            // 
            this.txtGYS.BackColor = System.Drawing.Color.Transparent;
            this.txtGYS.Buttom = true;
            this.txtGYS.ButtomText = "";
            this.txtGYS.DataType = null;
            this.txtGYS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtGYS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtGYS.Location = new System.Drawing.Point(1, 37);
            this.txtGYS.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtGYS.Name = "txtGYS";
            this.txtGYS.Need_flag = false;
            this.txtGYS.PasswordChar = '\0';
            this.txtGYS.Prompt = "请输入";
            this.txtGYS.ReadOnly = false;
            this.txtGYS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtGYS.Size = new System.Drawing.Size(242, 30);
            this.txtGYS.TabIndex = 0;
            this.txtGYS.Title = "供应商：";
            this.txtGYS.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtGYS.TitleWidth = 80;
            this.txtGYS.Value = "";
            this.txtGYS.TextKeyUp += new JalriMex.ERP.UI.TextBoxEx.KeyUpHandle(this.TxtGYS_TextKeyUp);
            this.txtGYS.ButtonClick += new JalriMex.ERP.UI.TextBoxEx.ButtonClickHandle(this.TxtGys_ButtonClick);
            // 
            // txtJBR
            // 
            this.txtJBR.BackColor = System.Drawing.Color.Transparent;
            this.txtJBR.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtJBR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtJBR.Items = null;
            this.txtJBR.Location = new System.Drawing.Point(253, 37);
            this.txtJBR.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtJBR.Name = "txtJBR";
            this.txtJBR.Size = new System.Drawing.Size(244, 30);
            this.txtJBR.TabIndex = 0;
            this.txtJBR.Title = "经办人：";
            this.txtJBR.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtJBR.TitleWidth = 80;
            this.txtJBR.Value = "";
            // 
            // txtDHMD
            // 
            this.txtDHMD.BackColor = System.Drawing.Color.Transparent;
            this.txtDHMD.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDHMD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtDHMD.Items = null;
            this.txtDHMD.Location = new System.Drawing.Point(507, 37);
            this.txtDHMD.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtDHMD.Name = "txtDHMD";
            this.txtDHMD.Size = new System.Drawing.Size(242, 30);
            this.txtDHMD.TabIndex = 0;
            this.txtDHMD.Title = "收货门店：";
            this.txtDHMD.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDHMD.TitleWidth = 80;
            this.txtDHMD.Value = "";
            // 
            // txtZJE
            // 
            this.txtZJE.BackColor = System.Drawing.Color.Transparent;
            this.txtZJE.Digit = 2;
            this.txtZJE.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtZJE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtZJE.Location = new System.Drawing.Point(1, 71);
            this.txtZJE.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtZJE.Name = "txtZJE";
            this.txtZJE.ReadOnly = false;
            this.txtZJE.Size = new System.Drawing.Size(243, 30);
            this.txtZJE.TabIndex = 0;
            this.txtZJE.Title = "总金额：";
            this.txtZJE.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtZJE.TitleWidth = 80;
            this.txtZJE.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtSFJE
            // 
            this.txtSFJE.BackColor = System.Drawing.Color.Transparent;
            this.txtSFJE.Digit = 2;
            this.txtSFJE.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSFJE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtSFJE.Location = new System.Drawing.Point(254, 71);
            this.txtSFJE.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtSFJE.Name = "txtSFJE";
            this.txtSFJE.ReadOnly = false;
            this.txtSFJE.Size = new System.Drawing.Size(243, 30);
            this.txtSFJE.TabIndex = 2;
            this.txtSFJE.Title = "实付金额：";
            this.txtSFJE.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSFJE.TitleWidth = 80;
            this.txtSFJE.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtBZ
            // 
            this.txtBZ.BackColor = System.Drawing.Color.Transparent;
            this.txtBZ.Buttom = false;
            this.txtBZ.ButtomText = "";
            this.txtBZ.DataType = null;
            this.txtBZ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBZ.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtBZ.Location = new System.Drawing.Point(1, 105);
            this.txtBZ.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtBZ.Name = "txtBZ";
            this.txtBZ.Need_flag = false;
            this.txtBZ.PasswordChar = '\0';
            this.txtBZ.Prompt = "请输入";
            this.txtBZ.ReadOnly = false;
            this.txtBZ.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtBZ.Size = new System.Drawing.Size(494, 30);
            this.txtBZ.TabIndex = 0;
            this.txtBZ.Title = "备注：";
            this.txtBZ.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtBZ.TitleWidth = 80;
            this.txtBZ.Value = "";
            // 
            // M2_1
            // 
            this.M2_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(253)))));
            this.M2_1.Controls.Add(this.M2_101);
            this.M2_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.M2_1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.M2_1.Location = new System.Drawing.Point(0, 0);
            this.M2_1.Name = "M2_1";
            this.M2_1.Size = new System.Drawing.Size(760, 36);
            this.M2_1.TabIndex = 2;
            this.M2_1.Text = "采购收货";
            this.M2_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // M2_101
            // 
            this.M2_101.BackColor = System.Drawing.Color.Transparent;
            this.M2_101.ForeColor = System.Drawing.Color.White;
            this.M2_101.Image = global::JalriMex.ERP.Properties.Resources.statusBill;
            this.M2_101.Location = new System.Drawing.Point(69, 8);
            this.M2_101.Name = "M2_101";
            this.M2_101.Size = new System.Drawing.Size(55, 21);
            this.M2_101.TabIndex = 3;
            this.M2_101.Text = "未审核";
            this.M2_101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // M0
            // 
            this.M0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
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
            this.H0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.H0.Dock = System.Windows.Forms.DockStyle.Top;
            this.H0.Location = new System.Drawing.Point(0, 0);
            this.H0.Name = "H0";
            this.H0.Size = new System.Drawing.Size(1280, 60);
            this.H0.TabIndex = 1;
            // 
            // FrmCGSH
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1280, 724);
            this.Controls.Add(this.M0);
            this.Name = "FrmCGSH";
            this.Text = "采购收货";
            this.Load += new System.EventHandler(this.FrmCGSH_Load);
            this.M1_2.ResumeLayout(false);
            this.M1.Panel1.ResumeLayout(false);
            this.M1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.M1)).EndInit();
            this.M1.ResumeLayout(false);
            this.M2_2.ResumeLayout(false);
            this.M2_1.ResumeLayout(false);
            this.M0.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Panel M0;
        private Menu H0;
        private System.Windows.Forms.Label M1_1;
        private DataGridViewEx M1_4;
        private RadioButtonGroup headStatus;
        private LabelEx headSearch;
        private LabelEx headMore;
        private ComboBoxEx headDHMD;
        private ComboBoxEx headJBR;
        private ComboBoxEx headZDR;
        private System.Windows.Forms.Label M2_1;
        private System.Windows.Forms.FlowLayoutPanel M1_3;
        private TextBoxEx headGYS;
        private DateTimeEx headKDRQ1;
        private DateTimeEx headKDRQ2;
        private System.Windows.Forms.Label M2_101;
        private TextBoxEx txtDHDH;
        private NumericEx txtSFJE;
    }
}
