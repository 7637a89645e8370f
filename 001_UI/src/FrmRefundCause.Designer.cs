namespace UI
{
    partial class FrmRefundCause
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.hyborder = new Utility.XPanel();
            this.lblTips = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.lblPayAmount = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblPayType = new System.Windows.Forms.Label();
            this.btnRefund = new Utility.XLabel();
            this.xLabel1 = new Utility.XLabel();
            this.xLabel2 = new Utility.XLabel();
            this.rdoOutStock = new Utility.UCRadioButton();
            this.rdoWrong = new Utility.UCRadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblNext = new System.Windows.Forms.Label();
            this.lblPrevious = new System.Windows.Forms.Label();
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.hyborder.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Location = new System.Drawing.Point(15, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 24);
            this.label1.TabIndex = 10;
            this.label1.Text = "退货";
            // 
            // btnExit
            // 
            this.btnExit.Image = UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(436, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 9;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label2.Location = new System.Drawing.Point(0, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(497, 1);
            this.label2.TabIndex = 11;
            // 
            // hyborder
            // 
            this.hyborder._BackColor = System.Drawing.Color.White;
            this.hyborder._Border = 1;
            this.hyborder._BorderColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.hyborder._Radius = 8;
            this.hyborder.BackColor = System.Drawing.Color.Transparent;
            this.hyborder.Controls.Add(this.lblTips);
            this.hyborder.Controls.Add(this.txtValue);
            this.hyborder.Location = new System.Drawing.Point(63, 114);
            this.hyborder.Name = "hyborder";
            this.hyborder.Size = new System.Drawing.Size(370, 86);
            this.hyborder.TabIndex = 12;
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.White;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblTips.Location = new System.Drawing.Point(17, 10);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(348, 67);
            this.lblTips.TabIndex = 3;
            this.lblTips.Text = "其他退货原因";
            this.lblTips.Click += new System.EventHandler(this.Label_Click);
            // 
            // txtValue
            // 
            this.txtValue.BackColor = System.Drawing.Color.White;
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtValue.Location = new System.Drawing.Point(6, 7);
            this.txtValue.Multiline = true;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(354, 73);
            this.txtValue.TabIndex = 0;
            this.txtValue.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(65, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(177, 20);
            this.label3.TabIndex = 21;
            this.label3.Text = "（退货后将进行原路退款）";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label4.Location = new System.Drawing.Point(49, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 21);
            this.label4.TabIndex = 22;
            this.label4.Text = "退货原因";
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.FromArgb(234, 242, 251);
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(234, 242, 251);
            this.xPanel1._Radius = 8;
            this.xPanel1.BackColor = System.Drawing.Color.FromArgb(234, 242, 251);
            this.xPanel1.Controls.Add(this.lblPayAmount);
            this.xPanel1.Controls.Add(this.label6);
            this.xPanel1.Controls.Add(this.lblPayType);
            this.xPanel1.Location = new System.Drawing.Point(63, 395);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(370, 53);
            this.xPanel1.TabIndex = 30;
            // 
            // lblPayAmount
            // 
            this.lblPayAmount.AutoSize = true;
            this.lblPayAmount.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPayAmount.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblPayAmount.Location = new System.Drawing.Point(280, 15);
            this.lblPayAmount.Name = "lblPayAmount";
            this.lblPayAmount.Size = new System.Drawing.Size(57, 21);
            this.lblPayAmount.TabIndex = 25;
            this.lblPayAmount.Text = "￥0.00";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label6.Location = new System.Drawing.Point(225, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 21);
            this.label6.TabIndex = 24;
            this.label6.Text = "已支付";
            // 
            // lblPayType
            // 
            this.lblPayType.AutoSize = true;
            this.lblPayType.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPayType.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblPayType.Location = new System.Drawing.Point(13, 15);
            this.lblPayType.Name = "lblPayType";
            this.lblPayType.Size = new System.Drawing.Size(74, 21);
            this.lblPayType.TabIndex = 23;
            this.lblPayType.Text = "微信支付";
            // 
            // btnRefund
            // 
            this.btnRefund._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnRefund._Border = 0;
            this.btnRefund._BorderColor = System.Drawing.Color.White;
            this.btnRefund._ForeColor = System.Drawing.Color.White;
            this.btnRefund._Radius = 10;
            this.btnRefund.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefund.BackColor = System.Drawing.Color.Transparent;
            this.btnRefund.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRefund.Location = new System.Drawing.Point(63, 492);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.Size = new System.Drawing.Size(370, 42);
            this.btnRefund.TabIndex = 26;
            this.btnRefund.Text = "退货退款";
            this.btnRefund.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRefund.Click += new System.EventHandler(this.btnRefund_Click);
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.White;
            this.xLabel1._Border = 1;
            this.xLabel1._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xLabel1._ForeColor = System.Drawing.Color.White;
            this.xLabel1._Radius = 15;
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.xLabel1.Location = new System.Drawing.Point(63, 310);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(173, 48);
            this.xLabel1.TabIndex = 23;
            this.xLabel1.Text = "xLabel1";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel2
            // 
            this.xLabel2._BackColor = System.Drawing.Color.White;
            this.xLabel2._Border = 1;
            this.xLabel2._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xLabel2._ForeColor = System.Drawing.Color.White;
            this.xLabel2._Radius = 15;
            this.xLabel2.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel2.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.xLabel2.Location = new System.Drawing.Point(260, 310);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Size = new System.Drawing.Size(173, 48);
            this.xLabel2.TabIndex = 24;
            this.xLabel2.Text = "xLabel2";
            this.xLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rdoOutStock
            // 
            this.rdoOutStock.Checked = false;
            this.rdoOutStock.GroupName = "rdbReason";
            this.rdoOutStock.Location = new System.Drawing.Point(273, 321);
            this.rdoOutStock.Name = "rdoOutStock";
            this.rdoOutStock.Size = new System.Drawing.Size(150, 27);
            this.rdoOutStock.TabIndex = 28;
            this.rdoOutStock.TextValue = "缺货";
            this.rdoOutStock.CheckedChangeEvent += new System.EventHandler(this.rdoOutStock_CheckedChangeEvent);
            // 
            // rdoWrong
            // 
            this.rdoWrong.Checked = false;
            this.rdoWrong.GroupName = "rdbReason";
            this.rdoWrong.Location = new System.Drawing.Point(80, 321);
            this.rdoWrong.Name = "rdoWrong";
            this.rdoWrong.Size = new System.Drawing.Size(150, 27);
            this.rdoWrong.TabIndex = 29;
            this.rdoWrong.TextValue = "算错";
            this.rdoWrong.CheckedChangeEvent += new System.EventHandler(this.rdoWrong_CheckedChangeEvent);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblNext);
            this.panel1.Controls.Add(this.lblPrevious);
            this.panel1.Controls.Add(this.container);
            this.panel1.Location = new System.Drawing.Point(4, 227);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(492, 148);
            this.panel1.TabIndex = 31;
            // 
            // lblNext
            // 
            this.lblNext.BackColor = System.Drawing.Color.Transparent;
            this.lblNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNext.Image = UI.Properties.Resources.page_right;
            this.lblNext.Location = new System.Drawing.Point(431, 22);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new System.Drawing.Size(49, 105);
            this.lblNext.TabIndex = 36;
            // 
            // lblPrevious
            // 
            this.lblPrevious.BackColor = System.Drawing.Color.Transparent;
            this.lblPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrevious.Image = UI.Properties.Resources.page_left;
            this.lblPrevious.Location = new System.Drawing.Point(0, 22);
            this.lblPrevious.Name = "lblPrevious";
            this.lblPrevious.Size = new System.Drawing.Size(49, 105);
            this.lblPrevious.TabIndex = 35;
            // 
            // container
            // 
            this.container.Location = new System.Drawing.Point(51, 22);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(380, 105);
            this.container.TabIndex = 34;
            // 
            // FrmRefundCause
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(497, 591);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnRefund);
            this.Controls.Add(this.xPanel1);
            this.Controls.Add(this.rdoWrong);
            this.Controls.Add(this.rdoOutStock);
            this.Controls.Add(this.xLabel2);
            this.Controls.Add(this.xLabel1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.hyborder);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmRefundCause";
            this.Text = "赠送";
            this.hyborder.ResumeLayout(false);
            this.hyborder.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label2;
        private Utility.XPanel hyborder;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label lblPayType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblPayAmount;
        private Utility.XLabel btnRefund;
        private Utility.XLabel xLabel1;
        private Utility.XLabel xLabel2;
        private Utility.UCRadioButton rdoOutStock;
        private Utility.UCRadioButton rdoWrong;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblNext;
        private System.Windows.Forms.Label lblPrevious;
        private System.Windows.Forms.FlowLayoutPanel container;
    }
}
