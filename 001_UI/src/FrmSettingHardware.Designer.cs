namespace UI
{
    partial class FrmSettingHardware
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
            this.PNL_TOP = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lbl_qx_type = new System.Windows.Forms.Label();
            this.cb_qx_type = new System.Windows.Forms.ComboBox();
            this.lbl_qx_command = new System.Windows.Forms.Label();
            this.xp_qx_command = new Utility.XPanel();
            this.txt_qx_command = new System.Windows.Forms.TextBox();
            this.btn_qx_test = new Utility.XLabel();
            this.lbl_kx_type = new System.Windows.Forms.Label();
            this.cb_kx_type = new System.Windows.Forms.ComboBox();
            this.lbl_kx_port = new System.Windows.Forms.Label();
            this.cb_kx_port = new System.Windows.Forms.ComboBox();
            this.lbl_kx_baud = new System.Windows.Forms.Label();
            this.cb_kx_baud = new System.Windows.Forms.ComboBox();
            this.btn_kx_test = new Utility.XLabel();
            this.btnSave = new Utility.XLabel();
            this.PNL_TOP.SuspendLayout();
            this.xp_qx_command.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_TOP
            // 
            this.PNL_TOP.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.PNL_TOP.Controls.Add(this.lblTitle);
            this.PNL_TOP.Controls.Add(this.btnExit);
            this.PNL_TOP.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_TOP.Location = new System.Drawing.Point(0, 0);
            this.PNL_TOP.Name = "PNL_TOP";
            this.PNL_TOP.Size = new System.Drawing.Size(954, 50);
            this.PNL_TOP.TabIndex = 0;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Image = global::UI.Properties.Resources.set_back;
            this.btnExit.Location = new System.Drawing.Point(30, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(65, 34);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = " 返回";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExit.Click += new System.EventHandler(this.btnGoback_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(110, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(300, 34);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "硬件设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_qx_type
            // 
            this.lbl_qx_type.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_qx_type.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_qx_type.Location = new System.Drawing.Point(40, 80);
            this.lbl_qx_type.Name = "lbl_qx_type";
            this.lbl_qx_type.Size = new System.Drawing.Size(120, 32);
            this.lbl_qx_type.TabIndex = 3;
            this.lbl_qx_type.Text = "钱箱类型";
            this.lbl_qx_type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_qx_type
            // 
            this.cb_qx_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_qx_type.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_qx_type.Location = new System.Drawing.Point(170, 80);
            this.cb_qx_type.Name = "cb_qx_type";
            this.cb_qx_type.Size = new System.Drawing.Size(300, 29);
            this.cb_qx_type.TabIndex = 4;
            // 
            // lbl_qx_command
            // 
            this.lbl_qx_command.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_qx_command.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_qx_command.Location = new System.Drawing.Point(40, 134);
            this.lbl_qx_command.Name = "lbl_qx_command";
            this.lbl_qx_command.Size = new System.Drawing.Size(120, 32);
            this.lbl_qx_command.TabIndex = 5;
            this.lbl_qx_command.Text = "钱箱指令";
            this.lbl_qx_command.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xp_qx_command
            // 
            this.xp_qx_command._BackColor = System.Drawing.Color.White;
            this.xp_qx_command._Border = 1;
            this.xp_qx_command._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xp_qx_command._Radius = 8;
            this.xp_qx_command.BackColor = System.Drawing.Color.Transparent;
            this.xp_qx_command.Controls.Add(this.txt_qx_command);
            this.xp_qx_command.Location = new System.Drawing.Point(170, 128);
            this.xp_qx_command.Name = "xp_qx_command";
            this.xp_qx_command.Size = new System.Drawing.Size(300, 44);
            this.xp_qx_command.TabIndex = 6;
            // 
            // txt_qx_command
            // 
            this.txt_qx_command.BackColor = System.Drawing.Color.White;
            this.txt_qx_command.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_qx_command.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_qx_command.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_qx_command.Location = new System.Drawing.Point(12, 10);
            this.txt_qx_command.Name = "txt_qx_command";
            this.txt_qx_command.Size = new System.Drawing.Size(276, 24);
            this.txt_qx_command.TabIndex = 0;
            // 
            // btn_qx_test
            // 
            this.btn_qx_test._BackColor = System.Drawing.Color.White;
            this.btn_qx_test._Border = 1;
            this.btn_qx_test._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_qx_test._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_qx_test._Radius = 8;
            this.btn_qx_test.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_qx_test.Location = new System.Drawing.Point(490, 128);
            this.btn_qx_test.Name = "btn_qx_test";
            this.btn_qx_test.Size = new System.Drawing.Size(140, 44);
            this.btn_qx_test.TabIndex = 7;
            this.btn_qx_test.Text = "测试钱箱";
            this.btn_qx_test.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_qx_test.Click += new System.EventHandler(this.btn_qx_test_Click);
            // 
            // lbl_kx_type
            // 
            this.lbl_kx_type.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_kx_type.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_kx_type.Location = new System.Drawing.Point(40, 200);
            this.lbl_kx_type.Name = "lbl_kx_type";
            this.lbl_kx_type.Size = new System.Drawing.Size(120, 32);
            this.lbl_kx_type.TabIndex = 8;
            this.lbl_kx_type.Text = "客显类型";
            this.lbl_kx_type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_kx_type
            // 
            this.cb_kx_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_kx_type.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_kx_type.Location = new System.Drawing.Point(170, 200);
            this.cb_kx_type.Name = "cb_kx_type";
            this.cb_kx_type.Size = new System.Drawing.Size(300, 29);
            this.cb_kx_type.TabIndex = 9;
            // 
            // lbl_kx_port
            // 
            this.lbl_kx_port.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_kx_port.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_kx_port.Location = new System.Drawing.Point(40, 250);
            this.lbl_kx_port.Name = "lbl_kx_port";
            this.lbl_kx_port.Size = new System.Drawing.Size(120, 32);
            this.lbl_kx_port.TabIndex = 10;
            this.lbl_kx_port.Text = "客显端口";
            this.lbl_kx_port.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_kx_port
            // 
            this.cb_kx_port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_kx_port.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_kx_port.Location = new System.Drawing.Point(170, 250);
            this.cb_kx_port.Name = "cb_kx_port";
            this.cb_kx_port.Size = new System.Drawing.Size(300, 29);
            this.cb_kx_port.TabIndex = 11;
            // 
            // lbl_kx_baud
            // 
            this.lbl_kx_baud.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_kx_baud.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_kx_baud.Location = new System.Drawing.Point(40, 300);
            this.lbl_kx_baud.Name = "lbl_kx_baud";
            this.lbl_kx_baud.Size = new System.Drawing.Size(120, 32);
            this.lbl_kx_baud.TabIndex = 12;
            this.lbl_kx_baud.Text = "波特率";
            this.lbl_kx_baud.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_kx_baud
            // 
            this.cb_kx_baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_kx_baud.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_kx_baud.Location = new System.Drawing.Point(170, 300);
            this.cb_kx_baud.Name = "cb_kx_baud";
            this.cb_kx_baud.Size = new System.Drawing.Size(300, 29);
            this.cb_kx_baud.TabIndex = 13;
            // 
            // btn_kx_test
            // 
            this.btn_kx_test._BackColor = System.Drawing.Color.White;
            this.btn_kx_test._Border = 1;
            this.btn_kx_test._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_kx_test._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_kx_test._Radius = 8;
            this.btn_kx_test.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_kx_test.Location = new System.Drawing.Point(490, 296);
            this.btn_kx_test.Name = "btn_kx_test";
            this.btn_kx_test.Size = new System.Drawing.Size(140, 44);
            this.btn_kx_test.TabIndex = 14;
            this.btn_kx_test.Text = "测试客显";
            this.btn_kx_test.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_kx_test.Click += new System.EventHandler(this.btn_kx_test_Click);
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 8;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(170, 370);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(300, 52);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "保 存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmSettingHardware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btn_kx_test);
            this.Controls.Add(this.cb_kx_baud);
            this.Controls.Add(this.lbl_kx_baud);
            this.Controls.Add(this.cb_kx_port);
            this.Controls.Add(this.lbl_kx_port);
            this.Controls.Add(this.cb_kx_type);
            this.Controls.Add(this.lbl_kx_type);
            this.Controls.Add(this.btn_qx_test);
            this.Controls.Add(this.xp_qx_command);
            this.Controls.Add(this.lbl_qx_command);
            this.Controls.Add(this.cb_qx_type);
            this.Controls.Add(this.lbl_qx_type);
            this.Controls.Add(this.PNL_TOP);
            this.Name = "FrmSettingHardware";
            this.Text = "硬件设置";
            this.Load += new System.EventHandler(this.FrmSettingHardware_Load);
            this.PNL_TOP.ResumeLayout(false);
            this.PNL_TOP.PerformLayout();
            this.xp_qx_command.ResumeLayout(false);
            this.xp_qx_command.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel PNL_TOP;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lbl_qx_type;
        private System.Windows.Forms.ComboBox cb_qx_type;
        private System.Windows.Forms.Label lbl_qx_command;
        private Utility.XPanel xp_qx_command;
        private System.Windows.Forms.TextBox txt_qx_command;
        private Utility.XLabel btn_qx_test;
        private System.Windows.Forms.Label lbl_kx_type;
        private System.Windows.Forms.ComboBox cb_kx_type;
        private System.Windows.Forms.Label lbl_kx_port;
        private System.Windows.Forms.ComboBox cb_kx_port;
        private System.Windows.Forms.Label lbl_kx_baud;
        private System.Windows.Forms.ComboBox cb_kx_baud;
        private Utility.XLabel btn_kx_test;
        private Utility.XLabel btnSave;
    }
}
