/*
 * Runs SMS verification for a given phone number inside a dialog. As soon as the form loads, it
 * generates a random four-digit code and has MemberBLL.phoneverify send it. After a successful
 * send, a background loop counts down 60 seconds on the send button, and the shared _timeout
 * counter blocks further sends while it is above zero. Enter compares the typed code with the
 * stored one and closes with OK on a match. Closing is refused for 15 seconds after a successful
 * send.
 */
using BLL;
using log4net;
using Model;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utility;
using Utility.Controls.Keyboard;

namespace UI
{
    public class FrmPhoneVerify : FormBase
    {
        public delegate void TransfDelegate(bool flag_phoneverify);
        public event FrmPhoneVerify.TransfDelegate TransfEvent;

        /// <summary>
        /// Time of the last successful send. Until a send succeeds it stays at its default minimum
        /// value, so closing is never blocked before then.
        /// </summary>
        private DateTime _sendtiem;

        /// <summary>
        /// Seconds left before another send is allowed. It is written by the background countdown
        /// and read by the send handler on the UI thread.
        /// </summary>
        private int _timeout = 0;

        /// <summary>
        /// Replaced on every send attempt, before the request's result is known; btnSubmit compares
        /// typed input against it.
        /// </summary>
        private string ranCode = string.Empty;

        private IContainer components;
        private KeyboardXSmall keyboardXSmall1;
        private Panel panel1;
        private XPanel xPanel3;
        private Label txtPhone;
        private Label line;
        private Label lblTitle;
        private Label btnExit;
        private XPanel xPanel1;
        private TextBox txtCode;
        private XLabel btnSend;
        private Label lblCode;

        public FrmPhoneVerify(string phone)
        {
            this.InitializeComponent();
            this.txtPhone.Text = phone;
        }

