namespace JalriMex.ERP.UI
{
    partial class FrmSelectItemList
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
            this.headPanel1 = new Header();
            this.main = new System.Windows.Forms.Panel();
            this.btnCancel = new ButtonExEx();
            this.btnConfirm = new ButtonExEx();
            this.M0 = new System.Windows.Forms.Panel();
            this.M1 = new System.Windows.Forms.SplitContainer();
            this.lab_fl_refresh = new System.Windows.Forms.Label();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.M1_1 = new System.Windows.Forms.Label();
            this.M2_2 = new DataGridViewEx();
            this.M1_2 = new System.Windows.Forms.FlowLayoutPanel();
            this.headName = new TextBoxEx();
            this.headGYS = new UCSearch();
            this.headSearch = new ButtonExEx();
            this.main.SuspendLayout();
            this.M0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.M1)).BeginInit();
            this.M1.Panel1.SuspendLayout();
            this.M1.Panel2.SuspendLayout();
            this.M1.SuspendLayout();
            this.M1_2.SuspendLayout();
            this.SuspendLayout();
            // 
            // headPanel1
            // 
            this.headPanel1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.headPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.headPanel1.Location = new System.Drawing.Point(0, 0);
            this.headPanel1.Name = "headPanel1";
            this.headPanel1.Size = new System.Drawing.Size(1054, 36);
            this.headPanel1.TabIndex = 11;
            this.headPanel1.Value = "商品选择";
            // 
            // main
            // 
            this.main.Controls.Add(this.btnCancel);
            this.main.Controls.Add(this.btnConfirm);
            this.main.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.main.Location = new System.Drawing.Point(0, 603);
            this.main.Name = "main";
            this.main.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.main.Size = new System.Drawing.Size(1054, 57);
            this.main.TabIndex = 9;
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
            this.btnCancel.Location = new System.Drawing.Point(806, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.White;
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.Blue;
            this.btnConfirm._Radius = 10;
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnConfirm.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnConfirm.FlatAppearance.BorderSize = 0;
            this.btnConfirm.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnConfirm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnConfirm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.ForeColor = System.Drawing.Color.Blue;
            this.btnConfirm.IsSwitchStyle_Enable = true;
            this.btnConfirm.Location = new System.Drawing.Point(909, 13);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(106, 32);
            this.btnConfirm.TabIndex = 5;
            this.btnConfirm.Text = "确定(Ctrl+E)";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // M0
            // 
            this.M0.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.M0.Controls.Add(this.M1);
            this.M0.Controls.Add(this.M1_2);
            this.M0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M0.Location = new System.Drawing.Point(0, 36);
            this.M0.Name = "M0";
            this.M0.Size = new System.Drawing.Size(1054, 567);
            this.M0.TabIndex = 4;
            // 
            // M1
            // 
            this.M1.BackColor = System.Drawing.Color.Transparent;
            this.M1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.M1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M1.IsSplitterFixed = true;
            this.M1.Location = new System.Drawing.Point(0, 47);
            this.M1.Name = "M1";
            // 
            // M1.Panel1
            // 
            this.M1.Panel1.BackColor = System.Drawing.Color.White;
            this.M1.Panel1.Controls.Add(this.lab_fl_refresh);
            this.M1.Panel1.Controls.Add(this.treeView1);
            this.M1.Panel1.Controls.Add(this.M1_1);
            this.M1.Panel1MinSize = 0;
            // 
            // M1.Panel2
            // 
            this.M1.Panel2.BackColor = System.Drawing.Color.White;
            this.M1.Panel2.Controls.Add(this.M2_2);
            this.M1.Panel2MinSize = 0;
            this.M1.Size = new System.Drawing.Size(1054, 520);
            this.M1.SplitterDistance = 210;
            this.M1.SplitterWidth = 5;
            this.M1.TabIndex = 0;
            this.M1.TabStop = false;
            // 
            // lab_fl_refresh
            // 
            this.lab_fl_refresh.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.lab_fl_refresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_fl_refresh.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lab_fl_refresh.Location = new System.Drawing.Point(154, 6);
            this.lab_fl_refresh.Name = "lab_fl_refresh";
            this.lab_fl_refresh.Size = new System.Drawing.Size(46, 25);
            this.lab_fl_refresh.TabIndex = 3;
            this.lab_fl_refresh.Text = "刷新";
            this.lab_fl_refresh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.treeView1.Size = new System.Drawing.Size(210, 484);
            this.treeView1.TabIndex = 2;
            // 
            // M1_1
            // 
            this.M1_1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.M1_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.M1_1.Location = new System.Drawing.Point(0, 0);
            this.M1_1.Name = "M1_1";
            this.M1_1.Size = new System.Drawing.Size(210, 36);
            this.M1_1.TabIndex = 8;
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
            this.M2_2.Location = new System.Drawing.Point(0, 0);
            this.M2_2.Name = "M2_2";
            this.M2_2.Size = new System.Drawing.Size(839, 520);
            this.M2_2.SumField = null;
            this.M2_2.TabIndex = 4;
            // 
            // M1_2
            // 
            this.M1_2.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.M1_2.Controls.Add(this.headName);
            this.M1_2.Controls.Add(this.headGYS);
            this.M1_2.Controls.Add(this.headSearch);
            this.M1_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M1_2.Location = new System.Drawing.Point(0, 0);
            this.M1_2.Name = "M1_2";
            this.M1_2.Padding = new System.Windows.Forms.Padding(5);
            this.M1_2.Size = new System.Drawing.Size(1054, 47);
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
            // headGYS
            // 
            this.headGYS.BackColor = System.Drawing.Color.Transparent;
            this.headGYS.DataType = null;
            this.headGYS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headGYS.Location = new System.Drawing.Point(251, 8);
            this.headGYS.Name = "headGYS";
            this.headGYS.Need_Value = false;
            this.headGYS.PasswordChar = '\0';
            this.headGYS.Prompt = "请输入";
            this.headGYS.ReadOnly = false;
            this.headGYS.ShowSearchButton = true;
            this.headGYS.Size = new System.Drawing.Size(237, 30);
            this.headGYS.TabIndex = 1;
            this.headGYS.Title = "供应商：";
            this.headGYS.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headGYS.TitleWidth = 56;
            this.headGYS.Value = "";
            // 
            // headSearch
            // 
            this.headSearch._BackColor = System.Drawing.Color.White;
            this.headSearch._Border = 0;
            this.headSearch._BorderColor = System.Drawing.Color.Blue;
            this.headSearch._Radius = 10;
            this.headSearch.BackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.headSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.headSearch.FlatAppearance.BorderSize = 0;
            this.headSearch.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.headSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.headSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.headSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.headSearch.ForeColor = System.Drawing.Color.Blue;
            this.headSearch.IsSwitchStyle_Enable = true;
            this.headSearch.Location = new System.Drawing.Point(511, 8);
            this.headSearch.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.headSearch.Name = "headSearch";
            this.headSearch.Size = new System.Drawing.Size(102, 30);
            this.headSearch.TabIndex = 10;
            this.headSearch.Text = "查询(F5)";
            this.headSearch.UseVisualStyleBackColor = false;
            this.headSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // FrmSelectItemList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1054, 660);
            this.Controls.Add(this.M0);
            this.Controls.Add(this.main);
            this.Controls.Add(this.headPanel1);
            this.Name = "FrmSelectItemList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商品选择";
            this.Load += new System.EventHandler(this.FrmSelectItemList_Load);
            this.main.ResumeLayout(false);
            this.M0.ResumeLayout(false);
            this.M1.Panel1.ResumeLayout(false);
            this.M1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.M1)).EndInit();
            this.M1.ResumeLayout(false);
            this.M1_2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Header headPanel1;
        private System.Windows.Forms.Panel main;
        private System.Windows.Forms.Panel M0;
        private System.Windows.Forms.SplitContainer M1;
        private System.Windows.Forms.Label lab_fl_refresh;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Label M1_1;
        private DataGridViewEx M2_2;
        private System.Windows.Forms.FlowLayoutPanel M1_2;
        private TextBoxEx headName;
        private UCSearch headGYS;
        private ButtonExEx headSearch;
        private ButtonExEx btnConfirm;
        private ButtonExEx btnCancel;
    }
}
