namespace UI
{
    partial class FrmJK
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
            this.lblTitle = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dgvPays = new System.Windows.Forms.DataGridView();
            this.lbl_bz = new System.Windows.Forms.Label();
            this.xp_bz = new Utility.XPanel();
            this.txt_bz = new System.Windows.Forms.TextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnConfirm = new Utility.XLabel();
            this.lblTitle.SuspendLayout();
            this.xp_bz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPays)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblTitle.Controls.Add(this.labelTitle);
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(560, 60);
            this.lblTitle.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.labelTitle.Location = new System.Drawing.Point(16, 18);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(82, 24);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "交班缴款";
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(500, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 1;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label5.Location = new System.Drawing.Point(0, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(560, 1);
            this.label5.TabIndex = 1;
            // 
            // dgvPays
            // 
            this.dgvPays.AllowUserToAddRows = false;
            this.dgvPays.AllowUserToDeleteRows = false;
            this.dgvPays.AllowUserToResizeRows = false;
            this.dgvPays.BackgroundColor = System.Drawing.Color.White;
            this.dgvPays.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPays.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.dgvPays.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvPays.ColumnHeadersHeight = 42;
            this.dgvPays.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPays.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvPays.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(245, 252, 250);
            this.dgvPays.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.dgvPays.EnableHeadersVisualStyles = false;
            this.dgvPays.GridColor = System.Drawing.Color.FromArgb(198, 206, 219);
            this.dgvPays.Location = new System.Drawing.Point(20, 76);
            this.dgvPays.Name = "dgvPays";
            this.dgvPays.RowHeadersVisible = false;
            this.dgvPays.RowTemplate.Height = 42;
            this.dgvPays.Size = new System.Drawing.Size(520, 260);
            this.dgvPays.TabIndex = 3;
            // 
            // lbl_bz
            // 
            this.lbl_bz.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_bz.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_bz.Location = new System.Drawing.Point(20, 350);
            this.lbl_bz.Name = "lbl_bz";
            this.lbl_bz.Size = new System.Drawing.Size(80, 44);
            this.lbl_bz.TabIndex = 4;
            this.lbl_bz.Text = "备注";
            this.lbl_bz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xp_bz
            // 
            this.xp_bz._BackColor = System.Drawing.Color.White;
            this.xp_bz._Border = 1;
            this.xp_bz._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xp_bz._Radius = 8;
            this.xp_bz.BackColor = System.Drawing.Color.Transparent;
            this.xp_bz.Controls.Add(this.txt_bz);
            this.xp_bz.Location = new System.Drawing.Point(100, 350);
            this.xp_bz.Name = "xp_bz";
            this.xp_bz.Size = new System.Drawing.Size(440, 44);
            this.xp_bz.TabIndex = 5;
            // 
            // txt_bz
            // 
            this.txt_bz.BackColor = System.Drawing.Color.White;
            this.txt_bz.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_bz.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_bz.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_bz.Location = new System.Drawing.Point(12, 10);
            this.txt_bz.Name = "txt_bz";
            this.txt_bz.Size = new System.Drawing.Size(416, 24);
            this.txt_bz.TabIndex = 0;
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotal.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblTotal.Location = new System.Drawing.Point(20, 404);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(520, 30);
            this.lblTotal.TabIndex = 6;
            this.lblTotal.Text = "";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 8;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Location = new System.Drawing.Point(20, 444);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(520, 52);
            this.btnConfirm.TabIndex = 7;
            this.btnConfirm.Text = "确 定";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FrmJK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(560, 520);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.xp_bz);
            this.Controls.Add(this.lbl_bz);
            this.Controls.Add(this.dgvPays);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmJK";
            this.Text = "交班缴款";
            this.Load += new System.EventHandler(this.FrmJK_Load);
            this.lblTitle.ResumeLayout(false);
            this.lblTitle.PerformLayout();
            this.xp_bz.ResumeLayout(false);
            this.xp_bz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPays)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel lblTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dgvPays;
        private System.Windows.Forms.Label lbl_bz;
        private Utility.XPanel xp_bz;
        private System.Windows.Forms.TextBox txt_bz;
        private System.Windows.Forms.Label lblTotal;
        private Utility.XLabel btnConfirm;
    }
}
