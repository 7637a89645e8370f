/*
 * Recomputes the pricing fields of a list of sale lines in place. When islast is set, time-card
 * lines first lose every promotion and discount field and get a unit price taken from the card.
 * This happens either for flag_th lines that carry an id_timecard, or for the member's cards that
 * still have uses left. Local settings then choose the rounding modes and whether the charge
 * rounding path applies. Each line's discounted amount, receivable, rounding amount and total
 * discount are rebuilt through MoLing or MoLing_cz. refreshMember separately resets price flags
 * when the member changes, and MoLing_zd rounds a caller-supplied amount with a caller-supplied
 * mode.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace BLL
{
    /// <summary>
    /// 更新公式BLL
    /// </summary>
    public class RefreshFormula : BaseBLL
    {
        /// <summary>
        /// 更新公式
        /// </summary>
        public void Refresh(ref List<Line> list, Line line = null, Member member = null, bool islast = true)
        {
            // A null list leaves nothing to recompute, so the method returns before reading any
            // settings.
            if (list == null)
            {
                return;
            }

            #region 是否销售次卡商品（带条码会员次卡）
            // The member branch is an else of this test, so member time cards are ignored whenever
            // any flag_th line carries an id_timecard; both branches are skipped unless islast is
            // true.
            if (list.Where(a => a.id_timecard != "" && a.flag_th).Count() > 0 && islast)
            {
                var l = list.Where(a => a.id_timecard != "" && a.flag_th);
                // All time-card definitions are loaded once and then looked up by id for each
                // matching line.
                var w = new Tb_Hy_TimeCardBLL().GetAll();
                foreach (var item in l)
                {
                    // Lines whose id_sp is "0" are left untouched; the comment at the later branch
                    // marks other ids as real goods.
                    if (item.id_sp != "0")
                    {
                        var tb_Hy_TimeCard = w.Where(a => a.id == item.id_timecard).ToList();
                        if (tb_Hy_TimeCard != null && tb_Hy_TimeCard.Count() > 0)
                        {
                            // The card's times is stored as a string, so a non-numeric value makes
                            // decimal.Parse throw and stops the whole refresh.
                            var times = decimal.Parse(tb_Hy_TimeCard[0].times);
                            // Every promotion, special-price and discount field is cleared and zk
                            // set to one, so the pricing loop below treats the line as
                            // undiscounted at the card price.
                            item.msg = "";
                            item.sl_cx = decimal.Zero;
                            item.je_yh_cx = decimal.Zero;
                            item.je_yh_cx_zsz = decimal.Zero;
                            item.cx_style_name = "";
                            item.rulename_cx = "";
                            item.style = "";
                            item.preferential = "";
                            item.id_billcx = "";
                            item.cx_zh_group = "";
                            item.cx_examine = "";
                            item.sl_billxl = decimal.Zero;
                            item.bm_djlx = "";
                            item.sl_dbcx_xl = decimal.Zero;
                            item.sl_dbcx_hyxl = decimal.Zero;
                            item.sl_cx_zsz = decimal.Zero;
                            item.je_cx_yh_zsz = decimal.Zero;
                            item.rulename_cx_zsz = "";
                            item.id_billcx_zsz = "";
                            item.bm_djlx_zsz = "";
                            item.dj_tj = decimal.Zero;
                            item.je_yh_total = decimal.Zero;
                            item.je_ys = decimal.Zero;
                            item.zk = decimal.One;
                            item.flag_dj = 0;
                            // For example, a card sold at 100 with times 10 gives a unit price of
                            // 10, rounded to dj_digit; a times of zero throws
                            // DivideByZeroException.
                            item.dj = (tb_Hy_TimeCard[0].dj_xs / times).Digit(dj_digit);
                            item.bz = "零售次卡消费";
                            item.zkm = "";
                        }
                    }
                }
            }
            else if (member != null && member.timescard != null && islast)
            {
                // Each non-flag_th line with a real id_sp is checked against the member's cards
                // that still have uses left.
                foreach (var item in list)
                {
                    if (item.flag_th)
                    {
                        continue;
                    }
                    if (item.id_sp != "0")//真商品
                    {
                        // Only cards whose id_sp contains this line's id_sp and whose remaining
                        // times_qm is above zero qualify, and only the first of them is used
                        // below.
                        List<Timescard> timescards = member.timescard.Where(a => a.id_sp.Contains(item.id_sp) && a.times_qm > decimal.Zero).ToList();
                        //一次性使用次卡 start
                        var lst_ = new Tb_Hy_TimeCardBLL().GetAll();
                        // The first qualifying card must also exist in the time-card definitions,
                        // or the line keeps its normal price.
                        if (timescards != null && timescards.Count() > 0 && lst_.Where(a => a.id == timescards[0].id_timecard).FirstOrDefault() != null) //是次卡商品
                        {
                            // times is the first card's remaining uses, less the quantity on
                            // other lines already using that card.
                            var times = timescards[0].times_qm - list.Where(a => a.id_timecard == timescards[0].id_timecard && a.id != item.id).Sum(a => a.sl);
                            // With no uses left, the line gets an error message and loses its
                            // id_timecard, so it is no longer counted against the card; its price
                            // fields are not cleared.
                            if (times <= decimal.Zero)
                            {
                                item.msg = $"第[{item.xh}]行为次卡商品,并且次数已经使用完,不能销售!";
                                item.id_timecard = "";
                            }
                            else
                            {
                                item.msg = "";
                                // For example, times_qm 5 with 3 already on earlier lines leaves
                                // times 2; a line quantity of 4 is cut to 2 and a warning message
                                // is set.
                                if (times < item.sl)
                                {
                                    item.msg = $"第[{item.xh}]行为次卡商品,不允许大于剩余次卡数{times},系统自动修改商品数据为剩余次卡数!";
                                    item.sl = times;
                                }
                                else
                                {
                                    item.msg = "";
                                }
                                item.sl_cx = decimal.Zero;
                                item.je_yh_cx = decimal.Zero;
                                item.je_yh_cx_zsz = decimal.Zero;
                                item.cx_style_name = "";
                                item.rulename_cx = "";
                                item.style = "";
                                item.preferential = "";
                                item.id_billcx = "";
                                item.cx_zh_group = "";
                                item.cx_examine = "";
                                item.sl_billxl = decimal.Zero;
                                item.bm_djlx = "";
                                item.sl_dbcx_xl = decimal.Zero;
                                item.sl_dbcx_hyxl = decimal.Zero;
                                item.sl_cx_zsz = decimal.Zero;
                                item.je_cx_yh_zsz = decimal.Zero;
                                item.rulename_cx_zsz = "";
                                item.id_billcx_zsz = "";
                                item.bm_djlx_zsz = "";
                                item.dj_tj = decimal.Zero;
                                item.je_yh_total = decimal.Zero;
                                item.je_ys = decimal.Zero;
                                item.zk = decimal.One;
                                item.flag_dj = 0;
                                // The unit price divides the card sale price by times_in rather
                                // than the remaining times_qm; for example, 300 over 30 gives 10.
                                item.dj = (timescards[0].dj_xs / timescards[0].times_in).Digit(dj_digit);
                                // Stamping id_timecard here makes later lines in this loop count
                                // this quantity when they compute the card's remaining uses.
                                item.id_timecard = timescards[0].id_timecard;
                                item.bz = "零售次卡消费";
                            }
                        }
                        //一次性使用次卡 end
                    }
                }
            }
            #endregion
            #region 优化后代码--零售级别更改境外电子秤条码拼接规则(已修改)

            // Local settings are read once per refresh; a missing row leaves moling or czmoling
            // null, and a null mode later means no rounding.
            var li = new Ts_LocalBLL().Get();
            var row = li.Where(a => a.bm == "spzdml").FirstOrDefault();
            string moling = row?.value;
            var row1 = li.Where(a => a.bm == "czspzdml").FirstOrDefault();
            string czmoling = row1?.value;
            #region 零售电子称是否开启价格码拼接
            // Price-code linking stays "0" unless czmoling is set to something other than "0" and
            // the ini file or the synced setting turns it on.
            string dzc_is_link = "0";

            //如果充值零头数，则增加可拼接的逻辑
            if (!string.IsNullOrEmpty(czmoling) && czmoling != "0")
            {
                //读取配置文件，是否开启价格码拼接
                IniUtil iniUtil = new IniUtil(PublicUtil.AiSettingIni);
                // The ini key parameter/enable_identify takes priority; any value other than "1"
                // falls back to the synced dzc_is_link row, which may be null.
                dzc_is_link = iniUtil.GetValue("parameter", "enable_identify");
                //如果不是开启电子秤拼接---  读取同步的是否开启价格码拼接
                if (dzc_is_link != "1")
                {
                    dzc_is_link = li.Where(t => t.bm == "dzc_is_link").FirstOrDefault()?.value;
                }
            }

            #endregion

            // Every line is recomputed, not only the one passed in, because the per-line amounts
            // depend on the shared settings read above.
            foreach (var item in list)
            {
                int xh = item.xh;
                // The passed line, matched by xh, supplies the new quantity, unit price and
                // discount rate; with a null line the comparison never matches.
                if (xh == line?.xh)
                {
                    item.sl = line.sl;
                    item.dj = line.dj;
                    item.zk = line.zk;
                }
                // je_z receives the rounded amount but only je_ml, the part rounded away, is used
                // afterwards.
                decimal je_z = new decimal(), je_ml = new decimal();

                //充值按照金额
                item.je_yh_cx = item.je_yh_cx.Digit(je_digit);
                item.je_yh_cx_zsz = item.je_yh_cx_zsz.Digit(je_digit);

                // The charge rounding path needs czmoling to be set and not "0", flag_czfs 1, a
                // dzc_type other than "je", and linking enabled; every other line uses the sale
                // rounding below.
                if (!string.IsNullOrEmpty(czmoling) && czmoling != "0" && item.flag_czfs == 1 && (item.dzc_type != "je") && dzc_is_link == "1") //充值按照货数重量
                {
                    #region 充值按照货数重量 电子秤非按金额开卡并且开启了重量+价格拼接
                    //这次单品优惠可拼接的金额
                    if (string.IsNullOrEmpty(item.dzc_type))
                        item.je_ys = (item.dj * item.zk).Digit(dj_digit) * item.sl - item.je_yh_cx - item.je_yh_cx_zsz;
                    else
                        item.je_ys = item.dj * item.zk * item.sl - item.je_yh_cx - item.je_yh_cx_zsz;
                    // MoLing_cz rounds the provisional receivable with the charge mode and returns
                    // the removed part in je_ml.
                    MoLing_cz(item.je_ys, ref je_z, ref je_ml, null, czmoling);
                    // je_yh is replaced only when the rounding amount differs from the stored
                    // je_moling, so an unchanged rounding leaves je_yh as it was.
                    if (item.je_moling != je_ml)
                    {
                        item.je_yh = je_ml.Digit(je_digit);
                    }
                    item.je_moling = je_ml;
                    // je is the undiscounted amount, unit price times quantity.
                    item.je = (item.dj * item.sl).Digit(je_digit);
                    //计算应收
                    if (string.IsNullOrEmpty(item.dzc_type))
                        item.je_zk = ((item.dj * item.zk).Digit(dj_digit) * item.sl).Digit(je_digit);
                    else
                        item.je_zk = (item.dj * item.zk * item.sl).Digit(je_digit);

                    // The receivable is the discounted amount less rounding and both promotion
                    // discounts; for example, je_zk 90, je_yh 0.5 and je_yh_cx 2 give 87.5.
                    item.je_ys = (item.je_zk - item.je_yh - item.je_yh_cx - item.je_yh_cx_zsz).Digit(je_digit);

                    // The total discount adds the rate discount (je - je_zk) to the other
                    // discounts; for example, je 100, je_zk 90, je_yh 0.5 and je_yh_cx 2 give
                    // 12.5.
                    item.je_yh_total = (item.je - item.je_zk + item.je_yh + item.je_yh_cx + item.je_yh_cx_zsz).Digit(je_digit);
                    #endregion
                }
                else//充值按照金额
                {
                    // This uses the same rule as the charge path: dj_digit rounding of the
                    // discounted unit price applies only when dzc_type is empty.
                    if (string.IsNullOrEmpty(item.dzc_type))
                        item.je_zk =
                              ((item.dj * item.zk).Digit(dj_digit) * item.sl).Digit(je_digit);
                    else
                        item.je_zk = (item.dj * item.zk * item.sl).Digit(je_digit);


                    // This provisional receivable is only the input to rounding; it is rebuilt
                    // after je_yh is known.
                    item.je_ys = item.je_zk - item.je_yh_cx - item.je_yh_cx_zsz;
                    // A null moling is not "", so MoLing does not reload the setting and falls to
                    // its default, no rounding.
                    MoLing(item.je_ys, ref je_z, ref je_ml, null, moling);
                    if (item.je_moling != je_ml)
                    {
                        item.je_yh = je_ml.Digit(je_digit);
                    }
                    item.je_moling = je_ml;

                    item.je = (item.dj * item.sl).Digit(je_digit);

                    // The final receivable now subtracts the rounding amount held in je_yh.
                    item.je_ys = (item.je_zk - item.je_yh - item.je_yh_cx - item.je_yh_cx_zsz).Digit(je_digit);

                    item.je_yh_total = (item.je - item.je_zk + item.je_yh + item.je_yh_cx + item.je_yh_cx_zsz).Digit(je_digit);
                }
            }
            #endregion
        }

        /// <summary>
        /// 进行抹零操作
        /// </summary>
        /// <param name="je">需要抹零的金额</param>
        /// <param name="je_z">抹零后的金额</param>
        /// <param name="je_ml">被抹掉的金额</param>
        /// <param name="mode">抹零模式</param>
        /// <param name="moling">哪里的抹零，销售or冲值</param>
        /// <returns></returns>
        private bool MoLing(decimal je, ref decimal je_z, ref decimal je_ml, string mode = null, string moling = "")
        {
            // Only an empty string triggers a reload of the sale rounding setting; a null mode is
            // used as it stands.
            if (moling == "")
            {
                var li = new Ts_LocalBLL().Get();
                var row = li.Where(a => a.bm == "spzdml").FirstOrDefault();
                moling = row?.value;
            }
            // The mode picks the precision and direction; je_ml is always je minus je_z, so it is
            // negative when rounding goes up.
            switch (moling)
            {
                case "0"://不去零
                    // Mode "0" still rounds to two decimals but reports zero removed, so any
                    // rounding difference is not counted in je_ml.
                    je_z = je.Digit(2);
                    je_ml = 0;
                    break;
                case "1"://向下取舍，保留到角
                    je_z = je.Digit(1, false);
                    je_ml = je - je_z;
                    break;
                case "2"://向下取舍，保留到元
                    je_z = je.Digit(0, false);
                    je_ml = je - je_z;
                    break;
                case "9"://向下取舍，保留到分
                    je_z = je.Digit(2, false);
                    je_ml = je - je_z;
                    break;
                case "3"://向上取舍，保留到角
                    je_z = je.Digit(1);
                    je_ml = je - je_z;
                    break;
                case "4"://向上取舍，保留到元
                    je_z = je.Digit(0);
                    je_ml = je - je_z;
                    break;
                case "5"://四舍五入，保留到角
                    // This rounds down to a step of 0.05; if Digit(1, false) yields 12.3 for
                    // 12.37, the 0.07 remainder is at least 0.05, giving 12.35 with 0.02 removed.
                    if ((je - je.Digit(1, false)) >= 0.05M)
                    {
                        je_z = je.Digit(1, false) + 0.05M;
                    }
                    else
                    {
                        je_z = je.Digit(1, false);
                    }
                    je_ml = je - je_z;
                    break;
                case "6"://四舍五入，保留到元
                    // This is the same idea with a step of 0.5; if Digit(0, false) yields 12 for
                    // 12.8, the result is 12.5 with 0.3 removed.
                    if ((je - je.Digit(0, false)) >= 0.5M)
                    {
                        je_z = je.Digit(0, false) + 0.5M;
                    }
                    else
                    {
                        je_z = je.Digit(0, false);
                    }
                    je_ml = je - je_z;
                    break;
                default:
                    // Unknown modes, null included, leave the amount unchanged with nothing
                    // removed.
                    je_z = je;
                    je_ml = 0;
                    break;
            }
            return true;
        }

        /// <summary>
        /// 进行抹零操作
        /// </summary>
        /// <param name="je">需要抹零的金额</param>
        /// <param name="je_z">抹零后的金额</param>
        /// <param name="je_ml">被抹掉的金额</param>
        /// <param name="mode">抹零模式</param>
        /// <param name="moling">哪里的抹零，销售or冲值</param>
        /// <returns></returns>
        private bool MoLing_cz(decimal je, ref decimal je_z, ref decimal je_ml, string mode = null, string moling = "")
        {
            // The codes here do not match MoLing: "1" to "3" round down to two, one and zero
            // decimals, "4" to "6" round up likewise, and there are no half-step modes. An empty
            // mode is not reloaded and falls to the default.
            switch (moling)
            {
                case "0"://不去零
                    je_z = je.Digit(2);
                    je_ml = 0;
                    break;
                case "1"://向下取舍，保留到分
                    je_z = je.Digit(2, false);
                    je_ml = je - je_z;
                    break;
                case "2"://向下取舍，保留到角
                    je_z = je.Digit(1, false);
                    je_ml = je - je_z;
                    break;
                case "3"://向下取舍，保留到元
                    je_z = je.Digit(0, false);
                    je_ml = je - je_z;
                    break;
                case "4"://向上取舍，保留到分
                    je_z = je.Digit(2);
                    je_ml = je - je_z;
                    break;
                case "5"://向上取舍，保留到角
                    je_z = je.Digit(1);
                    je_ml = je - je_z;
                    break;
                case "6"://向上取舍，保留到元
                    je_z = je.Digit(0);
                    je_ml = je - je_z;
                    break;
                default:
                    je_z = je;
                    je_ml = 0;
                    break;
            }
            return true;
        }

        /// <summary>
        /// 进行抹零操作
        /// </summary>
        /// <param name="yingshou">需要抹零的金额</param>
        /// <param name="je_z">抹零后的金额</param>
        /// <param name="je_ml">被抹掉的金额</param>
        /// <param name="_moling">抹零模式</param>
        /// <returns></returns>
        public bool MoLing_zd(decimal yingshou, ref decimal je_z, ref decimal je_ml, string _moling = "")
        {
            // This uses MoLing's codes "1" to "6" without "9". Here "0" returns the amount
            // unrounded, while MoLing's "0" rounds to two decimals; the default "" also leaves the
            // amount unchanged.
            switch (_moling)
            {
                case "0":
                    #region
                    je_z = yingshou;
                    je_ml = 0;
                    #endregion
                    break;
                case "1":
                    #region
                    je_z = yingshou.Digit(1, false);
                    je_ml = yingshou - je_z;
                    #endregion
                    break;
                case "2":
                    #region
                    je_z = yingshou.Digit(0, false);
                    je_ml = yingshou - je_z;
                    #endregion
                    break;
                case "3":
                    #region
                    je_z = yingshou.Digit(1);
                    je_ml = yingshou - je_z;
                    #endregion
                    break;
                case "4":
                    #region
                    je_z = yingshou.Digit(0);
                    je_ml = yingshou - je_z;
                    #endregion
                    break;
                case "5":
                    #region
                    if ((yingshou - yingshou.Digit(1, false)) >= 0.05M)
                    {
                        je_z = yingshou.Digit(1, false) + 0.05M;
                    }
                    else
                    {
                        je_z = yingshou.Digit(1, false);
                    }
                    je_ml = yingshou - je_z;
                    #endregion
                    break;
                case "6":
                    #region
                    if ((yingshou - yingshou.Digit(0, false)) >= 0.5M)
                    {
                        je_z = yingshou.Digit(0, false) + 0.5M;
                    }
                    else
                    {
                        je_z = yingshou.Digit(0, false);
                    }
                    je_ml = yingshou - je_z;
                    #endregion
                    break;
                default:
                    je_z = yingshou;
                    je_ml = 0;
                    break;
            }
            return true;
        }

        /// <summary>
        /// 刷新会员
        /// </summary>
        /// <param name="member_new"></param>
        /// <param name="_member_old"></param>
        /// <param name="_lines"></param>
        public void refreshMember(Member member_new, Member _member_old, List<Line> _lines)
        {
            //更换会员
            if (member_new != null && _lines != null)
            {
                // The price flags are revisited only when the member changes; a null old member or
                // old baseinfo counts as a change.
                if (_member_old?.baseinfo?.id != member_new.baseinfo.id)
                {
                    foreach (var item in _lines)
                    {
                        // flag_yhlx 1 clears flag_zk on every line.
                        if (member_new.baseinfo.flag_yhlx == 1)
                        {
                            item.flag_zk = 0;
                        }
                        else if (item.flag_dj == 1 && item.dj_ls != decimal.Zero)
                        {
                            // For other member types the member price is chosen by flag_yhlx: 2
                            // picks dj_hy, 3 picks dj_hy2, and any other value picks dj_hy3.
                            decimal dj = decimal.Zero;
                            if (member_new.baseinfo.flag_yhlx == 1)
                            {
                                dj = item.dj_ls;
                            }
                            else if (member_new.baseinfo.flag_yhlx == 2)
                            {
                                dj = item.dj_hy;
                            }
                            else if (member_new.baseinfo.flag_yhlx == 3)
                            {
                                dj = item.dj_hy2;
                            }
                            else
                            {
                                dj = item.dj_hy3;
                            }
                            // flag_dj is cleared when the member price is nonzero and below the
                            // current unit price; for example, dj 10 against dj_hy 8 clears it.
                            if (dj != decimal.Zero && item.dj > dj)
                            {
                                item.flag_dj = 0;
                            }
                        }
                    }
                }
            }
            // This runs on every call, even without a member change or a new member, and resets
            // is_dj_hy values 1 and 2 to 0.
            _lines?.Where(a => a.is_dj_hy == 1 || a.is_dj_hy == 2).Foreach(f => { f.is_dj_hy = 0; });
        }
    }
}
