/*
 * Shows a topmost dialog and reports the user's choice through DialogResult: OK from the confirm
 * label, Cancel from the cancel or header close label, and Yes from the optional third label. The
 * first constructor places its labels straight on the form over a background image. The second
 * fills the designer's lblContent and adds label buttons into the ButtonBack flow panel. Both
 * constructors share the click handlers, which ProcessCmdKey also calls for keyboard answers, and
 * with autoclose a one-second timer counts _interval down and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    public partial class MessageBox : FrmBase
    {
        /// <summary>
        /// Both constructors create this label, so ProcessCmdKey can read its Visible property
        /// without a null check.
        /// </summary>
        private Label btnConfirm;
        /// <summary>
        /// Stays null in the first constructor when single_button is true.
        /// </summary>
        private Label btnCancel;
        /// <summary>
        /// Set only by the second constructor, and only when btnfunction is non-empty.
        /// </summary>
        private Label btnFunction;
        private Timer timers;
        /// <summary>
        /// Seconds left before the form closes itself; used only when timers exists.
        /// </summary>
        private int _interval;

        /// <summary>
        /// single_button picks the one-button background and a 352-pixel confirm label at x 10.
        /// Otherwise cancel sits at x 10 and confirm at x 186, each 176 wide, so they meet edge to
        /// edge. Empty confirm or cancel text falls back to the built-in captions.
        /// </summary>
        public MessageBox(string title, string message, string temp, bool single_button = false, string confirm = null, string cancel = null)
        {
            InitializeComponent();
            TopMost = true;

            this.BackgroundImage = single_button ? Utility.Properties.Resources.messageboxone : Utility.Properties.Resources.messagebox;
            var width = single_button ? 352 : 176;

            //取消
            if (!single_button)
            {
                btnCancel = new Label
                {
                    BackColor = Color.Transparent,
                    Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(107, 107, 107),
                    Location = new Point(10, 212),
                    Name = "btnCancel",
                    Size = new Size(width, 63),
                    TabIndex = 0,
                    Text = string.IsNullOrEmpty(cancel) ? "取消" : cancel,
                    TextAlign = ContentAlignment.MiddleCenter
                };
                this.Controls.Add(btnCancel);
                //绑定事件
                this.btnCancel.MouseDown += new MouseEventHandler(Cancel_Click);
            }

            //确认
            btnConfirm = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Location = new Point(single_button ? 10 : 186, 212),
                Name = "btnConfirm",
                Size = new Size(width, 63),
                TabIndex = 0,
                Text = string.IsNullOrEmpty(confirm) ? "确定" : confirm,
                TextAlign = ContentAlignment.MiddleCenter
            };
            this.Controls.Add(btnConfirm);
            //绑定事件
            this.btnConfirm.MouseDown += new MouseEventHandler(Confirm_Click);

            // Fixed sizes with AutoEllipsis cut long title or message text with an ellipsis
            // instead of growing the label.
            Label lbl_title = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(237, 118, 103),
                Location = new Point(0, 93),
                Size = new Size(372, 60),
                TabIndex = 0,
                Text = title,
                AutoSize=false,
                AutoEllipsis=true,
                TextAlign= ContentAlignment.MiddleCenter,
            };
            Label lbl_content = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.Black,
                Location = new Point(0, 153),
                Size = new Size(372, 50),
                TabIndex = 0,
                Text = message,
                AutoSize = false,
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleLeft,
            };
            this.Controls.Add(lbl_title);
            this.Controls.Add(lbl_content);
        }


        /// <summary>
        /// Buttons are added to ButtonBack left to right as function, confirm, cancel, and the gray
        /// panel color set next shows through their 1-pixel top and right margins as divider lines.
        /// With the designer's 400-pixel panel, two buttons are 200 plus a 1-pixel margin and 199,
        /// summing to 400; three are 133+1, 133+1 and 132.
        /// </summary>
        public MessageBox(string content, bool hideconfirm = false, bool autoclose = false, string confirm = "确定", string cancel = "关闭", int interval = 5000, Form frm=null, string btnfunction=null)
        {

            InitializeComponent();
            lblContent.Text = content;
            ButtonBack.BackColor = Color.FromArgb(205, 205, 205);
            TopMost = true;

            int width = 0;

            //第三个按钮
            if (!string.IsNullOrEmpty(btnfunction))
            {
                width = ButtonBack.Width / 3;

                btnFunction = new Label
                {
                    BackColor = Color.White,
                    FlatStyle = FlatStyle.Flat,
                    Font = new Font(PublicUtil.DefaultFontName, 11F),
                    ForeColor = Color.FromArgb(88, 102, 110),
                    Margin = new Padding(0, 1, 1, 0),
                    Size = new Size(width, ButtonBack.Height-2),
                    Text = btnfunction,
                    TextAlign = ContentAlignment.MiddleCenter
                };
                btnFunction.MouseDown += Button_MouseDown;
                btnFunction.MouseLeave += Button_MouseLeave;
                btnFunction.MouseMove += Button_MouseMove;
                btnFunction.Click += Function_Click;
                ButtonBack.Controls.Add(btnFunction);
            }
            else
            {
                width = ButtonBack.Width / 2;
            }
            //确定
            btnConfirm = new Label
            {
                BackColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Font = new Font(PublicUtil.DefaultFontName, 11F),
                ForeColor = Color.FromArgb(88, 102, 110),
                Margin = new Padding(0, 1, 1, 0),
                Size = new Size(width, ButtonBack.Height-2),
                Text = confirm,
                TextAlign = ContentAlignment.MiddleCenter
            };
            btnConfirm.MouseDown += Button_MouseDown;
            btnConfirm.MouseLeave += Button_MouseLeave;
            btnConfirm.MouseMove += Button_MouseMove;
            btnConfirm.Click += Confirm_Click;
            ButtonBack.Controls.Add(btnConfirm);
            //取消
            btnCancel = new Label
            {
                BackColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Font = new Font(PublicUtil.DefaultFontName, 11F),
                ForeColor = Color.FromArgb(88, 102, 110),
                Margin = new Padding(0, 1, 0, 0),
                Size = new Size(width-1, ButtonBack.Height-2),
                Text = cancel,
                TextAlign = ContentAlignment.MiddleCenter
            };
            btnCancel.MouseDown += Button_MouseDown;
            btnCancel.MouseLeave += Button_MouseLeave;
            btnCancel.MouseMove += Button_MouseMove;
            btnCancel.Click += Cancel_Click;
            ButtonBack.Controls.Add(btnCancel);

            if (hideconfirm)
            {
                btnConfirm.Visible = false;
                btnCancel.Width = ButtonBack.Width;
            }

            // The timer ticks once a second and counts _interval down by one per tick, so interval
            // in milliseconds is turned into whole seconds; the default of 5000 closes the form
            // after about 5 seconds.
            if (autoclose)
            {
                // This is integer division: 1500 gives 1, and anything under 1000 gives 0, which
                // still closes the form at the first tick because Timers_Tick tests for <= 0.
                _interval = interval / 1000;
                timers = new Timer { Interval = 1000, Enabled = true };
                timers.Tick += Timers_Tick;
                timers.Start();
            }
            

        }

        /// <summary>
        /// Decrements before testing, so an _interval of 5 closes the form on the fifth tick, about
        /// five seconds after construction. The timer is stopped and disposed before Close, and
        /// DialogResult is not set here.
        /// </summary>
        private void Timers_Tick(object sender, EventArgs e)
        {
            _interval--;
            if (_interval <= 0)
            {
                timers.Stop();
                timers.Dispose();
                Close();
            }
        }

        /// <summary>
        /// 取消返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancel_Click(object sender, EventArgs e)
        {
            // Also reached from the designer's header close label and from the Escape or N keys.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void Confirm_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Function_Click(object sender, EventArgs e)
        {
            // Yes distinguishes the third button from confirm (OK) and cancel.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }
        /// <summary>
        /// Colors the header close label: press and leave show SkinUtil.Blue, and hover shows
        /// SkinUtil.BlueMove. The cast assumes the sender is a Label, as in every wiring shown.
        /// </summary>
        private void HeadTitle_MouseDown(object sender, MouseEventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.Blue;
        }

        private void HeadTitle_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.Blue;
        }

        private void HeadTitle_MouseMove(object sender, MouseEventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.BlueMove;
        }

        /// <summary>
        /// Applies the same press, hover and leave coloring to the bottom label buttons, using
        /// SkinUtil.White and SkinUtil.WhiteMove.
        /// </summary>
        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.White;
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.White;
        }

        private void Button_MouseMove(object sender, MouseEventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.WhiteMove;
        }

        /// <summary>
        /// Escape or N answers Cancel. Enter or Y answers OK when confirm is visible and Cancel
        /// when it is hidden. keyData is compared whole, so a key pressed with Shift or Ctrl held
        /// does not match. The key still goes on to the base handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == Keys.Escape || keyData == Keys.N)
            {
                this.Cancel_Click(null, null);
            }
            else if (keyData == Keys.Enter || keyData == Keys.Y)
            {
                if (!this.btnConfirm.Visible)
                {
                    this.Cancel_Click(null, null);
                }
            }
            if (keyData == Keys.Enter || keyData == Keys.Y)
            {
                if (this.btnConfirm.Visible)
                {
                    this.Confirm_Click(null, null);
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Double-clicking the message copies it to the clipboard; in the first layout lblContent
        /// stays empty, so nothing is copied.
        /// </summary>
        private void LblContent_DoubleClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(lblContent.Text))
            {
                Clipboard.SetDataObject(lblContent.Text);
            }
        }
    }
}
