namespace JalriMex.ERP.UI
{
    partial class FrmBhSq
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel M2_2_2;
        private DateTimeEx txtRQ;
        private TextBoxExRequired txtDH;
        private UCSearch txtSQMD;
        private NumericEx txtXYED;
        private NumericEx txtXYYE;
        private TextBoxEx txtBZ;
        private UCSearch txtJBR;
        private UCSearch txtPSZX;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.M2_2_2 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtRQ = new JalriMex.ERP.UI.DateTimeEx();
            this.txtDH = new JalriMex.ERP.UI.TextBoxExRequired();
            this.txtSQMD = new JalriMex.ERP.UI.UCSearch();
            this.txtPSZX = new JalriMex.ERP.UI.UCSearch();
            this.txtJBR = new JalriMex.ERP.UI.UCSearch();
            this.txtXYED = new JalriMex.ERP.UI.NumericEx();
            this.txtXYYE = new JalriMex.ERP.UI.NumericEx();
            this.txtBZ = new JalriMex.ERP.UI.TextBoxEx();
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
            // M1
            // 
            this.M1.Panel1MinSize = 0;
            this.M1.SplitterWidth = 1;
            // 
            // M2_101
            // 
            this.M2_101.Text = "未审核";
            // 
            // M2_4
            // 
            this.M2_4.Location = new System.Drawing.Point(0, 152);
            this.M2_4.Size = new System.Drawing.Size(759, 512);
            // 
            // M2_1
            // 
            this.M2_1.Padding = new System.Windows.Forms.Padding(0);
            this.M2_1.Size = new System.Drawing.Size(759, 36);
            // 
            // M2_2
            // 
            this.M2_2.Controls.Add(this.M2_2_2);
            this.M2_2.Size = new System.Drawing.Size(759, 116);
            // 
            // M2_2_2
            // 
            this.M2_2_2.Controls.Add(this.txtRQ);
            this.M2_2_2.Controls.Add(this.txtDH);
            this.M2_2_2.Controls.Add(this.txtSQMD);
            this.M2_2_2.Controls.Add(this.txtPSZX);
            this.M2_2_2.Controls.Add(this.txtJBR);
            this.M2_2_2.Controls.Add(this.txtXYED);
            this.M2_2_2.Controls.Add(this.txtXYYE);
            this.M2_2_2.Controls.Add(this.txtBZ);
            this.M2_2_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M2_2_2.Location = new System.Drawing.Point(0, 0);
            this.M2_2_2.Name = "M2_2_2";
            this.M2_2_2.Padding = new System.Windows.Forms.Padding(5, 10, 0, 0);
            this.M2_2_2.Size = new System.Drawing.Size(759, 116);
            this.M2_2_2.TabIndex = 0;
            // 
            // txtRQ
            // 
            this.txtRQ.BackColor = System.Drawing.Color.Transparent;
            this.txtRQ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtRQ.Format = "yyyy-MM-dd HH:mm:ss";
            this.txtRQ.Location = new System.Drawing.Point(5, 10);
            this.txtRQ.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtRQ.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txtRQ.Name = "txtRQ";
            this.txtRQ.ReadOnly = true;
            this.txtRQ.ShowRequired = true;
            this.txtRQ.Size = new System.Drawing.Size(228, 30);
            this.txtRQ.TabIndex = 3;
            this.txtRQ.Title = "开单日期：";
            this.txtRQ.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtRQ.TitleWidth = 75;
            this.txtRQ.Value = new System.DateTime(2023, 4, 3, 16, 41, 17, 745);
            // 
            // txtDH
            // 
            this.txtDH.BackColor = System.Drawing.Color.Transparent;
            this.txtDH.Buttom = false;
            this.txtDH.DataType = null;
            this.txtDH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtDH.Location = new System.Drawing.Point(243, 10);
            this.txtDH.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.txtDH.Name = "txtDH";
            this.txtDH.PasswordChar = '\0';
            this.txtDH.Prompt = "单号";
            this.txtDH.ReadOnly = false;
            this.txtDH.Size = new System.Drawing.Size(245, 30);
            this.txtDH.TabIndex = 4;
            this.txtDH.Title = "单号：";
            this.txtDH.TitleWidth = 68;
            this.txtDH.Value = "";
            // 
            // txtSQMD
            // 
            this.txtSQMD.BackColor = System.Drawing.Color.Transparent;
            this.txtSQMD.DataType = null;
            this.txtSQMD.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSQMD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtSQMD.Location = new System.Drawing.Point(488, 10);
            this.txtSQMD.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtSQMD.Name = "txtSQMD";
            this.txtSQMD.Need_Value = false;
            this.txtSQMD.PasswordChar = '\0';
            this.txtSQMD.Prompt = "请输入";
            this.txtSQMD.ReadOnly = false;
            this.txtSQMD.ShowRequired = true;
            this.txtSQMD.ShowSearchButton = true;
            this.txtSQMD.Size = new System.Drawing.Size(255, 30);
            this.txtSQMD.TabIndex = 7;
            this.txtSQMD.Title = "申请门店：";
            this.txtSQMD.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtSQMD.TitleWidth = 75;
            this.txtSQMD.Value = "";
            // 
            // txtPSZX
            // 
            this.txtPSZX.BackColor = System.Drawing.Color.Transparent;
            this.txtPSZX.DataType = null;
            this.txtPSZX.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPSZX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtPSZX.Location = new System.Drawing.Point(5, 44);
            this.txtPSZX.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtPSZX.Name = "txtPSZX";
            this.txtPSZX.Need_Value = false;
            this.txtPSZX.PasswordChar = '\0';
            this.txtPSZX.Prompt = "请输入";
            this.txtPSZX.ReadOnly = false;
            this.txtPSZX.ShowRequired = true;
            this.txtPSZX.ShowSearchButton = true;
            this.txtPSZX.Size = new System.Drawing.Size(245, 30);
            this.txtPSZX.TabIndex = 12;
            this.txtPSZX.Title = "配送中心：";
            this.txtPSZX.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtPSZX.TitleWidth = 68;
            this.txtPSZX.Value = "";
            // 
            // txtJBR
            // 
            this.txtJBR.BackColor = System.Drawing.Color.Transparent;
            this.txtJBR.DataType = null;
            this.txtJBR.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtJBR.Location = new System.Drawing.Point(260, 44);
            this.txtJBR.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.txtJBR.Name = "txtJBR";
            this.txtJBR.Need_Value = false;
            this.txtJBR.PasswordChar = '\0';
            this.txtJBR.Prompt = "请输入";
            this.txtJBR.ReadOnly = false;
            this.txtJBR.ShowRequired = true;
            this.txtJBR.ShowSearchButton = true;
            this.txtJBR.Size = new System.Drawing.Size(228, 30);
            this.txtJBR.TabIndex = 6;
            this.txtJBR.Title = "经办人：";
            this.txtJBR.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtJBR.TitleWidth = 68;
            this.txtJBR.Value = "";
            // 
            // txtXYED
            // 
            this.txtXYED.BackColor = System.Drawing.Color.Transparent;
            this.txtXYED.Digit = 2;
            this.txtXYED.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtXYED.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtXYED.Location = new System.Drawing.Point(498, 44);
            this.txtXYED.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtXYED.Name = "txtXYED";
            this.txtXYED.ReadOnly = false;
            this.txtXYED.Size = new System.Drawing.Size(245, 30);
            this.txtXYED.TabIndex = 8;
            this.txtXYED.Title = "信用额度：";
            this.txtXYED.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtXYED.TitleWidth = 70;
            this.txtXYED.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // txtXYYE
            // 
            this.txtXYYE.BackColor = System.Drawing.Color.Transparent;
            this.txtXYYE.Digit = 2;
            this.txtXYYE.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtXYYE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtXYYE.Location = new System.Drawing.Point(5, 78);
            this.txtXYYE.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtXYYE.Name = "txtXYYE";
            this.txtXYYE.ReadOnly = false;
            this.txtXYYE.Size = new System.Drawing.Size(245, 30);
            this.txtXYYE.TabIndex = 11;
            this.txtXYYE.Title = "信用余额：";
            this.txtXYYE.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtXYYE.TitleWidth = 68;
            this.txtXYYE.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // txtBZ
            // 
            this.txtBZ.BackColor = System.Drawing.Color.Transparent;
            this.txtBZ.Buttom = false;
            this.txtBZ.ButtomText = "";
            this.txtBZ.DataType = null;
            this.txtBZ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBZ.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtBZ.Location = new System.Drawing.Point(260, 78);
            this.txtBZ.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtBZ.Name = "txtBZ";
            this.txtBZ.Need_flag = false;
            this.txtBZ.PasswordChar = '\0';
            this.txtBZ.Prompt = "请输入";
            this.txtBZ.ReadOnly = false;
            this.txtBZ.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtBZ.Size = new System.Drawing.Size(483, 30);
            this.txtBZ.TabIndex = 9;
            this.txtBZ.Title = "备注：";
            this.txtBZ.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtBZ.TitleWidth = 68;
            this.txtBZ.Value = "";
            // 
            // FrmBhSq
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 724);
            this.Name = "FrmBhSq";
            this.Text = "FrmBhSq";
            this.M1.Panel1.ResumeLayout(false);
            this.M1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.M1)).EndInit();
            this.M1.ResumeLayout(false);
            this.M2_1.ResumeLayout(false);
            this.panelFull.ResumeLayout(false);
            this.M2_2.ResumeLayout(false);
            this.M2_2_2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
