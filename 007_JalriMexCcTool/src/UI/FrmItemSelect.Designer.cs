namespace JalriMex.CcTool.UI
{
    partial class FrmItemSelect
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            btnConfirm = new System.Windows.Forms.LabelEx();
            treeView1 = new System.Windows.Forms.TreeView();
            txtKeyword = new System.Windows.Forms.TextBoxEx();
            btnSearch = new System.Windows.Forms.LabelEx();
            UI0301 = new BodyPanel();
            btnPrevious = new System.Windows.Forms.LabelEx();
            btnNext = new System.Windows.Forms.LabelEx();
            lblPage = new System.Windows.Forms.Label();
            comboBoxEx1 = new System.Windows.Forms.DropDownEx();
            frmTitle1 = new System.Windows.Forms.TitleEx();
            txtShop = new System.Windows.Forms.DropDownEx();
            SuspendLayout();
            // 
            // btnConfirm
            // 
            btnConfirm._BackColor = System.Drawing.Color.FromArgb(95, 179, 249);
            btnConfirm._Border = 0;
            btnConfirm._BorderColor = System.Drawing.Color.Transparent;
            btnConfirm._Radius = 15;
            btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnConfirm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnConfirm.ForeColor = System.Drawing.Color.White;
            btnConfirm.Location = new System.Drawing.Point(795, 509);
            btnConfirm.Margin = new System.Windows.Forms.Padding(0);
            btnConfirm.Name = "btnConfirm";
            btnConfirm.Size = new System.Drawing.Size(100, 36);
            btnConfirm.TabIndex = 3;
            btnConfirm.Text = "确定";
            btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnConfirm.Click += BtnConfirm_Click;
            // 
            // treeView1
            // 
            treeView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            treeView1.BackColor = System.Drawing.Color.White;
            treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            treeView1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            treeView1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            treeView1.Location = new System.Drawing.Point(5, 50);
            treeView1.Name = "treeView1";
            treeView1.Size = new System.Drawing.Size(200, 495);
            treeView1.TabIndex = 12;
            // 
            // txtKeyword
            // 
            txtKeyword.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            txtKeyword.BackColor = System.Drawing.Color.White;
            txtKeyword.Location = new System.Drawing.Point(644, 55);
            txtKeyword.Name = "txtKeyword";
            txtKeyword.PasswordChar = '\0';
            txtKeyword.Prompt = "商品名称/条码/编码/助记码";
            txtKeyword.ReadOnly = false;
            txtKeyword.Size = new System.Drawing.Size(205, 36);
            txtKeyword.TabIndex = 14;
            txtKeyword.Title = "";
            txtKeyword.TitleWidth = 0;
            txtKeyword.Value = "";
            // 
            // btnSearch
            // 
            btnSearch._BackColor = System.Drawing.Color.FromArgb(95, 179, 249);
            btnSearch._Border = 0;
            btnSearch._BorderColor = System.Drawing.Color.Transparent;
            btnSearch._Radius = 15;
            btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnSearch.ForeColor = System.Drawing.Color.White;
            btnSearch.Location = new System.Drawing.Point(845, 55);
            btnSearch.Margin = new System.Windows.Forms.Padding(0);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new System.Drawing.Size(50, 36);
            btnSearch.TabIndex = 15;
            btnSearch.Text = "查询";
            btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnSearch.Click += BtnSearch_Click;
            // 
            // UI0301
            // 
            UI0301.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            UI0301.BackColor = System.Drawing.Color.White;
            UI0301.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0301.Location = new System.Drawing.Point(210, 96);
            UI0301.Name = "UI0301";
            UI0301.Size = new System.Drawing.Size(685, 408);
            UI0301.TabIndex = 16;
            // 
            // btnPrevious
            // 
            btnPrevious._BackColor = System.Drawing.Color.Gainsboro;
            btnPrevious._Border = 0;
            btnPrevious._BorderColor = System.Drawing.Color.Transparent;
            btnPrevious._Radius = 15;
            btnPrevious.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnPrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnPrevious.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnPrevious.Location = new System.Drawing.Point(210, 509);
            btnPrevious.Margin = new System.Windows.Forms.Padding(0);
            btnPrevious.Name = "btnPrevious";
            btnPrevious.Size = new System.Drawing.Size(90, 36);
            btnPrevious.TabIndex = 17;
            btnPrevious.Text = "上一页";
            btnPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnPrevious.Click += BtnPrevious_Click;
            // 
            // btnNext
            // 
            btnNext._BackColor = System.Drawing.Color.Gainsboro;
            btnNext._Border = 0;
            btnNext._BorderColor = System.Drawing.Color.Transparent;
            btnNext._Radius = 15;
            btnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnNext.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnNext.Location = new System.Drawing.Point(305, 509);
            btnNext.Margin = new System.Windows.Forms.Padding(0);
            btnNext.Name = "btnNext";
            btnNext.Size = new System.Drawing.Size(90, 36);
            btnNext.TabIndex = 17;
            btnNext.Text = "下一页";
            btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnNext.Click += BtnNext_Click;
            // 
            // lblPage
            // 
            lblPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lblPage.Location = new System.Drawing.Point(574, 509);
            lblPage.Name = "lblPage";
            lblPage.Size = new System.Drawing.Size(218, 36);
            lblPage.TabIndex = 18;
            lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxEx1
            // 
            comboBoxEx1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            comboBoxEx1.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            comboBoxEx1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            comboBoxEx1.Location = new System.Drawing.Point(399, 509);
            comboBoxEx1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            comboBoxEx1.Name = "comboBoxEx1";
            comboBoxEx1.Size = new System.Drawing.Size(153, 36);
            comboBoxEx1.TabIndex = 19;
            comboBoxEx1.Title = "";
            comboBoxEx1.TitleWidth = 0;
            comboBoxEx1.Value = null;
            comboBoxEx1.TextValueChanged += ComboBoxEx1_TextValueChanged;
            // 
            // frmTitle1
            // 
            frmTitle1.Dock = System.Windows.Forms.DockStyle.Top;
            frmTitle1.Location = new System.Drawing.Point(0, 0);
            frmTitle1.Name = "frmTitle1";
            frmTitle1.Size = new System.Drawing.Size(900, 50);
            frmTitle1.TabIndex = 20;
            // 
            // txtShop
            // 
            txtShop.BackColor = System.Drawing.Color.White;
            txtShop.Items = null;
            txtShop.Location = new System.Drawing.Point(210, 55);
            txtShop.Name = "txtShop";
            txtShop.Title = "选择供应商：";
            txtShop.Size = new System.Drawing.Size(260, 36);
            txtShop.TabIndex = 21;
            txtShop.Value = null;
            txtShop.TextValueChanged += TxtShop_TextValueChanged;
            // 
            // FrmItemSelect
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(900, 550);
            Controls.Add(txtShop);
            Controls.Add(frmTitle1);
            Controls.Add(comboBoxEx1);
            Controls.Add(lblPage);
            Controls.Add(btnNext);
            Controls.Add(btnPrevious);
            Controls.Add(UI0301);
            Controls.Add(txtKeyword);
            Controls.Add(btnSearch);
            Controls.Add(btnConfirm);
            Controls.Add(treeView1);
            Name = "FrmItemSelect";
            Text = "选择商品";
            MaximizeBox = false;
            MinimizeBox = false;
            Load += FrmItemSelect_Load;
            ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.LabelEx btnConfirm;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.TextBoxEx txtKeyword;
        private System.Windows.Forms.LabelEx btnSearch;
        private BodyPanel UI0301;
        private System.Windows.Forms.LabelEx btnPrevious;
        private System.Windows.Forms.LabelEx btnNext;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.DropDownEx comboBoxEx1;
        private System.Windows.Forms.TitleEx frmTitle1;
        private System.Windows.Forms.DropDownEx txtShop;
    }
}
