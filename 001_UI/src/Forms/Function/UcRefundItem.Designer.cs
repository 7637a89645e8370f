namespace UI.Forms.Function
{
    partial class UcRefundItem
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
            this.ckbItem = new Utility.CheckBoxEx();
            this.lblName = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblJe = new System.Windows.Forms.Label();
            this.btnMinus = new System.Windows.Forms.Label();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.btnPlus = new System.Windows.Forms.Label();
            this.line = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ckbItem
            // 
            this.ckbItem.BackColor = System.Drawing.Color.Transparent;
            this.ckbItem.Location = new System.Drawing.Point(10, 45);
            this.ckbItem.Name = "ckbItem";
            this.ckbItem.Size = new System.Drawing.Size(40, 40);
            this.ckbItem.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblName.Location = new System.Drawing.Point(55, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(330, 40);
            this.lblName.TabIndex = 1;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrice
            // 
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblPrice.Location = new System.Drawing.Point(55, 70);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(200, 40);
            this.lblPrice.TabIndex = 2;
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJe
            // 
            this.lblJe.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblJe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(118)))), ((int)(((byte)(103)))));
            this.lblJe.Location = new System.Drawing.Point(390, 20);
            this.lblJe.Name = "lblJe";
            this.lblJe.Size = new System.Drawing.Size(150, 40);
            this.lblJe.TabIndex = 3;
            this.lblJe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnMinus
            // 
            this.btnMinus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnMinus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMinus.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.btnMinus.Location = new System.Drawing.Point(390, 70);
            this.btnMinus.Name = "btnMinus";
            this.btnMinus.Size = new System.Drawing.Size(40, 40);
            this.btnMinus.TabIndex = 4;
            this.btnMinus.Text = "-";
            this.btnMinus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMinus.Click += new System.EventHandler(this.btnMinus_Click);
            // 
            // lblQuantity
            // 
            this.lblQuantity.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblQuantity.Location = new System.Drawing.Point(430, 70);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(70, 40);
            this.lblQuantity.TabIndex = 5;
            this.lblQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPlus
            // 
            this.btnPlus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnPlus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlus.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.btnPlus.Location = new System.Drawing.Point(500, 70);
            this.btnPlus.Name = "btnPlus";
            this.btnPlus.Size = new System.Drawing.Size(40, 40);
            this.btnPlus.TabIndex = 6;
            this.btnPlus.Text = "+";
            this.btnPlus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPlus.Click += new System.EventHandler(this.btnPlus_Click);
            // 
            // line
            // 
            this.line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.line.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.line.Location = new System.Drawing.Point(0, 128);
            this.line.Name = "line";
            this.line.Size = new System.Drawing.Size(550, 1);
            this.line.TabIndex = 7;
            // 
            // UcRefundItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ckbItem);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.lblJe);
            this.Controls.Add(this.btnMinus);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.btnPlus);
            this.Controls.Add(this.line);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcRefundItem";
            this.Size = new System.Drawing.Size(550, 129);
            this.ResumeLayout(false);

        }

        #endregion

        private Utility.CheckBoxEx ckbItem;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblJe;
        private System.Windows.Forms.Label btnMinus;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.Label btnPlus;
        private System.Windows.Forms.Label line;
    }
}
