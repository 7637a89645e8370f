namespace JalriMex.ERP.UI
{
    partial class FrmXSDD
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

        private void InitializeComponent()
        {
            this.M0 = new System.Windows.Forms.Panel();
            this.H0 = new Menu();
            this.M2_1 = new System.Windows.Forms.Label();
            this.M2_101 = new System.Windows.Forms.Label();
            this.M2_2 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtBZ = new TextBoxEx();
            this.txtSSJE = new NumericEx();
            this.txtYHJE = new NumericEx();
            this.txtYSJE = new NumericEx();
            this.txtZJE = new NumericEx();
            this.txtSKFS = new ComboBoxEx();
            this.txtSHDZ = new TextBoxEx();
            this.txtSHDH = new TextBoxEx();
            this.txtSHR = new TextBoxEx();
            this.txtSHMD = new ComboBoxEx();
            this.txtJBR = new ComboBoxEx();
            this.txtKH = new TextBoxEx();
            this.txtDH = new TextBoxEx();
            this.txtRQ = new DateTimeEx();
            this.M2_3 = new BodyMenu();
            this.M2_4 = new DataGridViewEx();
            this.M1_1 = new System.Windows.Forms.Label();
            this.M1_2 = new System.Windows.Forms.FlowLayoutPanel();
            this.headZDR = new ComboBoxEx();
            this.headJBR = new ComboBoxEx();
            this.headSHMD = new ComboBoxEx();
            this.headKH = new TextBoxEx();
            this.headMore = new LabelEx();
            this.headSearch = new LabelEx();
            this.headKDRQ2 = new DateTimeEx();
            this.headKDRQ1 = new DateTimeEx();
            this.headStatus = new RadioButtonGroup();
            this.headDH = new TextBoxEx();
            this.M1_3 = new System.Windows.Forms.FlowLayoutPanel();
            this.M1_4 = new DataGridViewEx();
            this.M1 = new System.Windows.Forms.SplitContainer();
            this.M0.SuspendLayout();
            this.M2_1.SuspendLayout();
            this.M2_2.SuspendLayout();
            this.M1_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.M1)).BeginInit();
            this.M1.Panel1.SuspendLayout();
            this.M1.Panel2.SuspendLayout();
            this.M1.SuspendLayout();
            this.SuspendLayout();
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
            // M2_1
            // 
            this.M2_1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.M2_1.Controls.Add(this.M2_101);
            this.M2_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.M2_1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.M2_1.Location = new System.Drawing.Point(0, 0);
            this.M2_1.Name = "M2_1";
            this.M2_1.Size = new System.Drawing.Size(760, 36);
            this.M2_1.TabIndex = 2;
            this.M2_1.Text = "销售订单";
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
            this.M2_101.Text = "已审核";
            this.M2_101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // M2_2
            // 
            this.M2_2.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.M2_2.Controls.Add(this.txtRQ);
            this.M2_2.Controls.Add(this.txtDH);
            this.M2_2.Controls.Add(this.txtKH);
            this.M2_2.Controls.Add(this.txtJBR);
            this.M2_2.Controls.Add(this.txtSHMD);
            this.M2_2.Controls.Add(this.txtSHR);
            this.M2_2.Controls.Add(this.txtSHDH);
            this.M2_2.Controls.Add(this.txtSHDZ);
            this.M2_2.Controls.Add(this.txtSKFS);
            this.M2_2.Controls.Add(this.txtZJE);
            this.M2_2.Controls.Add(this.txtYSJE);
            this.M2_2.Controls.Add(this.txtYHJE);
            this.M2_2.Controls.Add(this.txtSSJE);
            this.M2_2.Controls.Add(this.txtBZ);
            this.M2_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.M2_2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M2_2.Location = new System.Drawing.Point(0, 36);
            this.M2_2.Name = "M2_2";
            this.M2_2.Padding = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.M2_2.Size = new System.Drawing.Size(760, 175);
            this.M2_2.TabIndex = 0;
            // 
            // txtBZ
            // 
            this.txtBZ.BackColor = System.Drawing.Color.Transparent;
            this.txtBZ.Buttom = false;
            this.txtBZ.DataType = null;
            this.txtBZ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBZ.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtBZ.Location = new System.Drawing.Point(253, 139);
            this.txtBZ.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtBZ.Name = "txtBZ";
            this.txtBZ.PasswordChar = '\0';
            this.txtBZ.Prompt = "请输入";
            this.txtBZ.ReadOnly = false;
            this.txtBZ.Size = new System.Drawing.Size(494, 30);
            this.txtBZ.TabIndex = 0;
            this.txtBZ.Title = "备注：";
            this.txtBZ.TitleWidth = 80;
            this.txtBZ.Value = "";
            // 
            // txtSSJE
            // 
            this.txtSSJE.BackColor = System.Drawing.Color.Transparent;
            this.txtSSJE.Digit = 2;
            this.txtSSJE.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSSJE.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtSSJE.Location = new System.Drawing.Point(1, 139);
            this.txtSSJE.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtSSJE.Name = "txtSSJE";
            this.txtSSJE.ReadOnly = false;
            this.txtSSJE.Size = new System.Drawing.Size(242, 30);
            this.txtSSJE.TabIndex = 0;
            this.txtSSJE.Title = "付款金额：";
            this.txtSSJE.TitleWidth = 80;
            this.txtSSJE.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            // 
            // txtYHJE
            // 
            this.txtYHJE.BackColor = System.Drawing.Color.Transparent;
            this.txtYHJE.Digit = 2;
            this.txtYHJE.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtYHJE.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtYHJE.Location = new System.Drawing.Point(505, 105);
            this.txtYHJE.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtYHJE.Name = "txtYHJE";
            this.txtYHJE.ReadOnly = false;
            this.txtYHJE.Size = new System.Drawing.Size(242, 30);
            this.txtYHJE.TabIndex = 0;
            this.txtYHJE.Title = "优惠金额：";
            this.txtYHJE.TitleWidth = 80;
            this.txtYHJE.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            this.txtYHJE.ValueChanged += new NumericEx.ValueChangedHandle(this.TxtYHJE_ValueChanged);
            // 
            // txtYSJE
            // 
            this.txtYSJE.BackColor = System.Drawing.Color.Transparent;
            this.txtYSJE.Digit = 2;
            this.txtYSJE.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtYSJE.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtYSJE.Location = new System.Drawing.Point(253, 105);
            this.txtYSJE.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtYSJE.Name = "txtYSJE";
            this.txtYSJE.ReadOnly = false;
            this.txtYSJE.Size = new System.Drawing.Size(242, 30);
            this.txtYSJE.TabIndex = 0;
            this.txtYSJE.Title = "应收金额：";
            this.txtYSJE.TitleWidth = 80;
            this.txtYSJE.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            // 
            // txtZJE
            // 
            this.txtZJE.BackColor = System.Drawing.Color.Transparent;
            this.txtZJE.Digit = 2;
            this.txtZJE.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtZJE.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtZJE.Location = new System.Drawing.Point(1, 105);
            this.txtZJE.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtZJE.Name = "txtZJE";
            this.txtZJE.ReadOnly = false;
            this.txtZJE.Size = new System.Drawing.Size(242, 30);
            this.txtZJE.TabIndex = 0;
            this.txtZJE.Title = "总金额：";
            this.txtZJE.TitleWidth = 80;
            this.txtZJE.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            // 
            // txtSKFS
            // 
            this.txtSKFS.BackColor = System.Drawing.Color.Transparent;
            this.txtSKFS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSKFS.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtSKFS.Items = null;
            this.txtSKFS.Location = new System.Drawing.Point(505, 71);
            this.txtSKFS.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtSKFS.Name = "txtSKFS";
            this.txtSKFS.Size = new System.Drawing.Size(242, 30);
            this.txtSKFS.TabIndex = 0;
            this.txtSKFS.Title = "收款方式：";
            this.txtSKFS.TitleWidth = 80;
            this.txtSKFS.Value = "";
            // 
            // txtSHDZ
            // 
            this.txtSHDZ.BackColor = System.Drawing.Color.Transparent;
            this.txtSHDZ.Buttom = false;
            this.txtSHDZ.DataType = null;
            this.txtSHDZ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSHDZ.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtSHDZ.Location = new System.Drawing.Point(253, 71);
            this.txtSHDZ.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtSHDZ.Name = "txtSHDZ";
            this.txtSHDZ.PasswordChar = '\0';
            this.txtSHDZ.Prompt = "请输入";
            this.txtSHDZ.ReadOnly = false;
            this.txtSHDZ.Size = new System.Drawing.Size(242, 30);
            this.txtSHDZ.TabIndex = 0;
            this.txtSHDZ.Title = "收货地址：";
            this.txtSHDZ.TitleWidth = 80;
            this.txtSHDZ.Value = "";
            // 
            // txtSHDH
            // 
            this.txtSHDH.BackColor = System.Drawing.Color.Transparent;
            this.txtSHDH.Buttom = false;
            this.txtSHDH.DataType = null;
            this.txtSHDH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSHDH.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtSHDH.Location = new System.Drawing.Point(1, 71);
            this.txtSHDH.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtSHDH.Name = "txtSHDH";
            this.txtSHDH.PasswordChar = '\0';
            this.txtSHDH.Prompt = "请输入";
            this.txtSHDH.ReadOnly = false;
            this.txtSHDH.Size = new System.Drawing.Size(242, 30);
            this.txtSHDH.TabIndex = 0;
            this.txtSHDH.Title = "收货电话：";
            this.txtSHDH.TitleWidth = 80;
            this.txtSHDH.Value = "";
            // 
            // txtSHR
            // 
            this.txtSHR.BackColor = System.Drawing.Color.Transparent;
            this.txtSHR.Buttom = false;
            this.txtSHR.DataType = null;
            this.txtSHR.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSHR.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtSHR.Location = new System.Drawing.Point(505, 37);
            this.txtSHR.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtSHR.Name = "txtSHR";
            this.txtSHR.PasswordChar = '\0';
            this.txtSHR.Prompt = "请输入";
            this.txtSHR.ReadOnly = false;
            this.txtSHR.Size = new System.Drawing.Size(242, 30);
            this.txtSHR.TabIndex = 0;
            this.txtSHR.Title = "收货人：";
            this.txtSHR.TitleWidth = 80;
            this.txtSHR.Value = "";
            // 
            // txtSHMD
            // 
            this.txtSHMD.BackColor = System.Drawing.Color.Transparent;
            this.txtSHMD.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSHMD.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtSHMD.Items = null;
            this.txtSHMD.Location = new System.Drawing.Point(253, 37);
            this.txtSHMD.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtSHMD.Name = "txtSHMD";
            this.txtSHMD.Size = new System.Drawing.Size(242, 30);
            this.txtSHMD.TabIndex = 0;
            this.txtSHMD.Title = "送货门店：";
            this.txtSHMD.TitleWidth = 80;
            this.txtSHMD.Value = "";
            // 
            // txtJBR
            // 
            this.txtJBR.BackColor = System.Drawing.Color.Transparent;
            this.txtJBR.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtJBR.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtJBR.Items = null;
            this.txtJBR.Location = new System.Drawing.Point(1, 37);
            this.txtJBR.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtJBR.Name = "txtJBR";
            this.txtJBR.Size = new System.Drawing.Size(242, 30);
            this.txtJBR.TabIndex = 0;
            this.txtJBR.Title = "经办人：";
            this.txtJBR.TitleWidth = 80;
            this.txtJBR.Value = "";
            // 
            // txtKH
            // 
            this.txtKH.BackColor = System.Drawing.Color.Transparent;
            this.txtKH.Buttom = true;
            this.txtKH.DataType = null;
            this.txtKH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtKH.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtKH.Location = new System.Drawing.Point(505, 3);
            this.txtKH.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtKH.Name = "txtKH";
            this.txtKH.PasswordChar = '\0';
            this.txtKH.Prompt = "请输入";
            this.txtKH.ReadOnly = false;
            this.txtKH.Size = new System.Drawing.Size(242, 30);
            this.txtKH.TabIndex = 0;
            this.txtKH.Title = "客户：";
            this.txtKH.TitleWidth = 80;
            this.txtKH.Value = "";
            this.txtKH.ButtonClick += new TextBoxEx.ButtonClickHandle(this.TxtKH_ButtonClick);
            // 
            // txtDH
            // 
            this.txtDH.BackColor = System.Drawing.Color.Transparent;
            this.txtDH.Buttom = false;
            this.txtDH.DataType = null;
            this.txtDH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDH.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtDH.Location = new System.Drawing.Point(253, 3);
            this.txtDH.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtDH.Name = "txtDH";
            this.txtDH.PasswordChar = '\0';
            this.txtDH.Prompt = "请输入";
            this.txtDH.ReadOnly = false;
            this.txtDH.Size = new System.Drawing.Size(242, 30);
            this.txtDH.TabIndex = 0;
            this.txtDH.Title = "单号：";
            this.txtDH.TitleWidth = 80;
            this.txtDH.Value = "";
            // 
            // txtRQ
            // 
            this.txtRQ.BackColor = System.Drawing.Color.Transparent;
            this.txtRQ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtRQ.Format = "yyyy-MM-dd HH:mm:ss";
            this.txtRQ.Location = new System.Drawing.Point(1, 3);
            this.txtRQ.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtRQ.Name = "txtRQ";
            this.txtRQ.ReadOnly = true;
            this.txtRQ.Size = new System.Drawing.Size(242, 30);
            this.txtRQ.TabIndex = 0;
            this.txtRQ.Title = "开单日期：";
            this.txtRQ.TitleWidth = 80;
            this.txtRQ.Value = new System.DateTime(2023, 4, 3, 16, 41, 17, 745);
            // 
            // M2_3
            // 
            this.M2_3.BackColor = System.Drawing.Color.White;
            this.M2_3.Dock = System.Windows.Forms.DockStyle.Top;
            this.M2_3.Location = new System.Drawing.Point(0, 211);
            this.M2_3.Name = "M2_3";
            this.M2_3.Size = new System.Drawing.Size(760, 44);
            this.M2_3.TabIndex = 0;
            this.M2_3.FunctionClick += new System.EventHandler(this.M2_3_FunctionClick);
            // 
            // M2_4
            // 
            this.M2_4.BackColor = System.Drawing.Color.White;
            this.M2_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M2_4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M2_4.Location = new System.Drawing.Point(0, 255);
            this.M2_4.Name = "M2_4";
            this.M2_4.Size = new System.Drawing.Size(760, 409);
            this.M2_4.SumField = null;
            this.M2_4.TabIndex = 0;
            // 
            // M1_1
            // 
            this.M1_1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.M1_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.M1_1.Location = new System.Drawing.Point(0, 0);
            this.M1_1.Name = "M1_1";
            this.M1_1.Size = new System.Drawing.Size(510, 36);
            this.M1_1.TabIndex = 1;
            this.M1_1.Text = "销售订单列表";
            this.M1_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // M1_2
            // 
            this.M1_2.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.M1_2.Controls.Add(this.headDH);
            this.M1_2.Controls.Add(this.headStatus);
            this.M1_2.Controls.Add(this.headKDRQ1);
            this.M1_2.Controls.Add(this.headKDRQ2);
            this.M1_2.Controls.Add(this.headSearch);
            this.M1_2.Controls.Add(this.headMore);
            this.M1_2.Controls.Add(this.headKH);
            this.M1_2.Controls.Add(this.headSHMD);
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
            // headZDR
            // 
            this.headZDR.BackColor = System.Drawing.Color.Transparent;
            this.headZDR.Items = null;
            this.headZDR.Location = new System.Drawing.Point(258, 116);
            this.headZDR.Name = "headZDR";
            this.headZDR.Size = new System.Drawing.Size(244, 30);
            this.headZDR.TabIndex = 9;
            this.headZDR.Title = "制单人：";
            this.headZDR.TitleWidth = 68;
            this.headZDR.Value = null;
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
            this.headJBR.TitleWidth = 68;
            this.headJBR.Value = null;
            // 
            // headSHMD
            // 
            this.headSHMD.BackColor = System.Drawing.Color.Transparent;
            this.headSHMD.Items = null;
            this.headSHMD.Location = new System.Drawing.Point(258, 80);
            this.headSHMD.Name = "headSHMD";
            this.headSHMD.Size = new System.Drawing.Size(244, 30);
            this.headSHMD.TabIndex = 7;
            this.headSHMD.Title = "送货门店：";
            this.headSHMD.TitleWidth = 68;
            this.headSHMD.Value = null;
            // 
            // headKH
            // 
            this.headKH.BackColor = System.Drawing.Color.Transparent;
            this.headKH.Buttom = true;
            this.headKH.DataType = null;
            this.headKH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headKH.Location = new System.Drawing.Point(8, 80);
            this.headKH.Name = "headKH";
            this.headKH.PasswordChar = '\0';
            this.headKH.Prompt = "请输入";
            this.headKH.ReadOnly = false;
            this.headKH.Size = new System.Drawing.Size(244, 30);
            this.headKH.TabIndex = 10;
            this.headKH.Title = "客户：";
            this.headKH.TitleWidth = 68;
            this.headKH.Value = "";
            this.headKH.ButtonClick += new TextBoxEx.ButtonClickHandle(this.HeadKH_ButtonClick);
            // 
            // headMore
            // 
            this.headMore._BackColor = System.Drawing.Color.White;
            this.headMore._Border = 0;
            this.headMore._BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.headMore._Radius = 10;
            this.headMore.BackColor = System.Drawing.Color.Transparent;
            this.headMore.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headMore.ForeColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.headMore.Location = new System.Drawing.Point(379, 44);
            this.headMore.Margin = new System.Windows.Forms.Padding(3);
            this.headMore.Name = "headMore";
            this.headMore.Size = new System.Drawing.Size(90, 30);
            this.headMore.TabIndex = 5;
            this.headMore.Text = "展开更多";
            this.headMore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headMore.Click += new System.EventHandler(this.HeadMore_Click);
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
            this.headSearch.Location = new System.Drawing.Point(303, 44);
            this.headSearch.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.headSearch.Name = "headSearch";
            this.headSearch.Size = new System.Drawing.Size(70, 30);
            this.headSearch.TabIndex = 4;
            this.headSearch.Text = "查询";
            this.headSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // headKDRQ2
            // 
            this.headKDRQ2.BackColor = System.Drawing.Color.Transparent;
            this.headKDRQ2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headKDRQ2.Format = "yyyy-MM-dd";
            this.headKDRQ2.Location = new System.Drawing.Point(172, 44);
            this.headKDRQ2.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.headKDRQ2.Name = "headKDRQ2";
            this.headKDRQ2.ReadOnly = true;
            this.headKDRQ2.Size = new System.Drawing.Size(108, 30);
            this.headKDRQ2.TabIndex = 12;
            this.headKDRQ2.Title = "-";
            this.headKDRQ2.TitleWidth = 13;
            this.headKDRQ2.Value = new System.DateTime(2023, 4, 3, 16, 41, 17, 745);
            // 
            // headKDRQ1
            // 
            this.headKDRQ1.BackColor = System.Drawing.Color.Transparent;
            this.headKDRQ1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headKDRQ1.Format = "yyyy-MM-dd";
            this.headKDRQ1.Location = new System.Drawing.Point(8, 44);
            this.headKDRQ1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.headKDRQ1.Name = "headKDRQ1";
            this.headKDRQ1.ReadOnly = true;
            this.headKDRQ1.Size = new System.Drawing.Size(164, 30);
            this.headKDRQ1.TabIndex = 11;
            this.headKDRQ1.Title = "开单日期：";
            this.headKDRQ1.TitleWidth = 68;
            this.headKDRQ1.Value = new System.DateTime(2023, 4, 3, 16, 41, 17, 745);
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
            // headDH
            // 
            this.headDH.BackColor = System.Drawing.Color.Transparent;
            this.headDH.Buttom = false;
            this.headDH.DataType = null;
            this.headDH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headDH.Location = new System.Drawing.Point(8, 8);
            this.headDH.Name = "headDH";
            this.headDH.PasswordChar = '\0';
            this.headDH.Prompt = "单号/备注";
            this.headDH.ReadOnly = false;
            this.headDH.Size = new System.Drawing.Size(272, 30);
            this.headDH.TabIndex = 0;
            this.headDH.Title = "单号：";
            this.headDH.TitleWidth = 68;
            this.headDH.Value = "";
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
            // M1_4
            // 
            this.M1_4.BackColor = System.Drawing.Color.White;
            this.M1_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M1_4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M1_4.Location = new System.Drawing.Point(0, 117);
            this.M1_4.Name = "M1_4";
            this.M1_4.Size = new System.Drawing.Size(510, 547);
            this.M1_4.SumField = null;
            this.M1_4.TabIndex = 2;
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
            // FrmXSDD
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1280, 724);
            this.Controls.Add(this.M0);
            this.Name = "FrmXSDD";
            this.Text = "销售订单";
            this.Load += new System.EventHandler(this.FrmXSDD_Load);
            this.M0.ResumeLayout(false);
            this.M2_1.ResumeLayout(false);
            this.M2_2.ResumeLayout(false);
            this.M1_2.ResumeLayout(false);
            this.M1.Panel1.ResumeLayout(false);
            this.M1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.M1)).EndInit();
            this.M1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel M0;
        private Menu H0;
        private System.Windows.Forms.SplitContainer M1;
        private DataGridViewEx M1_4;
        private System.Windows.Forms.FlowLayoutPanel M1_3;
        private System.Windows.Forms.FlowLayoutPanel M1_2;
        private TextBoxEx headDH;
        private RadioButtonGroup headStatus;
        private DateTimeEx headKDRQ1;
        private DateTimeEx headKDRQ2;
        private LabelEx headSearch;
        private LabelEx headMore;
        private TextBoxEx headKH;
        private ComboBoxEx headSHMD;
        private ComboBoxEx headJBR;
        private ComboBoxEx headZDR;
        private System.Windows.Forms.Label M1_1;
        private DataGridViewEx M2_4;
        private BodyMenu M2_3;
        private System.Windows.Forms.FlowLayoutPanel M2_2;
        private DateTimeEx txtRQ;
        private TextBoxEx txtDH;
        private TextBoxEx txtKH;
        private ComboBoxEx txtJBR;
        private ComboBoxEx txtSHMD;
        private TextBoxEx txtSHR;
        private TextBoxEx txtSHDH;
        private TextBoxEx txtSHDZ;
        private ComboBoxEx txtSKFS;
        private NumericEx txtZJE;
        private NumericEx txtYSJE;
        private NumericEx txtYHJE;
        private NumericEx txtSSJE;
        private TextBoxEx txtBZ;
        private System.Windows.Forms.Label M2_1;
        private System.Windows.Forms.Label M2_101;
    }
}
