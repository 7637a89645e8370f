/*
 * Shows a short message in one of three fixed-pixel layouts built in code: a small dark toast, a
 * notice with one confirm button, or a question with cancel and confirm buttons. The constructor
 * first applies the shared defaults from InitializeComponent, then one branch replaces the size,
 * background and padding and adds labels placed at absolute coordinates. Clicks and keys lead to
 * three handlers that set DialogResult to OK, Cancel or No and close the form, and the toast also
 * closes when it loses focus. A Load handler can close the form after a delay, and the outcome is
 * left in DialogResult when the form closes.
 */
using System.Drawing;
namespace System.Windows.Forms
{
    using System.Windows.Forms.Properties;
    /// <summary>
    /// 消息提示框
    /// </summary>
    public class Messages : FrmFrame
    {
        /// <summary>
        /// Disposed in Dispose only when it is not null, and InitializeComponent does not assign
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// isForm and isShow pick the layout. Both true gives the toast, isForm alone gives the notice
        /// with one button, and anything else gives the question with two buttons. A null or empty
        /// okText, cancel or tip falls back to the default text.
        /// </summary>
        public Messages(string message, bool isForm = false, bool isShow = false, string okText = null, string cancel = null, int waitTimer = 1, string remark = "", string tip = "", bool autoClose = true)
        {
            // Runs first so the branches below can override its defaults of 240 by 62, a dark
            // background and a centred start position.
            InitializeComponent();
            Radius = 0;
            // These three fallbacks are worked out before branching, so each layout uses the same
            // default texts.
            string cancelMsg = string.IsNullOrEmpty(cancel) ? "取消(Esc)" : cancel;
            string lastMsg = string.IsNullOrEmpty(okText) ? "确定(Enter)" : okText;
            string title = string.IsNullOrEmpty(tip) ? "提示" : tip;
            // In the toast layout the label sits inside the padding: 9 + 222 + 9 = 240 wide and 11
            // + 40 + 11 = 62 high, matching the form size.
            if (isForm && isShow)
            {
                Background = Resources.msgBox1;
                BackColor = Color.FromArgb(67, 67, 67);
                ClientSize = new Size(240, 62);
                Size = new Size(240, 62);
                Padding = new Padding(9, 11, 9, 11);
                Radius = 0;
                Label lblss = new Label
                {
                    AutoEllipsis = true,
                    BackColor = Color.FromArgb(67, 67, 67),
                    Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.White,
                    Location = new Point(9, 11),
                    Size = new Size(222, 40),
                    Padding = new Padding(0, 10, 0, 10),
                    Text = message,
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                Controls.Add(lblss);
                // With this handler, clicking anywhere outside the toast closes it with no result.
                this.LostFocus += new EventHandler(Messages_LostFocus);
                // Clicking the toast text dismisses it with DialogResult.No, the same result as
                // Esc.
                lblss.MouseDown += None_MouseDown;
            }
            else if (isForm && !isShow)
            {
                // The notice and question layouts share a 428 by 186 client area. Their buttons
                // are 30 high at y 146, so they end at 176 and leave a 10 pixel bottom margin.
                Background = Resources.msgBox2;
                BackColor = Color.White;
                ClientSize = new Size(428, 186);
                Padding = new Padding(0, 5, 0, 0);
                // Docked to the top, this 25 pixel bar spans the full width and holds the title
                // text.
                Label lblTitle = new Label
                {
                    Name = "lblTitle",
                    Dock = DockStyle.Top,
                    BackColor = Color.FromArgb(230, 238, 253),
                    Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(94, 94, 94),
                    Height = 25,
                    Text = title,
                    Padding = new Padding(10, 0, 0, 0),
                    TextAlign = ContentAlignment.MiddleLeft,
                };
                // Docked right inside the title bar, this 35 pixel wide icon acts as the close
                // box.
                Label lblExit = new Label
                {
                    Dock = DockStyle.Right,
                    BackColor = Color.Transparent,
                    Width = 35,
                    Image = Resources.icoExit2,
                };
                Label lblX = new Label
                {
                    BackColor = Color.White,
                    Image = Resources.loadWran,
                    Location = new Point(70, 70),
                    Size = new Size(55, 50),
                };
                // With no remark, the full 50 pixel height from y 70 centres the text beside the
                // icon position.
                Label lblMessage = new Label
                { 
                    AutoEllipsis = true,
                    BackColor = Color.White,
                    Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel),
                    Location = new Point(125, 70),
                    Size = new Size(303, 50),
                    Text = message,
                    TextAlign = ContentAlignment.MiddleLeft,
                };
                Label lblRemark = new Label
                {
                    AutoEllipsis = true,
                    BackColor = Color.White,
                    ForeColor = Color.FromArgb(94, 94, 94),
                    Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                    Location = new Point(125, 95),
                    Size = new Size(303, 40),
                    Text = remark,
                    TextAlign = ContentAlignment.TopLeft,
                };
                // The single button ends at x 330 + 88 = 418, which leaves a 10 pixel right margin
                // like the bottom one.
                LabelEx lblbtn = new LabelEx
                {
                    _BackColor = Color.FromArgb(101, 133, 243),
                    _Border = 0,
                    _BorderColor = Color.Transparent,
                    _Radius = 8,
                    BackColor = Color.Transparent,
                    Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.White,
                    Location = new Point(330, 146),
                    Size = new Size(88, 30),
                    Text = lastMsg,
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                MoveControl(lblTitle);
                // With a remark, the message shrinks to 25 high (y 70 to 95) so the remark
                // starting at y 95 sits right under it. Without one, the message stays aligned
                // with the icon's top at 70.
                if (!string.IsNullOrEmpty(remark))
                {
                    lblMessage.Height = 25;
                    Controls.Add(lblRemark);
                }
                else
                {
                    lblMessage.Top = lblX.Top;
                }
                Controls.Add(lblMessage);
                Controls.Add(lblTitle);
                Controls.Add(lblbtn);
                // Added to the title label rather than the form, so docking places it at the right
                // end of the title bar.
                lblTitle.Controls.Add(lblExit);
                lblExit.MouseDown += None_MouseDown;
                lblbtn.MouseDown += Confirm_MouseDown;
            }
            else
            {
                // Same frame as the notice layout, but with a second button to the left of the
                // confirm button.
                Background = Resources.msgBox2;
                BackColor = Color.White;
                ClientSize = new Size(428, 186);
                Padding = new Padding(0, 5, 0, 0);
                Label lblTitle = new Label
                { 
                    Name = "lblTitle",
                    Dock = DockStyle.Top,
                    BackColor = Color.FromArgb(230, 238, 253),
                    Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(94, 94, 94),
                    Height = 25,
                    Text = title,
                    Padding = new Padding(10, 0, 0, 0),
                    TextAlign = ContentAlignment.MiddleLeft,
                };
                Label lblExit = new Label
                {
                    Dock = DockStyle.Right,
                    BackColor = Color.Transparent,
                    Width = 35,
                    Image = Resources.icoExit2,
                };
                Label lblX = new Label
                {
                    BackColor = Color.White,
                    Image = Resources.loadWran,
                    Location = new Point(70, 70),
                    Size = new Size(55, 50),
                };
                Label lblMessage = new Label
                {
                    AutoEllipsis = true,
                    BackColor = Color.White,
                    Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel),
                    Location = new Point(125, 70),
                    Size = new Size(303, 50),
                    Text = message,
                    TextAlign = ContentAlignment.MiddleLeft,
                };
                Label lblRemark = new Label
                {
                    AutoEllipsis = true,
                    BackColor = Color.White,
                    ForeColor = Color.FromArgb(94, 94, 94),
                    Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                    Location = new Point(125, 95),
                    Size = new Size(303, 40),
                    Text = remark,
                    TextAlign = ContentAlignment.TopLeft,
                };
                // The outlined cancel button spans x 232 to 320, leaving a 10 pixel gap before the
                // filled confirm button at 330.
                LabelEx lblBtn1 = new LabelEx
                {
                    _BackColor = Color.White,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(101, 133, 243),
                    _Radius = 8,
                    BackColor = Color.Transparent,
                    Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(101, 133, 243),
                    Location = new Point(232, 146),
                    Size = new Size(88, 30),
                    Text = cancelMsg,
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                LabelEx lblBtn2 = new LabelEx
                {
                    _BackColor = Color.FromArgb(101, 133, 243),
                    _Border = 0,
                    _BorderColor = Color.Transparent,
                    _Radius = 8,
                    BackColor = Color.Transparent,
                    Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.White,
                    Location = new Point(330, 146),
                    Size = new Size(88, 30),
                    Text = lastMsg,
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                MoveControl(lblTitle);
                if (!string.IsNullOrEmpty(remark))
                {
                    lblMessage.Height = 25;
                    Controls.Add(lblRemark);
                }
                else
                {
                    lblMessage.Top = lblX.Top;
                }
                Controls.Add(lblMessage);
                Controls.Add(lblTitle);
                Controls.Add(lblBtn1);
                Controls.Add(lblBtn2);
                lblTitle.Controls.Add(lblExit);
                lblExit.MouseDown += None_MouseDown;
                // Cancel gives DialogResult.Cancel, which the caller can tell apart from the close
                // icon's No.
                lblBtn1.MouseDown += Cancel_MouseDown;
                lblBtn2.MouseDown += Confirm_MouseDown;
            }
            // The wait runs on a pool thread so the dialog stays responsive, and the await resumes
            // on the UI thread, so Close runs there. This check uses isShow and autoClose alone, so a
            // question dialog built with isShow true and isForm false also closes itself.
            Load += async (_o, _e) =>
            {
                // When either flag is false the form stays open until a click, key or focus loss
                // closes it.
                if (isShow && autoClose)
                {
                    await System.Threading.Tasks.Task.Run(() =>
                    {
                        // waitTimer is in seconds and must be from 0 to 2,147,483 so that waitTimer
                        // * 1000 is a valid Thread.Sleep timeout. Zero closes the form right after
                        // it loads.
                        System.Threading.Thread.Sleep(waitTimer * 1000);
                    });
                    // If the form was already closed by the user before the wait ends, Close is
                    // still called here.
                    Close();
                }
            };
        }

        /// <summary>
        /// Bound to the cancel button and to the N key.
        /// </summary>
        private void Cancel_MouseDown(object sender, MouseEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Bound to the close icon, the toast label and the Esc key, so dismissing without choosing
        /// reports No.
        /// </summary>
        private void None_MouseDown(object sender, MouseEventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        /// <summary>
        /// Bound to the confirm buttons and to the Enter, Y, Space and S keys.
        /// </summary>
        private void Confirm_MouseDown(object sender, MouseEventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        
        private void Messages_LostFocus(object sender, EventArgs e)
        {
            // Unhooked before closing so this handler runs at most once, even if closing moves the
            // focus again.
            LostFocus -= Messages_LostFocus;
            DialogResult = DialogResult.None;
            Close();
        }

        #region 键盘事件
        /// <summary>
        /// 键盘反OK
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData is compared whole, so a key with a modifier such as Shift+Y matches none of
            // these and does not close the form.
            if (keyData == Keys.Escape) None_MouseDown(null, null);
            else if (keyData == Keys.N) Cancel_MouseDown(null, null);
            else if (keyData == Keys.Enter || keyData == Keys.Y || keyData == Keys.Space || keyData == Keys.S) Confirm_MouseDown(null, null);
            // The base still gets every key, whether or not it closed the form above.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 基础方法
        /// <summary>
        /// Standard pattern: managed components are released only when disposing is true, then the
        /// base releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScaleMode.None keeps every hard-coded pixel size and position unscaled, which the
        /// absolute layouts in the constructor depend on.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.FromArgb(67, 67, 67);
            ClientSize = new Size(240, 62);
            Name = "Messages";
            StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
