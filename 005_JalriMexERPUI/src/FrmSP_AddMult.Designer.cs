namespace JalriMex.ERP.UI
{
    partial class FrmSP_AddMult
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.header1 = new Header();
            this.M1 = new System.Windows.Forms.SplitContainer();
            this.Tree_SPFL = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.M1_3 = new System.Windows.Forms.FlowLayoutPanel();
            this.M1_1 = new System.Windows.Forms.Label();
            this.btnCancel = new ButtonExEx();
            this.labelEx4 = new ButtonExEx();
            this.labelEx3 = new ButtonExEx();
            this.labelEx2 = new ButtonExEx();
            this.btnAddNewLine = new ButtonExEx();
            this.btnSave = new ButtonExEx();
            this.LbBottom = new System.Windows.Forms.Label();
            this.DgvMultAdd = new DataGridViewEx();
            this.LbTop = new System.Windows.Forms.Label();
            this.M0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.M1)).BeginInit();
            this.M1.Panel1.SuspendLayout();
            this.M1.Panel2.SuspendLayout();
            this.M1.SuspendLayout();
            this.SuspendLayout();
            // 
            // M0
            // 
            this.M0.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.M0.Controls.Add(this.splitContainer1);
            this.M0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M0.Location = new System.Drawing.Point(0, 0);
            this.M0.Name = "M0";
            this.M0.Size = new System.Drawing.Size(1280, 724);
            this.M0.TabIndex = 2;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.header1);
            this.splitContainer1.Panel2.Controls.Add(this.M1);
            this.splitContainer1.Size = new System.Drawing.Size(1280, 724);
            this.splitContainer1.SplitterDistance = 36;
            this.splitContainer1.TabIndex = 6;
            // 
            // header1
            // 
            this.header1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.header1.Dock = System.Windows.Forms.DockStyle.Top;
            this.header1.Location = new System.Drawing.Point(0, 0);
            this.header1.Name = "header1";
            this.header1.Size = new System.Drawing.Size(1280, 36);
            this.header1.TabIndex = 0;
            this.header1.Value = "批量新增商品";
            // 
            // M1
            // 
            this.M1.BackColor = System.Drawing.Color.Transparent;
            this.M1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.M1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M1.IsSplitterFixed = true;
            this.M1.Location = new System.Drawing.Point(0, 0);
            this.M1.Name = "M1";
            this.M1.Panel1.BackColor = System.Drawing.Color.White;
            this.M1.Panel1.Controls.Add(this.Tree_SPFL);
            this.M1.Panel1.Controls.Add(this.label1);
            this.M1.Panel1.Controls.Add(this.M1_3);
            this.M1.Panel1.Controls.Add(this.M1_1);
            this.M1.Panel1MinSize = 0;
            this.M1.Panel2.BackColor = System.Drawing.Color.White;
            this.M1.Panel2.Controls.Add(this.btnCancel);
            this.M1.Panel2.Controls.Add(this.labelEx4);
            this.M1.Panel2.Controls.Add(this.labelEx3);
            this.M1.Panel2.Controls.Add(this.labelEx2);
            this.M1.Panel2.Controls.Add(this.btnAddNewLine);
            this.M1.Panel2.Controls.Add(this.btnSave);
            this.M1.Panel2.Controls.Add(this.LbBottom);
            this.M1.Panel2.Controls.Add(this.DgvMultAdd);
            this.M1.Panel2.Controls.Add(this.LbTop);
            this.M1.Size = new System.Drawing.Size(1280, 684);
            this.M1.SplitterDistance = 180;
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
            this.Tree_SPFL.Size = new System.Drawing.Size(180, 642);
            this.Tree_SPFL.TabIndex = 5;
            this.Tree_SPFL.Click += new System.EventHandler(this.TreeView_SPFL_Click);
            this.Tree_SPFL.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Tree_SPFL_MouseDown);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.label1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label1.Location = new System.Drawing.Point(118, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 25);
            this.label1.TabIndex = 4;
            this.label1.Text = "刷新(F5)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // M1_3
            // 
            this.M1_3.BackColor = System.Drawing.Color.White;
            this.M1_3.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_3.Location = new System.Drawing.Point(0, 36);
            this.M1_3.Name = "M1_3";
            this.M1_3.Size = new System.Drawing.Size(180, 6);
            this.M1_3.TabIndex = 3;
            // 
            // M1_1
            // 
            this.M1_1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.M1_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.M1_1.Location = new System.Drawing.Point(0, 0);
            this.M1_1.Name = "M1_1";
            this.M1_1.Size = new System.Drawing.Size(180, 36);
            this.M1_1.TabIndex = 1;
            this.M1_1.Text = "商品分类";
            this.M1_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel._BackColor = System.Drawing.Color.White;
            this.btnCancel._Border = 0;
            this.btnCancel._BorderColor = System.Drawing.Color.FromArgb(99, 140, 240);
            this.btnCancel._Radius = 10;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.Blue;
            this.btnCancel.IsSwitchStyle_Enable = true;
            this.btnCancel.Location = new System.Drawing.Point(876, 640);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 32);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "取消(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labelEx4
            // 
            this.labelEx4._BackColor = System.Drawing.Color.White;
            this.labelEx4._Border = 0;
            this.labelEx4._BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.labelEx4._Radius = 10;
            this.labelEx4.BackColor = System.Drawing.Color.White;
            this.labelEx4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.labelEx4.FlatAppearance.BorderSize = 0;
            this.labelEx4.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.labelEx4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.labelEx4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.labelEx4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelEx4.ForeColor = System.Drawing.Color.Blue;
            this.labelEx4.IsSwitchStyle_Enable = true;
            this.labelEx4.Location = new System.Drawing.Point(248, 2);
            this.labelEx4.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(79, 30);
            this.labelEx4.TabIndex = 17;
            this.labelEx4.Text = "批量修改(F4)";
            this.labelEx4.UseVisualStyleBackColor = false;
            this.labelEx4.Click += new System.EventHandler(this.labelEx4_Click);
            // 
            // labelEx3
            // 
            this.labelEx3._BackColor = System.Drawing.Color.White;
            this.labelEx3._Border = 0;
            this.labelEx3._BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.labelEx3._Radius = 10;
            this.labelEx3.BackColor = System.Drawing.Color.Blue;
            this.labelEx3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.labelEx3.FlatAppearance.BorderSize = 0;
            this.labelEx3.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.labelEx3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.labelEx3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.labelEx3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelEx3.ForeColor = System.Drawing.Color.Blue;
            this.labelEx3.IsSwitchStyle_Enable = true;
            this.labelEx3.Location = new System.Drawing.Point(169, 2);
            this.labelEx3.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(77, 30);
            this.labelEx3.TabIndex = 16;
            this.labelEx3.Text = "批量删除(F3)";
            this.labelEx3.UseVisualStyleBackColor = false;
            this.labelEx3.Click += new System.EventHandler(this.labelEx3_Click);
            // 
            // labelEx2
            // 
            this.labelEx2._BackColor = System.Drawing.Color.White;
            this.labelEx2._Border = 0;
            this.labelEx2._BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.labelEx2._Radius = 10;
            this.labelEx2.BackColor = System.Drawing.Color.Blue;
            this.labelEx2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.labelEx2.FlatAppearance.BorderSize = 0;
            this.labelEx2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.labelEx2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.labelEx2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.labelEx2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelEx2.ForeColor = System.Drawing.Color.Blue;
            this.labelEx2.IsSwitchStyle_Enable = true;
            this.labelEx2.Location = new System.Drawing.Point(87, 2);
            this.labelEx2.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(80, 30);
            this.labelEx2.TabIndex = 15;
            this.labelEx2.Text = "导入Excel(F2)";
            this.labelEx2.UseVisualStyleBackColor = false;
            this.labelEx2.Click += new System.EventHandler(this.labelEx2_Click);
            // 
            // btnAddNewLine
            // 
            this.btnAddNewLine._BackColor = System.Drawing.Color.White;
            this.btnAddNewLine._Border = 0;
            this.btnAddNewLine._BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnAddNewLine._Radius = 10;
            this.btnAddNewLine.BackColor = System.Drawing.Color.Blue;
            this.btnAddNewLine.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnAddNewLine.FlatAppearance.BorderSize = 0;
            this.btnAddNewLine.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnAddNewLine.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnAddNewLine.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnAddNewLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddNewLine.ForeColor = System.Drawing.Color.Blue;
            this.btnAddNewLine.IsSwitchStyle_Enable = true;
            this.btnAddNewLine.Location = new System.Drawing.Point(12, 2);
            this.btnAddNewLine.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.btnAddNewLine.Name = "btnAddNewLine";
            this.btnAddNewLine.Size = new System.Drawing.Size(73, 30);
            this.btnAddNewLine.TabIndex = 14;
            this.btnAddNewLine.Text = "新增行(F1)";
            this.btnAddNewLine.UseVisualStyleBackColor = false;
            this.btnAddNewLine.Click += new System.EventHandler(this.btnAddNewLine_Click);
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.White;
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.Blue;
            this.btnSave._Radius = 10;
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.Blue;
            this.btnSave.IsSwitchStyle_Enable = true;
            this.btnSave.Location = new System.Drawing.Point(792, 641);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(78, 32);
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "保存(S)";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // LbBottom
            // 
            this.LbBottom.BackColor = System.Drawing.Color.White;
            this.LbBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LbBottom.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.LbBottom.Location = new System.Drawing.Point(0, 631);
            this.LbBottom.Name = "LbBottom";
            this.LbBottom.Size = new System.Drawing.Size(1093, 53);
            this.LbBottom.TabIndex = 10;
            this.LbBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbBottom.LocationChanged += new System.EventHandler(this.LbBottom_LocationChanged);
            // 
            // DgvMultAdd
            // 
            this.DgvMultAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DgvMultAdd.AutoScroll = true;
            this.DgvMultAdd.BackColor = System.Drawing.Color.White;
            this.DgvMultAdd.ColNameEnabledList = null;
            this.DgvMultAdd.ColNameVisibleList = null;
            this.DgvMultAdd.DeleteKey_Enable = true;
            this.DgvMultAdd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DgvMultAdd.Location = new System.Drawing.Point(0, 36);
            this.DgvMultAdd.Name = "DgvMultAdd";
            this.DgvMultAdd.Size = new System.Drawing.Size(1069, 592);
            this.DgvMultAdd.SumField = null;
            this.DgvMultAdd.TabIndex = 0;
            this.DgvMultAdd.Click += new System.EventHandler(this.Dgv_SPList_Click);
            // 
            // LbTop
            // 
            this.LbTop.BackColor = System.Drawing.Color.White;
            this.LbTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbTop.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.LbTop.Location = new System.Drawing.Point(0, 0);
            this.LbTop.Name = "LbTop";
            this.LbTop.Size = new System.Drawing.Size(1093, 36);
            this.LbTop.TabIndex = 2;
            this.LbTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbTop.SizeChanged += new System.EventHandler(this.M2_1_SizeChanged);
            this.LbTop.Click += new System.EventHandler(this.M2_1_Click);
            // 
            // FrmSP_AddMult
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1280, 724);
            this.Controls.Add(this.M0);
            this.Name = "FrmSP_AddMult";
            this.Text = "FrmSP_AddMult";
            this.Load += new System.EventHandler(this.FrmSP_AddMult_Load);
            this.SizeChanged += new System.EventHandler(this.FrmSP_AddMult_SizeChanged);
            this.Click += new System.EventHandler(this.FrmSP_AddMult_Click);
            this.M0.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.M1.Panel1.ResumeLayout(false);
            this.M1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.M1)).EndInit();
            this.M1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel M0;
        private System.Windows.Forms.SplitContainer M1;
        private System.Windows.Forms.FlowLayoutPanel M1_3;
        private System.Windows.Forms.Label M1_1;
        private DataGridViewEx DgvMultAdd;
        private System.Windows.Forms.Label LbTop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView Tree_SPFL;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Header header1;
        private System.Windows.Forms.Label LbBottom;
        private ButtonExEx btnSave;
        private ButtonExEx btnAddNewLine;
        private ButtonExEx labelEx2;
        private ButtonExEx labelEx3;
        private ButtonExEx labelEx4;
        private ButtonExEx btnCancel;
    }
}
