/*
 * On-screen touch keyboard form that types into whichever window holds focus while trying not to
 * take focus itself. The constructor attaches press and release handlers to the character keys.
 * Each key press then goes out by one of two routes: KeyBoardValue.keyPress, when
 * KeyBoardValue.dic has an entry named "vKey" plus the key text, or SendKeys otherwise. When
 * isautosearch is true, handlers use the blocking SendWait instead and then raise TransfEvent. The
 * letter panel and symbol panel sit at the same spot and are swapped by visibility, while the
 * number pad beside them stays shown.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Utility
{
    public partial class FrmKeyboardBigNew : FrmBase
    {
        public delegate void TransfDelegate();

        /// <summary>
        /// Raised after a character, "00", backspace or space key is sent in autosearch mode; Enter
        /// does not raise it.
        /// </summary>
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// When true, keys are sent with SendKeys.SendWait, the KeyBoardValue.dic lookup is
        /// skipped, and TransfEvent follows each key.
        /// </summary>
        public bool isautosearch = false;

        public FrmKeyboardBigNew()
        {
            InitializeComponent();
            ToolTip toolTip1 = new ToolTip()
            {
                AutoPopDelay = 5000,
                InitialDelay = 500,
                ReshowDelay = 500,
                ShowAlways = true
            };
            toolTip1.SetToolTip(this.flp_fh, "长按鼠标拖动");
            toolTip1.SetToolTip(this.flp_xx, "长按鼠标拖动");
            toolTip1.SetToolTip(this.flp_number, "长按鼠标拖动");

            //基础层
            MoveControl(flp_xx);
            MoveControl(flp_fh);
            MoveControl(flp_number);

            // Only labels whose _BackColor is exactly 0x40,0x58,0x6B get typing handlers. The
            // lighter function keys and the yellow and orange keys are left out, so changing a
            // key's colour in the designer changes whether it types.
            foreach (XLabel key in flp_xx.Controls.Find<XLabel>(false).Where(a => a._BackColor == Color.FromArgb(0x40, 0x58, 0x6B)))
            {
                key.MouseDown += Character_MouseDown;
                key.MouseUp += Keys_MouseUp;
            }

            foreach (XLabel key in flp_fh.Controls.Find<XLabel>(false).Where(a => a._BackColor == Color.FromArgb(0x40, 0x58, 0x6B)))
            {
                key.MouseDown += Character_MouseDown;
                key.MouseUp += Keys_MouseUp;
            }

            // Every number-pad key is wired regardless of colour; lbl_00 gets its own handler so
            // it sends two zeros.
            foreach (XLabel key in flp_number.Controls.Find<XLabel>(false))
            {
                if (key.Equals(lbl_00))
                {
                    key.MouseDown += Character_00_MouseDown;
                }
                else
                {
                    key.MouseDown += Character_MouseDown;
                }
                key.MouseUp += Keys_MouseUp;
            }
        }

        private const int WM_NCACTIVATE = 0x0086; //激活非客户端
        private const int WA_INACTIVE = 0x0; //窗口被其它窗口激活
        private const int WM_MOUSEACTIVATE = 0x0021; //鼠标点击
        private const int MA_NOACTIVATE = 3;

        /// <summary>
        /// Answering WM_MOUSEACTIVATE with MA_NOACTIVATE lets clicks reach the keys without
        /// activating this form, so SendKeys output still goes to the previously focused window.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_MOUSEACTIVATE)
            {
                m.Result = (IntPtr)MA_NOACTIVATE;
                return;
            }

            if (m.Msg == WM_NCACTIVATE)
            {
                // The low word of WParam is checked against WA_INACTIVE; only activation passes
                // LParam, or zero, to SetActiveWindow, and base handling runs in both cases.
                if ((((int)m.WParam) & 0xffff) != WA_INACTIVE)
                {
                    if (m.LParam != IntPtr.Zero)
                    {
                        SetActiveWindow(m.LParam);
                    }
                    else
                    {
                        SetActiveWindow(IntPtr.Zero);
                    }
                }
            }
            base.WndProc(ref m);
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SetActiveWindow(IntPtr handle);

        /// <summary>
        /// Toggles on the button's current text: "大写" goes to upper case, and "小写" goes back. Any
        /// other text does nothing, and Tag mirrors the new text.
        /// </summary>
        private void ToUper_MouseDown(object sender, MouseEventArgs e)
        {
            var lbl = sender as Label;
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
        /// Changes every Label in flp_xx, function keys included. For example, "q" becomes "Q", and
        /// "中/En" becomes "中/EN" and later "中/en".
        /// </summary>
        private void ToUper(bool flag)
        {
            if (flag)
            {
                foreach (var lbl in flp_xx.Controls)
                {
                    if (lbl is Label l)
                    {
                        l.Text = l.Text.ToUpper();
                    }
                }
            }
            else
            {
                foreach (var lbl in flp_xx.Controls)
                {
                    if (lbl is Label l)
                    {
                        l.Text = l.Text.ToLower();
                    }
                }
            }
        }

        private void Character_MouseDown(object sender, MouseEventArgs e)
        {
            XLabel lbl = sender as XLabel;
            // Flashes the lighter colour while pressed; Keys_MouseUp restores the colour that the
            // constructor's filter matches.
            lbl._BackColor = Color.FromArgb(0x68, 0x86, 0x9A);
            // The two narrow blank spacer keys have no text, so they only flash.
            if (lbl.Text == "")
            {
                return;
            }
            if (isautosearch)
            {
                // Braces make SendKeys treat the text literally, so "{%}" or "{+}" types the
                // symbol rather than a modifier.
                SendKeys.SendWait("{" + lbl.Text + "}");
                TransfEvent?.Invoke();
                return;
            }
            // The lookup key is built from the current text, e.g. "vKeyq", or "vKeyQ" after
            // switching to upper case.
            if (KeyBoardValue.dic.ContainsKey("vKey" + lbl.Text))
            {
                KeyBoardValue.keyPress(KeyBoardValue.dic["vKey" + lbl.Text]);
            }
            else
            {
                SendKeys.Send("{" + lbl.Text + "}");
            }
        }

        private void Character_00_MouseDown(object sender, MouseEventArgs e)
        {
            XLabel lbl = sender as XLabel;
            lbl._BackColor = Color.FromArgb(0x68, 0x86, 0x9A);
            if (isautosearch)
            {
                // "00" is sent as two separate zero keystrokes.
                SendKeys.SendWait("{0}");
                SendKeys.SendWait("{0}");
                TransfEvent?.Invoke();
                return;
            }
            SendKeys.Send("{0}");
            SendKeys.Send("{0}");
        }

        private void Keys_MouseUp(object sender, MouseEventArgs e)
        {
            XLabel lbl = sender as XLabel;
            lbl._BackColor = Color.FromArgb(0x40, 0x58, 0x6B);
        }

        private void Close_MouseDown(object sender, MouseEventArgs e)
        {
            // Both "收起" keys are wired here.
            this.Close();
        }

        private void Switchinput_MouseDown(object sender, MouseEventArgs e)
        {
            SendKeys.Send("+");
        }

        private void Backspace_MouseDown(object sender, MouseEventArgs e)
        {
            if (isautosearch)
            {
                SendKeys.SendWait("{BACKSPACE}");
                TransfEvent?.Invoke();
                return;
            }
            if (KeyBoardValue.dic.ContainsKey("vKey删除"))
            {
                KeyBoardValue.keyPress(KeyBoardValue.dic["vKey删除"]);
            }
            else
            {
                SendKeys.Send("{BACKSPACE}");
            }
        }

        private void Blankspace_MouseDown(object sender, MouseEventArgs e)
        {
            if (isautosearch)
            {
                SendKeys.SendWait("{ }");
                TransfEvent?.Invoke();
                return;
            }
            if (KeyBoardValue.dic.ContainsKey("vKey空格"))
            {
                KeyBoardValue.keyPress(KeyBoardValue.dic["vKey空格"]);
            }
            else
            {
                SendKeys.Send("{ }");
            }
        }

        private void Enter_MouseDown(object sender, MouseEventArgs e)
        {
            if (isautosearch)
            {
                // Unlike the other autosearch branches, Enter does not raise TransfEvent.
                SendKeys.SendWait("{ENTER}");
                return;
            }
            if (KeyBoardValue.dic.ContainsKey("vKey回车"))
            {
                KeyBoardValue.keyPress(KeyBoardValue.dic["vKey回车"]);
            }
            else
            {
                SendKeys.Send("{ENTER}");
            }
        }

        // 备用
        public void KeyboardStyle(bool letters = true)
        {
        }

        /// <summary>
        /// Both panels are 779x296 at (0,0), so exactly one must be visible.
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

        private void Clear_MouseDown(object sender, MouseEventArgs e)
        {
            // Ctrl+A is sent blocking before the backspace so the selection exists first; this
            // handler ignores isautosearch and the dictionary.
            SendKeys.SendWait("^a");
            SendKeys.Send("{BACKSPACE}");
        }

        private void xLabel23_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void xLabel24_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void FrmKeyboardBigNew_Load(object sender, EventArgs e)
        {
        }

        private void xLabel11_Click(object sender, EventArgs e)
        {
            // Sends Ctrl+Space and also returns from symbols to the letter panel.
            SendKeys.Send("^ ");
            flp_xx.Visible = true;
            flp_fh.Visible = false;
        }

        private void xLabel2_Click(object sender, EventArgs e)
        {
            SendKeys.Send("^ ");
        }
    }
}
