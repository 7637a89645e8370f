/*
 * An on-screen touch keyboard that types into the txtKeyword3 text box and reports command keys to
 * its host. The constructor hooks Keys_MouseDown onto every direct child of searchBack, and onto
 * the children of any XPanel among them. It then records the designer-time geometry of searchBack
 * and its children in _ctl. When the control's size changes, ControlAutoSize rescales every child
 * from that recorded geometry. Character keys reach the text box through SendKeys after focus is
 * moved there. Command keys raise TransfEvent with a string code.
 */
namespace Utility.Controls.Keyboard
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Utility.Properties;

    public class KeyboardFull : UserControl
    {
        private IContainer components;
        private Label searchTips;
        private RLabel A;
        private RLabel B;
        private Label BACKSPACE;
        private RLabel BLANK1;
        private RLabel BLANK2;
        private RLabel BLANK3;
        private RLabel C;
        public RLabel CLEAN;
        private RLabel D;
        private RLabel E;
        private Label ENTER;
        private RLabel F;
        private RLabel G;
        private RLabel H;
        private RLabel I;
        private RLabel J;
        private RLabel K;
        private RLabel L;
        private RLabel M;
        private RLabel N;
        private RLabel N0;
        private RLabel N00;
        private RLabel N1;
        private RLabel N2;
        private RLabel N3;
        private RLabel N4;
        private RLabel N5;
        private RLabel N6;
        private RLabel N7;
        private RLabel N8;
        private RLabel N9;
        public RLabel NEXTKEY;
        private RLabel O;
        private RLabel P;
        public RLabel Previous;
        private RLabel Q;
        private RLabel R;
        private RLabel S;
        private Panel SEARCH;
        private RLabel T;
        /// <summary>
        /// Raised with a command code such as "ENTER", "CLEAN", "PREVIOUS" or "NEXTKEY"; every
        /// raise site checks for null first, so having no subscriber is allowed.
        /// </summary>
        public event TransfDelegate TransfEvent;
        private RLabel U;
        private RLabel V;
        /// <summary>
        /// Besides being a letter key, W is the reference control that ControlAutoSize uses to
        /// compute its spacing deltas.
        /// </summary>
        private RLabel W;
        private RLabel X;
        private RLabel Y;
        private RLabel ZOUZHI;
        public RLabel searchPanel;
        public Panel searchBack;
        public TextBox txtKeyword3;
        private XPanel xPanel1;
        private RLabel xLabel58;
        private XPanel xPanel2;

        /// <summary>
        /// Index 0 holds searchBack's own rectangle, and indexes 1..N hold its children in Controls
        /// enumeration order. Adding, removing or reordering children after the snapshot misaligns
        /// this mapping.
        /// </summary>
        private List<ControlRect> _ctl = new List<ControlRect>();

        public KeyboardFull()
        {
            this.InitializeComponent();
            foreach (Control control in this.searchBack.Controls)
            {
                control.MouseDown += new MouseEventHandler(this.Keys_MouseDown);
                XPanel panel = control as XPanel;
                if (null != panel)
                {
                    foreach (Control itemControl in panel.Controls)
                    {
                        itemControl.MouseDown += new MouseEventHandler(this.Keys_MouseDown);
                    }
                }
            }
            // The snapshot must be taken here, before any resize, because ControlAutoSize scales
            // from these original values rather than from current ones.
            this.ControllInitializeSize(this.searchBack);
            this.SetStyle();
        }

        private void Keyboard_SizeChanged(object sender, EventArgs e)
        {
            // Rescales only the direct children of searchBack; controls nested inside XPanels or
            // searchPanel are positioned by their own docking or anchoring.
            this.ControlAutoSize(this.searchBack, this.W);
        }

        private void Keyboard_Resize(object sender, EventArgs e)
        {
        }

        private void Keys_MouseDown(object sender, MouseEventArgs e)
        {
            // Focus is moved first so the synthesized keystrokes below land in the text box
            // instead of the keyboard control.
            if (!this.txtKeyword3.Focused)
            {
                this.txtKeyword3.Focus();
            }
            Control control = sender as Control;
            // BACKSPACE and ENTER are image labels and SEARCH is a panel, so they have no text and
            // must be exempted. Keys with empty text, such as BLANK1 and BLANK2, are ignored here.
            if (string.IsNullOrEmpty(control.Text) && (((control.Name != "BACKSPACE") && (control.Name != "SEARCH")) && (control.Name != "ENTER")))
            {
                return;
            }
            // Matching on the upper-cased name lets the control named "Previous" hit the
            // "PREVIOUS" case.
            string upper = control.Name.ToUpper();
            switch (upper)
            {
                case "SEARCH":
                    {
                        if (null != this.TransfEvent)
                        {
                            this.TransfEvent("ENTER");
                        }
                        return;
                    }
                case "PRINT":
                    {
                        if (null != this.TransfEvent)
                        {
                            this.TransfEvent("PRINT");
                        }
                        return;
                    }
                case "CLEAN":
                    {
                        if (null != this.TransfEvent)
                        {
                            this.TransfEvent("CLEAN");
                        }
                        return;
                    }
                case "BACKSPACE":
                    {
                        SendKeys.Send("{BackSpace}");
                        return;
                    }
                case "PGUP":
                    {
                        if (null != this.TransfEvent)
                        {
                            this.TransfEvent("PGUP");
                        }
                        return;
                    }
                case "PGDN":
                    {
                        if (null != this.TransfEvent)
                        {
                            this.TransfEvent("PGDN");
                        }
                        return;
                    }
                case "CLOSE":
                    {
                        if (null != this.TransfEvent)
                        {
                            this.TransfEvent("CLOSE");
                        }
                        return;
                    }
                case "N00":
                    {
                        SendKeys.Send("0");
                        SendKeys.Send("0");
                        return;
                    }
                case "BLANK3":
                    {
                        SendKeys.Send(".");
                        return;
                    }
                case "ENTER":
                    {
                        if (null != this.TransfEvent)
                        {
                            this.TransfEvent("ENTER");
                        }
                        return;
                    }
                case "PREVIOUS":
                    {
                        if (null != this.TransfEvent)
                        {
                            this.TransfEvent("PREVIOUS");
                        }
                        return;
                    }
                case "NEXTKEY":
                    {
                        if (null != this.TransfEvent)
                        {
                            this.TransfEvent("NEXTKEY");
                        }
                        return;
                    }
                default:
                    {
                        // Uses the key's Text, not its Name, wrapped in braces so SendKeys treats
                        // it literally. For example, the control named X shows "Z" and sends
                        // "{Z}", and ZOUZHI sends "{.}".
                        SendKeys.Send("{" + ((Control)sender).Text + "}");
                        break;
                    }
            }
        }

        private void Label_Click(object sender, EventArgs e)
        {
            // The hint label sits over the text box, so a click on it is redirected to the text
            // box.
            if (sender.Equals(this.searchTips))
            {
                this.txtKeyword3.Focus();
            }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.txtKeyword3))
            {
                // The hint is visible only while the text box is empty.
                this.searchTips.Visible = this.txtKeyword3.Text.Length < 1;
            }
        }

        public void SetStyle()
        {
            // Toggling Visible raises VisibleChanged on this control before the handler is also
            // invoked directly.
            this.Visible = false;
            this.Visible = true;
            this.SearchFast_VisibleChanged(null, null);
        }

        /// <summary>
        /// Appends the container's rectangle and then one rectangle per direct child. Calling it
        /// again adds entries after the first snapshot, but ControlAutoSize reads only the first
        /// 1+N entries.
        /// </summary>
        public void ControllInitializeSize(Control _this)
        {
            ControlRect item;
            item.Left = _this.Left;
            item.Top = _this.Top;
            item.Width = _this.Width;
            item.Height = _this.Height;
            this._ctl.Add(item);
            foreach (Control control in _this.Controls)
            {
                ControlRect rect2;
                rect2.Left = control.Left;
                rect2.Top = control.Top;
                rect2.Width = control.Width;
                rect2.Height = control.Height;
                this._ctl.Add(rect2);
            }
        }

        /// <summary>
        /// Scales each child by the ratio of the container's current size to its recorded size
        /// (designer size 862 x 217). For example, at width 1000 the ratio is about 1.160, and W's
        /// horizontal gap term, left 76 minus width 59, gives 17. Then 17 * 1.160 = 19.72,
        /// truncated to 19, so widthDelta = 2. Each key is then moved 2 px left and widened by 2
        /// px.
        /// </summary>
        public void ControlAutoSize(Control _this, Control first)
        {
            int widthOffset = 0;
            // Above 900 px wide, the control's height is forced to 30% of the width (1000 gives
            // 300), and a 4 px offset is taken off widths and heights.
            if (_this.Width > 900)
            {
                widthOffset = 4;
                this.Height = Convert.ToInt32(0.3 * _this.Width);
            }
            float ratioWidth = ((float)_this.Width) / ((float)this._ctl[0].Width);
            float ratioHeight = ((float)_this.Height) / ((float)this._ctl[0].Height);
            int index = 1;
            int widthDelta = 0;
            int heightDelta = 0;
            foreach (Control controll in _this.Controls)
            {
                int left = this._ctl[index].Left;
                int top = this._ctl[index].Top;
                int ctlWidth = this._ctl[index].Width;
                int ctlHeight = this._ctl[index].Height;
                // Deltas are only computed when growing (ratio > 1). When shrinking they stay 0,
                // so plain proportional scaling applies.
                if ((controll.Equals(first) && (widthDelta == 0)) && (ratioWidth > 1f))
                {
                    widthDelta = ((int)((left - ctlWidth) * ratioWidth)) - (left - ctlWidth);
                }
                if ((controll.Equals(first) && (heightDelta == 0)) && (ratioHeight > 1f))
                {
                    heightDelta = ((int)((top - ctlHeight) * ratioHeight)) - (top - ctlHeight);
                }
                index++;
            }
            index = 1;
            foreach (Control controll2 in _this.Controls)
            {
                int left = this._ctl[index].Left;
                int top = this._ctl[index].Top;
                int ctlWidth = this._ctl[index].Width;
                int ctlHeight = this._ctl[index].Height;
                if (left != 0)
                {
                    // This first Left assignment is overwritten two lines below; the final Left is
                    // the scaled left minus widthDelta.
                    controll2.Left = ((int)(left * ratioWidth)) + widthOffset;
                    controll2.Width = ((int)(ctlWidth * ratioWidth)) + widthDelta - widthOffset;
                    controll2.Left = ((int)(left * ratioWidth)) - widthDelta;
                }
                else
                {
                    // Controls at the left edge keep their position and only have their width
                    // scaled.
                    controll2.Width = (int)(ctlWidth * ratioWidth) - widthOffset;
                }
                if (top != 0)
                {
                    controll2.Top = ((int)(top * ratioHeight)) + widthOffset;
                    controll2.Height = ((int)(ctlHeight * ratioHeight)) + heightDelta - widthOffset;
                    controll2.Top = ((int)(top * ratioHeight)) - heightDelta;
                }
                else
                {
                    controll2.Height = (int)(ctlHeight * ratioHeight);
                }
                index++;
                // The font size in pixels is 40% of the new height. A height of 65 gives 26, and
                // Convert.ToInt32 rounds halves to even.
                int fontPx = Convert.ToInt32(((double)controll2.Height) / 2.5);
                controll2.Font = new Font("微软雅黑", (float)fontPx, FontStyle.Bold, GraphicsUnit.Pixel);
                if (controll2.Name == "searchPanel")
                {
                    // The text box and hint are re-centred vertically inside the resized
                    // searchPanel, because their anchors do not centre them.
                    Control control3 = controll2.Controls.Find("txtKeyword3", true).FirstOrDefault();
                    if (control3 != null)
                    {
                        control3.Location = new Point(control3.Location.X, (controll2.Height - control3.Height) / 2);
                    }
                    Control control4 = controll2.Controls.Find("searchTips", true).FirstOrDefault();
                    if (control4 != null)
                    {
                        control4.Location = new Point(control4.Location.X, (controll2.Height - control4.Height) / 2);
                    }
                }
            }
        }

        private void SearchFast_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void txtKeyword3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A physical Enter key in the text box raises the same "ENTER" code as the on-screen
            // ENTER and SEARCH keys.
            if (e.KeyChar == '\r')
            {
                if (null != this.TransfEvent)
                {
                    this.TransfEvent("ENTER");
                }
            }
        }

        private void searchBack_Resize(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SizeChanged is subscribed only after the base size is set, so ControlAutoSize cannot run
        /// during construction while _ctl is still empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.searchBack = new Panel();
            this.xPanel2 = new XPanel();
            this.BACKSPACE = new Label();
            this.xPanel1 = new XPanel();
            this.ENTER = new Label();
            this.NEXTKEY = new RLabel();
            this.Previous = new RLabel();
            this.SEARCH = new Panel();
            this.N7 = new RLabel();
            this.N8 = new RLabel();
            this.Q = new RLabel();
            this.N9 = new RLabel();
            this.W = new RLabel();
            this.N4 = new RLabel();
            this.E = new RLabel();
            this.N5 = new RLabel();
            this.R = new RLabel();
            this.N6 = new RLabel();
            this.T = new RLabel();
            this.N1 = new RLabel();
            this.Y = new RLabel();
            this.N2 = new RLabel();
            this.U = new RLabel();
            this.N3 = new RLabel();
            this.I = new RLabel();
            this.N00 = new RLabel();
            this.O = new RLabel();
            this.N0 = new RLabel();
            this.P = new RLabel();
            this.ZOUZHI = new RLabel();
            this.BLANK1 = new RLabel();
            this.A = new RLabel();
            this.S = new RLabel();
            this.D = new RLabel();
            this.F = new RLabel();
            this.G = new RLabel();
            this.H = new RLabel();
            this.J = new RLabel();
            this.K = new RLabel();
            this.L = new RLabel();
            this.BLANK2 = new RLabel();
            this.BLANK3 = new RLabel();
            this.X = new RLabel();
            this.xLabel58 = new RLabel();
            this.C = new RLabel();
            this.V = new RLabel();
            this.B = new RLabel();
            this.N = new RLabel();
            this.M = new RLabel();
            this.CLEAN = new RLabel();
            this.searchPanel = new RLabel();
            this.searchTips = new Label();
            this.txtKeyword3 = new TextBox();
            this.searchBack.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.searchPanel.SuspendLayout();
            this.SuspendLayout();
            this.searchBack.BackColor = Color.Transparent;
            this.searchBack.Controls.Add(this.xPanel2);
            this.searchBack.Controls.Add(this.xPanel1);
            this.searchBack.Controls.Add(this.NEXTKEY);
            this.searchBack.Controls.Add(this.Previous);
            this.searchBack.Controls.Add(this.SEARCH);
            this.searchBack.Controls.Add(this.N7);
            this.searchBack.Controls.Add(this.N8);
            this.searchBack.Controls.Add(this.Q);
            this.searchBack.Controls.Add(this.N9);
            this.searchBack.Controls.Add(this.W);
            this.searchBack.Controls.Add(this.N4);
            this.searchBack.Controls.Add(this.E);
            this.searchBack.Controls.Add(this.N5);
            this.searchBack.Controls.Add(this.R);
            this.searchBack.Controls.Add(this.N6);
            this.searchBack.Controls.Add(this.T);
            this.searchBack.Controls.Add(this.N1);
            this.searchBack.Controls.Add(this.Y);
            this.searchBack.Controls.Add(this.N2);
            this.searchBack.Controls.Add(this.U);
            this.searchBack.Controls.Add(this.N3);
            this.searchBack.Controls.Add(this.I);
            this.searchBack.Controls.Add(this.N00);
            this.searchBack.Controls.Add(this.O);
            this.searchBack.Controls.Add(this.N0);
            this.searchBack.Controls.Add(this.P);
            this.searchBack.Controls.Add(this.ZOUZHI);
            this.searchBack.Controls.Add(this.BLANK1);
            this.searchBack.Controls.Add(this.A);
            this.searchBack.Controls.Add(this.S);
            this.searchBack.Controls.Add(this.D);
            this.searchBack.Controls.Add(this.F);
            this.searchBack.Controls.Add(this.G);
            this.searchBack.Controls.Add(this.H);
            this.searchBack.Controls.Add(this.J);
            this.searchBack.Controls.Add(this.K);
            this.searchBack.Controls.Add(this.L);
            this.searchBack.Controls.Add(this.BLANK2);
            this.searchBack.Controls.Add(this.BLANK3);
            this.searchBack.Controls.Add(this.X);
            this.searchBack.Controls.Add(this.xLabel58);
            this.searchBack.Controls.Add(this.C);
            this.searchBack.Controls.Add(this.V);
            this.searchBack.Controls.Add(this.B);
            this.searchBack.Controls.Add(this.N);
            this.searchBack.Controls.Add(this.M);
            this.searchBack.Controls.Add(this.CLEAN);
            this.searchBack.Controls.Add(this.searchPanel);
            this.searchBack.Dock = DockStyle.Fill;
            this.searchBack.Location = new Point(0, 0);
            this.searchBack.Margin = new Padding(5, 0, 0, 0);
            this.searchBack.Name = "searchBack";
            this.searchBack.Padding = new Padding(3, 0, 0, 0);
            this.searchBack.Size = new Size(0x35e, 0xd9);
            this.searchBack.TabIndex = 0;
            this.searchBack.Resize += new EventHandler(this.searchBack_Resize);
            this.xPanel2._BackColor = Color.FromArgb(0x68, 0x86, 0x9a);
            this.xPanel2._Border = 0;
            this.xPanel2._BorderColor = Color.White;
            this.xPanel2._Radius = 15;
            this.xPanel2.BackColor = Color.Transparent;
            this.xPanel2.BackgroundImageLayout = ImageLayout.Center;
            this.xPanel2.Controls.Add(this.BACKSPACE);
            this.xPanel2.Location = new Point(0x14f, 8);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new Size(0x4b, 0x2f);
            this.xPanel2.TabIndex = 0x27;
            this.BACKSPACE.BackColor = Color.Transparent;
            this.BACKSPACE.Dock = DockStyle.Fill;
            this.BACKSPACE.Image = Resources.del;
            this.BACKSPACE.Location = new Point(0, 0);
            this.BACKSPACE.Name = "BACKSPACE";
            this.BACKSPACE.Size = new Size(0x4b, 0x2f);
            this.BACKSPACE.TabIndex = 0;
            this.xPanel1._BackColor = Color.FromArgb(0x68, 0x86, 0x9a);
            this.xPanel1._Border = 0;
            this.xPanel1._BorderColor = Color.White;
            this.xPanel1._Radius = 15;
            this.xPanel1.BackColor = Color.Transparent;
            this.xPanel1.BackgroundImage = Resources.key_xs_confirm;
            this.xPanel1.BackgroundImageLayout = ImageLayout.Center;
            this.xPanel1.Controls.Add(this.ENTER);
            this.xPanel1.Location = new Point(530, 0xa6);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new Size(0x7d, 0x2f);
            this.xPanel1.TabIndex = 0x26;
            this.ENTER.BackColor = Color.Transparent;
            this.ENTER.Dock = DockStyle.Fill;
            this.ENTER.Image = Resources.enter;
            this.ENTER.Location = new Point(0, 0);
            this.ENTER.Name = "ENTER";
            this.ENTER.Size = new Size(0x7d, 0x2f);
            this.ENTER.TabIndex = 0;
            this.NEXTKEY._BackColor = Color.FromArgb(0x68, 0x86, 0x9a);
            this.NEXTKEY._Border = 0;
            this.NEXTKEY._BorderColor = Color.White;
            this.NEXTKEY._ForeColor = Color.White;
            this.NEXTKEY._Radius = 15;
            this.NEXTKEY.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.NEXTKEY.Location = new Point(0x243, 8);
            this.NEXTKEY.Margin = new Padding(3, 8, 3, 0);
            this.NEXTKEY.Name = "NEXTKEY";
            this.NEXTKEY.Size = new Size(0x4c, 0x2f);
            this.NEXTKEY.TabIndex = 0x25;
            this.NEXTKEY.Text = "下一页";
            this.NEXTKEY.TextAlign = ContentAlignment.MiddleCenter;
            this.Previous._BackColor = Color.FromArgb(0x68, 0x86, 0x9a);
            this.Previous._Border = 0;
            this.Previous._BorderColor = Color.White;
            this.Previous._ForeColor = Color.White;
            this.Previous._Radius = 15;
            this.Previous.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Previous.Location = new Point(0x1f1, 8);
            this.Previous.Margin = new Padding(3, 8, 3, 0);
            this.Previous.Name = "Previous";
            this.Previous.Size = new Size(0x4c, 0x2f);
            this.Previous.TabIndex = 0x24;
            this.Previous.Text = "上一页";
            this.Previous.TextAlign = ContentAlignment.MiddleCenter;
            this.SEARCH.BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.SEARCH.BackgroundImage = Resources.icon_search;
            this.SEARCH.BackgroundImageLayout = ImageLayout.Zoom;
            this.SEARCH.ImeMode = ImeMode.Off;
            this.SEARCH.Location = new Point(0x120, 0x12);
            this.SEARCH.Name = "SEARCH";
            this.SEARCH.Size = new Size(30, 30);
            this.SEARCH.TabIndex = 0x22;
            this.N7._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.N7._Border = 0;
            this.N7._BorderColor = Color.White;
            this.N7._ForeColor = Color.White;
            this.N7._Radius = 15;
            this.N7.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N7.Location = new Point(0x29a, 8);
            this.N7.Margin = new Padding(8, 8, 0, 0);
            this.N7.Name = "N7";
            this.N7.Size = new Size(0x3b, 0x2f);
            this.N7.TabIndex = 0;
            this.N7.Text = "7";
            this.N7.TextAlign = ContentAlignment.MiddleCenter;
            this.N8._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.N8._Border = 0;
            this.N8._BorderColor = Color.White;
            this.N8._ForeColor = Color.White;
            this.N8._Radius = 15;
            this.N8.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N8.Location = new Point(0x2db, 8);
            this.N8.Margin = new Padding(8, 8, 0, 0);
            this.N8.Name = "N8";
            this.N8.Size = new Size(0x3b, 0x2f);
            this.N8.TabIndex = 1;
            this.N8.Text = "8";
            this.N8.TextAlign = ContentAlignment.MiddleCenter;
            this.Q._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.Q._Border = 0;
            this.Q._BorderColor = Color.White;
            this.Q._ForeColor = Color.White;
            this.Q._Radius = 15;
            this.Q.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.Q.Location = new Point(11, 0x3d);
            this.Q.Margin = new Padding(4);
            this.Q.Name = "Q";
            this.Q.Size = new Size(0x3b, 0x2f);
            this.Q.TabIndex = 4;
            this.Q.Text = "Q";
            this.Q.TextAlign = ContentAlignment.MiddleCenter;
            this.N9._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.N9._Border = 0;
            this.N9._BorderColor = Color.White;
            this.N9._ForeColor = Color.White;
            this.N9._Radius = 15;
            this.N9.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N9.Location = new Point(0x31c, 8);
            this.N9.Margin = new Padding(8, 8, 0, 0);
            this.N9.Name = "N9";
            this.N9.Size = new Size(0x3b, 0x2f);
            this.N9.TabIndex = 2;
            this.N9.Text = "9";
            this.N9.TextAlign = ContentAlignment.MiddleCenter;
            this.W._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.W._Border = 0;
            this.W._BorderColor = Color.White;
            this.W._ForeColor = Color.White;
            this.W._Radius = 15;
            this.W.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.W.Location = new Point(0x4c, 0x3d);
            this.W.Margin = new Padding(4);
            this.W.Name = "W";
            this.W.Size = new Size(0x3b, 0x2f);
            this.W.TabIndex = 5;
            this.W.Text = "W";
            this.W.TextAlign = ContentAlignment.MiddleCenter;
            this.N4._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.N4._Border = 0;
            this.N4._BorderColor = Color.White;
            this.N4._ForeColor = Color.White;
            this.N4._Radius = 15;
            this.N4.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N4.Location = new Point(0x29b, 60);
            this.N4.Margin = new Padding(8, 8, 0, 0);
            this.N4.Name = "N4";
            this.N4.Size = new Size(0x3b, 0x2f);
            this.N4.TabIndex = 3;
            this.N4.Text = "4";
            this.N4.TextAlign = ContentAlignment.MiddleCenter;
            this.E._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.E._Border = 0;
            this.E._BorderColor = Color.White;
            this.E._ForeColor = Color.White;
            this.E._Radius = 15;
            this.E.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.E.Location = new Point(0x8d, 60);
            this.E.Margin = new Padding(4);
            this.E.Name = "E";
            this.E.Size = new Size(0x3b, 0x2f);
            this.E.TabIndex = 6;
            this.E.Text = "E";
            this.E.TextAlign = ContentAlignment.MiddleCenter;
            this.N5._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.N5._Border = 0;
            this.N5._BorderColor = Color.White;
            this.N5._ForeColor = Color.White;
            this.N5._Radius = 15;
            this.N5.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N5.Location = new Point(0x2db, 60);
            this.N5.Margin = new Padding(8, 8, 0, 0);
            this.N5.Name = "N5";
            this.N5.Size = new Size(0x3b, 0x2f);
            this.N5.TabIndex = 4;
            this.N5.Text = "5";
            this.N5.TextAlign = ContentAlignment.MiddleCenter;
            this.R._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.R._Border = 0;
            this.R._BorderColor = Color.White;
            this.R._ForeColor = Color.White;
            this.R._Radius = 15;
            this.R.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.R.Location = new Point(0xce, 60);
            this.R.Margin = new Padding(4);
            this.R.Name = "R";
            this.R.Size = new Size(0x3b, 0x2f);
            this.R.TabIndex = 7;
            this.R.Text = "R";
            this.R.TextAlign = ContentAlignment.MiddleCenter;
            this.N6._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.N6._Border = 0;
            this.N6._BorderColor = Color.White;
            this.N6._ForeColor = Color.White;
            this.N6._Radius = 15;
            this.N6.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N6.Location = new Point(0x31c, 60);
            this.N6.Margin = new Padding(8, 8, 0, 0);
            this.N6.Name = "N6";
            this.N6.Size = new Size(0x3b, 0x2f);
            this.N6.TabIndex = 5;
            this.N6.Text = "6";
            this.N6.TextAlign = ContentAlignment.MiddleCenter;
            this.T._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.T._Border = 0;
            this.T._BorderColor = Color.White;
            this.T._ForeColor = Color.White;
            this.T._Radius = 15;
            this.T.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.T.Location = new Point(0x10f, 60);
            this.T.Margin = new Padding(4);
            this.T.Name = "T";
            this.T.Size = new Size(0x3b, 0x2f);
            this.T.TabIndex = 8;
            this.T.Text = "T";
            this.T.TextAlign = ContentAlignment.MiddleCenter;
            this.N1._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.N1._Border = 0;
            this.N1._BorderColor = Color.White;
            this.N1._ForeColor = Color.White;
            this.N1._Radius = 15;
            this.N1.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N1.Location = new Point(0x29b, 0x71);
            this.N1.Margin = new Padding(8, 8, 0, 0);
            this.N1.Name = "N1";
            this.N1.Size = new Size(0x3b, 0x2f);
            this.N1.TabIndex = 6;
            this.N1.Text = "1";
            this.N1.TextAlign = ContentAlignment.MiddleCenter;
            this.Y._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.Y._Border = 0;
            this.Y._BorderColor = Color.White;
            this.Y._ForeColor = Color.White;
            this.Y._Radius = 15;
            this.Y.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.Y.Location = new Point(0x150, 60);
            this.Y.Margin = new Padding(4);
            this.Y.Name = "Y";
            this.Y.Size = new Size(0x3b, 0x2f);
            this.Y.TabIndex = 9;
            this.Y.Text = "Y";
            this.Y.TextAlign = ContentAlignment.MiddleCenter;
            this.N2._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.N2._Border = 0;
            this.N2._BorderColor = Color.White;
            this.N2._ForeColor = Color.White;
            this.N2._Radius = 15;
            this.N2.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N2.Location = new Point(0x2db, 0x71);
            this.N2.Margin = new Padding(8, 8, 0, 0);
            this.N2.Name = "N2";
            this.N2.Size = new Size(0x3b, 0x2f);
            this.N2.TabIndex = 7;
            this.N2.Text = "2";
            this.N2.TextAlign = ContentAlignment.MiddleCenter;
            this.U._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.U._Border = 0;
            this.U._BorderColor = Color.White;
            this.U._ForeColor = Color.White;
            this.U._Radius = 15;
            this.U.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.U.Location = new Point(0x191, 60);
            this.U.Margin = new Padding(4);
            this.U.Name = "U";
            this.U.Size = new Size(0x3b, 0x2f);
            this.U.TabIndex = 10;
            this.U.Text = "U";
            this.U.TextAlign = ContentAlignment.MiddleCenter;
            this.N3._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.N3._Border = 0;
            this.N3._BorderColor = Color.White;
            this.N3._ForeColor = Color.White;
            this.N3._Radius = 15;
            this.N3.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N3.Location = new Point(0x31c, 0x71);
            this.N3.Margin = new Padding(8, 8, 0, 0);
            this.N3.Name = "N3";
            this.N3.Size = new Size(0x3b, 0x2f);
            this.N3.TabIndex = 8;
            this.N3.Text = "3";
            this.N3.TextAlign = ContentAlignment.MiddleCenter;
            this.I._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.I._Border = 0;
            this.I._BorderColor = Color.White;
            this.I._ForeColor = Color.White;
            this.I._Radius = 15;
            this.I.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.I.Location = new Point(0x1d2, 60);
            this.I.Margin = new Padding(4);
            this.I.Name = "I";
            this.I.Size = new Size(0x3b, 0x2f);
            this.I.TabIndex = 11;
            this.I.Text = "I";
            this.I.TextAlign = ContentAlignment.MiddleCenter;
            this.N00._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.N00._Border = 0;
            this.N00._BorderColor = Color.White;
            this.N00._ForeColor = Color.White;
            this.N00._Radius = 15;
            this.N00.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N00.Location = new Point(0x29b, 0xa6);
            this.N00.Margin = new Padding(8, 8, 0, 8);
            this.N00.Name = "N00";
            this.N00.Size = new Size(0x3b, 0x2f);
            this.N00.TabIndex = 11;
            this.N00.Text = "00";
            this.N00.TextAlign = ContentAlignment.MiddleCenter;
            this.O._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.O._Border = 0;
            this.O._BorderColor = Color.White;
            this.O._ForeColor = Color.White;
            this.O._Radius = 15;
            this.O.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.O.Location = new Point(0x213, 60);
            this.O.Margin = new Padding(4);
            this.O.Name = "O";
            this.O.Size = new Size(0x3b, 0x2f);
            this.O.TabIndex = 12;
            this.O.Text = "O";
            this.O.TextAlign = ContentAlignment.MiddleCenter;
            this.N0._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.N0._Border = 0;
            this.N0._BorderColor = Color.White;
            this.N0._ForeColor = Color.White;
            this.N0._Radius = 15;
            this.N0.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N0.Location = new Point(0x2db, 0xa6);
            this.N0.Margin = new Padding(8, 8, 0, 8);
            this.N0.Name = "N0";
            this.N0.Size = new Size(0x3b, 0x2f);
            this.N0.TabIndex = 9;
            this.N0.Text = "0";
            this.N0.TextAlign = ContentAlignment.MiddleCenter;
            this.P._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.P._Border = 0;
            this.P._BorderColor = Color.White;
            this.P._ForeColor = Color.White;
            this.P._Radius = 15;
            this.P.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.P.Location = new Point(0x254, 60);
            this.P.Margin = new Padding(4);
            this.P.Name = "P";
            this.P.Size = new Size(0x3b, 0x2f);
            this.P.TabIndex = 13;
            this.P.Text = "P";
            this.P.TextAlign = ContentAlignment.MiddleCenter;
            this.ZOUZHI._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.ZOUZHI._Border = 0;
            this.ZOUZHI._BorderColor = Color.White;
            this.ZOUZHI._ForeColor = Color.White;
            this.ZOUZHI._Radius = 15;
            this.ZOUZHI.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.ZOUZHI.Location = new Point(0x31c, 0xa6);
            this.ZOUZHI.Margin = new Padding(50, 8, 0, 8);
            this.ZOUZHI.Name = "ZOUZHI";
            this.ZOUZHI.Size = new Size(0x3b, 0x2f);
            this.ZOUZHI.TabIndex = 10;
            this.ZOUZHI.Text = ".";
            this.ZOUZHI.TextAlign = ContentAlignment.MiddleCenter;
            this.BLANK1._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.BLANK1._Border = 0;
            this.BLANK1._BorderColor = Color.White;
            this.BLANK1._ForeColor = Color.Black;
            this.BLANK1._Radius = 15;
            this.BLANK1.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.BLANK1.Location = new Point(11, 0x72);
            this.BLANK1.Margin = new Padding(4);
            this.BLANK1.Name = "BLANK1";
            this.BLANK1.Size = new Size(0x1a, 0x2f);
            this.BLANK1.TabIndex = 14;
            this.BLANK1.TextAlign = ContentAlignment.MiddleCenter;
            this.A._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.A._Border = 0;
            this.A._BorderColor = Color.White;
            this.A._ForeColor = Color.White;
            this.A._Radius = 15;
            this.A.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.A.Location = new Point(0x2c, 0x72);
            this.A.Margin = new Padding(4);
            this.A.Name = "A";
            this.A.Size = new Size(0x3b, 0x2f);
            this.A.TabIndex = 15;
            this.A.Text = "A";
            this.A.TextAlign = ContentAlignment.MiddleCenter;
            this.S._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.S._Border = 0;
            this.S._BorderColor = Color.White;
            this.S._ForeColor = Color.White;
            this.S._Radius = 15;
            this.S.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.S.Location = new Point(0x6d, 0x71);
            this.S.Margin = new Padding(4);
            this.S.Name = "S";
            this.S.Size = new Size(0x3b, 0x2f);
            this.S.TabIndex = 0x10;
            this.S.Text = "S";
            this.S.TextAlign = ContentAlignment.MiddleCenter;
            this.D._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.D._Border = 0;
            this.D._BorderColor = Color.White;
            this.D._ForeColor = Color.White;
            this.D._Radius = 15;
            this.D.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.D.Location = new Point(0xae, 0x71);
            this.D.Margin = new Padding(4);
            this.D.Name = "D";
            this.D.Size = new Size(0x3b, 0x2f);
            this.D.TabIndex = 0x11;
            this.D.Text = "D";
            this.D.TextAlign = ContentAlignment.MiddleCenter;
            this.F._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.F._Border = 0;
            this.F._BorderColor = Color.White;
            this.F._ForeColor = Color.White;
            this.F._Radius = 15;
            this.F.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.F.Location = new Point(0xef, 0x71);
            this.F.Margin = new Padding(4);
            this.F.Name = "F";
            this.F.Size = new Size(0x3b, 0x2f);
            this.F.TabIndex = 0x12;
            this.F.Text = "F";
            this.F.TextAlign = ContentAlignment.MiddleCenter;
            this.G._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.G._Border = 0;
            this.G._BorderColor = Color.White;
            this.G._ForeColor = Color.White;
            this.G._Radius = 15;
            this.G.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.G.Location = new Point(0x130, 0x71);
            this.G.Margin = new Padding(4);
            this.G.Name = "G";
            this.G.Size = new Size(0x3b, 0x2f);
            this.G.TabIndex = 0x13;
            this.G.Text = "G";
            this.G.TextAlign = ContentAlignment.MiddleCenter;
            this.H._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.H._Border = 0;
            this.H._BorderColor = Color.White;
            this.H._ForeColor = Color.White;
            this.H._Radius = 15;
            this.H.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.H.Location = new Point(0x171, 0x71);
            this.H.Margin = new Padding(4);
            this.H.Name = "H";
            this.H.Size = new Size(0x3b, 0x2f);
            this.H.TabIndex = 20;
            this.H.Text = "H";
            this.H.TextAlign = ContentAlignment.MiddleCenter;
            this.J._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.J._Border = 0;
            this.J._BorderColor = Color.White;
            this.J._ForeColor = Color.White;
            this.J._Radius = 15;
            this.J.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.J.Location = new Point(0x1b2, 0x71);
            this.J.Margin = new Padding(4);
            this.J.Name = "J";
            this.J.Size = new Size(0x3b, 0x2f);
            this.J.TabIndex = 0x15;
            this.J.Text = "J";
            this.J.TextAlign = ContentAlignment.MiddleCenter;
            this.K._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.K._Border = 0;
            this.K._BorderColor = Color.White;
            this.K._ForeColor = Color.White;
            this.K._Radius = 15;
            this.K.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.K.Location = new Point(0x1f3, 0x71);
            this.K.Margin = new Padding(4);
            this.K.Name = "K";
            this.K.Size = new Size(0x3b, 0x2f);
            this.K.TabIndex = 0x16;
            this.K.Text = "K";
            this.K.TextAlign = ContentAlignment.MiddleCenter;
            this.L._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.L._Border = 0;
            this.L._BorderColor = Color.White;
            this.L._ForeColor = Color.White;
            this.L._Radius = 15;
            this.L.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.L.Location = new Point(0x234, 0x71);
            this.L.Margin = new Padding(4);
            this.L.Name = "L";
            this.L.Size = new Size(0x3b, 0x2f);
            this.L.TabIndex = 0x17;
            this.L.Text = "L";
            this.L.TextAlign = ContentAlignment.MiddleCenter;
            this.BLANK2._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.BLANK2._Border = 0;
            this.BLANK2._BorderColor = Color.White;
            this.BLANK2._ForeColor = Color.White;
            this.BLANK2._Radius = 15;
            this.BLANK2.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.BLANK2.Location = new Point(0x275, 0x71);
            this.BLANK2.Margin = new Padding(4);
            this.BLANK2.Name = "BLANK2";
            this.BLANK2.Size = new Size(0x1a, 0x2f);
            this.BLANK2.TabIndex = 0x18;
            this.BLANK2.TextAlign = ContentAlignment.MiddleCenter;
            this.BLANK3._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.BLANK3._Border = 0;
            this.BLANK3._BorderColor = Color.White;
            this.BLANK3._ForeColor = Color.White;
            this.BLANK3._Radius = 15;
            this.BLANK3.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.BLANK3.Location = new Point(10, 0xa7);
            this.BLANK3.Margin = new Padding(4);
            this.BLANK3.Name = "BLANK3";
            this.BLANK3.Size = new Size(0x3b, 0x2f);
            this.BLANK3.TabIndex = 0x19;
            this.BLANK3.TextAlign = ContentAlignment.MiddleCenter;
            this.X._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.X._Border = 0;
            this.X._BorderColor = Color.White;
            this.X._ForeColor = Color.White;
            this.X._Radius = 15;
            this.X.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.X.Location = new Point(0x4b, 0xa6);
            this.X.Margin = new Padding(4);
            this.X.Name = "X";
            this.X.Size = new Size(0x3b, 0x2f);
            this.X.TabIndex = 0x1a;
            this.X.Text = "Z";
            this.X.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel58._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.xLabel58._Border = 0;
            this.xLabel58._BorderColor = Color.White;
            this.xLabel58._ForeColor = Color.White;
            this.xLabel58._Radius = 15;
            this.xLabel58.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.xLabel58.Location = new Point(140, 0xa6);
            this.xLabel58.Margin = new Padding(4);
            this.xLabel58.Name = "xLabel58";
            this.xLabel58.Size = new Size(0x3b, 0x2f);
            this.xLabel58.TabIndex = 0x1b;
            this.xLabel58.Text = "X";
            this.xLabel58.TextAlign = ContentAlignment.MiddleCenter;
            this.C._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.C._Border = 0;
            this.C._BorderColor = Color.White;
            this.C._ForeColor = Color.White;
            this.C._Radius = 15;
            this.C.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.C.Location = new Point(0xcd, 0xa7);
            this.C.Margin = new Padding(4);
            this.C.Name = "C";
            this.C.Size = new Size(0x3b, 0x2f);
            this.C.TabIndex = 0x1c;
            this.C.Text = "C";
            this.C.TextAlign = ContentAlignment.MiddleCenter;
            this.V._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.V._Border = 0;
            this.V._BorderColor = Color.White;
            this.V._ForeColor = Color.White;
            this.V._Radius = 15;
            this.V.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.V.Location = new Point(270, 0xa7);
            this.V.Margin = new Padding(4);
            this.V.Name = "V";
            this.V.Size = new Size(0x3b, 0x2f);
            this.V.TabIndex = 0x1d;
            this.V.Text = "V";
            this.V.TextAlign = ContentAlignment.MiddleCenter;
            this.B._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.B._Border = 0;
            this.B._BorderColor = Color.White;
            this.B._ForeColor = Color.White;
            this.B._Radius = 15;
            this.B.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.B.Location = new Point(0x14f, 0xa7);
            this.B.Margin = new Padding(4);
            this.B.Name = "B";
            this.B.Size = new Size(0x3b, 0x2f);
            this.B.TabIndex = 30;
            this.B.Text = "B";
            this.B.TextAlign = ContentAlignment.MiddleCenter;
            this.N._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.N._Border = 0;
            this.N._BorderColor = Color.White;
            this.N._ForeColor = Color.White;
            this.N._Radius = 15;
            this.N.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.N.Location = new Point(400, 0xa6);
            this.N.Margin = new Padding(4);
            this.N.Name = "N";
            this.N.Size = new Size(0x3b, 0x2f);
            this.N.TabIndex = 0x1f;
            this.N.Text = "N";
            this.N.TextAlign = ContentAlignment.MiddleCenter;
            this.M._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.M._Border = 0;
            this.M._BorderColor = Color.White;
            this.M._ForeColor = Color.White;
            this.M._Radius = 15;
            this.M.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.M.Location = new Point(0x1d1, 0xa6);
            this.M.Margin = new Padding(4);
            this.M.Name = "M";
            this.M.Size = new Size(0x3b, 0x2f);
            this.M.TabIndex = 0x20;
            this.M.Text = "M";
            this.M.TextAlign = ContentAlignment.MiddleCenter;
            this.CLEAN._BackColor = Color.FromArgb(0x68, 0x86, 0x9a);
            this.CLEAN._Border = 0;
            this.CLEAN._BorderColor = Color.White;
            this.CLEAN._ForeColor = Color.White;
            this.CLEAN._Radius = 15;
            this.CLEAN.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.CLEAN.Location = new Point(0x1a0, 8);
            this.CLEAN.Margin = new Padding(3, 8, 3, 0);
            this.CLEAN.Name = "CLEAN";
            this.CLEAN.Size = new Size(0x4b, 0x2f);
            this.CLEAN.TabIndex = 3;
            this.CLEAN.Text = "清空";
            this.CLEAN.TextAlign = ContentAlignment.MiddleCenter;
            this.CLEAN.VisibleChanged += new EventHandler(this.SearchFast_VisibleChanged);
            this.searchPanel._BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.searchPanel._Border = 0;
            this.searchPanel._BorderColor = Color.White;
            this.searchPanel._ForeColor = Color.White;
            this.searchPanel._Radius = 15;
            this.searchPanel.Controls.Add(this.searchTips);
            this.searchPanel.Controls.Add(this.txtKeyword3);
            this.searchPanel.Font = new Font("微软雅黑", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.searchPanel.Location = new Point(11, 8);
            this.searchPanel.Margin = new Padding(8, 0, 3, 0);
            this.searchPanel.Name = "searchPanel";
            this.searchPanel.Size = new Size(0x13e, 0x2f);
            this.searchPanel.TabIndex = 1;
            this.searchPanel.TextAlign = ContentAlignment.MiddleCenter;
            this.searchTips.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.searchTips.BackColor = Color.Transparent;
            this.searchTips.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.searchTips.ForeColor = Color.White;
            this.searchTips.Location = new Point(0x15, 11);
            this.searchTips.Name = "searchTips";
            this.searchTips.Size = new Size(0xff, 0x19);
            this.searchTips.TabIndex = 1;
            this.searchTips.Text = "编码/条码/PLU码/助记码";
            this.searchTips.TextAlign = ContentAlignment.MiddleLeft;
            this.searchTips.Click += new EventHandler(this.Label_Click);
            this.txtKeyword3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtKeyword3.BackColor = Color.FromArgb(0x40, 0x58, 0x6b);
            this.txtKeyword3.BorderStyle = BorderStyle.None;
            this.txtKeyword3.Font = new Font("微软雅黑", 26f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.txtKeyword3.ForeColor = Color.White;
            this.txtKeyword3.ImeMode = ImeMode.Disable;
            this.txtKeyword3.Location = new Point(11, 6);
            this.txtKeyword3.Name = "txtKeyword3";
            this.txtKeyword3.Size = new Size(0xfd, 0x23);
            this.txtKeyword3.TabIndex = 0;
            this.txtKeyword3.TextChanged += new EventHandler(this.Text_TextChanged);
            this.txtKeyword3.KeyPress += new KeyPressEventHandler(this.txtKeyword3_KeyPress);
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            base.Controls.Add(this.searchBack);
            base.Margin = new Padding(8, 8, 8, 12);
            base.Name = "KeyboardFull";
            base.Size = new Size(0x35e, 0xd9);
            base.SizeChanged += new EventHandler(this.Keyboard_SizeChanged);
            base.Resize += new EventHandler(this.Keyboard_Resize);
            this.searchBack.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Receives the command code string chosen in Keys_MouseDown or txtKeyword3_KeyPress.
        /// </summary>
        public delegate void TransfDelegate(string key);

        /// <summary>
        /// A value-type snapshot of a control's bounds in designer pixels. It is copied into _ctl,
        /// so later changes to the control do not affect it.
        /// </summary>
        private struct ControlRect
        {
            public int Left;
            public int Top;
            public int Width;
            public int Height;
        }
    }
}
