/*
 * Implements a numeric on-screen keypad of fifteen labels in a top-down flow panel. The
 * constructor wires every label to one MouseDown handler. That handler turns the pressed label
 * into SendKeys keystrokes for the active window, then calls VoiceUtil.Send(false).
 */
using System;
using System.Windows.Forms;

namespace Utility.Controls.Keyboard
{
    public class KeyboardMediumPro : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel KEYBACK;
        private System.Windows.Forms.Label KEY01;
        private System.Windows.Forms.Label KEY04;
        private System.Windows.Forms.Label KEY07;
        private System.Windows.Forms.Label KEY00;
        private System.Windows.Forms.Label KEY02;
        private System.Windows.Forms.Label KEY05;
        private System.Windows.Forms.Label KEY08;
        private System.Windows.Forms.Label KEY0;
        private System.Windows.Forms.Label KEY03;
        private System.Windows.Forms.Label KEY06;
        private System.Windows.Forms.Label KEY09;
        private System.Windows.Forms.Label KEYD;
        private System.Windows.Forms.Label BACKSPACE;
        private System.Windows.Forms.Label ENTER;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Handlers are attached after InitializeComponent because the labels exist only then; a
        /// label added to KEYBACK later gets no handler.
        /// </summary>
        public KeyboardMediumPro()
        {
            //初始化数据
            InitializeComponent();
            //绑定
            foreach (object o in KEYBACK.Controls)
            {
                ((Control)o).MouseDown += new MouseEventHandler(this.Keys_MouseDown);
            }
        }

        /// <summary>
        /// 按下方法
        /// </summary>
        private void Keys_MouseDown(Object sender, MouseEventArgs e)
        {
            //退格
            if ((sender.Equals(this.BACKSPACE)))
            {
                // BACKSPACE has no Text, so it needs the named key code.
                SendKeys.Send("{BACKSPACE}");
            }
            //确定
            else if ((sender.Equals(this.ENTER)))
            {
                // ENTER's Text is a two-line caption, so it also sends a named code instead.
                SendKeys.Send("{ENTER}");
            }
            //00
            else if ((sender.Equals(this.KEY00)))
            {
                SendKeys.Send("00");
            }
            //其他各类按键
            else
            {
                // Braces make SendKeys read the text literally, e.g. "5" becomes "{5}" and "-"
                // becomes "{-}", instead of as a modifier or special character.
                string value = "{" + ((Control)sender).Text + "}";
                SendKeys.Send(value);
            }
            // Runs after every branch, so each key press reaches it.
            VoiceUtil.Send(false);

        }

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
            this.KEY00 = new System.Windows.Forms.Label();
            this.KEY02 = new System.Windows.Forms.Label();
            this.KEY05 = new System.Windows.Forms.Label();
            this.KEY08 = new System.Windows.Forms.Label();
            this.KEY0 = new System.Windows.Forms.Label();
            this.KEY03 = new System.Windows.Forms.Label();
            this.KEY06 = new System.Windows.Forms.Label();
            this.KEY09 = new System.Windows.Forms.Label();
            this.KEYD = new System.Windows.Forms.Label();
            this.BACKSPACE = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ENTER = new System.Windows.Forms.Label();
            this.KEYBACK.SuspendLayout();
            this.SuspendLayout();

            this.KEYBACK.BackColor = System.Drawing.Color.Transparent;
            this.KEYBACK.Controls.Add(this.KEY01);
            this.KEYBACK.Controls.Add(this.KEY04);
            this.KEYBACK.Controls.Add(this.KEY07);
            this.KEYBACK.Controls.Add(this.KEY00);
            this.KEYBACK.Controls.Add(this.KEY02);
            this.KEYBACK.Controls.Add(this.KEY05);
            this.KEYBACK.Controls.Add(this.KEY08);
            this.KEYBACK.Controls.Add(this.KEY0);
            this.KEYBACK.Controls.Add(this.KEY03);
            this.KEYBACK.Controls.Add(this.KEY06);
            this.KEYBACK.Controls.Add(this.KEY09);
            this.KEYBACK.Controls.Add(this.KEYD);
            this.KEYBACK.Controls.Add(this.BACKSPACE);
            this.KEYBACK.Controls.Add(this.label1);
            this.KEYBACK.Controls.Add(this.ENTER);
            this.KEYBACK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.KEYBACK.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.KEYBACK.Location = new System.Drawing.Point(0, 0);
            this.KEYBACK.Name = "KEYBACK";
            this.KEYBACK.Size = new System.Drawing.Size(460, 300);
            this.KEYBACK.TabIndex = 4;

