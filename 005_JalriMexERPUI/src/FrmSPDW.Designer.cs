namespace JalriMex.ERP.UI
{
    partial class FrmSPDW
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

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

        private void InitializeComponent()
        {
            this.M0 = new System.Windows.Forms.Panel();
            this.main = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LbSearch = new JalriMex.ERP.UI.ButtonExEx();
            this.txtSHDH = new JalriMex.ERP.UI.TextBoxEx();
            this.DgvDW = new JalriMex.ERP.UI.DataGridViewEx();
            this.TitleMenu = new JalriMex.ERP.UI.MenuSPZL();
            this.panel2 = new System.Windows.Forms.Panel();
            this.M0.SuspendLayout();
            this.main.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // M0
            // 
            this.M0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.M0.Controls.Add(this.main);
            this.M0.Controls.Add(this.TitleMenu);
            this.M0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M0.Location = new System.Drawing.Point(0, 0);
            this.M0.Name = "M0";
            this.M0.Size = new System.Drawing.Size(1280, 724);
            this.M0.TabIndex = 2;
            // 
            // main
            // 
            this.main.Controls.Add(this.panel1);
            this.main.Controls.Add(this.panel2);
            this.main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.main.Location = new System.Drawing.Point(0, 60);
            this.main.Name = "main";
            this.main.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.main.Size = new System.Drawing.Size(1280, 664);
            this.main.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.DgvDW);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(10, 48);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.panel1.Size = new System.Drawing.Size(1260, 616);
            this.panel1.TabIndex = 4;
            // 
            // LbSearch
            // 
            this.LbSearch._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(140)))), ((int)(((byte)(246)))));
            this.LbSearch._Border = 0;
            this.LbSearch._BorderColor = System.Drawing.Color.Transparent;
            this.LbSearch._Radius = 15;
            this.LbSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(140)))), ((int)(((byte)(246)))));
            this.LbSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(140)))), ((int)(((byte)(246)))));
            this.LbSearch.FlatAppearance.BorderSize = 0;
            this.LbSearch.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(140)))), ((int)(((byte)(246)))));
            this.LbSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(140)))), ((int)(((byte)(246)))));
            this.LbSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(140)))), ((int)(((byte)(246)))));
            this.LbSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LbSearch.ForeColor = System.Drawing.Color.White;
            this.LbSearch.IsSwitchStyle_Enable = true;
            this.LbSearch.Location = new System.Drawing.Point(272, 8);
            this.LbSearch.Name = "LbSearch";
            this.LbSearch.Size = new System.Drawing.Size(80, 32);
            this.LbSearch.TabIndex = 3;
            this.LbSearch.Text = "查询";
            this.LbSearch.UseVisualStyleBackColor = false;
            this.LbSearch.Click += new System.EventHandler(this.LbSearch_Click);
            // 
            // txtSHDH
            // 
            this.txtSHDH.BackColor = System.Drawing.Color.Transparent;
            this.txtSHDH.Buttom = false;
            this.txtSHDH.ButtomText = "";
            this.txtSHDH.DataType = null;
            this.txtSHDH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSHDH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtSHDH.Location = new System.Drawing.Point(17, 8);
            this.txtSHDH.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtSHDH.Name = "txtSHDH";
            this.txtSHDH.Need_flag = false;
            this.txtSHDH.PasswordChar = '\0';
            this.txtSHDH.Prompt = "商品单位";
            this.txtSHDH.ReadOnly = false;
            this.txtSHDH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSHDH.Size = new System.Drawing.Size(242, 30);
            this.txtSHDH.TabIndex = 0;
            this.txtSHDH.Title = "单位：";
            this.txtSHDH.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSHDH.TitleWidth = 44;
            this.txtSHDH.Value = "";
            // 
            // DgvDW
            // 
            this.DgvDW.BackColor = System.Drawing.Color.White;
            this.DgvDW.BarcodeShowShopspEnable = false;
            this.DgvDW.ColNameEnabledList = null;
            this.DgvDW.ColNameVisibleList = null;
            this.DgvDW.DeleteKey_Enable = true;
            this.DgvDW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvDW.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DgvDW.Location = new System.Drawing.Point(10, 0);
            this.DgvDW.Name = "DgvDW";
            this.DgvDW.Size = new System.Drawing.Size(1240, 616);
            this.DgvDW.SumField = null;
            this.DgvDW.TabIndex = 1;
            // 
            // TitleMenu
            // 
            this.TitleMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.TitleMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleMenu.Location = new System.Drawing.Point(0, 0);
            this.TitleMenu.Name = "TitleMenu";
            this.TitleMenu.Size = new System.Drawing.Size(1280, 60);
            this.TitleMenu.TabIndex = 1;
            this.TitleMenu.FunctionClick += new System.EventHandler(this.TitleMenu_FunctionClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.LbSearch);
            this.panel2.Controls.Add(this.txtSHDH);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(10, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.panel2.Size = new System.Drawing.Size(1260, 48);
            this.panel2.TabIndex = 5;
            // 
            // FrmSPDW
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1280, 724);
            this.Controls.Add(this.M0);
            this.Name = "FrmSPDW";
            this.Text = "FrmSPZL";
            this.Load += new System.EventHandler(this.FrmSPZL_Load);
            this.M0.ResumeLayout(false);
            this.main.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel M0;
        private MenuSPZL TitleMenu;
        private System.Windows.Forms.Panel main;
        private System.Windows.Forms.Panel panel1;
        private DataGridViewEx DgvDW;
        private TextBoxEx txtSHDH;
        private ButtonExEx LbSearch;
        private System.Windows.Forms.Panel panel2;
    }
}
