/*
 * A numeric keypad: every key label in the layout panel shares one MouseDown handler, which turns
 * the pressed key into SendKeys keystrokes for the focused control, then calls
 * VoiceUtil.Send(false).
 */
using System;
using System.Windows.Forms;

namespace Utility.Controls.Keyboard
{
    public partial class KeyboardSmallPro : UserControl
    {
        public KeyboardSmallPro()
        {
            InitializeComponent();

            // Only keys already inside KEYBACK are hooked, so keys added later get no handler.
            foreach (Control item in KEYBACK.Controls)
            {
                item.MouseDown += Keys_MouseDown;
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
                // SendWait lets select-all finish before the backspace deletes the selection.
                SendKeys.SendWait("^a");
                SendKeys.Send("{BACKSPACE}");
            }
            else
            {
                // Text "7" becomes "{7}", which SendKeys sends as a literal character.
                SendKeys.Send("{" + ((Control)sender).Text + "}");
            }
            VoiceUtil.Send(false);
        }
    }
}
