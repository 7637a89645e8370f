/*
 * Builds an on-screen touch keyboard, a letter block with a search box plus a numeric pad, that
 * turns taps into keystrokes for the txtKeyword3 box and into command strings raised through
 * TransfEvent. Taps go through Keys_MouseDown: character keys are forwarded by send, either
 * through SendKeys or through KeyBoardValue's key table, and also raise TransfEvent_Search with
 * the expected box text. Function keys raise TransfEvent with a fixed name. Keyboard_Resize
 * recomputes every key's size and font whenever the control resizes. When scan detection is on,
 * txtKeyword3_KeyPress times keystrokes between Enter presses to tell fast scanner bursts from
 * typing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utility.Properties;

namespace Utility.Controls.Keyboard
{
    public class KeyboardFullNew : UserControl
    {
        /// <summary>
        /// Raised with a command name such as ENTER, ENTER_SMQ, CLEAN, PREVIOUS, NEXTKEY, NOCODE,
        /// SQ, MIC or HAND_INPUT.
        /// </summary>
        public event TransfDelegate TransfEvent;
        /// <summary>
        /// Raised with the text the search box should hold after a character key or backspace; this
        /// text is built here, not read back from the box.
        /// </summary>
        public event TransfDelegate_Search TransfEvent_Search;
        /// <summary>
        /// Keyboard_Resize reads this flag: when it is false, BACKSPACE, CLEAN, Previous and
        /// NEXTKEY are widened to fill the row space that the hidden NOCODE leaves.
        /// </summary>
        public bool _is_show_nocode = true;

        // 扫码枪相关参数
        private string _scan_nosearchnocode;
        /// <summary>
        /// Holds the characters typed since the last Enter while scan detection is on; its length
        /// is the count the timing test scales the threshold by.
        /// </summary>
        private readonly System.Text.StringBuilder _scanBuffer = new System.Text.StringBuilder();
        /// <summary>
        /// Time of the first buffered character; the Enter handler measures the whole burst from
        /// here.
        /// </summary>
        private System.DateTime _inputStartTime;
        /// <summary>
        /// Per-character budget: a burst of n characters counts as scanned when Enter arrives
        /// within 50 × n ms of its first character.
        /// </summary>
        private const int SCAN_THRESHOLD = 50; // 毫秒，判定扫码枪输入的阈值
        private const char SCAN_END_CHAR = '\r';
        private bool is_dx = true;

        /// <summary>
        /// Only scan_nosearchnocode "1" turns on scan detection; any other value makes Enter always
        /// raise ENTER.
        /// </summary>
        public KeyboardFullNew(bool is_show_nocode = true,string scan_nosearchnocode="0")
        {
            InitializeComponent();
            _is_show_nocode = is_show_nocode;

            _scan_nosearchnocode = scan_nosearchnocode;
            if (!_is_show_nocode)
            {
                // NOCODE's Tag records the flag as "1" or "0".
                NOCODE.Tag = "0";
                NOCODE.Visible = false;
            }
            else
            {
                NOCODE.Tag = "1";
                NOCODE.Visible=true;
            }
            // Every child of both panels, searchPanel included, shares Keys_MouseDown, which tells
            // keys apart by control name.
            foreach (Control c in searchBack.Controls)
            {
                c.MouseDown += Keys_MouseDown;
            }
            foreach (Control c in numerickeyboard.Controls)
            {
                c.MouseDown += Keys_MouseDown;
            }
            SetStyle();
        }

        public void SetStyle()
        {
            SearchFast_VisibleChanged(null, null);
        }
       
        // 控制器缩放逻辑
        private void Keyboard_Resize(object sender, EventArgs e)
        {
            // Sizes are recomputed with a 4-pixel gap between keys. At design size, panel1 is 1059
            // wide, so the pad gets 1059/13*3 = 243, padW = (243 - 8)/3 = 78 and padH = (294 -
            // 12)/4 = 70.
            int offset = 4;

            numerickeyboard.Width = panel1.Width / 13 * 3;
            int wPad = numerickeyboard.Width;
            int hPad = numerickeyboard.Height;

            int padH = (hPad - offset * 3) / 4;
            int padW = (wPad - offset * 2) / 3;
            // 修改数字小键盘的尺寸字体等属性
            for (int i = 0; i < numerickeyboard.Controls.Count; i++)
            {
                Control c = numerickeyboard.Controls[i];
                c.Height = padH;
                c.Width = padW;
                // numerickeyboard flows top-down, so N9, N6, N3 and ZOUZHI form the right column;
                // each is widened by the space left to the pad's right edge, absorbing integer
                // rounding.
                if (c.Name=="N9"||c.Name=="N6"||c.Name=="N3"||c.Name=="ZOUZHI")
                {
                    int px = wPad - c.Right;
                    c.Width = padW + px;
                }
                // N00, N0 and ZOUZHI are the bottom row, stretched down to the pad's bottom edge
                // the same way.
                if (c.Name == "N0" || c.Name == "N00"|| c.Name == "ZOUZHI")
                {
                    int px = hPad - c.Bottom;
                    c.Height = padH + px;
                }
                // 70 / 2.7 ≈ 25.9 rounds to a 26 px font.
                int fontSize = Convert.ToInt32(c.Height / 2.7);
                c.Font = new Font("微软雅黑", fontSize, FontStyle.Bold, GraphicsUnit.Pixel);
            }

            int wBack = searchBack.Width;
            int hBack = searchBack.Height;

            // Each row holds ten slots. At 810 wide, offsetBw = 81 - 4 = 77, so each slot plus its
            // gap is 81; padBh = (294 - 12)/4 = 70.
            int offsetBw = wBack / 10 - offset;
            int padBh = (hBack - offset * 3) / 4;

            int wToX = (offsetBw + offset) / 2;
            for (int i = 0; i < searchBack.Controls.Count; i++)
            {
                Control c = searchBack.Controls[i];
                c.Height = padBh;
                if (c.Equals(searchPanel))
                {
                    // The search box takes five slots: 81 × 5 - 4 = 401.
                    c.Width = Convert.ToInt32((offsetBw + offset) * 5 - offset);
                }
                else if (!_is_show_nocode && c.Equals(BACKSPACE))
                {
                    // With NOCODE hidden, BACKSPACE, CLEAN and Previous each take a quarter of the
                    // 401-pixel span less a gap: 100 - 4 = 96.
                    c.Width = Convert.ToInt32((((offsetBw + offset) * 5) - offset) * 0.25) - offset;
                }
                else if (!_is_show_nocode && c.Equals(CLEAN))
                {
                    c.Width = Convert.ToInt32((((offsetBw + offset) * 5) - offset) * 0.25) - offset;
                }
                else if (!_is_show_nocode && c.Equals(Previous))
                {
                    c.Width = Convert.ToInt32((((offsetBw + offset) * 5) - offset) * 0.25) - offset;
                }
                else if (!_is_show_nocode && c.Equals(NEXTKEY))
                {
                    // NEXTKEY takes the remainder: 401 - 96 × 3 - 12 = 101. This needs the other
                    // three keys sized already, which holds because they come earlier in
                    // searchBack.Controls.
                    c.Width = Convert.ToInt32(((offsetBw + offset) * 5) - offset - BACKSPACE.Width - CLEAN.Width - Previous.Width) - 3*offset;
                }
                else if (c.Equals(ENTER))
                {
                    // ENTER spans two slots: 81 × 2 - 4 = 158.
                    c.Width = (offsetBw + offset) * 2 - offset;
                }
                else if (c.Equals(LA))
                {
                    // LA and RL split one slot at the ends of the A–L row: 77/2 = 38 and 77 - 38 -
                    // 4 = 35, so that row still totals 810.
                    c.Width = offsetBw / 2;
                }
                else if (c.Equals(RL))
                {
                    c.Width = offsetBw - offsetBw / 2 - offset;
                }
                else
                {
                    c.Width = offsetBw;
                }
                // Indices above 26 are the bottom row (SQ, Z to M, ENTER, in InitializeComponent's
                // add order). They stretch to searchBack's bottom edge; a key already past it
                // keeps padBh.
                if (i > 26)
                {
                    int px = hBack - c.Bottom;
                    if (px < 0)
                    {
                        continue;
                    }
                    c.Height = padBh + px;
                }
                // Multi-character labels get height/3.7 when LangUtil.Lang is set to anything but
                // "1". Otherwise integer height/3 applies: 70/3 = 23 px.
                if (c.Text.Length > 1 && (!string.IsNullOrEmpty(LangUtil.Lang) && LangUtil.Lang != "1"))
                {
                    int px = Convert.ToInt32(c.Height / 3.7);
                    c.Font = new Font("微软雅黑", px, FontStyle.Bold, GraphicsUnit.Pixel);
                }
                else
                {
                    int px = Convert.ToInt32(c.Height / 3);
                    c.Font = new Font("微软雅黑", px, FontStyle.Bold, GraphicsUnit.Pixel);
                }
            }
            foreach (Control c in searchPanel.Controls)
            {
                c.Top = (searchPanel.Height - c.Height) / 2;
            }
            // Q's font was just reset in the loop above, so the text box follows the current
            // letter-key size.
            txtKeyword3.Font = new Font("微软雅黑", Q.Font.Size, FontStyle.Bold, GraphicsUnit.Pixel);
            if ((!string.IsNullOrEmpty(LangUtil.Lang) && LangUtil.Lang != "1"))
            {
                searchTips.Font = new Font("微软雅黑", 16, FontStyle.Regular, GraphicsUnit.Pixel);
            }
        }
        private void Keys_MouseDown(object sender, MouseEventArgs e)
        {
            // SendKeys types into the focused control, so the box takes focus before any key is
            // sent.
            if (!txtKeyword3.Focused) { txtKeyword3.Focus(); }

            VoiceUtil.Send(false);
            // Keys with no text, such as LA and RL, are ignored. Only BACKSPACE, SEARCH and ENTER
            // pass when empty.
            if (string.IsNullOrEmpty(((Control)sender).Text)&& (sender as Control).Name!= "BACKSPACE" && (sender as Control).Name != "SEARCH" && (sender as Control).Name != "ENTER")
            {
                return;
            }
            // Names are upper-cased, so the Previous control matches PREVIOUS.
            switch ((sender as Control).Name.ToUpper())
            {
                case "SEARCH":
                    //搜索
                    TransfEvent?.Invoke("ENTER");
                    break;
                case "PRINT":
                    TransfEvent?.Invoke("PRINT");
                    break;
                case "CLEAN":
                    TransfEvent?.Invoke("CLEAN");
                    break;
                case "BACKSPACE":
                    string key = txtKeyword3.Text;
                    // The search event gets the text minus its last character. With one character
                    // or none left, no search event is raised, but the backspace is still sent.
                    if (key.Length > 1)
                    {
                        TransfEvent_Search?.Invoke(key.Substring(0, key.Length - 1));
                    }
                    SendKeys.Send("{BackSpace}");
                    break;
                case "PGUP":
                    TransfEvent?.Invoke("PGUP");
                    break;
                case "PGDN":
                    TransfEvent?.Invoke("PGDN");
                    break;
                case "CLOSE":
                    TransfEvent?.Invoke("CLOSE");
                    break;
                // N00 types two zeros as separate sends.
                case "N00":
                    send("0");
                    send("0");
                    break;
                case "BLANK3":
                    send(".");
                    break;
                case "ENTER":
                    TransfEvent?.Invoke("ENTER");
                    break;
                case "PREVIOUS":
                    TransfEvent?.Invoke("PREVIOUS");
                    break;
                case "NEXTKEY":
                    TransfEvent?.Invoke("NEXTKEY");
                    break;
                case "SQ":
                    TransfEvent?.Invoke("SQ");
                    break;
                case "NOCODE":
                    TransfEvent?.Invoke("NOCODE");
                    break;
                default:
                    // Other keys, digits and ZOUZHI's "." included, are wrapped in braces so
                    // SendKeys sends them literally. The search event gets the current text with
                    // the key appended.
                    string s2 = ((Control)sender).Text;
                    send("{" + s2 + "}");
                    TransfEvent_Search?.Invoke(txtKeyword3.Text + s2);
                    break;
            }
        }

        private void send(string s)
        {
            // When KeyBoardValue.keytype is empty, SendKeys is used. Otherwise braces are stripped
            // and the key lower-cased to look up "vKey" + key, so "{Q}" becomes "vKeyq"; keys
            // missing from the table fall back to SendKeys.
            if (KeyBoardValue.keytype == "")
            {
                SendKeys.Send(s);
            }
            else
            {
                string str = s.Replace("{", "");
                str = str.Replace("}", "");
                str = str.ToLower();
                if (KeyBoardValue.dic.ContainsKey("vKey" + str))
                {
                    KeyBoardValue.keyPress(KeyBoardValue.dic["vKey" + str]);
                }
                else
                {
                    SendKeys.Send(s);
                }
            }
        }

        private void Label_Click(object sender, EventArgs e)
        {
            // The tip label lies over the text box, so clicking it hands focus to the box.
            if (sender.Equals(searchTips))
            {
                txtKeyword3.Focus();
            }
        }
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtKeyword3))
            {
                // The tip shows only while the box is empty.
                searchTips.Visible = txtKeyword3.Text.Length < 1;
            }
        }
        private void SearchFast_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void txtKeyword3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With detection on, each non-Enter character is buffered and the method returns
            // early. e.Handled stays false, so the character still reaches the box.
            if (_scan_nosearchnocode == "1")
            {
                // 1. 处理退格符
                if (e.KeyChar == 8) // 退格符ASCII码
                {
                    // Backspace drops the last buffered character without restarting the timer.
                    if (_scanBuffer.Length > 0)
                    {
                        _scanBuffer.Remove(_scanBuffer.Length - 1, 1);
                    }
                    return; // 直接返回，不处理退格
                }
                // 2. 记录输入开始时间（仅在第一个字符时）
                if (_scanBuffer.Length == 0 || txtKeyword3.TextLength == 0)
                {
                    // Timing starts at the first buffered character and is reset when Enter clears
                    // the buffer or the box is empty.
                    _scanBuffer.Clear();
                    _inputStartTime = DateTime.Now;
                }

                // 3. 累积当前字符到扫码枪输入缓冲区
                if (e.KeyChar != SCAN_END_CHAR) // 不直接添加回车，只用作判断依据
                {
                    _scanBuffer.Append(e.KeyChar);
                    return; // 继续收集字符，不触发任何操作，直到收到回车
                }
            }

            

            // 当收到回车时进行判断
            if (e.KeyChar == SCAN_END_CHAR)
            {
                // 计算字符串长度和时间间隔
                bool isScanInput = false;
                if (_scan_nosearchnocode == "1") {
                    // Example: 13 characters ending 200 ms after the first give 200 < 650 and
                    // raise ENTER_SMQ, while the same code typed over 2 s raises ENTER. Bursts
                    // under three characters always count as typing.
                    double totalMs = (DateTime.Now - _inputStartTime).TotalMilliseconds;
                    // 触发条件：长度≥3 且 平均输入时间<阈值
                    if (_scanBuffer.Length >= 3 && totalMs < (SCAN_THRESHOLD * _scanBuffer.Length))
                    {
                        isScanInput = true;
                    }
                

                // 清空缓冲区
                _scanBuffer.Clear();
                }
                // 阻止回车继续传递给后续处理，避免误触发其他操作
                e.Handled = true;

                // With detection off, isScanInput stays false, so Enter always raises ENTER;
                // e.Handled is set either way, keeping the Enter out of the box.
                if (isScanInput)
                {
                    TransfEvent?.Invoke("ENTER_SMQ");
                }
                else
                {
                    // 正常回车操作
                    TransfEvent?.Invoke("ENTER");
                }
            }
        }

        private void searchIcon_mic_Click_1(object sender, EventArgs e)
        {
            // The microphone and pen icons only raise MIC and HAND_INPUT.
            TransfEvent?.Invoke("MIC");
        }

        private void searchIcon_Click(object sender, EventArgs e)
        {
            TransfEvent?.Invoke("HAND_INPUT");
        }

        private void LA_DoubleClick(object sender, EventArgs e)
        {
        }

        private IContainer components;
        public Label searchIcon;
        public Label searchTips;
        public TextBox txtKeyword3;
        public RLabel searchPanel;
        private RLabel N7;
        private RLabel N4;
        private RLabel N1;
        private RLabel N00;
        private RLabel N8;
        private RLabel N5;
        private RLabel N2;
        private RLabel N0;
        private RLabel N9;
        private RLabel N6;
        private RLabel N3;
        private RLabel ZOUZHI;
        private RLabel Q;
        private RLabel W;
        private RLabel E;
        private RLabel R;
        private RLabel T;
        private RLabel Y;
        private RLabel U;
        private RLabel I;
        private RLabel O;
        private RLabel P;
        private RLabel A;
        private RLabel S;
        private RLabel D;
        private RLabel F;
        private RLabel G;
        private RLabel H;
        private RLabel J;
        private RLabel K;
        private RLabel L;
        private RLabel Z;
        private RLabel X;
        private RLabel C;
        private RLabel V;
        private RLabel B;
        private RLabel N;
        private RLabel M;
        public FlowLayoutPanel searchBack;
        public FlowLayoutPanel numerickeyboard;
        private RLabel LA;
        private RLabel RL;
        private RLabel SQ;
        private Panel panel1;
        public RLabel Previous;
        public RLabel NEXTKEY;
        public RLabel CLEAN;
        public RLabel BACKSPACE;
        public RLabel ENTER;
        public Label searchIcon_mic;
        public RLabel NOCODE;

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// numerickeyboard is docked right with top-down flow, so its columns are 7-4-1-00, 8-5-2-0
        /// and 9-6-3-ZOUZHI. searchBack fills the rest, flowing left to right in four rows whose
        /// add order Keyboard_Resize's index test depends on.
        /// </summary>
        private void InitializeComponent()
        {
            this.numerickeyboard = new FlowLayoutPanel();
            this.N7 = new RLabel();
            this.N4 = new RLabel();
            this.N1 = new RLabel();
            this.N00 = new RLabel();
            this.N8 = new RLabel();
            this.N5 = new RLabel();
            this.N2 = new RLabel();
            this.N0 = new RLabel();
            this.N9 = new RLabel();
            this.N6 = new RLabel();
            this.N3 = new RLabel();
            this.ZOUZHI = new RLabel();
            this.searchBack = new FlowLayoutPanel();
            this.searchPanel = new RLabel();
            this.searchIcon = new Label();
            this.searchIcon_mic = new Label();
            this.searchTips = new Label();
            this.txtKeyword3 = new TextBox();
            this.BACKSPACE = new RLabel();
            this.CLEAN = new RLabel();
            this.NOCODE = new RLabel();
            this.Previous = new RLabel();
            this.NEXTKEY = new RLabel();
            this.Q = new RLabel();
            this.W = new RLabel();
            this.E = new RLabel();
            this.R = new RLabel();
            this.T = new RLabel();
            this.Y = new RLabel();
            this.U = new RLabel();
            this.I = new RLabel();
            this.O = new RLabel();
            this.P = new RLabel();
            this.LA = new RLabel();
            this.A = new RLabel();
            this.S = new RLabel();
            this.D = new RLabel();
            this.F = new RLabel();
            this.G = new RLabel();
            this.H = new RLabel();
            this.J = new RLabel();
            this.K = new RLabel();
            this.L = new RLabel();
            this.RL = new RLabel();
            this.SQ = new RLabel();
            this.Z = new RLabel();
            this.X = new RLabel();
            this.C = new RLabel();
            this.V = new RLabel();
            this.B = new RLabel();
            this.N = new RLabel();
            this.M = new RLabel();
            this.ENTER = new RLabel();
            this.panel1 = new Panel();
            this.numerickeyboard.SuspendLayout();
            this.searchBack.SuspendLayout();
            this.searchPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // numerickeyboard
            // 
            this.numerickeyboard.BackColor = Color.Transparent;
            this.numerickeyboard.Controls.Add(this.N7);
            this.numerickeyboard.Controls.Add(this.N4);
            this.numerickeyboard.Controls.Add(this.N1);
            this.numerickeyboard.Controls.Add(this.N00);
            this.numerickeyboard.Controls.Add(this.N8);
            this.numerickeyboard.Controls.Add(this.N5);
            this.numerickeyboard.Controls.Add(this.N2);
            this.numerickeyboard.Controls.Add(this.N0);
            this.numerickeyboard.Controls.Add(this.N9);
            this.numerickeyboard.Controls.Add(this.N6);
            this.numerickeyboard.Controls.Add(this.N3);
            this.numerickeyboard.Controls.Add(this.ZOUZHI);
            this.numerickeyboard.Dock = DockStyle.Right;
            this.numerickeyboard.FlowDirection = FlowDirection.TopDown;
            this.numerickeyboard.Location = new Point(810, 0);
            this.numerickeyboard.Name = "numerickeyboard";
            this.numerickeyboard.Size = new Size(249, 294);
            this.numerickeyboard.TabIndex = 0;
            // 
            // N7
            // 
            this.N7._BackColor = Color.FromArgb(63, 88, 108);
            this.N7._Border = 0;
            this.N7._BorderColor = Color.White;
            this.N7._ForeColor = Color.White;
            this.N7._Radius = 15;
            this.N7.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N7.Location = new Point(0, 0);
            this.N7.Margin = new Padding(0);
            this.N7.Name = "N7";
            this.N7.Size = new Size(80, 70);
            this.N7.TabIndex = 0;
            this.N7.Text = "7";
            this.N7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // N4
            // 
            this.N4._BackColor = Color.FromArgb(63, 88, 108);
            this.N4._Border = 0;
            this.N4._BorderColor = Color.White;
            this.N4._ForeColor = Color.White;
            this.N4._Radius = 15;
            this.N4.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N4.Location = new Point(0, 74);
            this.N4.Margin = new Padding(0, 4, 0, 0);
            this.N4.Name = "N4";
            this.N4.Size = new Size(80, 70);
            this.N4.TabIndex = 3;
            this.N4.Text = "4";
            this.N4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // N1
            // 
            this.N1._BackColor = Color.FromArgb(63, 88, 108);
            this.N1._Border = 0;
            this.N1._BorderColor = Color.White;
            this.N1._ForeColor = Color.White;
            this.N1._Radius = 15;
            this.N1.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N1.Location = new Point(0, 148);
            this.N1.Margin = new Padding(0, 4, 0, 0);
            this.N1.Name = "N1";
            this.N1.Size = new Size(80, 70);
            this.N1.TabIndex = 6;
            this.N1.Text = "1";
            this.N1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // N00
            // 
            this.N00._BackColor = Color.FromArgb(63, 88, 108);
            this.N00._Border = 0;
            this.N00._BorderColor = Color.White;
            this.N00._ForeColor = Color.White;
            this.N00._Radius = 15;
            this.N00.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N00.Location = new Point(0, 222);
            this.N00.Margin = new Padding(0, 4, 0, 0);
            this.N00.Name = "N00";
            this.N00.Size = new Size(80, 70);
            this.N00.TabIndex = 9;
            this.N00.Text = "00";
            this.N00.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // N8
            // 
            this.N8._BackColor = Color.FromArgb(63, 88, 108);
            this.N8._Border = 0;
            this.N8._BorderColor = Color.White;
            this.N8._ForeColor = Color.White;
            this.N8._Radius = 15;
            this.N8.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N8.Location = new Point(84, 0);
            this.N8.Margin = new Padding(4, 0, 0, 0);
            this.N8.Name = "N8";
            this.N8.Size = new Size(80, 70);
            this.N8.TabIndex = 1;
            this.N8.Text = "8";
            this.N8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // N5
            // 
            this.N5._BackColor = Color.FromArgb(63, 88, 108);
            this.N5._Border = 0;
            this.N5._BorderColor = Color.White;
            this.N5._ForeColor = Color.White;
            this.N5._Radius = 15;
            this.N5.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N5.Location = new Point(84, 74);
            this.N5.Margin = new Padding(4, 4, 0, 0);
            this.N5.Name = "N5";
            this.N5.Size = new Size(80, 70);
            this.N5.TabIndex = 4;
            this.N5.Text = "5";
            this.N5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // N2
            // 
            this.N2._BackColor = Color.FromArgb(63, 88, 108);
            this.N2._Border = 0;
            this.N2._BorderColor = Color.White;
            this.N2._ForeColor = Color.White;
            this.N2._Radius = 15;
            this.N2.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N2.Location = new Point(84, 148);
            this.N2.Margin = new Padding(4, 4, 0, 0);
            this.N2.Name = "N2";
            this.N2.Size = new Size(80, 70);
            this.N2.TabIndex = 7;
            this.N2.Text = "2";
            this.N2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // N0
            // 
            this.N0._BackColor = Color.FromArgb(63, 88, 108);
            this.N0._Border = 0;
            this.N0._BorderColor = Color.White;
            this.N0._ForeColor = Color.White;
            this.N0._Radius = 15;
            this.N0.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N0.Location = new Point(84, 222);
            this.N0.Margin = new Padding(4, 4, 0, 0);
            this.N0.Name = "N0";
            this.N0.Size = new Size(80, 70);
            this.N0.TabIndex = 10;
            this.N0.Text = "0";
            this.N0.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // N9
            // 
            this.N9._BackColor = Color.FromArgb(63, 88, 108);
            this.N9._Border = 0;
            this.N9._BorderColor = Color.White;
            this.N9._ForeColor = Color.White;
            this.N9._Radius = 15;
            this.N9.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N9.Location = new Point(168, 0);
            this.N9.Margin = new Padding(4, 0, 0, 0);
            this.N9.Name = "N9";
            this.N9.Size = new Size(80, 70);
            this.N9.TabIndex = 2;
            this.N9.Text = "9";
            this.N9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // N6
            // 
            this.N6._BackColor = Color.FromArgb(63, 88, 108);
            this.N6._Border = 0;
            this.N6._BorderColor = Color.White;
            this.N6._ForeColor = Color.White;
            this.N6._Radius = 15;
            this.N6.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N6.Location = new Point(168, 74);
            this.N6.Margin = new Padding(4, 4, 0, 0);
            this.N6.Name = "N6";
            this.N6.Size = new Size(80, 70);
            this.N6.TabIndex = 5;
            this.N6.Text = "6";
            this.N6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // N3
            // 
            this.N3._BackColor = Color.FromArgb(63, 88, 108);
            this.N3._Border = 0;
            this.N3._BorderColor = Color.White;
            this.N3._ForeColor = Color.White;
            this.N3._Radius = 15;
            this.N3.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N3.Location = new Point(168, 148);
            this.N3.Margin = new Padding(4, 4, 0, 0);
            this.N3.Name = "N3";
            this.N3.Size = new Size(80, 70);
            this.N3.TabIndex = 8;
            this.N3.Text = "3";
            this.N3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ZOUZHI
            // 
            this.ZOUZHI._BackColor = Color.FromArgb(63, 88, 108);
            this.ZOUZHI._Border = 0;
            this.ZOUZHI._BorderColor = Color.White;
            this.ZOUZHI._ForeColor = Color.White;
            this.ZOUZHI._Radius = 15;
            this.ZOUZHI.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.ZOUZHI.Location = new Point(168, 222);
            this.ZOUZHI.Margin = new Padding(4, 4, 0, 0);
            this.ZOUZHI.Name = "ZOUZHI";
            this.ZOUZHI.Size = new Size(80, 70);
            this.ZOUZHI.TabIndex = 11;
            this.ZOUZHI.Text = ".";
            this.ZOUZHI.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // searchBack
            // 
            this.searchBack.BackColor = Color.Transparent;
            this.searchBack.Controls.Add(this.searchPanel);
            this.searchBack.Controls.Add(this.BACKSPACE);
            this.searchBack.Controls.Add(this.CLEAN);
            this.searchBack.Controls.Add(this.NOCODE);
            this.searchBack.Controls.Add(this.Previous);
            this.searchBack.Controls.Add(this.NEXTKEY);
            this.searchBack.Controls.Add(this.Q);
            this.searchBack.Controls.Add(this.W);
            this.searchBack.Controls.Add(this.E);
            this.searchBack.Controls.Add(this.R);
            this.searchBack.Controls.Add(this.T);
            this.searchBack.Controls.Add(this.Y);
            this.searchBack.Controls.Add(this.U);
            this.searchBack.Controls.Add(this.I);
            this.searchBack.Controls.Add(this.O);
            this.searchBack.Controls.Add(this.P);
            this.searchBack.Controls.Add(this.LA);
            this.searchBack.Controls.Add(this.A);
            this.searchBack.Controls.Add(this.S);
            this.searchBack.Controls.Add(this.D);
            this.searchBack.Controls.Add(this.F);
            this.searchBack.Controls.Add(this.G);
            this.searchBack.Controls.Add(this.H);
            this.searchBack.Controls.Add(this.J);
            this.searchBack.Controls.Add(this.K);
            this.searchBack.Controls.Add(this.L);
            this.searchBack.Controls.Add(this.RL);
            this.searchBack.Controls.Add(this.SQ);
            this.searchBack.Controls.Add(this.Z);
            this.searchBack.Controls.Add(this.X);
            this.searchBack.Controls.Add(this.C);
            this.searchBack.Controls.Add(this.V);
            this.searchBack.Controls.Add(this.B);
            this.searchBack.Controls.Add(this.N);
            this.searchBack.Controls.Add(this.M);
            this.searchBack.Controls.Add(this.ENTER);
            this.searchBack.Dock = DockStyle.Fill;
            this.searchBack.Location = new Point(0, 0);
            this.searchBack.Margin = new Padding(0);
            this.searchBack.Name = "searchBack";
            this.searchBack.Size = new Size(810, 294);
            this.searchBack.TabIndex = 0;
            // 
            // searchPanel
            // 
            this.searchPanel._BackColor = Color.FromArgb(63, 88, 108);
            this.searchPanel._Border = 0;
            this.searchPanel._BorderColor = Color.White;
            this.searchPanel._ForeColor = Color.White;
            this.searchPanel._Radius = 15;
            this.searchPanel.Controls.Add(this.searchIcon);
            this.searchPanel.Controls.Add(this.searchIcon_mic);
            this.searchPanel.Controls.Add(this.searchTips);
            this.searchPanel.Controls.Add(this.txtKeyword3);
            this.searchPanel.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.searchPanel.Location = new Point(0, 0);
            this.searchPanel.Margin = new Padding(0, 0, 4, 4);
            this.searchPanel.Name = "searchPanel";
            this.searchPanel.Size = new Size(401, 70);
            this.searchPanel.TabIndex = 1;
            this.searchPanel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // searchIcon
            // 
            this.searchIcon.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.searchIcon.BackColor = Color.Transparent;
            this.searchIcon.Image = Resources.pen;
            this.searchIcon.Location = new Point(360, 13);
            this.searchIcon.Name = "searchIcon";
            this.searchIcon.Size = new Size(36, 44);
            this.searchIcon.TabIndex = 0;
            this.searchIcon.Click += new EventHandler(this.searchIcon_Click);
            // 
            // searchIcon_mic
            // 
            this.searchIcon_mic.BackColor = Color.Transparent;
            this.searchIcon_mic.Image = Resources.mic_of;
            this.searchIcon_mic.Location = new Point(5, 15);
            this.searchIcon_mic.Name = "searchIcon_mic";
            this.searchIcon_mic.Size = new Size(33, 44);
            this.searchIcon_mic.TabIndex = 45;
            this.searchIcon_mic.Click += new EventHandler(this.searchIcon_mic_Click_1);
            // 
            // searchTips
            // 
            this.searchTips.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.searchTips.BackColor = Color.Transparent;
            this.searchTips.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.searchTips.ForeColor = Color.White;
            this.searchTips.Location = new Point(51, 3);
            this.searchTips.Name = "searchTips";
            this.searchTips.Size = new Size(303, 64);
            this.searchTips.TabIndex = 1;
            this.searchTips.Text = "条码/拼音码/编码/名称";
            this.searchTips.TextAlign = ContentAlignment.MiddleLeft;
            this.searchTips.Click += new EventHandler(this.Label_Click);
            // 
            // txtKeyword3
            // 
            this.txtKeyword3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtKeyword3.BackColor = Color.FromArgb(63, 88, 108);
            this.txtKeyword3.BorderStyle = BorderStyle.None;
            this.txtKeyword3.Font = new Font("微软雅黑", 30F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.txtKeyword3.ForeColor = Color.White;
            this.txtKeyword3.ImeMode = ImeMode.Disable;
            this.txtKeyword3.Location = new Point(45, 18);
            this.txtKeyword3.Name = "txtKeyword3";
            this.txtKeyword3.Size = new Size(288, 40);
            this.txtKeyword3.TabIndex = 0;
            this.txtKeyword3.TextChanged += new EventHandler(this.Text_TextChanged);
            this.txtKeyword3.KeyPress += new KeyPressEventHandler(this.txtKeyword3_KeyPress);
            // 
            // BACKSPACE
            // 
            this.BACKSPACE._BackColor = Color.FromArgb(104, 134, 154);
            this.BACKSPACE._Border = 0;
            this.BACKSPACE._BorderColor = Color.White;
            this.BACKSPACE._ForeColor = Color.White;
            this.BACKSPACE._Radius = 15;
            this.BACKSPACE.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BACKSPACE.Location = new Point(405, 0);
            this.BACKSPACE.Margin = new Padding(0, 0, 4, 4);
            this.BACKSPACE.Name = "BACKSPACE";
            this.BACKSPACE.Size = new Size(77, 70);
            this.BACKSPACE.TabIndex = 10;
            this.BACKSPACE.Text = "删除";
            this.BACKSPACE.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // CLEAN
            // 
            this.CLEAN._BackColor = Color.FromArgb(104, 134, 154);
            this.CLEAN._Border = 0;
            this.CLEAN._BorderColor = Color.White;
            this.CLEAN._ForeColor = Color.White;
            this.CLEAN._Radius = 15;
            this.CLEAN.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.CLEAN.Location = new Point(486, 0);
            this.CLEAN.Margin = new Padding(0, 0, 4, 4);
            this.CLEAN.Name = "CLEAN";
            this.CLEAN.Size = new Size(77, 70);
            this.CLEAN.TabIndex = 20;
            this.CLEAN.Text = "清空";
            this.CLEAN.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // NOCODE
            // 
            this.NOCODE._BackColor = Color.FromArgb(104, 134, 154);
            this.NOCODE._Border = 0;
            this.NOCODE._BorderColor = Color.White;
            this.NOCODE._ForeColor = Color.White;
            this.NOCODE._Radius = 15;
            this.NOCODE.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.NOCODE.Location = new Point(567, 0);
            this.NOCODE.Margin = new Padding(0, 0, 4, 4);
            this.NOCODE.Name = "NOCODE";
            this.NOCODE.Size = new Size(77, 70);
            this.NOCODE.TabIndex = 25;
            this.NOCODE.Text = "无码\r\n商品";
            this.NOCODE.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Previous
            // 
            this.Previous._BackColor = Color.FromArgb(104, 134, 154);
            this.Previous._Border = 0;
            this.Previous._BorderColor = Color.White;
            this.Previous._ForeColor = Color.White;
            this.Previous._Radius = 15;
            this.Previous.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Previous.Location = new Point(648, 0);
            this.Previous.Margin = new Padding(0, 0, 4, 4);
            this.Previous.Name = "Previous";
            this.Previous.Size = new Size(77, 70);
            this.Previous.TabIndex = 30;
            this.Previous.Text = "上一页";
            this.Previous.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // NEXTKEY
            // 
            this.NEXTKEY._BackColor = Color.FromArgb(104, 134, 154);
            this.NEXTKEY._Border = 0;
            this.NEXTKEY._BorderColor = Color.White;
            this.NEXTKEY._ForeColor = Color.White;
            this.NEXTKEY._Radius = 15;
            this.NEXTKEY.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.NEXTKEY.Location = new Point(729, 0);
            this.NEXTKEY.Margin = new Padding(0, 0, 4, 4);
            this.NEXTKEY.Name = "NEXTKEY";
            this.NEXTKEY.Size = new Size(77, 70);
            this.NEXTKEY.TabIndex = 40;
            this.NEXTKEY.Text = "下一页";
            this.NEXTKEY.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Q
            // 
            this.Q._BackColor = Color.FromArgb(63, 88, 108);
            this.Q._Border = 0;
            this.Q._BorderColor = Color.White;
            this.Q._ForeColor = Color.White;
            this.Q._Radius = 15;
            this.Q.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.Q.Location = new Point(0, 74);
            this.Q.Margin = new Padding(0, 0, 4, 4);
            this.Q.Name = "Q";
            this.Q.Size = new Size(77, 70);
            this.Q.TabIndex = 50;
            this.Q.Text = "Q";
            this.Q.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // W
            // 
            this.W._BackColor = Color.FromArgb(63, 88, 108);
            this.W._Border = 0;
            this.W._BorderColor = Color.White;
            this.W._ForeColor = Color.White;
            this.W._Radius = 15;
            this.W.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.W.Location = new Point(81, 74);
            this.W.Margin = new Padding(0, 0, 4, 4);
            this.W.Name = "W";
            this.W.Size = new Size(77, 70);
            this.W.TabIndex = 60;
            this.W.Text = "W";
            this.W.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // E
            // 
            this.E._BackColor = Color.FromArgb(63, 88, 108);
            this.E._Border = 0;
            this.E._BorderColor = Color.White;
            this.E._ForeColor = Color.White;
            this.E._Radius = 15;
            this.E.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.E.Location = new Point(162, 74);
            this.E.Margin = new Padding(0, 0, 4, 4);
            this.E.Name = "E";
            this.E.Size = new Size(77, 70);
            this.E.TabIndex = 70;
            this.E.Text = "E";
            this.E.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // R
            // 
            this.R._BackColor = Color.FromArgb(63, 88, 108);
            this.R._Border = 0;
            this.R._BorderColor = Color.White;
            this.R._ForeColor = Color.White;
            this.R._Radius = 15;
            this.R.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.R.Location = new Point(243, 74);
            this.R.Margin = new Padding(0, 0, 4, 4);
            this.R.Name = "R";
            this.R.Size = new Size(77, 70);
            this.R.TabIndex = 80;
            this.R.Text = "R";
            this.R.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // T
            // 
            this.T._BackColor = Color.FromArgb(63, 88, 108);
            this.T._Border = 0;
            this.T._BorderColor = Color.White;
            this.T._ForeColor = Color.White;
            this.T._Radius = 15;
            this.T.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.T.Location = new Point(324, 74);
            this.T.Margin = new Padding(0, 0, 4, 4);
            this.T.Name = "T";
            this.T.Size = new Size(77, 70);
            this.T.TabIndex = 90;
            this.T.Text = "T";
            this.T.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Y
            // 
            this.Y._BackColor = Color.FromArgb(63, 88, 108);
            this.Y._Border = 0;
            this.Y._BorderColor = Color.White;
            this.Y._ForeColor = Color.White;
            this.Y._Radius = 15;
            this.Y.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.Y.Location = new Point(405, 74);
            this.Y.Margin = new Padding(0, 0, 4, 4);
            this.Y.Name = "Y";
            this.Y.Size = new Size(77, 70);
            this.Y.TabIndex = 100;
            this.Y.Text = "Y";
            this.Y.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // U
            // 
            this.U._BackColor = Color.FromArgb(63, 88, 108);
            this.U._Border = 0;
            this.U._BorderColor = Color.White;
            this.U._ForeColor = Color.White;
            this.U._Radius = 15;
            this.U.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.U.Location = new Point(486, 74);
            this.U.Margin = new Padding(0, 0, 4, 4);
            this.U.Name = "U";
            this.U.Size = new Size(77, 70);
            this.U.TabIndex = 101;
            this.U.Text = "U";
            this.U.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // I
            // 
            this.I._BackColor = Color.FromArgb(63, 88, 108);
            this.I._Border = 0;
            this.I._BorderColor = Color.White;
            this.I._ForeColor = Color.White;
            this.I._Radius = 15;
            this.I.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.I.Location = new Point(567, 74);
            this.I.Margin = new Padding(0, 0, 4, 4);
            this.I.Name = "I";
            this.I.Size = new Size(77, 70);
            this.I.TabIndex = 111;
            this.I.Text = "I";
            this.I.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // O
            // 
            this.O._BackColor = Color.FromArgb(63, 88, 108);
            this.O._Border = 0;
            this.O._BorderColor = Color.White;
            this.O._ForeColor = Color.White;
            this.O._Radius = 15;
            this.O.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.O.Location = new Point(648, 74);
            this.O.Margin = new Padding(0, 0, 4, 4);
            this.O.Name = "O";
            this.O.Size = new Size(77, 70);
            this.O.TabIndex = 122;
            this.O.Text = "O";
            this.O.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // P
            // 
            this.P._BackColor = Color.FromArgb(63, 88, 108);
            this.P._Border = 0;
            this.P._BorderColor = Color.White;
            this.P._ForeColor = Color.White;
            this.P._Radius = 15;
            this.P.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.P.Location = new Point(729, 74);
            this.P.Margin = new Padding(0, 0, 4, 4);
            this.P.Name = "P";
            this.P.Size = new Size(77, 70);
            this.P.TabIndex = 133;
            this.P.Text = "P";
            this.P.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LA
            // 
            this.LA._BackColor = Color.FromArgb(63, 88, 108);
            this.LA._Border = 0;
            this.LA._BorderColor = Color.White;
            this.LA._ForeColor = Color.White;
            this.LA._Radius = 15;
            this.LA.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.LA.Location = new Point(0, 148);
            this.LA.Margin = new Padding(0, 0, 4, 4);
            this.LA.Name = "LA";
            this.LA.Size = new Size(35, 70);
            this.LA.TabIndex = 144;
            this.LA.TextAlign = ContentAlignment.MiddleCenter;
            this.LA.DoubleClick += new EventHandler(this.LA_DoubleClick);
            // 
            // A
            // 
            this.A._BackColor = Color.FromArgb(63, 88, 108);
            this.A._Border = 0;
            this.A._BorderColor = Color.White;
            this.A._ForeColor = Color.White;
            this.A._Radius = 15;
            this.A.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.A.Location = new Point(39, 148);
            this.A.Margin = new Padding(0, 0, 4, 4);
            this.A.Name = "A";
            this.A.Size = new Size(77, 70);
            this.A.TabIndex = 155;
            this.A.Text = "A";
            this.A.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // S
            // 
            this.S._BackColor = Color.FromArgb(63, 88, 108);
            this.S._Border = 0;
            this.S._BorderColor = Color.White;
            this.S._ForeColor = Color.White;
            this.S._Radius = 15;
            this.S.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.S.Location = new Point(120, 148);
            this.S.Margin = new Padding(0, 0, 4, 4);
            this.S.Name = "S";
            this.S.Size = new Size(77, 70);
            this.S.TabIndex = 166;
            this.S.Text = "S";
            this.S.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // D
            // 
            this.D._BackColor = Color.FromArgb(63, 88, 108);
            this.D._Border = 0;
            this.D._BorderColor = Color.White;
            this.D._ForeColor = Color.White;
            this.D._Radius = 15;
            this.D.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.D.Location = new Point(201, 148);
            this.D.Margin = new Padding(0, 0, 4, 4);
            this.D.Name = "D";
            this.D.Size = new Size(77, 70);
            this.D.TabIndex = 177;
            this.D.Text = "D";
            this.D.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // F
            // 
            this.F._BackColor = Color.FromArgb(63, 88, 108);
            this.F._Border = 0;
            this.F._BorderColor = Color.White;
            this.F._ForeColor = Color.White;
            this.F._Radius = 15;
            this.F.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.F.Location = new Point(282, 148);
            this.F.Margin = new Padding(0, 0, 4, 4);
            this.F.Name = "F";
            this.F.Size = new Size(77, 70);
            this.F.TabIndex = 188;
            this.F.Text = "F";
            this.F.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // G
            // 
            this.G._BackColor = Color.FromArgb(63, 88, 108);
            this.G._Border = 0;
            this.G._BorderColor = Color.White;
            this.G._ForeColor = Color.White;
            this.G._Radius = 15;
            this.G.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.G.Location = new Point(363, 148);
            this.G.Margin = new Padding(0, 0, 4, 4);
            this.G.Name = "G";
            this.G.Size = new Size(77, 70);
            this.G.TabIndex = 199;
            this.G.Text = "G";
            this.G.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // H
            // 
            this.H._BackColor = Color.FromArgb(63, 88, 108);
            this.H._Border = 0;
            this.H._BorderColor = Color.White;
            this.H._ForeColor = Color.White;
            this.H._Radius = 15;
            this.H.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.H.Location = new Point(444, 148);
            this.H.Margin = new Padding(0, 0, 4, 4);
            this.H.Name = "H";
            this.H.Size = new Size(77, 70);
            this.H.TabIndex = 200;
            this.H.Text = "H";
            this.H.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // J
            // 
            this.J._BackColor = Color.FromArgb(63, 88, 108);
            this.J._Border = 0;
            this.J._BorderColor = Color.White;
            this.J._ForeColor = Color.White;
            this.J._Radius = 15;
            this.J.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.J.Location = new Point(525, 148);
            this.J.Margin = new Padding(0, 0, 4, 4);
            this.J.Name = "J";
            this.J.Size = new Size(77, 70);
            this.J.TabIndex = 210;
            this.J.Text = "J";
            this.J.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // K
            // 
            this.K._BackColor = Color.FromArgb(63, 88, 108);
            this.K._Border = 0;
            this.K._BorderColor = Color.White;
            this.K._ForeColor = Color.White;
            this.K._Radius = 15;
            this.K.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.K.Location = new Point(606, 148);
            this.K.Margin = new Padding(0, 0, 4, 4);
            this.K.Name = "K";
            this.K.Size = new Size(77, 70);
            this.K.TabIndex = 220;
            this.K.Text = "K";
            this.K.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // L
            // 
            this.L._BackColor = Color.FromArgb(63, 88, 108);
            this.L._Border = 0;
            this.L._BorderColor = Color.White;
            this.L._ForeColor = Color.White;
            this.L._Radius = 15;
            this.L.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.L.Location = new Point(687, 148);
            this.L.Margin = new Padding(0, 0, 4, 4);
            this.L.Name = "L";
            this.L.Size = new Size(77, 70);
            this.L.TabIndex = 230;
            this.L.Text = "L";
            this.L.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // RL
            // 
            this.RL._BackColor = Color.FromArgb(63, 88, 108);
            this.RL._Border = 0;
            this.RL._BorderColor = Color.White;
            this.RL._ForeColor = Color.White;
            this.RL._Radius = 15;
            this.RL.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.RL.Location = new Point(768, 148);
            this.RL.Margin = new Padding(0, 0, 4, 4);
            this.RL.Name = "RL";
            this.RL.Size = new Size(35, 70);
            this.RL.TabIndex = 240;
            this.RL.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // SQ
            // 
            this.SQ._BackColor = Color.FromArgb(63, 88, 108);
            this.SQ._Border = 0;
            this.SQ._BorderColor = Color.White;
            this.SQ._ForeColor = Color.White;
            this.SQ._Radius = 15;
            this.SQ.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.SQ.Location = new Point(0, 222);
            this.SQ.Margin = new Padding(0, 0, 4, 4);
            this.SQ.Name = "SQ";
            this.SQ.Size = new Size(77, 70);
            this.SQ.TabIndex = 250;
            this.SQ.Text = "收起";
            this.SQ.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Z
            // 
            this.Z._BackColor = Color.FromArgb(63, 88, 108);
            this.Z._Border = 0;
            this.Z._BorderColor = Color.White;
            this.Z._ForeColor = Color.White;
            this.Z._Radius = 15;
            this.Z.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.Z.Location = new Point(81, 222);
            this.Z.Margin = new Padding(0, 0, 4, 4);
            this.Z.Name = "Z";
            this.Z.Size = new Size(77, 70);
            this.Z.TabIndex = 260;
            this.Z.Text = "Z";
            this.Z.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // X
            // 
            this.X._BackColor = Color.FromArgb(63, 88, 108);
            this.X._Border = 0;
            this.X._BorderColor = Color.White;
            this.X._ForeColor = Color.White;
            this.X._Radius = 15;
            this.X.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.X.Location = new Point(162, 222);
            this.X.Margin = new Padding(0, 0, 4, 4);
            this.X.Name = "X";
            this.X.Size = new Size(77, 70);
            this.X.TabIndex = 270;
            this.X.Text = "X";
            this.X.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // C
            // 
            this.C._BackColor = Color.FromArgb(63, 88, 108);
            this.C._Border = 0;
            this.C._BorderColor = Color.White;
            this.C._ForeColor = Color.White;
            this.C._Radius = 15;
            this.C.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.C.Location = new Point(243, 222);
            this.C.Margin = new Padding(0, 0, 4, 4);
            this.C.Name = "C";
            this.C.Size = new Size(77, 70);
            this.C.TabIndex = 280;
            this.C.Text = "C";
            this.C.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // V
            // 
            this.V._BackColor = Color.FromArgb(63, 88, 108);
            this.V._Border = 0;
            this.V._BorderColor = Color.White;
            this.V._ForeColor = Color.White;
            this.V._Radius = 15;
            this.V.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.V.Location = new Point(324, 222);
            this.V.Margin = new Padding(0, 0, 4, 4);
            this.V.Name = "V";
            this.V.Size = new Size(77, 70);
            this.V.TabIndex = 290;
            this.V.Text = "V";
            this.V.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // B
            // 
            this.B._BackColor = Color.FromArgb(63, 88, 108);
            this.B._Border = 0;
            this.B._BorderColor = Color.White;
            this.B._ForeColor = Color.White;
            this.B._Radius = 15;
            this.B.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.B.Location = new Point(405, 222);
            this.B.Margin = new Padding(0, 0, 4, 4);
            this.B.Name = "B";
            this.B.Size = new Size(77, 70);
            this.B.TabIndex = 300;
            this.B.Text = "B";
            this.B.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // N
            // 
            this.N._BackColor = Color.FromArgb(63, 88, 108);
            this.N._Border = 0;
            this.N._BorderColor = Color.White;
            this.N._ForeColor = Color.White;
            this.N._Radius = 15;
            this.N.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N.Location = new Point(486, 222);
            this.N.Margin = new Padding(0, 0, 4, 4);
            this.N.Name = "N";
            this.N.Size = new Size(77, 70);
            this.N.TabIndex = 310;
            this.N.Text = "N";
            this.N.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // M
            // 
            this.M._BackColor = Color.FromArgb(63, 88, 108);
            this.M._Border = 0;
            this.M._BorderColor = Color.White;
            this.M._ForeColor = Color.White;
            this.M._Radius = 15;
            this.M.Font = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.M.Location = new Point(567, 222);
            this.M.Margin = new Padding(0, 0, 4, 4);
            this.M.Name = "M";
            this.M.Size = new Size(77, 70);
            this.M.TabIndex = 320;
            this.M.Text = "M";
            this.M.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ENTER
            // 
            this.ENTER._BackColor = Color.FromArgb(104, 134, 154);
            this.ENTER._Border = 0;
            this.ENTER._BorderColor = Color.White;
            this.ENTER._ForeColor = Color.White;
            this.ENTER._Radius = 15;
            this.ENTER.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ENTER.Location = new Point(648, 222);
            this.ENTER.Margin = new Padding(0, 0, 4, 4);
            this.ENTER.Name = "ENTER";
            this.ENTER.Size = new Size(155, 70);
            this.ENTER.TabIndex = 400;
            this.ENTER.Text = "确认";
            this.ENTER.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.Controls.Add(this.searchBack);
            this.panel1.Controls.Add(this.numerickeyboard);
            this.panel1.Location = new Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1059, 294);
            this.panel1.TabIndex = 1;
            // 
            // KeyboardFullNew
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(3, 35, 24);
            this.Controls.Add(this.panel1);
            this.Name = "KeyboardFullNew";
            this.Size = new Size(1076, 310);
            this.Resize += new EventHandler(this.Keyboard_Resize);
            this.numerickeyboard.ResumeLayout(false);
            this.searchBack.ResumeLayout(false);
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Both delegates take one string: a command name for TransfEvent, or the expected search
        /// text for TransfEvent_Search.
        /// </summary>
        public delegate void TransfDelegate(string key);
        public delegate void TransfDelegate_Search(string key);
    }
   
}
