namespace JalriMex.ERP.UI
{
    partial class FrmXsDdNew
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
            this.txtRQ = new JalriMex.ERP.UI.DateTimeEx();
            this.txtDH = new JalriMex.ERP.UI.TextBoxEx();
            this.txtKH = new JalriMex.ERP.UI.TextBoxEx();
            this.txtJBR = new JalriMex.ERP.UI.UCSearch();
            this.txtSHMD = new JalriMex.ERP.UI.UCSearch();
            this.txtSHR = new JalriMex.ERP.UI.TextBoxEx();
            this.txtSHDH = new JalriMex.ERP.UI.TextBoxEx();
            this.txtSHDZ = new JalriMex.ERP.UI.TextBoxEx();
            this.txtSKFS = new JalriMex.ERP.UI.ComboBoxEx();
            this.txtZJE = new JalriMex.ERP.UI.NumericEx();
            this.txtYSJE = new JalriMex.ERP.UI.NumericEx();
            this.txtYHJE = new JalriMex.ERP.UI.NumericEx();
            this.txtSSJE = new JalriMex.ERP.UI.NumericEx();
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
            this.M1.Size = new System.Drawing.Size(1287, 664);
            // 
            // M2_4
            // 
            this.M2_4.Size = new System.Drawing.Size(763, 451);
            // 
            // M2_1
            // 
            this.M2_1.Size = new System.Drawing.Size(763, 36);
            // 
            // HeadMenu
            // 
            this.HeadMenu.Size = new System.Drawing.Size(1287, 60);
            // 
            // panelFull
            // 
            this.panelFull.Size = new System.Drawing.Size(1287, 724);
            // 
            // M2_2
            // 
            this.M2_2.Controls.Add(this.M2_2_2);
            this.M2_2.Size = new System.Drawing.Size(763, 177);
            // 
            // M2_2_2
            // 
            this.M2_2_2.Controls.Add(this.txtRQ);
            this.M2_2_2.Controls.Add(this.txtDH);
            this.M2_2_2.Controls.Add(this.txtKH);
            this.M2_2_2.Controls.Add(this.txtJBR);
            this.M2_2_2.Controls.Add(this.txtSHMD);
            this.M2_2_2.Controls.Add(this.txtSHR);
            this.M2_2_2.Controls.Add(this.txtSHDH);
            this.M2_2_2.Controls.Add(this.txtSHDZ);
            this.M2_2_2.Controls.Add(this.txtSKFS);
            this.M2_2_2.Controls.Add(this.txtZJE);
            this.M2_2_2.Controls.Add(this.txtYSJE);
            this.M2_2_2.Controls.Add(this.txtYHJE);
            this.M2_2_2.Controls.Add(this.txtSSJE);
            this.M2_2_2.Controls.Add(this.txtBZ);
            this.M2_2_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M2_2_2.Location = new System.Drawing.Point(0, 0);
            this.M2_2_2.Name = "M2_2_2";
            this.M2_2_2.Padding = new System.Windows.Forms.Padding(5, 10, 0, 0);
            this.M2_2_2.Size = new System.Drawing.Size(763, 177);
            this.M2_2_2.TabIndex = 1;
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
            this.txtRQ.Size = new System.Drawing.Size(242, 30);
            this.txtRQ.TabIndex = 1;
            this.txtRQ.Title = "开单日期：";
            this.txtRQ.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtRQ.TitleWidth = 80;
            this.txtRQ.Value = new System.DateTime(2023, 4, 3, 16, 41, 17, 745);
            // 
            // txtDH
            // 
            this.txtDH.BackColor = System.Drawing.Color.Transparent;
            this.txtDH.Buttom = false;
            this.txtDH.ButtomText = "";
            this.txtDH.DataType = null;
            this.txtDH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtDH.Location = new System.Drawing.Point(257, 10);
            this.txtDH.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtDH.Name = "txtDH";
            this.txtDH.Need_flag = false;
            this.txtDH.PasswordChar = '\0';
            this.txtDH.Prompt = "请输入";
            this.txtDH.ReadOnly = false;
            this.txtDH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDH.Size = new System.Drawing.Size(242, 30);
            this.txtDH.TabIndex = 2;
            this.txtDH.Title = "单号：";
            this.txtDH.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDH.TitleWidth = 80;
            this.txtDH.Value = "";
            // 
            // txtKH
            // 
            this.txtKH.BackColor = System.Drawing.Color.Transparent;
            this.txtKH.Buttom = true;
            this.txtKH.ButtomText = "";
            this.txtKH.DataType = null;
            this.txtKH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtKH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtKH.Location = new System.Drawing.Point(509, 10);
            this.txtKH.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtKH.Name = "txtKH";
            this.txtKH.Need_flag = false;
            this.txtKH.PasswordChar = '\0';
            this.txtKH.Prompt = "请输入";
            this.txtKH.ReadOnly = false;
            this.txtKH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtKH.Size = new System.Drawing.Size(242, 30);
            this.txtKH.TabIndex = 3;
            this.txtKH.Title = "客户：";
            this.txtKH.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtKH.TitleWidth = 80;
            this.txtKH.Value = "";
            // 
            // txtJBR
            // 
            this.txtJBR.BackColor = System.Drawing.Color.Transparent;
            this.txtJBR.DataType = null;
            this.txtJBR.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtJBR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtJBR.Location = new System.Drawing.Point(5, 44);
            this.txtJBR.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtJBR.Name = "txtJBR";
            this.txtJBR.Need_Value = false;
            this.txtJBR.PasswordChar = '\0';
            this.txtJBR.Prompt = "请输入";
            this.txtJBR.ReadOnly = false;
            this.txtJBR.ShowSearchButton = true;
            this.txtJBR.Size = new System.Drawing.Size(242, 30);
            this.txtJBR.TabIndex = 4;
            this.txtJBR.Title = "经办人：";
            this.txtJBR.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtJBR.TitleWidth = 80;
            this.txtJBR.Value = "";
            // 
            // txtSHMD
            // 
            this.txtSHMD.BackColor = System.Drawing.Color.Transparent;
            this.txtSHMD.DataType = null;
            this.txtSHMD.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSHMD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtSHMD.Location = new System.Drawing.Point(257, 44);
            this.txtSHMD.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtSHMD.Name = "txtSHMD";
            this.txtSHMD.Need_Value = false;
            this.txtSHMD.PasswordChar = '\0';
            this.txtSHMD.Prompt = "请输入";
            this.txtSHMD.ReadOnly = false;
            this.txtSHMD.ShowSearchButton = true;
            this.txtSHMD.Size = new System.Drawing.Size(242, 30);
            this.txtSHMD.TabIndex = 5;
            this.txtSHMD.Title = "送货门店：";
            this.txtSHMD.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSHMD.TitleWidth = 80;
            this.txtSHMD.Value = "";
            // 
            // txtSHR
            // 
            this.txtSHR.BackColor = System.Drawing.Color.Transparent;
            this.txtSHR.Buttom = false;
            this.txtSHR.ButtomText = "";
            this.txtSHR.DataType = null;
            this.txtSHR.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSHR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtSHR.Location = new System.Drawing.Point(509, 44);
            this.txtSHR.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtSHR.Name = "txtSHR";
            this.txtSHR.Need_flag = false;
            this.txtSHR.PasswordChar = '\0';
            this.txtSHR.Prompt = "请输入";
            this.txtSHR.ReadOnly = false;
            this.txtSHR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSHR.Size = new System.Drawing.Size(242, 30);
            this.txtSHR.TabIndex = 6;
            this.txtSHR.Title = "收货人：";
            this.txtSHR.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSHR.TitleWidth = 80;
            this.txtSHR.Value = "";
            // 
            // txtSHDH
            // 
            this.txtSHDH.BackColor = System.Drawing.Color.Transparent;
            this.txtSHDH.Buttom = false;
            this.txtSHDH.ButtomText = "";
            this.txtSHDH.DataType = null;
            this.txtSHDH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSHDH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtSHDH.Location = new System.Drawing.Point(5, 78);
            this.txtSHDH.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtSHDH.Name = "txtSHDH";
            this.txtSHDH.Need_flag = false;
            this.txtSHDH.PasswordChar = '\0';
            this.txtSHDH.Prompt = "请输入";
            this.txtSHDH.ReadOnly = false;
            this.txtSHDH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSHDH.Size = new System.Drawing.Size(242, 30);
            this.txtSHDH.TabIndex = 7;
            this.txtSHDH.Title = "收货电话：";
            this.txtSHDH.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSHDH.TitleWidth = 80;
            this.txtSHDH.Value = "";
            // 
            // txtSHDZ
            // 
            this.txtSHDZ.BackColor = System.Drawing.Color.Transparent;
            this.txtSHDZ.Buttom = false;
            this.txtSHDZ.ButtomText = "";
            this.txtSHDZ.DataType = null;
            this.txtSHDZ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSHDZ.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtSHDZ.Location = new System.Drawing.Point(257, 78);
            this.txtSHDZ.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtSHDZ.Name = "txtSHDZ";
            this.txtSHDZ.Need_flag = false;
            this.txtSHDZ.PasswordChar = '\0';
            this.txtSHDZ.Prompt = "请输入";
            this.txtSHDZ.ReadOnly = false;
            this.txtSHDZ.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSHDZ.Size = new System.Drawing.Size(242, 30);
            this.txtSHDZ.TabIndex = 8;
            this.txtSHDZ.Title = "收货地址：";
            this.txtSHDZ.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSHDZ.TitleWidth = 80;
            this.txtSHDZ.Value = "";
            // 
            // txtSKFS
            // 
            this.txtSKFS.BackColor = System.Drawing.Color.Transparent;
            this.txtSKFS.cmsHeight = 200;
            this.txtSKFS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSKFS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtSKFS.isLimitCmsHeight = false;
            this.txtSKFS.Items = null;
            this.txtSKFS.Location = new System.Drawing.Point(509, 78);
            this.txtSKFS.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtSKFS.Name = "txtSKFS";
            this.txtSKFS.Size = new System.Drawing.Size(242, 30);
            this.txtSKFS.TabIndex = 9;
            this.txtSKFS.Title = "收款方式：";
            this.txtSKFS.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSKFS.TitleWidth = 80;
            this.txtSKFS.Value = "";
            // 
            // txtZJE
            // 
            this.txtZJE.BackColor = System.Drawing.Color.Transparent;
            this.txtZJE.Digit = 2;
            this.txtZJE.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtZJE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtZJE.Location = new System.Drawing.Point(5, 112);
            this.txtZJE.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtZJE.Name = "txtZJE";
            this.txtZJE.ReadOnly = false;
            this.txtZJE.Size = new System.Drawing.Size(242, 30);
            this.txtZJE.TabIndex = 10;
            this.txtZJE.Title = "总金额：";
            this.txtZJE.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtZJE.TitleWidth = 80;
            this.txtZJE.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtYSJE
            // 
            this.txtYSJE.BackColor = System.Drawing.Color.Transparent;
            this.txtYSJE.Digit = 2;
            this.txtYSJE.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtYSJE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtYSJE.Location = new System.Drawing.Point(257, 112);
            this.txtYSJE.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtYSJE.Name = "txtYSJE";
            this.txtYSJE.ReadOnly = false;
            this.txtYSJE.Size = new System.Drawing.Size(242, 30);
            this.txtYSJE.TabIndex = 11;
            this.txtYSJE.Title = "应收金额：";
            this.txtYSJE.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtYSJE.TitleWidth = 80;
            this.txtYSJE.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtYHJE
            // 
            this.txtYHJE.BackColor = System.Drawing.Color.Transparent;
            this.txtYHJE.Digit = 2;
            this.txtYHJE.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtYHJE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtYHJE.Location = new System.Drawing.Point(509, 112);
            this.txtYHJE.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtYHJE.Name = "txtYHJE";
            this.txtYHJE.ReadOnly = false;
            this.txtYHJE.Size = new System.Drawing.Size(242, 30);
            this.txtYHJE.TabIndex = 12;
            this.txtYHJE.Title = "优惠金额：";
            this.txtYHJE.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtYHJE.TitleWidth = 80;
            this.txtYHJE.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtSSJE
            // 
            this.txtSSJE.BackColor = System.Drawing.Color.Transparent;
            this.txtSSJE.Digit = 2;
            this.txtSSJE.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSSJE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtSSJE.Location = new System.Drawing.Point(5, 146);
            this.txtSSJE.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtSSJE.Name = "txtSSJE";
            this.txtSSJE.ReadOnly = false;
            this.txtSSJE.Size = new System.Drawing.Size(242, 30);
            this.txtSSJE.TabIndex = 13;
            this.txtSSJE.Title = "付款金额：";
            this.txtSSJE.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSSJE.TitleWidth = 80;
            this.txtSSJE.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtBZ
            // 
            this.txtBZ.BackColor = System.Drawing.Color.Transparent;
            this.txtBZ.Buttom = false;
            this.txtBZ.ButtomText = "";
            this.txtBZ.DataType = null;
            this.txtBZ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBZ.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtBZ.Location = new System.Drawing.Point(257, 146);
            this.txtBZ.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtBZ.Name = "txtBZ";
            this.txtBZ.Need_flag = false;
            this.txtBZ.PasswordChar = '\0';
            this.txtBZ.Prompt = "请输入";
            this.txtBZ.ReadOnly = false;
            this.txtBZ.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtBZ.Size = new System.Drawing.Size(494, 30);
            this.txtBZ.TabIndex = 14;
            this.txtBZ.Title = "备注：";
            this.txtBZ.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtBZ.TitleWidth = 80;
            this.txtBZ.Value = "";
            // 
            // FrmXsDdNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1287, 724);
            this.Name = "FrmXsDdNew";
            this.Text = "FrmXsDdNew";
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
        #region 表头控件
        private System.Windows.Forms.FlowLayoutPanel M2_2_2;
        private DateTimeEx txtRQ;
        private TextBoxEx txtDH;
        private TextBoxEx txtKH;
        private UCSearch txtJBR;
        private UCSearch txtSHMD;
        private TextBoxEx txtSHR;
        private TextBoxEx txtSHDH;
        private TextBoxEx txtSHDZ;
        private ComboBoxEx txtSKFS;
        private NumericEx txtZJE;
        private NumericEx txtYSJE;
        private NumericEx txtYHJE;
        private NumericEx txtSSJE;
        private TextBoxEx txtBZ;
        #endregion
    }
}
