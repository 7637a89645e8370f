namespace UI
{
    partial class ScaleControl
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.container = new System.Windows.Forms.Panel();
            this.btnCleart = new Utility.XLabel();
            this.btnTare = new Utility.XLabel();
            this.btnWeight = new Utility.XLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblWeight = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.line3 = new System.Windows.Forms.Label();
            this.line2 = new System.Windows.Forms.Label();
            this.line1 = new System.Windows.Forms.Label();
            this.content = new System.Windows.Forms.Panel();
            this.lblTips = new System.Windows.Forms.Label();
            this.txtTotal = new Utility.XLabel();
            this.xPanel1 = new Utility.XPanel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.Label();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.keyboardNumeric1 = new Utility.Controls.Keyboard.KeyboardNumeric();
            this.lblTitle = new System.Windows.Forms.Panel();
            this.txtName = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.container.SuspendLayout();
            this.content.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.lblTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // container
            // 
            this.container.BackColor = System.Drawing.Color.FromArgb(65, 78, 103);
            this.container.Controls.Add(this.btnCleart);
            this.container.Controls.Add(this.btnTare);
            this.container.Controls.Add(this.btnWeight);
            this.container.Controls.Add(this.label4);
            this.container.Controls.Add(this.label3);
            this.container.Controls.Add(this.label2);
            this.container.Controls.Add(this.lblPrice);
            this.container.Controls.Add(this.lblName);
            this.container.Controls.Add(this.lblTotal);
            this.container.Controls.Add(this.lblWeight);
            this.container.Controls.Add(this.label1);
            this.container.Controls.Add(this.line3);
            this.container.Controls.Add(this.line2);
            this.container.Controls.Add(this.line1);
            this.container.Location = new System.Drawing.Point(0, 0);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(1024, 100);
            this.container.TabIndex = 0;
            // 
            // btnCleart
            // 
            this.btnCleart._BackColor = System.Drawing.Color.FromArgb(232, 116, 103);
            this.btnCleart._Border = 0;
            this.btnCleart._BorderColor = System.Drawing.Color.White;
            this.btnCleart._ForeColor = System.Drawing.Color.White;
            this.btnCleart._Radius = 15;
            this.btnCleart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCleart.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCleart.Location = new System.Drawing.Point(923, 33);
            this.btnCleart.Name = "btnCleart";
            this.btnCleart.Size = new System.Drawing.Size(70, 34);
            this.btnCleart.TabIndex = 2;
            this.btnCleart.Text = "归零";
            this.btnCleart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCleart.Click += new System.EventHandler(this.btnCleart_Click);
            // 
            // btnTare
            // 
            this.btnTare._BackColor = System.Drawing.Color.FromArgb(232, 116, 103);
            this.btnTare._Border = 0;
            this.btnTare._BorderColor = System.Drawing.Color.White;
            this.btnTare._ForeColor = System.Drawing.Color.White;
            this.btnTare._Radius = 15;
            this.btnTare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTare.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTare.Location = new System.Drawing.Point(843, 33);
            this.btnTare.Name = "btnTare";
            this.btnTare.Size = new System.Drawing.Size(70, 34);
            this.btnTare.TabIndex = 2;
            this.btnTare.Text = "去皮";
            this.btnTare.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTare.Click += new System.EventHandler(this.btnTare_Click);
            // 
            // btnWeight
            // 
            this.btnWeight._BackColor = System.Drawing.Color.FromArgb(232, 116, 103);
            this.btnWeight._Border = 0;
            this.btnWeight._BorderColor = System.Drawing.Color.White;
            this.btnWeight._ForeColor = System.Drawing.Color.White;
            this.btnWeight._Radius = 15;
            this.btnWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWeight.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnWeight.Location = new System.Drawing.Point(763, 33);
            this.btnWeight.Name = "btnWeight";
            this.btnWeight.Size = new System.Drawing.Size(70, 34);
            this.btnWeight.TabIndex = 2;
            this.btnWeight.Text = "称重";
            this.btnWeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnWeight.Click += new System.EventHandler(this.btnWeight_Click);
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.label4.Location = new System.Drawing.Point(590, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 37);
            this.label4.TabIndex = 1;
            this.label4.Text = "品名";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.label3.Location = new System.Drawing.Point(386, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(170, 37);
            this.label3.TabIndex = 1;
            this.label3.Text = "合计(元)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.label2.Location = new System.Drawing.Point(210, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 37);
            this.label2.TabIndex = 1;
            this.label2.Text = "金额(元)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoEllipsis = true;
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrice.ForeColor = System.Drawing.Color.FromArgb(255, 255, 153);
            this.lblPrice.Location = new System.Drawing.Point(210, 49);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(170, 37);
            this.lblPrice.TabIndex = 1;
            this.lblPrice.Text = "0.00";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.AutoEllipsis = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(255, 255, 153);
            this.lblName.Location = new System.Drawing.Point(586, 52);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(171, 31);
            this.lblName.TabIndex = 1;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoEllipsis = true;
            this.lblTotal.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotal.ForeColor = System.Drawing.Color.FromArgb(255, 255, 153);
            this.lblTotal.Location = new System.Drawing.Point(386, 49);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(170, 37);
            this.lblTotal.TabIndex = 1;
            this.lblTotal.Text = "0.00";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWeight
            // 
            this.lblWeight.AutoEllipsis = true;
            this.lblWeight.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblWeight.ForeColor = System.Drawing.Color.FromArgb(255, 255, 153);
            this.lblWeight.Location = new System.Drawing.Point(35, 49);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(170, 37);
            this.lblWeight.TabIndex = 1;
            this.lblWeight.Text = "0.000";
            this.lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.label1.Location = new System.Drawing.Point(35, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 37);
            this.label1.TabIndex = 1;
            this.label1.Text = "重量(千克)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // line3
            // 
            this.line3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.line3.ForeColor = System.Drawing.Color.FromArgb(160, 141, 116);
            this.line3.Location = new System.Drawing.Point(553, 0);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(10, 100);
            this.line3.TabIndex = 0;
            this.line3.Text = "|||||||||||||";
            this.line3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // line2
            // 
            this.line2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.line2.ForeColor = System.Drawing.Color.FromArgb(160, 141, 116);
            this.line2.Location = new System.Drawing.Point(378, 0);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(10, 100);
            this.line2.TabIndex = 0;
            this.line2.Text = "|||||||||||||";
            this.line2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // line1
            // 
            this.line1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.line1.ForeColor = System.Drawing.Color.FromArgb(160, 141, 116);
            this.line1.Location = new System.Drawing.Point(203, 0);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(10, 100);
            this.line1.TabIndex = 0;
            this.line1.Text = "|||||||||||||";
            this.line1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // content
            // 
            this.content.Controls.Add(this.lblTips);
            this.content.Controls.Add(this.txtTotal);
            this.content.Controls.Add(this.xPanel1);
            this.content.Controls.Add(this.keyboardNumeric1);
            this.content.Controls.Add(this.lblTitle);
            this.content.Controls.Add(this.label5);
            this.content.Location = new System.Drawing.Point(272, 132);
            this.content.Name = "content";
            this.content.Size = new System.Drawing.Size(464, 556);
            this.content.TabIndex = 1;
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(255, 153, 0);
            this.lblTips.Image = global::UI.Properties.Resources.lbltip;
            this.lblTips.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Location = new System.Drawing.Point(73, 72);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(271, 17);
            this.lblTips.TabIndex = 19;
            this.lblTips.Text = "     电子秤未连接，请前往\"设置-计价秤\"进行配置";
            this.lblTips.Visible = false;
            // 
            // txtTotal
            // 
            this.txtTotal._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.txtTotal._Border = 0;
            this.txtTotal._BorderColor = System.Drawing.Color.White;
            this.txtTotal._ForeColor = System.Drawing.Color.White;
            this.txtTotal._Radius = 15;
            this.txtTotal.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTotal.Location = new System.Drawing.Point(74, 474);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(317, 52);
            this.txtTotal.TabIndex = 18;
            this.txtTotal.Text = "确认 ¥0.00";
            this.txtTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtTotal.Click += new System.EventHandler(this.txtTotal_Click);
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.xPanel1._Radius = 8;
            this.xPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xPanel1.Controls.Add(this.lblUnit);
            this.xPanel1.Controls.Add(this.btnClean);
            this.xPanel1.Controls.Add(this.txtWeight);
            this.xPanel1.Location = new System.Drawing.Point(73, 99);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(319, 52);
            this.xPanel1.TabIndex = 17;
            // 
            // lblUnit
            // 
            this.lblUnit.BackColor = System.Drawing.Color.White;
            this.lblUnit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit.ForeColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.lblUnit.Location = new System.Drawing.Point(268, 1);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(40, 50);
            this.lblUnit.TabIndex = 3;
            this.lblUnit.Text = "KG";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClean
            // 
            this.btnClean.Image = global::UI.Properties.Resources.txtclean;
            this.btnClean.Location = new System.Drawing.Point(411, 10);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(32, 32);
            this.btnClean.TabIndex = 4;
            // 
            // txtWeight
            // 
            this.txtWeight.BackColor = System.Drawing.Color.White;
            this.txtWeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWeight.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtWeight.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtWeight.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtWeight.Location = new System.Drawing.Point(11, 11);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(251, 32);
            this.txtWeight.TabIndex = 0;
            this.txtWeight.Text = "0";
            this.txtWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtWeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtWeight_KeyUp);
            // 
            // keyboardNumeric1
            // 
            this.keyboardNumeric1.BackColor = System.Drawing.Color.White;
            this.keyboardNumeric1.Location = new System.Drawing.Point(68, 164);
            this.keyboardNumeric1.Name = "keyboardNumeric1";
            this.keyboardNumeric1.Size = new System.Drawing.Size(328, 292);
            this.keyboardNumeric1.TabIndex = 16;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblTitle.Controls.Add(this.txtName);
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(464, 60);
            this.lblTitle.TabIndex = 15;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtName.Location = new System.Drawing.Point(0, 0);
            this.txtName.Name = "txtName";
            this.txtName.Padding = new System.Windows.Forms.Padding(20);
            this.txtName.Size = new System.Drawing.Size(404, 60);
            this.txtName.TabIndex = 3;
            this.txtName.Tag = "";
            this.txtName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(404, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 12;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label5.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label5.Location = new System.Drawing.Point(0, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(464, 1);
            this.label5.TabIndex = 13;
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort_DataReceived);
            // 
            // ScaleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 756);
            this.Controls.Add(this.content);
            this.Controls.Add(this.container);
            this.Name = "FrmScale";
            this.Text = "电子秤";
            this.Load += new System.EventHandler(this.FrmScale_Load);
            this.container.ResumeLayout(false);
            this.content.ResumeLayout(false);
            this.content.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.lblTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label line1;
        private System.Windows.Forms.Label line3;
        private System.Windows.Forms.Label line2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Utility.XLabel btnCleart;
        private Utility.XLabel btnTare;
        private Utility.XLabel btnWeight;
        private System.Windows.Forms.Label lblTotal;
        public System.Windows.Forms.Label lblPrice;
        public System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Panel lblTitle;
        private Utility.Controls.Keyboard.KeyboardNumeric keyboardNumeric1;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label btnClean;
        private Utility.XLabel txtTotal;
        private System.Windows.Forms.Label lblTips;
        public System.Windows.Forms.Label txtName;
        public System.Windows.Forms.Label lblWeight;
        public System.Windows.Forms.TextBox txtWeight;
        public System.IO.Ports.SerialPort serialPort1;
        public System.Windows.Forms.Panel container;
        public System.Windows.Forms.Panel content;
    }
}
