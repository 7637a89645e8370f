namespace JalriMex.ERP.UI
{
    partial class FrmSPFL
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
            this.btnRefresh = new ButtonExEx();
            this.TreeView_SPFL = new System.Windows.Forms.TreeView();
            this.M1_3 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtboxCondition = new TextBoxEx();
            this.M1_1 = new System.Windows.Forms.Label();
            this.M2_4 = new DataGridViewEx();
            this.M2_1 = new System.Windows.Forms.Label();
            this.TitleMenu = new MenuSPZL();
            this.M0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.M1)).BeginInit();
            this.M1.Panel1.SuspendLayout();
            this.M1.Panel2.SuspendLayout();
            this.M1.SuspendLayout();
            this.M1_3.SuspendLayout();
            this.SuspendLayout();
            // 
            // M0
            // 
            this.M0.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.M0.Controls.Add(this.M1);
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
            this.M1.Location = new System.Drawing.Point(0, 60);
            this.M1.Name = "M1";
            // 
            // M1.Panel1
            // 
            this.M1.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.M1.Panel1.Controls.Add(this.btnRefresh);
            this.M1.Panel1.Controls.Add(this.TreeView_SPFL);
            this.M1.Panel1.Controls.Add(this.M1_3);
            this.M1.Panel1.Controls.Add(this.M1_1);
            this.M1.Panel1MinSize = 0;
            // 
            // M1.Panel2
            // 
            this.M1.Panel2.BackColor = System.Drawing.Color.White;
            this.M1.Panel2.Controls.Add(this.M2_4);
            this.M1.Panel2.Controls.Add(this.M2_1);
            this.M1.Size = new System.Drawing.Size(1280, 664);
            this.M1.SplitterDistance = 218;
            this.M1.SplitterWidth = 7;
            this.M1.TabIndex = 3;
            this.M1.TabStop = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh._BackColor = System.Drawing.Color.White;
            this.btnRefresh._Border = 0;
            this.btnRefresh._BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnRefresh._Radius = 10;
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.ForeColor = System.Drawing.Color.Blue;
            this.btnRefresh.IsSwitchStyle_Enable = true;
            this.btnRefresh.Location = new System.Drawing.Point(157, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(46, 25);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // TreeView_SPFL
            // 
            this.TreeView_SPFL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TreeView_SPFL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeView_SPFL.Location = new System.Drawing.Point(0, 70);
            this.TreeView_SPFL.Name = "TreeView_SPFL";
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
            this.TreeView_SPFL.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode11});
            this.TreeView_SPFL.Size = new System.Drawing.Size(218, 594);
            this.TreeView_SPFL.TabIndex = 2;
            this.TreeView_SPFL.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_SPFL_AfterSelect);
            // 
            // M1_3
            // 
            this.M1_3.BackColor = System.Drawing.Color.Transparent;
            this.M1_3.Controls.Add(this.txtboxCondition);
            this.M1_3.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_3.Location = new System.Drawing.Point(0, 36);
            this.M1_3.Name = "M1_3";
            this.M1_3.Size = new System.Drawing.Size(218, 34);
            this.M1_3.TabIndex = 3;
            // 
            // txtboxCondition
            // 
            this.txtboxCondition.BackColor = System.Drawing.Color.Transparent;
            this.txtboxCondition.Buttom = true;
            this.txtboxCondition.ButtomText = "";
            this.txtboxCondition.DataType = null;
            this.txtboxCondition.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtboxCondition.Location = new System.Drawing.Point(3, 3);
            this.txtboxCondition.Name = "txtboxCondition";
            this.txtboxCondition.Need_flag = false;
            this.txtboxCondition.PasswordChar = '\0';
            this.txtboxCondition.Prompt = "商品类别名称";
            this.txtboxCondition.ReadOnly = false;
            this.txtboxCondition.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtboxCondition.Size = new System.Drawing.Size(218, 30);
            this.txtboxCondition.TabIndex = 0;
            this.txtboxCondition.Title = "";
            this.txtboxCondition.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtboxCondition.TitleWidth = 0;
            this.txtboxCondition.Value = "";
            // 
            // M1_1
            // 
            this.M1_1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.M1_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.M1_1.Location = new System.Drawing.Point(0, 0);
            this.M1_1.Name = "M1_1";
            this.M1_1.Size = new System.Drawing.Size(218, 36);
            this.M1_1.TabIndex = 1;
            this.M1_1.Text = "商品分类";
            this.M1_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // M2_4
            // 
            this.M2_4.AutoScroll = true;
            this.M2_4.BackColor = System.Drawing.Color.White;
            this.M2_4.ColNameEnabledList = null;
            this.M2_4.ColNameVisibleList = null;
            this.M2_4.DeleteKey_Enable = false;
            this.M2_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M2_4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M2_4.Location = new System.Drawing.Point(0, 36);
            this.M2_4.Name = "M2_4";
            this.M2_4.Size = new System.Drawing.Size(1055, 628);
            this.M2_4.SumField = null;
            this.M2_4.TabIndex = 1;
            // 
            // M2_1
            // 
            this.M2_1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.M2_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.M2_1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.M2_1.Location = new System.Drawing.Point(0, 0);
            this.M2_1.Name = "M2_1";
            this.M2_1.Size = new System.Drawing.Size(1055, 36);
            this.M2_1.TabIndex = 2;
            this.M2_1.Text = "商品分类";
            this.M2_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TitleMenu
            // 
            this.TitleMenu.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.TitleMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleMenu.Location = new System.Drawing.Point(0, 0);
            this.TitleMenu.Name = "TitleMenu";
            this.TitleMenu.Size = new System.Drawing.Size(1280, 60);
            this.TitleMenu.TabIndex = 1;
            this.TitleMenu.FunctionClick += new System.EventHandler(this.TitleMenu_FunctionClick);
            // 
            // FrmSPFL
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1280, 724);
            this.Controls.Add(this.M0);
            this.Name = "FrmSPFL";
            this.Text = "FrmSPZL";
            this.Load += new System.EventHandler(this.FrmSPFL_Load);
            this.M0.ResumeLayout(false);
            this.M1.Panel1.ResumeLayout(false);
            this.M1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.M1)).EndInit();
            this.M1.ResumeLayout(false);
            this.M1_3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel M0;
        private MenuSPZL TitleMenu;
        private System.Windows.Forms.SplitContainer M1;
        private System.Windows.Forms.FlowLayoutPanel M1_3;
        private System.Windows.Forms.Label M1_1;
        private DataGridViewEx M2_4;
        private System.Windows.Forms.Label M2_1;
        private System.Windows.Forms.TreeView TreeView_SPFL;
        private ButtonExEx btnRefresh;
        private TextBoxEx txtboxCondition;
    }
}
