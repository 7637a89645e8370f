/*
 * Dialog for choosing how a receipt is output: print ("0"), email ("1") or both ("2"). The three
 * option buttons and F1–F3 all go through Item_Click. It highlights the chosen option, shows the
 * email box for types 1 and 2, and saves the choice under the "ticketoutputtype" UI ini key so the
 * next load preselects it. Confirming, by the button or by Enter, checks the email for types 1 and
 * 2, then reports the type and trimmed email through TransfEvent and sets DialogResult to OK. The
 * "不输出" button reports an empty type and closes. Closing the dialog also closes an open keyboard
 * form.
 */
using System;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 选择小票输出方式页面
    /// </summary>
    public partial class FrmSlectPrintTicketType : FormBase
    {
        /// <summary>
        /// 会员
        /// </summary>
        private Model.Member _member;
        /// <summary>
        /// Receives the selected type ("0", "1", "2", or "" for no output) and the trimmed email
        /// text.
        /// </summary>
        public delegate void TransfDelegate(string select_type, string tomail);
        /// <summary>
        /// 返回事件
        /// </summary>
        public event TransfDelegate TransfEvent;
        BLL.Ts_LocalBLL _localBLL = new BLL.Ts_LocalBLL();
        /// <summary>
        /// Holds the current choice. It starts at "0" and only Item_Click changes it.
        /// </summary>
        string _select_type = "0";
        public static bool IsValidEmail(string email)
        {
            string pattern = @"^[^@\s]+@[^@\s]+\.[^@\s]+$";
            return System.Text.RegularExpressions.Regex.IsMatch(email, pattern);
        }
        BLL.CardHelper cardHelper = new BLL.CardHelper();
        bool _is_print = true;
        public FrmSlectPrintTicketType(Model.Member member = null, bool is_print = true)
        {
            InitializeComponent();
            _member = member;
            _is_print = is_print;
        }
        private void FrmSlectPrintTicketType_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form is FrmKeyboardNew)
                {
                    form.Close();
                    break;
                }
            }
        }
        private void Close_Click(object sender, EventArgs e)
        {
            // Reports an empty type, meaning no receipt output, before closing. FormClosing then
            // closes the keyboard.
            TransfEvent?.Invoke("", this.txtValue.Text.Trim());
            this.Close();
        }
        private void FrmSlectPrintTicketType_Load(object sender, EventArgs e)
        {
            // "1" and "2" preselect the email options. Any other value, including a missing one,
            // falls back to print. Because Item_Click saves every change, the forced "1" for
            // non-print use also overwrites the saved default.
            var defValue = _localBLL.GettUIIni("ticketoutputtype");
            if (!_is_print)
            {
                defValue = "1";
                this.btn_printticket.Visible = btn_print_and_Email.Visible = false;
            }
            if (defValue == "1")
            {
                // The null EventArgs is fine because Item_Click reads only sender.
                Item_Click(btn_sendEmail, null);
            }
            else if (defValue == "2")
            {
                Item_Click(btn_print_and_Email, null);
            }
            else
            {
                Item_Click(btn_printticket, null);

            }
            // Uses an empty string when there is no member or no email. Setting Text raises
            // txtValue_TextChanged, which hides the placeholder.
            string email = _member?.baseinfo?.email == null ? "" : _member?.baseinfo?.email;
            this.txtValue.Text = email;
        }
        bool first = true;
        FrmKeyboardNew frmKeyboard;
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The email is checked only for types 1 and 2. A print-only choice confirms whatever
            // text is present.
            if (_select_type == "1" || _select_type == "2")
            {
                string email = this.txtValue.Text.Trim();
                // This tests the untrimmed text, so an input of "   " passes here. It trims to "",
                // which fails IsValidEmail and shows the format message.
                if (string.IsNullOrEmpty(this.txtValue.Text))
                {
                    using (Messages frm = new Messages("请输入邮箱", true))
                    {
                        frm.ShowDialog();
                    }

                    return;
                }

                if (!IsValidEmail(email))
                {
                    using (Messages frm = new Messages("邮箱格式不正确", true))
                    {
                        frm.ShowDialog();
                    }

                    return;
                }

            }
            TransfEvent?.Invoke(_select_type, this.txtValue.Text.Trim());
            // For a dialog shown with ShowDialog, setting DialogResult closes it, and FormClosing
            // still runs.
            this.DialogResult = DialogResult.OK;

        }
        /// <summary>
        /// Acts on Enter, Esc and F1–F3 before the focused control gets them. The base call still
        /// runs afterwards. Esc closes without raising TransfEvent, unlike the "不输出" button.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                btnSave_Click(null, null);
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
            }
            else if (keyData == Keys.F1)
            {
                Item_Click(btn_printticket, null);
            }
            else if (keyData == Keys.F2)
            {
                Item_Click(btn_sendEmail, null);
            }
            else if (keyData == Keys.F3)
            {
                Item_Click(btn_print_and_Email, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void txtClean_Click(object sender, EventArgs e)
        {
            this.txtValue.Text = string.Empty;
        }

        private void lblTips_Click(object sender, EventArgs e)
        {
            this.txtValue.Focus();
        }

        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            // The placeholder label is visible only while the box is empty.
            this.lblTips.Visible = this.txtValue.Text.Length <= 0;
        }

        private void keyboard_Click(object sender, EventArgs e)
        {
            // Works as a toggle. If a keyboard form is open it is closed. On the first such close
            // the method goes on to open a fresh keyboard, and on later closes it returns. When no
            // keyboard is open, one is opened.
            foreach (Form form in Application.OpenForms)
            {
                if (form is FrmKeyboardNew)
                {
                    form.Close();
                    if (!first) return; else first = false;
                    break;
                }
            }

            this.frmKeyboard = new FrmKeyboardNew();
            this.frmKeyboard.StartPosition = FormStartPosition.Manual;
            // Centres the keyboard horizontally on the dialog and lines up its bottom edge with
            // the dialog's bottom. For example, a dialog 566 wide at X=100 with a keyboard 400
            // wide gives x = (566-400)/2+100 = 183.
            int x = (this.Width - this.frmKeyboard.Width) / 2 + this.Location.X;
            int y = (this.Height - this.frmKeyboard.Height) + this.Location.Y;
            this.frmKeyboard.Location = new System.Drawing.Point(x, y);
            this.frmKeyboard.KeyboardStyle();
            this.frmKeyboard.Show();
            // Clears TopMost on the dialog so the keyboard can stay above it.
            this.TopMost = false;
            this.frmKeyboard.TopMost = true;
            this.Focus();//键盘出现 光标冲突问题
        }
        private void Item_Click(object sender, EventArgs e)
        {
            // sender must be one of the three option XLabels, and every caller here passes one.
            XLabel label = sender as XLabel;
            label._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            label._ForeColor = System.Drawing.Color.White;
            string _select = string.Empty;
            // Matches on Name. The chosen button gets the filled teal style and the other two go
            // back to white with teal text.
            if (label.Name.Equals(btn_printticket.Name))
            {
                this.xPanel3.Visible = false;
                btn_sendEmail._BackColor = System.Drawing.Color.White;
                btn_sendEmail._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
                btn_print_and_Email._BackColor = System.Drawing.Color.White;
                btn_print_and_Email._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
                _select = "0";
            }
            else if (label.Name.Equals(btn_sendEmail.Name))
            {
                this.xPanel3.Visible = true;
                btn_printticket._BackColor = System.Drawing.Color.White;
                btn_printticket._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
                btn_print_and_Email._BackColor = System.Drawing.Color.White;
                btn_print_and_Email._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
                _select = "1";
                txtValue.Focus();
            }
            else if (label.Name.Equals(btn_print_and_Email.Name))
            {
                this.xPanel3.Visible = true;
                btn_printticket._BackColor = System.Drawing.Color.White;
                btn_printticket._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
                btn_sendEmail._BackColor = System.Drawing.Color.White;
                btn_sendEmail._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
                _select = "2";
                txtValue.Focus();
            }
            // Writes the ini only when the choice changes. For example, pressing F1 twice saves
            // "0" at most once.
            if (_select_type != _select)
            {
                _select_type = _select;
                _localBLL.SaveUIIni(new Model.Ts_Local() { bm = "ticketoutputtype", value = _select_type });
            }
        }
    }
}
