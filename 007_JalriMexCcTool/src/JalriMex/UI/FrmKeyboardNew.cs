/*
 * An on-screen keyboard form that turns mouse presses on its label keys into keystrokes, using
 * SendKeys to the window that holds focus, and raises TransfEvent after most edits. The
 * constructor attaches Character_MouseDown to the character keys, and the designer wires the
 * function keys. WndProc stops the form from taking activation, so the target window keeps the
 * focus that SendKeys writes into. The letter panel and the symbol panel share the left area and
 * are swapped by visibility, while the number panel stays shown. The public flag isautosearch
 * decides whether most keys send anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using JalriMex.CcTool.Utility;
using JalriMex.CcTool.UI;

namespace JalriMex.UI
{
    public partial class FrmKeyboardNew : FrmBase
    {
        #region 声明
        /// <summary>
        /// Raised with no arguments after the character, 00, backspace, space and clear keys send
        /// their keystrokes, but not after enter.
        /// </summary>
        public delegate void TransfDelegate();
        public event TransfDelegate TransfEvent;
        /// <summary>
        /// When false, the character, backspace, space and enter keys send nothing, while the 00
        /// and clear keys still send.
        /// </summary>
        public bool isautosearch = true;
        #endregion

        public FrmKeyboardNew()
        {
            InitializeComponent();
            // Instances of this tooltip show after 500 ms and stay for 5 s, even while the form is
            // inactive.
            var toolTip = new ToolTip()
            {
                AutoPopDelay = 5000
              ,
                InitialDelay = 500
              ,
                ReshowDelay = 500
              ,
                ShowAlways = true
            };    //Toptip的布局
            #region TopTip
            toolTip.SetToolTip(flp_fh, "长按鼠标拖动");
            toolTip.SetToolTip(flp_xx, "长按鼠标拖动");
            toolTip.SetToolTip(flp_number, "长按鼠标拖动");
            MoveControl(flp_xx);
            MoveControl(flp_fh);
            MoveControl(flp_number);
            #endregion
            #region 字符
            // Character keys are picked by their background colour (64, 88, 107), and function
            // keys use other colours. The space key shares that colour, so it is skipped here and
            // keeps only its own handler. The empty spacer keys at the row ends match too, but
            // Character_MouseDown returns early for them.
            foreach (var item in flp_xx.Controls.Find<LabelEx>(false).Where(a => a._BackColor == Color.FromArgb(64, 88, 107)))
            {
                if (item.Equals(lbl_Blankspace1))
                    continue;
                item.MouseDown += Character_MouseDown;
                item.MouseUp += Keys_MouseUp;
            }
            // The symbol panel has no space key, so every key of that colour gets the character
            // handler.
            foreach (var item in flp_fh.Controls.Find<LabelEx>(false).Where(a => a._BackColor == Color.FromArgb(64, 88, 107)))
            {
                item.MouseDown += Character_MouseDown;
                item.MouseUp += Keys_MouseUp;
            }
            // Every key on the number panel is wired without a colour filter. The "00" key gets
            // its own handler because its text would otherwise be sent as a single braced group.
            foreach (var item in flp_number.Controls.Find<LabelEx>(false))
            {
                if (item.Equals(lbl_00))
                    item.MouseDown += Character_00_MouseDown;
                else
                    item.MouseDown += Character_MouseDown;
                item.MouseUp += Keys_MouseUp;
            }
            #endregion
        }
        /// <summary>
        /// 解决LOSTFOCUS问题
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            //当鼠标激活窗口时,使窗口不得到Active（如果你需要这种功能：当鼠标放在窗口上的任何位置时激活窗口,你可以在MA_ACTIVATE返回MA_ACTIVATE
            if (m.Msg == WM_MOUSEACTIVATE)
            {
                // Answering MA_NOACTIVATE means clicks on the keyboard never activate it, so
                // keystrokes still go to the previously focused window.
                m.Result = new IntPtr(MA_NOACTIVATE);
                return;
            }
            //当窗口将要去激活:得到的active为当前窗口时,使当前窗口保持激活（即使其他窗体去激活)
            if (m.Msg == WM_NCACTIVATE)
            {
                // The low word of WParam carries the activation state. For any non-inactive state,
                // the LParam handle (or zero) is passed to SetActiveWindow before base processing
                // runs.
                if ((((int)m.WParam) & 0xffff) != WA_INACTIVE)
                {
                    if (m.LParam != (IntPtr)0)
                        SetActiveWindow(m.LParam);
                    else
                        SetActiveWindow((IntPtr)0);
                }
            }
            base.WndProc(ref m);
        }

        #region 大小写转换
        /// <summary>
        /// 大小写转换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToUper_MouseDown(object sender, MouseEventArgs e)
        {
            var temp = sender as Label;
            // The toggle is driven by the key's current text. Any text other than "大写" or "小写"
            // does nothing.
            if (temp.Text == "大写")
            {
                // ToUper runs over every label in the letter panel, including this key. For
                // example, "q" becomes "Q", "中/En" becomes "中/EN", and Chinese captions stay
                // unchanged. The symbol panel is not touched.
                ToUper(true);
                temp.Text = "小写";
                temp.Tag = "小写";
            }
            else if (temp.Text == "小写")
            {
                ToUper(false);
                temp.Text = "大写";
                temp.Tag = "大写";
            }
        }

        /// <summary>
        /// 大小写转换方法
        /// </summary>
        /// <param name="flag"></param>
        private void ToUper(bool flag)
        {
            if (flag)
            {
                // Controls that are not a Label are skipped.
                foreach (Control item in flp_xx.Controls)
                {
                    var temp = item as Label;
                    if (temp != null)
                    {
                        temp.Text = item.Text.ToUpper();
                    }
                }
            }
            else
            {
                foreach (Control item in flp_xx.Controls)
                {
                    var temp = item as Label;
                    if (temp != null)
                    {
                        temp.Text = item.Text.ToLower();
                    }
                }
            }
        }
        #endregion

        #region 按键按下
        /// <summary>
        /// 字符按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Character_MouseDown(object sender, MouseEventArgs e)
        {
            var temp = sender as LabelEx;
            // The spacer keys have empty text, so pressing them sends nothing.
            if (temp.Text == "")
                return;
            if (isautosearch)
            {
                // Braces make SendKeys type the text literally. For example, "+" becomes "{+}" and
                // types a plus sign instead of acting as Shift, and "Q" becomes "{Q}".
                SendKeys.SendWait("{" + temp.Text + "}");
                TransfEvent?.Invoke();
            }
        }

        /// <summary>
        /// 字符‘00’
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Character_00_MouseDown(object sender, MouseEventArgs e)
        {
            // Two separate zero keystrokes are sent, then the event is raised once.
            SendKeys.SendWait("{0}");
            SendKeys.SendWait("{0}");
            TransfEvent?.Invoke();
        }

        /// <summary>
        /// 按键弹起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Keys_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Close_MouseDown(object sender, MouseEventArgs e)
        {
            Close();

        }

        /// <summary>
        /// 中英文切换按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Switchinput_MouseDown(object sender, MouseEventArgs e)
        {
            SendKeys.Send("+");
        }

        /// <summary>
        /// 退格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Backspace_MouseDown(object sender, MouseEventArgs e)
        {
            if (isautosearch)
            {
                // The event is raised after the deletion, so subscribers see the shortened text.
                SendKeys.SendWait("{BACKSPACE}");
                TransfEvent?.Invoke();
            }
        }

        /// <summary>
        /// 空格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Blankspace_MouseDown(object sender, MouseEventArgs e)
        {
            if (isautosearch)
            {
                // A plain space needs no braces.
                SendKeys.SendWait(" ");
                TransfEvent?.Invoke();
            }
        }

        /// <summary>
        /// 回车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Enter_MouseDown(object sender, MouseEventArgs e)
        {
            // Enter is sent without raising TransfEvent.
            if (isautosearch)
                SendKeys.SendWait("{ENTER}");
        }
        #endregion
        #region UI
        /// <summary>
        /// 键盘风格：大写或小写
        /// </summary>
        /// <param name="letters">true大写false小写</param>
        public void KeyboardStyle(bool letters = true)
        {

        }

        #region 面板
        /// <summary>
        /// Only the letter and symbol panels swap. The number panel stays visible in every case.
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
        #endregion

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Clear_MouseDown(object sender, MouseEventArgs e)
        {
            // Ctrl+A followed by Backspace selects and deletes the whole content of the focused
            // control. This runs regardless of isautosearch.
            SendKeys.SendWait("^a");
            SendKeys.SendWait("{BACKSPACE}");
            TransfEvent?.Invoke();
        }

        private void LabelEx23_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void LabelEx24_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void btn_en_xx_Click(object sender, EventArgs e)
        {
            // "^ " is SendKeys notation for Ctrl+Space.
            SendKeys.Send("^ ");
        }

        private void btn_en_fh_Click(object sender, EventArgs e)
        {
            // Besides sending Ctrl+Space, the symbol panel's switch key also returns to the letter
            // panel.
            SendKeys.Send("^ ");
            flp_xx.Visible = true;
            flp_fh.Visible = false;
        }

        #region API

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr SetActiveWindow(IntPtr handle);
        #endregion

        /// <summary>
        /// These are the Win32 message and result codes checked in WndProc.
        /// </summary>
        const int WM_NCACTIVATE = 0x86;
        const int WA_INACTIVE = 0;
        const int WM_MOUSEACTIVATE = 0x21;
        const int MA_NOACTIVATE = 3;

        #endregion
    }
}
