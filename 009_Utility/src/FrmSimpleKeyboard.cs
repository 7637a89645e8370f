/*
 * Shows a semi-transparent on-screen keyboard that stays on top and has 39 label keys, which type
 * into whichever window keeps focus. Digit and letter keys send their own text through SendKeys.
 * The delete key sends Backspace, the confirm key sends Enter and then closes the form, and the
 * collapse key only closes it. WndProc refuses activation on mouse clicks, so keystrokes reach the
 * previously focused window instead of this form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Utility
{
    public class FrmSimpleKeyboard : FrmBase
    {
        private const int WM_NCACTIVATE = 0x86;

        private const int WA_INACTIVE = 0;

        private const int WM_MOUSEACTIVATE = 0x21;

        private const int MA_NOACTIVATE = 3;

        /// <summary>
        /// 激活窗口
        /// </summary>
        /// <param name="handle">窗口句柄</param>
        /// <returns>之前激活的窗口的句柄</returns>
        [DllImport("user32.dll")]
        private static extern IntPtr SetActiveWindow(IntPtr handle);

        public FrmSimpleKeyboard()
        {
            InitializeComponent();
            // The container panel is passed to MoveControl only after InitializeComponent has
            // created it; before that the field is still null.
            MoveControl(new Control[]
            {
                container
            });
        }

        /// <summary>
        /// 激活处理
        /// </summary>
        /// <param name="m">消息</param>
        protected override void WndProc(ref Message m)
        {
            // Answering MA_NOACTIVATE leaves activation where it was when a key is clicked, and
            // returning early keeps base.WndProc from activating the form anyway.
            if (m.Msg == WM_MOUSEACTIVATE)
            {
                // 鼠标点击时不激活窗口
                m.Result = new IntPtr(MA_NOACTIVATE);
                return;
            }
            if (m.Msg == WM_NCACTIVATE)
            {
                // Only the low word of wParam is tested, so 0x00010001 masks to 1 and counts as
                // active, while 0 skips this block.
                if (((int)m.WParam & 0xFFFF) != WA_INACTIVE)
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

            // Every message except WM_MOUSEACTIVATE still reaches the base handler, WM_NCACTIVATE
            // included.
            base.WndProc(ref m);
        }

        /// <summary>
        /// 点击了关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Close_MouseDown(object sender, MouseEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 点击了删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Backspace_MouseDown(object sender, MouseEventArgs e)
        {
            SendKeys.Send("{BACKSPACE}");
        }

        /// <summary>
        /// 点击了确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Enter_MouseDown(object sender, MouseEventArgs e)
        {
            // Enter goes to the focused window first, then the keyboard closes.
            SendKeys.Send("{ENTER}");
            Close();
        }

        /// <summary>
        /// 点击了字符
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Character_MouseDown(object sender, MouseEventArgs e)
        {
            // SendKeys reads +, ^, %, ~, braces and parentheses as codes, so a key with such text
            // would need {} escaping; the current keys are only digits and letters.
            if (sender is Label label)
            {
                SendKeys.Send($"{label.Text}");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel flows top-down, so add order sets position column by column. Each key is 48
        /// high plus a margin of 3 on each side, which makes rows 54 px apart (22, 76, 130, 184)
        /// and columns 64 px apart. The confirm key's height of 102 spans two rows (48·2 + 6).
        /// </summary>
        private void InitializeComponent()
        {
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.xLabel1 = new XLabel();
            this.xLabel21 = new XLabel();
            this.xLabel22 = new XLabel();
            this.xLabel31 = new XLabel();
            this.xLabel6 = new XLabel();
            this.xLabel2 = new XLabel();
            this.xLabel7 = new XLabel();
            this.xLabel8 = new XLabel();
            this.xLabel9 = new XLabel();
            this.xLabel3 = new XLabel();
            this.xLabel10 = new XLabel();
            this.xLabel11 = new XLabel();
            this.xLabel12 = new XLabel();
            this.xLabel4 = new XLabel();
            this.xLabel13 = new XLabel();
            this.xLabel14 = new XLabel();
            this.xLabel15 = new XLabel();
            this.xLabel5 = new XLabel();
            this.xLabel16 = new XLabel();
            this.xLabel17 = new XLabel();
            this.xLabel18 = new XLabel();
            this.xLabel19 = new XLabel();
            this.xLabel20 = new XLabel();
            this.xLabel23 = new XLabel();
            this.xLabel24 = new XLabel();
            this.xLabel25 = new XLabel();
            this.xLabel26 = new XLabel();
            this.xLabel27 = new XLabel();
            this.xLabel28 = new XLabel();
            this.xLabel29 = new XLabel();
            this.xLabel30 = new XLabel();
            this.xLabel32 = new XLabel();
            this.xLabel33 = new XLabel();
            this.xLabel34 = new XLabel();
            this.xLabel35 = new XLabel();
            this.xLabel39 = new XLabel();
            this.xLabel36 = new XLabel();
            this.xLabel37 = new XLabel();
            this.xLabel38 = new XLabel();
            this.container.SuspendLayout();
            this.SuspendLayout();
            // 
            // container
            // 
            this.container.BackColor = Color.FromArgb(121, 121, 121);
            this.container.Controls.Add(this.xLabel1);
            this.container.Controls.Add(this.xLabel21);
            this.container.Controls.Add(this.xLabel22);
            this.container.Controls.Add(this.xLabel31);
            this.container.Controls.Add(this.xLabel6);
            this.container.Controls.Add(this.xLabel2);
            this.container.Controls.Add(this.xLabel7);
            this.container.Controls.Add(this.xLabel8);
            this.container.Controls.Add(this.xLabel9);
            this.container.Controls.Add(this.xLabel3);
            this.container.Controls.Add(this.xLabel10);
            this.container.Controls.Add(this.xLabel11);
            this.container.Controls.Add(this.xLabel12);
            this.container.Controls.Add(this.xLabel4);
            this.container.Controls.Add(this.xLabel13);
            this.container.Controls.Add(this.xLabel14);
            this.container.Controls.Add(this.xLabel15);
            this.container.Controls.Add(this.xLabel5);
            this.container.Controls.Add(this.xLabel16);
            this.container.Controls.Add(this.xLabel17);
            this.container.Controls.Add(this.xLabel18);
            this.container.Controls.Add(this.xLabel19);
            this.container.Controls.Add(this.xLabel20);
            this.container.Controls.Add(this.xLabel23);
            this.container.Controls.Add(this.xLabel24);
            this.container.Controls.Add(this.xLabel25);
            this.container.Controls.Add(this.xLabel26);
            this.container.Controls.Add(this.xLabel27);
            this.container.Controls.Add(this.xLabel28);
            this.container.Controls.Add(this.xLabel29);
            this.container.Controls.Add(this.xLabel30);
            this.container.Controls.Add(this.xLabel32);
            this.container.Controls.Add(this.xLabel33);
            this.container.Controls.Add(this.xLabel34);
            this.container.Controls.Add(this.xLabel35);
            this.container.Controls.Add(this.xLabel39);
            this.container.Controls.Add(this.xLabel36);
            this.container.Controls.Add(this.xLabel37);
            this.container.Controls.Add(this.xLabel38);
            this.container.Dock = DockStyle.Fill;
            this.container.FlowDirection = FlowDirection.TopDown;
            this.container.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.container.Location = new Point(0, 0);
            this.container.Name = "container";
            this.container.Padding = new Padding(3, 19, 0, 0);
            this.container.Size = new Size(646, 253);
            this.container.TabIndex = 0;
            this.container.Tag = "";
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = Color.White;
            this.xLabel1._Border = 0;
            this.xLabel1._BorderColor = Color.White;
            this.xLabel1._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel1._Radius = 10;
            this.xLabel1.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel1.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel1.Location = new Point(6, 22);
            this.xLabel1.Margin = new Padding(3);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new Size(58, 48);
            this.xLabel1.TabIndex = 1;
            this.xLabel1.Text = "1";
            this.xLabel1.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel1.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel21
            // 
            this.xLabel21._BackColor = Color.White;
            this.xLabel21._Border = 0;
            this.xLabel21._BorderColor = Color.White;
            this.xLabel21._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel21._Radius = 10;
            this.xLabel21.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel21.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel21.Location = new Point(6, 76);
            this.xLabel21.Margin = new Padding(3);
            this.xLabel21.Name = "xLabel21";
            this.xLabel21.Size = new Size(58, 48);
            this.xLabel21.TabIndex = 10;
            this.xLabel21.Text = "Q";
            this.xLabel21.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel21.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel22
            // 
            this.xLabel22._BackColor = Color.White;
            this.xLabel22._Border = 0;
            this.xLabel22._BorderColor = Color.White;
            this.xLabel22._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel22._Radius = 10;
            this.xLabel22.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel22.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel22.Location = new Point(6, 130);
            this.xLabel22.Margin = new Padding(3);
            this.xLabel22.Name = "xLabel22";
            this.xLabel22.Size = new Size(58, 48);
            this.xLabel22.TabIndex = 20;
            this.xLabel22.Text = "A";
            this.xLabel22.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel22.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel31
            // 
            this.xLabel31._BackColor = Color.FromArgb(85, 155, 225);
            this.xLabel31._Border = 0;
            this.xLabel31._BorderColor = Color.White;
            this.xLabel31._ForeColor = Color.White;
            this.xLabel31._Radius = 10;
            this.xLabel31.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel31.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel31.Location = new Point(6, 184);
            this.xLabel31.Margin = new Padding(3);
            this.xLabel31.Name = "xLabel31";
            this.xLabel31.Size = new Size(58, 48);
            this.xLabel31.TabIndex = 36;
            this.xLabel31.Text = "收起";
            this.xLabel31.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel31.MouseDown += new MouseEventHandler(this.Close_MouseDown);
            // 
            // xLabel6
            // 
            this.xLabel6._BackColor = Color.White;
            this.xLabel6._Border = 0;
            this.xLabel6._BorderColor = Color.White;
            this.xLabel6._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel6._Radius = 10;
            this.xLabel6.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel6.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel6.Location = new Point(70, 22);
            this.xLabel6.Margin = new Padding(3);
            this.xLabel6.Name = "xLabel6";
            this.xLabel6.Size = new Size(58, 48);
            this.xLabel6.TabIndex = 2;
            this.xLabel6.Text = "2";
            this.xLabel6.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel6.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel2
            // 
            this.xLabel2._BackColor = Color.White;
            this.xLabel2._Border = 0;
            this.xLabel2._BorderColor = Color.White;
            this.xLabel2._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel2._Radius = 10;
            this.xLabel2.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel2.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel2.Location = new Point(70, 76);
            this.xLabel2.Margin = new Padding(3);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Size = new Size(58, 48);
            this.xLabel2.TabIndex = 11;
            this.xLabel2.Text = "W";
            this.xLabel2.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel2.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel7
            // 
            this.xLabel7._BackColor = Color.White;
            this.xLabel7._Border = 0;
            this.xLabel7._BorderColor = Color.White;
            this.xLabel7._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel7._Radius = 10;
            this.xLabel7.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel7.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel7.Location = new Point(70, 130);
            this.xLabel7.Margin = new Padding(3);
            this.xLabel7.Name = "xLabel7";
            this.xLabel7.Size = new Size(58, 48);
            this.xLabel7.TabIndex = 21;
            this.xLabel7.Text = "S";
            this.xLabel7.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel7.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel8
            // 
            this.xLabel8._BackColor = Color.White;
            this.xLabel8._Border = 0;
            this.xLabel8._BorderColor = Color.White;
            this.xLabel8._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel8._Radius = 10;
            this.xLabel8.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel8.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel8.Location = new Point(70, 184);
            this.xLabel8.Margin = new Padding(3);
            this.xLabel8.Name = "xLabel8";
            this.xLabel8.Size = new Size(58, 48);
            this.xLabel8.TabIndex = 29;
            this.xLabel8.Text = "Z";
            this.xLabel8.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel8.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel9
            // 
            this.xLabel9._BackColor = Color.White;
            this.xLabel9._Border = 0;
            this.xLabel9._BorderColor = Color.White;
            this.xLabel9._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel9._Radius = 10;
            this.xLabel9.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel9.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel9.Location = new Point(134, 22);
            this.xLabel9.Margin = new Padding(3);
            this.xLabel9.Name = "xLabel9";
            this.xLabel9.Size = new Size(58, 48);
            this.xLabel9.TabIndex = 3;
            this.xLabel9.Text = "3";
            this.xLabel9.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel9.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel3
            // 
            this.xLabel3._BackColor = Color.White;
            this.xLabel3._Border = 0;
            this.xLabel3._BorderColor = Color.White;
            this.xLabel3._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel3._Radius = 10;
            this.xLabel3.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel3.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel3.Location = new Point(134, 76);
            this.xLabel3.Margin = new Padding(3);
            this.xLabel3.Name = "xLabel3";
            this.xLabel3.Size = new Size(58, 48);
            this.xLabel3.TabIndex = 12;
            this.xLabel3.Text = "E";
            this.xLabel3.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel3.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel10
            // 
            this.xLabel10._BackColor = Color.White;
            this.xLabel10._Border = 0;
            this.xLabel10._BorderColor = Color.White;
            this.xLabel10._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel10._Radius = 10;
            this.xLabel10.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel10.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel10.Location = new Point(134, 130);
            this.xLabel10.Margin = new Padding(3);
            this.xLabel10.Name = "xLabel10";
            this.xLabel10.Size = new Size(58, 48);
            this.xLabel10.TabIndex = 22;
            this.xLabel10.Text = "D";
            this.xLabel10.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel10.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel11
            // 
            this.xLabel11._BackColor = Color.White;
            this.xLabel11._Border = 0;
            this.xLabel11._BorderColor = Color.White;
            this.xLabel11._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel11._Radius = 10;
            this.xLabel11.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel11.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel11.Location = new Point(134, 184);
            this.xLabel11.Margin = new Padding(3);
            this.xLabel11.Name = "xLabel11";
            this.xLabel11.Size = new Size(58, 48);
            this.xLabel11.TabIndex = 30;
            this.xLabel11.Text = "X";
            this.xLabel11.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel11.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel12
            // 
            this.xLabel12._BackColor = Color.White;
            this.xLabel12._Border = 0;
            this.xLabel12._BorderColor = Color.White;
            this.xLabel12._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel12._Radius = 10;
            this.xLabel12.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel12.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel12.Location = new Point(198, 22);
            this.xLabel12.Margin = new Padding(3);
            this.xLabel12.Name = "xLabel12";
            this.xLabel12.Size = new Size(58, 48);
            this.xLabel12.TabIndex = 4;
            this.xLabel12.Text = "4";
            this.xLabel12.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel12.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel4
            // 
            this.xLabel4._BackColor = Color.White;
            this.xLabel4._Border = 0;
            this.xLabel4._BorderColor = Color.White;
            this.xLabel4._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel4._Radius = 10;
            this.xLabel4.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel4.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel4.Location = new Point(198, 76);
            this.xLabel4.Margin = new Padding(3);
            this.xLabel4.Name = "xLabel4";
            this.xLabel4.Size = new Size(58, 48);
            this.xLabel4.TabIndex = 13;
            this.xLabel4.Text = "R";
            this.xLabel4.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel4.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel13
            // 
            this.xLabel13._BackColor = Color.White;
            this.xLabel13._Border = 0;
            this.xLabel13._BorderColor = Color.White;
            this.xLabel13._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel13._Radius = 10;
            this.xLabel13.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel13.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel13.Location = new Point(198, 130);
            this.xLabel13.Margin = new Padding(3);
            this.xLabel13.Name = "xLabel13";
            this.xLabel13.Size = new Size(58, 48);
            this.xLabel13.TabIndex = 23;
            this.xLabel13.Text = "F";
            this.xLabel13.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel13.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel14
            // 
            this.xLabel14._BackColor = Color.White;
            this.xLabel14._Border = 0;
            this.xLabel14._BorderColor = Color.White;
            this.xLabel14._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel14._Radius = 10;
            this.xLabel14.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel14.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel14.Location = new Point(198, 184);
            this.xLabel14.Margin = new Padding(3);
            this.xLabel14.Name = "xLabel14";
            this.xLabel14.Size = new Size(58, 48);
            this.xLabel14.TabIndex = 31;
            this.xLabel14.Text = "C";
            this.xLabel14.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel14.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel15
            // 
            this.xLabel15._BackColor = Color.White;
            this.xLabel15._Border = 0;
            this.xLabel15._BorderColor = Color.White;
            this.xLabel15._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel15._Radius = 10;
            this.xLabel15.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel15.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel15.Location = new Point(262, 22);
            this.xLabel15.Margin = new Padding(3);
            this.xLabel15.Name = "xLabel15";
            this.xLabel15.Size = new Size(58, 48);
            this.xLabel15.TabIndex = 5;
            this.xLabel15.Text = "5";
            this.xLabel15.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel15.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel5
            // 
            this.xLabel5._BackColor = Color.White;
            this.xLabel5._Border = 0;
            this.xLabel5._BorderColor = Color.White;
            this.xLabel5._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel5._Radius = 10;
            this.xLabel5.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel5.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel5.Location = new Point(262, 76);
            this.xLabel5.Margin = new Padding(3);
            this.xLabel5.Name = "xLabel5";
            this.xLabel5.Size = new Size(58, 48);
            this.xLabel5.TabIndex = 14;
            this.xLabel5.Text = "T";
            this.xLabel5.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel5.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel16
            // 
            this.xLabel16._BackColor = Color.White;
            this.xLabel16._Border = 0;
            this.xLabel16._BorderColor = Color.White;
            this.xLabel16._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel16._Radius = 10;
            this.xLabel16.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel16.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel16.Location = new Point(262, 130);
            this.xLabel16.Margin = new Padding(3);
            this.xLabel16.Name = "xLabel16";
            this.xLabel16.Size = new Size(58, 48);
            this.xLabel16.TabIndex = 24;
            this.xLabel16.Text = "G";
            this.xLabel16.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel16.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel17
            // 
            this.xLabel17._BackColor = Color.White;
            this.xLabel17._Border = 0;
            this.xLabel17._BorderColor = Color.White;
            this.xLabel17._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel17._Radius = 10;
            this.xLabel17.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel17.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel17.Location = new Point(262, 184);
            this.xLabel17.Margin = new Padding(3);
            this.xLabel17.Name = "xLabel17";
            this.xLabel17.Size = new Size(58, 48);
            this.xLabel17.TabIndex = 32;
            this.xLabel17.Text = "V";
            this.xLabel17.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel17.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel18
            // 
            this.xLabel18._BackColor = Color.White;
            this.xLabel18._Border = 0;
            this.xLabel18._BorderColor = Color.White;
            this.xLabel18._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel18._Radius = 10;
            this.xLabel18.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel18.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel18.Location = new Point(326, 22);
            this.xLabel18.Margin = new Padding(3);
            this.xLabel18.Name = "xLabel18";
            this.xLabel18.Size = new Size(58, 48);
            this.xLabel18.TabIndex = 6;
            this.xLabel18.Text = "6";
            this.xLabel18.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel18.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel19
            // 
            this.xLabel19._BackColor = Color.White;
            this.xLabel19._Border = 0;
            this.xLabel19._BorderColor = Color.White;
            this.xLabel19._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel19._Radius = 10;
            this.xLabel19.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel19.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel19.Location = new Point(326, 76);
            this.xLabel19.Margin = new Padding(3);
            this.xLabel19.Name = "xLabel19";
            this.xLabel19.Size = new Size(58, 48);
            this.xLabel19.TabIndex = 15;
            this.xLabel19.Text = "Y";
            this.xLabel19.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel19.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel20
            // 
            this.xLabel20._BackColor = Color.White;
            this.xLabel20._Border = 0;
            this.xLabel20._BorderColor = Color.White;
            this.xLabel20._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel20._Radius = 10;
            this.xLabel20.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel20.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel20.Location = new Point(326, 130);
            this.xLabel20.Margin = new Padding(3);
            this.xLabel20.Name = "xLabel20";
            this.xLabel20.Size = new Size(58, 48);
            this.xLabel20.TabIndex = 25;
            this.xLabel20.Text = "H";
            this.xLabel20.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel20.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel23
            // 
            this.xLabel23._BackColor = Color.White;
            this.xLabel23._Border = 0;
            this.xLabel23._BorderColor = Color.White;
            this.xLabel23._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel23._Radius = 10;
            this.xLabel23.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel23.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel23.Location = new Point(326, 184);
            this.xLabel23.Margin = new Padding(3);
            this.xLabel23.Name = "xLabel23";
            this.xLabel23.Size = new Size(58, 48);
            this.xLabel23.TabIndex = 33;
            this.xLabel23.Text = "B";
            this.xLabel23.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel23.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel24
            // 
            this.xLabel24._BackColor = Color.White;
            this.xLabel24._Border = 0;
            this.xLabel24._BorderColor = Color.White;
            this.xLabel24._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel24._Radius = 10;
            this.xLabel24.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel24.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel24.Location = new Point(390, 22);
            this.xLabel24.Margin = new Padding(3);
            this.xLabel24.Name = "xLabel24";
            this.xLabel24.Size = new Size(58, 48);
            this.xLabel24.TabIndex = 7;
            this.xLabel24.Text = "7";
            this.xLabel24.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel24.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel25
            // 
            this.xLabel25._BackColor = Color.White;
            this.xLabel25._Border = 0;
            this.xLabel25._BorderColor = Color.White;
            this.xLabel25._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel25._Radius = 10;
            this.xLabel25.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel25.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel25.Location = new Point(390, 76);
            this.xLabel25.Margin = new Padding(3);
            this.xLabel25.Name = "xLabel25";
            this.xLabel25.Size = new Size(58, 48);
            this.xLabel25.TabIndex = 16;
            this.xLabel25.Text = "U";
            this.xLabel25.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel25.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel26
            // 
            this.xLabel26._BackColor = Color.White;
            this.xLabel26._Border = 0;
            this.xLabel26._BorderColor = Color.White;
            this.xLabel26._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel26._Radius = 10;
            this.xLabel26.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel26.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel26.Location = new Point(390, 130);
            this.xLabel26.Margin = new Padding(3);
            this.xLabel26.Name = "xLabel26";
            this.xLabel26.Size = new Size(58, 48);
            this.xLabel26.TabIndex = 26;
            this.xLabel26.Text = "J";
            this.xLabel26.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel26.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel27
            // 
            this.xLabel27._BackColor = Color.White;
            this.xLabel27._Border = 0;
            this.xLabel27._BorderColor = Color.White;
            this.xLabel27._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel27._Radius = 10;
            this.xLabel27.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel27.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel27.Location = new Point(390, 184);
            this.xLabel27.Margin = new Padding(3);
            this.xLabel27.Name = "xLabel27";
            this.xLabel27.Size = new Size(58, 48);
            this.xLabel27.TabIndex = 34;
            this.xLabel27.Text = "N";
            this.xLabel27.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel27.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel28
            // 
            this.xLabel28._BackColor = Color.White;
            this.xLabel28._Border = 0;
            this.xLabel28._BorderColor = Color.White;
            this.xLabel28._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel28._Radius = 10;
            this.xLabel28.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel28.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel28.Location = new Point(454, 22);
            this.xLabel28.Margin = new Padding(3);
            this.xLabel28.Name = "xLabel28";
            this.xLabel28.Size = new Size(58, 48);
            this.xLabel28.TabIndex = 8;
            this.xLabel28.Text = "8";
            this.xLabel28.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel28.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel29
            // 
            this.xLabel29._BackColor = Color.White;
            this.xLabel29._Border = 0;
            this.xLabel29._BorderColor = Color.White;
            this.xLabel29._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel29._Radius = 10;
            this.xLabel29.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel29.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel29.Location = new Point(454, 76);
            this.xLabel29.Margin = new Padding(3);
            this.xLabel29.Name = "xLabel29";
            this.xLabel29.Size = new Size(58, 48);
            this.xLabel29.TabIndex = 17;
            this.xLabel29.Text = "I";
            this.xLabel29.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel29.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel30
            // 
            this.xLabel30._BackColor = Color.White;
            this.xLabel30._Border = 0;
            this.xLabel30._BorderColor = Color.White;
            this.xLabel30._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel30._Radius = 10;
            this.xLabel30.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel30.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel30.Location = new Point(454, 130);
            this.xLabel30.Margin = new Padding(3);
            this.xLabel30.Name = "xLabel30";
            this.xLabel30.Size = new Size(58, 48);
            this.xLabel30.TabIndex = 27;
            this.xLabel30.Text = "K";
            this.xLabel30.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel30.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel32
            // 
            this.xLabel32._BackColor = Color.White;
            this.xLabel32._Border = 0;
            this.xLabel32._BorderColor = Color.White;
            this.xLabel32._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel32._Radius = 10;
            this.xLabel32.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel32.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel32.Location = new Point(454, 184);
            this.xLabel32.Margin = new Padding(3);
            this.xLabel32.Name = "xLabel32";
            this.xLabel32.Size = new Size(58, 48);
            this.xLabel32.TabIndex = 35;
            this.xLabel32.Text = "M";
            this.xLabel32.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel32.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel33
            // 
            this.xLabel33._BackColor = Color.White;
            this.xLabel33._Border = 0;
            this.xLabel33._BorderColor = Color.White;
            this.xLabel33._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel33._Radius = 10;
            this.xLabel33.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel33.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel33.Location = new Point(518, 22);
            this.xLabel33.Margin = new Padding(3);
            this.xLabel33.Name = "xLabel33";
            this.xLabel33.Size = new Size(58, 48);
            this.xLabel33.TabIndex = 9;
            this.xLabel33.Text = "9";
            this.xLabel33.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel33.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel34
            // 
            this.xLabel34._BackColor = Color.White;
            this.xLabel34._Border = 0;
            this.xLabel34._BorderColor = Color.White;
            this.xLabel34._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel34._Radius = 10;
            this.xLabel34.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel34.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel34.Location = new Point(518, 76);
            this.xLabel34.Margin = new Padding(3);
            this.xLabel34.Name = "xLabel34";
            this.xLabel34.Size = new Size(58, 48);
            this.xLabel34.TabIndex = 18;
            this.xLabel34.Text = "O";
            this.xLabel34.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel34.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel35
            // 
            this.xLabel35._BackColor = Color.White;
            this.xLabel35._Border = 0;
            this.xLabel35._BorderColor = Color.White;
            this.xLabel35._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel35._Radius = 10;
            this.xLabel35.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel35.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel35.Location = new Point(518, 130);
            this.xLabel35.Margin = new Padding(3);
            this.xLabel35.Name = "xLabel35";
            this.xLabel35.Size = new Size(58, 48);
            this.xLabel35.TabIndex = 28;
            this.xLabel35.Text = "L";
            this.xLabel35.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel35.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel39
            // 
            this.xLabel39._BackColor = Color.FromArgb(85, 155, 225);
            this.xLabel39._Border = 0;
            this.xLabel39._BorderColor = Color.White;
            this.xLabel39._ForeColor = Color.White;
            this.xLabel39._Radius = 10;
            this.xLabel39.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel39.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel39.Location = new Point(518, 184);
            this.xLabel39.Margin = new Padding(3);
            this.xLabel39.Name = "xLabel39";
            this.xLabel39.Size = new Size(58, 48);
            this.xLabel39.TabIndex = 37;
            this.xLabel39.Text = "删除";
            this.xLabel39.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel39.MouseDown += new MouseEventHandler(this.Backspace_MouseDown);
            // 
            // xLabel36
            // 
            this.xLabel36._BackColor = Color.White;
            this.xLabel36._Border = 0;
            this.xLabel36._BorderColor = Color.White;
            this.xLabel36._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel36._Radius = 10;
            this.xLabel36.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel36.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel36.Location = new Point(582, 22);
            this.xLabel36.Margin = new Padding(3);
            this.xLabel36.Name = "xLabel36";
            this.xLabel36.Size = new Size(58, 48);
            this.xLabel36.TabIndex = 0;
            this.xLabel36.Text = "0";
            this.xLabel36.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel36.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel37
            // 
            this.xLabel37._BackColor = Color.White;
            this.xLabel37._Border = 0;
            this.xLabel37._BorderColor = Color.White;
            this.xLabel37._ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel37._Radius = 10;
            this.xLabel37.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel37.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel37.Location = new Point(582, 76);
            this.xLabel37.Margin = new Padding(3);
            this.xLabel37.Name = "xLabel37";
            this.xLabel37.Size = new Size(58, 48);
            this.xLabel37.TabIndex = 19;
            this.xLabel37.Text = "P";
            this.xLabel37.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel37.MouseDown += new MouseEventHandler(this.Character_MouseDown);
            // 
            // xLabel38
            // 
            this.xLabel38._BackColor = Color.FromArgb(255, 153, 0);
            this.xLabel38._Border = 0;
            this.xLabel38._BorderColor = Color.White;
            this.xLabel38._ForeColor = Color.White;
            this.xLabel38._Radius = 10;
            this.xLabel38.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xLabel38.ForeColor = Color.FromArgb(51, 51, 51);
            this.xLabel38.Location = new Point(582, 130);
            this.xLabel38.Margin = new Padding(3);
            this.xLabel38.Name = "xLabel38";
            this.xLabel38.Size = new Size(58, 102);
            this.xLabel38.TabIndex = 38;
            this.xLabel38.Text = "确定";
            this.xLabel38.TextAlign = ContentAlignment.MiddleCenter;
            this.xLabel38.MouseDown += new MouseEventHandler(this.Enter_MouseDown);
            // 
            // FrmSimpleKeyboard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(646, 253);
            this.Controls.Add(this.container);
            this.Name = "FrmSimpleKeyboard";
            this.Opacity = 0.9D;
            this.TopMost = true;
            this.container.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private IContainer components;

        private System.Windows.Forms.FlowLayoutPanel container;

        private XLabel xLabel1;

        private XLabel xLabel2;

        private XLabel xLabel3;

        private XLabel xLabel4;

        private XLabel xLabel5;

        private XLabel xLabel6;

        private XLabel xLabel7;

        private XLabel xLabel8;

        private XLabel xLabel9;

        private XLabel xLabel10;

        private XLabel xLabel11;

        private XLabel xLabel12;

        private XLabel xLabel13;

        private XLabel xLabel14;

        private XLabel xLabel15;

        private XLabel xLabel16;

        private XLabel xLabel17;

        private XLabel xLabel18;

        private XLabel xLabel19;

        private XLabel xLabel20;

        private XLabel xLabel21;

        private XLabel xLabel22;

        private XLabel xLabel23;

        private XLabel xLabel24;

        private XLabel xLabel25;

        private XLabel xLabel26;

        private XLabel xLabel27;

        private XLabel xLabel28;

        private XLabel xLabel29;

        private XLabel xLabel30;

        private XLabel xLabel31;

        private XLabel xLabel32;

        private XLabel xLabel33;

        private XLabel xLabel34;

        private XLabel xLabel35;

        private XLabel xLabel36;

        private XLabel xLabel37;

        private XLabel xLabel38;

        private XLabel xLabel39;
    }
}
