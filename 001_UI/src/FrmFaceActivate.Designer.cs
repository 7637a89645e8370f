namespace UI
{
    partial class FrmFaceActivate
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
            this.lblTitle = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.xPanelCode = new Utility.XPanel();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.btnConfirm = new Utility.XLabel();
            this.lblTitle.SuspendLayout();
            this.xPanelCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblTitle.Controls.Add(this.labelTitle);
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(466, 60);
            this.lblTitle.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.labelTitle.Location = new System.Drawing.Point(16, 18);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(82, 24);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "人脸识别激活";
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(406, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 1;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label5.Location = new System.Drawing.Point(0, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(466, 1);
            this.label5.TabIndex = 1;
            // 
            // xPanelCode
            // 
            this.xPanelCode._BackColor = System.Drawing.Color.White;
            this.xPanelCode._Border = 1;
            this.xPanelCode._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanelCode._Radius = 8;
            this.xPanelCode.BackColor = System.Drawing.Color.Transparent;
            this.xPanelCode.Controls.Add(this.txtCode);
            this.xPanelCode.Location = new System.Drawing.Point(40, 96);
            this.xPanelCode.Name = "xPanelCode";
            this.xPanelCode.Size = new System.Drawing.Size(386, 44);
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.White;
            this.txtCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCode.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCode.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtCode.Location = new System.Drawing.Point(12, 10);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(362, 24);
            // 
            // lblTip
            // 
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(252, 95, 106);
            this.lblTip.Location = new System.Drawing.Point(40, 150);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(386, 44);
            this.lblTip.TabIndex = 4;
            this.lblTip.Text = "请输入人脸识别激活码";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 8;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Location = new System.Drawing.Point(40, 206);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(386, 52);
            this.btnConfirm.Text = "激 活";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FrmFaceActivate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(466, 290);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.xPanelCode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmFaceActivate";
            this.Text = "人脸识别激活";
            this.Shown += new System.EventHandler(this.FrmFaceActivate_Shown);
            this.lblTitle.ResumeLayout(false);
            this.lblTitle.PerformLayout();
            this.xPanelCode.ResumeLayout(false);
            this.xPanelCode.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel lblTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label5;
        private Utility.XPanel xPanelCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblTip;
        private Utility.XLabel btnConfirm;
    }
}
