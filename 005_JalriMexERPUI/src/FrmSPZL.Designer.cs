namespace JalriMex.ERP.UI
{
    partial class FrmSPZL
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("汽水");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("啤酒");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("茶饮料");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("酒水冲饮", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("休闲零食");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("粮油调味");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("日用清洁");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("美妆护理");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("熟食卤味");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("冰品面点");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("全部", new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10});
            this.M0 = new System.Windows.Forms.Panel();
            this.M1 = new System.Windows.Forms.SplitContainer();
            this.Tree_SPFL = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.M2_101 = new System.Windows.Forms.Label();
            this.M1_3 = new System.Windows.Forms.FlowLayoutPanel();
            this.M1_1 = new System.Windows.Forms.Label();
            this.Dgv_SPList = new DataGridViewEx();
            this.M2_1 = new System.Windows.Forms.Label();
            this.M1_2 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtBarcode = new TextBoxEx();
            this.txtStatus = new ComboBoxEx();
            this.txtGYS = new UCSearch();
            this.txt_flag_czfs = new ComboBoxEx();
            this.txtPP = new UCSearch();
            this.Head_RQ_Begin = new DateTimeEx();
            this.Head_RQ_End = new DateTimeEx();
            this.txtGG = new TextBoxEx();
            this.txtCD = new TextBoxEx();
            this.txtSPLX = new ComboBoxEx();
            this.headSearch = new LabelEx();
            this.TitleMenu = new MenuSPZL();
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
            this.M0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.M0.Controls.Add(this.M1);
            this.M0.Controls.Add(this.M1_2);
            this.M0.Controls.Add(this.TitleMenu);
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
            // 
            // M1.Panel1
            // 
            this.M1.Panel1.BackColor = System.Drawing.Color.White;
            this.M1.Panel1.Controls.Add(this.Tree_SPFL);
            this.M1.Panel1.Controls.Add(this.label1);
            this.M1.Panel1.Controls.Add(this.M2_101);
            this.M1.Panel1.Controls.Add(this.M1_3);
            this.M1.Panel1.Controls.Add(this.M1_1);
            this.M1.Panel1MinSize = 0;
            // 
            // M1.Panel2
            // 
            this.M1.Panel2.BackColor = System.Drawing.Color.White;
            this.M1.Panel2.Controls.Add(this.Dgv_SPList);
            this.M1.Panel2.Controls.Add(this.M2_1);
            this.M1.Size = new System.Drawing.Size(1280, 584);
            this.M1.SplitterDistance = 218;
            this.M1.SplitterWidth = 7;
            this.M1.TabIndex = 3;
            this.M1.TabStop = false;
            // 
            // Tree_SPFL
            // 
            this.Tree_SPFL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Tree_SPFL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tree_SPFL.Location = new System.Drawing.Point(0, 42);
            this.Tree_SPFL.Name = "Tree_SPFL";
            treeNode1.Name = "节点2";
            treeNode1.Text = "汽水";
            treeNode2.Name = "节点3";
            treeNode2.Text = "啤酒";
            treeNode3.Name = "节点4";
            treeNode3.Text = "茶饮料";
            treeNode4.Name = "节点1";
            treeNode4.Text = "酒水冲饮";
            treeNode5.Name = "节点5";
            treeNode5.Text = "休闲零食";
            treeNode6.Name = "节点6";
            treeNode6.Text = "粮油调味";
            treeNode7.Name = "节点7";
            treeNode7.Text = "日用清洁";
            treeNode8.Name = "节点8";
            treeNode8.Text = "美妆护理";
            treeNode9.Name = "节点9";
            treeNode9.Text = "熟食卤味";
            treeNode10.Name = "节点10";
            treeNode10.Text = "冰品面点";
            treeNode11.Name = "节点0";
            treeNode11.Text = "全部";
            this.Tree_SPFL.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode11});
            this.Tree_SPFL.Size = new System.Drawing.Size(218, 542);
            this.Tree_SPFL.TabIndex = 5;
            this.Tree_SPFL.Click += new System.EventHandler(this.TreeView_SPFL_Click);
            this.Tree_SPFL.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Tree_SPFL_MouseDown);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label1.Location = new System.Drawing.Point(152, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 25);
            this.label1.TabIndex = 4;
            this.label1.Text = "刷新";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // M2_101
            // 
            this.M2_101.BackColor = System.Drawing.Color.Transparent;
            this.M2_101.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.M2_101.Location = new System.Drawing.Point(92, 8);
            this.M2_101.Name = "M2_101";
            this.M2_101.Size = new System.Drawing.Size(46, 25);
            this.M2_101.TabIndex = 3;
            this.M2_101.Text = "编辑";
            this.M2_101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.M2_101.Click += new System.EventHandler(this.M2_101_Click);
            // 
            // M1_3
            // 
            this.M1_3.BackColor = System.Drawing.Color.White;
            this.M1_3.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_3.Location = new System.Drawing.Point(0, 36);
            this.M1_3.Name = "M1_3";
            this.M1_3.Size = new System.Drawing.Size(218, 6);
            this.M1_3.TabIndex = 3;
            // 
            // M1_1
            // 
            this.M1_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(253)))));
            this.M1_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.M1_1.Location = new System.Drawing.Point(0, 0);
            this.M1_1.Name = "M1_1";
            this.M1_1.Size = new System.Drawing.Size(218, 36);
            this.M1_1.TabIndex = 1;
            this.M1_1.Text = "商品分类";
            this.M1_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Dgv_SPList
            // 
            this.Dgv_SPList.BackColor = System.Drawing.Color.White;
            this.Dgv_SPList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Dgv_SPList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Dgv_SPList.Location = new System.Drawing.Point(0, 36);
            this.Dgv_SPList.Name = "Dgv_SPList";
            this.Dgv_SPList.Size = new System.Drawing.Size(1055, 548);
            this.Dgv_SPList.SumField = null;
            this.Dgv_SPList.TabIndex = 0;
            this.Dgv_SPList.Click += new System.EventHandler(this.Dgv_SPList_Click);
            // 
            // M2_1
            // 
            this.M2_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(253)))));
            this.M2_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.M2_1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.M2_1.Location = new System.Drawing.Point(0, 0);
            this.M2_1.Name = "M2_1";
            this.M2_1.Size = new System.Drawing.Size(1055, 36);
            this.M2_1.TabIndex = 2;
            this.M2_1.Text = "商品列表";
            this.M2_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.M2_1.Click += new System.EventHandler(this.M2_1_Click);
            // 
            // M1_2
            // 
            this.M1_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.M1_2.Controls.Add(this.txtBarcode);
            this.M1_2.Controls.Add(this.txtStatus);
            this.M1_2.Controls.Add(this.txtGYS);
            this.M1_2.Controls.Add(this.txt_flag_czfs);
            this.M1_2.Controls.Add(this.txtPP);
            this.M1_2.Controls.Add(this.Head_RQ_Begin);
            this.M1_2.Controls.Add(this.Head_RQ_End);
            this.M1_2.Controls.Add(this.txtGG);
            this.M1_2.Controls.Add(this.txtCD);
            this.M1_2.Controls.Add(this.txtSPLX);
            this.M1_2.Controls.Add(this.headSearch);
            this.M1_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M1_2.Location = new System.Drawing.Point(0, 60);
            this.M1_2.Name = "M1_2";
            this.M1_2.Padding = new System.Windows.Forms.Padding(5);
            this.M1_2.Size = new System.Drawing.Size(1280, 80);
            this.M1_2.TabIndex = 2;
            this.M1_2.Click += new System.EventHandler(this.M1_2_Click);
            // 
            // txtBarcode
            // 
            this.txtBarcode.BackColor = System.Drawing.Color.Transparent;
            this.txtBarcode.Buttom = false;
            this.txtBarcode.DataType = null;
            this.txtBarcode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBarcode.Location = new System.Drawing.Point(8, 8);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.PasswordChar = '\0';
            this.txtBarcode.Prompt = "商品条码/编码/名称/助记码";
            this.txtBarcode.ReadOnly = false;
            this.txtBarcode.Size = new System.Drawing.Size(237, 30);
            this.txtBarcode.TabIndex = 0;
            this.txtBarcode.Title = "商品：";
            this.txtBarcode.TitleWidth = 44;
            this.txtBarcode.Value = "";
            // 
            // txtStatus
            // 
            this.txtStatus.BackColor = System.Drawing.Color.Transparent;
            this.txtStatus.Items = null;
            this.txtStatus.Location = new System.Drawing.Point(251, 8);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(130, 30);
            this.txtStatus.TabIndex = 8;
            this.txtStatus.Title = "状态：";
            this.txtStatus.TitleWidth = 44;
            this.txtStatus.Value = null;
            // 
            // txtGYS
            // 
            this.txtGYS.BackColor = System.Drawing.Color.Transparent;
            this.txtGYS.BorderColor = System.Drawing.Color.Gainsboro;
            this.txtGYS.DataType = null;
            this.txtGYS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtGYS.Location = new System.Drawing.Point(387, 8);
            this.txtGYS.Name = "txtGYS";
            this.txtGYS.PasswordChar = '\0';
            this.txtGYS.Prompt = "请输入";
            this.txtGYS.ReadOnly = false;
            this.txtGYS.ShowSearchButton = true;
            this.txtGYS.Size = new System.Drawing.Size(196, 30);
            this.txtGYS.TabIndex = 16;
            this.txtGYS.Title = "供应商";
            this.txtGYS.TitleWidth = 44;
            this.txtGYS.Value = "";
            // 
            // txt_flag_czfs
            // 
            this.txt_flag_czfs.BackColor = System.Drawing.Color.Transparent;
            this.txt_flag_czfs.Items = null;
            this.txt_flag_czfs.Location = new System.Drawing.Point(589, 8);
            this.txt_flag_czfs.Name = "txt_flag_czfs";
            this.txt_flag_czfs.Size = new System.Drawing.Size(147, 30);
            this.txt_flag_czfs.TabIndex = 7;
            this.txt_flag_czfs.Title = "计量方式：";
            this.txt_flag_czfs.TitleWidth = 68;
            this.txt_flag_czfs.Value = null;
            // 
            // txtPP
            // 
            this.txtPP.BackColor = System.Drawing.Color.Transparent;
            this.txtPP.BorderColor = System.Drawing.Color.Gainsboro;
            this.txtPP.DataType = null;
            this.txtPP.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPP.Location = new System.Drawing.Point(742, 8);
            this.txtPP.Name = "txtPP";
            this.txtPP.PasswordChar = '\0';
            this.txtPP.Prompt = "请输入";
            this.txtPP.ReadOnly = false;
            this.txtPP.ShowSearchButton = true;
            this.txtPP.Size = new System.Drawing.Size(236, 30);
            this.txtPP.TabIndex = 17;
            this.txtPP.Title = "商品品牌";
            this.txtPP.TitleWidth = 56;
            this.txtPP.Value = "";
            // 
            // Head_RQ_Begin
            // 
            this.Head_RQ_Begin.BackColor = System.Drawing.Color.Transparent;
            this.Head_RQ_Begin.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Head_RQ_Begin.Format = "yyyy-MM-dd";
            this.Head_RQ_Begin.Location = new System.Drawing.Point(984, 8);
            this.Head_RQ_Begin.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.Head_RQ_Begin.Name = "Head_RQ_Begin";
            this.Head_RQ_Begin.ReadOnly = true;
            this.Head_RQ_Begin.Size = new System.Drawing.Size(164, 30);
            this.Head_RQ_Begin.TabIndex = 11;
            this.Head_RQ_Begin.Title = "建档日期：";
            this.Head_RQ_Begin.TitleWidth = 68;
            this.Head_RQ_Begin.Value = new System.DateTime(2023, 4, 3, 16, 41, 17, 745);
            // 
            // Head_RQ_End
            // 
            this.Head_RQ_End.BackColor = System.Drawing.Color.Transparent;
            this.Head_RQ_End.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Head_RQ_End.Format = "yyyy-MM-dd";
            this.Head_RQ_End.Location = new System.Drawing.Point(1148, 8);
            this.Head_RQ_End.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.Head_RQ_End.Name = "Head_RQ_End";
            this.Head_RQ_End.ReadOnly = true;
            this.Head_RQ_End.Size = new System.Drawing.Size(108, 30);
            this.Head_RQ_End.TabIndex = 12;
            this.Head_RQ_End.Title = "-";
            this.Head_RQ_End.TitleWidth = 13;
            this.Head_RQ_End.Value = new System.DateTime(2023, 4, 3, 16, 41, 17, 745);
            // 
            // txtGG
            // 
            this.txtGG.BackColor = System.Drawing.Color.Transparent;
            this.txtGG.Buttom = false;
            this.txtGG.DataType = null;
            this.txtGG.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtGG.Location = new System.Drawing.Point(8, 44);
            this.txtGG.Name = "txtGG";
            this.txtGG.PasswordChar = '\0';
            this.txtGG.Prompt = "商品规格";
            this.txtGG.ReadOnly = false;
            this.txtGG.Size = new System.Drawing.Size(177, 30);
            this.txtGG.TabIndex = 14;
            this.txtGG.Title = "规格：";
            this.txtGG.TitleWidth = 44;
            this.txtGG.Value = "";
            // 
            // txtCD
            // 
            this.txtCD.BackColor = System.Drawing.Color.Transparent;
            this.txtCD.Buttom = false;
            this.txtCD.DataType = null;
            this.txtCD.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCD.Location = new System.Drawing.Point(191, 44);
            this.txtCD.Name = "txtCD";
            this.txtCD.PasswordChar = '\0';
            this.txtCD.Prompt = "商品产地";
            this.txtCD.ReadOnly = false;
            this.txtCD.Size = new System.Drawing.Size(177, 30);
            this.txtCD.TabIndex = 15;
            this.txtCD.Title = "产地：";
            this.txtCD.TitleWidth = 44;
            this.txtCD.Value = "";
            // 
            // txtSPLX
            // 
            this.txtSPLX.BackColor = System.Drawing.Color.Transparent;
            this.txtSPLX.Items = null;
            this.txtSPLX.Location = new System.Drawing.Point(374, 44);
            this.txtSPLX.Name = "txtSPLX";
            this.txtSPLX.Size = new System.Drawing.Size(244, 30);
            this.txtSPLX.TabIndex = 9;
            this.txtSPLX.Title = "商品类型：";
            this.txtSPLX.TitleWidth = 68;
            this.txtSPLX.Value = null;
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
            this.headSearch.Location = new System.Drawing.Point(641, 44);
            this.headSearch.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.headSearch.Name = "headSearch";
            this.headSearch.Size = new System.Drawing.Size(70, 30);
            this.headSearch.TabIndex = 4;
            this.headSearch.Text = "查询";
            this.headSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headSearch.Click += new System.EventHandler(this.headSearch_Click);
            // 
            // TitleMenu
            // 
            this.TitleMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.TitleMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleMenu.Location = new System.Drawing.Point(0, 0);
            this.TitleMenu.Name = "TitleMenu";
            this.TitleMenu.Size = new System.Drawing.Size(1280, 60);
            this.TitleMenu.TabIndex = 1;
            this.TitleMenu.FunctionClick += new System.EventHandler(this.TitleMenu_FunctionClick);
            this.TitleMenu.Click += new System.EventHandler(this.TitleMenu_Click);
            // 
            // FrmSPZL
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1280, 724);
            this.Controls.Add(this.M0);
            this.Name = "FrmSPZL";
            this.Text = "FrmSPZL";
            this.Load += new System.EventHandler(this.FrmSPZL_Load);
            this.Click += new System.EventHandler(this.FrmSPZL_Click);
            this.M0.ResumeLayout(false);
            this.M1.Panel1.ResumeLayout(false);
            this.M1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.M1)).EndInit();
            this.M1.ResumeLayout(false);
            this.M1_2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel M0;
        private MenuSPZL TitleMenu;
        private System.Windows.Forms.FlowLayoutPanel M1_2;
        private TextBoxEx txtBarcode;
        private DateTimeEx Head_RQ_Begin;
        private DateTimeEx Head_RQ_End;
        private LabelEx headSearch;
        private ComboBoxEx txt_flag_czfs;
        private ComboBoxEx txtStatus;
        private ComboBoxEx txtSPLX;
        private TextBoxEx txtGG;
        private TextBoxEx txtCD;
        private System.Windows.Forms.SplitContainer M1;
        private System.Windows.Forms.FlowLayoutPanel M1_3;
        private System.Windows.Forms.Label M1_1;
        private DataGridViewEx Dgv_SPList;
        private System.Windows.Forms.Label M2_1;
        private System.Windows.Forms.Label M2_101;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView Tree_SPFL;
        private UCSearch txtGYS;
        private UCSearch txtPP;
    }
}
