namespace JalriMex.CcTool.UI
{
    partial class FrmScaleSelect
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
            this.PNLHead = new System.Windows.Forms.TitleEx();
            this.PNLFoot = new System.Windows.Forms.Panel();
            this.btnNext = new System.Windows.Forms.LabelEx();
            this.lblCountTotal = new System.Windows.Forms.Label();
            this.btnPrevious = new System.Windows.Forms.LabelEx();
            this.btnConfirm = new System.Windows.Forms.LabelEx();
            this.PNLSearch = new System.Windows.Forms.Panel();
            this.txtKeyword = new System.Windows.Forms.TextBoxEx();
            this.btnSearch = new System.Windows.Forms.LabelEx();
            this.PNLMain = new System.Windows.Forms.Panel();
            this.bodyPanel1 = new JalriMex.CcTool.UI.BodyPanel();
            this.PNLFoot.SuspendLayout();
            this.PNLSearch.SuspendLayout();
            this.PNLMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNLHead
            // 
            this.PNLHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNLHead.Location = new System.Drawing.Point(0, 0);
            this.PNLHead.Name = "PNLHead";
            this.PNLHead.Size = new System.Drawing.Size(900, 50);
            this.PNLHead.TabIndex = 0;
            // 
            // PNLFoot
            // 
            this.PNLFoot.Controls.Add(this.btnNext);
            this.PNLFoot.Controls.Add(this.lblCountTotal);
            this.PNLFoot.Controls.Add(this.btnPrevious);
            this.PNLFoot.Controls.Add(this.btnConfirm);
            this.PNLFoot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNLFoot.Location = new System.Drawing.Point(0, 500);
            this.PNLFoot.Name = "PNLFoot";
            this.PNLFoot.Size = new System.Drawing.Size(900, 50);
            this.PNLFoot.TabIndex = 0;
            // 
            // btnNext
            // 
            this.btnNext._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(179)))), ((int)(((byte)(249)))));
            this.btnNext._Border = ((System.UInt16)(0));
            this.btnNext._BorderColor = System.Drawing.Color.Transparent;
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext._Radius = 15;
            this.btnNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.Location = new System.Drawing.Point(122, 4);
            this.btnNext.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(102, 36);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "下一页";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNext.Click += new System.EventHandler(this.Next_Click);
            // 
            // lblCountTotal
            // 
            this.lblCountTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCountTotal.AutoSize = true;
            this.lblCountTotal.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCountTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblCountTotal.Location = new System.Drawing.Point(240, 12);
            this.lblCountTotal.Name = "lblCountTotal";
            this.lblCountTotal.Size = new System.Drawing.Size(45, 20);
            this.lblCountTotal.TabIndex = 1;
            this.lblCountTotal.Text = "共0条";
            this.lblCountTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPrevious
            // 
            this.btnPrevious._BackColor = System.Drawing.Color.Gainsboro;
            this.btnPrevious._Border = ((System.UInt16)(0));
            this.btnPrevious._BorderColor = System.Drawing.Color.Transparent;
            this.btnPrevious.ForeColor = System.Drawing.Color.White;
            this.btnPrevious._Radius = 15;
            this.btnPrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrevious.Location = new System.Drawing.Point(10, 4);
            this.btnPrevious.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(102, 36);
            this.btnPrevious.TabIndex = 3;
            this.btnPrevious.Text = "上一页";
            this.btnPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrevious.Click += new System.EventHandler(this.Previous_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(179)))), ((int)(((byte)(249)))));
            this.btnConfirm._Border = ((System.UInt16)(0));
            this.btnConfirm._BorderColor = System.Drawing.Color.Transparent;
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 15;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Location = new System.Drawing.Point(788, 4);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(102, 36);
            this.btnConfirm.TabIndex = 3;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.Confirm_Click);
            // 
            // PNLSearch
            // 
            this.PNLSearch.Controls.Add(this.txtKeyword);
            this.PNLSearch.Controls.Add(this.btnSearch);
            this.PNLSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNLSearch.Location = new System.Drawing.Point(0, 50);
            this.PNLSearch.Name = "PNLSearch";
            this.PNLSearch.Size = new System.Drawing.Size(900, 50);
            this.PNLSearch.TabIndex = 0;
            // 
            // txtKeyword
            // 
            this.txtKeyword.BackColor = System.Drawing.Color.White;
            this.txtKeyword.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtKeyword.Location = new System.Drawing.Point(10, 7);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.PasswordChar = '\0';
            this.txtKeyword.Prompt = "请输入";
            this.txtKeyword.ReadOnly = false;
            this.txtKeyword.Size = new System.Drawing.Size(782, 36);
            this.txtKeyword.TabIndex = 0;
            this.txtKeyword.Title = "";
            this.txtKeyword.TitleWidth = 0;
            this.txtKeyword.Value = "";
            // 
            // btnSearch
            // 
            this.btnSearch._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(179)))), ((int)(((byte)(249)))));
            this.btnSearch._Border = ((System.UInt16)(0));
            this.btnSearch._BorderColor = System.Drawing.Color.Transparent;
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch._Radius = 15;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.Location = new System.Drawing.Point(788, 7);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(102, 36);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "查询";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new System.EventHandler(this.Search_Click);
            // 
            // PNLMain
            // 
            this.PNLMain.Controls.Add(this.bodyPanel1);
            this.PNLMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNLMain.Location = new System.Drawing.Point(0, 100);
            this.PNLMain.Name = "PNLMain";
            this.PNLMain.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.PNLMain.Size = new System.Drawing.Size(900, 400);
            this.PNLMain.TabIndex = 1;
            // 
            // bodyPanel1
            // 
            this.bodyPanel1.BackColor = System.Drawing.Color.White;
            this.bodyPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyPanel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bodyPanel1.Location = new System.Drawing.Point(10, 0);
            this.bodyPanel1.Name = "bodyPanel1";
            this.bodyPanel1.Size = new System.Drawing.Size(880, 400);
            this.bodyPanel1.TabIndex = 0;
            // 
            // FrmScaleSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 550);
            this.Controls.Add(this.PNLMain);
            this.Controls.Add(this.PNLSearch);
            this.Controls.Add(this.PNLFoot);
            this.Controls.Add(this.PNLHead);
            this.Name = "FrmScaleSelect";
            this.Text = "产品选择";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Load += new System.EventHandler(this.FrmScaleSelect_Load);
            this.PNLFoot.ResumeLayout(false);
            this.PNLFoot.PerformLayout();
            this.PNLSearch.ResumeLayout(false);
            this.PNLMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TitleEx PNLHead;
        private System.Windows.Forms.Panel PNLFoot;
        private System.Windows.Forms.Panel PNLSearch;
        private System.Windows.Forms.Panel PNLMain;
        private System.Windows.Forms.LabelEx btnSearch;
        private System.Windows.Forms.LabelEx btnConfirm;
        private System.Windows.Forms.LabelEx btnNext;
        private System.Windows.Forms.LabelEx btnPrevious;
        private System.Windows.Forms.Label lblCountTotal;
        private System.Windows.Forms.TextBoxEx txtKeyword;
        private BodyPanel bodyPanel1;
    }
}
