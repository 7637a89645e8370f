/*
 * A touch numeric keypad whose labels, when pressed, inject keystrokes into whichever control has
 * focus through SendKeys. The constructor builds the layout and then routes every key's MouseDown
 * to one shared handler, which picks the keystroke from the sender.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Utility.Controls.Keyboard
{
    public class KeyboardXSmallGreen : UserControl
    {
        private System.ComponentModel.IContainer components;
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

        public KeyboardXSmallGreen()
        {
            InitializeComponent();
            // This must run after InitializeComponent, since KEYBACK and its labels exist only
            // once it has built them.
            foreach (Control key in KEYBACK.Controls)
            {
                key.MouseDown += Keys_MouseDown;
            }
        }

        void Keys_MouseDown(object sender, MouseEventArgs e)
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
            else
            {
                // Digits and "." are wrapped in braces, so "5" is sent as "{5}". KEY00 is sent
                // literally above, because "{00}" would not name a single key.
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
            // 
            // KEYBACK
            // 
            this.KEYBACK.BackColor = Color.Transparent;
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
            this.KEYBACK.Controls.Add(this.ENTER);
            this.KEYBACK.Dock = DockStyle.Fill;
            this.KEYBACK.FlowDirection = FlowDirection.TopDown;
            this.KEYBACK.Location = new Point(0, 0);
            this.KEYBACK.Name = "KEYBACK";
            this.KEYBACK.Size = new Size(384, 265);
            this.KEYBACK.TabIndex = 4;
            // 
            // KEY01
            // 
            this.KEY01.BackColor = Color.White;
            this.KEY01.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY01.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY01.Image = Utility.Properties.Resources.key_xs_num;
            this.KEY01.Location = new Point(5, 5);
            this.KEY01.Margin = new Padding(5);
            this.KEY01.Name = "KEY01";
            this.KEY01.Size = new Size(86, 56);
            this.KEY01.TabIndex = 0;
            this.KEY01.Text = "1";
            this.KEY01.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // KEY04
            // 
            this.KEY04.BackColor = Color.White;
            this.KEY04.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY04.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY04.Image = Utility.Properties.Resources.key_xs_num;
            this.KEY04.Location = new Point(5, 71);
            this.KEY04.Margin = new Padding(5);
            this.KEY04.Name = "KEY04";
            this.KEY04.Size = new Size(86, 56);
            this.KEY04.TabIndex = 0;
            this.KEY04.Text = "4";
            this.KEY04.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // KEY07
            // 
            this.KEY07.BackColor = Color.White;
            this.KEY07.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY07.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY07.Image = Utility.Properties.Resources.key_xs_num;
            this.KEY07.Location = new Point(5, 137);
            this.KEY07.Margin = new Padding(5);
            this.KEY07.Name = "KEY07";
            this.KEY07.Size = new Size(86, 56);
            this.KEY07.TabIndex = 0;
            this.KEY07.Text = "7";
            this.KEY07.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // KEY00
            // 
            this.KEY00.BackColor = Color.White;
            this.KEY00.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY00.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY00.Image = Utility.Properties.Resources.key_xs_num;
            this.KEY00.Location = new Point(5, 203);
            this.KEY00.Margin = new Padding(5);
            this.KEY00.Name = "KEY00";
            this.KEY00.Size = new Size(86, 56);
            this.KEY00.TabIndex = 0;
            this.KEY00.Text = "00";
            this.KEY00.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // KEY02
            // 
            this.KEY02.BackColor = Color.White;
            this.KEY02.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY02.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY02.Image = Utility.Properties.Resources.key_xs_num;
            this.KEY02.Location = new Point(101, 5);
            this.KEY02.Margin = new Padding(5);
            this.KEY02.Name = "KEY02";
            this.KEY02.Size = new Size(86, 56);
            this.KEY02.TabIndex = 0;
            this.KEY02.Text = "2";
            this.KEY02.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // KEY05
            // 
            this.KEY05.BackColor = Color.White;
            this.KEY05.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY05.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY05.Image = Utility.Properties.Resources.key_xs_num;
            this.KEY05.Location = new Point(101, 71);
            this.KEY05.Margin = new Padding(5);
            this.KEY05.Name = "KEY05";
            this.KEY05.Size = new Size(86, 56);
            this.KEY05.TabIndex = 0;
            this.KEY05.Text = "5";
            this.KEY05.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // KEY08
            // 
            this.KEY08.BackColor = Color.White;
            this.KEY08.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY08.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY08.Image = Utility.Properties.Resources.key_xs_num;
            this.KEY08.Location = new Point(101, 137);
            this.KEY08.Margin = new Padding(5);
            this.KEY08.Name = "KEY08";
            this.KEY08.Size = new Size(86, 56);
            this.KEY08.TabIndex = 0;
            this.KEY08.Text = "8";
            this.KEY08.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // KEY0
            // 
            this.KEY0.BackColor = Color.White;
            this.KEY0.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY0.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY0.Image = Utility.Properties.Resources.key_xs_num;
            this.KEY0.Location = new Point(101, 203);
            this.KEY0.Margin = new Padding(5);
            this.KEY0.Name = "KEY0";
            this.KEY0.Size = new Size(86, 56);
            this.KEY0.TabIndex = 0;
            this.KEY0.Text = "0";
            this.KEY0.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // KEY03
            // 
            this.KEY03.BackColor = Color.White;
            this.KEY03.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY03.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY03.Image = Utility.Properties.Resources.key_xs_num;
            this.KEY03.Location = new Point(197, 5);
            this.KEY03.Margin = new Padding(5);
            this.KEY03.Name = "KEY03";
            this.KEY03.Size = new Size(86, 56);
            this.KEY03.TabIndex = 0;
            this.KEY03.Text = "3";
            this.KEY03.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // KEY06
            // 
            this.KEY06.BackColor = Color.White;
            this.KEY06.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY06.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY06.Image = Utility.Properties.Resources.key_xs_num;
            this.KEY06.Location = new Point(197, 71);
            this.KEY06.Margin = new Padding(5);
            this.KEY06.Name = "KEY06";
            this.KEY06.Size = new Size(86, 56);
            this.KEY06.TabIndex = 0;
            this.KEY06.Text = "6";
            this.KEY06.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // KEY09
            // 
            this.KEY09.BackColor = Color.White;
            this.KEY09.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEY09.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEY09.Image = Utility.Properties.Resources.key_xs_num;
            this.KEY09.Location = new Point(197, 137);
            this.KEY09.Margin = new Padding(5);
            this.KEY09.Name = "KEY09";
            this.KEY09.Size = new Size(86, 56);
            this.KEY09.TabIndex = 0;
            this.KEY09.Text = "9";
            this.KEY09.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // KEYD
            // 
            this.KEYD.BackColor = Color.White;
            this.KEYD.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.KEYD.ForeColor = Color.FromArgb(134, 134, 134);
            this.KEYD.Image = Utility.Properties.Resources.key_xs_num;
            this.KEYD.Location = new Point(197, 203);
            this.KEYD.Margin = new Padding(5);
            this.KEYD.Name = "KEYD";
            this.KEYD.Size = new Size(86, 56);
            this.KEYD.TabIndex = 0;
            this.KEYD.Text = ".";
            this.KEYD.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // BACKSPACE
            // 
            this.BACKSPACE.BackColor = Color.White;
            this.BACKSPACE.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BACKSPACE.ForeColor = Color.FromArgb(134, 134, 134);
            this.BACKSPACE.Image = Utility.Properties.Resources.key_xs_del;
            this.BACKSPACE.Location = new Point(293, 5);
            this.BACKSPACE.Margin = new Padding(5);
            this.BACKSPACE.Name = "BACKSPACE";
            this.BACKSPACE.Size = new Size(86, 56);
            this.BACKSPACE.TabIndex = 0;
            this.BACKSPACE.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ENTER
            // 
            this.ENTER.BackColor = Color.White;
            this.ENTER.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ENTER.ForeColor = Color.White;
            this.ENTER.Image = Utility.Properties.Resources.key_xs_confirm_green;
            this.ENTER.Location = new Point(293, 71);
            this.ENTER.Margin = new Padding(5);
            this.ENTER.Name = "ENTER";
            this.ENTER.Size = new Size(86, 188);
            this.ENTER.TabIndex = 0;
            this.ENTER.Text = "确\r\n定";
            this.ENTER.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // KeyboardXSmallGreen
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.KEYBACK);
            this.Name = "KeyboardXSmallGreen";
            this.Size = new Size(384, 265);
            this.KEYBACK.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
