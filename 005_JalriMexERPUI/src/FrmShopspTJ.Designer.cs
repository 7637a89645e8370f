namespace JalriMex.ERP.UI
{
    partial class FrmShopspTJ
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.M2_2_2 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtDH = new JalriMex.ERP.UI.TextBoxExRequired();
            this.txtBZ = new JalriMex.ERP.UI.TextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonEx1 = new JalriMex.ERP.UI.RadioButtonEx();
            this.rbtn_Transmission = new JalriMex.ERP.UI.RadioButtonEx();
            this.radioButtonEx2 = new JalriMex.ERP.UI.RadioButtonEx();
            this.dateTimeEx1 = new JalriMex.ERP.UI.DateTimeEx();
            ((System.ComponentModel.ISupportInitialize)(this.M1)).BeginInit();
            this.M1.Panel1.SuspendLayout();
            this.M1.Panel2.SuspendLayout();
            this.M1.SuspendLayout();
            this.M2_1.SuspendLayout();
            this.panelFull.SuspendLayout();
            this.M2_2.SuspendLayout();
            this.M2_2_2.SuspendLayout();
            this.SuspendLayout();
            // 
            // M2_4
            // 
            this.M2_4.Location = new System.Drawing.Point(0, 203);
            this.M2_4.Size = new System.Drawing.Size(756, 461);
            // 
            // M2_2
            // 
            this.M2_2.Controls.Add(this.M2_2_2);
            this.M2_2.Size = new System.Drawing.Size(756, 167);
            // 
            // M2_2_2
            // 
            this.M2_2_2.Controls.Add(this.txtDH);
            this.M2_2_2.Controls.Add(this.txtBZ);
            this.M2_2_2.Controls.Add(this.label2);
            this.M2_2_2.Controls.Add(this.flowLayoutPanel2);
            this.M2_2_2.Controls.Add(this.label1);
            this.M2_2_2.Controls.Add(this.flowLayoutPanel1);
            this.M2_2_2.Controls.Add(this.radioButtonEx1);
            this.M2_2_2.Controls.Add(this.rbtn_Transmission);
            this.M2_2_2.Controls.Add(this.radioButtonEx2);
            this.M2_2_2.Controls.Add(this.dateTimeEx1);
            this.M2_2_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M2_2_2.Location = new System.Drawing.Point(0, 0);
            this.M2_2_2.Name = "M2_2_2";
            this.M2_2_2.Padding = new System.Windows.Forms.Padding(5, 10, 0, 0);
            this.M2_2_2.Size = new System.Drawing.Size(756, 167);
            this.M2_2_2.TabIndex = 1;
            // 
            // txtDH
            // 
            this.txtDH.BackColor = System.Drawing.Color.Transparent;
            this.txtDH.Buttom = false;
            this.txtDH.DataType = null;
            this.txtDH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtDH.Location = new System.Drawing.Point(5, 10);
            this.txtDH.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtDH.Name = "txtDH";
            this.txtDH.PasswordChar = '\0';
            this.txtDH.Prompt = "请输入";
            this.txtDH.ReadOnly = false;
            this.txtDH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDH.Size = new System.Drawing.Size(308, 30);
            this.txtDH.TabIndex = 12;
            this.txtDH.Title = "单号：";
            this.txtDH.TitleWidth = 80;
            this.txtDH.Value = "";
            // 
            // txtBZ
            // 
            this.txtBZ.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtBZ.BackColor = System.Drawing.Color.Transparent;
            this.txtBZ.Buttom = false;
            this.txtBZ.ButtomText = "";
            this.txtBZ.DataType = null;
            this.txtBZ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBZ.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtBZ.Location = new System.Drawing.Point(323, 10);
            this.txtBZ.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtBZ.Name = "txtBZ";
            this.txtBZ.Need_flag = false;
            this.txtBZ.PasswordChar = '\0';
            this.txtBZ.Prompt = "请输入";
            this.txtBZ.ReadOnly = false;
            this.txtBZ.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtBZ.Size = new System.Drawing.Size(366, 30);
            this.txtBZ.TabIndex = 13;
            this.txtBZ.Title = "备注：";
            this.txtBZ.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtBZ.TitleWidth = 80;
            this.txtBZ.Value = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 49);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 5, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 17);
            this.label2.TabIndex = 17;
            this.label2.Text = "调价内容：";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(79, 47);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(607, 30);
            this.flowLayoutPanel2.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 85);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 5, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 16;
            this.label1.Text = "执行门店：";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.M2_2_2.SetFlowBreak(this.flowLayoutPanel1, true);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(79, 83);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(607, 42);
            this.flowLayoutPanel1.TabIndex = 14;
            // 
            // radioButtonEx1
            // 
            this.radioButtonEx1.Checked = false;
            this.radioButtonEx1.Location = new System.Drawing.Point(8, 131);
            this.radioButtonEx1.Name = "radioButtonEx1";
            this.radioButtonEx1.Size = new System.Drawing.Size(329, 30);
            this.radioButtonEx1.TabIndex = 19;
            this.radioButtonEx1.Value = "调整商品主单位时自动更新其他单位价格";
            // 
            // rbtn_Transmission
            // 
            this.rbtn_Transmission.Checked = false;
            this.rbtn_Transmission.Location = new System.Drawing.Point(343, 131);
            this.rbtn_Transmission.Name = "rbtn_Transmission";
            this.rbtn_Transmission.Size = new System.Drawing.Size(147, 30);
            this.rbtn_Transmission.TabIndex = 21;
            this.rbtn_Transmission.Value = "提交后传秤";
            // 
            // radioButtonEx2
            // 
            this.radioButtonEx2.Checked = false;
            this.radioButtonEx2.Location = new System.Drawing.Point(496, 131);
            this.radioButtonEx2.Name = "radioButtonEx2";
            this.radioButtonEx2.Size = new System.Drawing.Size(189, 30);
            this.radioButtonEx2.TabIndex = 20;
            this.radioButtonEx2.Value = "是否指定生效日期";
            this.radioButtonEx2.Visible = false;
            // 
            // dateTimeEx1
            // 
            this.dateTimeEx1.BackColor = System.Drawing.Color.Transparent;
            this.dateTimeEx1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dateTimeEx1.Format = "yyyy-MM-dd";
            this.dateTimeEx1.Location = new System.Drawing.Point(8, 167);
            this.dateTimeEx1.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dateTimeEx1.Name = "dateTimeEx1";
            this.dateTimeEx1.ReadOnly = true;
            this.dateTimeEx1.Size = new System.Drawing.Size(97, 30);
            this.dateTimeEx1.TabIndex = 18;
            this.dateTimeEx1.Title = "";
            this.dateTimeEx1.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dateTimeEx1.TitleWidth = 0;
            this.dateTimeEx1.Value = new System.DateTime(2023, 8, 28, 13, 57, 37, 195);
            this.dateTimeEx1.Visible = false;
            // 
            // FrmShopspTJ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 724);
            this.Name = "FrmShopspTJ";
            this.Text = "FrmShopspTJ";
            this.M1.Panel1.ResumeLayout(false);
            this.M1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.M1)).EndInit();
            this.M1.ResumeLayout(false);
            this.M2_1.ResumeLayout(false);
            this.panelFull.ResumeLayout(false);
            this.M2_2.ResumeLayout(false);
            this.M2_2_2.ResumeLayout(false);
            this.M2_2_2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel M2_2_2;
        private TextBoxEx txtBZ;
        private TextBoxExRequired txtDH;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private RadioButtonEx radioButtonEx2;
        private RadioButtonEx radioButtonEx1;
        private DateTimeEx dateTimeEx1;
        private System.Windows.Forms.Label label1;
        private RadioButtonEx rbtn_Transmission;
    }
}
