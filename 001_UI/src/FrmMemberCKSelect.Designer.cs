namespace UI
{
    partial class FrmMemberCKSelect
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
            this.containerBack = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.bodyBack = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_xf = new Utility.XLabel();
            this.bodys = new System.Windows.Forms.Panel();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.lblHead = new System.Windows.Forms.Label();
            this.xPanel2 = new Utility.XPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bodyNext = new System.Windows.Forms.Label();
            this.bodyPrevious = new System.Windows.Forms.Label();
            this.containerBack.SuspendLayout();
            this.bodyBack.SuspendLayout();
            this.bodys.SuspendLayout();
            this.xPanel2.SuspendLayout();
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
            this.containerBack.Size = new System.Drawing.Size(764, 551);
            this.containerBack.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.White;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(710, 0);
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
            this.bodyBack.Controls.Add(this.xPanel2);
            this.bodyBack.Controls.Add(this.label1);
            this.bodyBack.Controls.Add(this.btn_xf);
            this.bodyBack.Controls.Add(this.bodys);
            this.bodyBack.Location = new System.Drawing.Point(0, 54);
            this.bodyBack.Name = "bodyBack";
            this.bodyBack.Size = new System.Drawing.Size(764, 497);
            this.bodyBack.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label1.Location = new System.Drawing.Point(29, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(392, 43);
            this.label1.TabIndex = 24;
            this.label1.Text = "   XX次卡";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_xf
            // 
            this.btn_xf._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(164)))), ((int)(((byte)(51)))));
            this.btn_xf._Border = 1;
            this.btn_xf._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(164)))), ((int)(((byte)(51)))));
            this.btn_xf._ForeColor = System.Drawing.Color.White;
            this.btn_xf._Radius = 8;
            this.btn_xf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_xf.BackColor = System.Drawing.Color.Transparent;
            this.btn_xf.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_xf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.btn_xf.Location = new System.Drawing.Point(590, 423);
            this.btn_xf.Name = "btn_xf";
            this.btn_xf.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_xf.Size = new System.Drawing.Size(160, 55);
            this.btn_xf.TabIndex = 23;
            this.btn_xf.Text = "确认(Ent)";
            this.btn_xf.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_xf.Click += new System.EventHandler(this.btn_xf_Click);
            // 
            // bodys
            // 
            this.bodys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bodys.AutoScroll = true;
            this.bodys.Controls.Add(this.body);
            this.bodys.Location = new System.Drawing.Point(15, 57);
            this.bodys.Name = "bodys";
            this.bodys.Size = new System.Drawing.Size(734, 355);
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
            this.body.Size = new System.Drawing.Size(734, 355);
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
            this.lblHead.Size = new System.Drawing.Size(764, 51);
            this.lblHead.TabIndex = 1;
            this.lblHead.Text = "   选择次卡商品";
            this.lblHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.xPanel2.Location = new System.Drawing.Point(15, 438);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(92, 40);
            this.xPanel2.TabIndex = 25;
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
            // FrmMemberCKSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(764, 551);
            this.Controls.Add(this.containerBack);
            this.Name = "FrmMemberCKSelect";
            this.Text = "会员列表";
            this.Load += new System.EventHandler(this.FrmMemberCKSelect_Load);
            this.containerBack.ResumeLayout(false);
            this.bodyBack.ResumeLayout(false);
            this.bodys.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel containerBack;
        private System.Windows.Forms.Label lblHead;
        private System.Windows.Forms.Panel bodyBack;
        private System.Windows.Forms.FlowLayoutPanel body;
        private System.Windows.Forms.Panel bodys;
        private System.Windows.Forms.Label btnExit;
        private Utility.XLabel btn_xf;
        private System.Windows.Forms.Label label1;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label bodyNext;
        private System.Windows.Forms.Label bodyPrevious;
    }
}
