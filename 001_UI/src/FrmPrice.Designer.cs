namespace UI
{
    partial class FrmPrice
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.hyborder = new Utility.XPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTips = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblDj = new System.Windows.Forms.Label();
            this.lblMc = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.keyboardXSmallPro1 = new Utility.Controls.Keyboard.KeyboardXSmallPro();
            this.ck_updatepirce = new System.Windows.Forms.CheckBox();
            this.hyborder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label1.Location = new System.Drawing.Point(15, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 24);
            this.label1.TabIndex = 10;
            this.label1.Text = "修改单价";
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
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.label2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label2.Location = new System.Drawing.Point(0, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(497, 1);
            this.label2.TabIndex = 11;
            // 
            // hyborder
            // 
            this.hyborder._BackColor = System.Drawing.Color.White;
            this.hyborder._Border = 1;
            this.hyborder._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.hyborder._Radius = 8;
            this.hyborder.BackColor = System.Drawing.Color.Transparent;
            this.hyborder.Controls.Add(this.label3);
            this.hyborder.Controls.Add(this.lblTips);
            this.hyborder.Controls.Add(this.btnClean);
            this.hyborder.Controls.Add(this.txtValue);
            this.hyborder.Location = new System.Drawing.Point(61, 193);
            this.hyborder.Name = "hyborder";
            this.hyborder.Size = new System.Drawing.Size(374, 52);
            this.hyborder.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label3.Location = new System.Drawing.Point(17, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 50);
            this.label3.TabIndex = 3;
            this.label3.Text = "¥";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.White;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.lblTips.Location = new System.Drawing.Point(51, 1);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(310, 50);
            this.lblTips.TabIndex = 3;
            this.lblTips.Text = "请输入改后的单价";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Click += new System.EventHandler(this.Label_Click);
            // 
            // btnClean
            // 
            this.btnClean.Image = global::UI.Properties.Resources.txtclean;
            this.btnClean.Location = new System.Drawing.Point(411, 10);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(32, 32);
            this.btnClean.TabIndex = 4;
            // 
            // txtValue
            // 
            this.txtValue.BackColor = System.Drawing.Color.White;
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtValue.Location = new System.Drawing.Point(50, 11);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(308, 32);
            this.txtValue.TabIndex = 0;
            this.txtValue.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // lblDj
            // 
            this.lblDj.AccessibleName = "nolang";
            this.lblDj.BackColor = System.Drawing.Color.White;
            this.lblDj.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDj.ForeColor = System.Drawing.Color.Red;
            this.lblDj.Location = new System.Drawing.Point(192, 111);
            this.lblDj.Name = "lblDj";
            this.lblDj.Size = new System.Drawing.Size(243, 33);
            this.lblDj.TabIndex = 3;
            this.lblDj.Text = "¥0.00";
            this.lblDj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMc
            // 
            this.lblMc.AccessibleName = "nolang";
            this.lblMc.BackColor = System.Drawing.Color.White;
            this.lblMc.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblMc.Location = new System.Drawing.Point(192, 73);
            this.lblMc.Name = "lblMc";
            this.lblMc.Size = new System.Drawing.Size(243, 38);
            this.lblMc.TabIndex = 3;
            this.lblMc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::UI.Properties.Resources.image_default;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(61, 73);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(121, 114);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // keyboardXSmallPro1
            // 
            this.keyboardXSmallPro1.BackColor = System.Drawing.Color.White;
            this.keyboardXSmallPro1.Location = new System.Drawing.Point(56, 284);
            this.keyboardXSmallPro1.Name = "keyboardXSmallPro1";
            this.keyboardXSmallPro1.Size = new System.Drawing.Size(384, 264);
            this.keyboardXSmallPro1.TabIndex = 14;
            // 
            // ck_updatepirce
            // 
            this.ck_updatepirce.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_updatepirce.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_updatepirce.Checked = true;
            this.ck_updatepirce.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_updatepirce.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ck_updatepirce.FlatAppearance.BorderSize = 0;
            this.ck_updatepirce.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.ck_updatepirce.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.ck_updatepirce.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.ck_updatepirce.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_updatepirce.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_updatepirce.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ck_updatepirce.Image = global::UI.Properties.Resources.check_on;
            this.ck_updatepirce.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_updatepirce.Location = new System.Drawing.Point(61, 247);
            this.ck_updatepirce.Name = "ck_updatepirce";
            this.ck_updatepirce.Size = new System.Drawing.Size(424, 37);
            this.ck_updatepirce.TabIndex = 15;
            this.ck_updatepirce.Text = "同时调整商品零售价";
            this.ck_updatepirce.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_updatepirce.UseVisualStyleBackColor = true;
            this.ck_updatepirce.Visible = false;
            this.ck_updatepirce.CheckedChanged += new System.EventHandler(this.ck_updatepirce_CheckedChanged);
            // 
            // FrmPrice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(497, 591);
            this.Controls.Add(this.ck_updatepirce);
            this.Controls.Add(this.keyboardXSmallPro1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblMc);
            this.Controls.Add(this.lblDj);
            this.Controls.Add(this.hyborder);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmPrice";
            this.Text = "改价";
            this.Load += new System.EventHandler(this.FrmPrice_Load);
            this.hyborder.ResumeLayout(false);
            this.hyborder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label2;
        private Utility.XPanel hyborder;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Label btnClean;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblDj;
        private System.Windows.Forms.Label lblMc;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Utility.Controls.Keyboard.KeyboardXSmallPro keyboardXSmallPro1;
        private System.Windows.Forms.CheckBox ck_updatepirce;
    }
}
