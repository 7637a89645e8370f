using Utility;

namespace UI
{
    partial class FrmGysList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            panel3 = new System.Windows.Forms.Panel();
            panel1 = new System.Windows.Forms.Panel();
            keyboard = new System.Windows.Forms.Label();
            xLabel1 = new XLabel();
            btnConfirm = new XLabel();
            dgvProducts = new System.Windows.Forms.DataGridView();
            search = new XPanel();
            lblSearch = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            txtSearch = new System.Windows.Forms.TextBox();
            lblTitle = new System.Windows.Forms.Label();
            btnExit = new System.Windows.Forms.Label();
            panel3.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvProducts).BeginInit();
            search.SuspendLayout();
            SuspendLayout();
            // 
            // panel3
            // 
            panel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel3.AutoScroll = true;
            panel3.Controls.Add(panel1);
            panel3.Controls.Add(dgvProducts);
            panel3.Location = new System.Drawing.Point(20, 153);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(765, 586);
            panel3.TabIndex = 6;
            // 
            // panel1
            // 
            panel1.Controls.Add(keyboard);
            panel1.Controls.Add(xLabel1);
            panel1.Controls.Add(btnConfirm);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 501);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(765, 85);
            panel1.TabIndex = 17;
            // 
            // keyboard
            // 
            keyboard.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            keyboard.BackColor = System.Drawing.Color.Transparent;
            keyboard.Image = Properties.Resources.keyboard_sx;
            keyboard.Location = new System.Drawing.Point(702, 40);
            keyboard.Name = "keyboard";
            keyboard.Size = new System.Drawing.Size(50, 30);
            keyboard.TabIndex = 31;
            keyboard.Click += new System.EventHandler(keyboard_Click);
            // 
            // xLabel1
            // 
            xLabel1._BackColor = System.Drawing.Color.White;
            xLabel1._Border = 1;
            xLabel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            xLabel1._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            xLabel1._Radius = 12;
            xLabel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            xLabel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            xLabel1.ForeColor = System.Drawing.Color.White;
            xLabel1.Location = new System.Drawing.Point(181, 20);
            xLabel1.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            xLabel1.Name = "xLabel1";
            xLabel1.Size = new System.Drawing.Size(180, 50);
            xLabel1.TabIndex = 30;
            xLabel1.Text = "取消";
            xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            xLabel1.Click += new System.EventHandler(xLabel1_Click);
            // 
            // btnConfirm
            // 
            btnConfirm._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            btnConfirm._Border = 0;
            btnConfirm._BorderColor = System.Drawing.Color.White;
            btnConfirm._ForeColor = System.Drawing.Color.White;
            btnConfirm._Radius = 12;
            btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnConfirm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnConfirm.ForeColor = System.Drawing.Color.White;
            btnConfirm.Location = new System.Drawing.Point(416, 20);
            btnConfirm.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            btnConfirm.Name = "btnConfirm";
            btnConfirm.Size = new System.Drawing.Size(180, 50);
            btnConfirm.TabIndex = 23;
            btnConfirm.Text = "提交";
            btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnConfirm.Click += new System.EventHandler(btnConfirm_Click);
            // 
            // dgvProducts
            // 
            dgvProducts.AllowUserToAddRows = false;
            dgvProducts.AllowUserToOrderColumns = true;
            dgvProducts.AllowUserToResizeRows = false;
            dgvProducts.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dgvProducts.BackgroundColor = System.Drawing.Color.White;
            dgvProducts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgvProducts.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvProducts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvProducts.ColumnHeadersHeight = 42;
            dgvProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(240, 245, 253);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvProducts.DefaultCellStyle = dataGridViewCellStyle2;
            dgvProducts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            dgvProducts.EnableHeadersVisualStyles = false;
            dgvProducts.GridColor = System.Drawing.Color.FromArgb(198, 206, 219);
            dgvProducts.Location = new System.Drawing.Point(4, 8);
            dgvProducts.Name = "dgvProducts";
            dgvProducts.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvProducts.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dgvProducts.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dgvProducts.RowsDefaultCellStyle = dataGridViewCellStyle4;
            dgvProducts.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dgvProducts.RowTemplate.Height = 42;
            dgvProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvProducts.Size = new System.Drawing.Size(757, 489);
            dgvProducts.TabIndex = 16;
            dgvProducts.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvProducts_CellClick);
            // 
            // search
            // 
            search._BackColor = System.Drawing.Color.White;
            search._Border = 1;
            search._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            search._Radius = 10;
            search.Controls.Add(lblSearch);
            search.Controls.Add(panel2);
            search.Controls.Add(txtSearch);
            search.Location = new System.Drawing.Point(193, 66);
            search.Name = "search";
            search.Size = new System.Drawing.Size(396, 50);
            search.TabIndex = 28;
            // 
            // lblSearch
            // 
            lblSearch.BackColor = System.Drawing.Color.Transparent;
            lblSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblSearch.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            lblSearch.Location = new System.Drawing.Point(19, -1);
            lblSearch.Name = "lblSearch";
            lblSearch.Size = new System.Drawing.Size(326, 50);
            lblSearch.TabIndex = 3;
            lblSearch.Text = "编码/名称/拼音码/联系人/电话";
            lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblSearch.Click += new System.EventHandler(Label_Click);
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            panel2.BackgroundImage = Properties.Resources.icon_search;
            panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            panel2.Location = new System.Drawing.Point(346, -1);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(49, 50);
            panel2.TabIndex = 30;
            panel2.Click += new System.EventHandler(btnSearch_Click);
            // 
            // txtSearch
            // 
            txtSearch.BackColor = System.Drawing.Color.White;
            txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtSearch.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtSearch.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txtSearch.Location = new System.Drawing.Point(6, 14);
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new System.Drawing.Size(319, 22);
            txtSearch.TabIndex = 2;
            txtSearch.TextChanged += new System.EventHandler(txtSearch_TextChanged);
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblTitle.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            lblTitle.Location = new System.Drawing.Point(15, 17);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(112, 27);
            lblTitle.TabIndex = 3;
            lblTitle.Text = "选择供应商";
            // 
            // btnExit
            // 
            btnExit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnExit.Image = Properties.Resources.btn_close;
            btnExit.Location = new System.Drawing.Point(750, 2);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(60, 60);
            btnExit.TabIndex = 2;
            btnExit.Click += new System.EventHandler(btnExit_Click);
            // 
            // FrmGysList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(808, 739);
            Controls.Add(panel3);
            Controls.Add(search);
            Controls.Add(lblTitle);
            Controls.Add(btnExit);
            _Radius = 15;
            Name = "FrmGysList";
            Text = "供应商";
            Load += new System.EventHandler(FrmAbnormal_Load);
            panel3.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvProducts).EndInit();
            search.ResumeLayout(false);
            search.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView dgvProducts;
        private System.Windows.Forms.Panel panel1;
        private XLabel btnConfirm;
        private XPanel search;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Panel panel2;
        private XLabel xLabel1;
        private System.Windows.Forms.Label keyboard;
    }
}
