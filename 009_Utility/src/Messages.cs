/*
 * Builds fixed-layout message windows: a background image with Labels acting as buttons, a title
 * and a message, plus a docked toast variant. Each constructor picks a background, adds the labels
 * and wires their MouseDown to handlers that set DialogResult and close, so a caller reads the
 * choice after ShowDialog. Displayed text passes through LangUtil.GetLanguageText, except where a
 * constructor shows it as given. ProcessCmdKey maps Esc, Enter, N, Space and Y to the same
 * handlers unless mosttop is set. Automatic closing uses either a one-second Timer counting down
 * _interval or a single one-second Task.Delay in AutoClose.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Model;
using Utility;

namespace Utility
{
    public partial class Messages : FrmMessageBase
    {
        /// <summary>
        /// Created only when auto_off is set; it ticks every 1000 ms and counts _interval down.
        /// </summary>
        private Timer timers;
        /// <summary>
        /// Seconds left before auto close; for example, stay_seconds 5 yields ticks at about 1, 2,
        /// 3, 4 and 5 s, closing on the fifth when the count reaches 0.
        /// </summary>
        private int _interval;

        /// <summary>
        /// 提示框
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="message">主体</param>
        /// <param name="single_button">单个按钮</param>
        /// <param name="confirm">确定按钮的文本,默认为：确定</param>
        /// <param name="cancel">取消按钮的文本,默认为：取消</param>
        public Messages(string title, string message, string temp, bool single_button = false, string confirm = null, string cancel = null)
        {
            // Title and message are both translated here. Button texts fall back to the default
            // cancel and confirm strings when null or empty.
            InitializeComponent();
            this.TopMost = true;
            this.BackgroundImage = single_button ? Properties.Resources.messageboxone : Properties.Resources.messagebox;
            _Background = this.BackgroundImage;
            // Widths keep buttons inside the 372-pixel dialog with 10-pixel margins: two buttons
            // span 10–186 and 186–362 (176 each), and a lone confirm button spans 10–362 (352).
            int width = single_button ? 352 : 176;
            if (!single_button)
            {
                Label cancel_button = new Label
                {
                    BackColor = Color.Transparent,
                    Font = new Font("微软雅黑", 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(107, 107, 107),
                    Location = new Point(10, 212),
                    Name = "btnCancel",
                    Size = new Size(width, 63),
                    TabIndex = 0,
                    Text = LangUtil.GetLanguageText(string.IsNullOrEmpty(cancel) ? "取消" : cancel),
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                this.Controls.Add(cancel_button);
                // The buttons are Labels over the background image and react on MouseDown, so the
                // dialog closes as soon as the button is pressed, without waiting for release.
                cancel_button.MouseDown += Cancel_MouseDown;
            }
            Label button_confirm = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font("微软雅黑", 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Location = new Point(single_button ? 10 : 186, 212),
                Name = "btnConfirm",
                Size = new Size(width, 63),
                TabIndex = 0,
                Text = LangUtil.GetLanguageText(string.IsNullOrEmpty(confirm) ? "确定" : confirm),
                TextAlign = ContentAlignment.MiddleCenter,
            };
            this.Controls.Add(button_confirm);
            button_confirm.MouseDown += Confirm_MouseDown;
            // The title occupies y 93–153 and the message y 153–203, above the button row at y
            // 212–275; AutoEllipsis truncates overflow instead of growing the labels.
            Label lblTitle = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font("微软雅黑", 18, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(237, 118, 103),
                Location = new Point(0, 93),
                Size = new Size(372, 60),
                TabIndex = 0,
                Text = LangUtil.GetLanguageText(title),
                AutoSize = false,
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleCenter,
            };
            Label lblMsg = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.Black,
                Location = new Point(0, 153),
                Size = new Size(372, 50),
                TabIndex = 0,
                Text = LangUtil.GetLanguageText(message),
                AutoSize = false,
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleLeft,
            };

            this.Controls.Add(lblTitle);
            this.Controls.Add(lblMsg);
            save();
        }
        /// <summary>
        /// 消息提示框
        /// </summary>
        /// <param name="message">消息</param>
        /// <param name="single_button">单个按钮</param>
        /// <param name="auto_off">是否自动关闭</param>
        /// <param name="confirm">确定按钮的文本,默认为：确定</param>
        /// <param name="cancel">取消按钮的文本,默认为：取消</param>
        /// <param name="stay_seconds">消息停留时间，单位:秒</param>
        public Messages(string message, bool single_button = false, bool auto_off = false, string confirm = null, string cancel = null, int stay_seconds = 5, bool istranslate = true)
        {
            // Message-only variant: one tall label at y 93–203 holds the text, shown untranslated
            // when istranslate is false.
            InitializeComponent();
            this.TopMost = true;
            this.BackgroundImage = single_button ? Properties.Resources.messageboxone : Properties.Resources.messagebox;
            _Background = single_button ? Properties.Resources.messageboxone : Properties.Resources.messagebox;
            int width = single_button ? 352 : 176;
            if (!single_button)
            {
                Label cancel_button = new Label
                {
                    BackColor = Color.Transparent,
                    Font = new Font("微软雅黑", 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(107, 107, 107),
                    Location = new Point(10, 212),
                    Name = "btnCancel",
                    Size = new Size(width, 63),
                    TabIndex = 0,
                    Text = LangUtil.GetLanguageText(string.IsNullOrEmpty(cancel) ? "取消" : cancel),
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                this.Controls.Add(cancel_button);
                cancel_button.MouseDown += Cancel_MouseDown;
            }
            Label button_confirm = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font("微软雅黑", 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Location = new Point(single_button ? 10 : 186, 212),
                Name = "btnConfirm",
                Size = new Size(width, 63),
                TabIndex = 0,
                Text = LangUtil.GetLanguageText(string.IsNullOrEmpty(confirm) ? "确定" : confirm),
                TextAlign = ContentAlignment.MiddleCenter,
            };
            this.Controls.Add(button_confirm);
            button_confirm.MouseDown += Confirm_MouseDown;
            Label lblMsg = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font("微软雅黑", 18, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(237, 118, 103),
                Location = new Point(0, 93),
                Size = new Size(372, 110),
                TabIndex = 0,
                Text = istranslate ? LangUtil.GetLanguageText(message) : message,
                AutoSize = false,
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleCenter,
            };
            this.Controls.Add(lblMsg);
            // Starts a one-second countdown from stay_seconds; a zero or negative value still
            // closes on the first tick, about one second later.
            if (auto_off)
            {
                _interval = stay_seconds;
                timers = new Timer() { Interval = 1000, Enabled = true };
                timers.Tick += Timers_Tick;
                timers.Start();
            }
            if (istranslate)
            {
                save();
            }
        }
        /// <summary>
        /// 带标题的消息提示框
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="message">消息</param>
        /// <param name="single_button">单个按钮</param>
        /// <param name="auto_off">是否自动关闭</param>
        /// <param name="confirm">确定按钮的文本,默认为：确定</param>
        /// <param name="cancel">取消按钮的文本,默认为：取消</param>
        /// <param name="stay_seconds">消息停留时间，单位:秒</param>
        public Messages(string title, string message, bool single_button = false, bool auto_off = false, string confirm = null, string cancel = null, int stay_seconds = 5)
        {
            // Titled variant: unlike the first constructor, the title is shown as given while the
            // message is translated.
            InitializeComponent();
            this.TopMost = true;
            this.BackgroundImage = single_button ? Properties.Resources.messageboxone : Properties.Resources.messagebox;
            _Background = single_button ? Properties.Resources.messageboxone : Properties.Resources.messagebox;
            int width = single_button ? 352 : 176;
            if (!single_button)
            {
                Label cancel_button = new Label
                {
                    BackColor = Color.Transparent,
                    Font = new Font("微软雅黑", 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(107, 107, 107),
                    Location = new Point(10, 212),
                    Name = "btnCancel",
                    Size = new Size(width, 63),
                    TabIndex = 0,
                    Text = LangUtil.GetLanguageText(string.IsNullOrEmpty(cancel) ? "取消" : cancel),
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                this.Controls.Add(cancel_button);
                cancel_button.MouseDown += Cancel_MouseDown;
            }
            Label button_confirm = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font("微软雅黑", 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Location = new Point(single_button ? 10 : 186, 212),
                Name = "btnConfirm",
                Size = new Size(width, 63),
                TabIndex = 0,
                Text = LangUtil.GetLanguageText(string.IsNullOrEmpty(confirm) ? "确定" : confirm),
                TextAlign = ContentAlignment.MiddleCenter,
            };
            this.Controls.Add(button_confirm);
            button_confirm.MouseDown += Confirm_MouseDown;
            // Title at y 80–130 and message at y 140–200 in a smaller grey font, leaving the
            // button row at y 212 clear.
            Label lblTitle = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font("微软雅黑", 18, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(237, 118, 103),
                Location = new Point(0, 80),
                Size = new Size(372, 50),
                TabIndex = 0,
                Text = title,
                AutoSize = false,
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleCenter,
            };
            this.Controls.Add(lblTitle);
            Label lblMsg = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font("微软雅黑", 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(94, 94, 94),
                Location = new Point(0, 140),
                Size = new Size(372, 60),
                TabIndex = 1,
                Text = LangUtil.GetLanguageText(message),
                AutoSize = false,
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleCenter,
            };
            this.Controls.Add(lblMsg);
            if (auto_off)
            {
                _interval = stay_seconds;
                timers = new Timer() { Interval = 1000, Enabled = true };
                timers.Tick += Timers_Tick;
                timers.Start();
            }
            save();
        }
        /// <summary>
        /// 消息提示
        /// </summary>
        /// <param name="message">提示内容</param>
        /// <param name="init">是否是初始化状态</param>
        public Messages(bool init, string message)
        {
            // Toast variant: a single docked label named contentBox, sized from the message
            // length. Any exception while building is logged, leaving the form as far as it got.
            try
            {
                InitializeComponent();
                int width = 260;
                // A null message is treated as empty, which selects the short layout.
                if(message == null)
                {
                    message = "";
                }
                // Thirteen characters or more widens the toast from 260 to 294 pixels with the
                // wider background; a 12-character message keeps 260. Height is 62 either way.
                if (message.Length >= 13) { width = 294; this._Background = Properties.Resources.messagetips_plus; this.BackgroundImage = Properties.Resources.messagetips_plus; }
                else { _Background = Properties.Resources.messagetips; this.BackgroundImage = Properties.Resources.messagetips; }
                this.Size = new Size(width, 62);
                Label lblMsg = new Label
                {
                    Name = "contentBox",
                    Font = new Font("微软雅黑", 18, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.White,
                    BackColor = Color.FromArgb(67, 67, 67),
                    Padding = new Padding(0),
                    Dock = DockStyle.Fill,
                    TextAlign = ContentAlignment.MiddleCenter,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    AutoSize = false,
                    AutoEllipsis = true,
                    Text = LangUtil.GetLanguageText(message),
                };
                // init marks a progress toast: loading icon at the left, leading spaces so the
                // text clears it, and mosttop set so ProcessCmdKey ignores keys. No automatic
                // close is set up on this path, and the text can be changed later through
                // UpdateMessage.
                if (init)
                {
                    this.Padding = new Padding(20, 10, 10, 10);
                    lblMsg.Image = global::Utility.Properties.Resources.icon_status_loading;
                    lblMsg.Text = "     " + LangUtil.GetLanguageText(message);
                    mosttop = true;
                }
                else
                {
                    // A plain tip closes on a click, on losing focus, or after about one second
                    // through AutoClose, whichever comes first; clicks and focus loss set
                    // DialogResult.Cancel, the timed close does not.
                    this.Padding = new Padding(10, 20, 10, 20);
                    this.LostFocus += Messages_LostFocus;
                    this.MouseDown += Cancel_MouseDown;
                    lblMsg.MouseDown += Cancel_MouseDown;
                    _interval = 1;
                    AutoClose();
                } 
                this.Controls.Add(lblMsg);
            }
            catch (Exception ex)
            {
                Log.Info("Message" + ex.Message.ToString());
            }
            save();
        }
        /// <summary>
        /// The await resumes on the UI thread's synchronization context, so Close runs on the
        /// form's thread about one second after this call.
        /// </summary>
        private async void AutoClose()
        {

            await Task.Delay(1000);
            this.Close();

        }
        /// <summary>
        /// 多选按钮提示框
        /// </summary>
        /// <param name="message"></param>
        /// <param name="cancel"></param>
        /// <param name="confirm"></param>
        /// <param name="more"></param>
        public Messages(string message, string cancel, string confirm, string more)
        {
            // Three-choice variant: cancel, confirm and more labels fill x 10–123, 124–247 and
            // 248–362 of the bottom row and return Cancel, OK and Yes; the (Esc), (N) and (Y)
            // suffixes match the keys in ProcessCmdKey.
            InitializeComponent();
            this.TopMost = true;
            this.BackgroundImage = Properties.Resources.messagebox_multi;
            _Background = Properties.Resources.messagebox_multi;
            Label cancel_button = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(107, 107, 107),
                Location = new Point(10, 212),
                Size = new Size(113, 63),
                Text = LangUtil.GetLanguageText(cancel)+"(Esc)",
                TabIndex = 0,
                TextAlign = ContentAlignment.MiddleCenter,
            };
            this.Controls.Add(cancel_button);
            cancel_button.MouseDown += Cancel_MouseDown;
            Label confirm_button = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(107, 107, 107),
                Location = new Point(124, 212),
                Size = new Size(123, 63),
                Text = LangUtil.GetLanguageText(confirm) + "(N)",
                TabIndex = 0,
                TextAlign = ContentAlignment.MiddleCenter,
            };
            this.Controls.Add(confirm_button);
            confirm_button.MouseDown += Confirm_MouseDown;
            Label more_button = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Location = new Point(248, 212),
                Size = new Size(114, 63),
                Text = LangUtil.GetLanguageText(more) + "(Y)",
                TabIndex = 0,
                TextAlign = ContentAlignment.MiddleCenter,
            };
            this.Controls.Add(more_button);
            more_button.MouseDown += More_MouseDown;
            Label lblMsg = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 18, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(237, 118, 103),
                Location = new Point(0, 93),
                Size = new Size(372, 110),
                Text = LangUtil.GetLanguageText(message),
                AutoSize = false,
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleCenter,
            };
            this.Controls.Add(lblMsg);
            save();
        }


        /// <summary>
        /// Set only by the init toast; while true, ProcessCmdKey skips all shortcuts.
        /// </summary>
        bool mosttop;

        public void UpdateMessage(string msg)
        {
            // Only the toast constructor creates a control named contentBox; on other variants
            // FirstOrDefault returns null and this assignment throws NullReferenceException.
            this.Controls.Find("contentBox", false).FirstOrDefault().Text = msg;
        }
        private void Timers_Tick(object sender, EventArgs e)
        {
            // Decrementing before the test means a count of n closes on the n-th tick.
            this._interval--;
            if (_interval <= 0)
            {
                try
                {
                    // Stopping and disposing first keeps further ticks from arriving while the
                    // form closes; failures are logged rather than thrown from the timer callback.
                    timers.Stop();
                    timers.Dispose();
                    this.Close();
                }
                catch (Exception ex)
                {
                    Log.Error("Messages.Timers_Tick" + ex.Message + ex.StackTrace);
                }
            }

        }

        private void Cancel_MouseDown(object sender, MouseEventArgs e)
        {
            // On a modal form, setting DialogResult already ends the dialog; Close also ends a
            // form shown without ShowDialog.
            DialogResult = DialogResult.Cancel;
            this.Close();

        }

        private void Confirm_MouseDown(object sender, MouseEventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void More_MouseDown(object sender, MouseEventArgs e)
        {

            DialogResult = DialogResult.Yes;
            this.Close();

        }

        private void Messages_LostFocus(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();

        }

        /// <summary>
        /// 键盘对应事件
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            if (!mosttop)
            {
                // keyData includes modifiers, so only unmodified keys match; Shift+Y, for example,
                // does nothing here. The handlers ignore their arguments, so null is passed. The
                // key still goes to the base class, whose result is returned.
                if (keyData == (Keys.Escape))//关闭窗体
                {
                    Cancel_MouseDown(null, null);
                }
                else if (keyData == (Keys.Enter) || keyData == (Keys.N) || keyData == (Keys.Space))//关闭窗体
                {
                    Confirm_MouseDown(null, null);

                }
                else if (keyData == (Keys.Y))
                {

                    More_MouseDown(null, null);
                }

            }

            return base.ProcessCmdKey(ref msg, keyData);

        }
        void save()
        {
           ;
        }
    }
}
