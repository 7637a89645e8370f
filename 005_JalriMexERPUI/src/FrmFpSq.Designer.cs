namespace JalriMex.ERP.UI
{
    partial class FrmFpSq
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
            this.M2_2_2 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtRQ = new DateTimeEx();
            this.txtDH = new TextBoxExRequired();
            this.txtDHDH = new TextBoxEx();
            this.txtGYS = new UCSearch();
            this.txtJBR = new UCSearch();
            this.txtDHMD = new UCSearch();
            this.txtZJE = new NumericEx();
            this.txtSFJE = new NumericEx();
            this.txtBZ = new TextBoxEx();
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
            this.M2_4.Location = new System.Drawing.Point(0, 224);
            this.M2_4.Size = new System.Drawing.Size(759, 440);
            // 
            // M2_1
            // 
            this.M2_1.Padding = new System.Windows.Forms.Padding(0);
            this.M2_1.Size = new System.Drawing.Size(759, 36);
            // 
            // M2_2
            // 
            this.M2_2.Controls.Add(this.M2_2_2);
            this.M2_2.Size = new System.Drawing.Size(759, 188);
            // 
            // M2_2_2
            // 
            this.M2_2_2.Controls.Add(this.txtRQ);
            this.M2_2_2.Controls.Add(this.txtDH);
            this.M2_2_2.Controls.Add(this.txtDHDH);
            this.M2_2_2.Controls.Add(this.txtGYS);
            this.M2_2_2.Controls.Add(this.txtJBR);
            this.M2_2_2.Controls.Add(this.txtDHMD);
            this.M2_2_2.Controls.Add(this.txtZJE);
            this.M2_2_2.Controls.Add(this.txtSFJE);
            this.M2_2_2.Controls.Add(this.txtBZ);
            this.M2_2_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M2_2_2.Location = new System.Drawing.Point(0, 0);
            this.M2_2_2.Name = "M2_2_2";
            this.M2_2_2.Padding = new System.Windows.Forms.Padding(5, 10, 0, 0);
            this.M2_2_2.Size = new System.Drawing.Size(759, 188);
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
            this.txtDH.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtDH.Location = new System.Drawing.Point(243, 10);
            this.txtDH.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtDH.Name = "txtDH";
            this.txtDH.PasswordChar = '\0';
            this.txtDH.Prompt = "单号";
            this.txtDH.ReadOnly = false;
            this.txtDH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDH.Size = new System.Drawing.Size(245, 30);
            this.txtDH.TabIndex = 4;
            this.txtDH.Title = "单号：";
            this.txtDH.TitleWidth = 68;
            this.txtDH.Value = "";
            // 
            // txtDHDH
            // 
            this.txtDHDH.BackColor = System.Drawing.Color.Transparent;
            this.txtDHDH.Buttom = true;
            this.txtDHDH.ButtomText = "";
            this.txtDHDH.DataType = null;
            this.txtDHDH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDHDH.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtDHDH.Location = new System.Drawing.Point(498, 10);
            this.txtDHDH.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtDHDH.Name = "txtDHDH";
            this.txtDHDH.Need_flag = false;
            this.txtDHDH.PasswordChar = '\0';
            this.txtDHDH.Prompt = "请选择";
            this.txtDHDH.ReadOnly = false;
            this.txtDHDH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDHDH.Size = new System.Drawing.Size(245, 30);
            this.txtDHDH.TabIndex = 10;
            this.txtDHDH.Title = "订货单号：";
            this.txtDHDH.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDHDH.TitleWidth = 68;
            this.txtDHDH.Value = "";
            this.txtDHDH.ButtonClick += new TextBoxEx.ButtonClickHandle(this.txtDHDH_ButtonClick);
            // 
            // txtGYS
            // 
            this.txtGYS.BackColor = System.Drawing.Color.Transparent;
            this.txtGYS.DataType = null;
            this.txtGYS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtGYS.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtGYS.Location = new System.Drawing.Point(5, 44);
            this.txtGYS.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtGYS.Name = "txtGYS";
            this.txtGYS.Need_Value = false;
            this.txtGYS.PasswordChar = '\0';
            this.txtGYS.Prompt = "请输入";
            this.txtGYS.ReadOnly = false;
            this.txtGYS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtGYS.ShowRequired = true;
            this.txtGYS.ShowSearchButton = true;
            this.txtGYS.Size = new System.Drawing.Size(228, 30);
            this.txtGYS.TabIndex = 5;
            this.txtGYS.Title = "供应商：";
            this.txtGYS.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtGYS.TitleWidth = 68;
            this.txtGYS.Value = "";
            // 
            // txtJBR
            // 
            this.txtJBR.BackColor = System.Drawing.Color.Transparent;
            this.txtJBR.DataType = null;
            this.txtJBR.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtJBR.Location = new System.Drawing.Point(243, 44);
            this.txtJBR.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.txtJBR.Name = "txtJBR";
            this.txtJBR.Need_Value = false;
            this.txtJBR.PasswordChar = '\0';
            this.txtJBR.Prompt = "请输入";
            this.txtJBR.ReadOnly = false;
            this.txtJBR.ShowSearchButton = true;
            this.txtJBR.Size = new System.Drawing.Size(245, 30);
            this.txtJBR.TabIndex = 6;
            this.txtJBR.Title = "经办人：";
            this.txtJBR.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtJBR.TitleWidth = 68;
            this.txtJBR.Value = "";
            // 
            // txtDHMD
            // 
            this.txtDHMD.BackColor = System.Drawing.Color.Transparent;
            this.txtDHMD.DataType = null;
            this.txtDHMD.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDHMD.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtDHMD.Location = new System.Drawing.Point(498, 44);
            this.txtDHMD.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtDHMD.Name = "txtDHMD";
            this.txtDHMD.Need_Value = false;
            this.txtDHMD.PasswordChar = '\0';
            this.txtDHMD.Prompt = "请输入";
            this.txtDHMD.ReadOnly = false;
            this.txtDHMD.ShowSearchButton = true;
            this.txtDHMD.Size = new System.Drawing.Size(245, 30);
            this.txtDHMD.TabIndex = 7;
            this.txtDHMD.Title = "收货门店：";
            this.txtDHMD.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtDHMD.TitleWidth = 68;
            this.txtDHMD.Value = "";
            // 
            // txtZJE
            // 
            this.txtZJE.BackColor = System.Drawing.Color.Transparent;
            this.txtZJE.Digit = 2;
            this.txtZJE.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtZJE.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtZJE.Location = new System.Drawing.Point(5, 78);
            this.txtZJE.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtZJE.Name = "txtZJE";
            this.txtZJE.ReadOnly = false;
            this.txtZJE.Size = new System.Drawing.Size(228, 30);
            this.txtZJE.TabIndex = 8;
            this.txtZJE.Title = "总金额：";
            this.txtZJE.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtZJE.TitleWidth = 68;
            this.txtZJE.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // txtSFJE
            // 
            this.txtSFJE.BackColor = System.Drawing.Color.Transparent;
            this.txtSFJE.Digit = 2;
            this.txtSFJE.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSFJE.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtSFJE.Location = new System.Drawing.Point(243, 78);
            this.txtSFJE.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtSFJE.Name = "txtSFJE";
            this.txtSFJE.ReadOnly = false;
            this.txtSFJE.Size = new System.Drawing.Size(245, 30);
            this.txtSFJE.TabIndex = 11;
            this.txtSFJE.Title = "实付金额：";
            this.txtSFJE.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtSFJE.TitleWidth = 68;
            this.txtSFJE.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // txtBZ
            // 
            this.txtBZ.BackColor = System.Drawing.Color.Transparent;
            this.txtBZ.Buttom = false;
            this.txtBZ.ButtomText = "";
            this.txtBZ.DataType = null;
            this.txtBZ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBZ.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtBZ.Location = new System.Drawing.Point(5, 112);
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
            // FrmFpSq
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 724);
            this.Name = "FrmFpSq";
            this.Text = "FrmFpSq";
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

        private System.Windows.Forms.FlowLayoutPanel M2_2_2;
        private DateTimeEx txtRQ;
        private TextBoxExRequired txtDH;
        private TextBoxEx txtDHDH;
        private UCSearch txtGYS;
        private UCSearch txtDHMD;
        private NumericEx txtZJE;
        private NumericEx txtSFJE;
        private TextBoxEx txtBZ;
        private UCSearch txtJBR;
    }
}
