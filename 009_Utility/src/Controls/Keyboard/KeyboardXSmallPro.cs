/*
 * An on-screen numeric keypad that types into whichever control has keyboard focus by sending
 * keystrokes on mouse-down. The constructor attaches one handler to each key in the panel; the
 * handler turns special keys into key codes and other keys into their own text.
 */
using System;
using System.Windows.Forms;

namespace Utility.Controls.Keyboard
{
    /// <summary>
    /// 有小数点、退格、清空、数字、确认
    /// </summary>
    public partial class KeyboardXSmallPro : UserControl
    {
        public KeyboardXSmallPro()
        {
            this.InitializeComponent();
            foreach (Control item in this.KEYBACK.Controls)
            {
                item.MouseDown += Keys_MouseDown;
            }
        }

        private void Keys_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(this.BACKSPACE))
            {
                SendKeys.Send("{BACKSPACE}");
            }
            else if (sender.Equals(this.ENTER))
            {
                SendKeys.Send("{ENTER}");
            }
            else if (sender.Equals(this.KEY00))
            {
                SendKeys.Send("00");
            }
            else if (sender.Equals(this.CLEAN))
            {
                // SendWait makes sure Ctrl+A has selected everything before Backspace deletes it.
                SendKeys.SendWait("^a");
                SendKeys.Send("{BACKSPACE}");
            }
            else
            {
                // Braces make SendKeys send a key's text, such as "." or "1", as a literal
                // character.
                SendKeys.Send("{" + ((Control)sender).Text + "}");
            }
            VoiceUtil.Send(false);
        }
    }
}
