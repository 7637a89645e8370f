namespace UI
{
    partial class FrmMemberReturnCard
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
            this.lblName = new System.Windows.Forms.Label();
            this.lblYe = new System.Windows.Forms.Label();
            this.lblJe = new System.Windows.Forms.Label();
            this.xPanelJe = new Utility.XPanel();
            this.txtJe = new System.Windows.Forms.TextBox();
            this.lblJeZs = new System.Windows.Forms.Label();
            this.xPanelJeZs = new Utility.XPanel();
            this.txtJeZs = new System.Windows.Forms.TextBox();
            this.lblBz = new System.Windows.Forms.Label();
            this.xPanelBz = new Utility.XPanel();
            this.txtBz = new System.Windows.Forms.TextBox();
            this.btnConfirm = new Utility.XLabel();
            this.lblTitle.SuspendLayout();
            this.xPanelJe.SuspendLayout();
            this.xPanelJeZs.SuspendLayout();
            this.xPanelBz.SuspendLayout();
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
            this.lblTitle.Size = new System.Drawing.Size(500, 60);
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
            this.labelTitle.Text = "会员退卡";
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(440, 0);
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
            this.label5.Size = new System.Drawing.Size(500, 1);
            this.label5.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblName.Location = new System.Drawing.Point(40, 76);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(420, 30);
            this.lblName.Text = "";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblYe
            // 
            this.lblYe.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblYe.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblYe.Location = new System.Drawing.Point(40, 110);
            this.lblYe.Name = "lblYe";
            this.lblYe.Size = new System.Drawing.Size(420, 30);
            this.lblYe.Text = "";
            this.lblYe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJe
            // 
            this.lblJe.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJe.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblJe.Location = new System.Drawing.Point(40, 156);
            this.lblJe.Name = "lblJe";
            this.lblJe.Size = new System.Drawing.Size(110, 44);
            this.lblJe.Text = "退款金额";
            this.lblJe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanelJe
            // 
            this.xPanelJe._BackColor = System.Drawing.Color.White;
            this.xPanelJe._Border = 1;
            this.xPanelJe._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanelJe._Radius = 8;
            this.xPanelJe.BackColor = System.Drawing.Color.Transparent;
            this.xPanelJe.Controls.Add(this.txtJe);
            this.xPanelJe.Location = new System.Drawing.Point(150, 156);
            this.xPanelJe.Name = "xPanelJe";
            this.xPanelJe.Size = new System.Drawing.Size(310, 44);
            // 
            // txtJe
            // 
            this.txtJe.BackColor = System.Drawing.Color.White;
            this.txtJe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtJe.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtJe.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtJe.Location = new System.Drawing.Point(12, 10);
            this.txtJe.Name = "txtJe";
            this.txtJe.Size = new System.Drawing.Size(286, 24);
            this.txtJe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
            // 
            // lblJeZs
            // 
            this.lblJeZs.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJeZs.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblJeZs.Location = new System.Drawing.Point(40, 214);
            this.lblJeZs.Name = "lblJeZs";
            this.lblJeZs.Size = new System.Drawing.Size(110, 44);
            this.lblJeZs.Text = "扣除赠送";
            this.lblJeZs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanelJeZs
            // 
            this.xPanelJeZs._BackColor = System.Drawing.Color.White;
            this.xPanelJeZs._Border = 1;
            this.xPanelJeZs._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanelJeZs._Radius = 8;
            this.xPanelJeZs.BackColor = System.Drawing.Color.Transparent;
            this.xPanelJeZs.Controls.Add(this.txtJeZs);
            this.xPanelJeZs.Location = new System.Drawing.Point(150, 214);
            this.xPanelJeZs.Name = "xPanelJeZs";
            this.xPanelJeZs.Size = new System.Drawing.Size(310, 44);
            // 
            // txtJeZs
            // 
            this.txtJeZs.BackColor = System.Drawing.Color.White;
            this.txtJeZs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtJeZs.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtJeZs.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtJeZs.Location = new System.Drawing.Point(12, 10);
            this.txtJeZs.Name = "txtJeZs";
            this.txtJeZs.Size = new System.Drawing.Size(286, 24);
            this.txtJeZs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
            // 
            // lblBz
            // 
            this.lblBz.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBz.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblBz.Location = new System.Drawing.Point(40, 272);
            this.lblBz.Name = "lblBz";
            this.lblBz.Size = new System.Drawing.Size(110, 44);
            this.lblBz.Text = "备注";
            this.lblBz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanelBz
            // 
            this.xPanelBz._BackColor = System.Drawing.Color.White;
            this.xPanelBz._Border = 1;
            this.xPanelBz._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanelBz._Radius = 8;
            this.xPanelBz.BackColor = System.Drawing.Color.Transparent;
            this.xPanelBz.Controls.Add(this.txtBz);
            this.xPanelBz.Location = new System.Drawing.Point(150, 272);
            this.xPanelBz.Name = "xPanelBz";
            this.xPanelBz.Size = new System.Drawing.Size(310, 44);
            // 
            // txtBz
            // 
            this.txtBz.BackColor = System.Drawing.Color.White;
            this.txtBz.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBz.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBz.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtBz.Location = new System.Drawing.Point(12, 10);
            this.txtBz.Name = "txtBz";
            this.txtBz.Size = new System.Drawing.Size(286, 24);
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 8;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Location = new System.Drawing.Point(40, 340);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(420, 52);
            this.btnConfirm.Text = "确认退卡";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FrmMemberReturnCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 420);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.xPanelBz);
            this.Controls.Add(this.lblBz);
            this.Controls.Add(this.xPanelJeZs);
            this.Controls.Add(this.lblJeZs);
            this.Controls.Add(this.xPanelJe);
            this.Controls.Add(this.lblJe);
            this.Controls.Add(this.lblYe);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmMemberReturnCard";
            this.Text = "会员退卡";
            this.lblTitle.ResumeLayout(false);
            this.lblTitle.PerformLayout();
            this.xPanelJe.ResumeLayout(false);
            this.xPanelJe.PerformLayout();
            this.xPanelJeZs.ResumeLayout(false);
            this.xPanelJeZs.PerformLayout();
            this.xPanelBz.ResumeLayout(false);
            this.xPanelBz.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel lblTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblYe;
        private System.Windows.Forms.Label lblJe;
        private Utility.XPanel xPanelJe;
        private System.Windows.Forms.TextBox txtJe;
        private System.Windows.Forms.Label lblJeZs;
        private Utility.XPanel xPanelJeZs;
        private System.Windows.Forms.TextBox txtJeZs;
        private System.Windows.Forms.Label lblBz;
        private Utility.XPanel xPanelBz;
        private System.Windows.Forms.TextBox txtBz;
        private Utility.XLabel btnConfirm;
    }
}
