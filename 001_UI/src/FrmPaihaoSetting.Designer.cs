namespace UI
{
    partial class FrmPaihaoSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPaihaoSetting));
            this.keyboardXSmall1 = new Utility.Controls.Keyboard.KeyboardXSmall();
            this.label1 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.cb_hand_paihao = new System.Windows.Forms.CheckBox();
            this.cb_auto_paihao = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ck_jb_reset_paihao = new System.Windows.Forms.CheckBox();
            this.xPanel23 = new Utility.XPanel();
            this.lblTips_1 = new System.Windows.Forms.Label();
            this.txt_begin = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.lblTips_2 = new System.Windows.Forms.Label();
            this.txt_end = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel_setdetail = new System.Windows.Forms.Panel();
            this.xPanel23.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.panel_setdetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // keyboardXSmall1
            // 
            this.keyboardXSmall1.BackColor = System.Drawing.Color.White;
            this.keyboardXSmall1.Location = new System.Drawing.Point(49, 238);
            this.keyboardXSmall1.Name = "keyboardXSmall1";
            this.keyboardXSmall1.Size = new System.Drawing.Size(384, 273);
            this.keyboardXSmall1.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Location = new System.Drawing.Point(15, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 24);
            this.label1.TabIndex = 10;
            this.label1.Text = "牌号设置";
            // 
            // btnExit
            // 
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(436, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 9;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // cb_hand_paihao
            // 
            this.cb_hand_paihao.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_hand_paihao.AutoEllipsis = true;
            this.cb_hand_paihao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_hand_paihao.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_hand_paihao.FlatAppearance.BorderSize = 0;
            this.cb_hand_paihao.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_hand_paihao.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_hand_paihao.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_hand_paihao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_hand_paihao.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_hand_paihao.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_hand_paihao.Image = ((System.Drawing.Image)(resources.GetObject("cb_hand_paihao.Image")));
            this.cb_hand_paihao.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_hand_paihao.Location = new System.Drawing.Point(295, 58);
            this.cb_hand_paihao.Name = "cb_hand_paihao";
            this.cb_hand_paihao.Size = new System.Drawing.Size(145, 38);
            this.cb_hand_paihao.TabIndex = 19;
            this.cb_hand_paihao.Text = "手动输入牌号";
            this.cb_hand_paihao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_hand_paihao.UseVisualStyleBackColor = true;
            this.cb_hand_paihao.Click += new System.EventHandler(this.cb_auto_paihao_Click);
            // 
            // cb_auto_paihao
            // 
            this.cb_auto_paihao.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_auto_paihao.AutoEllipsis = true;
            this.cb_auto_paihao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_auto_paihao.Checked = true;
            this.cb_auto_paihao.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_auto_paihao.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_auto_paihao.FlatAppearance.BorderSize = 0;
            this.cb_auto_paihao.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_auto_paihao.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_auto_paihao.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_auto_paihao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_auto_paihao.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_auto_paihao.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_auto_paihao.Image = global::UI.Properties.Resources.btn_radio_on;
            this.cb_auto_paihao.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_auto_paihao.Location = new System.Drawing.Point(151, 60);
            this.cb_auto_paihao.Name = "cb_auto_paihao";
            this.cb_auto_paihao.Size = new System.Drawing.Size(138, 38);
            this.cb_auto_paihao.TabIndex = 18;
            this.cb_auto_paihao.Text = "自动生成牌号";
            this.cb_auto_paihao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_auto_paihao.UseVisualStyleBackColor = true;
            this.cb_auto_paihao.Click += new System.EventHandler(this.cb_auto_paihao_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label6.Location = new System.Drawing.Point(52, 58);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 40);
            this.label6.TabIndex = 17;
            this.label6.Text = "牌号规则";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ck_jb_reset_paihao
            // 
            this.ck_jb_reset_paihao.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_jb_reset_paihao.AutoEllipsis = true;
            this.ck_jb_reset_paihao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_jb_reset_paihao.Checked = true;
            this.ck_jb_reset_paihao.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_jb_reset_paihao.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ck_jb_reset_paihao.FlatAppearance.BorderSize = 0;
            this.ck_jb_reset_paihao.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.ck_jb_reset_paihao.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.ck_jb_reset_paihao.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.ck_jb_reset_paihao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_jb_reset_paihao.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_jb_reset_paihao.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_jb_reset_paihao.Image = global::UI.Properties.Resources.check_on;
            this.ck_jb_reset_paihao.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_jb_reset_paihao.Location = new System.Drawing.Point(6, 93);
            this.ck_jb_reset_paihao.Name = "ck_jb_reset_paihao";
            this.ck_jb_reset_paihao.Size = new System.Drawing.Size(147, 40);
            this.ck_jb_reset_paihao.TabIndex = 20;
            this.ck_jb_reset_paihao.Text = "交班后重置牌号";
            this.ck_jb_reset_paihao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_jb_reset_paihao.UseVisualStyleBackColor = true;
            this.ck_jb_reset_paihao.CheckedChanged += new System.EventHandler(this.ck_jb_reset_paihao_CheckedChanged);
            // 
            // xPanel23
            // 
            this.xPanel23._BackColor = System.Drawing.Color.White;
            this.xPanel23._Border = 1;
            this.xPanel23._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel23._Radius = 1;
            this.xPanel23.Controls.Add(this.lblTips_1);
            this.xPanel23.Controls.Add(this.txt_begin);
            this.xPanel23.Location = new System.Drawing.Point(3, 3);
            this.xPanel23.Name = "xPanel23";
            this.xPanel23.Size = new System.Drawing.Size(156, 40);
            this.xPanel23.TabIndex = 21;
            // 
            // lblTips_1
            // 
            this.lblTips_1.BackColor = System.Drawing.Color.White;
            this.lblTips_1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips_1.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblTips_1.Location = new System.Drawing.Point(15, 3);
            this.lblTips_1.Name = "lblTips_1";
            this.lblTips_1.Size = new System.Drawing.Size(135, 36);
            this.lblTips_1.TabIndex = 4;
            this.lblTips_1.Text = "开始号";
            this.lblTips_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips_1.Click += new System.EventHandler(this.Label_Click);
            // 
            // txt_begin
            // 
            this.txt_begin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_begin.BackColor = System.Drawing.Color.White;
            this.txt_begin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_begin.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_begin.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.txt_begin.Location = new System.Drawing.Point(3, 10);
            this.txt_begin.Name = "txt_begin";
            this.txt_begin.Size = new System.Drawing.Size(150, 22);
            this.txt_begin.TabIndex = 0;
            this.txt_begin.TextChanged += new System.EventHandler(this.txt_begin_TextChanged);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.label2.Location = new System.Drawing.Point(171, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 2);
            this.label2.TabIndex = 22;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel1._Radius = 1;
            this.xPanel1.Controls.Add(this.lblTips_2);
            this.xPanel1.Controls.Add(this.txt_end);
            this.xPanel1.Location = new System.Drawing.Point(231, 3);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(156, 40);
            this.xPanel1.TabIndex = 23;
            // 
            // lblTips_2
            // 
            this.lblTips_2.BackColor = System.Drawing.Color.White;
            this.lblTips_2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips_2.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblTips_2.Location = new System.Drawing.Point(11, 4);
            this.lblTips_2.Name = "lblTips_2";
            this.lblTips_2.Size = new System.Drawing.Size(135, 34);
            this.lblTips_2.TabIndex = 5;
            this.lblTips_2.Text = "结束号";
            this.lblTips_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips_2.Click += new System.EventHandler(this.Label_Click);
            // 
            // txt_end
            // 
            this.txt_end.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_end.BackColor = System.Drawing.Color.White;
            this.txt_end.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_end.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_end.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.txt_end.Location = new System.Drawing.Point(3, 10);
            this.txt_end.Name = "txt_end";
            this.txt_end.Size = new System.Drawing.Size(150, 22);
            this.txt_end.TabIndex = 0;
            this.txt_end.TextChanged += new System.EventHandler(this.txt_end_TextChanged);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.label3.Location = new System.Drawing.Point(2, 53);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(394, 40);
            this.label3.TabIndex = 24;
            this.label3.Text = "结束号非必填，若填写了结束号，则到达结束号后会自动循环";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_setdetail
            // 
            this.panel_setdetail.Controls.Add(this.xPanel23);
            this.panel_setdetail.Controls.Add(this.label3);
            this.panel_setdetail.Controls.Add(this.ck_jb_reset_paihao);
            this.panel_setdetail.Controls.Add(this.xPanel1);
            this.panel_setdetail.Controls.Add(this.label2);
            this.panel_setdetail.Location = new System.Drawing.Point(37, 101);
            this.panel_setdetail.Name = "panel_setdetail";
            this.panel_setdetail.Size = new System.Drawing.Size(403, 131);
            this.panel_setdetail.TabIndex = 25;
            this.panel_setdetail.Visible = false;
            // 
            // FrmPaihaoSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(494, 519);
            this.Controls.Add(this.panel_setdetail);
            this.Controls.Add(this.cb_hand_paihao);
            this.Controls.Add(this.cb_auto_paihao);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.keyboardXSmall1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmPaihaoSetting";
            this.Text = "整单优惠";
            this.Load += new System.EventHandler(this.FrmPaihaoSetting_Load);
            this.xPanel23.ResumeLayout(false);
            this.xPanel23.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.panel_setdetail.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label btnExit;
        private Utility.Controls.Keyboard.KeyboardXSmall keyboardXSmall1;
        private System.Windows.Forms.CheckBox cb_hand_paihao;
        private System.Windows.Forms.CheckBox cb_auto_paihao;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox ck_jb_reset_paihao;
        private Utility.XPanel xPanel23;
        private System.Windows.Forms.TextBox txt_begin;
        private System.Windows.Forms.Label label2;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.TextBox txt_end;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTips_1;
        private System.Windows.Forms.Label lblTips_2;
        private System.Windows.Forms.Panel panel_setdetail;
    }
}
