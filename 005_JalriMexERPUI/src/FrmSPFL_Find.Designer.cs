namespace JalriMex.ERP.UI
{
    partial class FrmSPFL_Find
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
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("酒水冲饮", new System.Windows.Forms.TreeNode[] { treeNode1, treeNode2, treeNode3 });
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("休闲零食");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("粮油调味");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("日用清洁");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("美妆护理");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("熟食卤味");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("冰品面点");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("全部", new System.Windows.Forms.TreeNode[] { treeNode4, treeNode5, treeNode6, treeNode7, treeNode8, treeNode9, treeNode10 });
            this.headPanel1 = new Header();
            this.main = new System.Windows.Forms.Panel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.textBoxEx1 = new TextBoxEx();
            this.LbAdd = new LabelEx();
            this.main.SuspendLayout();
            this.SuspendLayout();
            // 
            // headPanel1
            // 
            this.headPanel1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.headPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.headPanel1.Location = new System.Drawing.Point(0, 0);
            this.headPanel1.Name = "headPanel1";
            this.headPanel1.Size = new System.Drawing.Size(368, 36);
            this.headPanel1.TabIndex = 2;
            this.headPanel1.Value = "选择分类";
            // 
            // main
            // 
            this.main.Controls.Add(this.treeView1);
            this.main.Controls.Add(this.textBoxEx1);
            this.main.Controls.Add(this.LbAdd);
            this.main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.main.Location = new System.Drawing.Point(0, 36);
            this.main.Name = "main";
            this.main.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.main.Size = new System.Drawing.Size(368, 404);
            this.main.TabIndex = 3;
            // 
            // treeView1
            // 
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.treeView1.Location = new System.Drawing.Point(10, 45);
            this.treeView1.Name = "treeView1";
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
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { treeNode11 });
            this.treeView1.Size = new System.Drawing.Size(338, 311);
            this.treeView1.TabIndex = 2;
            // 
            // textBoxEx1
            // 
            this.textBoxEx1.BackColor = System.Drawing.Color.White;
            this.textBoxEx1.Buttom = true;
            this.textBoxEx1.ButtomText = "";
            this.textBoxEx1.DataType = null;
            this.textBoxEx1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxEx1.Location = new System.Drawing.Point(10, 7);
            this.textBoxEx1.Name = "textBoxEx1";
            this.textBoxEx1.Need_flag = false;
            this.textBoxEx1.PasswordChar = '\0';
            this.textBoxEx1.Prompt = "商品分类名称";
            this.textBoxEx1.ReadOnly = false;
            this.textBoxEx1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxEx1.Size = new System.Drawing.Size(220, 32);
            this.textBoxEx1.TabIndex = 0;
            this.textBoxEx1.Title = "";
            this.textBoxEx1.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textBoxEx1.TitleWidth = 0;
            this.textBoxEx1.Value = "";
            this.textBoxEx1.ButtonClick += new TextBoxEx.ButtonClickHandle(this.TextBoxEx1_ButtonClick);
            // 
            // LbAdd
            // 
            this.LbAdd._BackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.LbAdd._Border = 0;
            this.LbAdd._BorderColor = System.Drawing.Color.Transparent;
            this.LbAdd._Radius = 10;
            this.LbAdd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LbAdd.ForeColor = System.Drawing.Color.White;
            this.LbAdd.Location = new System.Drawing.Point(258, 7);
            this.LbAdd.Name = "LbAdd";
            this.LbAdd.Size = new System.Drawing.Size(90, 32);
            this.LbAdd.TabIndex = 1;
            this.LbAdd.Text = "新增分类";
            this.LbAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LbAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // FrmSPFL_Find
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(368, 440);
            this.Controls.Add(this.main);
            this.Controls.Add(this.headPanel1);
            this.Name = "FrmSPFL_Find";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmSP";
            this.Load += new System.EventHandler(this.FrmSPFL_Find_Load);
            this.main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Header headPanel1;
        private System.Windows.Forms.Panel main;
        private TextBoxEx textBoxEx1;
        private System.Windows.Forms.TreeView treeView1;
        public LabelEx LbAdd;
    }
}
