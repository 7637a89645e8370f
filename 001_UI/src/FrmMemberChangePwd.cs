/*
 * Lets a user change a member's password. The constructor stores the member's id and name and
 * highlights the first row. Label clicks move the highlight and focus between the three password
 * boxes, and each box hides its placeholder label once it holds text. Confirm checks the three
 * inputs locally, then runs MemberBLL.MemberChangePwd through DoWorkAsync, shows the returned
 * message and closes only on success. An on-screen keyboard window can be toggled, and closing the
 * form also closes that window.
 */
using BLL;
using log4net;
using Model;
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmMemberChangePwd : FormBase
    {
        /// <summary>
        /// Keyboard window most recently created by keyboard_Click; btnExit_Click finds an open
        /// keyboard through Application.OpenForms instead of this field.
        /// </summary>
        FrmKeyboardNew frmKeyboard = null;
        /// <summary>
        /// Member id taken in the constructor and sent with the change request.
        /// </summary>
        private string id_hy = string.Empty;
        /// <summary>
        /// The first time keyboard_Click finds a keyboard already open, it closes and reopens it;
        /// after that, finding one open just closes it, so later clicks toggle.
        /// </summary>
        private bool first = true;
        public FrmMemberChangePwd(Member member)
        {
            InitializeComponent();
            id_hy = member.baseinfo.id;
            txtName.Text = member.baseinfo.name;
            // Starts with the old-password row highlighted, the same look Label_Click gives when
            // lblPwd1 is clicked.
            xPanel1._BorderColor = Color.FromArgb(30, 180, 152);
            lblPwd01.ForeColor = Color.FromArgb(30, 180, 152);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes only the first keyboard window found; break leaves the loop right after Close
            // rather than enumerating further.
            foreach (Form f in Application.OpenForms)
            {
                if (f is FrmKeyboardNew)
                {
                    f.Close();
                    break;
                }
            }
            this.Close();
        }

        private void Label_Click(object sender, EventArgs e)
        {
            // Resets all three rows to grey first. Only the placeholder labels lblPwd1 to lblPwd3
            // are matched below, so clicks on the captions or the name row just clear the
            // highlight.
            xPanel1._BorderColor = Color.FromArgb(215, 215, 215);
            xPanel2._BorderColor = Color.FromArgb(215, 215, 215);
            xPanel3._BorderColor = Color.FromArgb(215, 215, 215);

            lblPwd01.ForeColor = Color.FromArgb(51, 51, 51);
            lblPwd02.ForeColor = Color.FromArgb(51, 51, 51);
            lblPwd03.ForeColor = Color.FromArgb(51, 51, 51);
            if (sender.Equals(this.lblPwd1))
            {
                this.xPanel1._BorderColor = Color.FromArgb(30, 180, 152);
                lblPwd01.ForeColor = Color.FromArgb(30, 180, 152);
                txtPwd1.Focus();
            }
            else if (sender.Equals(this.lblPwd2))
            {
                this.xPanel2._BorderColor = Color.FromArgb(30, 180, 152);
                lblPwd02.ForeColor = Color.FromArgb(30, 180, 152);
                txtPwd2.Focus();
            }
            else if (sender.Equals(this.lblPwd3))
            {
                this.xPanel3._BorderColor = Color.FromArgb(30, 180, 152);
                lblPwd03.ForeColor = Color.FromArgb(30, 180, 152);
                txtPwd3.Focus();
            }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.txtPwd1))
            {
                // The placeholder label covers the text box and stays visible only while the box
                // is empty.
                lblPwd1.Visible = this.txtPwd1.Text.Length < 1;
            }
            else if (sender.Equals(this.txtPwd2))
            {
                lblPwd2.Visible = this.txtPwd2.Text.Length < 1;
            }
            else if (sender.Equals(this.txtPwd3))
            {
                lblPwd3.Visible = this.txtPwd3.Text.Length < 1;
            }
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.btnClean1))
            {
                // Setting Text raises TextChanged, which shows the placeholder again.
                this.txtPwd1.Text = string.Empty;
            }
            else if (sender.Equals(this.btnClean2))
            {
                this.txtPwd2.Text = string.Empty;
            }
            else if (sender.Equals(this.btnClean3))
            {
                this.txtPwd3.Text = string.Empty;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter submits and Escape closes, and the key is still passed on to base handling.
            if (keyData == Keys.Enter)
            {
                this.btnConfirm_Click(null, null);
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            string txtpwd1 = this.txtPwd1.Text;
            string txtpwd2 = this.txtPwd2.Text;
            string txtpwd3 = this.txtPwd3.Text;
            // The checks are exclusive, and same-as-old is checked first. Old "123", new "456",
            // confirm "456" passes both and is submitted. Old "", new "", confirm "x" reports only
            // same-as-old.
            if (txtpwd1.Equals(txtpwd2))
            {
                sb.Append("新密码与旧密码不能相同");
            }
            else if (!txtpwd2.Equals(txtpwd3))
            {
                sb.Append("两次输入的新密码必须一致");
            }
            if (sb.Length > 0)
            {
                using (var mf = new Utility.Messages(sb.ToString()))
                {
                    mf.ShowDialog();
                }
            }
            else
            {
                this.btnSave.Text = "正在提交...";
                // The first callback sends the new password before the old one. The button shows
                // progress text until the second callback restores it.
                this.DoWorkAsync(br =>
                {
                    br = new MemberBLL().MemberChangePwd(id_hy, txtpwd2, txtpwd1);

                    return br;
                }, (br) =>
                {
                    this.btnSave.Text = "确定";

                    // Shows the result's first message, or the failure text if there is none; the
                    // form closes only when Success is true.
                    string msg = br.Message.FirstOrDefault();
                    if (string.IsNullOrEmpty(msg))
                    {
                        msg = "修改失败";
                    }
                    using (var mf = new Utility.Messages(msg))
                    {
                        mf.ShowDialog();
                    }
                    if (br.Success)
                    {
                        this.Close();
                    }
                });
            }
        }

        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f is FrmKeyboardNew)
                {
                    f.Close();
                    if (!first)
                    {
                        return;
                    }
                    first = false;
                    break;
                }
            }
            frmKeyboard = new FrmKeyboardNew();
            frmKeyboard.StartPosition = FormStartPosition.Manual;
            // Centres the keyboard horizontally on this form and lines up the bottom edges. For a
            // form at (100,50) sized 720x510 and a 600x250 keyboard: x=(720-600)/2+100=160,
            // y=510-250+50=310.
            int x = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            int y = this.Height - frmKeyboard.Height + this.Location.Y;
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // Keeps the keyboard above this form, then returns focus here so key presses reach the
            // password boxes.
            this.TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }

        private void FrmMemberChangePwd_Load(object sender, EventArgs e)
        {
            // In practice mode, shows a notice and closes the form before any input is possible.
            if (ParamController.test_model)
            {
                using (var mf = new Utility.Messages("练习模式,不能使用此功能", true))
                {
                    mf.ShowDialog(this);
                }
                this.Close();
            }
        }
    }
}
