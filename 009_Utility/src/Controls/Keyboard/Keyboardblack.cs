/*
 * Shows a touch numeric keypad that turns each key press into keystrokes, sent with SendKeys to
 * whichever control has focus. The constructor builds the keys, then hooks one MouseDown handler
 * to every key in the panel. The handler picks the keystroke from which key was pressed, then
 * calls VoiceUtil.Send(false).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utility.Properties;

namespace Utility.Controls.Keyboard
{
    public class Keyboardblack : UserControl
    {
        private IContainer components;
        private FlowLayoutPanel KEYBACK;
        private XLabel KEY01;
        private XLabel KEY04;
        private XLabel KEY07;
        private XLabel KEY00;
        private XLabel KEY02;
        private XLabel KEY05;
        private XLabel KEY08;
        private XLabel KEY0;
        private XLabel KEY03;
        private XLabel KEY06;
        private XLabel KEY09;
        private XLabel KEYD;
        private XLabel BACKSPACE;
        private XLabel ENTER;
        private XLabel CLEAN;

        public Keyboardblack()
        {
            InitializeComponent();
            // Every control in KEYBACK gets this handler, so an added key that no branch below
            // matches types its own Text.
            foreach (Control c in KEYBACK.Controls)
            {
                c.MouseDown += Keys_MouseDown;
            }
        }

        private void Keys_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(BACKSPACE))
            {
                SendKeys.Send("{BACKSPACE}");
            }
            else if (sender.Equals(ENTER))
            {
                SendKeys.Send("{ENTER}");
            }
            else if (sender.Equals(KEY00))
            {
                SendKeys.Send("00");
            }
            else if (sender.Equals(CLEAN))
            {
                // SendWait lets the select-all finish before the backspace deletes the selection.
                SendKeys.SendWait("^a");
                SendKeys.Send("{BACKSPACE}");
            }
            else
            {
                // Digits and the point reach this branch; each is wrapped in braces to be sent as
                // one key, e.g. "7" becomes "{7}".
                SendKeys.Send("{" + ((Control)sender).Text + "}");
            }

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

        private void InitializeComponent()
        {
            KEYBACK = new FlowLayoutPanel();
            KEY01 = new XLabel();
            KEY04 = new XLabel();
            KEY07 = new XLabel();
            KEY00 = new XLabel();
            KEY02 = new XLabel();
            KEY05 = new XLabel();
            KEY08 = new XLabel();
            KEY0 = new XLabel();
            KEY03 = new XLabel();
            KEY06 = new XLabel();
            KEY09 = new XLabel();
            KEYD = new XLabel();
            BACKSPACE = new XLabel();
            CLEAN = new XLabel();
            ENTER = new XLabel();
            KEYBACK.SuspendLayout();
            SuspendLayout();
            KEYBACK.BackColor = Color.FromArgb(3, 35, 24);
            KEYBACK.Controls.Add(KEY01);
            KEYBACK.Controls.Add(KEY04);
            KEYBACK.Controls.Add(KEY07);
            KEYBACK.Controls.Add(KEY00);
            KEYBACK.Controls.Add(KEY02);
            KEYBACK.Controls.Add(KEY05);
            KEYBACK.Controls.Add(KEY08);
            KEYBACK.Controls.Add(KEY0);
            KEYBACK.Controls.Add(KEY03);
            KEYBACK.Controls.Add(KEY06);
            KEYBACK.Controls.Add(KEY09);
            KEYBACK.Controls.Add(KEYD);
            KEYBACK.Controls.Add(BACKSPACE);
            KEYBACK.Controls.Add(CLEAN);
            KEYBACK.Controls.Add(ENTER);
            KEYBACK.Dock = DockStyle.Fill;
            KEYBACK.FlowDirection = FlowDirection.TopDown;
            KEYBACK.Location = new Point(0, 0);
            KEYBACK.Name = "KEYBACK";
            KEYBACK.Size = new Size(436, 294);
            KEYBACK.TabIndex = 4;
            KEY01._BackColor = Color.FromArgb(63, 88, 108);
            KEY01._Border = 0;
            KEY01._BorderColor = Color.White;
            KEY01._ForeColor = Color.White;
            KEY01._Radius = 15;
            KEY01.BackColor = Color.Transparent;
            KEY01.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            KEY01.ForeColor = Color.Black;
            KEY01.Image = Resources.key_s_num;
            KEY01.Location = new Point(4, 4);
            KEY01.Margin = new Padding(4);
            KEY01.Name = "KEY01";
            KEY01.Size = new Size(101, 65);
            KEY01.TabIndex = 0;
            KEY01.Text = "1";
            KEY01.TextAlign = ContentAlignment.MiddleCenter;
            KEY04._BackColor = Color.FromArgb(63, 88, 108);
            KEY04._Border = 0;
            KEY04._BorderColor = Color.White;
            KEY04._ForeColor = Color.White;
            KEY04._Radius = 15;
            KEY04.BackColor = Color.Transparent;
            KEY04.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            KEY04.ForeColor = Color.Black;
            KEY04.Image = Resources.key_s_num;
            KEY04.Location = new Point(4, 77);
            KEY04.Margin = new Padding(4);
            KEY04.Name = "KEY04";
            KEY04.Size = new Size(101, 65);
            KEY04.TabIndex = 0;
            KEY04.Text = "4";
            KEY04.TextAlign = ContentAlignment.MiddleCenter;
            KEY07._BackColor = Color.FromArgb(63, 88, 108);
            KEY07._Border = 0;
            KEY07._BorderColor = Color.White;
            KEY07._ForeColor = Color.White;
            KEY07._Radius = 15;
            KEY07.BackColor = Color.Transparent;
            KEY07.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            KEY07.ForeColor = Color.Black;
            KEY07.Image = Resources.key_s_num;
            KEY07.Location = new Point(4, 150);
            KEY07.Margin = new Padding(4);
            KEY07.Name = "KEY07";
            KEY07.Size = new Size(101, 65);
            KEY07.TabIndex = 0;
            KEY07.Text = "7";
            KEY07.TextAlign = ContentAlignment.MiddleCenter;
            KEY00._BackColor = Color.FromArgb(63, 88, 108);
            KEY00._Border = 0;
            KEY00._BorderColor = Color.White;
            KEY00._ForeColor = Color.White;
            KEY00._Radius = 15;
            KEY00.BackColor = Color.Transparent;
            KEY00.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            KEY00.ForeColor = Color.Black;
            KEY00.Image = Resources.key_s_num;
            KEY00.Location = new Point(4, 223);
            KEY00.Margin = new Padding(4);
            KEY00.Name = "KEY00";
            KEY00.Size = new Size(101, 65);
            KEY00.TabIndex = 0;
            KEY00.Text = "00";
            KEY00.TextAlign = ContentAlignment.MiddleCenter;
            KEY02._BackColor = Color.FromArgb(63, 88, 108);
            KEY02._Border = 0;
            KEY02._BorderColor = Color.White;
            KEY02._ForeColor = Color.White;
            KEY02._Radius = 15;
            KEY02.BackColor = Color.Transparent;
            KEY02.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            KEY02.ForeColor = Color.Black;
            KEY02.Image = Resources.key_s_num;
            KEY02.Location = new Point(113, 4);
            KEY02.Margin = new Padding(4);
            KEY02.Name = "KEY02";
            KEY02.Size = new Size(101, 65);
            KEY02.TabIndex = 0;
            KEY02.Text = "2";
            KEY02.TextAlign = ContentAlignment.MiddleCenter;
            KEY05._BackColor = Color.FromArgb(63, 88, 108);
            KEY05._Border = 0;
            KEY05._BorderColor = Color.White;
            KEY05._ForeColor = Color.White;
            KEY05._Radius = 15;
            KEY05.BackColor = Color.Transparent;
            KEY05.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            KEY05.ForeColor = Color.Black;
            KEY05.Image = Resources.key_s_num;
            KEY05.Location = new Point(113, 77);
            KEY05.Margin = new Padding(4);
            KEY05.Name = "KEY05";
            KEY05.Size = new Size(101, 65);
            KEY05.TabIndex = 0;
            KEY05.Text = "5";
            KEY05.TextAlign = ContentAlignment.MiddleCenter;
            KEY08._BackColor = Color.FromArgb(63, 88, 108);
            KEY08._Border = 0;
            KEY08._BorderColor = Color.White;
            KEY08._ForeColor = Color.White;
            KEY08._Radius = 15;
            KEY08.BackColor = Color.Transparent;
            KEY08.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            KEY08.ForeColor = Color.Black;
            KEY08.Image = Resources.key_s_num;
            KEY08.Location = new Point(113, 150);
            KEY08.Margin = new Padding(4);
            KEY08.Name = "KEY08";
            KEY08.Size = new Size(101, 65);
            KEY08.TabIndex = 0;
            KEY08.Text = "8";
            KEY08.TextAlign = ContentAlignment.MiddleCenter;
            KEY0._BackColor = Color.FromArgb(63, 88, 108);
            KEY0._Border = 0;
            KEY0._BorderColor = Color.White;
            KEY0._ForeColor = Color.White;
            KEY0._Radius = 15;
            KEY0.BackColor = Color.Transparent;
            KEY0.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            KEY0.ForeColor = Color.Black;
            KEY0.Image = Resources.key_s_num;
            KEY0.Location = new Point(113, 223);
            KEY0.Margin = new Padding(4);
            KEY0.Name = "KEY0";
            KEY0.Size = new Size(101, 65);
            KEY0.TabIndex = 0;
            KEY0.Text = "0";
            KEY0.TextAlign = ContentAlignment.MiddleCenter;
            KEY03._BackColor = Color.FromArgb(63, 88, 108);
            KEY03._Border = 0;
            KEY03._BorderColor = Color.White;
            KEY03._ForeColor = Color.White;
            KEY03._Radius = 15;
            KEY03.BackColor = Color.Transparent;
            KEY03.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            KEY03.ForeColor = Color.Black;
            KEY03.Image = Resources.key_s_num;
            KEY03.Location = new Point(222, 4);
            KEY03.Margin = new Padding(4);
            KEY03.Name = "KEY03";
            KEY03.Size = new Size(101, 65);
            KEY03.TabIndex = 0;
            KEY03.Text = "3";
            KEY03.TextAlign = ContentAlignment.MiddleCenter;
            KEY06._BackColor = Color.FromArgb(63, 88, 108);
            KEY06._Border = 0;
            KEY06._BorderColor = Color.White;
            KEY06._ForeColor = Color.White;
            KEY06._Radius = 15;
            KEY06.BackColor = Color.Transparent;
            KEY06.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            KEY06.ForeColor = Color.Black;
            KEY06.Image = Resources.key_s_num;
            KEY06.Location = new Point(222, 77);
            KEY06.Margin = new Padding(4);
            KEY06.Name = "KEY06";
            KEY06.Size = new Size(101, 65);
            KEY06.TabIndex = 0;
            KEY06.Text = "6";
            KEY06.TextAlign = ContentAlignment.MiddleCenter;
            KEY09._BackColor = Color.FromArgb(63, 88, 108);
            KEY09._Border = 0;
            KEY09._BorderColor = Color.White;
            KEY09._ForeColor = Color.White;
            KEY09._Radius = 15;
            KEY09.BackColor = Color.Transparent;
            KEY09.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            KEY09.ForeColor = Color.Black;
            KEY09.Image = Resources.key_s_num;
            KEY09.Location = new Point(222, 150);
            KEY09.Margin = new Padding(4);
            KEY09.Name = "KEY09";
            KEY09.Size = new Size(101, 65);
            KEY09.TabIndex = 0;
            KEY09.Text = "9";
            KEY09.TextAlign = ContentAlignment.MiddleCenter;
            KEYD._BackColor = Color.FromArgb(63, 88, 108);
            KEYD._Border = 0;
            KEYD._BorderColor = Color.White;
            KEYD._ForeColor = Color.White;
            KEYD._Radius = 15;
            KEYD.BackColor = Color.Transparent;
            KEYD.Font = new Font("微软雅黑", 18F, FontStyle.Bold, GraphicsUnit.Point, 134);
            KEYD.ForeColor = Color.Black;
            KEYD.Image = Resources.key_s_num;
            KEYD.Location = new Point(222, 223);
            KEYD.Margin = new Padding(4);
            KEYD.Name = "KEYD";
            KEYD.Size = new Size(101, 65);
            KEYD.TabIndex = 0;
            KEYD.Text = ".";
            KEYD.TextAlign = ContentAlignment.MiddleCenter;
            BACKSPACE._BackColor = Color.FromArgb(63, 88, 108);
            BACKSPACE._Border = 0;
            BACKSPACE._BorderColor = Color.White;
            BACKSPACE._ForeColor = Color.White;
            BACKSPACE._Radius = 15;
            BACKSPACE.BackColor = Color.Transparent;
            BACKSPACE.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            BACKSPACE.ForeColor = Color.FromArgb(134, 134, 134);
            BACKSPACE.Image = Resources.key_s_del;
            BACKSPACE.Location = new Point(331, 4);
            BACKSPACE.Margin = new Padding(4);
            BACKSPACE.Name = "BACKSPACE";
            BACKSPACE.Size = new Size(101, 65);
            BACKSPACE.TabIndex = 0;
            BACKSPACE.Text = "删除";
            BACKSPACE.TextAlign = ContentAlignment.MiddleCenter;
            CLEAN._BackColor = Color.FromArgb(63, 88, 108);
            CLEAN._Border = 0;
            CLEAN._BorderColor = Color.White;
            CLEAN._ForeColor = Color.White;
            CLEAN._Radius = 15;
            CLEAN.BackColor = Color.Transparent;
            CLEAN.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            CLEAN.ForeColor = Color.White;
            CLEAN.Image = Resources.key_s_clean;
            CLEAN.Location = new Point(331, 77);
            CLEAN.Margin = new Padding(4);
            CLEAN.Name = "CLEAN";
            CLEAN.Size = new Size(101, 65);
            CLEAN.TabIndex = 0;
            CLEAN.Text = "清空";
            CLEAN.TextAlign = ContentAlignment.MiddleCenter;
            ENTER._BackColor = Color.FromArgb(30, 180, 152);
            ENTER._Border = 0;
            ENTER._BorderColor = Color.White;
            ENTER._ForeColor = Color.White;
            ENTER._Radius = 15;
            ENTER.BackColor = Color.Transparent;
            ENTER.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            ENTER.ForeColor = Color.White;
            ENTER.Image = Resources.key_s_confirm_s;
            ENTER.Location = new Point(331, 150);
            ENTER.Margin = new Padding(4);
            ENTER.Name = "ENTER";
            ENTER.Size = new Size(101, 138);
            ENTER.TabIndex = 0;
            ENTER.Text = "打印";
            ENTER.TextAlign = ContentAlignment.MiddleCenter;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(KEYBACK);
            Name = "Keyboardblack";
            Size = new Size(436, 294);
            KEYBACK.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
