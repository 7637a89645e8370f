/*
 * Adjusts one member's points up or down from a dialog. The constructor shows the member's name
 * and current balance. The confirm handler, reached by the button or Enter, validates the typed
 * amount, signs it by the chosen radio button and rejects any result below zero. It then saves in
 * the background through DoWorkAsync. On success it logs, prints a slip with the before, change
 * and after values, and closes with OK; Escape or the close label returns Cancel.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 会员积分调整：增加或减少积分，成功后打印积分调整单
    /// </summary>
    public partial class FrmMemberJftz : FormBase
    {
        private Member _member;

        public FrmMemberJftz(Member member)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            _member = member;
            lblName.Text = string.Format("{0}：{1}", "会员".Tolang(), _member?.baseinfo?.name);
            // A null member or point record shows a balance of 0.
            lblJf.Text = string.Format("{0}：{1}", "当前积分".Tolang(), (_member?.jf?.jf_qm ?? 0).Digit(2));
        }

        private void FrmMemberJftz_Shown(object sender, EventArgs e)
        {
            txtJf.Focus();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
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
            // Without base info there is no member id to send, so confirm returns without a
            // message.
            if (_member?.baseinfo == null) return;
            // Only positive amounts pass; the direction comes from the radio buttons, not from a
            // typed minus sign.
            if (!decimal.TryParse(txtJf.Text, out decimal jf) || jf <= 0)
            {
                using (Messages frm = new Messages("请输入正确的调整积分", true)) { frm.ShowDialog(this); }
                return;
            }
            if (rbReduce.Checked)
            {
                jf = -jf;
            }
            // The printed before and after values come from this balance captured on the form, not
            // from a reload after saving.
            decimal beforeVal = _member.jf?.jf_qm ?? 0;
            // Example: balance 50 with 80 to reduce gives -30, so the dialog stops before any
            // save.
            if (beforeVal + jf < 0)
            {
                using (Messages frm = new Messages("会员积分不足", true)) { frm.ShowDialog(this); }
                return;
            }
            string bz = txtBz.Text.Trim();
            // The bill number is made once here, so the save and the log line carry the same
            // number.
            string dh = new Td_Pos_1BLL().BuildBillNumber;
            this.DoWorkAsync(br =>
            {
                br = new MemberBLL().MemberJftz(new Hashtable { { "id_hy", _member.baseinfo.id }, { "jf", jf }, { "bz", bz }, { "dh", dh } });
                return br;
            }, br =>
            {
                if (!br.Success)
                {
                    using (Messages frm = new Messages(string.IsNullOrEmpty(br.Message.FirstOrDefault()) ? "积分调整失败" : br.Message.FirstOrDefault(), true)) { frm.ShowDialog(this); }
                    return;
                }
                Log.Info(string.Format("积分调整 会员:{0} 积分:{1} 单号:{2}", _member.baseinfo.id, jf, dh));
                new PrinterBLL().Print_HyJfTz(new Hashtable
                {
                    { "member", _member },
                    { "beforeVal", beforeVal },
                    { "jf", jf },
                    { "afterVal", beforeVal + jf }
                });
                using (Messages frm = new Messages("积分调整成功", true)) { frm.ShowDialog(this); }
                DialogResult = DialogResult.OK;
                Close();
            });
        }
    }
}
