namespace UI
{
    partial class FrmPaymentSimple
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label01 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_yingshou = new System.Windows.Forms.Label();
            this.lbl_zdzr = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_yishou = new System.Windows.Forms.Label();
            this.lbl_yishou_list = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_daishou = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.lbl_paytype = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txt_shishou = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lbl_zhaoling = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flp_paytypes = new System.Windows.Forms.FlowLayoutPanel();
            this.panel = new System.Windows.Forms.Panel();
            this.xPanel2 = new Utility.XPanel();
            this.panel3.SuspendLayout();
            this.panel.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label01
            // 
            this.label01.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label01.ForeColor = System.Drawing.Color.White;
            this.label01.Location = new System.Drawing.Point(5, 20);
            this.label01.Margin = new System.Windows.Forms.Padding(5);
            this.label01.Name = "label01";
            this.label01.Size = new System.Drawing.Size(174, 54);
            this.label01.TabIndex = 1;
            this.label01.Text = "应      收:";
            this.label01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(5, 84);
            this.label1.Margin = new System.Windows.Forms.Padding(5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(174, 54);
            this.label1.TabIndex = 2;
            this.label1.Text = "整单折让:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_yingshou
            // 
            this.lbl_yingshou.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_yingshou.ForeColor = System.Drawing.Color.White;
            this.lbl_yingshou.Location = new System.Drawing.Point(190, 20);
            this.lbl_yingshou.Margin = new System.Windows.Forms.Padding(5);
            this.lbl_yingshou.Name = "lbl_yingshou";
            this.lbl_yingshou.Size = new System.Drawing.Size(422, 54);
            this.lbl_yingshou.TabIndex = 3;
            this.lbl_yingshou.Text = "0.00";
            this.lbl_yingshou.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_zdzr
            // 
            this.lbl_zdzr.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_zdzr.ForeColor = System.Drawing.Color.White;
            this.lbl_zdzr.Location = new System.Drawing.Point(190, 84);
            this.lbl_zdzr.Margin = new System.Windows.Forms.Padding(5);
            this.lbl_zdzr.Name = "lbl_zdzr";
            this.lbl_zdzr.Size = new System.Drawing.Size(422, 54);
            this.lbl_zdzr.TabIndex = 4;
            this.lbl_zdzr.Text = "0.00";
            this.lbl_zdzr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(5, 148);
            this.label4.Margin = new System.Windows.Forms.Padding(5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(174, 54);
            this.label4.TabIndex = 5;
            this.label4.Text = "已      收:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_yishou
            // 
            this.lbl_yishou.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_yishou.ForeColor = System.Drawing.Color.White;
            this.lbl_yishou.Location = new System.Drawing.Point(190, 148);
            this.lbl_yishou.Margin = new System.Windows.Forms.Padding(5);
            this.lbl_yishou.Name = "lbl_yishou";
            this.lbl_yishou.Size = new System.Drawing.Size(172, 54);
            this.lbl_yishou.TabIndex = 6;
            this.lbl_yishou.Text = "0.00";
            this.lbl_yishou.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_yishou_list
            // 
            this.lbl_yishou_list.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_yishou_list.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_yishou_list.ForeColor = System.Drawing.Color.White;
            this.lbl_yishou_list.Location = new System.Drawing.Point(371, 148);
            this.lbl_yishou_list.Margin = new System.Windows.Forms.Padding(5);
            this.lbl_yishou_list.Name = "lbl_yishou_list";
            this.lbl_yishou_list.Size = new System.Drawing.Size(527, 54);
            this.lbl_yishou_list.TabIndex = 17;
            this.lbl_yishou_list.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(5, 212);
            this.label6.Margin = new System.Windows.Forms.Padding(5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(174, 54);
            this.label6.TabIndex = 7;
            this.label6.Text = "待      收:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_daishou
            // 
            this.lbl_daishou.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_daishou.ForeColor = System.Drawing.Color.White;
            this.lbl_daishou.Location = new System.Drawing.Point(190, 212);
            this.lbl_daishou.Margin = new System.Windows.Forms.Padding(5);
            this.lbl_daishou.Name = "lbl_daishou";
            this.lbl_daishou.Size = new System.Drawing.Size(422, 54);
            this.lbl_daishou.TabIndex = 8;
            this.lbl_daishou.Text = "0.00";
            this.lbl_daishou.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(19, 276);
            this.panel1.Margin = new System.Windows.Forms.Padding(5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(953, 1);
            this.panel1.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("微软雅黑", 35F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(5, 310);
            this.label8.Margin = new System.Windows.Forms.Padding(5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(174, 54);
            this.label8.TabIndex = 10;
            this.label8.Text = "支付方式:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_paytype
            // 
            this.lbl_paytype.Font = new System.Drawing.Font("微软雅黑", 35F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_paytype.ForeColor = System.Drawing.Color.White;
            this.lbl_paytype.Location = new System.Drawing.Point(190, 310);
            this.lbl_paytype.Margin = new System.Windows.Forms.Padding(5);
            this.lbl_paytype.Name = "lbl_paytype";
            this.lbl_paytype.Size = new System.Drawing.Size(422, 54);
            this.lbl_paytype.TabIndex = 11;
            this.lbl_paytype.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("微软雅黑", 35F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(5, 418);
            this.label10.Margin = new System.Windows.Forms.Padding(5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(174, 54);
            this.label10.TabIndex = 12;
            this.label10.Text = "实      收:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txt_shishou);
            this.panel3.Location = new System.Drawing.Point(190, 415);
            this.panel3.Margin = new System.Windows.Forms.Padding(5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(276, 60);
            this.panel3.TabIndex = 20;
            // 
            // txt_shishou
            // 
            this.txt_shishou.BackColor = System.Drawing.Color.White;
            this.txt_shishou.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_shishou.Font = new System.Drawing.Font("微软雅黑", 35F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.txt_shishou.ForeColor = System.Drawing.Color.Black;
            this.txt_shishou.Location = new System.Drawing.Point(3, 7);
            this.txt_shishou.Margin = new System.Windows.Forms.Padding(0, 10, 3, 0);
            this.txt_shishou.Name = "txt_shishou";
            this.txt_shishou.Size = new System.Drawing.Size(260, 47);
            this.txt_shishou.TabIndex = 14;
            this.txt_shishou.Text = "0.00";
            this.txt_shishou.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtShishou_KeyPress);
            this.txt_shishou.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtShishou_KeyUp);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("微软雅黑", 35F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(5, 526);
            this.label11.Margin = new System.Windows.Forms.Padding(5);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(174, 54);
            this.label11.TabIndex = 14;
            this.label11.Text = "找      零:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_zhaoling
            // 
            this.lbl_zhaoling.Font = new System.Drawing.Font("微软雅黑", 35F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_zhaoling.ForeColor = System.Drawing.Color.White;
            this.lbl_zhaoling.Location = new System.Drawing.Point(190, 526);
            this.lbl_zhaoling.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.lbl_zhaoling.Name = "lbl_zhaoling";
            this.lbl_zhaoling.Size = new System.Drawing.Size(422, 54);
            this.lbl_zhaoling.TabIndex = 15;
            this.lbl_zhaoling.Text = "0.00";
            this.lbl_zhaoling.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Location = new System.Drawing.Point(12, 622);
            this.panel2.Margin = new System.Windows.Forms.Padding(5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(967, 1);
            this.panel2.TabIndex = 16;
            // 
            // flp_paytypes
            // 
            this.flp_paytypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flp_paytypes.Location = new System.Drawing.Point(8, 634);
            this.flp_paytypes.Margin = new System.Windows.Forms.Padding(5);
            this.flp_paytypes.Name = "flp_paytypes";
            this.flp_paytypes.Size = new System.Drawing.Size(974, 90);
            this.flp_paytypes.TabIndex = 18;
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.BackColor = System.Drawing.Color.Transparent;
            this.panel.Controls.Add(this.label01);
            this.panel.Controls.Add(this.lbl_yingshou);
            this.panel.Controls.Add(this.flp_paytypes);
            this.panel.Controls.Add(this.label1);
            this.panel.Controls.Add(this.panel2);
            this.panel.Controls.Add(this.lbl_zdzr);
            this.panel.Controls.Add(this.lbl_zhaoling);
            this.panel.Controls.Add(this.label4);
            this.panel.Controls.Add(this.label11);
            this.panel.Controls.Add(this.lbl_yishou);
            this.panel.Controls.Add(this.lbl_yishou_list);
            this.panel.Controls.Add(this.panel3);
            this.panel.Controls.Add(this.label6);
            this.panel.Controls.Add(this.label10);
            this.panel.Controls.Add(this.lbl_daishou);
            this.panel.Controls.Add(this.lbl_paytype);
            this.panel.Controls.Add(this.panel1);
            this.panel.Controls.Add(this.label8);
            this.panel.Location = new System.Drawing.Point(11, 11);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(990, 734);
            this.panel.TabIndex = 5;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.Transparent;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.White;
            this.xPanel2._Radius = 8;
            this.xPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel2.Controls.Add(this.panel);
            this.xPanel2.Location = new System.Drawing.Point(10, 10);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(1004, 748);
            this.xPanel2.TabIndex = 6;
            // 
            // FrmPaymentSimple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.xPanel2);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "FrmPaymentSimple";
            this.Text = "FrmPaymentSimple";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPayment_FormClosing);
            this.Load += new System.EventHandler(this.FrmPaymentSimple_Load);
            this.Shown += new System.EventHandler(this.FrmPaymentSimple_Shown);
            this.Resize += new System.EventHandler(this.FrmPaymentSimple_Resize);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label01;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_yingshou;
        private System.Windows.Forms.Label lbl_zdzr;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_yishou;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbl_daishou;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbl_paytype;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lbl_yishou_list;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbl_zhaoling;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel flp_paytypes;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txt_shishou;
        private System.Windows.Forms.Panel panel;
        private Utility.XPanel xPanel2;
    }
}
