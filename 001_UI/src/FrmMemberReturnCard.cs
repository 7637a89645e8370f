/*
 * Refunds part or all of a member's stored balance and bonus balance. The constructor snapshots
 * both balances into fields and prefills the two inputs with them. Confirm then validates the
 * amounts, asks the cashier to approve, and builds one bill number. It runs the refund in the
 * background and, only after success, records the flow, writes a log line, prints a slip, opens
 * the cash box and closes with OK.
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
    /// 会员退卡：把会员储值余额以现金退回，记入交班的会员退款
    /// </summary>
    public partial class FrmMemberReturnCard : FormBase
    {
        /// <summary>
        /// Member passed in; its baseinfo id keys the refund request and the flow record.
        /// </summary>
        private Member _member;
        /// <summary>
        /// Stored and bonus balances read once when the form opens and never refreshed. They are
        /// the upper limits checked in confirm and the basis of the printed slip.
        /// </summary>
        private decimal _je_qm;
        private decimal _je_qm_zs;

        public FrmMemberReturnCard(Member member)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            _member = member;
            // A null member or null je falls back to 0, so both limits become 0 and any positive
            // amount is rejected.
            _je_qm = Convert.ToDecimal(_member?.je?.je_qm ?? 0);
            _je_qm_zs = Convert.ToDecimal(_member?.je?.je_qm_zs ?? 0);
            lblName.Text = string.Format("{0}：{1}", "会员".Tolang(), _member?.baseinfo?.name);
            lblYe.Text = string.Format("{0}：{1}    {2}：{3}", "储值余额".Tolang(), _je_qm.Digit(_je_digit), "赠送余额".Tolang(), _je_qm_zs.Digit(_je_digit));
            // Prefilling the full balances makes a full refund the default.
            txtJe.Text = _je_qm.Digit(_je_digit).ToString();
            txtJeZs.Text = _je_qm_zs.Digit(_je_digit).ToString();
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
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (_member?.baseinfo == null) return;
            // Both amounts must parse and be non-negative; blank or non-numeric text stops here
            // with a message.
            if (!decimal.TryParse(txtJe.Text, out decimal je) || je < 0 || !decimal.TryParse(txtJeZs.Text, out decimal je_zs) || je_zs < 0)
            {
                using (Messages frm = new Messages("请输入正确的退款金额", true)) { frm.ShowDialog(this); }
                return;
            }
            // Each amount is limited by its own balance and cannot borrow from the other. With
            // stored 100 and bonus 0, a bonus refund of 10 is rejected.
            if (je > _je_qm || je_zs > _je_qm_zs)
            {
                using (Messages frm = new Messages("退款金额大于会员余额", true)) { frm.ShowDialog(this); }
                return;
            }
            // If both amounts are zero, the method returns without a message and no bill number is
            // built.
            if (je == 0 && je_zs == 0) return;
            using (Messages frm = new Messages(string.Format("确认退还会员现金 {0}？", je.Digit(_je_digit)), false))
            {
                if (frm.ShowDialog(this) != DialogResult.OK) return;
            }
            string bz = txtBz.Text.Trim();
            // The bill number is taken once, before the background work, so the refund call, flow
            // record, log and slip all carry the same dh.
            string dh = new Td_Pos_1BLL().BuildBillNumber;
            this.DoWorkAsync(br =>
            {
                br = new MemberBLL().Refund(new Hashtable { { "id_hy", _member.baseinfo.id }, { "je", je }, { "je_zs", je_zs }, { "dh", dh }, { "bz", bz } });
                return br;
            }, br =>
            {
                if (!br.Success)
                {
                    // Shows the first message from the result, or a default text when it is empty.
                    using (Messages frm = new Messages(string.IsNullOrEmpty(br.Message.FirstOrDefault()) ? "退卡失败" : br.Message.FirstOrDefault(), true)) { frm.ShowDialog(this); }
                    return;
                }
                // 现金退回，记一笔会员退款流水（交班统计）
                var pay = new Tb_PayBLL().Get().FirstOrDefault(a => a.flag_type == 1);
                new Tz_Hy_CzflowBLL().Add(new Tz_Hy_Czflow()
                {
                    bz = string.IsNullOrEmpty(bz) ? "POS端退卡" : bz,
                    flag_pay_type = 2/*退款*/,
                    id_hy = _member.baseinfo.id,
                    id_pay = pay?.id,
                    je = je,
                    je_zs = je_zs,
                    dh = dh
                });
                Log.Info(string.Format("会员退卡 会员:{0} 金额:{1} 赠送:{2} 单号:{3}", _member.baseinfo.id, je, je_zs, dh));
                // The slip shows totals before and after. With stored 100, bonus 20 and a refund
                // of 50 and 10: je_pre is 120, je_cz is -50, je_zs is -10 and je_qm is 60.
                new PrinterBLL().Print_Hycz(new Hashtable
                {
                    { "member", _member },
                    { "dh", dh },
                    { "je_pre", _je_qm + _je_qm_zs },
                    { "je_cz", -je },
                    { "je_zs", -je_zs },
                    { "je_qm", _je_qm + _je_qm_zs - je - je_zs },
                    { "sks", new System.Collections.Generic.List<Td_Pos_Sk>() },
                    { "title", "会员退卡单" }
                });
                // The cash box opens only on the success path, after the slip is printed.
                new Hardware().OpenCashBox(true);
                using (Messages frm = new Messages("退卡成功", true)) { frm.ShowDialog(this); }
                DialogResult = DialogResult.OK;
                Close();
            });
        }
    }
}
