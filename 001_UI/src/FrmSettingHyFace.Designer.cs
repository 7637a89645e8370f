namespace UI
{
    partial class FrmSettingHyFace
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
            this.lbl_service = new System.Windows.Forms.Label();
            this.lbl_count = new System.Windows.Forms.Label();
            this.lbl_activate = new System.Windows.Forms.Label();
            this.btnActivate = new Utility.XLabel();
            this.lbl_camera = new System.Windows.Forms.Label();
            this.combox_camera = new System.Windows.Forms.ComboBox();
            this.lbl_dpi = new System.Windows.Forms.Label();
            this.combox_dpi = new System.Windows.Forms.ComboBox();
            this.btnSave = new Utility.XLabel();
            this.PNL_TOP.SuspendLayout();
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
            this.lblTitle.Text = "人脸验证";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_service
            // 
            this.lbl_service.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_service.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_service.Location = new System.Drawing.Point(40, 80);
            this.lbl_service.Name = "lbl_service";
            this.lbl_service.Size = new System.Drawing.Size(500, 36);
            this.lbl_service.TabIndex = 3;
            this.lbl_service.Text = "人脸识别服务：";
            this.lbl_service.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_count
            // 
            this.lbl_count.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_count.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_count.Location = new System.Drawing.Point(40, 126);
            this.lbl_count.Name = "lbl_count";
            this.lbl_count.Size = new System.Drawing.Size(500, 36);
            this.lbl_count.TabIndex = 4;
            this.lbl_count.Text = "剩余识别次数：";
            this.lbl_count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_activate
            // 
            this.lbl_activate.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_activate.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_activate.Location = new System.Drawing.Point(40, 172);
            this.lbl_activate.Name = "lbl_activate";
            this.lbl_activate.Size = new System.Drawing.Size(500, 36);
            this.lbl_activate.TabIndex = 5;
            this.lbl_activate.Text = "本机激活状态：";
            this.lbl_activate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnActivate
            // 
            this.btnActivate._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnActivate._Border = 0;
            this.btnActivate._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnActivate._ForeColor = System.Drawing.Color.White;
            this.btnActivate._Radius = 8;
            this.btnActivate.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnActivate.Location = new System.Drawing.Point(40, 230);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(200, 48);
            this.btnActivate.TabIndex = 6;
            this.btnActivate.Text = "激 活";
            this.btnActivate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // lbl_camera
            // 
            this.lbl_camera.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_camera.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_camera.Location = new System.Drawing.Point(40, 310);
            this.lbl_camera.Name = "lbl_camera";
            this.lbl_camera.Size = new System.Drawing.Size(100, 36);
            this.lbl_camera.TabIndex = 7;
            this.lbl_camera.Text = "摄像头：";
            this.lbl_camera.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // combox_camera
            // 
            this.combox_camera.BackColor = System.Drawing.Color.White;
            this.combox_camera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combox_camera.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.combox_camera.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.combox_camera.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.combox_camera.FormattingEnabled = true;
            this.combox_camera.Location = new System.Drawing.Point(140, 314);
            this.combox_camera.Name = "combox_camera";
            this.combox_camera.Size = new System.Drawing.Size(300, 28);
            this.combox_camera.TabIndex = 8;
            this.combox_camera.SelectedIndexChanged += new System.EventHandler(this.combox_camera_SelectedIndexChanged);
            // 
            // lbl_dpi
            // 
            this.lbl_dpi.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_dpi.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_dpi.Location = new System.Drawing.Point(40, 356);
            this.lbl_dpi.Name = "lbl_dpi";
            this.lbl_dpi.Size = new System.Drawing.Size(100, 36);
            this.lbl_dpi.TabIndex = 9;
            this.lbl_dpi.Text = "分辨率：";
            this.lbl_dpi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // combox_dpi
            // 
            this.combox_dpi.BackColor = System.Drawing.Color.White;
            this.combox_dpi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combox_dpi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.combox_dpi.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.combox_dpi.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.combox_dpi.FormattingEnabled = true;
            this.combox_dpi.Location = new System.Drawing.Point(140, 360);
            this.combox_dpi.Name = "combox_dpi";
            this.combox_dpi.Size = new System.Drawing.Size(300, 28);
            this.combox_dpi.TabIndex = 10;
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 8;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(40, 410);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(200, 48);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "保 存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmSettingHyFace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.combox_dpi);
            this.Controls.Add(this.lbl_dpi);
            this.Controls.Add(this.combox_camera);
            this.Controls.Add(this.lbl_camera);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.lbl_activate);
            this.Controls.Add(this.lbl_count);
            this.Controls.Add(this.lbl_service);
            this.Controls.Add(this.PNL_TOP);
            this.Name = "FrmSettingHyFace";
            this.Text = "人脸验证";
            this.Load += new System.EventHandler(this.FrmSettingHyFace_Load);
            this.PNL_TOP.ResumeLayout(false);
            this.PNL_TOP.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel PNL_TOP;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lbl_service;
        private System.Windows.Forms.Label lbl_count;
        private System.Windows.Forms.Label lbl_activate;
        private Utility.XLabel btnActivate;
        private System.Windows.Forms.Label lbl_camera;
        private System.Windows.Forms.ComboBox combox_camera;
        private System.Windows.Forms.Label lbl_dpi;
        private System.Windows.Forms.ComboBox combox_dpi;
        private Utility.XLabel btnSave;
    }
}
