namespace UI
{
    partial class FrmEditAISp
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
            this.label1 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblMc = new System.Windows.Forms.Label();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.lblDjLs = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.txtDjLs = new System.Windows.Forms.TextBox();
            this.lblDjHy = new System.Windows.Forms.Label();
            this.xPanel2 = new Utility.XPanel();
            this.txtDjHy = new System.Windows.Forms.TextBox();
            this.btnConfirm = new Utility.XLabel();
            this.btnCancel = new Utility.XLabel();
            this.lblTitle.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblTitle.Controls.Add(this.label1);
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(440, 60);
            this.lblTitle.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "编辑商品";
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(380, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 2;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label5.Location = new System.Drawing.Point(0, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(440, 1);
            this.label5.TabIndex = 3;
            // 
            // lblMc
            // 
            this.lblMc.BackColor = System.Drawing.Color.Transparent;
            this.lblMc.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMc.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblMc.Location = new System.Drawing.Point(40, 74);
            this.lblMc.Name = "lblMc";
            this.lblMc.Size = new System.Drawing.Size(360, 30);
            this.lblMc.TabIndex = 4;
            this.lblMc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBarcode
            // 
            this.lblBarcode.BackColor = System.Drawing.Color.Transparent;
            this.lblBarcode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBarcode.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblBarcode.Location = new System.Drawing.Point(40, 106);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(360, 24);
            this.lblBarcode.TabIndex = 5;
            this.lblBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDjLs
            // 
            this.lblDjLs.BackColor = System.Drawing.Color.Transparent;
            this.lblDjLs.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDjLs.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblDjLs.Location = new System.Drawing.Point(40, 146);
            this.lblDjLs.Name = "lblDjLs";
            this.lblDjLs.Size = new System.Drawing.Size(90, 46);
            this.lblDjLs.TabIndex = 6;
            this.lblDjLs.Text = "零售价";
            this.lblDjLs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel1._Radius = 8;
            this.xPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xPanel1.Controls.Add(this.txtDjLs);
            this.xPanel1.Location = new System.Drawing.Point(130, 146);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(270, 46);
            this.xPanel1.TabIndex = 7;
            // 
            // txtDjLs
            // 
            this.txtDjLs.BackColor = System.Drawing.Color.White;
            this.txtDjLs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDjLs.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDjLs.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtDjLs.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDjLs.Location = new System.Drawing.Point(10, 9);
            this.txtDjLs.Name = "txtDjLs";
            this.txtDjLs.Size = new System.Drawing.Size(250, 27);
            this.txtDjLs.TabIndex = 8;
            // 
            // lblDjHy
            // 
            this.lblDjHy.BackColor = System.Drawing.Color.Transparent;
            this.lblDjHy.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDjHy.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblDjHy.Location = new System.Drawing.Point(40, 206);
            this.lblDjHy.Name = "lblDjHy";
            this.lblDjHy.Size = new System.Drawing.Size(90, 46);
            this.lblDjHy.TabIndex = 9;
            this.lblDjHy.Text = "会员价";
            this.lblDjHy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel2._Radius = 8;
            this.xPanel2.BackColor = System.Drawing.Color.Transparent;
            this.xPanel2.Controls.Add(this.txtDjHy);
            this.xPanel2.Location = new System.Drawing.Point(130, 206);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(270, 46);
            this.xPanel2.TabIndex = 10;
            // 
            // txtDjHy
            // 
            this.txtDjHy.BackColor = System.Drawing.Color.White;
            this.txtDjHy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDjHy.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDjHy.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtDjHy.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDjHy.Location = new System.Drawing.Point(10, 9);
            this.txtDjHy.Name = "txtDjHy";
            this.txtDjHy.Size = new System.Drawing.Size(250, 27);
            this.txtDjHy.TabIndex = 11;
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 15;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Location = new System.Drawing.Point(230, 276);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(150, 48);
            this.btnConfirm.TabIndex = 12;
            this.btnConfirm.Text = "保 存";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel._BackColor = System.Drawing.Color.White;
            this.btnCancel._Border = 1;
            this.btnCancel._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnCancel._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnCancel._Radius = 15;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.Location = new System.Drawing.Point(60, 276);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(150, 48);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "取 消";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmEditAISp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(440, 344);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.xPanel2);
            this.Controls.Add(this.lblDjHy);
            this.Controls.Add(this.xPanel1);
            this.Controls.Add(this.lblDjLs);
            this.Controls.Add(this.lblBarcode);
            this.Controls.Add(this.lblMc);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmEditAISp";
            this.Text = "编辑商品";
            this.Load += new System.EventHandler(this.FrmEditAISp_Load);
            this.Shown += new System.EventHandler(this.FrmEditAISp_Shown);
            this.lblTitle.ResumeLayout(false);
            this.lblTitle.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel lblTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblMc;
        private System.Windows.Forms.Label lblBarcode;
        private System.Windows.Forms.Label lblDjLs;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.TextBox txtDjLs;
        private System.Windows.Forms.Label lblDjHy;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.TextBox txtDjHy;
        private Utility.XLabel btnConfirm;
        private Utility.XLabel btnCancel;
    }
}