            this.KEY01.BackColor = System.Drawing.Color.White;
            this.KEY01.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY01.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.KEY01.Image = Properties.Resources.key_m_num;
            this.KEY01.Location = new System.Drawing.Point(5, 5);
            this.KEY01.Margin = new System.Windows.Forms.Padding(5);
            this.KEY01.Name = "KEY01";
            this.KEY01.Size = new System.Drawing.Size(105, 65);
            this.KEY01.TabIndex = 0;
            this.KEY01.Text = "1";
            this.KEY01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.KEY04.BackColor = System.Drawing.Color.White;
            this.KEY04.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY04.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.KEY04.Image = Properties.Resources.key_m_num;
            this.KEY04.Location = new System.Drawing.Point(5, 80);
            this.KEY04.Margin = new System.Windows.Forms.Padding(5);
            this.KEY04.Name = "KEY04";
            this.KEY04.Size = new System.Drawing.Size(105, 65);
            this.KEY04.TabIndex = 0;
            this.KEY04.Text = "4";
            this.KEY04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.KEY07.BackColor = System.Drawing.Color.White;
            this.KEY07.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY07.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.KEY07.Image = Properties.Resources.key_m_num;
            this.KEY07.Location = new System.Drawing.Point(5, 155);
            this.KEY07.Margin = new System.Windows.Forms.Padding(5);
            this.KEY07.Name = "KEY07";
            this.KEY07.Size = new System.Drawing.Size(105, 65);
            this.KEY07.TabIndex = 0;
            this.KEY07.Text = "7";
            this.KEY07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.KEY00.BackColor = System.Drawing.Color.White;
            this.KEY00.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY00.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.KEY00.Image = Properties.Resources.key_m_num;
            this.KEY00.Location = new System.Drawing.Point(5, 230);
            this.KEY00.Margin = new System.Windows.Forms.Padding(5);
            this.KEY00.Name = "KEY00";
            this.KEY00.Size = new System.Drawing.Size(105, 65);
            this.KEY00.TabIndex = 0;
            this.KEY00.Text = "00";
            this.KEY00.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.KEY02.BackColor = System.Drawing.Color.White;
            this.KEY02.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY02.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.KEY02.Image = Properties.Resources.key_m_num;
            this.KEY02.Location = new System.Drawing.Point(120, 5);
            this.KEY02.Margin = new System.Windows.Forms.Padding(5);
            this.KEY02.Name = "KEY02";
            this.KEY02.Size = new System.Drawing.Size(105, 65);
            this.KEY02.TabIndex = 0;
            this.KEY02.Text = "2";
            this.KEY02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.KEY05.BackColor = System.Drawing.Color.White;
            this.KEY05.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY05.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.KEY05.Image = Properties.Resources.key_m_num;
            this.KEY05.Location = new System.Drawing.Point(120, 80);
            this.KEY05.Margin = new System.Windows.Forms.Padding(5);
            this.KEY05.Name = "KEY05";
            this.KEY05.Size = new System.Drawing.Size(105, 65);
            this.KEY05.TabIndex = 0;
            this.KEY05.Text = "5";
            this.KEY05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.KEY08.BackColor = System.Drawing.Color.White;
            this.KEY08.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY08.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.KEY08.Image = Properties.Resources.key_m_num;
            this.KEY08.Location = new System.Drawing.Point(120, 155);
            this.KEY08.Margin = new System.Windows.Forms.Padding(5);
            this.KEY08.Name = "KEY08";
            this.KEY08.Size = new System.Drawing.Size(105, 65);
            this.KEY08.TabIndex = 0;
            this.KEY08.Text = "8";
            this.KEY08.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.KEY0.BackColor = System.Drawing.Color.White;
            this.KEY0.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY0.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.KEY0.Image = Properties.Resources.key_m_num;
            this.KEY0.Location = new System.Drawing.Point(120, 230);
            this.KEY0.Margin = new System.Windows.Forms.Padding(5);
            this.KEY0.Name = "KEY0";
            this.KEY0.Size = new System.Drawing.Size(105, 65);
            this.KEY0.TabIndex = 0;
            this.KEY0.Text = "0";
            this.KEY0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.KEY03.BackColor = System.Drawing.Color.White;
            this.KEY03.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY03.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.KEY03.Image = Properties.Resources.key_m_num;
            this.KEY03.Location = new System.Drawing.Point(235, 5);
            this.KEY03.Margin = new System.Windows.Forms.Padding(5);
            this.KEY03.Name = "KEY03";
            this.KEY03.Size = new System.Drawing.Size(105, 65);
            this.KEY03.TabIndex = 0;
            this.KEY03.Text = "3";
            this.KEY03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.KEY06.BackColor = System.Drawing.Color.White;
            this.KEY06.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY06.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.KEY06.Image = Properties.Resources.key_m_num;
            this.KEY06.Location = new System.Drawing.Point(235, 80);
            this.KEY06.Margin = new System.Windows.Forms.Padding(5);
            this.KEY06.Name = "KEY06";
            this.KEY06.Size = new System.Drawing.Size(105, 65);
            this.KEY06.TabIndex = 0;
            this.KEY06.Text = "6";
            this.KEY06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.KEY09.BackColor = System.Drawing.Color.White;
            this.KEY09.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY09.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.KEY09.Image = Properties.Resources.key_m_num;
            this.KEY09.Location = new System.Drawing.Point(235, 155);
            this.KEY09.Margin = new System.Windows.Forms.Padding(5);
            this.KEY09.Name = "KEY09";
            this.KEY09.Size = new System.Drawing.Size(105, 65);
            this.KEY09.TabIndex = 0;
            this.KEY09.Text = "9";
            this.KEY09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.KEYD.BackColor = System.Drawing.Color.White;
            this.KEYD.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEYD.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.KEYD.Image = Properties.Resources.key_m_num;
            this.KEYD.Location = new System.Drawing.Point(235, 230);
            this.KEYD.Margin = new System.Windows.Forms.Padding(5);
            this.KEYD.Name = "KEYD";
            this.KEYD.Size = new System.Drawing.Size(105, 65);
            this.KEYD.TabIndex = 0;
            this.KEYD.Text = ".";
            this.KEYD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.BACKSPACE.BackColor = System.Drawing.Color.White;
            this.BACKSPACE.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BACKSPACE.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.BACKSPACE.Image = Properties.Resources.key_m_del;
            this.BACKSPACE.Location = new System.Drawing.Point(350, 5);
            this.BACKSPACE.Margin = new System.Windows.Forms.Padding(5);
            this.BACKSPACE.Name = "BACKSPACE";
            this.BACKSPACE.Size = new System.Drawing.Size(105, 65);
            this.BACKSPACE.TabIndex = 0;
            this.BACKSPACE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.label1.Image = Properties.Resources.key_m_num;
            this.label1.Location = new System.Drawing.Point(350, 80);
            this.label1.Margin = new System.Windows.Forms.Padding(5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 65);
            this.label1.TabIndex = 0;
            this.label1.Text = "-";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.ENTER.BackColor = System.Drawing.Color.White;
            this.ENTER.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ENTER.ForeColor = System.Drawing.Color.White;
            this.ENTER.Image = Properties.Resources.key_m_confirm_s;
            this.ENTER.Location = new System.Drawing.Point(350, 155);
            this.ENTER.Margin = new System.Windows.Forms.Padding(5);
            this.ENTER.Name = "ENTER";
            this.ENTER.Size = new System.Drawing.Size(105, 140);
            this.ENTER.TabIndex = 0;
            this.ENTER.Text = "确\r\n定";
            this.ENTER.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.KEYBACK);
            this.Name = "KeyboardMediumPro";
            this.Size = new System.Drawing.Size(460, 300);
            this.KEYBACK.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
