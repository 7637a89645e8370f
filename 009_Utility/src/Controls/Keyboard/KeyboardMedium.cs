/*
 * An on-screen numeric keypad that turns mouse presses on its labels into keystrokes with
 * SendKeys, then calls VoiceUtil.Send(false) after each press.
 */
using System;
using System.Windows.Forms;

namespace Utility.Controls.Keyboard
{
    public partial class KeyboardMedium : UserControl
    {

        public KeyboardMedium()
        {
            InitializeComponent();
            // Every label in the keypad panel, including backspace and enter, shares this one
            // handler.
            foreach (Control c in KEYBACK.Controls)
            {
                c.MouseDown += Keys_MouseDown;
            }
        }
        public void Isverify()
        {
            ENTER.Text = "验\r\n证";
        }
        private void Keys_MouseDown(object sender, MouseEventArgs e)
        {
            Label l = (Label)sender;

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
                // Digits and the dot are wrapped in braces, so "7" is sent as "{7}", which types
                // that literal character.
                SendKeys.Send("{" + l.Text + "}");

            }

            Utility.VoiceUtil.Send(false);
        }    
    }
}
