/*
 * Lets the user edit the 桌/牌号 text, pick flag type 1 or 2, and hand both back to the caller. The
 * constructor fills the text box and maps any flag_type other than 1 to 2. SetFlagType stores the
 * choice and recolors the two buttons. The setting button opens FrmPaihaoSetting and, when that
 * returns OK, asks the TransfEventUpdateRule handler for new text. Confirming by button or Enter
 * raises TransfEvent and closes with OK; Escape or the close button closes with Cancel and does
 * not raise it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 桌/牌号：输入或按排号规则生成桌/牌号，选择堂食(1)或打包(2)，确认后通过 TransfEvent 传回
    /// </summary>
    public partial class FrmPaihao : FormBase
    {
        public delegate void TransfDelegate(string text, int flag_type);
        public event TransfDelegate TransfEvent;
        /// <summary>
        /// 排号规则修改后由收银页重新生成桌/牌号并返回
        /// </summary>
        public delegate string TransfDelegateUpdateRule();
        public event TransfDelegateUpdateRule TransfEventUpdateRule;

        private int _flag_type;
        private bool _isrequired;

        /// <param name="paihao">当前桌/牌号</param>
        /// <param name="flag_type">1 堂食，其他为打包</param>
        /// <param name="isrequired">为 true 时桌/牌号不能为空</param>
        public FrmPaihao(string paihao, int flag_type, bool isrequired)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            txt_paihao.Text = paihao;
            _isrequired = isrequired;
            SetFlagType(flag_type == 1 ? 1 : 2);
        }

        private void FrmPaihao_Shown(object sender, EventArgs e)
        {
            txt_paihao.Focus();
            txt_paihao.SelectAll();
        }

        private void SetFlagType(int flag_type)
        {
            _flag_type = flag_type;
            // The chosen button gets a filled background with white text and the other is reset to
            // outline colors, so only one looks active.
            XLabel on = flag_type == 1 ? btntangshi : btndabao;
            XLabel off = flag_type == 1 ? btndabao : btntangshi;
            on._BackColor = Color.FromArgb(30, 180, 152);
            on._ForeColor = Color.White;
            off._BackColor = Color.White;
            off._ForeColor = Color.FromArgb(30, 180, 152);
        }

        private void FlagType_Click(object sender, EventArgs e)
        {
            SetFlagType(sender == btntangshi ? 1 : 2);
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            using (FrmPaihaoSetting frm = new FrmPaihaoSetting())
            {
                // The text is replaced only when the dialog returns OK and a handler is attached;
                // otherwise the typed text stays.
                if (frm.ShowDialog(this) == DialogResult.OK && TransfEventUpdateRule != null)
                {
                    txt_paihao.Text = TransfEventUpdateRule();
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape and Enter are handled here before the text box sees them, so Enter in the box
            // confirms the form.
            if (keyData == Keys.Escape)
            {
                btnExit_Click(null, null);
                return true;
            }
            if (keyData == Keys.Enter)
            {
                btnConfirm_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string paihao = txt_paihao.Text.Trim();
            // When _isrequired is set, blank or all-space input shows a hint and keeps the form
            // open; otherwise an empty string is passed on.
            if (_isrequired && string.IsNullOrEmpty(paihao))
            {
                lblTip.Text = LangUtil.GetLanguageText("请输入桌/牌号");
                return;
            }
            // The event fires before the form closes and passes the trimmed text and the current
            // flag type.
            TransfEvent?.Invoke(paihao, _flag_type);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
