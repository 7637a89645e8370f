/*
 * Computes member points for a sale from the rules loaded as valid for the current time. The
 * public Calculate follows one of two paths. When points-eligible payments are given and their
 * share can be formed, it scales the unscored line total by that share and applies only bill-style
 * rules to jf_yd. Otherwise it scores lines by per-item (dp) rules, then by category (spfl) rules,
 * and finally applies bill rules to whatever line amount is still unscored. Each rule application
 * goes through the private Calculate overload, and its raw points are multiplied by hy_nbjf and
 * passed through Digit(2). The line fields flag_jf and jf_sp record which lines are already
 * scored, so later passes skip them.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Utility;
using DAL;

namespace BLL
{
    public class MemberJfrule: BaseBLL
    {


        /// <summary>
        /// 会员已存在时计算增加积分
        /// </summary>
        /// <param name="pos_sks">收款</param>
        /// <param name="lines">明细列表</param>
        /// <returns></returns>

        public BaseResult Calculate(string id_hyfl, decimal hy_nbjf, List<Td_Pos_Sk> pos_sks_jf, List<Td_Pos_Sk> pos_sks_nojf, ref List<Line> lines, ref decimal jf_yd)
        {
            BaseResult rmsg = new BaseResult();
            // 当前日期时间
            rmsg.Success = true;
            // Rules are fetched by the current local time as text, so only the rules returned as
            // valid at this moment take part.
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // 获取当前有效积分规则
            List<Tb_Hy_Jfrule> jfruleList = new Tb_Hy_JfruleDAL(dbType).GetList(now);
            // With no rule at all, the result is marked unsuccessful and neither the lines nor
            // jf_yd are touched.
            if (jfruleList == null || jfruleList.Count <= 0)
            {
                rmsg.Success = false;
                return rmsg;
            }


            Log.Info("开始计算会员积分");

            // This payment-split path is entered only when eligible payments are supplied. If
            // their total is zero, or eligible plus ineligible sums to zero, control falls through
            // to the per-line passes below.
            if (pos_sks_jf != null && pos_sks_jf.Count > 0)
            {
                decimal je = (pos_sks_jf.Sum(a => a.je)).Digit(je_digit);
                decimal je_nojf = (pos_sks_nojf.Sum(a => a.je)).Digit(je_digit);
                if (je != 0 && je + je_nojf != 0)
                {
                    List<Tb_Hy_Jfrule> jfruleList_bill = jfruleList.Where(t => t.style == "bill").ToList();
                    if (jfruleList_bill != null && jfruleList_bill.Count > 0)
                    {
                        // Share of the bill paid with points-eligible tenders, e.g. 80 eligible
                        // and 20 not gives 80 / (80 + 20) = 0.8. Sums that cancel to zero do not
                        // reach this block.
                        decimal band_je = je / (je + je_nojf);
                        // The base is receivable minus allocated discount (je_ys - je_yh_fp) over
                        // lines that are not excluded (flag_nojf 0) and not yet scored (jf_sp 0,
                        // flag_jf 0), scaled by the eligible share. For example, lines worth 100
                        // with a share of 0.8 give 80.
                        decimal je_ys = ((from t in lines where t.flag_nojf == 0 && t.jf_sp == 0 && t.flag_jf == 0 select t.je_ys - t.je_yh_fp).Sum() * band_je).Digit(je_digit);
                        // This is the promotion part of that base: price times promoted quantity,
                        // minus both promotion discounts, over the same unscored lines that have a
                        // promoted quantity, scaled by the same share.
                        decimal je_cx = ((from t in lines where t.flag_nojf == 0 && t.sl_cx != 0 && t.jf_sp == 0 && t.flag_jf == 0 select t.dj * t.sl_cx - (t.je_yh_cx + t.je_yh_cx_zsz)).Sum() * band_je).Digit(je_digit);

                        // The promotion part never exceeds the whole base; for example, je_ys 50
                        // and je_cx 60 makes je_cx 50.
                        if (je_ys<je_cx)
                        {
                            je_cx = je_ys;
                        }
                        //bill代表交易折扣（按積分規則）
                        Calculate(jfruleList_bill, id_hyfl, je_ys, 0, 0, je_cx, false, ref jf_yd);
                        // The overload writes raw points into jf_yd, which are then scaled by the
                        // member multiplier; for example, 12 raw with hy_nbjf 1.5 gives 18 before
                        // Digit(2).
                        jf_yd = (jf_yd * hy_nbjf).Digit(2);
                        //清空 分类积分数据
                        lines.ForEach(a =>
                        {
                            // On this path all points go to the bill total, so any per-line points
                            // are reset to zero.
                            a.jf_sp = 0;
                        });
                    }
                    // Returns even when no bill rule exists; in that case jf_yd is unchanged and
                    // no per-item or category rules run.
                    return rmsg;
                }
            }

            //① 单品折扣;②交易折扣
            foreach (var item in lines)
            {
                // Lines with flag_nojf 1 are skipped in every pass and never receive points.
                if (item.flag_nojf == 1)
                {
                    continue;
                }
                // flag_jf is cleared on each eligible line before scoring, so flags carried in
                // from earlier calls do not block this pass.
                item.flag_jf = 0;
                // Per-item rules match on the line's item id. The overload receives the net
                // amount, quantity and promoted quantity, with je_cx 0, so any promotion share is
                // derived from the quantities.
                List<Tb_Hy_Jfrule> jfruleList_dp = jfruleList.Where(t => t.style == "dp" && t.id_object == item.id_sp).ToList();
                if (jfruleList_dp != null && jfruleList_dp.Count > 0)
                {
                    decimal jf = 0;
                    //单品折扣积分规则
                    Calculate(jfruleList_dp, id_hyfl, item.je_ys-item.je_yh_fp, item.sl, item.sl_cx, 0, false, ref jf);
                    item.flag_jf = 1;
                    // The line is marked scored, so the category and bill passes skip it.
                    item.jf_sp = (jf * hy_nbjf).Digit(2);
                }
            }

            ///>是否需要按商品分类积分
            string parm_hy_jf_salerule = new Ts_ParmBLL().Get("hy_jf_salerule");
            List<Tb_Spfl> spfls = new Tb_SpflDAL(dbType).Get();
            ///> 需要
            if (parm_hy_jf_salerule == "1")
            {
                ///> 归类到各个分类积分规则
                List<Jfrule_Spfl> spfls2jfrules = new List<Jfrule_Spfl>();
                foreach (var item in lines)
                {
                    if (item.flag_nojf == 1)
                    {
                        continue;
                    }
                    // A line with a null id_spfl looks up the empty id. A line whose category is
                    // not found joins no group.
                    Tb_Spfl spfl = spfls.FirstOrDefault(t => t.id == (item?.id_spfl ?? string.Empty));
                    List<Tb_Hy_Jfrule> jfruleList_spfl = new List<Tb_Hy_Jfrule>();
                    if (spfl != null)
                    {
                        // The category path is walked from its last segment backwards, skipping
                        // empty and "0" parts; for example, path "/1/5/9/" tries 9, then 5, then
                        // 1.
                        foreach (var id_spfl in spfl.path.Split('/').Reverse().Where(a => !string.IsNullOrEmpty(a) && a != "0"))
                        {
                            jfruleList_spfl = jfruleList.Where(t => t.style == "spfl" && id_spfl == t.id_object).ToList();
                            if (jfruleList_spfl != null && jfruleList_spfl.Count > 0)
                            {
                                var spfl2jfrule = spfls2jfrules.FirstOrDefault(a => a.id_spfl == id_spfl);
                                if (spfl2jfrule != null)
                                {
                                    spfl2jfrule.line.Add(item);
                                }
                                else
                                {
                                    var new_spfl2jfrule = new Jfrule_Spfl() { id_spfl = id_spfl };
                                    new_spfl2jfrule.line.Add(item);
                                    spfls2jfrules.Add(new_spfl2jfrule);
                                }
                                // A line joins at most one group: that of the first segment tried
                                // that has spfl rules.
                                break;
                            }
                        }
                    }
                }

                foreach (var item in spfls2jfrules)
                {
                    // Rules are looked up again by the group's category id, the same filter that
                    // formed the group.
                    List<Tb_Hy_Jfrule> jfruleList_spfl = jfruleList.Where(t => t.style == "spfl" && item.id_spfl == t.id_object).ToList();
                    if (jfruleList_spfl != null && jfruleList_spfl.Count() > 0)
                    {
                        decimal jf = 0;
                        // Group amounts count only lines still unscored, so a line already scored
                        // by per-item rules may sit in the group but adds nothing here.
                        decimal je_lines = ((from t in item.line where t.flag_nojf == 0 && t.jf_sp == 0 && t.flag_jf == 0 select t.je_ys - t.je_yh_fp).Sum()).Digit(je_digit);
                        decimal je_cx = ((from t in item.line where t.flag_nojf == 0 && t.sl_cx != 0 && t.jf_sp == 0 && t.flag_jf == 0 select t.dj * t.sl_cx - (t.je_yh_cx + t.je_yh_cx_zsz)).Sum()).Digit(je_digit);

                        //商品分类计算积分 
                        Calculate(jfruleList_spfl, id_hyfl, je_lines, item.line.Sum(a=>a.sl), 0, je_cx, false, ref jf);
                        Log.Info($"按{item.id_spfl}分类积分,${jf}");
                        // Every line in the group is marked scored, so the bill pass below skips
                        // all of them.
                        item.line.Foreach((a) => 
                        {
                            a.flag_jf = 1;
                        });
                        // Group points are added to the first line only; the other lines keep
                        // jf_sp unchanged, so totals must sum across lines.
                        item.line.FirstOrDefault().jf_sp += (jf * hy_nbjf).Digit(2);
                    }
                }
            }
            else
            {
                foreach (var item in lines)
                {
                    if (item.flag_nojf == 1)
                    {
                        continue;
                    }
                    Tb_Spfl spfl = spfls.FirstOrDefault(t => t.id == (item?.id_spfl ?? string.Empty));
                    List<Tb_Hy_Jfrule> jfruleList_spfl = new List<Tb_Hy_Jfrule>();
                    if (spfl != null)
                    {
                        // Here a rule matches if any segment of the category path equals its
                        // object. All matches go to the overload, which tries them by
                        // shop/member-category scope and list order, not by path depth.
                        jfruleList_spfl = jfruleList.Where(t => t.style == "spfl" && spfl.path.Split('/').Any(a => a == t.id_object)).ToList();
                    }
                    if (jfruleList_spfl != null && jfruleList_spfl.Count > 0)
                    {
                        decimal jf = 0;
                        // A line already scored by a per-item rule keeps its points.
                        if (item.flag_jf != 1)
                        {
                            //商品分类计算积分 
                            Calculate(jfruleList_spfl, id_hyfl, item.je_ys-item.je_yh_fp, item.sl, item.sl_cx, 0, false, ref jf);
                            item.flag_jf = 1;
                            item.jf_sp = (jf * hy_nbjf).Digit(2);
                        }
                    }
                }
            }

            ///③交易计算积分
            decimal je_sum = ((from t in lines where t.flag_nojf == 0 && t.jf_sp == 0 && t.flag_jf == 0 select t.je_ys - t.je_yh_fp).Sum()).Digit(je_digit);
            // A line enters this promotion sum when sl_cx + sl_cx_zsz is non-zero, while its value
            // still uses dj * sl_cx minus both promotion discounts.
            decimal je_cx_sum = ((from t in lines where t.flag_nojf == 0 && (t.sl_cx + t.sl_cx_zsz) != 0 && t.jf_sp == 0 && t.flag_jf == 0 select t.dj * t.sl_cx - (t.je_yh_cx + t.je_yh_cx_zsz)).Sum()).Digit(je_digit);
            // The comparison uses absolute values, so negative totals are capped by size; for
            // example, je_sum -30 and je_cx_sum -40 gives je_cx_sum -30.
            if (Math.Abs(je_sum) < Math.Abs(je_cx_sum))
            {
                je_cx_sum = je_sum;
            }
            Log.Info($"未计算积分的总金额 je_sum:{je_sum} je_cx:{je_cx_sum}");
            // When the remaining base is zero, jf_yd stays as the caller passed it.
            if (je_sum != 0)
            {
                //交易折扣（无条件）
                List<Tb_Hy_Jfrule> jfruleList_bill = jfruleList.Where(t => t.style == "bill").ToList();
                if (jfruleList_bill != null && jfruleList_bill.Count > 0)
                {
                    // Bill rules get quantities of 0, so only je_cx_sum can carve out a promotion
                    // part.
                    Calculate(jfruleList_bill, id_hyfl, je_sum, 0, 0, je_cx_sum,false, ref jf_yd);
                    jf_yd = (jf_yd * hy_nbjf).Digit(2);
                }
            }
            return rmsg;
        }


        /// <summary>
        /// Applies one rule list to an amount and writes the points to jf. It returns on the first
        /// rule giving non-zero points, or with Success false as soon as a reached rule forbids
        /// points or the amount falls below its minimum. jf is left untouched if no scope has
        /// rules.
        /// </summary>
        private BaseResult Calculate(List<Tb_Hy_Jfrule> jfruleList, string id_hyfl, decimal je, decimal sl, decimal sl_cx, decimal je_cx, bool is_nojf_pay, ref decimal jf)
        {
            BaseResult rmsg = new BaseResult();
            rmsg.Success = true;
            // The promotion part is capped at the amount here as well, using a signed comparison.
            if (je < je_cx)
            {
                je_cx = je;
            }
            // 查询顺序：
            // 1.指定门店+指定会员分类：id_shop=当前门店，id_hyfl=当前会员分类，sl_min<=数量，sl>数量，je_min<=金额，je>金额
            // 2.不限门店+指定会员分类：id_shop=0，id_hyfl=当前会员分类，sl_min<=数量，sl>数量，je_min<=金额，je>金额
            // 3.指定门店+不限会员分类：id_shop=当前门店，id_hyfl=0，sl_min<=数量，sl>数量，je_min<=金额，je>金额
            // 4.不限门店+不限会员分类：id_shop=0，id_hyfl=0，sl_min<=数量，sl>数量，je_min<=金额，je>金额
            string id_shop_find = string.Empty;
            string id_hyfl_find = string.Empty;
            // The starting values are kept because each rule in the loop begins again from them,
            // after the previous rule's deductions have changed je and je_cx.
            decimal je_start = je;
            decimal je_cx_start = je_cx;
            // A scope whose rules all give zero points, without an early return, falls through to
            // the next scope.
            for (int i = 0; i < 4; ++i)
            {
                switch (i)
                {
                    case 0:
                        id_shop_find = id_shop;
                        id_hyfl_find = id_hyfl;
                        break;
                    case 1:
                        id_shop_find = "0";
                        id_hyfl_find = id_hyfl;
                        break;
                    case 2:
                        id_shop_find = id_shop;
                        id_hyfl_find = "0";
                        break;
                    case 3:
                        id_shop_find = "0";
                        id_hyfl_find = "0";
                        break;
                }
                List<Tb_Hy_Jfrule> jfruleList_find = jfruleList.Where(t => t.id_shop == id_shop_find && t.id_hyfl == id_hyfl_find).ToList();
                if (jfruleList_find != null && jfruleList_find.Count > 0)
                {
                    /// <summary>
                    /// 消费下限
                    /// </summary>
                    decimal je_d;
                    /// <summary>
                    /// 消费额
                    /// </summary>
                    decimal je_d_cx;
                    /// <summary>
                    /// 积分
                    /// </summary>
                    decimal jf_d;
                    foreach (Tb_Hy_Jfrule d in jfruleList_find)
                    {
                         je = je_start;
                         je_cx = je_cx_start;
                         // The base divisor d.je serves both parts. A separate promotion divisor
                         // d.je_cx is used only when there is a promoted amount or quantity and
                         // the rule has a non-zero je_cx with flag_cxjf 1.
                         je_d = d.je;
                         je_d_cx = d.je;

                        if (sl_cx > 0 || je_cx > 0)
                        {
                            if (d.je_cx != 0 && d.flag_cxjf == 1)
                            {
                                je_d_cx = d.je_cx;
                            }
                        }
                        jf_d = d.jf;
                        // 是否允许积分
                        if (d.flag_jf != 1)
                        {
                            // A rule with flag_jf other than 1 ends the whole search with Success
                            // false, even if later rules or scopes would allow points, and jf
                            // keeps its earlier value.
                            rmsg.Success = false;
                            rmsg.Message.Add("商品设置不积分");
                            Log.Info(rmsg.Message.FirstOrDefault());
                            return rmsg;
                        }

                        // 不积分促销商品
                        if (d.flag_cxjf == 0)
                        {
                            if (!is_nojf_pay)
                            {
                                if (je_cx != 0)
                                {
                                    je -= je_cx;
                                }
                                else if (sl_cx != 0 && sl != 0)
                                {
                                    je -= (je * sl_cx / sl).Digit(je_digit);
                                }
                            }
                            // 清空
                            je_cx = 0;
                        }
                        else if (d.flag_cxjf == 1 && !is_nojf_pay)
                        {
                            if (je_cx != 0)
                            {
                                je -= je_cx;
                            }
                            else if (sl_cx != 0 && sl != 0)
                            {
                                je_cx = (je * sl_cx / sl).Digit(je_digit);
                                je -= je_cx;
                            }
                        }

                        // The minimum is checked against the absolute value of both parts
                        // together, so negative amounts are measured by size.
                        if (d.je_min > Math.Abs(je + je_cx))
                        {
                            Log.Info("小于最小消费金额不积分");
                            rmsg.Success = false;
                            rmsg.Message.Add("小于最小消费金额不积分");
                            Log.Info(rmsg.Message.FirstOrDefault());
                            return rmsg;
                        }

                        //避免除0
                        if (je_d != 0)
                        {
                            // flag_digitlx 1 applies Digit(2), 2 floors first, 3 ceils first and 4
                            // applies Digit(0); any other value leaves jf unchanged. For example,
                            // je 75 and je_cx 25 with divisors 10 and 20 and jf_d 1 give 7.5 +
                            // 1.25 = 8.75, which floors to 8 or ceils to 9.
                            switch (d.flag_digitlx)
                            {
                                case 1:
                                    jf = (je / je_d * jf_d + je_cx / je_d_cx * jf_d).Digit(2);
                                    break;
                                case 2:
                                    jf = Math.Floor(je / je_d * jf_d + je_cx / je_d_cx * jf_d).Digit(2);
                                    break;
                                case 3:
                                    jf = Math.Ceiling(je / je_d * jf_d + je_cx / je_d_cx * jf_d).Digit(2);
                                    break;
                                case 4:
                                    jf = (je / je_d * jf_d + je_cx / je_d_cx * jf_d).Digit(0);
                                    break;
                            }
                            //店铺积分计算是绝对值
                            if (je < 0)
                            {
                                Log.Info("je为负数,积分*-1");
                                jf = jf * -1;
                            }
                            // Zero points let the next rule in the scope, and then the next scope,
                            // be tried.
                            if (jf != 0)
                            {
                                return rmsg;
                            }
                        }
                    }
                }
            }
            // Reached when no rule produced non-zero points and none ended the search early.
            // Success stays true, and jf holds the last value written, possibly 0.
            return rmsg;
        }
    }
}
