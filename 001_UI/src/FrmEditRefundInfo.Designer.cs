namespace UI
{
    partial class FrmEditRefundInfo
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
            this.label2 = new System.Windows.Forms.Label();
            this.panelDj = new Utility.XPanel();
            this.txtDj = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelSl = new Utility.XPanel();
            this.txtSl = new System.Windows.Forms.TextBox();
            this.lblJe = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.keyboardNumeric1 = new Utility.Controls.Keyboard.KeyboardNumeric();
            this.btnConfirm = new Utility.XLabel();
            this.lblTitle.SuspendLayout();
            this.panelDj.SuspendLayout();
            this.panelSl.SuspendLayout();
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
            this.lblTitle.Size = new System.Drawing.Size(466, 60);
            this.lblTitle.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "编辑退货商品";
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(406, 0);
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
            this.label5.Size = new System.Drawing.Size(466, 1);
            this.label5.TabIndex = 3;
            // 
            // lblMc
            // 
            this.lblMc.BackColor = System.Drawing.Color.Transparent;
            this.lblMc.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMc.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblMc.Location = new System.Drawing.Point(73, 70);
            this.lblMc.Name = "lblMc";
            this.lblMc.Size = new System.Drawing.Size(319, 28);
            this.lblMc.TabIndex = 4;
            this.lblMc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBarcode
            // 
            this.lblBarcode.BackColor = System.Drawing.Color.Transparent;
            this.lblBarcode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBarcode.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblBarcode.Location = new System.Drawing.Point(73, 98);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(160, 24);
            this.lblBarcode.TabIndex = 5;
            this.lblBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDjLs
            // 
            this.lblDjLs.BackColor = System.Drawing.Color.Transparent;
            this.lblDjLs.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDjLs.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblDjLs.Location = new System.Drawing.Point(233, 98);
            this.lblDjLs.Name = "lblDjLs";
            this.lblDjLs.Size = new System.Drawing.Size(159, 24);
            this.lblDjLs.TabIndex = 6;
            this.lblDjLs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label2.Location = new System.Drawing.Point(73, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 44);
            this.label2.TabIndex = 7;
            this.label2.Text = "单价";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDj
            // 
            this.panelDj._BackColor = System.Drawing.Color.White;
            this.panelDj._Border = 1;
            this.panelDj._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.panelDj._Radius = 8;
            this.panelDj.BackColor = System.Drawing.Color.Transparent;
            this.panelDj.Controls.Add(this.txtDj);
            this.panelDj.Location = new System.Drawing.Point(137, 132);
            this.panelDj.Name = "panelDj";
            this.panelDj.Size = new System.Drawing.Size(255, 44);
            this.panelDj.TabIndex = 8;
            this.panelDj.Click += new System.EventHandler(this.Panel_Click);
            // 
            // txtDj
            // 
            this.txtDj.BackColor = System.Drawing.Color.White;
            this.txtDj.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDj.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDj.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtDj.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDj.Location = new System.Drawing.Point(10, 9);
            this.txtDj.Name = "txtDj";
            this.txtDj.Size = new System.Drawing.Size(235, 27);
            this.txtDj.TabIndex = 1;
            this.txtDj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDj.Click += new System.EventHandler(this.Panel_Click);
            this.txtDj.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtDj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label3.Location = new System.Drawing.Point(73, 186);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 44);
            this.label3.TabIndex = 9;
            this.label3.Text = "数量";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSl
            // 
            this.panelSl._BackColor = System.Drawing.Color.White;
            this.panelSl._Border = 1;
            this.panelSl._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.panelSl._Radius = 8;
            this.panelSl.BackColor = System.Drawing.Color.Transparent;
            this.panelSl.Controls.Add(this.txtSl);
            this.panelSl.Location = new System.Drawing.Point(137, 186);
            this.panelSl.Name = "panelSl";
            this.panelSl.Size = new System.Drawing.Size(255, 44);
            this.panelSl.TabIndex = 10;
            this.panelSl.Click += new System.EventHandler(this.Panel_Click);
            // 
            // txtSl
            // 
            this.txtSl.BackColor = System.Drawing.Color.White;
            this.txtSl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSl.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtSl.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSl.Location = new System.Drawing.Point(10, 9);
            this.txtSl.Name = "txtSl";
            this.txtSl.Size = new System.Drawing.Size(235, 27);
            this.txtSl.TabIndex = 0;
            this.txtSl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSl.Click += new System.EventHandler(this.Panel_Click);
            this.txtSl.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtSl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // lblJe
            // 
            this.lblJe.BackColor = System.Drawing.Color.Transparent;
            this.lblJe.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJe.ForeColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.lblJe.Location = new System.Drawing.Point(73, 238);
            this.lblJe.Name = "lblJe";
            this.lblJe.Size = new System.Drawing.Size(319, 26);
            this.lblJe.TabIndex = 11;
            this.lblJe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMsg
            // 
            this.lblMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblMsg.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(73, 238);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(200, 26);
            this.lblMsg.TabIndex = 12;
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMsg.Visible = false;
            // 
            // keyboardNumeric1
            // 
            this.keyboardNumeric1.BackColor = System.Drawing.Color.White;
            this.keyboardNumeric1.Location = new System.Drawing.Point(68, 272);
            this.keyboardNumeric1.Name = "keyboardNumeric1";
            this.keyboardNumeric1.Size = new System.Drawing.Size(328, 292);
            this.keyboardNumeric1.TabIndex = 13;
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 15;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Location = new System.Drawing.Point(74, 576);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(317, 52);
            this.btnConfirm.TabIndex = 14;
            this.btnConfirm.Text = "确 定";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FrmEditRefundInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(466, 648);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.keyboardNumeric1);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.lblJe);
            this.Controls.Add(this.panelSl);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panelDj);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblDjLs);
            this.Controls.Add(this.lblBarcode);
            this.Controls.Add(this.lblMc);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmEditRefundInfo";
            this.Text = "编辑退货商品";
            this.Shown += new System.EventHandler(this.FrmEditRefundInfo_Shown);
            this.panelSl.ResumeLayout(false);
            this.panelSl.PerformLayout();
            this.panelDj.ResumeLayout(false);
            this.panelDj.PerformLayout();
            this.lblTitle.ResumeLayout(false);
            this.lblTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel lblTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblMc;
        private System.Windows.Forms.Label lblBarcode;
        private System.Windows.Forms.Label lblDjLs;
        private System.Windows.Forms.Label label2;
        private Utility.XPanel panelDj;
        private System.Windows.Forms.TextBox txtDj;
        private System.Windows.Forms.Label label3;
        private Utility.XPanel panelSl;
        private System.Windows.Forms.TextBox txtSl;
        private System.Windows.Forms.Label lblJe;
        private System.Windows.Forms.Label lblMsg;
        private Utility.Controls.Keyboard.KeyboardNumeric keyboardNumeric1;
        private Utility.XLabel btnConfirm;
    }
}
