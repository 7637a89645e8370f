namespace UI
{
    partial class FrmMemberCKCK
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.containerBack = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.bodyBack = new System.Windows.Forms.Panel();
            this.btn_xf = new Utility.XLabel();
            this.ck_print_type = new System.Windows.Forms.CheckBox();
            this.xPanel1 = new Utility.XPanel();
            this.numericUpDownEx1 = new Utility.NumericUpDownEx();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_tk = new Utility.XLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xPanel2 = new Utility.XPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bodyNext = new System.Windows.Forms.Label();
            this.bodyPrevious = new System.Windows.Forms.Label();
            this.lblSelect = new System.Windows.Forms.Label();
            this.lblDetail = new System.Windows.Forms.Label();
            this.panel11 = new Utility.XPanel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.bodys = new System.Windows.Forms.Panel();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.lblHead = new System.Windows.Forms.Label();
            this.btn_yq = new Utility.XLabel();
            this.containerBack.SuspendLayout();
            this.bodyBack.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.panel11.SuspendLayout();
            this.bodys.SuspendLayout();
            this.SuspendLayout();
            // 
            // containerBack
            // 
            this.containerBack.BackColor = System.Drawing.Color.White;
            this.containerBack.Controls.Add(this.btnExit);
            this.containerBack.Controls.Add(this.bodyBack);
            this.containerBack.Controls.Add(this.lblHead);
            this.containerBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerBack.Location = new System.Drawing.Point(0, 0);
            this.containerBack.Name = "containerBack";
            this.containerBack.Size = new System.Drawing.Size(888, 591);
            this.containerBack.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.White;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(834, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(51, 51);
            this.btnExit.TabIndex = 10;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // bodyBack
            // 
            this.bodyBack.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyBack.BackColor = System.Drawing.Color.White;
            this.bodyBack.Controls.Add(this.btn_yq);
            this.bodyBack.Controls.Add(this.btn_xf);
            this.bodyBack.Controls.Add(this.ck_print_type);
            this.bodyBack.Controls.Add(this.xPanel1);
            this.bodyBack.Controls.Add(this.label1);
            this.bodyBack.Controls.Add(this.btn_tk);
            this.bodyBack.Controls.Add(this.panel1);
            this.bodyBack.Controls.Add(this.bodys);
            this.bodyBack.Location = new System.Drawing.Point(0, 54);
            this.bodyBack.Name = "bodyBack";
            this.bodyBack.Size = new System.Drawing.Size(888, 534);
            this.bodyBack.TabIndex = 1;
            // 
            // btn_xf
            // 
            this.btn_xf._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(164)))), ((int)(((byte)(51)))));
            this.btn_xf._Border = 1;
            this.btn_xf._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(164)))), ((int)(((byte)(51)))));
            this.btn_xf._ForeColor = System.Drawing.Color.White;
            this.btn_xf._Radius = 8;
            this.btn_xf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_xf.BackColor = System.Drawing.Color.Transparent;
            this.btn_xf.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_xf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.btn_xf.Location = new System.Drawing.Point(714, 461);
            this.btn_xf.Name = "btn_xf";
            this.btn_xf.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_xf.Size = new System.Drawing.Size(160, 55);
            this.btn_xf.TabIndex = 23;
            this.btn_xf.Text = "次卡消费(Ent)";
            this.btn_xf.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_xf.Click += new System.EventHandler(this.btn_xf_Click);
            // 
            // ck_print_type
            // 
            this.ck_print_type.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_print_type.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_print_type.Checked = true;
            this.ck_print_type.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_print_type.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ck_print_type.FlatAppearance.BorderSize = 0;
            this.ck_print_type.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.ck_print_type.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.ck_print_type.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.ck_print_type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_print_type.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_print_type.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ck_print_type.Image = global::UI.Properties.Resources.check_on;
            this.ck_print_type.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_print_type.Location = new System.Drawing.Point(284, 471);
            this.ck_print_type.Name = "ck_print_type";
            this.ck_print_type.Size = new System.Drawing.Size(148, 40);
            this.ck_print_type.TabIndex = 24;
            this.ck_print_type.Text = "打印零售小票";
            this.ck_print_type.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_print_type.UseVisualStyleBackColor = true;
            this.ck_print_type.CheckedChanged += new System.EventHandler(this.ck_print_type_CheckedChanged);
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel1._Radius = 4;
            this.xPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xPanel1.Controls.Add(this.numericUpDownEx1);
            this.xPanel1.Location = new System.Drawing.Point(577, 470);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(122, 38);
            this.xPanel1.TabIndex = 23;
            // 
            // numericUpDownEx1
            // 
            this.numericUpDownEx1.BackColor = System.Drawing.Color.White;
            this.numericUpDownEx1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.numericUpDownEx1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownEx1.Location = new System.Drawing.Point(1, 1);
            this.numericUpDownEx1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownEx1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownEx1.Name = "numericUpDownEx1";
            this.numericUpDownEx1.Size = new System.Drawing.Size(120, 36);
            this.numericUpDownEx1.TabIndex = 0;
            this.numericUpDownEx1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label1.Location = new System.Drawing.Point(440, 465);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 51);
            this.label1.TabIndex = 15;
            this.label1.Text = "每张卡消费数量";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_tk
            // 
            this.btn_tk._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_tk._Border = 1;
            this.btn_tk._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_tk._ForeColor = System.Drawing.Color.White;
            this.btn_tk._Radius = 8;
            this.btn_tk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_tk.BackColor = System.Drawing.Color.Transparent;
            this.btn_tk.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_tk.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.btn_tk.Location = new System.Drawing.Point(15, 456);
            this.btn_tk.Name = "btn_tk";
            this.btn_tk.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_tk.Size = new System.Drawing.Size(116, 55);
            this.btn_tk.TabIndex = 14;
            this.btn_tk.Text = "退次卡(F1)";
            this.btn_tk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_tk.Click += new System.EventHandler(this.btn_tk_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.panel1.Controls.Add(this.xPanel2);
            this.panel1.Controls.Add(this.lblSelect);
            this.panel1.Controls.Add(this.lblDetail);
            this.panel1.Controls.Add(this.panel11);
            this.panel1.Location = new System.Drawing.Point(15, 388);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(859, 58);
            this.panel1.TabIndex = 13;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.xPanel2._Radius = 8;
            this.xPanel2.BackgroundImage = global::UI.Properties.Resources.address;
            this.xPanel2.Controls.Add(this.panel2);
            this.xPanel2.Controls.Add(this.bodyNext);
            this.xPanel2.Controls.Add(this.bodyPrevious);
            this.xPanel2.Location = new System.Drawing.Point(753, 9);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(92, 40);
            this.xPanel2.TabIndex = 23;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.panel2.Location = new System.Drawing.Point(47, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 30);
            this.panel2.TabIndex = 10;
            // 
            // bodyNext
            // 
            this.bodyNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bodyNext.BackColor = System.Drawing.Color.White;
            this.bodyNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bodyNext.ForeColor = System.Drawing.Color.White;
            this.bodyNext.Image = global::UI.Properties.Resources.btn_green_down;
            this.bodyNext.Location = new System.Drawing.Point(47, 2);
            this.bodyNext.Name = "bodyNext";
            this.bodyNext.Size = new System.Drawing.Size(43, 36);
            this.bodyNext.TabIndex = 8;
            this.bodyNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bodyPrevious
            // 
            this.bodyPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bodyPrevious.BackColor = System.Drawing.Color.White;
            this.bodyPrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bodyPrevious.ForeColor = System.Drawing.Color.White;
            this.bodyPrevious.Image = global::UI.Properties.Resources.btn_green_up;
            this.bodyPrevious.Location = new System.Drawing.Point(1, 2);
            this.bodyPrevious.Name = "bodyPrevious";
            this.bodyPrevious.Size = new System.Drawing.Size(43, 36);
            this.bodyPrevious.TabIndex = 8;
            this.bodyPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSelect
            // 
            this.lblSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.lblSelect.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSelect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(182)))), ((int)(((byte)(150)))));
            this.lblSelect.Location = new System.Drawing.Point(73, 4);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(102, 51);
            this.lblSelect.TabIndex = 14;
            this.lblSelect.Text = "0";
            this.lblSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDetail
            // 
            this.lblDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.lblDetail.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblDetail.Location = new System.Drawing.Point(10, 4);
            this.lblDetail.Name = "lblDetail";
            this.lblDetail.Size = new System.Drawing.Size(60, 51);
            this.lblDetail.TabIndex = 13;
            this.lblDetail.Text = "已选:";
            this.lblDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel11
            // 
            this.panel11._BackColor = System.Drawing.Color.White;
            this.panel11._Border = 1;
            this.panel11._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.panel11._Radius = 4;
            this.panel11.BackColor = System.Drawing.Color.Transparent;
            this.panel11.Controls.Add(this.comboBox1);
            this.panel11.Location = new System.Drawing.Point(251, 6);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(128, 46);
            this.panel11.TabIndex = 22;
            this.panel11.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.Color.White;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.ItemHeight = 21;
            this.comboBox1.Location = new System.Drawing.Point(1, 9);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(126, 29);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectionChangeCommitted += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
            // 
            // bodys
            // 
            this.bodys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bodys.AutoScroll = true;
            this.bodys.Controls.Add(this.body);
            this.bodys.Location = new System.Drawing.Point(15, 0);
            this.bodys.Name = "bodys";
            this.bodys.Size = new System.Drawing.Size(858, 386);
            this.bodys.TabIndex = 0;
            // 
            // body
            // 
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.body.Location = new System.Drawing.Point(0, 0);
            this.body.Margin = new System.Windows.Forms.Padding(0);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(858, 385);
            this.body.TabIndex = 11;
            // 
            // lblHead
            // 
            this.lblHead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHead.BackColor = System.Drawing.Color.White;
            this.lblHead.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblHead.Location = new System.Drawing.Point(0, 0);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(888, 51);
            this.lblHead.TabIndex = 1;
            this.lblHead.Text = "   次卡查看";
            this.lblHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_yq
            // 
            this.btn_yq._BackColor = System.Drawing.Color.White;
            this.btn_yq._Border = 1;
            this.btn_yq._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_yq._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_yq._Radius = 8;
            this.btn_yq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_yq.BackColor = System.Drawing.Color.Transparent;
            this.btn_yq.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_yq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.btn_yq.Location = new System.Drawing.Point(137, 456);
            this.btn_yq.Name = "btn_yq";
            this.btn_yq.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_yq.Size = new System.Drawing.Size(119, 55);
            this.btn_yq.TabIndex = 31;
            this.btn_yq.Text = "延期(F2)";
            this.btn_yq.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_yq.Click += new System.EventHandler(this.btn_yq_Click);
            // 
            // FrmMemberCKCK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(888, 591);
            this.Controls.Add(this.containerBack);
            this.Name = "FrmMemberCKCK";
            this.Text = "会员列表";
            this.Load += new System.EventHandler(this.FrmMemberCKCK_Load);
            this.containerBack.ResumeLayout(false);
            this.bodyBack.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.bodys.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel containerBack;
        private System.Windows.Forms.Label lblHead;
        private System.Windows.Forms.Panel bodyBack;
        private System.Windows.Forms.FlowLayoutPanel body;
        private System.Windows.Forms.Panel bodys;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.Label lblDetail;
        private System.Windows.Forms.Label label1;
        private Utility.XLabel btn_tk;
        private Utility.XLabel btn_xf;
        private Utility.XPanel panel11;
        private System.Windows.Forms.ComboBox comboBox1;
        private Utility.XPanel xPanel1;
        private Utility.NumericUpDownEx numericUpDownEx1;
        private System.Windows.Forms.CheckBox ck_print_type;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label bodyNext;
        private System.Windows.Forms.Label bodyPrevious;
        private Utility.XLabel btn_yq;
    }
}
