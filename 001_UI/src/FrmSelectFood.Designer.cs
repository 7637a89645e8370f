namespace UI
{
    partial class FrmSelectFood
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
            this.headNext = new System.Windows.Forms.Label();
            this.headPrevious = new System.Windows.Forms.Label();
            this.pageBack = new Utility.XPanel();
            this.pageLine = new System.Windows.Forms.Label();
            this.pageNext = new System.Windows.Forms.Label();
            this.pagePrevious = new System.Windows.Forms.Label();
            this.searchBack = new Utility.XPanel();
            this.searchTips = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.PictureBox();
            this.searchText = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Label();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.category = new System.Windows.Forms.FlowLayoutPanel();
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
            this.lblTitle.Text = "选择商品";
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
            this.btnSubmit.Location = new System.Drawing.Point(741, 10);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(110, 42);
            this.btnSubmit.TabIndex = 1;
            this.btnSubmit.Text = "确定";
            this.btnSubmit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSubmit.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // bottomBack
            // 
            this.bottomBack.Controls.Add(this.headNext);
            this.bottomBack.Controls.Add(this.headPrevious);
            this.bottomBack.Controls.Add(this.pageBack);
            this.bottomBack.Controls.Add(this.searchBack);
            this.bottomBack.Controls.Add(this.btnSubmit);
            this.bottomBack.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomBack.Location = new System.Drawing.Point(0, 627);
            this.bottomBack.Name = "bottomBack";
            this.bottomBack.Size = new System.Drawing.Size(987, 80);
            this.bottomBack.TabIndex = 1;
            // 
            // headNext
            // 
            this.headNext.BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.headNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headNext.ForeColor = System.Drawing.Color.White;
            this.headNext.Location = new System.Drawing.Point(117, 10);
            this.headNext.Name = "headNext";
            this.headNext.Size = new System.Drawing.Size(105, 42);
            this.headNext.TabIndex = 9;
            this.headNext.Text = "下一页";
            this.headNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // headPrevious
            // 
            this.headPrevious.BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.headPrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headPrevious.ForeColor = System.Drawing.Color.White;
            this.headPrevious.Location = new System.Drawing.Point(10, 10);
            this.headPrevious.Name = "headPrevious";
            this.headPrevious.Size = new System.Drawing.Size(106, 42);
            this.headPrevious.TabIndex = 10;
            this.headPrevious.Text = "上一页";
            this.headPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pageBack
            // 
            this.pageBack._BackColor = System.Drawing.Color.White;
            this.pageBack._Border = 1;
            this.pageBack._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.pageBack._Radius = 15;
            this.pageBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pageBack.Controls.Add(this.pageLine);
            this.pageBack.Controls.Add(this.pageNext);
            this.pageBack.Controls.Add(this.pagePrevious);
            this.pageBack.Location = new System.Drawing.Point(867, 10);
            this.pageBack.Name = "pageBack";
            this.pageBack.Size = new System.Drawing.Size(110, 42);
            this.pageBack.TabIndex = 2;
            // 
            // pageLine
            // 
            this.pageLine.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.pageLine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pageLine.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pageLine.ForeColor = System.Drawing.Color.White;
            this.pageLine.Location = new System.Drawing.Point(56, 7);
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
            this.pageNext.Location = new System.Drawing.Point(67, 0);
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
            this.searchBack.Location = new System.Drawing.Point(237, 10);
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
            // body
            // 
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.body.Location = new System.Drawing.Point(227, 60);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(750, 567);
            this.body.TabIndex = 12;
            // 
            // category
            // 
            this.category.BackColor = System.Drawing.Color.White;
            this.category.Location = new System.Drawing.Point(10, 60);
            this.category.Name = "category";
            this.category.Size = new System.Drawing.Size(212, 574);
            this.category.TabIndex = 13;
            // 
            // FrmSelectFood
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(987, 707);
            this.Controls.Add(this.category);
            this.Controls.Add(this.body);
            this.Controls.Add(this.bottomBack);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmSelectFood";
            this.Text = "商品调价";
            this.Load += new System.EventHandler(this.FrmSelectDishes_Load);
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
        private Utility.XPanel pageBack;
        private System.Windows.Forms.Label pageLine;
        private System.Windows.Forms.Label pageNext;
        private System.Windows.Forms.Label pagePrevious;
        private Utility.XPanel searchBack;
        private System.Windows.Forms.Label searchTips;
        private System.Windows.Forms.PictureBox btnClean;
        private System.Windows.Forms.TextBox searchText;
        private System.Windows.Forms.Label btnSearch;
        private System.Windows.Forms.FlowLayoutPanel body;
        private System.Windows.Forms.FlowLayoutPanel category;
        private System.Windows.Forms.Label headNext;
        private System.Windows.Forms.Label headPrevious;
    }
}
