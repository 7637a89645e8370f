using System.Drawing;
using System.Windows.Forms;

namespace Utility.Controls.Keyboard
{
    /// <summary>
    /// 数字小键盘（圆角按键）：三列数字、右列删除和确定，确定键用指定的主题色
    /// </summary>
    public class KeyboardNumericpro : UserControl
    {
        private readonly FlowLayoutPanel KEYBACK;
        private readonly RLabel BACKSPACE;
        private readonly RLabel ENTER;
        private readonly RLabel KEY00;

        /// <param name="themeColor">确定键颜色</param>
        public KeyboardNumericpro(Color themeColor)
        {
            KEYBACK = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.TopDown,
                BackColor = Color.Transparent,
                Margin = new Padding(0),
                Padding = new Padding(2)
            };
            string[] keys = { "1", "4", "7", "00", "2", "5", "8", "0", "3", "6", "9", "." };
            foreach (string key in keys)
            {
                RLabel label = CreateKey(key, Color.White, Color.FromArgb(51, 51, 51));
                if (key == "00")
                    KEY00 = label;
                KEYBACK.Controls.Add(label);
            }
            BACKSPACE = CreateKey("←", Color.White, Color.FromArgb(51, 51, 51));
            BACKSPACE.Name = "BACKSPACE";
            ENTER = CreateKey("确定", themeColor, Color.White);
            ENTER.Name = "ENTER";
            ENTER._BorderColor = themeColor;
            KEYBACK.Controls.Add(BACKSPACE);
            KEYBACK.Controls.Add(ENTER);
            foreach (Control c in KEYBACK.Controls)
            {
                c.MouseDown += Keys_MouseDown;
            }
            Controls.Add(KEYBACK);
            BackColor = Color.White;
            Size = new Size(295, 252);
        }

        private static RLabel CreateKey(string text, Color back, Color fore)
        {
            return new RLabel
            {
                Name = "KEY" + text,
                Text = text,
                _BackColor = back,
                _ForeColor = fore,
                _BorderColor = Color.FromArgb(220, 220, 220),
                _Border = 1,
                _Radius = 8,
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 20F, FontStyle.Regular, GraphicsUnit.Pixel),
                TextAlign = ContentAlignment.MiddleCenter,
                Margin = new Padding(3)
            };
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (KEYBACK == null)
                return;
            // 四列四行，确定键占三行
            int w = (KEYBACK.ClientSize.Width - KEYBACK.Padding.Horizontal) / 4 - 6;
            int h = (KEYBACK.ClientSize.Height - KEYBACK.Padding.Vertical) / 4 - 6;
            foreach (Control c in KEYBACK.Controls)
            {
                c.Size = new Size(w, c == ENTER ? h * 3 + 12 : h);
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
                SendKeys.Send("{" + ((Control)sender).Text + "}");
            }
            VoiceUtil.Send(false);
        }
    }
}
