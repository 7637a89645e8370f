namespace UI
{
    partial class FrmSettingLayoutLsTable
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
            this.header = new System.Windows.Forms.Panel();
            this.btnGoback = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lbl_name = new System.Windows.Forms.Label();
            this.xPanelName = new Utility.XPanel();
            this.txt_name = new System.Windows.Forms.TextBox();
            this.lbl_theme = new System.Windows.Forms.Label();
            this.cb_theme = new System.Windows.Forms.ComboBox();
            this.lbl_font_size = new System.Windows.Forms.Label();
            this.num_font_size = new System.Windows.Forms.NumericUpDown();
            this.lbl_height = new System.Windows.Forms.Label();
            this.num_height = new System.Windows.Forms.NumericUpDown();
            this.lbl_font_color = new System.Windows.Forms.Label();
            this.btn_font_color = new System.Windows.Forms.Button();
            this.lbl_select_color = new System.Windows.Forms.Label();
            this.btn_select_color = new System.Windows.Forms.Button();
            this.label_xp_set = new Utility.XLabel();
            this.btnSave = new Utility.XLabel();
            this.header.SuspendLayout();
            this.xPanelName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_font_size)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_height)).BeginInit();
            this.SuspendLayout();
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.header.Controls.Add(this.lblTitle);
            this.header.Controls.Add(this.btnGoback);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(954, 50);
            this.header.TabIndex = 0;
            // 
            // btnGoback
            // 
            this.btnGoback.BackColor = System.Drawing.Color.Transparent;
            this.btnGoback.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnGoback.ForeColor = System.Drawing.Color.White;
            this.btnGoback.Image = global::UI.Properties.Resources.set_back;
            this.btnGoback.Location = new System.Drawing.Point(17, 8);
            this.btnGoback.Name = "btnGoback";
            this.btnGoback.Size = new System.Drawing.Size(65, 34);
            this.btnGoback.TabIndex = 1;
            this.btnGoback.Text = " 返回";
            this.btnGoback.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGoback.Click += new System.EventHandler(this.Exit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(96, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(300, 34);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "键盘模板设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_name
            // 
            this.lbl_name.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_name.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_name.Location = new System.Drawing.Point(40, 80);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(130, 44);
            this.lbl_name.Text = "模板名称";
            this.lbl_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanelName
            // 
            this.xPanelName._BackColor = System.Drawing.Color.White;
            this.xPanelName._Border = 1;
            this.xPanelName._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanelName._Radius = 8;
            this.xPanelName.BackColor = System.Drawing.Color.Transparent;
            this.xPanelName.Controls.Add(this.txt_name);
            this.xPanelName.Location = new System.Drawing.Point(170, 80);
            this.xPanelName.Name = "xPanelName";
            this.xPanelName.Size = new System.Drawing.Size(400, 44);
            // 
            // txt_name
            // 
            this.txt_name.BackColor = System.Drawing.Color.White;
            this.txt_name.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_name.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_name.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_name.Location = new System.Drawing.Point(12, 10);
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new System.Drawing.Size(376, 24);
            // 
            // lbl_theme
            // 
            this.lbl_theme.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_theme.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_theme.Location = new System.Drawing.Point(40, 140);
            this.lbl_theme.Name = "lbl_theme";
            this.lbl_theme.Size = new System.Drawing.Size(130, 32);
            this.lbl_theme.Text = "主题颜色";
            this.lbl_theme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_theme
            // 
            this.cb_theme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_theme.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_theme.Location = new System.Drawing.Point(170, 140);
            this.cb_theme.Name = "cb_theme";
            this.cb_theme.Size = new System.Drawing.Size(160, 29);
            // 
            // lbl_font_size
            // 
            this.lbl_font_size.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_font_size.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_font_size.Location = new System.Drawing.Point(40, 190);
            this.lbl_font_size.Name = "lbl_font_size";
            this.lbl_font_size.Size = new System.Drawing.Size(130, 32);
            this.lbl_font_size.Text = "明细字体";
            this.lbl_font_size.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // num_font_size
            // 
            this.num_font_size.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.num_font_size.Location = new System.Drawing.Point(170, 190);
            this.num_font_size.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.num_font_size.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.num_font_size.Name = "num_font_size";
            this.num_font_size.Size = new System.Drawing.Size(160, 28);
            this.num_font_size.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // lbl_height
            // 
            this.lbl_height.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_height.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_height.Location = new System.Drawing.Point(40, 240);
            this.lbl_height.Name = "lbl_height";
            this.lbl_height.Size = new System.Drawing.Size(130, 32);
            this.lbl_height.Text = "明细行高";
            this.lbl_height.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // num_height
            // 
            this.num_height.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.num_height.Location = new System.Drawing.Point(170, 240);
            this.num_height.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.num_height.Minimum = new decimal(new int[] { 24, 0, 0, 0 });
            this.num_height.Name = "num_height";
            this.num_height.Size = new System.Drawing.Size(160, 28);
            this.num_height.Value = new decimal(new int[] { 24, 0, 0, 0 });
            // 
            // lbl_font_color
            // 
            this.lbl_font_color.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_font_color.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_font_color.Location = new System.Drawing.Point(40, 290);
            this.lbl_font_color.Name = "lbl_font_color";
            this.lbl_font_color.Size = new System.Drawing.Size(130, 32);
            this.lbl_font_color.Text = "字体颜色";
            this.lbl_font_color.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_font_color
            // 
            this.btn_font_color.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_font_color.Location = new System.Drawing.Point(170, 290);
            this.btn_font_color.Name = "btn_font_color";
            this.btn_font_color.Size = new System.Drawing.Size(160, 32);
            this.btn_font_color.UseVisualStyleBackColor = false;
            this.btn_font_color.Click += new System.EventHandler(this.btn_color_Click);
            // 
            // lbl_select_color
            // 
            this.lbl_select_color.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_select_color.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_select_color.Location = new System.Drawing.Point(40, 340);
            this.lbl_select_color.Name = "lbl_select_color";
            this.lbl_select_color.Size = new System.Drawing.Size(130, 32);
            this.lbl_select_color.Text = "选中颜色";
            this.lbl_select_color.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_select_color
            // 
            this.btn_select_color.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_select_color.Location = new System.Drawing.Point(170, 340);
            this.btn_select_color.Name = "btn_select_color";
            this.btn_select_color.Size = new System.Drawing.Size(160, 32);
            this.btn_select_color.UseVisualStyleBackColor = false;
            this.btn_select_color.Click += new System.EventHandler(this.btn_color_Click);
            // 
            // label_xp_set
            // 
            this.label_xp_set._BackColor = System.Drawing.Color.White;
            this.label_xp_set._Border = 1;
            this.label_xp_set._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.label_xp_set._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.label_xp_set._Radius = 8;
            this.label_xp_set.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_xp_set.Location = new System.Drawing.Point(40, 400);
            this.label_xp_set.Name = "label_xp_set";
            this.label_xp_set.Size = new System.Drawing.Size(180, 48);
            this.label_xp_set.Text = "明细列设置";
            this.label_xp_set.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_xp_set.Click += new System.EventHandler(this.label_xp_set_Click);
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 8;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(240, 400);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(180, 48);
            this.btnSave.Text = "保 存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmSettingLayoutLsTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label_xp_set);
            this.Controls.Add(this.btn_select_color);
            this.Controls.Add(this.lbl_select_color);
            this.Controls.Add(this.btn_font_color);
            this.Controls.Add(this.lbl_font_color);
            this.Controls.Add(this.num_height);
            this.Controls.Add(this.lbl_height);
            this.Controls.Add(this.num_font_size);
            this.Controls.Add(this.lbl_font_size);
            this.Controls.Add(this.cb_theme);
            this.Controls.Add(this.lbl_theme);
            this.Controls.Add(this.xPanelName);
            this.Controls.Add(this.lbl_name);
            this.Controls.Add(this.header);
            this.Text = "键盘模板设置";
            this.Load += new System.EventHandler(this.FrmSettingLayoutLsTable_Load);
            this.header.ResumeLayout(false);
            this.xPanelName.ResumeLayout(false);
            this.xPanelName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_font_size)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_height)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label btnGoback;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lbl_name;
        private Utility.XPanel xPanelName;
        private System.Windows.Forms.TextBox txt_name;
        private System.Windows.Forms.Label lbl_theme;
        private System.Windows.Forms.ComboBox cb_theme;
        private System.Windows.Forms.Label lbl_font_size;
        private System.Windows.Forms.NumericUpDown num_font_size;
        private System.Windows.Forms.Label lbl_height;
        private System.Windows.Forms.NumericUpDown num_height;
        private System.Windows.Forms.Label lbl_font_color;
        private System.Windows.Forms.Button btn_font_color;
        private System.Windows.Forms.Label lbl_select_color;
        private System.Windows.Forms.Button btn_select_color;
        private Utility.XLabel label_xp_set;
        private Utility.XLabel btnSave;
    }
}
