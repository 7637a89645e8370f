namespace UI
{
    partial class FrmSelf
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
            this.components = new System.ComponentModel.Container();
            this.timerCountdown = new System.Windows.Forms.Timer(this.components);
            this.panelIdle = new System.Windows.Forms.Panel();
            this.lblWelcome = new System.Windows.Forms.Label();
            this.btnStart = new Utility.XLabel();
            this.panelShopping = new System.Windows.Forms.Panel();
            this.panelCart = new System.Windows.Forms.Panel();
            this.flpCart = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_nosp = new System.Windows.Forms.Panel();
            this.lblNoSp = new System.Windows.Forms.Label();
            this.function = new System.Windows.Forms.Panel();
            this.lblMember = new System.Windows.Forms.Label();
            this.btnMember = new Utility.XLabel();
            this.xPanelBarcode = new Utility.XPanel();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.lblCountdown = new System.Windows.Forms.Label();
            this.page = new System.Windows.Forms.Panel();
            this.PageUp = new System.Windows.Forms.Label();
            this.PageDown = new System.Windows.Forms.Label();
            this.statistical = new System.Windows.Forms.Panel();
            this.lblTotalCountText = new System.Windows.Forms.Label();
            this.lblTotalCount = new System.Windows.Forms.Label();
            this.lblTotalAmountText = new System.Windows.Forms.Label();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.btnCancel = new Utility.XLabel();
            this.btnPay = new Utility.XLabel();
            this.panelIdle.SuspendLayout();
            this.panelShopping.SuspendLayout();
            this.panelCart.SuspendLayout();
            this.panel_nosp.SuspendLayout();
            this.function.SuspendLayout();
            this.xPanelBarcode.SuspendLayout();
            this.page.SuspendLayout();
            this.statistical.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerCountdown
            // 
            this.timerCountdown.Interval = 1000;
            this.timerCountdown.Tick += new System.EventHandler(this.timerCountdown_Tick);
            // 
            // panelIdle
            // 
            this.panelIdle.BackColor = System.Drawing.Color.White;
            this.panelIdle.Controls.Add(this.btnStart);
            this.panelIdle.Controls.Add(this.lblWelcome);
            this.panelIdle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIdle.Location = new System.Drawing.Point(0, 0);
            this.panelIdle.Name = "panelIdle";
            this.panelIdle.Size = new System.Drawing.Size(1024, 768);
            this.panelIdle.TabIndex = 0;
            this.panelIdle.Click += new System.EventHandler(this.GoShopping_Click);
            // 
            // lblWelcome
            // 
            this.lblWelcome.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblWelcome.Font = new System.Drawing.Font("微软雅黑", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblWelcome.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblWelcome.Location = new System.Drawing.Point(212, 220);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new System.Drawing.Size(600, 120);
            this.lblWelcome.TabIndex = 0;
            this.lblWelcome.Text = "欢迎光临";
            this.lblWelcome.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnStart
            // 
            this.btnStart._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnStart._Border = 0;
            this.btnStart._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnStart._ForeColor = System.Drawing.Color.White;
            this.btnStart._Radius = 15;
            this.btnStart.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnStart.Font = new System.Drawing.Font("微软雅黑", 32F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnStart.Location = new System.Drawing.Point(362, 400);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(300, 90);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "开始购物";
            this.btnStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnStart.Click += new System.EventHandler(this.GoShopping_Click);
            // 
            // panelShopping
            // 
            this.panelShopping.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panelShopping.Controls.Add(this.panelCart);
            this.panelShopping.Controls.Add(this.page);
            this.panelShopping.Controls.Add(this.function);
            this.panelShopping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelShopping.Location = new System.Drawing.Point(0, 0);
            this.panelShopping.Name = "panelShopping";
            this.panelShopping.Size = new System.Drawing.Size(1024, 768);
            this.panelShopping.TabIndex = 1;
            this.panelShopping.Visible = false;
            // 
            // panelCart
            // 
            this.panelCart.Controls.Add(this.panel_nosp);
            this.panelCart.Controls.Add(this.flpCart);
            this.panelCart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCart.Location = new System.Drawing.Point(0, 80);
            this.panelCart.Name = "panelCart";
            this.panelCart.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.panelCart.Size = new System.Drawing.Size(1024, 578);
            this.panelCart.TabIndex = 1;
            // 
            // flpCart
            // 
            this.flpCart.BackColor = System.Drawing.Color.Transparent;
            this.flpCart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpCart.Location = new System.Drawing.Point(20, 0);
            this.flpCart.Name = "flpCart";
            this.flpCart.Size = new System.Drawing.Size(984, 578);
            this.flpCart.TabIndex = 0;
            // 
            // panel_nosp
            // 
            this.panel_nosp.BackColor = System.Drawing.Color.White;
            this.panel_nosp.Controls.Add(this.lblNoSp);
            this.panel_nosp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_nosp.Location = new System.Drawing.Point(20, 0);
            this.panel_nosp.Name = "panel_nosp";
            this.panel_nosp.Size = new System.Drawing.Size(984, 578);
            this.panel_nosp.TabIndex = 1;
            // 
            // lblNoSp
            // 
            this.lblNoSp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNoSp.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNoSp.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblNoSp.Location = new System.Drawing.Point(0, 0);
            this.lblNoSp.Name = "lblNoSp";
            this.lblNoSp.Size = new System.Drawing.Size(984, 578);
            this.lblNoSp.TabIndex = 0;
            this.lblNoSp.Text = "请扫描商品条码";
            this.lblNoSp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // function
            // 
            this.function.BackColor = System.Drawing.Color.White;
            this.function.Controls.Add(this.lblCountdown);
            this.function.Controls.Add(this.xPanelBarcode);
            this.function.Controls.Add(this.btnMember);
            this.function.Controls.Add(this.lblMember);
            this.function.Dock = System.Windows.Forms.DockStyle.Top;
            this.function.Location = new System.Drawing.Point(0, 0);
            this.function.Name = "function";
            this.function.Size = new System.Drawing.Size(1024, 80);
            this.function.TabIndex = 0;
            // 
            // lblMember
            // 
            this.lblMember.Font = new System.Drawing.Font("微软雅黑", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMember.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblMember.Location = new System.Drawing.Point(20, 20);
            this.lblMember.Name = "lblMember";
            this.lblMember.Size = new System.Drawing.Size(300, 40);
            this.lblMember.TabIndex = 0;
            this.lblMember.Text = "未登录会员";
            this.lblMember.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMember
            // 
            this.btnMember._BackColor = System.Drawing.Color.White;
            this.btnMember._Border = 1;
            this.btnMember._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnMember._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnMember._Radius = 8;
            this.btnMember.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnMember.Location = new System.Drawing.Point(330, 16);
            this.btnMember.Name = "btnMember";
            this.btnMember.Size = new System.Drawing.Size(140, 48);
            this.btnMember.TabIndex = 1;
            this.btnMember.Text = "会员登录";
            this.btnMember.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMember.Click += new System.EventHandler(this.btnMember_Click);
            // 
            // xPanelBarcode
            // 
            this.xPanelBarcode._BackColor = System.Drawing.Color.White;
            this.xPanelBarcode._Border = 1;
            this.xPanelBarcode._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanelBarcode._Radius = 8;
            this.xPanelBarcode.BackColor = System.Drawing.Color.Transparent;
            this.xPanelBarcode.Controls.Add(this.txtBarcode);
            this.xPanelBarcode.Location = new System.Drawing.Point(490, 16);
            this.xPanelBarcode.Name = "xPanelBarcode";
            this.xPanelBarcode.Size = new System.Drawing.Size(300, 48);
            this.xPanelBarcode.TabIndex = 2;
            // 
            // txtBarcode
            // 
            this.txtBarcode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBarcode.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBarcode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBarcode.Location = new System.Drawing.Point(12, 10);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(276, 27);
            this.txtBarcode.TabIndex = 0;
            this.txtBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarcode_KeyDown);
            // 
            // lblCountdown
            // 
            this.lblCountdown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCountdown.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCountdown.ForeColor = System.Drawing.Color.FromArgb(252, 95, 106);
            this.lblCountdown.Location = new System.Drawing.Point(800, 20);
            this.lblCountdown.Name = "lblCountdown";
            this.lblCountdown.Size = new System.Drawing.Size(210, 40);
            this.lblCountdown.TabIndex = 3;
            this.lblCountdown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // page
            // 
            this.page.BackColor = System.Drawing.Color.White;
            this.page.Controls.Add(this.btnPay);
            this.page.Controls.Add(this.btnCancel);
            this.page.Controls.Add(this.statistical);
            this.page.Controls.Add(this.PageDown);
            this.page.Controls.Add(this.PageUp);
            this.page.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.page.Location = new System.Drawing.Point(0, 658);
            this.page.Name = "page";
            this.page.Size = new System.Drawing.Size(1024, 110);
            this.page.TabIndex = 2;
            // 
            // PageUp
            // 
            this.PageUp.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PageUp.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.PageUp.Location = new System.Drawing.Point(20, 10);
            this.PageUp.Name = "PageUp";
            this.PageUp.Size = new System.Drawing.Size(100, 40);
            this.PageUp.TabIndex = 0;
            this.PageUp.Text = "上一页";
            this.PageUp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PageUp.Visible = false;
            this.PageUp.Click += new System.EventHandler(this.PageUp_Click);
            // 
            // PageDown
            // 
            this.PageDown.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PageDown.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.PageDown.Location = new System.Drawing.Point(20, 60);
            this.PageDown.Name = "PageDown";
            this.PageDown.Size = new System.Drawing.Size(100, 40);
            this.PageDown.TabIndex = 1;
            this.PageDown.Text = "下一页";
            this.PageDown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PageDown.Visible = false;
            this.PageDown.Click += new System.EventHandler(this.PageDown_Click);
            // 
            // statistical
            // 
            this.statistical.Controls.Add(this.lblTotalAmount);
            this.statistical.Controls.Add(this.lblTotalAmountText);
            this.statistical.Controls.Add(this.lblTotalCount);
            this.statistical.Controls.Add(this.lblTotalCountText);
            this.statistical.Location = new System.Drawing.Point(140, 20);
            this.statistical.Name = "statistical";
            this.statistical.Size = new System.Drawing.Size(460, 70);
            this.statistical.TabIndex = 2;
            this.statistical.Visible = false;
            // 
            // lblTotalCountText
            // 
            this.lblTotalCountText.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotalCountText.Location = new System.Drawing.Point(0, 15);
            this.lblTotalCountText.Name = "lblTotalCountText";
            this.lblTotalCountText.Size = new System.Drawing.Size(70, 40);
            this.lblTotalCountText.TabIndex = 0;
            this.lblTotalCountText.Text = "件数";
            this.lblTotalCountText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotalCount.Location = new System.Drawing.Point(70, 10);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new System.Drawing.Size(100, 50);
            this.lblTotalCount.TabIndex = 1;
            this.lblTotalCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalAmountText
            // 
            this.lblTotalAmountText.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotalAmountText.Location = new System.Drawing.Point(180, 15);
            this.lblTotalAmountText.Name = "lblTotalAmountText";
            this.lblTotalAmountText.Size = new System.Drawing.Size(70, 40);
            this.lblTotalAmountText.TabIndex = 2;
            this.lblTotalAmountText.Text = "合计";
            this.lblTotalAmountText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotalAmount.ForeColor = System.Drawing.Color.FromArgb(252, 95, 106);
            this.lblTotalAmount.Location = new System.Drawing.Point(250, 10);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Size = new System.Drawing.Size(200, 50);
            this.lblTotalAmount.TabIndex = 3;
            this.lblTotalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel._BackColor = System.Drawing.Color.White;
            this.btnCancel._Border = 1;
            this.btnCancel._BorderColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.btnCancel._ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.btnCancel._Radius = 15;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.Location = new System.Drawing.Point(620, 20);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(160, 70);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPay
            // 
            this.btnPay._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnPay._Border = 0;
            this.btnPay._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnPay._ForeColor = System.Drawing.Color.White;
            this.btnPay._Radius = 15;
            this.btnPay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPay.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPay.Location = new System.Drawing.Point(800, 20);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(204, 70);
            this.btnPay.TabIndex = 4;
            this.btnPay.Text = "去结算";
            this.btnPay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // FrmSelf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.panelShopping);
            this.Controls.Add(this.panelIdle);
            this.Name = "FrmSelf";
            this.ShowInTaskbar = false;
            this.Text = "自助收银";
            this.Load += new System.EventHandler(this.FrmSelf_Load);
            this.panelIdle.ResumeLayout(false);
            this.panelShopping.ResumeLayout(false);
            this.panelCart.ResumeLayout(false);
            this.panel_nosp.ResumeLayout(false);
            this.function.ResumeLayout(false);
            this.xPanelBarcode.ResumeLayout(false);
            this.xPanelBarcode.PerformLayout();
            this.page.ResumeLayout(false);
            this.statistical.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Timer timerCountdown;
        private System.Windows.Forms.Panel panelIdle;
        private System.Windows.Forms.Label lblWelcome;
        private Utility.XLabel btnStart;
        private System.Windows.Forms.Panel panelShopping;
        private System.Windows.Forms.Panel panelCart;
        private System.Windows.Forms.FlowLayoutPanel flpCart;
        private System.Windows.Forms.Panel panel_nosp;
        private System.Windows.Forms.Label lblNoSp;
        private System.Windows.Forms.Panel function;
        private System.Windows.Forms.Label lblMember;
        private Utility.XLabel btnMember;
        private Utility.XPanel xPanelBarcode;
        private System.Windows.Forms.TextBox txtBarcode;
        private System.Windows.Forms.Label lblCountdown;
        private System.Windows.Forms.Panel page;
        private System.Windows.Forms.Label PageUp;
        private System.Windows.Forms.Label PageDown;
        private System.Windows.Forms.Panel statistical;
        private System.Windows.Forms.Label lblTotalCountText;
        private System.Windows.Forms.Label lblTotalCount;
        private System.Windows.Forms.Label lblTotalAmountText;
        private System.Windows.Forms.Label lblTotalAmount;
        private Utility.XLabel btnCancel;
        private Utility.XLabel btnPay;
    }
}
