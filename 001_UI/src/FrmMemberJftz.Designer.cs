namespace UI
{
    partial class FrmMemberJftz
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
            this.lblJf = new System.Windows.Forms.Label();
            this.rbAdd = new System.Windows.Forms.RadioButton();
            this.rbReduce = new System.Windows.Forms.RadioButton();
            this.lblJfTz = new System.Windows.Forms.Label();
            this.xPanelJf = new Utility.XPanel();
            this.txtJf = new System.Windows.Forms.TextBox();
            this.lblBz = new System.Windows.Forms.Label();
            this.xPanelBz = new Utility.XPanel();
            this.txtBz = new System.Windows.Forms.TextBox();
            this.btnConfirm = new Utility.XLabel();
            this.lblTitle.SuspendLayout();
            this.xPanelJf.SuspendLayout();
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
            this.labelTitle.Text = "积分调整";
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
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblName.Location = new System.Drawing.Point(40, 76);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(386, 30);
            this.lblName.Text = "";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJf
            // 
            this.lblJf.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJf.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblJf.Location = new System.Drawing.Point(40, 110);
            this.lblJf.Name = "lblJf";
            this.lblJf.Size = new System.Drawing.Size(386, 30);
            this.lblJf.Text = "";
            this.lblJf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbAdd
            // 
            this.rbAdd.Checked = true;
            this.rbAdd.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbAdd.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.rbAdd.Location = new System.Drawing.Point(130, 148);
            this.rbAdd.Name = "rbAdd";
            this.rbAdd.Size = new System.Drawing.Size(120, 30);
            this.rbAdd.TabIndex = 2;
            this.rbAdd.TabStop = true;
            this.rbAdd.Text = "增加积分";
            // 
            // rbReduce
            // 
            this.rbReduce.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbReduce.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.rbReduce.Location = new System.Drawing.Point(270, 148);
            this.rbReduce.Name = "rbReduce";
            this.rbReduce.Size = new System.Drawing.Size(120, 30);
            this.rbReduce.TabIndex = 3;
            this.rbReduce.Text = "减少积分";
            // 
            // lblJfTz
            // 
            this.lblJfTz.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJfTz.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblJfTz.Location = new System.Drawing.Point(40, 190);
            this.lblJfTz.Name = "lblJfTz";
            this.lblJfTz.Size = new System.Drawing.Size(90, 44);
            this.lblJfTz.Text = "调整积分";
            this.lblJfTz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanelJf
            // 
            this.xPanelJf._BackColor = System.Drawing.Color.White;
            this.xPanelJf._Border = 1;
            this.xPanelJf._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanelJf._Radius = 8;
            this.xPanelJf.BackColor = System.Drawing.Color.Transparent;
            this.xPanelJf.Controls.Add(this.txtJf);
            this.xPanelJf.Location = new System.Drawing.Point(130, 190);
            this.xPanelJf.Name = "xPanelJf";
            this.xPanelJf.Size = new System.Drawing.Size(296, 44);
            // 
            // txtJf
            // 
            this.txtJf.BackColor = System.Drawing.Color.White;
            this.txtJf.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtJf.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtJf.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtJf.Location = new System.Drawing.Point(12, 10);
            this.txtJf.Name = "txtJf";
            this.txtJf.Size = new System.Drawing.Size(272, 24);
            this.txtJf.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
            // 
            // lblBz
            // 
            this.lblBz.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBz.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblBz.Location = new System.Drawing.Point(40, 250);
            this.lblBz.Name = "lblBz";
            this.lblBz.Size = new System.Drawing.Size(90, 44);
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
            this.xPanelBz.Location = new System.Drawing.Point(130, 250);
            this.xPanelBz.Name = "xPanelBz";
            this.xPanelBz.Size = new System.Drawing.Size(296, 44);
            // 
            // txtBz
            // 
            this.txtBz.BackColor = System.Drawing.Color.White;
            this.txtBz.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBz.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBz.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtBz.Location = new System.Drawing.Point(12, 10);
            this.txtBz.Name = "txtBz";
            this.txtBz.Size = new System.Drawing.Size(272, 24);
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 8;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Location = new System.Drawing.Point(40, 320);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(386, 52);
            this.btnConfirm.Text = "确 定";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FrmMemberJftz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(466, 400);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.xPanelBz);
            this.Controls.Add(this.lblBz);
            this.Controls.Add(this.xPanelJf);
            this.Controls.Add(this.lblJfTz);
            this.Controls.Add(this.rbReduce);
            this.Controls.Add(this.rbAdd);
            this.Controls.Add(this.lblJf);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmMemberJftz";
            this.Text = "积分调整";
            this.Shown += new System.EventHandler(this.FrmMemberJftz_Shown);
            this.lblTitle.ResumeLayout(false);
            this.lblTitle.PerformLayout();
            this.xPanelJf.ResumeLayout(false);
            this.xPanelJf.PerformLayout();
            this.xPanelBz.ResumeLayout(false);
            this.xPanelBz.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel lblTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblJf;
        private System.Windows.Forms.RadioButton rbAdd;
        private System.Windows.Forms.RadioButton rbReduce;
        private System.Windows.Forms.Label lblJfTz;
        private Utility.XPanel xPanelJf;
        private System.Windows.Forms.TextBox txtJf;
        private System.Windows.Forms.Label lblBz;
        private Utility.XPanel xPanelBz;
        private System.Windows.Forms.TextBox txtBz;
        private Utility.XLabel btnConfirm;
    }
}
