namespace UI
{
    partial class FrmPaymentProcess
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.codebox = new System.Windows.Forms.TextBox();
            this.lblTYPE = new System.Windows.Forms.Label();
            this.lblRMB = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.orderno = new System.Windows.Forms.Label();
            this.autorefresh = new System.Windows.Forms.CheckBox();
            this.btnCancel = new Utility.XLabel();
            this.btnConfirm = new Utility.XLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_ = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.result = new System.Windows.Forms.Label();
            this.PANELPROC = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.xPanel1 = new Utility.XPanel();
            this.lbl_Amount_title = new System.Windows.Forms.Label();
            this.xpanelAmount = new Utility.XPanel();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.xPanel2 = new Utility.XPanel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lbl_thirdhy_title = new System.Windows.Forms.Label();
            this.lbl_thirdhy = new System.Windows.Forms.Label();
            this.xPanel3 = new Utility.XPanel();
            this.lbl_second = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTYPE.SuspendLayout();
            this.PANELPROC.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.xpanelAmount.SuspendLayout();
            this.xPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.xPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // codebox
            // 
            this.codebox.BackColor = System.Drawing.Color.White;
            this.codebox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.codebox.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.codebox.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.codebox.Location = new System.Drawing.Point(10, 9);
            this.codebox.Name = "codebox";
            this.codebox.Size = new System.Drawing.Size(248, 22);
            this.codebox.TabIndex = 1;
            this.codebox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Codebox_KeyPress);
            // 
            // lblTYPE
            // 
            this.lblTYPE.BackColor = System.Drawing.Color.White;
            this.lblTYPE.Controls.Add(this.lblRMB);
            this.lblTYPE.Controls.Add(this.lblAmount);
            this.lblTYPE.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTYPE.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTYPE.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lblTYPE.Location = new System.Drawing.Point(0, 0);
            this.lblTYPE.Name = "lblTYPE";
            this.lblTYPE.Size = new System.Drawing.Size(461, 59);
            this.lblTYPE.TabIndex = 1;
            this.lblTYPE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRMB
            // 
            this.lblRMB.BackColor = System.Drawing.Color.White;
            this.lblRMB.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblRMB.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRMB.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lblRMB.Location = new System.Drawing.Point(313, 0);
            this.lblRMB.Name = "lblRMB";
            this.lblRMB.Size = new System.Drawing.Size(70, 59);
            this.lblRMB.TabIndex = 1;
            this.lblRMB.Text = "¥";
            this.lblRMB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.BackColor = System.Drawing.Color.White;
            this.lblAmount.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblAmount.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAmount.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lblAmount.Location = new System.Drawing.Point(383, 0);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lblAmount.Size = new System.Drawing.Size(78, 47);
            this.lblAmount.TabIndex = 1;
            this.lblAmount.Text = "0.00";
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // orderno
            // 
            this.orderno.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.orderno.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.orderno.Location = new System.Drawing.Point(10, 9);
            this.orderno.Name = "orderno";
            this.orderno.Size = new System.Drawing.Size(280, 22);
            this.orderno.TabIndex = 1;
            this.orderno.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // autorefresh
            // 
            this.autorefresh.Appearance = System.Windows.Forms.Appearance.Button;
            this.autorefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.autorefresh.Checked = true;
            this.autorefresh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autorefresh.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.autorefresh.FlatAppearance.BorderSize = 0;
            this.autorefresh.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.autorefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.autorefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.autorefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.autorefresh.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.autorefresh.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.autorefresh.Image = global::UI.Properties.Resources.check_on;
            this.autorefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.autorefresh.Location = new System.Drawing.Point(95, 273);
            this.autorefresh.Margin = new System.Windows.Forms.Padding(85, 3, 3, 3);
            this.autorefresh.Name = "autorefresh";
            this.autorefresh.Size = new System.Drawing.Size(203, 40);
            this.autorefresh.TabIndex = 8;
            this.autorefresh.Text = "等待支付自动刷新";
            this.autorefresh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.autorefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.autorefresh.UseVisualStyleBackColor = true;
            this.autorefresh.CheckedChanged += new System.EventHandler(this.AutoRefresh_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel._BackColor = System.Drawing.Color.White;
            this.btnCancel._Border = 1;
            this.btnCancel._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnCancel._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnCancel._Radius = 15;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.Location = new System.Drawing.Point(234, 316);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(133, 42);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.White;
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 15;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Location = new System.Drawing.Point(95, 316);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(85, 0, 3, 0);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(133, 42);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "支付";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label3.Location = new System.Drawing.Point(13, 162);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 40);
            this.label3.TabIndex = 1;
            this.label3.Text = "返回信息";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_
            // 
            this.lbl_.BackColor = System.Drawing.Color.White;
            this.lbl_.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lbl_.Location = new System.Drawing.Point(13, 92);
            this.lbl_.Name = "lbl_";
            this.lbl_.Size = new System.Drawing.Size(117, 40);
            this.lbl_.TabIndex = 1;
            this.lbl_.Text = "付款码";
            this.lbl_.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label1.Location = new System.Drawing.Point(13, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 40);
            this.label1.TabIndex = 1;
            this.label1.Text = "商户订单";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // result
            // 
            this.result.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.result.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.result.Location = new System.Drawing.Point(10, 9);
            this.result.Name = "result";
            this.result.Size = new System.Drawing.Size(279, 84);
            this.result.TabIndex = 1;
            // 
            // PANELPROC
            // 
            this.PANELPROC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PANELPROC.BackColor = System.Drawing.Color.Transparent;
            this.PANELPROC.Controls.Add(this.flowLayoutPanel1);
            this.PANELPROC.Controls.Add(this.panel1);
            this.PANELPROC.Controls.Add(this.pictureBox1);
            this.PANELPROC.Controls.Add(this.lblTYPE);
            this.PANELPROC.Location = new System.Drawing.Point(10, 10);
            this.PANELPROC.Name = "PANELPROC";
            this.PANELPROC.Size = new System.Drawing.Size(461, 648);
            this.PANELPROC.TabIndex = 9;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.xPanel1);
            this.flowLayoutPanel1.Controls.Add(this.lbl_Amount_title);
            this.flowLayoutPanel1.Controls.Add(this.xpanelAmount);
            this.flowLayoutPanel1.Controls.Add(this.lbl_);
            this.flowLayoutPanel1.Controls.Add(this.xPanel2);
            this.flowLayoutPanel1.Controls.Add(this.lbl_thirdhy_title);
            this.flowLayoutPanel1.Controls.Add(this.lbl_thirdhy);
            this.flowLayoutPanel1.Controls.Add(this.label3);
            this.flowLayoutPanel1.Controls.Add(this.xPanel3);
            this.flowLayoutPanel1.Controls.Add(this.autorefresh);
            this.flowLayoutPanel1.Controls.Add(this.lbl_second);
            this.flowLayoutPanel1.Controls.Add(this.btnConfirm);
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(5, 270);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(450, 375);
            this.flowLayoutPanel1.TabIndex = 16;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.Transparent;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.xPanel1._Radius = 8;
            this.xPanel1.Controls.Add(this.orderno);
            this.xPanel1.Location = new System.Drawing.Point(136, 3);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(302, 40);
            this.xPanel1.TabIndex = 11;
            // 
            // lbl_Amount_title
            // 
            this.lbl_Amount_title.BackColor = System.Drawing.Color.White;
            this.lbl_Amount_title.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Amount_title.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lbl_Amount_title.Location = new System.Drawing.Point(13, 46);
            this.lbl_Amount_title.Name = "lbl_Amount_title";
            this.lbl_Amount_title.Size = new System.Drawing.Size(117, 40);
            this.lbl_Amount_title.TabIndex = 14;
            this.lbl_Amount_title.Text = "支付金额";
            this.lbl_Amount_title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xpanelAmount
            // 
            this.xpanelAmount._BackColor = System.Drawing.Color.Transparent;
            this.xpanelAmount._Border = 1;
            this.xpanelAmount._BorderColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.xpanelAmount._Radius = 8;
            this.xpanelAmount.Controls.Add(this.txtAmount);
            this.xpanelAmount.Location = new System.Drawing.Point(136, 49);
            this.xpanelAmount.Name = "xpanelAmount";
            this.xpanelAmount.Size = new System.Drawing.Size(302, 40);
            this.xpanelAmount.TabIndex = 15;
            // 
            // txtAmount
            // 
            this.txtAmount.BackColor = System.Drawing.Color.White;
            this.txtAmount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAmount.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAmount.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.txtAmount.Location = new System.Drawing.Point(10, 9);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(280, 22);
            this.txtAmount.TabIndex = 1;
            this.txtAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.Transparent;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.xPanel2._Radius = 8;
            this.xPanel2.Controls.Add(this.pictureBox2);
            this.xPanel2.Controls.Add(this.codebox);
            this.xPanel2.Location = new System.Drawing.Point(136, 95);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(302, 40);
            this.xPanel2.TabIndex = 0;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.pictureBox2.BackgroundImage = global::UI.Properties.Resources.icon_scan_tip;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Location = new System.Drawing.Point(263, 2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(36, 36);
            this.pictureBox2.TabIndex = 17;
            this.pictureBox2.TabStop = false;
            // 
            // lbl_thirdhy_title
            // 
            this.lbl_thirdhy_title.BackColor = System.Drawing.Color.White;
            this.lbl_thirdhy_title.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_thirdhy_title.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lbl_thirdhy_title.Location = new System.Drawing.Point(13, 138);
            this.lbl_thirdhy_title.Name = "lbl_thirdhy_title";
            this.lbl_thirdhy_title.Size = new System.Drawing.Size(117, 24);
            this.lbl_thirdhy_title.TabIndex = 18;
            this.lbl_thirdhy_title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_thirdhy_title.Visible = false;
            // 
            // lbl_thirdhy
            // 
            this.lbl_thirdhy.BackColor = System.Drawing.Color.White;
            this.lbl_thirdhy.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_thirdhy.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lbl_thirdhy.Location = new System.Drawing.Point(136, 138);
            this.lbl_thirdhy.Name = "lbl_thirdhy";
            this.lbl_thirdhy.Size = new System.Drawing.Size(299, 24);
            this.lbl_thirdhy.TabIndex = 17;
            this.lbl_thirdhy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_thirdhy.Visible = false;
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.Transparent;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.xPanel3._Radius = 8;
            this.xPanel3.Controls.Add(this.result);
            this.xPanel3.Location = new System.Drawing.Point(136, 165);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(302, 102);
            this.xPanel3.TabIndex = 13;
            // 
            // lbl_second
            // 
            this.lbl_second.BackColor = System.Drawing.Color.White;
            this.lbl_second.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_second.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lbl_second.Location = new System.Drawing.Point(304, 270);
            this.lbl_second.Name = "lbl_second";
            this.lbl_second.Size = new System.Drawing.Size(111, 40);
            this.lbl_second.TabIndex = 16;
            this.lbl_second.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 59);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(461, 1);
            this.panel1.TabIndex = 10;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::UI.Properties.Resources.scan_pay;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Location = new System.Drawing.Point(112, 66);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(237, 199);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // FrmPaymentProcess
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(481, 662);
            this.Controls.Add(this.PANELPROC);
            this.Name = "FrmPaymentProcess";
            this.Text = "支付引导";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPaymentProcess_FormClosing);
            this.Load += new System.EventHandler(this.FrmPaymentProcess_Load);
            this.lblTYPE.ResumeLayout(false);
            this.lblTYPE.PerformLayout();
            this.PANELPROC.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.xpanelAmount.ResumeLayout(false);
            this.xpanelAmount.PerformLayout();
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.xPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox codebox;
        private System.Windows.Forms.Label lblTYPE;
        private System.Windows.Forms.Label lblRMB;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_;
        private Utility.XLabel btnConfirm;
        private Utility.XLabel btnCancel;
        private System.Windows.Forms.Label orderno;
        private System.Windows.Forms.CheckBox autorefresh;
        private System.Windows.Forms.Label result;
        private System.Windows.Forms.Panel PANELPROC;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label lbl_Amount_title;
        private Utility.XPanel xpanelAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private Utility.XPanel xPanel2;
        private Utility.XPanel xPanel3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lbl_second;
        private System.Windows.Forms.Label lbl_thirdhy_title;
        private System.Windows.Forms.Label lbl_thirdhy;
    }
}
