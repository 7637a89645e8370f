namespace UI
{
    partial class FrmKeypad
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
            this.lblTip = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.keyboardNumeric1 = new Utility.Controls.Keyboard.KeyboardNumeric();
            this.btnConfirm = new Utility.XLabel();
            this.lblTitle.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Size = new System.Drawing.Size(466, 60);
            this.lblTitle.Controls.Add(this.label1);
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Size = new System.Drawing.Size(82, 24);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(406, 0);
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.Name = "btnExit";
            this.btnExit.TabIndex = 2;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label5.Location = new System.Drawing.Point(0, 60);
            this.label5.Size = new System.Drawing.Size(466, 1);
            this.label5.Name = "label5";
            this.label5.TabIndex = 3;
            // 
            // lblTip
            // 
            this.lblTip.BackColor = System.Drawing.Color.Transparent;
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblTip.Location = new System.Drawing.Point(73, 138);
            this.lblTip.Size = new System.Drawing.Size(319, 24);
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTip.Name = "lblTip";
            this.lblTip.TabIndex = 6;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel1._Radius = 8;
            this.xPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xPanel1.Location = new System.Drawing.Point(73, 166);
            this.xPanel1.Size = new System.Drawing.Size(319, 52);
            this.xPanel1.Controls.Add(this.txtValue);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.TabIndex = 7;
            // 
            // txtValue
            // 
            this.txtValue.BackColor = System.Drawing.Color.White;
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtValue.Location = new System.Drawing.Point(11, 10);
            this.txtValue.Size = new System.Drawing.Size(297, 32);
            this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtValue.Name = "txtValue";
            this.txtValue.TabIndex = 8;
            this.txtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
            // 
            // keyboardNumeric1
            // 
            this.keyboardNumeric1.BackColor = System.Drawing.Color.White;
            this.keyboardNumeric1.Location = new System.Drawing.Point(68, 230);
            this.keyboardNumeric1.Size = new System.Drawing.Size(328, 292);
            this.keyboardNumeric1.Name = "keyboardNumeric1";
            this.keyboardNumeric1.TabIndex = 9;
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 15;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Location = new System.Drawing.Point(74, 534);
            this.btnConfirm.Size = new System.Drawing.Size(317, 52);
            this.btnConfirm.Text = "确 定";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.TabIndex = 10;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FrmKeypad
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(466, 606);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.keyboardNumeric1);
            this.Controls.Add(this.xPanel1);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmKeypad";
            this.Shown += new System.EventHandler(this.FrmKeypad_Shown);
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.lblTitle.ResumeLayout(false);
            this.lblTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel lblTitle;
        protected System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label5;
        protected System.Windows.Forms.Label lblTip;
        protected Utility.XPanel xPanel1;
        protected System.Windows.Forms.TextBox txtValue;
        protected Utility.Controls.Keyboard.KeyboardNumeric keyboardNumeric1;
        protected Utility.XLabel btnConfirm;
    }
}
