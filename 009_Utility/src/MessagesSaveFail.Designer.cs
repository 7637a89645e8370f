namespace Utility
{
    partial class MessagesSaveFail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessagesSaveFail));
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_Pay = new XPanel();
            this.lbl_Pay = new System.Windows.Forms.Label();
            this.image_Pay = new System.Windows.Forms.Panel();
            this.panel_Fail = new XPanel();
            this.lbl_Fail = new System.Windows.Forms.Label();
            this.image_Fail = new System.Windows.Forms.Panel();
            this.panel_Pay.SuspendLayout();
            this.panel_Fail.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(253, 139, 82);
            this.label1.Location = new System.Drawing.Point(77, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(334, 54);
            this.label1.TabIndex = 1;
            this.label1.Text = "支付成功,但订单未生成!";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Pay
            // 
            this.panel_Pay._BackColor = System.Drawing.Color.White;
            this.panel_Pay._Border = 1;
            this.panel_Pay._BorderColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.panel_Pay._Radius = 8;
            this.panel_Pay.Controls.Add(this.lbl_Pay);
            this.panel_Pay.Controls.Add(this.image_Pay);
            this.panel_Pay.Location = new System.Drawing.Point(91, 165);
            this.panel_Pay.Name = "panel_Pay";
            this.panel_Pay.Size = new System.Drawing.Size(118, 125);
            this.panel_Pay.TabIndex = 5;
            // 
            // lbl_Pay
            // 
            this.lbl_Pay.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Pay.ForeColor = System.Drawing.Color.Black;
            this.lbl_Pay.Location = new System.Drawing.Point(5, 62);
            this.lbl_Pay.Name = "lbl_Pay";
            this.lbl_Pay.Size = new System.Drawing.Size(110, 40);
            this.lbl_Pay.TabIndex = 2;
            this.lbl_Pay.Text = "重试\r\n(F1)";
            this.lbl_Pay.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // image_Pay
            // 
            this.image_Pay.BackgroundImage = global::Utility.Properties.Resources.pay_try;
            this.image_Pay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.image_Pay.Location = new System.Drawing.Point(39, 11);
            this.image_Pay.Name = "image_Pay";
            this.image_Pay.Size = new System.Drawing.Size(40, 40);
            this.image_Pay.TabIndex = 1;
            // 
            // panel_Fail
            // 
            this.panel_Fail._BackColor = System.Drawing.Color.White;
            this.panel_Fail._Border = 1;
            this.panel_Fail._BorderColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.panel_Fail._Radius = 8;
            this.panel_Fail.Controls.Add(this.lbl_Fail);
            this.panel_Fail.Controls.Add(this.image_Fail);
            this.panel_Fail.Location = new System.Drawing.Point(280, 165);
            this.panel_Fail.Name = "panel_Fail";
            this.panel_Fail.Size = new System.Drawing.Size(118, 125);
            this.panel_Fail.TabIndex = 5;
            // 
            // lbl_Fail
            // 
            this.lbl_Fail.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Fail.ForeColor = System.Drawing.Color.Black;
            this.lbl_Fail.Location = new System.Drawing.Point(10, 56);
            this.lbl_Fail.Name = "lbl_Fail";
            this.lbl_Fail.Size = new System.Drawing.Size(98, 67);
            this.lbl_Fail.TabIndex = 2;
            this.lbl_Fail.Text = "取消,请到异常订单处理\r\n(F2)";
            this.lbl_Fail.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // image_Fail
            // 
            this.image_Fail.BackgroundImage = global::Utility.Properties.Resources.pay_exception;
            this.image_Fail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.image_Fail.Location = new System.Drawing.Point(39, 11);
            this.image_Fail.Name = "image_Fail";
            this.image_Fail.Size = new System.Drawing.Size(40, 40);
            this.image_Fail.TabIndex = 1;
            // 
            // MessagesSaveFail
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::Utility.Properties.Resources.messageboxpay;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(488, 322);
            this.Controls.Add(this.panel_Fail);
            this.Controls.Add(this.panel_Pay);
            this.Controls.Add(this.label1);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "MessagesSaveFail";
            this.Opacity = 0.8D;
            this.panel_Pay.ResumeLayout(false);
            this.panel_Fail.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label label1;
        private XPanel panel_Pay;
        private System.Windows.Forms.Label lbl_Pay;
        private System.Windows.Forms.Panel image_Pay;
        private XPanel panel_Fail;
        private System.Windows.Forms.Label lbl_Fail;
        private System.Windows.Forms.Panel image_Fail;
    }
}
