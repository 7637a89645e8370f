namespace UI
{
    partial class FrmPricing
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Label();
            this.btnSubmit = new Utility.XLabel();
            this.bottomBack = new System.Windows.Forms.Panel();
            this.pageBack = new Utility.XPanel();
            this.pageNum = new System.Windows.Forms.Label();
            this.pageLinex = new System.Windows.Forms.Label();
            this.pageLine = new System.Windows.Forms.Label();
            this.pageNext = new System.Windows.Forms.Label();
            this.pagePrevious = new System.Windows.Forms.Label();
            this.searchBack = new Utility.XPanel();
            this.searchTips = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.PictureBox();
            this.searchText = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Label();
            this.btnSelect = new Utility.XLabel();
            this.btnCleanAll = new Utility.XLabel();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.bottomBack.SuspendLayout();
            this.pageBack.SuspendLayout();
            this.searchBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lblTitle.Location = new System.Drawing.Point(12, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(92, 27);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "商品调价";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Image = global::UI.Properties.Resources.btn_close;
            this.btnClose.Location = new System.Drawing.Point(927, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 60);
            this.btnClose.TabIndex = 1;
            this.btnClose.Click += new System.EventHandler(this.Close_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btnSubmit._Border = 0;
            this.btnSubmit._BorderColor = System.Drawing.Color.White;
            this.btnSubmit._ForeColor = System.Drawing.Color.White;
            this.btnSubmit._Radius = 15;
            this.btnSubmit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSubmit.Location = new System.Drawing.Point(836, 10);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(136, 42);
            this.btnSubmit.TabIndex = 1;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSubmit.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // bottomBack
            // 
            this.bottomBack.Controls.Add(this.pageBack);
            this.bottomBack.Controls.Add(this.searchBack);
            this.bottomBack.Controls.Add(this.btnSelect);
            this.bottomBack.Controls.Add(this.btnCleanAll);
            this.bottomBack.Controls.Add(this.btnSubmit);
            this.bottomBack.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomBack.Location = new System.Drawing.Point(0, 627);
            this.bottomBack.Name = "bottomBack";
            this.bottomBack.Size = new System.Drawing.Size(987, 80);
            this.bottomBack.TabIndex = 1;
            // 
            // pageBack
            // 
            this.pageBack._BackColor = System.Drawing.Color.White;
            this.pageBack._Border = 1;
            this.pageBack._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.pageBack._Radius = 15;
            this.pageBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pageBack.Controls.Add(this.pageNum);
            this.pageBack.Controls.Add(this.pageLinex);
            this.pageBack.Controls.Add(this.pageLine);
            this.pageBack.Controls.Add(this.pageNext);
            this.pageBack.Controls.Add(this.pagePrevious);
            this.pageBack.Location = new System.Drawing.Point(15, 10);
            this.pageBack.Name = "pageBack";
            this.pageBack.Size = new System.Drawing.Size(142, 42);
            this.pageBack.TabIndex = 2;
            // 
            // pageNum
            // 
            this.pageNum.BackColor = System.Drawing.Color.Transparent;
            this.pageNum.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pageNum.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.pageNum.Location = new System.Drawing.Point(44, 0);
            this.pageNum.Name = "pageNum";
            this.pageNum.Size = new System.Drawing.Size(54, 42);
            this.pageNum.TabIndex = 0;
            this.pageNum.Text = "1/1";
            this.pageNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pageLinex
            // 
            this.pageLinex.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.pageLinex.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pageLinex.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pageLinex.ForeColor = System.Drawing.Color.White;
            this.pageLinex.Location = new System.Drawing.Point(98, 8);
            this.pageLinex.Name = "pageLinex";
            this.pageLinex.Size = new System.Drawing.Size(1, 26);
            this.pageLinex.TabIndex = 1;
            this.pageLinex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pageLine
            // 
            this.pageLine.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.pageLine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pageLine.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pageLine.ForeColor = System.Drawing.Color.White;
            this.pageLine.Location = new System.Drawing.Point(43, 7);
            this.pageLine.Name = "pageLine";
            this.pageLine.Size = new System.Drawing.Size(1, 26);
            this.pageLine.TabIndex = 0;
            this.pageLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pageNext
            // 
            this.pageNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pageNext.BackColor = System.Drawing.Color.Transparent;
            this.pageNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pageNext.Image = global::UI.Properties.Resources.page_down;
            this.pageNext.Location = new System.Drawing.Point(99, 0);
            this.pageNext.Name = "pageNext";
            this.pageNext.Size = new System.Drawing.Size(43, 42);
            this.pageNext.TabIndex = 0;
            // 
            // pagePrevious
            // 
            this.pagePrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pagePrevious.BackColor = System.Drawing.Color.Transparent;
            this.pagePrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pagePrevious.Image = global::UI.Properties.Resources.page_up;
            this.pagePrevious.Location = new System.Drawing.Point(0, 0);
            this.pagePrevious.Name = "pagePrevious";
            this.pagePrevious.Size = new System.Drawing.Size(43, 42);
            this.pagePrevious.TabIndex = 0;
            // 
            // searchBack
            // 
            this.searchBack._BackColor = System.Drawing.Color.FromArgb(232, 239, 249);
            this.searchBack._Border = 0;
            this.searchBack._BorderColor = System.Drawing.Color.White;
            this.searchBack._Radius = 15;
            this.searchBack.Controls.Add(this.searchTips);
            this.searchBack.Controls.Add(this.btnClean);
            this.searchBack.Controls.Add(this.searchText);
            this.searchBack.Controls.Add(this.btnSearch);
            this.searchBack.Location = new System.Drawing.Point(205, 10);
            this.searchBack.Name = "searchBack";
            this.searchBack.Size = new System.Drawing.Size(263, 42);
            this.searchBack.TabIndex = 3;
            // 
            // searchTips
            // 
            this.searchTips.BackColor = System.Drawing.Color.FromArgb(232, 239, 249);
            this.searchTips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchTips.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.searchTips.Location = new System.Drawing.Point(16, 6);
            this.searchTips.Name = "searchTips";
            this.searchTips.Size = new System.Drawing.Size(198, 31);
            this.searchTips.TabIndex = 0;
            this.searchTips.Text = "请输入首字母/编码搜索";
            this.searchTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.searchTips.Click += new System.EventHandler(this.Label_Click);
            // 
            // btnClean
            // 
            this.btnClean.BackColor = System.Drawing.Color.FromArgb(232, 239, 249);
            this.btnClean.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.btnClean.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClean.Location = new System.Drawing.Point(185, 9);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(25, 25);
            this.btnClean.TabIndex = 0;
            this.btnClean.TabStop = false;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // searchText
            // 
            this.searchText.BackColor = System.Drawing.Color.FromArgb(232, 239, 249);
            this.searchText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.searchText.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchText.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.searchText.Location = new System.Drawing.Point(15, 10);
            this.searchText.Name = "searchText";
            this.searchText.Size = new System.Drawing.Size(170, 22);
            this.searchText.TabIndex = 0;
            this.searchText.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(232, 239, 249);
            this.btnSearch.Image = global::UI.Properties.Resources.search_m;
            this.btnSearch.Location = new System.Drawing.Point(220, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(40, 40);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnSelect
            // 
            this.btnSelect._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btnSelect._Border = 0;
            this.btnSelect._BorderColor = System.Drawing.Color.White;
            this.btnSelect._ForeColor = System.Drawing.Color.White;
            this.btnSelect._Radius = 15;
            this.btnSelect.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSelect.Location = new System.Drawing.Point(483, 10);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(110, 42);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "选择商品";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCleanAll
            // 
            this.btnCleanAll._BackColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.btnCleanAll._Border = 0;
            this.btnCleanAll._BorderColor = System.Drawing.Color.White;
            this.btnCleanAll._ForeColor = System.Drawing.Color.White;
            this.btnCleanAll._Radius = 15;
            this.btnCleanAll.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCleanAll.Location = new System.Drawing.Point(608, 10);
            this.btnCleanAll.Name = "btnCleanAll";
            this.btnCleanAll.Size = new System.Drawing.Size(110, 42);
            this.btnCleanAll.TabIndex = 1;
            this.btnCleanAll.Text = "清空";
            this.btnCleanAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCleanAll.Click += new System.EventHandler(this.btnCleanAll_Click);
            // 
            // body
            // 
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.body.Location = new System.Drawing.Point(10, 60);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(967, 567);
            this.body.TabIndex = 12;
            // 
            // FrmPricing
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(987, 707);
            this.Controls.Add(this.body);
            this.Controls.Add(this.bottomBack);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmFunctionPriceadjust";
            this.Text = "商品调价";
            this.Load += new System.EventHandler(this.FrmFunctionCptj_Load);
            this.bottomBack.ResumeLayout(false);
            this.pageBack.ResumeLayout(false);
            this.searchBack.ResumeLayout(false);
            this.searchBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label btnClose;
        private System.Windows.Forms.Label lblTitle;
        private Utility.XLabel btnSubmit;
        private System.Windows.Forms.Panel bottomBack;
        private Utility.XLabel btnSelect;
        private Utility.XLabel btnCleanAll;
        private Utility.XPanel pageBack;
        private System.Windows.Forms.Label pageLine;
        private System.Windows.Forms.Label pageNext;
        private System.Windows.Forms.Label pagePrevious;
        private Utility.XPanel searchBack;
        private System.Windows.Forms.Label searchTips;
        private System.Windows.Forms.PictureBox btnClean;
        private System.Windows.Forms.TextBox searchText;
        private System.Windows.Forms.Label btnSearch;
        private System.Windows.Forms.Label pageLinex;
        private System.Windows.Forms.Label pageNum;
        private System.Windows.Forms.FlowLayoutPanel body;
    }
}
