/*
 * An on-screen keyboard form that types into whichever window holds focus, without taking focus
 * itself. It has three panels: letters, symbols and a number pad. The letter and symbol panels sit
 * in the same place, and the buttons swap between them by toggling visibility. The constructor
 * attaches press and release handlers to the character keys. Each press either goes straight out
 * through SendKeys, when isautosearch is set, or first looks for a mapping in KeyBoardValue.dic
 * under "vKey" plus the key text. Only the SendWait paths, and Clear, raise TransfEvent after
 * sending.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Utility
{
    public partial class FrmKeyboardNew : FrmBase
    {
        /// <summary>
        /// When true, the character, backspace and space keys use SendWait and then raise
        /// TransfEvent. Enter uses SendWait without raising the event. When false, these keys try
        /// KeyBoardValue.dic before falling back to SendKeys.Send.
        /// </summary>
        public bool isautosearch;
        public FrmKeyboardNew()
        {
            InitializeComponent();
            ToolTip tip = new ToolTip();
            tip.AutoPopDelay = 5000;
            tip.InitialDelay = 500;
            tip.ReshowDelay = 500;
            tip.ShowAlways = true;
            tip.SetToolTip(flp_fh, "长按鼠标拖动");
            tip.SetToolTip(flp_xx, "长按鼠标拖动");
            tip.SetToolTip(flp_number, "长按鼠标拖动");

            MoveControl(flp_xx);
            MoveControl(flp_fh);
            MoveControl(flp_number);
            // Character keys are picked by their designer back color 64,88,107, so giving a key
            // another color in the designer stops it typing. lbl_Blankspace1 also has this color,
            // so it gets these handlers in addition to its own Blankspace_MouseDown.
            var xxs = flp_xx.Controls.Find<XLabel>(false).Where(a => a._BackColor == Color.FromArgb(64, 88, 107));
            foreach (XLabel item in xxs)
            {
                item.MouseDown += Character_MouseDown;
                item.MouseUp += Keys_MouseUp;
            }
            var fhs = flp_fh.Controls.Find<XLabel>(false).Where(a => a._BackColor == Color.FromArgb(64, 88, 107));
            foreach (XLabel item in fhs)
            {
                item.MouseDown += Character_MouseDown;
                item.MouseUp += Keys_MouseUp;
            }
            // Number-pad keys are wired regardless of color. lbl_00 gets a handler that sends two
            // zeros instead of its text.
            var numbers = flp_number.Controls.Find<XLabel>(false);
            foreach (XLabel item in numbers)
            {
                if (item.Equals(lbl_00))
                {
                    item.MouseDown += Character_00_MouseDown;
                }
                else
                {
                    item.MouseDown += Character_MouseDown;
                }
                item.MouseUp += Keys_MouseUp;
            }


            // The number pad is never translated. A control keeps its text if its AccessibleName
            // is "nolang" or any other non-empty value. Translated text is what
            // Character_MouseDown later sends.
            if (LangUtil.Lang != "1")
            {
                //小写英文 大写英文
                foreach (Control item in this.flp_xx.Controls)
                {
                    if (item.AccessibleName != "nolang")
                    {
                        if (string.IsNullOrEmpty(item.AccessibleName))
                            item.Text = LangUtil.GetLanguageText(item.Text);
                    }
                }

                //符号 英文符号
                foreach (Control item in this.flp_fh.Controls)
                {
                    if (item.AccessibleName != "nolang")
                    {
                        if (string.IsNullOrEmpty(item.AccessibleName))
                            item.Text = LangUtil.GetLanguageText(item.Text);
                    }
                }
            }

        }
        public delegate void TransfDelegate();
        public event TransfDelegate TransfEvent;
        const int WM_NCACTIVATE = 0x0086;
        const int WA_INACTIVE = 0;
        const int WM_MOUSEACTIVATE = 0x0021;
        const int MA_NOACTIVATE = 0x0003;
        /// <summary>
        /// Answering WM_MOUSEACTIVATE with MA_NOACTIVATE keeps a click on a key from activating
        /// this form, so the keystrokes reach the window that already had focus. On WM_NCACTIVATE
        /// with an active low word, activation is handed to the handle in LParam, or to zero when
        /// LParam is zero.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_MOUSEACTIVATE)
            {
                m.Result = (System.IntPtr)MA_NOACTIVATE;
            }
            else
            {
                if (m.Msg == WM_NCACTIVATE)
                    if (((int)m.WParam & 0xFFFF) != WA_INACTIVE)
                        if (m.LParam != IntPtr.Zero)
                            SetActiveWindow(m.LParam);
                        else
                            SetActiveWindow(IntPtr.Zero);
                base.WndProc(ref m);
            }
        }
        [DllImport("user32.dll")]
        private static extern IntPtr SetActiveWindow(IntPtr handle);
        /// <summary>
        /// The toggle reads the current caption: "大写" switches to upper case and shows "小写", and
        /// the reverse. Tag mirrors the new caption. Any other text does nothing.
        /// </summary>
        private void ToUper_MouseDown(object sender, MouseEventArgs e)
        {
            var lbl = sender as System.Windows.Forms.Label;
            if (lbl.Text == "大写")
            {
                ToUper(true);
                lbl.Text = "小写";
                lbl.Tag = "小写";
            }
            else if (lbl.Text == "小写")
            {
                ToUper(false);
                lbl.Text = "大写";
                lbl.Tag = "大写";
            }
        }
        /// <summary>
        /// Every Label in the letter panel is recased, including the function keys. Because typed
        /// output comes from Text, "q" becomes "Q" and is then sent as upper case. The symbol panel
        /// is untouched.
        /// </summary>
        private void ToUper(bool flag)
        {
            if (flag)
            {
                foreach (Control item in this.flp_xx.Controls)
                {
                    if (item is System.Windows.Forms.Label item2)
                    {
                        item2.Text = item.Text.ToUpper();
                    }
                }
            }
            else
            {
                foreach (Control item in this.flp_xx.Controls)
                {
                    if (item is System.Windows.Forms.Label item2)
                    {
                        item2.Text = item.Text.ToLower();
                    }
                }
            }
        }

        /// <summary>
        /// The highlight is set before the empty-text check, so keys with no text still light up
        /// until Keys_MouseUp. The braces make SendKeys treat characters such as "+", "^", "%", "~"
        /// and "(" as literal keys rather than modifiers; for example "%" is sent as "{%}".
        /// </summary>
        private void Character_MouseDown(object sender, MouseEventArgs e)
        {
            XLabel lbl = sender as XLabel;
            lbl._BackColor = Color.FromArgb(104, 134, 154);
            if (lbl.Text == "")
            {
                return;
            }
            if (isautosearch)
            {
                SendKeys.SendWait("{" + lbl.Text + "}");
                TransfEvent?.Invoke();
            }
            else
            {
                // The lookup key is the prefix plus the key text; for the "a" key it is "vKeya".
                if (KeyBoardValue.dic.ContainsKey("vKey" + lbl.Text))
                {
                    KeyBoardValue.keyPress(KeyBoardValue.dic["vKey" + lbl.Text]);
                }
                else
                {
                    SendKeys.Send("{" + lbl.Text + "}");
                }
            }
        }

        /// <summary>
        /// Sends two zeros with SendWait and raises TransfEvent whether or not isautosearch is set.
        /// </summary>
        private void Character_00_MouseDown(object sender, MouseEventArgs e)
        {
            XLabel lbl = sender as XLabel;
            lbl._BackColor = Color.FromArgb(104, 134, 154);
            SendKeys.SendWait("{0}");
            SendKeys.SendWait("{0}");
            TransfEvent?.Invoke();
        }

        /// <summary>
        /// Restores the exact color the constructor filtered on, so the key remains a character key
        /// in appearance.
        /// </summary>
        private void Keys_MouseUp(object sender, MouseEventArgs e)
        {
            XLabel lbl = sender as XLabel;
            lbl._BackColor = Color.FromArgb(64, 88, 107);
        }

        private void Close_MouseDown(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        private void Switchinput_MouseDown(object sender, MouseEventArgs e)
        {
            SendKeys.Send("+");
        }

        /// <summary>
        /// Uses the same dispatch as the character keys, with the fixed dictionary key "vKey删除".
        /// </summary>
        private void Backspace_MouseDown(object sender, MouseEventArgs e)
        {
            if (isautosearch)
            {
                SendKeys.SendWait("{BACKSPACE}");
                TransfEvent?.Invoke();
            }
            else
            {
                if (KeyBoardValue.dic.ContainsKey("vKey删除"))
                {
                    KeyBoardValue.keyPress(KeyBoardValue.dic["vKey删除"]);
                }
                else
                {
                    SendKeys.Send("{BACKSPACE}");
                }
            }
        }
        /// <summary>
        /// Uses the fixed dictionary key "vKey空格" and falls back to sending a literal space.
        /// </summary>
        private void Blankspace_MouseDown(object sender, MouseEventArgs e)
        {
            if (isautosearch)
            {
                SendKeys.SendWait(" ");
                TransfEvent?.Invoke();
            }
            else
            {
                if (KeyBoardValue.dic.ContainsKey("vKey空格"))
                {
                    KeyBoardValue.keyPress(KeyBoardValue.dic["vKey空格"]);
                }
                else
                {
                    SendKeys.Send(" ");
                }
            }
        }

        /// <summary>
        /// Unlike the other keys, this one never raises TransfEvent, even when isautosearch is set.
        /// </summary>
        private void Enter_MouseDown(object sender, MouseEventArgs e)
        {
            if (isautosearch)
            {
                SendKeys.SendWait("{ENTER}");
            }
            else
            {
                if (KeyBoardValue.dic.ContainsKey("vKey回车"))
                {
                    KeyBoardValue.keyPress(KeyBoardValue.dic["vKey回车"]);
                }
                else
                {
                    SendKeys.Send("{ENTER}");
                }
            }
        }
        public void KeyboardStyle(bool letters = true)
        {
        }

        /// <summary>
        /// The symbol panel is laid over the letter panel's position, so only one of them should be
        /// visible at a time.
        /// </summary>
        private void btn_xx_fh_Click(object sender, EventArgs e)
        {
            flp_xx.Visible = false;
            flp_fh.Visible = true;
        }

        private void btn_dx_fh_Click(object sender, EventArgs e)
        {
            flp_xx.Visible = false;
            flp_fh.Visible = true;
        }

        private void btn_dx_xx_Click(object sender, EventArgs e)
        {
            flp_xx.Visible = true;
            flp_fh.Visible = false;
        }

        private void btn_fh_xx_Click(object sender, EventArgs e)
        {
            flp_xx.Visible = true;
            flp_fh.Visible = false;
        }

        /// <summary>
        /// Sends Ctrl+A and then Backspace. SendWait lets the select-all be processed before the
        /// deletion is queued. TransfEvent fires regardless of isautosearch.
        /// </summary>
        private void Clear_MouseDown(object sender, MouseEventArgs e)
        {
            SendKeys.SendWait("^a");
            SendKeys.Send("{BACKSPACE}");
            TransfEvent?.Invoke();
        }

        private void xLabel23_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void xLabel24_MouseDown(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Sends Ctrl+Space to the target window.
        /// </summary>
        private void btn_en_xx_Click(object sender, EventArgs e)
        {
            SendKeys.Send("^ ");
        }

        /// <summary>
        /// Sends the same Ctrl+Space as the letter panel's key, then returns to the letter panel.
        /// </summary>
        private void btn_en_fh_Click(object sender, EventArgs e)
        {
            SendKeys.Send("^ ");
            flp_xx.Visible = true;
            flp_fh.Visible = false;
        }
    }
}
