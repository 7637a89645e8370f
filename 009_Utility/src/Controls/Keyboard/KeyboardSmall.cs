/*
 * An on-screen numeric keypad: every label in the flow panel shares one MouseDown handler, which
 * sends the pressed key through SendKeys to the focused control, then calls VoiceUtil.Send(false).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Speech;
using System.Speech.Synthesis;

namespace Utility.Controls.Keyboard
{
    public class KeyboardSmall : UserControl
    {
        private IContainer components;
        private FlowLayoutPanel KEYBACK;
        private Label KEY01;
        private Label KEY04;
        private Label KEY07;
        private Label KEY00;
        private Label KEY02;
        private Label KEY05;
        private Label KEY08;
        private Label KEY0;
        private Label KEY03;
        private Label KEY06;
        private Label KEY09;
        private Label KEYD;
        private Label BACKSPACE;
        private Label ENTER;

        public KeyboardSmall()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent so the panel is filled; any label added to KEYBACK
            // gets wired here.
            foreach (Control control in this.KEYBACK.Controls)
                control.MouseDown += new MouseEventHandler(this.Keys_MouseDown);
        }

        private void Keys_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals((object)this.BACKSPACE))
                SendKeys.Send("{BACKSPACE}");
            else if (sender.Equals((object)this.ENTER))
                SendKeys.Send("{ENTER}");
            else if (sender.Equals((object)this.KEY00))
                SendKeys.Send("00");
            else
                SendKeys.Send("{" + ((Control)sender).Text + "}");
            VoiceUtil.Send(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The top-down flow places keys column by column in add order, so each column must fit 294
        /// pixels: four 65-pixel keys with 4-pixel margins take 4 × 73 = 292.
        /// </summary>
        private void InitializeComponent()
        {
            this.KEYBACK = new FlowLayoutPanel();
            this.KEY01 = new Label();
            this.KEY04 = new Label();
            this.KEY07 = new Label();
            this.KEY00 = new Label();
            this.KEY02 = new Label();
            this.KEY05 = new Label();
            this.KEY08 = new Label();
            this.KEY0 = new Label();
            this.KEY03 = new Label();
            this.KEY06 = new Label();
            this.KEY09 = new Label();
            this.KEYD = new Label();
            this.BACKSPACE = new Label();
            this.ENTER = new Label();
            this.KEYBACK.SuspendLayout();
            this.SuspendLayout();
            this.KEYBACK.BackColor = Color.Transparent;
            this.KEYBACK.Controls.Add((System.Windows.Forms.Control)this.KEY01);
            this.KEYBACK.Controls.Add((System.Windows.Forms.Control)this.KEY04);
            this.KEYBACK.Controls.Add((System.Windows.Forms.Control)this.KEY07);
            this.KEYBACK.Controls.Add((System.Windows.Forms.Control)this.KEY00);
            this.KEYBACK.Controls.Add((System.Windows.Forms.Control)this.KEY02);
            this.KEYBACK.Controls.Add((System.Windows.Forms.Control)this.KEY05);
            this.KEYBACK.Controls.Add((System.Windows.Forms.Control)this.KEY08);
            this.KEYBACK.Controls.Add((System.Windows.Forms.Control)this.KEY0);
            this.KEYBACK.Controls.Add((System.Windows.Forms.Control)this.KEY03);
            this.KEYBACK.Controls.Add((System.Windows.Forms.Control)this.KEY06);
            this.KEYBACK.Controls.Add((System.Windows.Forms.Control)this.KEY09);
            this.KEYBACK.Controls.Add((System.Windows.Forms.Control)this.KEYD);
            this.KEYBACK.Controls.Add((System.Windows.Forms.Control)this.BACKSPACE);
            this.KEYBACK.Controls.Add((System.Windows.Forms.Control)this.ENTER);
            this.KEYBACK.Dock = DockStyle.Fill;
            this.KEYBACK.FlowDirection = FlowDirection.TopDown;
            this.KEYBACK.Location = new System.Drawing.Point(0, 0);
            this.KEYBACK.Name = "KEYBACK";
            this.KEYBACK.Size = new System.Drawing.Size(436, 294);
            this.KEYBACK.TabIndex = 4;
            this.KEY01.BackColor = Color.White;
            this.KEY01.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY01.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY01.Image = (System.Drawing.Image)Utility.Properties.Resources.key_s_num;
            this.KEY01.Location = new System.Drawing.Point(4, 4);
            this.KEY01.Margin = new Padding(4);
            this.KEY01.Name = "KEY01";
            this.KEY01.Size = new System.Drawing.Size(101, 65);
            this.KEY01.TabIndex = 0;
            this.KEY01.Text = "1";
            this.KEY01.TextAlign = ContentAlignment.MiddleCenter;
            this.KEY04.BackColor = Color.White;
            this.KEY04.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY04.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY04.Image = (System.Drawing.Image)Utility.Properties.Resources.key_s_num;
            this.KEY04.Location = new System.Drawing.Point(4, 77);
            this.KEY04.Margin = new Padding(4);
            this.KEY04.Name = "KEY04";
            this.KEY04.Size = new System.Drawing.Size(101, 65);
            this.KEY04.TabIndex = 0;
            this.KEY04.Text = "4";
            this.KEY04.TextAlign = ContentAlignment.MiddleCenter;
            this.KEY07.BackColor = Color.White;
            this.KEY07.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY07.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY07.Image = (System.Drawing.Image)Utility.Properties.Resources.key_s_num;
            this.KEY07.Location = new System.Drawing.Point(4, 150);
            this.KEY07.Margin = new Padding(4);
            this.KEY07.Name = "KEY07";
            this.KEY07.Size = new System.Drawing.Size(101, 65);
            this.KEY07.TabIndex = 0;
            this.KEY07.Text = "7";
            this.KEY07.TextAlign = ContentAlignment.MiddleCenter;
            this.KEY00.BackColor = Color.White;
            this.KEY00.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY00.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY00.Image = (System.Drawing.Image)Utility.Properties.Resources.key_s_num;
            this.KEY00.Location = new System.Drawing.Point(4, 223);
            this.KEY00.Margin = new Padding(4);
            this.KEY00.Name = "KEY00";
            this.KEY00.Size = new System.Drawing.Size(101, 65);
            this.KEY00.TabIndex = 0;
            this.KEY00.Text = "00";
            this.KEY00.TextAlign = ContentAlignment.MiddleCenter;
            this.KEY02.BackColor = Color.White;
            this.KEY02.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY02.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY02.Image = (System.Drawing.Image)Utility.Properties.Resources.key_s_num;
            this.KEY02.Location = new System.Drawing.Point(113, 4);
            this.KEY02.Margin = new Padding(4);
            this.KEY02.Name = "KEY02";
            this.KEY02.Size = new System.Drawing.Size(101, 65);
            this.KEY02.TabIndex = 0;
            this.KEY02.Text = "2";
            this.KEY02.TextAlign = ContentAlignment.MiddleCenter;
            this.KEY05.BackColor = Color.White;
            this.KEY05.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY05.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY05.Image = (System.Drawing.Image)Utility.Properties.Resources.key_s_num;
            this.KEY05.Location = new System.Drawing.Point(113, 77);
            this.KEY05.Margin = new Padding(4);
            this.KEY05.Name = "KEY05";
            this.KEY05.Size = new System.Drawing.Size(101, 65);
            this.KEY05.TabIndex = 0;
            this.KEY05.Text = "5";
            this.KEY05.TextAlign = ContentAlignment.MiddleCenter;
            this.KEY08.BackColor = Color.White;
            this.KEY08.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY08.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY08.Image = (System.Drawing.Image)Utility.Properties.Resources.key_s_num;
            this.KEY08.Location = new System.Drawing.Point(113, 150);
            this.KEY08.Margin = new Padding(4);
            this.KEY08.Name = "KEY08";
            this.KEY08.Size = new System.Drawing.Size(101, 65);
            this.KEY08.TabIndex = 0;
            this.KEY08.Text = "8";
            this.KEY08.TextAlign = ContentAlignment.MiddleCenter;
            this.KEY0.BackColor = Color.White;
            this.KEY0.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY0.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY0.Image = (System.Drawing.Image)Utility.Properties.Resources.key_s_num;
            this.KEY0.Location = new System.Drawing.Point(113, 223);
            this.KEY0.Margin = new Padding(4);
            this.KEY0.Name = "KEY0";
            this.KEY0.Size = new System.Drawing.Size(101, 65);
            this.KEY0.TabIndex = 0;
            this.KEY0.Text = "0";
            this.KEY0.TextAlign = ContentAlignment.MiddleCenter;
            this.KEY03.BackColor = Color.White;
            this.KEY03.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY03.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY03.Image = (System.Drawing.Image)Utility.Properties.Resources.key_s_num;
            this.KEY03.Location = new System.Drawing.Point(222, 4);
            this.KEY03.Margin = new Padding(4);
            this.KEY03.Name = "KEY03";
            this.KEY03.Size = new System.Drawing.Size(101, 65);
            this.KEY03.TabIndex = 0;
            this.KEY03.Text = "3";
            this.KEY03.TextAlign = ContentAlignment.MiddleCenter;
            this.KEY06.BackColor = Color.White;
            this.KEY06.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY06.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY06.Image = (System.Drawing.Image)Utility.Properties.Resources.key_s_num;
            this.KEY06.Location = new System.Drawing.Point(222, 77);
            this.KEY06.Margin = new Padding(4);
            this.KEY06.Name = "KEY06";
            this.KEY06.Size = new System.Drawing.Size(101, 65);
            this.KEY06.TabIndex = 0;
            this.KEY06.Text = "6";
            this.KEY06.TextAlign = ContentAlignment.MiddleCenter;
            this.KEY09.BackColor = Color.White;
            this.KEY09.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY09.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY09.Image = (System.Drawing.Image)Utility.Properties.Resources.key_s_num;
            this.KEY09.Location = new System.Drawing.Point(222, 150);
            this.KEY09.Margin = new Padding(4);
            this.KEY09.Name = "KEY09";
            this.KEY09.Size = new System.Drawing.Size(101, 65);
            this.KEY09.TabIndex = 0;
            this.KEY09.Text = "9";
            this.KEY09.TextAlign = ContentAlignment.MiddleCenter;
            this.KEYD.BackColor = Color.White;
            this.KEYD.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEYD.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEYD.Image = (System.Drawing.Image)Utility.Properties.Resources.key_s_num;
            this.KEYD.Location = new System.Drawing.Point(222, 223);
            this.KEYD.Margin = new Padding(4);
            this.KEYD.Name = "KEYD";
            this.KEYD.Size = new System.Drawing.Size(101, 65);
            this.KEYD.TabIndex = 0;
            this.KEYD.Text = ".";
            this.KEYD.TextAlign = ContentAlignment.MiddleCenter;
            this.BACKSPACE.BackColor = Color.White;
            this.BACKSPACE.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BACKSPACE.ForeColor = Color.FromArgb(134, 134, 134);
            this.BACKSPACE.Image = (System.Drawing.Image)Utility.Properties.Resources.key_s_del;
            this.BACKSPACE.Location = new System.Drawing.Point(331, 4);
            this.BACKSPACE.Margin = new Padding(4);
            this.BACKSPACE.Name = "BACKSPACE";
            this.BACKSPACE.Size = new System.Drawing.Size(101, 65);
            this.BACKSPACE.TabIndex = 0;
            this.BACKSPACE.TextAlign = ContentAlignment.MiddleCenter;
            this.ENTER.BackColor = Color.White;
            this.ENTER.Font = new Font("微软雅黑", 24f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ENTER.ForeColor = Color.White;
            this.ENTER.Image = (System.Drawing.Image)Utility.Properties.Resources.key_s_confirm;
            this.ENTER.Location = new System.Drawing.Point(331, 77);
            this.ENTER.Margin = new Padding(4);
            this.ENTER.Name = "ENTER";
            this.ENTER.Size = new System.Drawing.Size(101, 211);
            this.ENTER.TabIndex = 0;
            this.ENTER.Text = "确\r\n定";
            this.ENTER.TextAlign = ContentAlignment.MiddleCenter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add((System.Windows.Forms.Control)this.KEYBACK);
            this.Name = "KeyboardSmall";
            this.Size = new System.Drawing.Size(436, 294);
            this.KEYBACK.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
