namespace UI
{
    partial class FrmSkSummary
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
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblDh = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblMember = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblYs = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblSs = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblZh = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblPays = new System.Windows.Forms.Label();
            this.btnPrint = new Utility.XLabel();
            this.btnConfirm = new Utility.XLabel();
            this.lblTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblTitle.Controls.Add(this.label1);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(480, 60);
            this.lblTitle.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "收款完成";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label5.Location = new System.Drawing.Point(0, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(480, 1);
            this.label5.TabIndex = 2;
            // 
            // lblDh
            // 
            this.lblDh.BackColor = System.Drawing.Color.Transparent;
            this.lblDh.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDh.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblDh.Location = new System.Drawing.Point(30, 72);
            this.lblDh.Name = "lblDh";
            this.lblDh.Size = new System.Drawing.Size(420, 26);
            this.lblDh.TabIndex = 4;
            this.lblDh.Text = "";
            this.lblDh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUser
            // 
            this.lblUser.BackColor = System.Drawing.Color.Transparent;
            this.lblUser.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUser.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblUser.Location = new System.Drawing.Point(30, 98);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(420, 26);
            this.lblUser.TabIndex = 5;
            this.lblUser.Text = "";
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMember
            // 
            this.lblMember.BackColor = System.Drawing.Color.Transparent;
            this.lblMember.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMember.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblMember.Location = new System.Drawing.Point(30, 124);
            this.lblMember.Name = "lblMember";
            this.lblMember.Size = new System.Drawing.Size(420, 26);
            this.lblMember.TabIndex = 6;
            this.lblMember.Text = "";
            this.lblMember.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label2.Location = new System.Drawing.Point(30, 160);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 40);
            this.label2.TabIndex = 7;
            this.label2.Text = "应收";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblYs
            // 
            this.lblYs.BackColor = System.Drawing.Color.Transparent;
            this.lblYs.Font = new System.Drawing.Font("微软雅黑", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblYs.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblYs.Location = new System.Drawing.Point(150, 160);
            this.lblYs.Name = "lblYs";
            this.lblYs.Size = new System.Drawing.Size(300, 40);
            this.lblYs.TabIndex = 8;
            this.lblYs.Text = "";
            this.lblYs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label3.Location = new System.Drawing.Point(30, 204);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 40);
            this.label3.TabIndex = 9;
            this.label3.Text = "实收";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSs
            // 
            this.lblSs.BackColor = System.Drawing.Color.Transparent;
            this.lblSs.Font = new System.Drawing.Font("微软雅黑", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSs.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblSs.Location = new System.Drawing.Point(150, 204);
            this.lblSs.Name = "lblSs";
            this.lblSs.Size = new System.Drawing.Size(300, 40);
            this.lblSs.TabIndex = 10;
            this.lblSs.Text = "";
            this.lblSs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label4.Location = new System.Drawing.Point(30, 248);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 40);
            this.label4.TabIndex = 11;
            this.label4.Text = "找零";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblZh
            // 
            this.lblZh.BackColor = System.Drawing.Color.Transparent;
            this.lblZh.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblZh.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblZh.Location = new System.Drawing.Point(150, 248);
            this.lblZh.Name = "lblZh";
            this.lblZh.Size = new System.Drawing.Size(300, 40);
            this.lblZh.TabIndex = 12;
            this.lblZh.Text = "";
            this.lblZh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label6.Location = new System.Drawing.Point(30, 296);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(420, 26);
            this.label6.TabIndex = 13;
            this.label6.Text = "收款明细";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPays
            // 
            this.lblPays.BackColor = System.Drawing.Color.Transparent;
            this.lblPays.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPays.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPays.Location = new System.Drawing.Point(30, 322);
            this.lblPays.Name = "lblPays";
            this.lblPays.Size = new System.Drawing.Size(420, 110);
            this.lblPays.TabIndex = 14;
            this.lblPays.Text = "";
            this.lblPays.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // btnPrint
            // 
            this.btnPrint._BackColor = System.Drawing.Color.White;
            this.btnPrint._Border = 1;
            this.btnPrint._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnPrint._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnPrint._Radius = 15;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrint.Location = new System.Drawing.Point(60, 446);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(160, 50);
            this.btnPrint.TabIndex = 15;
            this.btnPrint.Text = "打印小票";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 15;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Location = new System.Drawing.Point(260, 446);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(160, 50);
            this.btnConfirm.TabIndex = 16;
            this.btnConfirm.Text = "完 成";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FrmSkSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 520);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.lblPays);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblZh);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblSs);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblYs);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblMember);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblDh);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmSkSummary";
            this.Text = "收款完成";
            this.Load += new System.EventHandler(this.FrmSkSummary_Load);
            this.Shown += new System.EventHandler(this.FrmSkSummary_Shown);
            this.lblTitle.ResumeLayout(false);
            this.lblTitle.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel lblTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblDh;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblMember;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblYs;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblSs;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblZh;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblPays;
        private Utility.XLabel btnPrint;
        private Utility.XLabel btnConfirm;
    }
}
