/*
 * After a payment or refund, this code first debits or returns the member's stored-value card
 * amount. It then saves the bill, transfers it, records its number and prints the checkout
 * receipt. The order is strict: a stored-value failure returns before anything is saved, Transfer
 * runs only after Save succeeds, and printing happens only when both succeed. OpenLocalCashBox is
 * separate: it opens the drawer only when one of the collections uses a cash-type payment.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace UI
{
    public partial class BillController : ParamController
    {
        /// <summary>
        /// 收款（或退款）完成后的后续处理：会员储值卡扣款（退款时退回），然后保存单据并转为零售单，结账时打印小票
        /// </summary>
        /// <param name="isSave">是否保存单据</param>
        /// <param name="je">本次储值卡金额（0 为不扣储值卡）</param>
        /// <param name="ispay">收款为 true，退款为 false</param>
        /// <param name="pwd">会员支付密码</param>
        /// <param name="membercard">会员卡号</param>
        /// <param name="is_jz">是否打印结账小票</param>
        /// <param name="dhch">多张卡时支付单号的后缀</param>
        public BaseResult CallOtherLogic_Api(bool isSave, Td_Pos_1 head, List<Td_Pos_2> body, List<Td_Pos_Sk> sks, List<Line> lines, Tb_User user, Member member,
            decimal je = 0, bool ispay = true, string pwd = "", string membercard = "", bool is_jz = true, string dhch = "")
        {
            BaseResult br = new BaseResult { Success = true };
            if (member != null && je != 0)
            {
                Log.Info($"储值卡{(ispay ? "扣款" : "退款")} 单号:{head.dh} 会员:{membercard ?? member.baseinfo?.membercard} 金额:{je}");
                // The sign follows the direction and the refund flag is passed as well; for
                // example, je 50 with ispay false sends -50. The payment number is head.dh plus
                // dhch, so each card in a multi-card payment gets its own number.
                br = new SaveBillBLL().Pay(head, body, lines, ispay ? je : -je, PayType.会员储值卡, pwd, head.dh + dhch, !ispay, member);
                if (!br.Success)
                {
                    return br;
                }
            }
            // When not saving, the caller receives the stored-value result, or the initial success
            // if no card was charged.
            if (!isSave)
            {
                return br;
            }
            br = new SaveBillBLL().Save(head, body, sks, ispay, true, true);
            if (br.Success)
            {
                br = new SaveBillBLL().Transfer(head.id, head, body, sks);
            }
            // This one check covers a failed Save and a failed Transfer, because Transfer is
            // skipped once Save fails.
            if (!br.Success)
            {
                return br;
            }
            new Td_Pos_1BLL().BuildBillDhNumber = head.dh;
            if (is_jz)
            {
                // The printer receives these keys; "member" is added only when there is a member.
                var ht = new System.Collections.Hashtable { { "_head", head }, { "_lines", lines }, { "_sks", sks } };
                if (member != null)
                {
                    ht.Add("member", member);
                }
                new PrinterBLL().Print_Jzd(ht);
            }
            return br;
        }

        /// <summary>
        /// 有现金收款时打开本机钱箱
        /// </summary>
        public async Task OpenLocalCashBox(List<Td_Pos_Sk> sks, Td_Pos_1 head, List<Tb_Pay> allpays)
        {
            // Cash types are payments with flag_type 1; a null allpays gives an empty list, so the
            // drawer stays shut.
            var cash = allpays?.Where(a => a.flag_type == 1).Select(a => a.id).ToList() ?? new List<string>();
            if (sks == null || !sks.Any(a => cash.Contains(a.id_pay)))
            {
                return;
            }
            // The hardware call runs on a pool thread, and on failure the first message is logged.
            var br = await Task.Run(() => new Hardware().OpenCashBox(false));
            Log.Info($"打开钱箱 单号:{head?.dh} " + (br.Success ? "成功" : br.Message.FirstOrDefault()));
        }
    }
}
