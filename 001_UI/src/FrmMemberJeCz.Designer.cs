namespace UI
{
    partial class FrmMemberJeCz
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
            this.label2 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.picHy = new System.Windows.Forms.PictureBox();
            this.panelMember = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblYe = new System.Windows.Forms.Label();
            this.xPanelSearch = new Utility.XPanel();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.lblAddMember = new Utility.XLabel();
            this.lblRuleHead = new System.Windows.Forms.Label();
            this.flowRule = new System.Windows.Forms.FlowLayoutPanel();
            this.lblJe = new System.Windows.Forms.Label();
            this.xPanelJe = new Utility.XPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtJe = new System.Windows.Forms.TextBox();
            this.lblJeZs = new System.Windows.Forms.Label();
            this.xPanelZs = new Utility.XPanel();
            this.txtJeZs = new System.Windows.Forms.TextBox();
            this.btnConfirm = new Utility.XLabel();
            this.lblTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHy)).BeginInit();
            this.panelMember.SuspendLayout();
            this.xPanelSearch.SuspendLayout();
            this.xPanelJe.SuspendLayout();
            this.xPanelZs.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblTitle.Controls.Add(this.label2);
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(720, 60);
            this.lblTitle.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label2.Location = new System.Drawing.Point(16, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 24);
            this.label2.TabIndex = 0;
            this.label2.Text = "会员充值";
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(660, 0);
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
            this.label5.Size = new System.Drawing.Size(720, 1);
            this.label5.TabIndex = 1;
            // 
            // picHy
            // 
            this.picHy.Image = global::UI.Properties.Resources.hy_header;
            this.picHy.Location = new System.Drawing.Point(30, 80);
            this.picHy.Name = "picHy";
            this.picHy.Size = new System.Drawing.Size(80, 80);
            this.picHy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHy.TabIndex = 2;
            this.picHy.TabStop = false;
            // 
            // panelMember
            // 
            this.panelMember.Controls.Add(this.lblName);
            this.panelMember.Controls.Add(this.lblPhone);
            this.panelMember.Controls.Add(this.lblYe);
            this.panelMember.Location = new System.Drawing.Point(124, 80);
            this.panelMember.Name = "panelMember";
            this.panelMember.Size = new System.Drawing.Size(566, 80);
            this.panelMember.TabIndex = 3;
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblName.Location = new System.Drawing.Point(0, 4);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(300, 34);
            this.lblName.TabIndex = 0;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPhone
            // 
            this.lblPhone.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPhone.ForeColor = System.Drawing.Color.FromArgb(122, 122, 122);
            this.lblPhone.Location = new System.Drawing.Point(0, 44);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(300, 30);
            this.lblPhone.TabIndex = 1;
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblYe
            // 
            this.lblYe.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblYe.ForeColor = System.Drawing.Color.FromArgb(241, 171, 66);
            this.lblYe.Location = new System.Drawing.Point(306, 4);
            this.lblYe.Name = "lblYe";
            this.lblYe.Size = new System.Drawing.Size(260, 34);
            this.lblYe.TabIndex = 2;
            this.lblYe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xPanelSearch
            // 
            this.xPanelSearch._BackColor = System.Drawing.Color.White;
            this.xPanelSearch._Border = 1;
            this.xPanelSearch._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanelSearch._Radius = 8;
            this.xPanelSearch.BackColor = System.Drawing.Color.Transparent;
            this.xPanelSearch.Controls.Add(this.txtSearch);
            this.xPanelSearch.Location = new System.Drawing.Point(124, 94);
            this.xPanelSearch.Name = "xPanelSearch";
            this.xPanelSearch.Size = new System.Drawing.Size(420, 52);
            this.xPanelSearch.TabIndex = 4;
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.Color.White;
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSearch.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtSearch.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSearch.Location = new System.Drawing.Point(14, 12);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(392, 27);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // lblAddMember
            // 
            this.lblAddMember._BackColor = System.Drawing.Color.White;
            this.lblAddMember._Border = 1;
            this.lblAddMember._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lblAddMember._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lblAddMember._Radius = 8;
            this.lblAddMember.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddMember.Location = new System.Drawing.Point(560, 94);
            this.lblAddMember.Name = "lblAddMember";
            this.lblAddMember.Size = new System.Drawing.Size(130, 52);
            this.lblAddMember.TabIndex = 5;
            this.lblAddMember.Text = "新增会员";
            this.lblAddMember.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAddMember.Click += new System.EventHandler(this.lblAddMember_Click);
            // 
            // lblRuleHead
            // 
            this.lblRuleHead.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRuleHead.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblRuleHead.Location = new System.Drawing.Point(30, 174);
            this.lblRuleHead.Name = "lblRuleHead";
            this.lblRuleHead.Size = new System.Drawing.Size(200, 26);
            this.lblRuleHead.TabIndex = 6;
            this.lblRuleHead.Text = "充值规则";
            // 
            // flowRule
            // 
            this.flowRule.AutoScroll = true;
            this.flowRule.Location = new System.Drawing.Point(30, 206);
            this.flowRule.Name = "flowRule";
            this.flowRule.Size = new System.Drawing.Size(660, 156);
            this.flowRule.TabIndex = 7;
            // 
            // lblJe
            // 
            this.lblJe.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJe.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblJe.Location = new System.Drawing.Point(30, 376);
            this.lblJe.Name = "lblJe";
            this.lblJe.Size = new System.Drawing.Size(96, 52);
            this.lblJe.TabIndex = 8;
            this.lblJe.Text = "充值金额";
            this.lblJe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanelJe
            // 
            this.xPanelJe._BackColor = System.Drawing.Color.White;
            this.xPanelJe._Border = 1;
            this.xPanelJe._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanelJe._Radius = 8;
            this.xPanelJe.BackColor = System.Drawing.Color.Transparent;
            this.xPanelJe.Controls.Add(this.label1);
            this.xPanelJe.Controls.Add(this.txtJe);
            this.xPanelJe.Location = new System.Drawing.Point(126, 376);
            this.xPanelJe.Name = "xPanelJe";
            this.xPanelJe.Size = new System.Drawing.Size(230, 52);
            this.xPanelJe.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(8, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 32);
            this.label1.TabIndex = 0;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtJe
            // 
            this.txtJe.BackColor = System.Drawing.Color.White;
            this.txtJe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtJe.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtJe.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtJe.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtJe.Location = new System.Drawing.Point(42, 12);
            this.txtJe.Name = "txtJe";
            this.txtJe.Size = new System.Drawing.Size(176, 27);
            this.txtJe.TabIndex = 0;
            this.txtJe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
            this.txtJe.Leave += new System.EventHandler(this.txtJe_Leave);
            // 
            // lblJeZs
            // 
            this.lblJeZs.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJeZs.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblJeZs.Location = new System.Drawing.Point(374, 376);
            this.lblJeZs.Name = "lblJeZs";
            this.lblJeZs.Size = new System.Drawing.Size(96, 52);
            this.lblJeZs.TabIndex = 10;
            this.lblJeZs.Text = "赠送金额";
            this.lblJeZs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanelZs
            // 
            this.xPanelZs._BackColor = System.Drawing.Color.White;
            this.xPanelZs._Border = 1;
            this.xPanelZs._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanelZs._Radius = 8;
            this.xPanelZs.BackColor = System.Drawing.Color.Transparent;
            this.xPanelZs.Controls.Add(this.txtJeZs);
            this.xPanelZs.Location = new System.Drawing.Point(470, 376);
            this.xPanelZs.Name = "xPanelZs";
            this.xPanelZs.Size = new System.Drawing.Size(220, 52);
            this.xPanelZs.TabIndex = 11;
            // 
            // txtJeZs
            // 
            this.txtJeZs.BackColor = System.Drawing.Color.White;
            this.txtJeZs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtJeZs.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtJeZs.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtJeZs.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtJeZs.Location = new System.Drawing.Point(14, 12);
            this.txtJeZs.Name = "txtJeZs";
            this.txtJeZs.ReadOnly = true;
            this.txtJeZs.Size = new System.Drawing.Size(192, 27);
            this.txtJeZs.TabIndex = 0;
            this.txtJeZs.Text = "0";
            this.txtJeZs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.White;
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 15;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Location = new System.Drawing.Point(30, 452);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(660, 56);
            this.btnConfirm.TabIndex = 12;
            this.btnConfirm.Text = "确认充值";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FrmMemberJeCz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(720, 536);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.xPanelZs);
            this.Controls.Add(this.lblJeZs);
            this.Controls.Add(this.xPanelJe);
            this.Controls.Add(this.lblJe);
            this.Controls.Add(this.flowRule);
            this.Controls.Add(this.lblRuleHead);
            this.Controls.Add(this.lblAddMember);
            this.Controls.Add(this.xPanelSearch);
            this.Controls.Add(this.panelMember);
            this.Controls.Add(this.picHy);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmMemberJeCz";
            this.Text = "会员充值";
            this.Load += new System.EventHandler(this.FrmMemberJeCz_Load);
            this.lblTitle.ResumeLayout(false);
            this.lblTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHy)).EndInit();
            this.panelMember.ResumeLayout(false);
            this.xPanelSearch.ResumeLayout(false);
            this.xPanelSearch.PerformLayout();
            this.xPanelJe.ResumeLayout(false);
            this.xPanelJe.PerformLayout();
            this.xPanelZs.ResumeLayout(false);
            this.xPanelZs.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel lblTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox picHy;
        private System.Windows.Forms.Panel panelMember;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblYe;
        private Utility.XPanel xPanelSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private Utility.XLabel lblAddMember;
        private System.Windows.Forms.Label lblRuleHead;
        private System.Windows.Forms.FlowLayoutPanel flowRule;
        private System.Windows.Forms.Label lblJe;
        private Utility.XPanel xPanelJe;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtJe;
        private System.Windows.Forms.Label lblJeZs;
        private Utility.XPanel xPanelZs;
        private System.Windows.Forms.TextBox txtJeZs;
        private Utility.XLabel btnConfirm;
    }
}
