/*
 * Keypad form that collects a member's payment password. It hashes the entry with Md5, passes the
 * hash through TransfEvent and closes with OK. An empty entry keeps the form open. isallow_freepay
 * lets a caller skip the form when nothing is being charged.
 */
using Model;
using System;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 会员支付密码：储值卡支付前输入会员的支付密码，确认后通过 TransfEvent 传回 MD5（由后台扣款时校验，同 FrmPayStored）
    /// </summary>
    public partial class FrmMemberTradePwd : FrmKeypad
    {
        public delegate void TransfDelegate(string pwd);
        public event TransfDelegate TransfEvent;

        private Member _member;

        public FrmMemberTradePwd(Member member)
        {
            InitializeComponent();
            _member = member;
            lblMember.Text = LangUtil.GetLanguageText("会员") + ": " + member?.baseinfo?.name + " " + member?.baseinfo?.membercard;
        }

        /// <summary>
        /// 本次金额是否可以免密支付：没有扣款（金额不大于0）时不需要密码
        /// </summary>
        public bool isallow_freepay(decimal je)
        {
            // An amount of 0 or -5 gives true; 0.01 gives false.
            return je <= 0;
        }

        protected override void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only letters, digits and backspace (char 8); all other keys are swallowed.
            e.Handled = !(char.IsLetterOrDigit(e.KeyChar) || e.KeyChar == (char)8);
        }

        protected override void btnConfirm_Click(object sender, EventArgs e)
        {
            // On empty input the prompt is shown again and no event is raised.
            if (string.IsNullOrEmpty(txtValue.Text))
            {
                lblTip.Text = LangUtil.GetLanguageText("请输入会员支付密码");
                return;
            }
            // Subscribers receive only the Md5 result, not the typed text.
            TransfEvent?.Invoke(EncryptUtil.Md5(txtValue.Text));
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
