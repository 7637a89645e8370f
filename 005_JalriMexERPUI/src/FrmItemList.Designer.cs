namespace JalriMex.ERP.UI
{
    partial class FrmItemList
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
            this.M0 = new System.Windows.Forms.Panel();
            this.M1 = new System.Windows.Forms.SplitContainer();
            this.lab_fl_edit = new ButtonExEx();
            this.lab_fl_refresh = new ButtonExEx();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.M1_1 = new System.Windows.Forms.Label();
            this.M2_2 = new DataGridViewEx();
            this.M2_1 = new System.Windows.Forms.Label();
            this.M1_2 = new System.Windows.Forms.FlowLayoutPanel();
            this.headName = new TextBoxEx();
            this.labelEx1 = new LabelEx();
            this.cbx_STATE = new System.Windows.Forms.ComboBox();
            this.headGYS = new UCSearch();
            this.txtPP = new UCSearch();
            this.headKDRQ1 = new DateTimeExEx();
            this.headKDRQ2 = new DateTimeExEx();
            this.headGG = new TextBoxEx();
            this.headCD = new TextBoxEx();
            this.headSearch = new ButtonExEx();
            this.H0 = new Menu();
            this.labelEx2 = new LabelEx();
            this.cbx_czfs = new System.Windows.Forms.ComboBox();
            this.labelEx3 = new LabelEx();
            this.cbx_type = new System.Windows.Forms.ComboBox();
            this.M0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.M1)).BeginInit();
            this.M1.Panel1.SuspendLayout();
            this.M1.Panel2.SuspendLayout();
            this.M1.SuspendLayout();
            this.M1_2.SuspendLayout();
            this.SuspendLayout();
            // 
            // M0
            // 
            this.M0.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.M0.Controls.Add(this.M1);
            this.M0.Controls.Add(this.M1_2);
            this.M0.Controls.Add(this.H0);
            this.M0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M0.Location = new System.Drawing.Point(0, 0);
            this.M0.Name = "M0";
            this.M0.Size = new System.Drawing.Size(1280, 724);
            this.M0.TabIndex = 2;
            // 
            // M1
            // 
            this.M1.BackColor = System.Drawing.Color.Transparent;
            this.M1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.M1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M1.IsSplitterFixed = true;
            this.M1.Location = new System.Drawing.Point(0, 140);
            this.M1.Name = "M1";
            this.M1.Panel1.BackColor = System.Drawing.Color.White;
            this.M1.Panel1.Controls.Add(this.lab_fl_edit);
            this.M1.Panel1.Controls.Add(this.lab_fl_refresh);
            this.M1.Panel1.Controls.Add(this.treeView1);
            this.M1.Panel1.Controls.Add(this.M1_1);
            this.M1.Panel1MinSize = 0;
            this.M1.Panel2.BackColor = System.Drawing.Color.White;
            this.M1.Panel2.Controls.Add(this.M2_2);
            this.M1.Panel2.Controls.Add(this.M2_1);
            this.M1.Panel2MinSize = 0;
            this.M1.Size = new System.Drawing.Size(1280, 584);
            this.M1.SplitterDistance = 210;
            this.M1.SplitterWidth = 5;
            this.M1.TabIndex = 0;
            this.M1.TabStop = false;
            // 
            // lab_fl_edit
            // 
            this.lab_fl_edit._BackColor = System.Drawing.Color.White;
            this.lab_fl_edit._Border = 0;
            this.lab_fl_edit._BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.lab_fl_edit._Radius = 10;
            this.lab_fl_edit.FlatAppearance.BorderSize = 0;
            this.lab_fl_edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lab_fl_edit.ForeColor = System.Drawing.Color.Blue;
            this.lab_fl_edit.IsSwitchStyle_Enable = true;
            this.lab_fl_edit.Location = new System.Drawing.Point(104, 6);
            this.lab_fl_edit.Name = "lab_fl_edit";
            this.lab_fl_edit.Size = new System.Drawing.Size(40, 23);
            this.lab_fl_edit.TabIndex = 17;
            this.lab_fl_edit.Text = "编辑";
            this.lab_fl_edit.UseVisualStyleBackColor = true;
            // 
            // lab_fl_refresh
            // 
            this.lab_fl_refresh._BackColor = System.Drawing.Color.White;
            this.lab_fl_refresh._Border = 0;
            this.lab_fl_refresh._BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.lab_fl_refresh._Radius = 10;
            this.lab_fl_refresh.FlatAppearance.BorderSize = 0;
            this.lab_fl_refresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lab_fl_refresh.ForeColor = System.Drawing.Color.Blue;
            this.lab_fl_refresh.IsSwitchStyle_Enable = true;
            this.lab_fl_refresh.Location = new System.Drawing.Point(156, 6);
            this.lab_fl_refresh.Name = "lab_fl_refresh";
            this.lab_fl_refresh.Size = new System.Drawing.Size(40, 23);
            this.lab_fl_refresh.TabIndex = 16;
            this.lab_fl_refresh.Text = "刷新";
            this.lab_fl_refresh.UseVisualStyleBackColor = true;
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.Color.White;
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.treeView1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.treeView1.Location = new System.Drawing.Point(0, 36);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(210, 548);
            this.treeView1.TabIndex = 0;
            // 
            // M1_1
            // 
            this.M1_1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.M1_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.M1_1.Location = new System.Drawing.Point(0, 0);
            this.M1_1.Name = "M1_1";
            this.M1_1.Size = new System.Drawing.Size(210, 36);
            this.M1_1.TabIndex = 1;
            this.M1_1.Text = "商品分类";
            this.M1_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // M2_2
            // 
            this.M2_2.BackColor = System.Drawing.Color.White;
            this.M2_2.ColNameEnabledList = null;
            this.M2_2.ColNameVisibleList = null;
            this.M2_2.DeleteKey_Enable = true;
            this.M2_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M2_2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M2_2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.M2_2.Location = new System.Drawing.Point(0, 36);
            this.M2_2.Name = "M2_2";
            this.M2_2.Size = new System.Drawing.Size(1065, 548);
            this.M2_2.SumField = null;
            this.M2_2.TabIndex = 0;
            // 
            // M2_1
            // 
            this.M2_1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.M2_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.M2_1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.M2_1.Location = new System.Drawing.Point(0, 0);
            this.M2_1.Name = "M2_1";
            this.M2_1.Size = new System.Drawing.Size(1065, 36);
            this.M2_1.TabIndex = 2;
            this.M2_1.Text = "商品列表";
            this.M2_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // M1_2
            // 
            this.M1_2.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.M1_2.Controls.Add(this.headName);
            this.M1_2.Controls.Add(this.labelEx1);
            this.M1_2.Controls.Add(this.cbx_STATE);
            this.M1_2.Controls.Add(this.headGYS);
            this.M1_2.Controls.Add(this.labelEx2);
            this.M1_2.Controls.Add(this.cbx_czfs);
            this.M1_2.Controls.Add(this.txtPP);
            this.M1_2.Controls.Add(this.labelEx3);
            this.M1_2.Controls.Add(this.cbx_type);
            this.M1_2.Controls.Add(this.headKDRQ1);
            this.M1_2.Controls.Add(this.headKDRQ2);
            this.M1_2.Controls.Add(this.headGG);
            this.M1_2.Controls.Add(this.headCD);
            this.M1_2.Controls.Add(this.headSearch);
            this.M1_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M1_2.Location = new System.Drawing.Point(0, 60);
            this.M1_2.Name = "M1_2";
            this.M1_2.Padding = new System.Windows.Forms.Padding(5);
            this.M1_2.Size = new System.Drawing.Size(1280, 80);
            this.M1_2.TabIndex = 0;
            // 
            // headName
            // 
            this.headName.BackColor = System.Drawing.Color.Transparent;
            this.headName.Buttom = false;
            this.headName.ButtomText = "";
            this.headName.DataType = null;
            this.headName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headName.Location = new System.Drawing.Point(8, 8);
            this.headName.Name = "headName";
            this.headName.Need_flag = false;
            this.headName.PasswordChar = '\0';
            this.headName.Prompt = "商品条码/编码/名称/助记码";
            this.headName.ReadOnly = false;
            this.headName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.headName.Size = new System.Drawing.Size(237, 30);
            this.headName.TabIndex = 0;
            this.headName.Title = "商品：";
            this.headName.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headName.TitleWidth = 44;
            this.headName.Value = "";
            // 
            // labelEx1
            // 
            this.labelEx1._BackColor = System.Drawing.Color.Transparent;
            this.labelEx1._Border = 0;
            this.labelEx1._BorderColor = System.Drawing.Color.White;
            this.labelEx1._Radius = 15;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEx1.Location = new System.Drawing.Point(251, 8);
            this.labelEx1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(44, 30);
            this.labelEx1.TabIndex = 904;
            this.labelEx1.Text = "状态：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbx_STATE
            // 
            this.cbx_STATE.BackColor = System.Drawing.Color.White;
            this.cbx_STATE.DropDownHeight = 200;
            this.cbx_STATE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_STATE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbx_STATE.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbx_STATE.ForeColor = System.Drawing.Color.Black;
            this.cbx_STATE.FormattingEnabled = true;
            this.cbx_STATE.IntegralHeight = false;
            this.cbx_STATE.Location = new System.Drawing.Point(295, 10);
            this.cbx_STATE.Margin = new System.Windows.Forms.Padding(0, 5, 3, 3);
            this.cbx_STATE.Name = "cbx_STATE";
            this.cbx_STATE.Size = new System.Drawing.Size(165, 25);
            this.cbx_STATE.TabIndex = 1;
            // 
            // headGYS
            // 
            this.headGYS.BackColor = System.Drawing.Color.Transparent;
            this.headGYS.DataType = null;
            this.headGYS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headGYS.Location = new System.Drawing.Point(466, 8);
            this.headGYS.Name = "headGYS";
            this.headGYS.Need_Value = false;
            this.headGYS.PasswordChar = '\0';
            this.headGYS.Prompt = "请输入";
            this.headGYS.ReadOnly = false;
            this.headGYS.ShowSearchButton = false;
            this.headGYS.Size = new System.Drawing.Size(319, 30);
            this.headGYS.TabIndex = 2;
            this.headGYS.Title = "供应商：";
            this.headGYS.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headGYS.TitleWidth = 56;
            this.headGYS.Value = "";
            // 
            // txtPP
            // 
            this.txtPP.BackColor = System.Drawing.Color.Transparent;
            this.txtPP.BorderColor = System.Drawing.Color.Gainsboro;
            this.txtPP.DataType = null;
            this.txtPP.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPP.Location = new System.Drawing.Point(1034, 8);
            this.txtPP.Name = "txtPP";
            this.txtPP.Need_Value = false;
            this.txtPP.PasswordChar = '\0';
            this.txtPP.Prompt = "请选择";
            this.txtPP.ReadOnly = false;
            this.txtPP.ShowSearchButton = false;
            this.txtPP.Size = new System.Drawing.Size(215, 30);
            this.txtPP.TabIndex = 4;
            this.txtPP.Title = "品牌：";
            this.txtPP.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtPP.TitleWidth = 44;
            this.txtPP.Value = "";
            // 
            // headKDRQ1
            // 
            this.headKDRQ1.BackColor = System.Drawing.Color.White;
            this.headKDRQ1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headKDRQ1.Format = "yyyy-MM-dd";
            this.headKDRQ1.Location = new System.Drawing.Point(251, 44);
            this.headKDRQ1.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.headKDRQ1.Name = "headKDRQ1";
            this.headKDRQ1.ReadOnly = true;
            this.headKDRQ1.Size = new System.Drawing.Size(178, 30);
            this.headKDRQ1.TabIndex = 6;
            this.headKDRQ1.Title = "建档日期：";
            this.headKDRQ1.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headKDRQ1.TitleWidth = 68;
            this.headKDRQ1.Value = new System.DateTime(2023, 11, 28, 0, 0, 0, 0);
            // 
            // headKDRQ2
            // 
            this.headKDRQ2.BackColor = System.Drawing.Color.White;
            this.headKDRQ2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headKDRQ2.Format = "yyyy-MM-dd";
            this.headKDRQ2.Location = new System.Drawing.Point(435, 44);
            this.headKDRQ2.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.headKDRQ2.Name = "headKDRQ2";
            this.headKDRQ2.ReadOnly = true;
            this.headKDRQ2.Size = new System.Drawing.Size(125, 30);
            this.headKDRQ2.TabIndex = 7;
            this.headKDRQ2.Title = "-";
            this.headKDRQ2.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headKDRQ2.TitleWidth = 13;
            this.headKDRQ2.Value = new System.DateTime(2023, 11, 28, 0, 0, 0, 0);
            // 
            // headGG
            // 
            this.headGG.BackColor = System.Drawing.Color.Transparent;
            this.headGG.Buttom = false;
            this.headGG.ButtomText = "";
            this.headGG.DataType = null;
            this.headGG.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headGG.Location = new System.Drawing.Point(566, 44);
            this.headGG.Name = "headGG";
            this.headGG.Need_flag = false;
            this.headGG.PasswordChar = '\0';
            this.headGG.Prompt = "商品规格";
            this.headGG.ReadOnly = false;
            this.headGG.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.headGG.Size = new System.Drawing.Size(237, 30);
            this.headGG.TabIndex = 8;
            this.headGG.Title = "规格：";
            this.headGG.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headGG.TitleWidth = 44;
            this.headGG.Value = "";
            // 
            // headCD
            // 
            this.headCD.BackColor = System.Drawing.Color.Transparent;
            this.headCD.Buttom = false;
            this.headCD.ButtomText = "";
            this.headCD.DataType = null;
            this.headCD.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headCD.Location = new System.Drawing.Point(809, 44);
            this.headCD.Name = "headCD";
            this.headCD.Need_flag = false;
            this.headCD.PasswordChar = '\0';
            this.headCD.Prompt = "商品产地";
            this.headCD.ReadOnly = false;
            this.headCD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.headCD.Size = new System.Drawing.Size(237, 30);
            this.headCD.TabIndex = 9;
            this.headCD.Title = "产地：";
            this.headCD.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headCD.TitleWidth = 44;
            this.headCD.Value = "";
            // 
            // headSearch
            // 
            this.headSearch._BackColor = System.Drawing.Color.White;
            this.headSearch._Border = 0;
            this.headSearch._BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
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
            this.headSearch.Location = new System.Drawing.Point(1069, 44);
            this.headSearch.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.headSearch.Name = "headSearch";
            this.headSearch.Size = new System.Drawing.Size(99, 30);
            this.headSearch.TabIndex = 19;
            this.headSearch.Text = "查询(F5)";
            this.headSearch.UseVisualStyleBackColor = false;
            this.headSearch.Click += new System.EventHandler(this.BtnSearch_Click);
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
            // labelEx2
            // 
            this.labelEx2._BackColor = System.Drawing.Color.Transparent;
            this.labelEx2._Border = 0;
            this.labelEx2._BorderColor = System.Drawing.Color.White;
            this.labelEx2._Radius = 15;
            this.labelEx2.BackColor = System.Drawing.Color.Transparent;
            this.labelEx2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEx2.Location = new System.Drawing.Point(791, 8);
            this.labelEx2.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(65, 30);
            this.labelEx2.TabIndex = 906;
            this.labelEx2.Text = "计量方式：";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbx_czfs
            // 
            this.cbx_czfs.BackColor = System.Drawing.Color.White;
            this.cbx_czfs.DropDownHeight = 200;
            this.cbx_czfs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_czfs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbx_czfs.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbx_czfs.ForeColor = System.Drawing.Color.Black;
            this.cbx_czfs.FormattingEnabled = true;
            this.cbx_czfs.IntegralHeight = false;
            this.cbx_czfs.Location = new System.Drawing.Point(856, 10);
            this.cbx_czfs.Margin = new System.Windows.Forms.Padding(0, 5, 3, 3);
            this.cbx_czfs.Name = "cbx_czfs";
            this.cbx_czfs.Size = new System.Drawing.Size(172, 25);
            this.cbx_czfs.TabIndex = 3;
            // 
            // labelEx3
            // 
            this.labelEx3._BackColor = System.Drawing.Color.Transparent;
            this.labelEx3._Border = 0;
            this.labelEx3._BorderColor = System.Drawing.Color.White;
            this.labelEx3._Radius = 15;
            this.labelEx3.BackColor = System.Drawing.Color.Transparent;
            this.labelEx3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEx3.Location = new System.Drawing.Point(8, 44);
            this.labelEx3.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(65, 30);
            this.labelEx3.TabIndex = 908;
            this.labelEx3.Text = "商品类型：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbx_type
            // 
            this.cbx_type.BackColor = System.Drawing.Color.White;
            this.cbx_type.DropDownHeight = 200;
            this.cbx_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbx_type.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbx_type.ForeColor = System.Drawing.Color.Black;
            this.cbx_type.FormattingEnabled = true;
            this.cbx_type.IntegralHeight = false;
            this.cbx_type.Location = new System.Drawing.Point(73, 46);
            this.cbx_type.Margin = new System.Windows.Forms.Padding(0, 5, 3, 3);
            this.cbx_type.Name = "cbx_type";
            this.cbx_type.Size = new System.Drawing.Size(172, 25);
            this.cbx_type.TabIndex = 5;
            // 
            // FrmItemList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1280, 724);
            this.Controls.Add(this.M0);
            this.Name = "FrmItemList";
            this.Text = "商品列表";
            this.Load += new System.EventHandler(this.FrmGoodsList_Load);
            this.M0.ResumeLayout(false);
            this.M1.Panel1.ResumeLayout(false);
            this.M1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.M1)).EndInit();
            this.M1.ResumeLayout(false);
            this.M1_2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel M0;
        private Menu H0;
        private System.Windows.Forms.SplitContainer M1;
        private System.Windows.Forms.FlowLayoutPanel M1_2;
        private TextBoxEx headName;
        private System.Windows.Forms.Label M1_1;
        private DataGridViewEx M2_2;
        private System.Windows.Forms.Label M2_1;
        private TextBoxEx headGG;
        private TextBoxEx headCD;
        private System.Windows.Forms.TreeView treeView1;
        private UCSearch txtPP;
        private UCSearch headGYS;
        private ButtonExEx headSearch;
        private ButtonExEx lab_fl_refresh;
        private ButtonExEx lab_fl_edit;
        private DateTimeExEx headKDRQ1;
        private DateTimeExEx headKDRQ2;
        private System.Windows.Forms.ComboBox cbx_STATE;
        private LabelEx labelEx1;
        private LabelEx labelEx2;
        private System.Windows.Forms.ComboBox cbx_czfs;
        private LabelEx labelEx3;
        private System.Windows.Forms.ComboBox cbx_type;
    }
}
