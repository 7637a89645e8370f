/*
 * Prices a bill so that a line which receives a promotion does not also keep its member price or
 * member discount. Execute runs the promotions first, using PromoteSpecial before settlement and
 * PromoteAll at settlement. Refreshprice then applies the member price, member discount and
 * birthday discount, and afterwards strips those benefits again from promoted lines.
 * RefreshFormula.Refresh recomputes the line amounts around these steps, with true passed on the
 * last call. Member pricing happens only when a member is given and every line has exec_hy set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model;
using Promote;
using Utility;

namespace BLL
{
    public class PricePromoteNotHy : PriceBase
    {
        /// <summary>
        /// 享有促销价，不享有会员价
        /// </summary>
        /// <param name="member">会员</param>
        /// <param name="list">列表</param>
        /// <param name="settlement">是否结算</param>
        /// <returns></returns>
        public override Model.BaseResult Execute(Member member, ref List<Line> list, bool settlement = false)
        {
            // Success starts true and stays true on the pre-settlement path; at settlement
            // PromoteAll's result replaces it and carries the gift list in Data.
            var br = new Model.BaseResult() { Success = true };

            Log.Info("执行享有促销价时不享有会员价业务");
            // A null or empty list returns Success false without touching anything.
            if (list == null || list.Count <= 0)
            {
                br.Success = false;
                return br;
            }
            if (!settlement)//只能设置整单优惠
            {
                // Before settlement the lines are cleared and only special prices are queried,
                // with rule code 2.
                InitList(ref list);
                PromoteSpecial(member, ref list, "2");

                if (member != null)
                {
                    // When every line allows member pricing, promoted lines (sl_cx or sl_cx_zsz
                    // above 0) drop back to dj_ls with zk 1 before the first refresh.
                    if (list.All(a=>a.exec_hy))
                    {
                        foreach (var item in list)
                        {
                            if (item.sl_cx > 0 || item.sl_cx_zsz>0)
                            {
                                item.zk = 1;
                                item.dj = item.dj_ls;
                            }
                        }
                    }
                }

                // Amounts are recomputed once with the promotion results; Refreshprice then
                // adjusts dj and zk, and the last Refresh runs on the adjusted prices.
                new RefreshFormula().Refresh(ref list,null, member);

                Refreshprice(member, ref list);

                new RefreshFormula().Refresh(ref list,null, member, true);
            }
            else
            {
                // InitList is not run at settlement, so PromoteAll starts from the promotion
                // values already on the lines; it also removes flag_zs_jj lines from list.
                br = PromoteAll(member, ref list, "2");

                Refreshprice(member, ref list);

                new RefreshFormula().Refresh(ref list, null, member, true);
            }

            return br;
        }

        /// <summary>
        /// 刷新单据金额
        /// </summary>
        /// <param name="member">会员</param>
        /// <param name="list">列表</param>
        public override void Refreshprice(Member member, ref List<Line> list)
        {
            // flag_yhlx selects where the member price comes from and stays 0 when the member has
            // none; zk_hy defaults to 1, meaning no discount.
            byte flag_yhlx = 0;
            decimal zk_hy = 1;

            if (member != null)
            {
                // Nothing changes unless a member is given and every line has exec_hy set; one
                // line without it skips member pricing for the whole bill.
                if (list.All(a=>a.exec_hy))
                {

                    if (member.baseinfo?.flag_yhlx != null)
                    {
                        flag_yhlx = (byte)member.baseinfo?.flag_yhlx;
                    }

                    var je_hy = member.je?.je_qm ?? 0;
                    var hy_notxs_hyj = new Ts_ParmBLL().Get("hy_notxs_hyj");
                    // Member pricing applies when hy_notxs_hyj is "1" and je_qm is positive, or
                    // when hy_notxs_hyj is anything else and member.je exists at all; the birthday
                    // step below uses the same test.
                    if ((hy_notxs_hyj == "1" && je_hy > 0) || (hy_notxs_hyj != "1" && member.je != null))
                    {
                        foreach (var item in list)
                        {
                            {
                                // Lines with spcashinfo set are skipped entirely.
                                if (string.IsNullOrEmpty(item.spcashinfo))
                                {
                                    // flag_yhlx 3 uses dj_hy2, 2 uses dj_hy, 1 keeps the current
                                    // dj so that only the discount applies, and any other value
                                    // uses dj_hy3.
                                    var dj_hy = flag_yhlx == 3 ? item.dj_hy2 : flag_yhlx == 2 ? item.dj_hy : flag_yhlx == 1 ? item.dj : item.dj_hy3;
                                    zk_hy = member.baseinfo?.zk != null ? member.baseinfo.zk.Value : 1;
                                    if (item.flag_nozk == 1)
                                    {
                                        zk_hy = 1;
                                    }

                                    // Unless the line has a manual discount, zk becomes the member
                                    // discount. A stored discount of 0 counts as 1, and flag_nozk
                                    // lines always get 1.
                                    if (item.flag_zk != 1)
                                    {
                                        item.zk = zk_hy == 0 ? 1 : zk_hy;
                                    }
                                    if (zk_hy < 1)
                                    {
                                        item.is_dj_hy = 2;
                                    }
                                    // je lines are left alone when barcode_13_tj is "0".
                                    if (!(item.dzc_type == "je" && barcode_13_tj == "0"))
                                    {
                                        // Mode 1 qualifies when zk is between 0 and 1. Other modes
                                        // qualify when dj_hy is positive and differs from dj_ls.
                                        // Example: flag_yhlx 2, dj_ls 10, dj_hy 8 gives dj 8 with
                                        // is_dj_hy 1, while dj_hy 10 does not qualify.
                                        if ((flag_yhlx == 1 &&
                                             (item.zk < 1 && item.zk > 0)) ||
                                            (flag_yhlx != 1 && (dj_hy > 0 && dj_hy != item.dj_ls)))
                                        {
                                            // Lines with dzc_type je_zl, zl_je, dj_zl or zl_dj
                                            // never take the member price and fall through to the
                                            // reset below.
                                            if ((item.dzc_type != "je_zl" &&
                                                 item.dzc_type != "zl_je" &&
                                                 item.dzc_type != "dj_zl" &&
                                                 item.dzc_type != "zl_dj") || (item.dzc_type == "je" && barcode_13_tj == "1"))
                                            {
                                                item.is_dj_hy = flag_yhlx == 1 ? (byte)2 : (byte)1;
                                                // A manual price on a non-je line is kept in place
                                                // of the member price and marked is_dj_hy 3 when
                                                // dj_ls is nonzero or flag_zs is set. Otherwise the
                                                // manual flag is dropped and the member price
                                                // replaces dj.
                                                if (item.flag_dj == 1 && item.dzc_type != "je")
                                                {
                                                    if (item.dj_ls != 0 || item.flag_zs)
                                                    {
                                                        dj_hy = item.dj;
                                                        item.is_dj_hy = 3;
                                                    }
                                                    else
                                                    {
                                                        item.flag_dj = 0;
                                                    }
                                                }

                                                // A zero dj_hy leaves dj unchanged rather than
                                                // zeroing the line.
                                                if (dj_hy != 0)
                                                {
                                                    item.dj = dj_hy;
                                                }
                                                // For je lines, barcode_13_tj "1" recomputes the
                                                // amount from the quantity (sl 2, dj 4.5 gives je
                                                // 9); any other value derives sl from je instead.
                                                if (item.dzc_type == "je")
                                                {
                                                    if (barcode_13_tj == "1")
                                                    {
                                                        item.je = item.sl * item.dj;
                                                    }
                                                    else
                                                    {
                                                        item.sl = item.je / item.dj;
                                                    }
                                                }

                                                // Skips the reset below, which would otherwise put
                                                // dj back to dj_ls.
                                                continue;
                                            }
                                        }

                                        // Lines without a member price return to dj_ls unless they
                                        // have a manual price or flag_zs, and their marker is
                                        // cleared, though a zk set above stays.
                                        if (item.flag_dj == 0 && item.flag_zs == false)
                                        {
                                            item.dj = item.dj_ls;
                                        }
                                        item.is_dj_hy = 0;
                                    }
                                }
                            }
                        }
                    }

                    if (member != null)
                    {
                        if (list.All(a => a.exec_hy))
                        {
                            // hy_sr_zk is the shop's birthday discount; an unparsable value leaves
                            // 0, and only values strictly between 0 and 1 are used.
                            decimal zk_hy_birthday = 1;
                            decimal.TryParse(GetParamShopList("hy_sr_zk"), out zk_hy_birthday);
                            if (zk_hy_birthday > 0 && zk_hy_birthday < 1)
                            {
                                if ((hy_notxs_hyj == "1" && je_hy > 0) || (hy_notxs_hyj != "1" && member.je != null))
                                {
                                    var time = DateTime.Now;
                                    // With flag_nl 1, hysr is compared with today's lunar date
                                    // from DateTimeUtil.LunarCalendar; otherwise hysr must equal
                                    // today's date in MMdd form.
                                    if (member.baseinfo?.flag_nl == 1)
                                    {
                                        string szr = DateTimeUtil.LunarCalendar(time);
                                        if (member.baseinfo.hysr == szr)//农历
                                        {
                                            foreach (var item in list)
                                            {
                                                // The birthday rate replaces only a larger zk, and
                                                // only on exec_cx lines with no promotion, or on
                                                // flag_zs_jj lines. Example: rate 0.9 turns zk 0.95
                                                // into 0.9 but leaves 0.85.
                                                if (item.zk > zk_hy_birthday)
                                                {
                                                    if ((item.sl_cx <= 0 && item.sl_cx_zsz <= 0 && item.exec_cx) || item.flag_zs_jj)
                                                    {
                                                        Log.Info(string.Format("（{0}）会员（{1}）农历生日特权享受{2}折", item.mc, member.baseinfo.name, zk_hy_birthday));
                                                        item.zk = zk_hy_birthday;
                                                        item.is_dj_hy = 2;

                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (member.baseinfo?.hysr == time.ToString("MMdd"))//阳历
                                    {
                                        foreach (var item in list)
                                        {
                                            // Same rule as the lunar branch above.
                                            if (item.zk > zk_hy_birthday)
                                            {
                                                if ((item.sl_cx <= 0 && item.sl_cx_zsz <= 0 && item.exec_cx) || item.flag_zs_jj)
                                                {
                                                    Log.Info(string.Format("（{0}）会员（{1}）公历生日特权享受{2}折",item.mc, member.baseinfo.name, zk_hy_birthday));
                                                    item.zk = zk_hy_birthday;
                                                    item.is_dj_hy = 2;
                                                    
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }


                    // Member benefits are removed from every line that got a promotion or has
                    // exec_cx off, except flag_zs_jj lines. Markers 2 and 3 reset zk to 1, with
                    // marker 3 keeping its manual dj; marker 1 restores dj_ls; and the marker then
                    // goes to 0.
                    foreach (var item in list)
                    {
                        if (item.sl_cx > 0 || item.sl_cx_zsz > 0 || !item.exec_cx)
                        {
                            if (item.flag_zs_jj == false)
                            {
                                if (item.is_dj_hy == 2)
                                {
                                    item.zk = 1;
                                    item.is_dj_hy = 0;
                                }
                                else if (item.is_dj_hy == 1)
                                {
                                    item.dj = item.dj_ls;
                                    item.is_dj_hy = 0;
                                }
                                else if (item.is_dj_hy == 3)
                                {
                                    item.zk = 1;
                                    item.is_dj_hy = 0;
                                }
                            }
                        }
                    }

                    // When the shop parameter pos_notallow_zk_with_hyj is "1", a line still
                    // holding a member price (is_dj_hy 1) loses its manual discount and its manual
                    // je_yh amount.
                    if (new Ts_Parm_ShopBLL().Get("pos_notallow_zk_with_hyj") == "1")
                    {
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
        }
    }
}
