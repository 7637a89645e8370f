using System;
using System.Drawing;
using System.Windows.Forms;

namespace Utility.Controls.Keyboard
{
    public partial class KeyboardNumeric : UserControl
    {
        public KeyboardNumeric()
        {
            InitializeComponent();
            foreach (Control c in KEYBACK.Controls)
            {
                c.MouseDown += Keys_MouseDown;
            }
        }

        void Keys_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(BACKSPACE))
            {
                SendKeys.Send("{BACKSPACE}");
            }
            else
            {
                SendKeys.Send("{" + ((Control)sender).Text + "}");
            }
            VoiceUtil.Send(false);
        }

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.KEYBACK = new System.Windows.Forms.FlowLayoutPanel();
            this.KEY01 = new System.Windows.Forms.Label();
            this.KEY04 = new System.Windows.Forms.Label();
            this.KEY07 = new System.Windows.Forms.Label();
            this.KEYD = new System.Windows.Forms.Label();
            this.KEY02 = new System.Windows.Forms.Label();
            this.KEY05 = new System.Windows.Forms.Label();
            this.KEY08 = new System.Windows.Forms.Label();
            this.KEY0 = new System.Windows.Forms.Label();
            this.KEY03 = new System.Windows.Forms.Label();
            this.KEY06 = new System.Windows.Forms.Label();
            this.KEY09 = new System.Windows.Forms.Label();
            this.BACKSPACE = new System.Windows.Forms.Label();
            this.KEYBACK.SuspendLayout();
            this.SuspendLayout();
            // 
            // KEYBACK
            // 
            this.KEYBACK.BackColor = System.Drawing.Color.Transparent;
            this.KEYBACK.Controls.Add(this.KEY01);
            this.KEYBACK.Controls.Add(this.KEY04);
            this.KEYBACK.Controls.Add(this.KEY07);
            this.KEYBACK.Controls.Add(this.KEYD);
            this.KEYBACK.Controls.Add(this.KEY02);
            this.KEYBACK.Controls.Add(this.KEY05);
            this.KEYBACK.Controls.Add(this.KEY08);
            this.KEYBACK.Controls.Add(this.KEY0);
            this.KEYBACK.Controls.Add(this.KEY03);
            this.KEYBACK.Controls.Add(this.KEY06);
            this.KEYBACK.Controls.Add(this.KEY09);
            this.KEYBACK.Controls.Add(this.BACKSPACE);
            this.KEYBACK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.KEYBACK.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.KEYBACK.Location = new System.Drawing.Point(0, 0);
            this.KEYBACK.Name = "KEYBACK";
            this.KEYBACK.Size = new System.Drawing.Size(328, 292);
            this.KEYBACK.TabIndex = 4;
            // 
            // KEY01
            // 
            this.KEY01.BackColor = System.Drawing.Color.White;
            this.KEY01.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.KEY01.Image = global::Utility.Properties.Resources.key_s_num;
            this.KEY01.Location = new System.Drawing.Point(4, 4);
            this.KEY01.Margin = new System.Windows.Forms.Padding(4);
            this.KEY01.Name = "KEY01";
            this.KEY01.Size = new System.Drawing.Size(101, 65);
            this.KEY01.TabIndex = 0;
            this.KEY01.Text = "1";
            this.KEY01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEY04
            // 
            this.KEY04.BackColor = System.Drawing.Color.White;
            this.KEY04.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY04.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.KEY04.Image = global::Utility.Properties.Resources.key_s_num;
            this.KEY04.Location = new System.Drawing.Point(4, 77);
            this.KEY04.Margin = new System.Windows.Forms.Padding(4);
            this.KEY04.Name = "KEY04";
            this.KEY04.Size = new System.Drawing.Size(101, 65);
            this.KEY04.TabIndex = 0;
            this.KEY04.Text = "4";
            this.KEY04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEY07
            // 
            this.KEY07.BackColor = System.Drawing.Color.White;
            this.KEY07.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY07.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.KEY07.Image = global::Utility.Properties.Resources.key_s_num;
            this.KEY07.Location = new System.Drawing.Point(4, 150);
            this.KEY07.Margin = new System.Windows.Forms.Padding(4);
            this.KEY07.Name = "KEY07";
            this.KEY07.Size = new System.Drawing.Size(101, 65);
            this.KEY07.TabIndex = 0;
            this.KEY07.Text = "7";
            this.KEY07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEYD
            // 
            this.KEYD.BackColor = System.Drawing.Color.White;
            this.KEYD.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEYD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.KEYD.Image = global::Utility.Properties.Resources.key_s_num;
            this.KEYD.Location = new System.Drawing.Point(4, 223);
            this.KEYD.Margin = new System.Windows.Forms.Padding(4);
            this.KEYD.Name = "KEYD";
            this.KEYD.Size = new System.Drawing.Size(101, 65);
            this.KEYD.TabIndex = 0;
            this.KEYD.Text = ".";
            this.KEYD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEY02
            // 
            this.KEY02.BackColor = System.Drawing.Color.White;
            this.KEY02.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY02.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.KEY02.Image = global::Utility.Properties.Resources.key_s_num;
            this.KEY02.Location = new System.Drawing.Point(113, 4);
            this.KEY02.Margin = new System.Windows.Forms.Padding(4);
            this.KEY02.Name = "KEY02";
            this.KEY02.Size = new System.Drawing.Size(101, 65);
            this.KEY02.TabIndex = 0;
            this.KEY02.Text = "2";
            this.KEY02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEY05
            // 
            this.KEY05.BackColor = System.Drawing.Color.White;
            this.KEY05.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY05.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.KEY05.Image = global::Utility.Properties.Resources.key_s_num;
            this.KEY05.Location = new System.Drawing.Point(113, 77);
            this.KEY05.Margin = new System.Windows.Forms.Padding(4);
            this.KEY05.Name = "KEY05";
            this.KEY05.Size = new System.Drawing.Size(101, 65);
            this.KEY05.TabIndex = 0;
            this.KEY05.Text = "5";
            this.KEY05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEY08
            // 
            this.KEY08.BackColor = System.Drawing.Color.White;
            this.KEY08.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY08.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.KEY08.Image = global::Utility.Properties.Resources.key_s_num;
            this.KEY08.Location = new System.Drawing.Point(113, 150);
            this.KEY08.Margin = new System.Windows.Forms.Padding(4);
            this.KEY08.Name = "KEY08";
            this.KEY08.Size = new System.Drawing.Size(101, 65);
            this.KEY08.TabIndex = 0;
            this.KEY08.Text = "8";
            this.KEY08.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEY0
            // 
            this.KEY0.BackColor = System.Drawing.Color.White;
            this.KEY0.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.KEY0.Image = global::Utility.Properties.Resources.key_s_num;
            this.KEY0.Location = new System.Drawing.Point(113, 223);
            this.KEY0.Margin = new System.Windows.Forms.Padding(4);
            this.KEY0.Name = "KEY0";
            this.KEY0.Size = new System.Drawing.Size(101, 65);
            this.KEY0.TabIndex = 0;
            this.KEY0.Text = "0";
            this.KEY0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEY03
            // 
            this.KEY03.BackColor = System.Drawing.Color.White;
            this.KEY03.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY03.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.KEY03.Image = global::Utility.Properties.Resources.key_s_num;
            this.KEY03.Location = new System.Drawing.Point(222, 4);
            this.KEY03.Margin = new System.Windows.Forms.Padding(4);
            this.KEY03.Name = "KEY03";
            this.KEY03.Size = new System.Drawing.Size(101, 65);
            this.KEY03.TabIndex = 0;
            this.KEY03.Text = "3";
            this.KEY03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEY06
            // 
            this.KEY06.BackColor = System.Drawing.Color.White;
            this.KEY06.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY06.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.KEY06.Image = global::Utility.Properties.Resources.key_s_num;
            this.KEY06.Location = new System.Drawing.Point(222, 77);
            this.KEY06.Margin = new System.Windows.Forms.Padding(4);
            this.KEY06.Name = "KEY06";
            this.KEY06.Size = new System.Drawing.Size(101, 65);
            this.KEY06.TabIndex = 0;
            this.KEY06.Text = "6";
            this.KEY06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEY09
            // 
            this.KEY09.BackColor = System.Drawing.Color.White;
            this.KEY09.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY09.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.KEY09.Image = global::Utility.Properties.Resources.key_s_num;
            this.KEY09.Location = new System.Drawing.Point(222, 150);
            this.KEY09.Margin = new System.Windows.Forms.Padding(4);
            this.KEY09.Name = "KEY09";
            this.KEY09.Size = new System.Drawing.Size(101, 65);
            this.KEY09.TabIndex = 0;
            this.KEY09.Text = "9";
            this.KEY09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BACKSPACE
            // 
            this.BACKSPACE.BackColor = System.Drawing.Color.White;
            this.BACKSPACE.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BACKSPACE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.BACKSPACE.Image = global::Utility.Properties.Resources.key_s_del;
            this.BACKSPACE.Location = new System.Drawing.Point(222, 223);
            this.BACKSPACE.Margin = new System.Windows.Forms.Padding(4);
            this.BACKSPACE.Name = "BACKSPACE";
            this.BACKSPACE.Size = new System.Drawing.Size(101, 65);
            this.BACKSPACE.TabIndex = 0;
            this.BACKSPACE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KeyboardNumeric
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.KEYBACK);
            this.Name = "KeyboardNumeric";
            this.Size = new System.Drawing.Size(328, 292);
            this.KEYBACK.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel KEYBACK;
        private System.Windows.Forms.Label KEY01;
        private System.Windows.Forms.Label KEY04;
        private System.Windows.Forms.Label KEY07;
        private System.Windows.Forms.Label KEY02;
        private System.Windows.Forms.Label KEY05;
        private System.Windows.Forms.Label KEY08;
        private System.Windows.Forms.Label KEY0;
        private System.Windows.Forms.Label KEY03;
        private System.Windows.Forms.Label KEY06;
        private System.Windows.Forms.Label KEY09;
        private System.Windows.Forms.Label KEYD;
        private System.Windows.Forms.Label BACKSPACE;
    }
}