        /// <summary>
        /// Within 15 seconds of a successful send the close request is ignored. For example, a
        /// close at 10 s does nothing and a close at 16 s closes the form. Escape routes here as
        /// well.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            var t = (DateTime.Now - this._sendtiem).TotalSeconds;
            if (t < 15)
            {
                return;
            }
            this.Close();
        }

        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.lblCode))
            {
                this.txtCode.Focus();
                return;
            }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.txtCode))
            {
                // lblCode acts as a placeholder over the text box, so it is hidden as soon as any
                // text is present.
                this.lblCode.Visible = (this.txtCode.Text.Length < 1);
                return;
            }
        }

        /// <summary>
        /// Enter submits and Escape tries to close, and both keys are still passed on to the base
        /// handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                this.btnSubmit();
            }
            else if (keyData == Keys.Escape)
            {
                this.btnExit_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The checks run in order: phone present, code present, then an exact match after
        /// trimming. Each failure shows a message and keeps the dialog open.
        /// </summary>
        private void btnSubmit()
        {
            string phone = this.txtPhone.Text.Trim();
            string code = this.txtCode.Text.Trim();
            if (string.IsNullOrEmpty(phone))
            {
                using (Messages m = new Messages("请输入手机号", false))
                {
                    m.ShowDialog();
                }
                return;
            }
            if (string.IsNullOrEmpty(code))
            {
                using (Messages m = new Messages("请输入验证码", false))
                {
                    m.ShowDialog();
                }
                return;
            }
            if (code != this.ranCode)
            {
                using (Messages m = new Messages("验证码不正确", false))
                {
                    m.ShowDialog();
                }
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (this._timeout > 0)
            {
                return;
            }
            byte[] bytes = new byte[4];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }
            // The 4 random bytes form a uint; % 8999 gives 0..8998 and +1000 shifts that to
            // 1000..9998, so the code always has four digits. For example, 9000 becomes 9000 %
            // 8999 = 1, giving "1001".
            this.ranCode = (1000 + (int)(BitConverter.ToUInt32(bytes, 0) % 8999u)).ToString();
            string phone = this.txtPhone.Text.Trim();
            Hashtable ht = new Hashtable
            {
                {
                    "content",
                    "您的会员验证码是: " + this.ranCode + ", 5分钟内有效"
                }
            };
            ht.Add("phone", phone);
            this.DoWorkAsync(delegate (BaseResult br)
            {
                MemberBLL bll = new MemberBLL();
                return bll.phoneverify(ht);
            }, delegate (BaseResult br)
            {
                // On failure the first message (or a fallback text) is logged and shown, and no
                // countdown starts, so sending can be retried at once.
                if (!br.Success)
                {
                    Log.Info("短信发送失败" + br.Message.FirstOrDefault() + " 手机 " + phone);
                    using (Messages m = new Messages(br.Message.FirstOrDefault() ?? "发送验证码失败", true, false, null, null, 5, true))
                    {
                        m.ShowDialog();
                    }
                    return;
                }
                this._sendtiem = DateTime.Now;
                // The loop runs from 60 down to 0 inclusive, one second apart. Ticks 60..1 show
                // "NS" on a grey button, and at 0 the original caption and colour come back; the
                // next decrement to -1 ends the loop. UI changes go through BeginInvoke because
                // the loop runs on a pool thread, and the loop stops early if the button has been
                // disposed.
                Task.Run(async delegate
                {
                    this._timeout = 60;
                    while (this._timeout >= 0)
                    {
                        if (this.btnSend.IsDisposed)
                        {
                            return;
                        }
                        this.btnSend.BeginInvoke((MethodInvoker)delegate
                        {
                            if (this._timeout > 0)
                            {
                                this.btnSend.Text = this._timeout + "S";
                                this.btnSend._BackColor = Color.FromArgb(201, 201, 201);
                                return;
                            }
                            this.btnSend.Text = "发送验证码";
                            this.btnSend._BackColor = Color.FromArgb(30, 180, 152);
                        });
                        await Task.Delay(1000);
                        this._timeout--;
                    }
                });
            }, true, 0, null, true);
        }

        /// <summary>
        /// Opening the dialog sends the first code automatically.
        /// </summary>
        private void FrmPhoneVerify_Load(object sender, EventArgs e)
        {
            this.btnSend_Click(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// txtPhone is a Label, so the number is display-only; its default text is replaced by the
        /// constructor. lblCode sits over txtCode inside xPanel1 as its placeholder.
        /// </summary>
        private void InitializeComponent()
        {
            this.keyboardXSmall1 = new KeyboardXSmall();
            this.panel1 = new Panel();
            this.line = new Label();
            this.btnSend = new XLabel();
            this.lblTitle = new Label();
            this.btnExit = new Label();
            this.xPanel1 = new XPanel();
            this.lblCode = new Label();
            this.txtCode = new TextBox();
            this.xPanel3 = new XPanel();
            this.txtPhone = new Label();
            this.panel1.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // keyboardXSmall1
            // 
            this.keyboardXSmall1.BackColor = Color.White;
            this.keyboardXSmall1.Location = new Point(55, 183);
            this.keyboardXSmall1.Name = "keyboardXSmall1";
            this.keyboardXSmall1.Size = new Size(384, 265);
            this.keyboardXSmall1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.line);
            this.panel1.Controls.Add(this.btnSend);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.xPanel1);
            this.panel1.Controls.Add(this.xPanel3);
            this.panel1.Controls.Add(this.keyboardXSmall1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(500, 480);
            this.panel1.TabIndex = 0;
            // 
            // line
            // 
            this.line.BackColor = Color.FromArgb(215, 215, 215);
            this.line.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.line.ForeColor = Color.FromArgb(81, 81, 81);
            this.line.Location = new Point(0, 61);
            this.line.Name = "line";
            this.line.Size = new Size(500, 1);
            this.line.TabIndex = 0;
            // 
            // btnSend
            // 
            this.btnSend._BackColor = Color.FromArgb(30, 180, 152);
            this.btnSend._Border = 0;
            this.btnSend._BorderColor = Color.White;
            this.btnSend._ForeColor = Color.White;
            this.btnSend._Radius = 10;
            this.btnSend.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSend.Location = new Point(302, 126);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(132, 50);
            this.btnSend.TabIndex = 0;
            this.btnSend.Text = "发送验证码";
            this.btnSend.TextAlign = ContentAlignment.MiddleCenter;
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.FromArgb(81, 81, 81);
            this.lblTitle.Location = new Point(12, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(118, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "手机短信验证";
            // 
            // btnExit
            // 
            this.btnExit.Image = Properties.Resources.btn_close;
            this.btnExit.Location = new Point(440, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(60, 60);
            this.btnExit.TabIndex = 0;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = Color.FromArgb(215, 215, 215);
            this.xPanel1._Radius = 8;
            this.xPanel1.BackColor = Color.Transparent;
            this.xPanel1.Controls.Add(this.lblCode);
            this.xPanel1.Controls.Add(this.txtCode);
            this.xPanel1.Location = new Point(60, 127);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new Size(236, 50);
            this.xPanel1.TabIndex = 0;
            // 
            // lblCode
            // 
            this.lblCode.BackColor = Color.White;
            this.lblCode.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblCode.ForeColor = Color.FromArgb(174, 174, 174);
            this.lblCode.Location = new Point(16, 1);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new Size(213, 48);
            this.lblCode.TabIndex = 1;
            this.lblCode.Text = "请输入短信验证码";
            this.lblCode.TextAlign = ContentAlignment.MiddleLeft;
            this.lblCode.Click += new EventHandler(this.Label_Click);
            // 
            // txtCode
            // 
            this.txtCode.BackColor = Color.White;
            this.txtCode.BorderStyle = BorderStyle.None;
            this.txtCode.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtCode.ForeColor = Color.FromArgb(94, 94, 94);
            this.txtCode.Location = new Point(15, 13);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(214, 24);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextChanged += new EventHandler(this.Text_TextChanged);
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = Color.FromArgb(215, 215, 215);
            this.xPanel3._Radius = 8;
            this.xPanel3.BackColor = Color.Transparent;
            this.xPanel3.Controls.Add(this.txtPhone);
            this.xPanel3.Location = new Point(60, 71);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new Size(374, 50);
            this.xPanel3.TabIndex = 1;
            // 
            // txtPhone
            // 
            this.txtPhone.BackColor = Color.White;
            this.txtPhone.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtPhone.ForeColor = Color.FromArgb(94, 94, 94);
            this.txtPhone.Location = new Point(15, 13);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(343, 24);
            this.txtPhone.TabIndex = 0;
            this.txtPhone.Text = "13800000000";
            // 
            // FrmPhoneVerify
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(500, 480);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "FrmPhoneVerify";
            this.Text = "FrmPhoneVerify";
            this.Load += new EventHandler(this.FrmPhoneVerify_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.xPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
