namespace JalriMex.AI
{
    partial class FrmSelect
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
            this.M2 = new System.Windows.Forms.Panel();
            this.M204 = new System.Windows.Forms.FlowLayoutPanel();
            this.M20407 = new System.Windows.Forms.Label();
            this.M20408 = new System.Windows.Forms.Label();
            this.M20409 = new System.Windows.Forms.Label();
            this.M20404 = new System.Windows.Forms.Label();
            this.M20405 = new System.Windows.Forms.Label();
            this.M20406 = new System.Windows.Forms.Label();
            this.M20401 = new System.Windows.Forms.Label();
            this.M20402 = new System.Windows.Forms.Label();
            this.M20403 = new System.Windows.Forms.Label();
            this.M2040C = new System.Windows.Forms.Label();
            this.M20400 = new System.Windows.Forms.Label();
            this.M2040D = new System.Windows.Forms.Label();
            this.M201 = new System.Windows.Forms.Panel();
            this.M202 = new System.Windows.Forms.Panel();
            this.btnClean = new System.Windows.Forms.Label();
            this.M205 = new System.Windows.Forms.TextBox();
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.M1 = new System.Windows.Forms.Panel();
            this.lblPager = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Label();
            this.btnPrevious = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.M2.SuspendLayout();
            this.M204.SuspendLayout();
            this.M201.SuspendLayout();
            this.M202.SuspendLayout();
            this.M1.SuspendLayout();
            this.lblTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // M2
            // 
            this.M2.BackColor = System.Drawing.Color.White;
            this.M2.Controls.Add(this.M204);
            this.M2.Controls.Add(this.M201);
            this.M2.Dock = System.Windows.Forms.DockStyle.Right;
            this.M2.Location = new System.Drawing.Point(700, 40);
            this.M2.Name = "M2";
            this.M2.Size = new System.Drawing.Size(400, 530);
            this.M2.TabIndex = 0;
            // 
            // M204
            // 
            this.M204.BackColor = System.Drawing.Color.Gainsboro;
            this.M204.Controls.Add(this.M20407);
            this.M204.Controls.Add(this.M20408);
            this.M204.Controls.Add(this.M20409);
            this.M204.Controls.Add(this.M20404);
            this.M204.Controls.Add(this.M20405);
            this.M204.Controls.Add(this.M20406);
            this.M204.Controls.Add(this.M20401);
            this.M204.Controls.Add(this.M20402);
            this.M204.Controls.Add(this.M20403);
            this.M204.Controls.Add(this.M2040C);
            this.M204.Controls.Add(this.M20400);
            this.M204.Controls.Add(this.M2040D);
            this.M204.Location = new System.Drawing.Point(2, 88);
            this.M204.Name = "M204";
            this.M204.Size = new System.Drawing.Size(388, 393);
            this.M204.TabIndex = 11;
            // 
            // M20407
            // 
            this.M20407.BackColor = System.Drawing.Color.White;
            this.M20407.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M20407.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.M20407.Location = new System.Drawing.Point(1, 1);
            this.M20407.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.M20407.Name = "M20407";
            this.M20407.Size = new System.Drawing.Size(128, 97);
            this.M20407.TabIndex = 0;
            this.M20407.Text = "7";
            this.M20407.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // M20408
            // 
            this.M20408.BackColor = System.Drawing.Color.White;
            this.M20408.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M20408.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.M20408.Location = new System.Drawing.Point(130, 1);
            this.M20408.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.M20408.Name = "M20408";
            this.M20408.Size = new System.Drawing.Size(128, 97);
            this.M20408.TabIndex = 0;
            this.M20408.Text = "8";
            this.M20408.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // M20409
            // 
            this.M20409.BackColor = System.Drawing.Color.White;
            this.M20409.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M20409.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.M20409.Location = new System.Drawing.Point(259, 1);
            this.M20409.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.M20409.Name = "M20409";
            this.M20409.Size = new System.Drawing.Size(128, 97);
            this.M20409.TabIndex = 0;
            this.M20409.Text = "9";
            this.M20409.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // M20404
            // 
            this.M20404.BackColor = System.Drawing.Color.White;
            this.M20404.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M20404.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.M20404.Location = new System.Drawing.Point(1, 99);
            this.M20404.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.M20404.Name = "M20404";
            this.M20404.Size = new System.Drawing.Size(128, 97);
            this.M20404.TabIndex = 0;
            this.M20404.Text = "4";
            this.M20404.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // M20405
            // 
            this.M20405.BackColor = System.Drawing.Color.White;
            this.M20405.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M20405.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.M20405.Location = new System.Drawing.Point(130, 99);
            this.M20405.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.M20405.Name = "M20405";
            this.M20405.Size = new System.Drawing.Size(128, 97);
            this.M20405.TabIndex = 0;
            this.M20405.Text = "5";
            this.M20405.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // M20406
            // 
            this.M20406.BackColor = System.Drawing.Color.White;
            this.M20406.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M20406.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.M20406.Location = new System.Drawing.Point(259, 99);
            this.M20406.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.M20406.Name = "M20406";
            this.M20406.Size = new System.Drawing.Size(128, 97);
            this.M20406.TabIndex = 0;
            this.M20406.Text = "6";
            this.M20406.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // M20401
            // 
            this.M20401.BackColor = System.Drawing.Color.White;
            this.M20401.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M20401.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.M20401.Location = new System.Drawing.Point(1, 197);
            this.M20401.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.M20401.Name = "M20401";
            this.M20401.Size = new System.Drawing.Size(128, 97);
            this.M20401.TabIndex = 0;
            this.M20401.Text = "1";
            this.M20401.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // M20402
            // 
            this.M20402.BackColor = System.Drawing.Color.White;
            this.M20402.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M20402.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.M20402.Location = new System.Drawing.Point(130, 197);
            this.M20402.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.M20402.Name = "M20402";
            this.M20402.Size = new System.Drawing.Size(128, 97);
            this.M20402.TabIndex = 0;
            this.M20402.Text = "2";
            this.M20402.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // M20403
            // 
            this.M20403.BackColor = System.Drawing.Color.White;
            this.M20403.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M20403.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.M20403.Location = new System.Drawing.Point(259, 197);
            this.M20403.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.M20403.Name = "M20403";
            this.M20403.Size = new System.Drawing.Size(128, 97);
            this.M20403.TabIndex = 0;
            this.M20403.Text = "3";
            this.M20403.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // M2040C
            // 
            this.M2040C.BackColor = System.Drawing.Color.White;
            this.M2040C.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M2040C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.M2040C.Location = new System.Drawing.Point(1, 295);
            this.M2040C.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.M2040C.Name = "M2040C";
            this.M2040C.Size = new System.Drawing.Size(128, 97);
            this.M2040C.TabIndex = 0;
            this.M2040C.Text = "删除";
            this.M2040C.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // M20400
            // 
            this.M20400.BackColor = System.Drawing.Color.White;
            this.M20400.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M20400.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.M20400.Location = new System.Drawing.Point(130, 295);
            this.M20400.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.M20400.Name = "M20400";
            this.M20400.Size = new System.Drawing.Size(128, 97);
            this.M20400.TabIndex = 0;
            this.M20400.Tag = "0";
            this.M20400.Text = "0";
            this.M20400.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // M2040D
            // 
            this.M2040D.BackColor = System.Drawing.Color.White;
            this.M2040D.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M2040D.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.M2040D.Location = new System.Drawing.Point(259, 295);
            this.M2040D.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.M2040D.Name = "M2040D";
            this.M2040D.Size = new System.Drawing.Size(128, 97);
            this.M2040D.TabIndex = 0;
            this.M2040D.Tag = ".";
            this.M2040D.Text = ".";
            this.M2040D.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // M201
            // 
            this.M201.BackColor = System.Drawing.Color.Gainsboro;
            this.M201.Controls.Add(this.M202);
            this.M201.Location = new System.Drawing.Point(2, 10);
            this.M201.Name = "M201";
            this.M201.Size = new System.Drawing.Size(388, 64);
            this.M201.TabIndex = 10;
            // 
            // M202
            // 
            this.M202.BackColor = System.Drawing.Color.White;
            this.M202.Controls.Add(this.btnClean);
            this.M202.Controls.Add(this.M205);
            this.M202.Location = new System.Drawing.Point(1, 1);
            this.M202.Name = "M202";
            this.M202.Size = new System.Drawing.Size(386, 62);
            this.M202.TabIndex = 7;
            // 
            // btnClean
            // 
            this.btnClean.BackColor = System.Drawing.Color.White;
            this.btnClean.Image = global::JalriMex.AI.Properties.Resources.icoClear;
            this.btnClean.Location = new System.Drawing.Point(330, 8);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(49, 45);
            this.btnClean.TabIndex = 4;
            this.btnClean.Click += new System.EventHandler(this.BtnClean_Click);
            // 
            // M205
            // 
            this.M205.BackColor = System.Drawing.Color.White;
            this.M205.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.M205.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M205.Location = new System.Drawing.Point(10, 20);
            this.M205.Name = "M205";
            this.M205.Size = new System.Drawing.Size(360, 22);
            this.M205.TabIndex = 3;
            this.M205.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // container
            // 
            this.container.Location = new System.Drawing.Point(8, 8);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(684, 475);
            this.container.TabIndex = 1;
            // 
            // M1
            // 
            this.M1.Controls.Add(this.lblPager);
            this.M1.Controls.Add(this.btnNext);
            this.M1.Controls.Add(this.btnPrevious);
            this.M1.Controls.Add(this.container);
            this.M1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M1.Location = new System.Drawing.Point(0, 40);
            this.M1.Name = "M1";
            this.M1.Size = new System.Drawing.Size(700, 530);
            this.M1.TabIndex = 6;
            // 
            // lblPager
            // 
            this.lblPager.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPager.Location = new System.Drawing.Point(346, 496);
            this.lblPager.Name = "lblPager";
            this.lblPager.Size = new System.Drawing.Size(152, 20);
            this.lblPager.TabIndex = 5;
            this.lblPager.Text = "共20条 1/2页";
            this.lblPager.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnNext
            // 
            this.btnNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.ForeColor = System.Drawing.Color.Transparent;
            this.btnNext.Image = global::JalriMex.AI.Properties.Resources.btnRound1;
            this.btnNext.Location = new System.Drawing.Point(600, 488);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 36);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "下一页";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrevious.ForeColor = System.Drawing.Color.Transparent;
            this.btnPrevious.Image = global::JalriMex.AI.Properties.Resources.btnRound1;
            this.btnPrevious.Location = new System.Drawing.Point(504, 488);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(90, 36);
            this.btnPrevious.TabIndex = 4;
            this.btnPrevious.Text = "上一页";
            this.btnPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(173)))), ((int)(((byte)(142)))));
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Image = global::JalriMex.AI.Properties.Resources.btnSetting;
            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(1100, 40);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "    商品列表";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnExit
            // 
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::JalriMex.AI.Properties.Resources.titExit;
            this.btnExit.Location = new System.Drawing.Point(1060, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(40, 40);
            this.btnExit.TabIndex = 0;
            this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // FrmSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1100, 570);
            this.Controls.Add(this.M1);
            this.Controls.Add(this.M2);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmSelect";
            this.Load += new System.EventHandler(this.FrmItemSearch_Load);
            this.M2.ResumeLayout(false);
            this.M204.ResumeLayout(false);
            this.M201.ResumeLayout(false);
            this.M202.ResumeLayout(false);
            this.M202.PerformLayout();
            this.M1.ResumeLayout(false);
            this.lblTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel M2;
        private System.Windows.Forms.FlowLayoutPanel container;
        private System.Windows.Forms.Label btnClean;
        private System.Windows.Forms.TextBox M205;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Panel M201;
        private System.Windows.Forms.Panel M202;
        private System.Windows.Forms.Label btnPrevious;
        private System.Windows.Forms.Label btnNext;
        private System.Windows.Forms.FlowLayoutPanel M204;
        private System.Windows.Forms.Label M20407;
        private System.Windows.Forms.Label M20408;
        private System.Windows.Forms.Label M20409;
        private System.Windows.Forms.Label M20404;
        private System.Windows.Forms.Label M20405;
        private System.Windows.Forms.Label M20406;
        private System.Windows.Forms.Label M20401;
        private System.Windows.Forms.Label M20402;
        private System.Windows.Forms.Label M20403;
        private System.Windows.Forms.Label M2040C;
        private System.Windows.Forms.Label M20400;
        private System.Windows.Forms.Label M2040D;
        public System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel M1;
        private System.Windows.Forms.Label lblPager;
    }
}
