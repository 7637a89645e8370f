using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.AI
{
    partial class FrmItems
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.M0 = new System.Windows.Forms.Panel();
            this.M1 = new System.Windows.Forms.Panel();
            this.bodyPanel1 = new JalriMex.AI.BodyPanel();
            this.M2 = new System.Windows.Forms.Panel();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnKeyword = new System.Windows.Forms.Label();
            this.lblKeyword = new System.Windows.Forms.Label();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.M3 = new System.Windows.Forms.Panel();
            this.lblPager = new System.Windows.Forms.Label();
            this.btnDeleteAll = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Label();
            this.btnPrevious = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.M0.SuspendLayout();
            this.M1.SuspendLayout();
            this.M2.SuspendLayout();
            this.lblKeyword.SuspendLayout();
            this.M3.SuspendLayout();
            this.lblTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // M0
            // 
            this.M0.Controls.Add(this.M1);
            this.M0.Controls.Add(this.M2);
            this.M0.Controls.Add(this.M3);
            this.M0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M0.Location = new System.Drawing.Point(0, 40);
            this.M0.Name = "M0";
            this.M0.Size = new System.Drawing.Size(1100, 630);
            this.M0.TabIndex = 7;
            // 
            // M1
            // 
            this.M1.BackColor = System.Drawing.Color.White;
            this.M1.Controls.Add(this.bodyPanel1);
            this.M1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M1.Location = new System.Drawing.Point(0, 40);
            this.M1.Name = "M1";
            this.M1.Size = new System.Drawing.Size(1100, 550);
            this.M1.TabIndex = 1;
            // 
            // bodyPanel1
            // 
            this.bodyPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyPanel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bodyPanel1.Location = new System.Drawing.Point(0, 0);
            this.bodyPanel1.Name = "bodyPanel1";
            this.bodyPanel1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.bodyPanel1.Size = new System.Drawing.Size(1100, 550);
            this.bodyPanel1.TabIndex = 0;
            // 
            // M2
            // 
            this.M2.Controls.Add(this.lblCount);
            this.M2.Controls.Add(this.btnKeyword);
            this.M2.Controls.Add(this.lblKeyword);
            this.M2.Dock = System.Windows.Forms.DockStyle.Top;
            this.M2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M2.Location = new System.Drawing.Point(0, 0);
            this.M2.Name = "M2";
            this.M2.Size = new System.Drawing.Size(1100, 40);
            this.M2.TabIndex = 0;
            // 
            // lblCount
            // 
            this.lblCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblCount.Location = new System.Drawing.Point(10, 10);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(152, 20);
            this.lblCount.TabIndex = 6;
            this.lblCount.Text = "AI总记录数：0";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnKeyword
            // 
            this.btnKeyword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKeyword.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnKeyword.ForeColor = System.Drawing.Color.White;
            this.btnKeyword.Image = global::JalriMex.AI.Properties.Resources.btnRound1;
            this.btnKeyword.Location = new System.Drawing.Point(1000, 2);
            this.btnKeyword.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyword.Name = "btnKeyword";
            this.btnKeyword.Size = new System.Drawing.Size(90, 36);
            this.btnKeyword.TabIndex = 2;
            this.btnKeyword.Text = "搜索";
            this.btnKeyword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnKeyword.Click += new System.EventHandler(this.Search_Click);
            // 
            // lblKeyword
            // 
            this.lblKeyword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblKeyword.Controls.Add(this.txtKeyword);
            this.lblKeyword.Image = global::JalriMex.AI.Properties.Resources.btnText;
            this.lblKeyword.Location = new System.Drawing.Point(850, 2);
            this.lblKeyword.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.lblKeyword.Name = "lblKeyword";
            this.lblKeyword.Padding = new System.Windows.Forms.Padding(1);
            this.lblKeyword.Size = new System.Drawing.Size(142, 36);
            this.lblKeyword.TabIndex = 1;
            // 
            // txtKeyword
            // 
            this.txtKeyword.BackColor = System.Drawing.Color.White;
            this.txtKeyword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKeyword.Location = new System.Drawing.Point(1, 9);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(140, 22);
            this.txtKeyword.TabIndex = 0;
            this.txtKeyword.TabStop = false;
            // 
            // M3
            // 
            this.M3.BackColor = System.Drawing.Color.White;
            this.M3.Controls.Add(this.lblPager);
            this.M3.Controls.Add(this.btnDeleteAll);
            this.M3.Controls.Add(this.btnDelete);
            this.M3.Controls.Add(this.btnPrevious);
            this.M3.Controls.Add(this.btnNext);
            this.M3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.M3.Location = new System.Drawing.Point(0, 590);
            this.M3.Name = "M3";
            this.M3.Size = new System.Drawing.Size(1100, 40);
            this.M3.TabIndex = 1;
            // 
            // lblPager
            // 
            this.lblPager.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPager.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPager.Location = new System.Drawing.Point(739, 10);
            this.lblPager.Name = "lblPager";
            this.lblPager.Size = new System.Drawing.Size(152, 20);
            this.lblPager.TabIndex = 6;
            this.lblPager.Text = "共20条 1/2页";
            this.lblPager.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDeleteAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(173)))), ((int)(((byte)(142)))));
            this.btnDeleteAll.Image = global::JalriMex.AI.Properties.Resources.btnRound3;
            this.btnDeleteAll.Location = new System.Drawing.Point(110, 2);
            this.btnDeleteAll.Margin = new System.Windows.Forms.Padding(0);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(90, 36);
            this.btnDeleteAll.TabIndex = 2;
            this.btnDeleteAll.Text = "删除全部";
            this.btnDeleteAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Image = global::JalriMex.AI.Properties.Resources.btnRound1;
            this.btnDelete.Location = new System.Drawing.Point(10, 2);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 36);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除已选";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.Click += new System.EventHandler(this.BtnDeleteAi_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrevious.ForeColor = System.Drawing.Color.White;
            this.btnPrevious.Image = global::JalriMex.AI.Properties.Resources.btnRound1;
            this.btnPrevious.Location = new System.Drawing.Point(900, 2);
            this.btnPrevious.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(90, 36);
            this.btnPrevious.TabIndex = 2;
            this.btnPrevious.Text = "上一页";
            this.btnPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Image = global::JalriMex.AI.Properties.Resources.btnRound1;
            this.btnNext.Location = new System.Drawing.Point(1000, 2);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 36);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "下一页";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(173)))), ((int)(((byte)(142)))));
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Image = global::JalriMex.AI.Properties.Resources.btnSetting;
            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(1100, 40);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "    商品AI学习数据管理";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnExit
            // 
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::JalriMex.AI.Properties.Resources.titExit;
            this.btnExit.Location = new System.Drawing.Point(1060, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(40, 40);
            this.btnExit.TabIndex = 1;
            this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // FrmItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1100, 670);
            this.Controls.Add(this.M0);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmItems";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmItems_Load);
            this.Shown += new System.EventHandler(this.FrmItems_Shown);
            this.M0.ResumeLayout(false);
            this.M1.ResumeLayout(false);
            this.M2.ResumeLayout(false);
            this.lblKeyword.ResumeLayout(false);
            this.lblKeyword.PerformLayout();
            this.M3.ResumeLayout(false);
            this.lblTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Panel M3;
        private Panel M1;
        private Label lblTitle;
        private Label btnExit;
        private Label btnDelete;
        private Panel M2;
        private Label btnKeyword;
        private Label lblKeyword;
        private TextBox txtKeyword;
        private Label btnPrevious;
        private Label btnNext;
        private Label lblPager;
        private Label lblCount;
        private Label btnDeleteAll;
        private Panel M0;
        private BodyPanel bodyPanel1;
    }
}
