namespace JalriMex.ERP.UI
{
    partial class FrmBaseList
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

        private void InitializeComponent()
        {
            this.HeadMenu = new JalriMex.ERP.UI.MenuBase();
            this.M2_1 = new System.Windows.Forms.Label();
            this.M1_1 = new System.Windows.Forms.Label();
            this.M1 = new System.Windows.Forms.SplitContainer();
            this.tv_fldata = new System.Windows.Forms.TreeView();
            this.M2_2 = new JalriMex.ERP.UI.DataGridViewEx();
            this.M0 = new System.Windows.Forms.Panel();
            this.M1_2 = new System.Windows.Forms.Panel();
            this.lab_fl_refresh = new JalriMex.ERP.UI.ButtonExEx();
            ((System.ComponentModel.ISupportInitialize)(this.M1)).BeginInit();
            this.M1.Panel1.SuspendLayout();
            this.M1.Panel2.SuspendLayout();
            this.M1.SuspendLayout();
            this.M0.SuspendLayout();
            this.SuspendLayout();
            // 
            // HeadMenu
            // 
            this.HeadMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.HeadMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeadMenu.Location = new System.Drawing.Point(0, 0);
            this.HeadMenu.Name = "HeadMenu";
            this.HeadMenu.Size = new System.Drawing.Size(1280, 60);
            this.HeadMenu.TabIndex = 1;
            // 
            // M2_1
            // 
            this.M2_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(253)))));
            this.M2_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.M2_1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.M2_1.Location = new System.Drawing.Point(0, 0);
            this.M2_1.Name = "M2_1";
            this.M2_1.Size = new System.Drawing.Size(1060, 36);
            this.M2_1.TabIndex = 2;
            this.M2_1.Text = "列表";
            this.M2_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // M1_1
            // 
            this.M1_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(253)))));
            this.M1_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.M1_1.Location = new System.Drawing.Point(0, 0);
            this.M1_1.Name = "M1_1";
            this.M1_1.Size = new System.Drawing.Size(210, 36);
            this.M1_1.TabIndex = 1;
            this.M1_1.Text = "分类";
            this.M1_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // M1
            // 
            this.M1.BackColor = System.Drawing.Color.Transparent;
            this.M1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.M1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M1.IsSplitterFixed = true;
            this.M1.Location = new System.Drawing.Point(0, 160);
            this.M1.Name = "M1";
            // 
            // M1.Panel1
            // 
            this.M1.Panel1.BackColor = System.Drawing.Color.White;
            this.M1.Panel1.Controls.Add(this.lab_fl_refresh);
            this.M1.Panel1.Controls.Add(this.tv_fldata);
            this.M1.Panel1.Controls.Add(this.M1_1);
            this.M1.Panel1MinSize = 0;
            // 
            // M1.Panel2
            // 
            this.M1.Panel2.BackColor = System.Drawing.Color.White;
            this.M1.Panel2.Controls.Add(this.M2_2);
            this.M1.Panel2.Controls.Add(this.M2_1);
            this.M1.Panel2MinSize = 0;
            this.M1.Size = new System.Drawing.Size(1280, 564);
            this.M1.SplitterDistance = 210;
            this.M1.SplitterWidth = 10;
            this.M1.TabIndex = 0;
            this.M1.TabStop = false;
            // 
            // tv_fldata
            // 
            this.tv_fldata.BackColor = System.Drawing.Color.White;
            this.tv_fldata.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tv_fldata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_fldata.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tv_fldata.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tv_fldata.Location = new System.Drawing.Point(0, 36);
            this.tv_fldata.Name = "tv_fldata";
            this.tv_fldata.Size = new System.Drawing.Size(210, 528);
            this.tv_fldata.TabIndex = 13;
            // 
            // M2_2
            // 
            this.M2_2.BackColor = System.Drawing.Color.White;
            this.M2_2.ColNameVisibleList = null;
            this.M2_2.DeleteKey_Enable = true;
            this.M2_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M2_2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M2_2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.M2_2.Location = new System.Drawing.Point(0, 36);
            this.M2_2.Name = "M2_2";
            this.M2_2.Size = new System.Drawing.Size(1060, 528);
            this.M2_2.SumField = null;
            this.M2_2.TabIndex = 0;
            // 
            // M0
            // 
            this.M0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.M0.Controls.Add(this.M1);
            this.M0.Controls.Add(this.M1_2);
            this.M0.Controls.Add(this.HeadMenu);
            this.M0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M0.Location = new System.Drawing.Point(0, 0);
            this.M0.Name = "M0";
            this.M0.Size = new System.Drawing.Size(1280, 724);
            this.M0.TabIndex = 3;
            // 
            // M1_2
            // 
            this.M1_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.M1_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_2.Location = new System.Drawing.Point(0, 60);
            this.M1_2.Name = "M1_2";
            this.M1_2.Size = new System.Drawing.Size(1280, 100);
            this.M1_2.TabIndex = 2;
            // 
            // lab_fl_refresh
            // 
            this.lab_fl_refresh._BackColor = System.Drawing.Color.White;
            this.lab_fl_refresh._Border = 0;
            this.lab_fl_refresh._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(140)))), ((int)(((byte)(246)))));
            this.lab_fl_refresh._Radius = 10;
            this.lab_fl_refresh.FlatAppearance.BorderSize = 0;
            this.lab_fl_refresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lab_fl_refresh.ForeColor = System.Drawing.Color.Blue;
            this.lab_fl_refresh.IsSwitchStyle_Enable = true;
            this.lab_fl_refresh.Location = new System.Drawing.Point(143, 6);
            this.lab_fl_refresh.Name = "lab_fl_refresh";
            this.lab_fl_refresh.Size = new System.Drawing.Size(57, 24);
            this.lab_fl_refresh.TabIndex = 16;
            this.lab_fl_refresh.Text = "刷新";
            this.lab_fl_refresh.UseVisualStyleBackColor = true;
            // 
            // FrmBaseList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 724);
            this.Controls.Add(this.M0);
            this.Name = "FrmBaseList";
            this.Text = "FrmBaseList";
            this.M1.Panel1.ResumeLayout(false);
            this.M1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.M1)).EndInit();
            this.M1.ResumeLayout(false);
            this.M0.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public MenuBase HeadMenu;
        private System.Windows.Forms.SplitContainer M1;
        private System.Windows.Forms.Panel M0;
        public System.Windows.Forms.Label M1_1;
        public System.Windows.Forms.Label M2_1;
        public System.Windows.Forms.Panel M1_2;
        public DataGridViewEx M2_2;
        public System.Windows.Forms.TreeView tv_fldata;
        private ButtonExEx lab_fl_refresh;
        public System.Action GetTreeDataAction;
    }
}
