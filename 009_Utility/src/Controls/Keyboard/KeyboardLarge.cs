/*
 * An on-screen numeric keypad that turns a mouse press on any key into a key string, sent with
 * SendKeys or through the KeyBoardValue lookup, and re-sizes its keys into a four-column grid
 * whenever the control is resized.
 */
using System.Windows.Forms;

namespace Utility.Controls.Keyboard
{
    public partial class KeyboardLarge : UserControl
    {
        public KeyboardLarge()
        {
            InitializeComponent();
            // Hooks every child of the panel, including the BACKSPACE panel.
            foreach (var c in KEYBACK.Controls)
            {
                ((System.Windows.Forms.Control) c).MouseDown += Keys_MouseDown;
            }
        }

        private void Keys_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(BACKSPACE))
            {
                send("{BACKSPACE}");
            }
            else if (sender.Equals(ENTER))
            {
                send("{ENTER}");
            }
            else if (sender.Equals(KEY00))
            {
                send("00");
            }
            else
            {
                // Digits and "." are wrapped in braces, such as "{7}".
                send("{" + ((Control) sender).Text + "}");
            }
            VoiceUtil.Send(false);
        }

        private void send(string s)
        {
            if (KeyBoardValue.keytype == "")
            {
                SendKeys.Send(s);
            }
            else
            {
                // "{BACKSPACE}" becomes "backspace" and is looked up as "vKeybackspace"; keys with
                // no entry fall back to SendKeys.
                var key = s.Replace("{", "");
                key = key.Replace("}", "");
                key = key.ToLower();
                if (KeyBoardValue.dic.ContainsKey(("vKey" + key)))
                    KeyBoardValue.keyPress(KeyBoardValue.dic["vKey" + key]);
                else
                    SendKeys.Send(s);
            }
        }


        private void KeyboardLarge_Resize(object sender, System.EventArgs e)
        { 
            int padding = 6;
            int w = KEYBACK.Width;
            // For 545x288: h = (288-24)/4 = 66 and w2 = (545-24)/4 = 130.
            int h = (KEYBACK.Height - padding * 4) / 4;
            int w2 = (w - padding * 4) / 4;
            for (int i = 0; i < KEYBACK.Controls.Count; i++)
            {
                var control = KEYBACK.Controls[i];
                control.Height = h;
                control.Width = w2;
                if (control.Name == "ENTER")
                {
                    // ENTER spans three rows plus two gaps: 66*3+12 = 210.
                    control.Height = h * 3 + padding * 2;
                }
            }
        }
    }
}
