/*
 * Builds fixed-size modal prompt windows in three layouts: a message with confirm and cancel
 * labels (or one close label), a wait notice, and a payment-failure notice with a single retry
 * label. Each layout is built in its own constructor after InitializeComponent, and clickable
 * Label controls stand in for buttons. Clicks and the Escape, Space and Return keys set
 * DialogResult to No, Cancel or OK and close the form. An optional one-second WinForms Timer
 * counts the shared _interval field down and closes the window when it reaches zero. In the
 * payment layout the same tick also rewrites the retry label with the seconds left.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Utility {
    /// <summary>
    /// 系统提示 确定或取消
    /// </summary>
    public class MessagePrompt : FrmBase {

        /// <summary>
        /// Countdown timer. It stays null unless a constructor enables auto-close, and
        /// Timers_Elapsed stops and disposes it before closing.
        /// </summary>
        private Timer timers = null;
        /// <summary>
        /// Seconds left before auto-close, decremented once per tick.
        /// </summary>
        private int _interval;
        /// <summary>
        /// Set only by the payment-failure constructor, so Timers_Elapsed can append the countdown
        /// to its text.
        /// </summary>
        private Label btnConfirm = null;
        /// <summary>
        /// Untranslated confirm text used as the base of the countdown label. It is null in the
        /// other layouts, which turns the relabeling off.
        /// </summary>
        private string _showtime = null;
        private IContainer components = null;

        /// <summary>
        /// Confirm/cancel prompt. Controls are stacked by position: the close label at the top,
        /// then the message, the optional sub-message and the button row. With auto_off the window
        /// closes itself after stay_seconds ticks.
        /// </summary>
        public MessagePrompt(string message, bool single_button = false, bool auto_off = false, string confirm = "确认", string cancel = "取消"
            , int stay_seconds = 5, string custom_str = "") {
            InitializeComponent();
            this.Padding = new Padding(20);
            this.BackgroundImage = Utility.Properties.Resources.msgbox3;
            this.Size = new Size(760, 450);
            // In single-button mode the lone label spans the form width. Otherwise each of the two
            // labels is 260 wide, placed at x 100 and 400, so they cover 100–360 and 400–660 of
            // the 760-pixel form.
            int singleWidth = this.Width;
            if (!single_button) {
                singleWidth = 260;
            }
            Label btnClose = new Label() {
                BackColor = Color.Transparent,
                Image = Utility.Properties.Resources.exit_r,
                ImageAlign = ContentAlignment.MiddleRight,
                Height = 60,
                Dock = DockStyle.Top,
            };
            btnClose.Click += Close_Click;
            this.Controls.Add(btnClose);

            //第一行
            Label lbltext = new Label() {
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 36, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(88, 102, 110),
                Location = new Point(0, btnClose.Bottom),
                Size = new Size(760, 140),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = LangUtil.GetLanguageText(message)
            };
            this.Controls.Add(lbltext);
            // The message and sub-message heights always add up to 240 (200 + 40 without
            // custom_str, 140 + 100 with it), so the button row starts at the same height either
            // way. The heights must be set before the next label reads Bottom.
            lbltext.Height = string.IsNullOrEmpty(custom_str) ? 200 : 140;

            //自定义子提示、
            Label lblmsg = new Label() {
                Text = LangUtil.GetLanguageText(custom_str),
                ForeColor = ColorTranslator.FromHtml("#999999"),
                Font = new Font(PublicUtil.DefaultFontName, 28, FontStyle.Regular, GraphicsUnit.Pixel),
                Width = this.Width,
                TextAlign = ContentAlignment.TopCenter,
                Location = new Point(0, lbltext.Bottom),
                Height = 100
            };
            this.Controls.Add(lblmsg);
            // Resized before lblCancel and lblConfirm read lblmsg.Bottom for their top edge.
            lblmsg.Height = string.IsNullOrEmpty(custom_str) ? 40 : 100;

            //第三行
            //有自定义时，下面按钮不在底部
            Label lblCancel = new Label() {
                BackColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Font = new Font(PublicUtil.DefaultFontName, 36f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = ColorTranslator.FromHtml("#797979"),
                Location = new Point(100, lblmsg.Bottom),
                Margin = new Padding(0, 0, 0, 0),
                Size = new Size(singleWidth, 90),
                Text = LangUtil.GetLanguageText(cancel),
                TextAlign = ContentAlignment.MiddleCenter,
                Image = Utility.Properties.Resources.cancel
            };
            lblCancel.Click += Cancel_Click;
            this.Controls.Add(lblCancel);

            Label lblConfirm = new Label() {
                BackColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Font = new Font(PublicUtil.DefaultFontName, 36f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Location = new Point(400, lblmsg.Bottom),
                Margin = new Padding(0, 0, 0, 0),
                Size = new Size(singleWidth, 90),
                Text = LangUtil.GetLanguageText(confirm),
                TextAlign = ContentAlignment.MiddleCenter,
                Image = Utility.Properties.Resources.confirm
            };
            lblConfirm.Click += Confirm_Click;
            this.Controls.Add(lblConfirm);

            // The cancel label is reused as the single full-width close label. Its click still
            // runs Cancel_Click, so the result is Cancel, and the text from the cancel argument is
            // replaced.
            if (single_button) {
                lblConfirm.Visible = false;
                lblCancel.Location = new Point(0, lblmsg.Bottom);
                lblCancel.Width = this.Width;
                lblCancel.Image = Utility.Properties.Resources.button;
                lblCancel.ForeColor = Color.White;
                lblCancel.Text = LangUtil.GetLanguageText("关闭");
            }

            // Example: stay_seconds 5 gives five one-second ticks, and the fifth brings _interval
            // to 0 and closes the form. A value of 0 or below closes it on the first tick.
            if (auto_off) {
                _interval = stay_seconds;
                this.timers = new Timer { Interval = 1000,  Enabled = true };
                this.timers.Tick += new System.EventHandler(this.Timers_Elapsed);
                this.timers.Start();
            }
        }

        /// <summary>
        /// 等待提示
        /// </summary>
        /// <param name="message">显示文字</param>
        public MessagePrompt(string message, int stay_seconds, BackgroundWorker bw = null) {
            // Wait notice. When a BackgroundWorker is passed, the label is restyled and the
            // constructor returns before any close label, timer or LostFocus handler is attached,
            // so the caller has to close the form. The worker itself is only tested for null here.
            InitializeComponent();
            this.Width = 600;
            this.Height = 260;
            this.Padding = new Padding(20);
            this.BackgroundImage = Utility.Properties.Resources.msgbox1;
            // The leading line break pushes the text below the warning image, which is top-centred
            // in the same label.
            Label lbltext = new Label() {
                BackColor = Color.Transparent,
                Image = Utility.Properties.Resources.warning,
                ImageAlign = ContentAlignment.TopCenter,
                Font = new Font(PublicUtil.DefaultFontName, 36, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(88, 102, 110),
                Dock = DockStyle.Fill,
                Padding = new Padding(0, 20, 0, 0),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "\r\n" + LangUtil.GetLanguageText(message),
                AutoEllipsis = true
            };
            this.Controls.Add(lbltext);
            if (bw != null) {
                lbltext.BackColor = Color.White;
                lbltext.Padding = new Padding(100, 0, 0, 0);
                lbltext.Image = Utility.Properties.Resources.init;
                lbltext.ImageAlign = ContentAlignment.MiddleLeft;
                lbltext.Text = "     " + LangUtil.GetLanguageText(message);
                lbltext.TextAlign = ContentAlignment.MiddleLeft;
                return;
            }
            // Without a worker the window closes in three ways: a click on the close label or the
            // message, losing focus (DialogResult No), or running out of stay_seconds ticks.
            Label btnClose = new Label() {
                BackColor = Color.Transparent,
                Image = Utility.Properties.Resources.exit_r,
                ImageAlign = ContentAlignment.MiddleRight,
                Height = 60,
                Dock = DockStyle.Top,
            };
            btnClose.Click += Close_Click;
            lbltext.Click += Close_Click;
            // The close label is docked inside the fill label, not on the form, so it sits over
            // the top of the message.
            lbltext.Controls.Add(btnClose);

            this._interval = stay_seconds;
            this.timers = new Timer { Interval = 1000, Enabled = true };
            this.timers.Tick += new System.EventHandler(this.Timers_Elapsed);
            this.timers.Start();
            this.LostFocus += Close_Click;
        }

        /// <summary>
        /// 微信支付失败
        /// </summary>
        /// <param name="message">显示文字</param>
        public MessagePrompt(string message, string msg, string confirm = "重新支付", int stay_seconds = 5) {
            // Payment-failure notice, sized 800×500, with an image, a large message, detail text
            // and one retry label that shows a countdown.
            InitializeComponent();
            this.Width = 800;
            this.Height = 500;
            this.Padding = new Padding(20);
            this.BackgroundImage = Utility.Properties.Resources.msgbox2;
            // Added first, so this Fill label takes the space left after the later Top and Bottom
            // labels are docked.
            Label lbltext = new Label() {
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 30, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(88, 102, 110),
                Height = 100,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = LangUtil.GetLanguageText(msg),
                Dock = DockStyle.Fill,
            };
            this.Controls.Add(lbltext);

            Label lblMsg = new Label() {
                Height = 100,
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 48, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(88, 102, 110),
                Dock = DockStyle.Top,
                Text = LangUtil.GetLanguageText(message),
                TextAlign = ContentAlignment.MiddleCenter
            };
            this.Controls.Add(lblMsg);

            Label image = new Label() {
                Image = Utility.Properties.Resources.pay_fail,
                Height = 145,
                Dock = DockStyle.Top,
                ImageAlign = ContentAlignment.BottomCenter
            };
            this.Controls.Add(image);

            int singleWidth = this.Width;
            // Dock Bottom overrides the Location, and the label spans the full 800-pixel width.
            this.btnConfirm = new Label() {
                BackColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Font = new Font(PublicUtil.DefaultFontName, 36f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Location = new Point(0, 10),
                Margin = new Padding(0, 0, 0, 0),
                Size = new Size(singleWidth, 155),
                Text = LangUtil.GetLanguageText(confirm),
                TextAlign = ContentAlignment.MiddleCenter,
                Image = Utility.Properties.Resources.button,
                Dock = DockStyle.Bottom
            };
            btnConfirm.Click += Confirm_Click;
            this.Controls.Add(btnConfirm);

            // Storing the untranslated text lets each tick rebuild the label. With stay_seconds 5,
            // the first tick shows the text followed by (4) and the last shows (0) just before
            // closing.
            _showtime = confirm;
            this._interval = stay_seconds;
            this.timers = new Timer() { Interval = 1000,  Enabled = true };
            this.timers.Tick += new System.EventHandler(this.Timers_Elapsed);
            this.timers.Start();
            this.LostFocus += Close_Click;
        }

        /// <summary>
        /// Runs on the UI thread once per second. The countdown text is rewritten only when both
        /// btnConfirm and _showtime are set, which only the payment-failure constructor does.
        /// </summary>
        private void Timers_Elapsed(object sender, System.EventArgs e) {
            this._interval--;
            if(btnConfirm!=null && !string.IsNullOrEmpty(_showtime)) {
                btnConfirm.Text = string.Format("{0}({1})", LangUtil.GetLanguageText(_showtime), _interval);
            }
            // Stopping the timer first ends the ticks, so Close is reached only once.
            if(this._interval <= 0) {
                this.timers.Stop();
                this.timers.Dispose();
                this.Close();
            }
        }

        /// <summary>
        /// DialogResult Cancel is set before Close so that ShowDialog returns it.
        /// </summary>
        private void Cancel_Click(object sender, System.EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Confirm path, returning OK.
        /// </summary>
        private void Confirm_Click(object sender, System.EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Escape maps to the close handler (No), Space to Cancel and Return to OK, whichever
        /// labels are visible. The key is still passed to the base form afterwards, and its result
        /// is returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if(keyData == Keys.Escape) {
                this.Close_Click(null, null);
            }
            else if(keyData == Keys.Space) {
                this.Cancel_Click(null, null);
            }
            else if(keyData == Keys.Return) {
                this.Confirm_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Shared by the close label, the message label, LostFocus and Escape. DialogResult No
        /// tells a dismissal apart from Cancel.
        /// </summary>
        private void Close_Click(object sender, System.EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// Releases the components container when it exists, then runs the base form's cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Base form settings shared by all three layouts. KeyPreview lets the form see keys first,
        /// and each constructor then overrides the 760×450 size as needed.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            this.BackColor = Color.White;
            this.ClientSize = new Size(760, 450);
            this.KeyPreview = true;
            this.Name = "MessagePrompt";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
