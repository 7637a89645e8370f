namespace UI
{
    partial class FrmMemberFaceVerifyParent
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBoxgif = new System.Windows.Forms.PictureBox();
            this.xLabel1 = new Utility.XLabel();
            this.lbl_tip = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.rgbVideoSource = new AForge.Controls.VideoSourcePlayer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxgif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(498, 511);
            this.panel1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.pictureBoxgif);
            this.panel3.Controls.Add(this.xLabel1);
            this.panel3.Controls.Add(this.lbl_tip);
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Controls.Add(this.rgbVideoSource);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 63);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(498, 448);
            this.panel3.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Location = new System.Drawing.Point(424, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 24);
            this.label1.TabIndex = 45;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBoxgif
            // 
            this.pictureBoxgif.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxgif.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxgif.Image = UI.Properties.Resources.face_loading;
            this.pictureBoxgif.Location = new System.Drawing.Point(60, 9);
            this.pictureBoxgif.Name = "pictureBoxgif";
            this.pictureBoxgif.Size = new System.Drawing.Size(341, 49);
            this.pictureBoxgif.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxgif.TabIndex = 44;
            this.pictureBoxgif.TabStop = false;
            this.pictureBoxgif.Visible = false;
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.White;
            this.xLabel1._Border = 1;
            this.xLabel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel1._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel1._Radius = 5;
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.Location = new System.Drawing.Point(176, 371);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(127, 45);
            this.xLabel1.TabIndex = 2;
            this.xLabel1.Text = "取消";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lbl_tip
            // 
            this.lbl_tip.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_tip.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_tip.Location = new System.Drawing.Point(77, 325);
            this.lbl_tip.Name = "lbl_tip";
            this.lbl_tip.Size = new System.Drawing.Size(341, 24);
            this.lbl_tip.TabIndex = 39;
            this.lbl_tip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = UI.Properties.Resources.face_back;
            this.pictureBox2.Location = new System.Drawing.Point(77, 67);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(341, 239);
            this.pictureBox2.TabIndex = 43;
            this.pictureBox2.TabStop = false;
            // 
            // rgbVideoSource
            // 
            this.rgbVideoSource.Location = new System.Drawing.Point(77, 67);
            this.rgbVideoSource.Name = "rgbVideoSource";
            this.rgbVideoSource.Size = new System.Drawing.Size(341, 238);
            this.rgbVideoSource.TabIndex = 42;
            this.rgbVideoSource.Text = "videoSource";
            this.rgbVideoSource.VideoSource = null;
            this.rgbVideoSource.Paint += new System.Windows.Forms.PaintEventHandler(this.rgbVideoSource_Paint);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(498, 63);
            this.panel2.TabIndex = 4;
            // 
            // btnExit
            // 
            this.btnExit.Image = UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(435, 1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 0;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblTitle.Location = new System.Drawing.Point(8, 21);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(82, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "人脸识别";
            // 
            // FrmMemberFaceVerifyParent
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(498, 511);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "FrmMemberFaceVerifyParent";
            this.Text = "FrmMemberFaceVerifyParent";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMemberFaceVerifyParent_FormClosed);
            this.Load += new System.EventHandler(this.FrmMemberFaceVerifyParent_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxgif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnExit;
        private Utility.XLabel xLabel1;
        private System.Windows.Forms.Label lbl_tip;
        private System.Windows.Forms.Panel panel2;
        private AForge.Controls.VideoSourcePlayer rgbVideoSource;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBoxgif;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
    }
}
