namespace UI
{
    partial class FrmAddShopSpfl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label btnClose;
        private System.Windows.Forms.Label lblTitle;
        private Utility.XLabel btnSubmit;
        private System.Windows.Forms.Panel bottomBack;
        private Utility.XLabel xLabel4;
        private System.Windows.Forms.TextBox searchText;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label searchTips;
        private System.Windows.Forms.PictureBox searchClean;
        private Utility.XLabel btn_2;
        private Utility.XLabel btn_1;
        private System.Windows.Forms.Panel panel1;
        private Utility.XPanel xPanel3;
        private System.Windows.Forms.Label lbl_father;
        private System.Windows.Forms.Label keyboard;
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
            this.btn_1 = new Utility.XLabel();
            this.btn_2 = new Utility.XLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xPanel3 = new Utility.XPanel();
            this.lbl_father = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.searchTips = new System.Windows.Forms.Label();
            this.searchClean = new System.Windows.Forms.PictureBox();
            this.searchText = new System.Windows.Forms.TextBox();
            this.bottomBack = new System.Windows.Forms.Panel();
            this.keyboard = new System.Windows.Forms.Label();
            this.xLabel4 = new Utility.XLabel();
            this.btnSubmit = new Utility.XLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.xPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean)).BeginInit();
            this.bottomBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_1
            // 
            this.btn_1._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_1._Border = 0;
            this.btn_1._BorderColor = System.Drawing.Color.White;
            this.btn_1._ForeColor = System.Drawing.Color.White;
            this.btn_1._Radius = 1;
            this.btn_1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_1.Location = new System.Drawing.Point(77, 93);
            this.btn_1.Name = "btn_1";
            this.btn_1.Size = new System.Drawing.Size(140, 42);
            this.btn_1.TabIndex = 6;
            this.btn_1.Text = "一级分类";
            this.btn_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_1.Click += new System.EventHandler(this.btn_click);
            // 
            // btn_2
            // 
            this.btn_2._BackColor = System.Drawing.Color.White;
            this.btn_2._Border = 1;
            this.btn_2._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_2._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_2._Radius = 1;
            this.btn_2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_2.Location = new System.Drawing.Point(217, 93);
            this.btn_2.Name = "btn_2";
            this.btn_2.Size = new System.Drawing.Size(140, 42);
            this.btn_2.TabIndex = 5;
            this.btn_2.Text = "二级分类";
            this.btn_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_2.Click += new System.EventHandler(this.btn_click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.xPanel3);
            this.panel1.Controls.Add(this.xPanel1);
            this.panel1.Location = new System.Drawing.Point(12, 154);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(417, 293);
            this.panel1.TabIndex = 7;
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.xPanel3._Radius = 15;
            this.xPanel3.Controls.Add(this.lbl_father);
            this.xPanel3.Location = new System.Drawing.Point(28, 61);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(357, 51);
            this.xPanel3.TabIndex = 5;
            this.xPanel3.Visible = false;
            // 
            // lbl_father
            // 
            this.lbl_father.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_father.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lbl_father.Image = global::UI.Properties.Resources.page_right;
            this.lbl_father.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_father.Location = new System.Drawing.Point(13, 9);
            this.lbl_father.Name = "lbl_father";
            this.lbl_father.Size = new System.Drawing.Size(333, 34);
            this.lbl_father.TabIndex = 5;
            this.lbl_father.Text = "请选择上级分类";
            this.lbl_father.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_father.Click += new System.EventHandler(this.lbl_father_Click);
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.xPanel1._Radius = 15;
            this.xPanel1.Controls.Add(this.searchTips);
            this.xPanel1.Controls.Add(this.searchClean);
            this.xPanel1.Controls.Add(this.searchText);
            this.xPanel1.Location = new System.Drawing.Point(28, 168);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(357, 51);
            this.xPanel1.TabIndex = 4;
            // 
            // searchTips
            // 
            this.searchTips.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.searchTips.Location = new System.Drawing.Point(13, 9);
            this.searchTips.Name = "searchTips";
            this.searchTips.Size = new System.Drawing.Size(333, 34);
            this.searchTips.TabIndex = 5;
            this.searchTips.Text = "请输入分类名称";
            this.searchTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.searchTips.Click += new System.EventHandler(this.Label_Click);
            // 
            // searchClean
            // 
            this.searchClean.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.searchClean.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.searchClean.Location = new System.Drawing.Point(321, 14);
            this.searchClean.Name = "searchClean";
            this.searchClean.Size = new System.Drawing.Size(25, 25);
            this.searchClean.TabIndex = 5;
            this.searchClean.TabStop = false;
            this.searchClean.Click += new System.EventHandler(this.searchClean_Click);
            // 
            // searchText
            // 
            this.searchText.BackColor = System.Drawing.Color.White;
            this.searchText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.searchText.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.searchText.Location = new System.Drawing.Point(6, 10);
            this.searchText.Name = "searchText";
            this.searchText.Size = new System.Drawing.Size(308, 32);
            this.searchText.TabIndex = 3;
            this.searchText.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // bottomBack
            // 
            this.bottomBack.Controls.Add(this.keyboard);
            this.bottomBack.Controls.Add(this.xLabel4);
            this.bottomBack.Controls.Add(this.btnSubmit);
            this.bottomBack.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomBack.Location = new System.Drawing.Point(0, 462);
            this.bottomBack.Name = "bottomBack";
            this.bottomBack.Size = new System.Drawing.Size(450, 80);
            this.bottomBack.TabIndex = 1;
            // 
            // keyboard
            // 
            this.keyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard_sx;
            this.keyboard.Location = new System.Drawing.Point(390, 41);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 12;
            this.keyboard.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // xLabel4
            // 
            this.xLabel4._BackColor = System.Drawing.Color.White;
            this.xLabel4._Border = 1;
            this.xLabel4._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.xLabel4._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.xLabel4._Radius = 15;
            this.xLabel4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel4.Location = new System.Drawing.Point(52, 16);
            this.xLabel4.Name = "xLabel4";
            this.xLabel4.Size = new System.Drawing.Size(156, 42);
            this.xLabel4.TabIndex = 2;
            this.xLabel4.Text = "取消";
            this.xLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel4.Click += new System.EventHandler(this.xLabel4_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnSubmit._Border = 0;
            this.btnSubmit._BorderColor = System.Drawing.Color.White;
            this.btnSubmit._ForeColor = System.Drawing.Color.White;
            this.btnSubmit._Radius = 15;
            this.btnSubmit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSubmit.Location = new System.Drawing.Point(224, 16);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(156, 42);
            this.btnSubmit.TabIndex = 1;
            this.btnSubmit.Text = "保存";
            this.btnSubmit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSubmit.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lblTitle.Location = new System.Drawing.Point(12, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(92, 27);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "新增分类";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Image = global::UI.Properties.Resources.btn_close;
            this.btnClose.Location = new System.Drawing.Point(390, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 60);
            this.btnClose.TabIndex = 1;
            this.btnClose.Click += new System.EventHandler(this.Close_Click);
            // 
            // FrmAddShopSpfl
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(450, 542);
            this.Controls.Add(this.btn_1);
            this.Controls.Add(this.btn_2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bottomBack);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmAddShopSpfl";
            this.Text = "商品调价";
            this.Load += new System.EventHandler(this.FrmFunctionCptj_Load);
            this.panel1.ResumeLayout(false);
            this.xPanel3.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean)).EndInit();
            this.bottomBack.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
