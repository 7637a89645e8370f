/*
 * Reads POS payment rows from SQLite and builds a sale's in-memory payment list as each payment is
 * entered. Update merges the amount into a matching row or appends a new one, then recomputes
 * head.je_ss. On cash overpayment it adds a change row, and it returns the running total through
 * yishou.
 */
using DAL;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL
{
    public class Td_Pos_SkBLL : BaseBLL
    {
        /// <summary>
        /// 根据 单主键获取单个实体
        /// </summary>
        /// <returns></returns>
        public Model.Td_Pos_Sk GetItem(string id_bill)
        {
            return new Td_Pos_SkDAL(FlagDbType.SQLite).GetItem(new { id_bill });
        }
        public List<Td_Pos_Sk> GetList(object param)
        {
            return new Td_Pos_SkDAL(FlagDbType.SQLite).GetList(param);
        }
        /// <summary>
        /// 更新充值金额
        /// </summary>
        /// <param name="sks"></param>
        /// <param name="head"></param>
        /// <param name="pay"></param>
        /// <param name="je_ss">当前支付金额</param>
        /// <param name="dh_pay">支付单号</param>
        /// <returns></returns>
        public BaseResult Update(List<Td_Pos_Sk> sks, Td_Pos_1 head, Tb_Pay pay, decimal je_ss, ref string dh_pay
            ,ref decimal yishou, decimal czkye,string membercard, string id_yhq, string bm_yhq, string id_hy)
        {
            BaseResult br = new BaseResult();
            // Returns success early when the rows already cover je_ys, nothing new is paid and a
            // PayType.储值卡 row exists; in that case nothing is changed.
            if (head.je_ys == sks.Sum(t => t.je) && je_ss == 0)
            {
                var ck_pay = new Tb_PayBLL().Get().FirstOrDefault(a => a.flag_type == (int)PayType.储值卡);
                if (ck_pay!=null&& sks.Where(a => a.id_pay == ck_pay.id).Count() > 0)
                {
                    br.Success = true;
                    return br;
                }
            }
            // A non-cash payment gets a number from BuildBillNumber when the caller has none, and
            // ref lets the caller reuse it for later entries.
            if (pay.flag_type != (int)PayType.现金 && string.IsNullOrEmpty(dh_pay))
            {
                dh_pay = BuildBillNumber;
            }

            int xh = sks.Count <= 0 ? 1 : sks.Max(t => t.xh) + 1;
            // A row is reused only when the pay type, id_hy, bm_yhq and the 收款 flag all match. It
            // grows only while its amount is below je_ys; otherwise je_ss is not added to any row.
            var jkItem = sks.FirstOrDefault(t => t.id_pay == pay.id &&  t.flag_sk == (byte)FlagSk.收款 && t.id_hy == id_hy && t.bm_yhq == bm_yhq);
            if (jkItem != null)
            {
                if (jkItem.je < head.je_ys)
                {
                    jkItem.je += je_ss;
                    jkItem.je_hb = jkItem.je;
                }
            }
            else
            {
                // je_ye records czkye only for PayType.会员卡消费, and dh_pay fills both dh_pay and
                // dh_msf.
                Td_Pos_Sk skItem = new Td_Pos_Sk()
                {
                    xh = xh,
                    bm_yhq=bm_yhq,
                    id_yhq=id_yhq,
                    dh_pay=dh_pay,
                    dh_msf=dh_pay,
                    flag_sk = (byte)FlagSk.收款,
                    id = Guid.NewGuid().ToString(),
                    id_bill = head.id,
                    id_hy = id_hy,
                    id_pay = pay.id,
                    je = je_ss, je_hb = je_ss,
                    id_shop=id_shop, je_ye = pay.flag_type==((int)PayType.会员卡消费) ? czkye:0,membercard= membercard,
                    rq_create=DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")

                };
                sks.Add(skItem);
            }
            // Sums the rows whose flag_sk is 1 to get the amount paid.
            head.je_ss = Math.Abs(sks.Where(t => t.flag_sk == 1).Sum(t => t.je));
            //找零
            decimal sj_sum = Math.Abs(head.je_ss);
            decimal yj_sum = Math.Abs(head.je_ys);
            // Example: je_ys 100 and a first cash entry of 120 give je_ss 120 and je_zh 20. One
            // change row of -20 is added, yishou becomes 100 and the check below passes.
            decimal je_zh = sj_sum - yj_sum;
            if (sj_sum > yj_sum && pay.flag_type == (int)PayType.现金)
            {
                var jk_zl = sks.FirstOrDefault(a => a.flag_sk == (byte)FlagSk.找零);
                // At most one change row exists; a later cash overpayment neither adds another nor
                // updates the existing one.
                if (jk_zl == null)
                {
                    xh = sks.Count <= 0 ? 1 : sks.Max(t => t.xh) + 1;
                    Td_Pos_Sk skItem_zl = new Td_Pos_Sk()
                    {
                        xh = xh,
                        bm_yhq="",
                        id_yhq="",
                        dh_pay = dh_pay,
                        flag_sk = (byte)FlagSk.找零,
                        id = Guid.NewGuid().ToString(),
                        id_bill = head.id,
                        id_hy = head.id_hy,
                        id_pay = pay.id,
                        je = -je_zh,
                        id_shop = id_shop,
                        je_ye = 0, membercard = membercard,
                        rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")

                    };
                    sks.Add(skItem_zl);
                }

            }
            br.Success = true;

            yishou = sks.Sum(t => t.je);
            head.je_ss = sj_sum; head.je_zh = je_zh;
            // The sum includes the negative change row. A non-cash overpayment, such as 120 by
            // card against 100, gets no change row, so 120 exceeds 100 and Success is false while
            // the new row stays in sks.
            if (yj_sum < sks.Sum(t => t.je))
            {
                br.Success = false;
                br.Message.Add("收款总金额不等于单据总金额");
            }
            return br;
        }

    }
}
