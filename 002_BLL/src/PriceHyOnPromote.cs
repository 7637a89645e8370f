/*
 * Applies member tier prices and discounts to the sale lines, then the special-price promotions,
 * passing promotion mode "3" to PromoteAll and PromoteSpecial. At settlement only PromoteAll and a
 * final Refresh run. Otherwise InitList resets the lines, eligible lines get the member's price
 * and discount with amounts rounded to je_digit, and a Refresh follows. The member's birthday rate
 * can then lower discounts, and PromoteSpecial and a last Refresh finish the pass. Lines in list
 * are changed in place.
 */
using System.Collections.Generic;
using System.Linq;
using Model;
using Utility;
using static Model.Enums;

namespace BLL
{
    public class PriceHyOnPromote : PriceBase
    {
        /// <summary>
        /// A null or empty list returns Success false without changing anything.
        /// </summary>
        public override Model.BaseResult Execute(Model.Member member, ref List<Model.Line> list, bool settlement = false)
        {
            var re = new Model.BaseResult() { Success = true };
            Log.Info("执行在会员价基础上享有促销价业务");

            if (list == null || list.Count <= 0)
            {
                re.Success = false;
                return re;
            }

            // The settlement pass skips the member and birthday steps and returns PromoteAll's
            // result after a Refresh with true.
            if (settlement)
            {
                re = this.PromoteAll(member, ref list, "3");

                var refreshFormula = new RefreshFormula();
                refreshFormula.Refresh(ref list, null, member, true);

                return re;
            }

            //初始化表体的促销条件
            InitList(ref list);

            //折扣率默认1
            byte flag_yhlx = 0;
            decimal zk = 1;
            // 初始金额 
            decimal? je_qm = null;
            string hy_notxs_hyj = "";

            #region 指定会员
            if (member != null)
            {
                // Every line must have exec_hy set for any member pricing. The member zk is read
                // once here and used for all lines.
                if (list.All(a => a.exec_hy))
                {
                    if (member.baseinfo != null && member.baseinfo.flag_yhlx != null)
                        flag_yhlx = (byte)member.baseinfo.flag_yhlx;
                    if (member.baseinfo?.zk != null)
                        zk = (decimal)member.baseinfo?.zk;

                    // A member without a je record counts as a balance of 0.
                    je_qm = member.je == null ? 0 : member.je.je_qm;
                    hy_notxs_hyj = new Ts_ParmBLL().Get("hy_notxs_hyj");
                    //如果参数hy_notxs_hyj等于1判断是否使用金额，如果要使用会员余额那么指定的会员必须要不为空且大于0，如果不使用会员余额思路不需要管会员余额
                    var exuctP = hy_notxs_hyj == "1" ? je_qm > 0 : hy_notxs_hyj != "1" ? member.je != null : true;
                    // When hy_notxs_hyj is "1" the member needs a balance je_qm above 0; otherwise
                    // only a non-null je record is needed.
                    if (exuctP)
                    {
                        // Only lines with a non-empty id_pp and Flag_vip_change 0 are priced, from
                        // a snapshot taken by ToArray. Lines with spcashinfo set are skipped.
                        foreach (var item in list.Where(o => !string.IsNullOrEmpty(o.id_pp) && o.Flag_vip_change == 0).ToArray())//o.Flag_vip_change==0：不弹出会员促销来标识
                        {
                            if (string.IsNullOrEmpty(item.spcashinfo))
                            {
                                // The member zk goes onto the line, unless flag_zk is 1, before
                                // the tier price is picked; a zk of 0 is stored as 1.
                                if (item.flag_zk != 1)  //不是整单折扣或不是手工折扣 --默认0
                                    item.zk = zk == 0 ? 1 : zk;

                                // flag_yhlx 1, 2 and 3 pick dj_hy, dj_hy2 and dj_hy3. Any other
                                // value falls back to dj_ls, which then fails the price-change
                                // test below.
                                decimal dj;
                                //优惠类型 ：1 享受会员价；2：享受会员折扣； 3：金额取整,记录的是几级会员 1--3
                                if (flag_yhlx == 1)
                                    dj = item.dj_hy;
                                else if (flag_yhlx == 2)
                                    dj = item.dj_hy2;
                                else if (flag_yhlx == 3)
                                    dj = item.dj_hy3;
                                else
                                    dj = item.dj_ls;

                                //会员不折扣条件： 1.数量礼品存在 
                                //                2.优惠类型为享受会员价并且 会员价为0并且存在换价商品 -旧代码 
                                if (item.flag_nozk == 1) //不打折
                                    item.zk = 1;
                                // flag_nozk resets only the line's zk, yet a member zk under 1
                                // still marks the line is_dj_hy 2. Only je-type lines with
                                // barcode_13_tj "0" skip the price step; other scale types go on
                                // to it.
                                if (zk < 1)
                                {
                                    item.is_dj_hy = 2;
                                }

                                //1.dj!=0:实际折后价类优惠为零的情况当计价方式为97，98会出现计算错误
                                //2.dzc_type!="je"：计价方式为97或98时实际折后价类优惠为零时，没有价格计算不正确的问题同本情况下的商品享有不了会员优惠，故做特殊处理(打条码必不为0)
                                if (item.dzc_type == EnumStr.je.Values() && barcode_13_tj == "0")
                                    continue;

                                // A line qualifies when tier 1 has a line zk strictly between 0
                                // and 1, or when another tier offers a positive price different
                                // from dj_ls. For example, tier 2 with dj_hy2 8 against dj_ls 10
                                // qualifies, but dj_hy2 0 does not.
                                if ((flag_yhlx == 1 && item.zk < 1 && item.zk > 0) || (flag_yhlx != 1 && dj > 0 && dj != item.dj_ls))
                                {
                                    //第一步首先修改类型为会员价 
                                    //2022.6.9 item.flag_dj = 1代表手工修改过标准价表里的标准价，不需要替换
                                    if (item.flag_dj == 1 && (item.dzc_type == EnumStr.je_zl.Values() ||
                                                              item.dzc_type == EnumStr.zl_je.Values() ||
                                                              item.dzc_type == EnumStr.dj_zl.Values() ||
                                                              item.dzc_type == EnumStr.zl_dj.Values() ||
                                                              (item.dzc_type == EnumStr.je.Values() && barcode_13_tj == "1")))
                                    {
                                        // For a hand-edited line (flag_dj 1) of a scale type, the
                                        // edited dj is kept when dj_ls is not 0; otherwise the
                                        // flag is cleared and the tier price applies.
                                        if (item.dj_ls != 0)//不是换价商品
                                            dj = item.dj;
                                        else
                                            item.flag_dj = 0;//修改之后不是前端使用的倍数，支持换价商品生成的会员券的指定商品折扣
                                    }

                                    // A tier price of 0 never overwrites the line price.
                                    if (dj != 0)
                                        item.dj = dj;

                                    item.is_dj_hy = flag_yhlx == 1 ? 2 : 1;
                                    // The quantity is kept and the amount follows the member price,
                                    // for example sl=2 at dj 12.5 gives je=25.
                                    if (item.dzc_type != EnumStr.je.Values())//金额销售数不能修改
                                        item.je = Utility.DecimalExtension.Digit(item.sl * item.dj, je_digit);
                                    else if (barcode_13_tj == "1")//14.0 金额销售数量不能修改，但是受会员价影响金额
                                        item.je = Utility.DecimalExtension.Digit(item.sl * item.dj, je_digit);
                                }
                                else
                                {
                                    //不享受会员价相关
                                    if (item.dzc_type != EnumStr.je_zl.Values() &&
                                        item.dzc_type != EnumStr.zl_je.Values() &&
                                        item.dzc_type != EnumStr.dj_zl.Values() &&
                                        item.dzc_type != EnumStr.zl_dj.Values() &&
                                       (item.dzc_type != EnumStr.je.Values() || barcode_13_tj != "1"))
                                    {
                                        // Lines that do not qualify return to dj_ls unless their
                                        // price was edited by hand, and they lose the member mark;
                                        // scale-type lines keep both.
                                        if (item.flag_dj != 1)
                                            item.dj = item.dj_ls;
                                        item.is_dj_hy = 0;
                                    }
                                }
                            }
                        }
                    }

                    //已享受会员价的商品不允许手工折扣和手工优惠
                    if (new Ts_Parm_ShopBLL().Get("pos_notallow_zk_with_hyj") == "1")
                    {
                        // With pos_notallow_zk_with_hyj "1", lines marked is_dj_hy 1 lose a manual
                        // discount and a manual offer; lines marked 2 keep theirs.
                        foreach (var item in list)
                        {
                            if (item.is_dj_hy == 1 && item.flag_zk == 1)
                            {
                                item.flag_zk = 0;
                                item.zk = 1;
                                Log.Info("后选会员:已享受会员价的商品不允许手工折扣");
                            }
                            if (item.is_dj_hy == 1 && item.flag_yh)
                            {
                                item.flag_yh = false;
                                item.je_yh = 0;
                                Log.Info("后选会员:已享受会员价的商品不允许手工优惠");
                            }
                        }
                    }
                }
            }
            #endregion

            // 重新计算合并后的价格 以后的计算都基于这个价格
            // 刷新单价
            new RefreshFormula().Refresh(ref list, null, member, false);

            #region 会员手工折扣率要小于等于会员生日折扣率

            if (member != null)
            {
                if (list.All(a => a.exec_hy))
                {
                    // A missing or unparsable hy_sr_zk parses to 0 and fails the open range check,
                    // so no birthday rate applies.
                    var hy_sr_zk = GetParamShopList("hy_sr_zk");
                    decimal.TryParse(hy_sr_zk, out var sr_zk);

                    //会员生日折扣率区间，开区间
                    if (sr_zk > 0 && sr_zk < 1)
                    {
                        var balanceM = member.je == null ? 0 : member.je.je_qm;

                        hy_notxs_hyj = new Ts_ParmBLL().Get("hy_notxs_hyj");
                        //如果参数hy_notxs_hyj等于1判断是否使用金额，如果要使用会员余额那么指定的会员必须要不为空且大于0，如果不使用会员余额思路不需要管会员余额
                        var exuctP = hy_notxs_hyj == "1" ? balanceM > 0 : hy_notxs_hyj != "1" ? member.je != null : true;
                        // The birthday rate uses the same balance rule as the member-price step.
                        if (exuctP)
                        {
                            //根据会员生日重置折扣率
                            var now = System.DateTime.Now;
                            // A member without baseinfo passes over the birthday discount.
                            if (member.baseinfo?.flag_nl == 1)
                            {
                                // A lunar birthday is matched against the string from
                                // DateTimeUtil.LunarCalendar. On a match every line above sr_zk
                                // drops to it: with sr_zk 0.9, zk 0.95 becomes 0.9 and zk 0.85
                                // stays.
                                var nlString = DateTimeUtil.LunarCalendar(now);
                                if (member.baseinfo.hysr == nlString)
                                    foreach (var item in list)
                                        if (item.zk > sr_zk)
                                        {
                                            Log.Info($"（{item.mc}）会员（{member.baseinfo.name}）农历生日特权享受{sr_zk}折");
                                            item.zk = sr_zk;
                                            item.is_dj_hy = 2;
                                        }
                            }
                            else if (member.baseinfo?.hysr == now.ToString("MMdd"))
                            {
                                // A solar birthday must equal today's MMdd, such as 0315 on March
                                // 15.
                                foreach (var item in list)
                                    if (item.zk > sr_zk)
                                    {
                                        Log.Info($"（{item.mc}）会员（{member.baseinfo.name}）公历生日特权享受{sr_zk}折");
                                        item.zk = sr_zk;
                                        item.is_dj_hy = 2;
                                    }
                            }
                        }
                    }
                }
            }

            #endregion
            //会员小于票级满额 会员无法享受特价商品
            PromoteSpecial(member, ref list, "3");
            // The last Refresh with true follows PromoteSpecial; re still holds the Success set at
            // the start.
            var refreshFormula2 = new RefreshFormula();
            refreshFormula2.Refresh(ref list, null, member, true);
            return re;
        }

        /// <summary>
        /// Refreshprice does nothing for this pricing mode.
        /// </summary>
        public override void Refreshprice(Model.Member member, ref List<Model.Line> list) { }
    }
}
