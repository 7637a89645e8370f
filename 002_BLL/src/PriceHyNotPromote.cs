/*
 * Applies member tier prices and discounts to the sale lines, then the special-price promotions,
 * passing promotion mode "1" to PromoteAll and PromoteSpecial. At settlement only PromoteAll and a
 * final Refresh run. Otherwise InitList resets the lines, eligible lines switch to the member's
 * tier price and discount, and a Refresh follows. The member's birthday rate can then lower
 * discounts, and PromoteSpecial and a last Refresh finish the pass. The Line objects in list are
 * changed in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model;
using Utility;
using static Model.Enums;

namespace BLL
{
    public class PriceHyNotPromote : PriceBase
    {
        /// <summary>
        /// A null or empty list fails at once with Success false and nothing changed.
        /// </summary>
        public override Model.BaseResult Execute(Model.Member member, ref List<Model.Line> list, bool settlement = false)
        {
            var re = new Model.BaseResult() { Success = true };
            Log.Info("执行享有会员价时不享有促销价业务");
            if (list == null || list.Count <= 0)
            {
                re.Success = false;
                return re;
            }

            // At settlement the member-price steps below are skipped; PromoteAll's result is
            // returned after a Refresh with true.
            if (settlement)
            {
                re = this.PromoteAll(member, ref list, "1");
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
                // Member pricing runs only when every line has exec_hy set; a single line without
                // it skips the member steps for the whole list.
                if (list.All(a => a.exec_hy))
                {
                    if (member.baseinfo != null && member.baseinfo.flag_yhlx != null)
                        flag_yhlx = (byte)member.baseinfo.flag_yhlx;

                    // A member without a je record counts as a balance of 0.
                    je_qm = member.je == null ? 0 : member.je.je_qm;
                    hy_notxs_hyj = new Ts_ParmBLL().Get("hy_notxs_hyj");
                    //如果参数hy_notxs_hyj等于1判断是否使用金额，如果要使用会员余额那么指定的会员必须要不为空且大于0，如果不使用会员余额思路不需要管会员余额
                    var exuctP = hy_notxs_hyj == "1" ? je_qm > 0 : hy_notxs_hyj != "1" ? member.je != null : true;
                    // exuctP depends on parameter hy_notxs_hyj. When it is "1", the member needs a
                    // balance je_qm above 0, so a balance of 0 blocks pricing; otherwise only a
                    // non-null je record is needed.
                    if (exuctP)
                    {
                        // Only lines with a non-empty id_pp and Flag_vip_change 0 are priced, and
                        // ToArray snapshots them before the loop. Lines with spcashinfo set are
                        // left alone.
                        foreach (var item in list.Where(o=>!string.IsNullOrEmpty(o.id_pp) && o.Flag_vip_change==0).ToArray())//o.Flag_vip_change==0：不弹出会员促销来标识
                        {
                            // 2021-10-20 修改 当手动改过价格后金额和数量计算错误
                            if (string.IsNullOrEmpty(item.spcashinfo))
                            {
                                // The tier price follows flag_yhlx: 1, 2 and 3 read dj_hy, dj_hy2
                                // and dj_hy3, and any other value keeps the line's current dj.
                                decimal dj;
                                //优惠类型 ：1 享受会员价；2：享受会员折扣； 3：金额取整,记录的是几级会员 1--3
                                if (flag_yhlx == 1)
                                    dj = item.dj_hy;
                                else if (flag_yhlx == 2)
                                    dj = item.dj_hy2;
                                else if (flag_yhlx == 3)
                                    dj = item.dj_hy3;
                                else
                                    dj = item.dj;// 2022-06-20 修改增加 增加项目：dj=0时促销显示

                                // When baseinfo has a zk it is read again for every line, so the
                                // flag_nozk reset below affects only the current line. A zk of 0
                                // is stored on the line as 1, and a line with flag_zk 1 keeps its
                                // own zk.
                                if (member.baseinfo?.zk != null)
                                    zk = (decimal)member.baseinfo?.zk;

                                if (item.flag_nozk == 1) //不打折
                                    zk = 1;
                                if (item.flag_zk != 1)  //不是整单折扣或不是手工折扣 --默认0
                                    item.zk = zk == 0 ? 1 : zk;
                                // A discount under 1 marks the line is_dj_hy 2 even if no price
                                // change follows. The next test skips scale types je_zl, zl_je,
                                // dj_zl and zl_dj, and je when barcode_13_tj is "0", leaving their
                                // dj and je untouched.
                                if (zk < 1)
                                    item.is_dj_hy = 2;

                                //特殊处理条码13位原价优惠金额(是否允许折扣)，其他情况可以享受会员优惠
                                if (item.dzc_type == EnumStr.je_zl.Values() || item.dzc_type == EnumStr.zl_je.Values() ||
                                   item.dzc_type == EnumStr.dj_zl.Values() || item.dzc_type == EnumStr.zl_dj.Values() ||
                                  (item.dzc_type == EnumStr.je.Values() && barcode_13_tj == "0"))
                                    continue;
                                //会员不折扣条件： 1.数量礼品存在
                                //                2.优惠类型为享受会员价并且 会员价为0并且存在换价商品 -旧代码 
                                if ((flag_yhlx == 1 && item.zk < 1 && item.zk > 0)
                                    || (flag_yhlx != 1 && dj != 0 && dj != item.dj_ls))
                                {//满足享有会员价的
                                 //第一步首先修改类型为会员价 
                                 //2022.6.9 item.flag_dj = 1代表手工修改过标准价表里的标准价，不需要替换
                                    if (item.flag_dj == 1 && (item.dzc_type == EnumStr.je_zl.Values() ||
                                                              item.dzc_type == EnumStr.zl_je.Values() ||
                                                              item.dzc_type == EnumStr.dj_zl.Values() ||
                                                              item.dzc_type == EnumStr.zl_dj.Values() ||
                                                             (item.dzc_type == EnumStr.je.Values() && barcode_13_tj == "1")))
                                    {
                                        // For a line with flag_dj 1, whose standard price was
                                        // edited by hand, the edited dj is kept when dj_ls is not
                                        // 0; when dj_ls is 0 the flag is cleared and the tier
                                        // price applies.
                                        if (item.dj_ls != 0)//不是换价商品
                                            dj = item.dj;
                                        else
                                            item.flag_dj = 0;//修改之后不是前端使用的倍数，支持换价商品生成的会员券的指定商品折扣
                                    }

                                        // A tier price of 0 never overwrites the line price.
                                        if (dj != 0)
                                        item.dj = dj;

                                    // The quantity is kept and the amount follows the member
                                    // price, for example sl=2 at a new dj of 12.5 gives je=25.
                                    item.is_dj_hy = flag_yhlx == 1 ? 2 : 1;
                                    if (item.dzc_type != EnumStr.je.Values())//金额销售数不能修改
                                        item.je = item.sl * item.dj;
                                    else if (barcode_13_tj == "1")//14.0 金额销售数量不能修改，但是受会员价影响金额
                                        item.je = item.sl * item.dj;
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
                                        // Lines that do not qualify go back to dj_ls unless their
                                        // price was edited by hand (flag_dj 1), and they lose the
                                        // member mark; scale-type lines keep both.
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
                        // With shop parameter pos_notallow_zk_with_hyj set to "1", lines marked
                        // is_dj_hy 1 drop a manual discount (zk back to 1) and a manual offer
                        // (je_yh 0); lines marked 2 keep theirs.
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
                    // so no birthday rate applies; a value such as 0.9 passes.
                    var hy_sr_zk = GetParamShopList("hy_sr_zk");
                    decimal.TryParse(hy_sr_zk, out var sr_zk);
                    //会员生日折扣折扣率区间,开区间
                    if (sr_zk > 0 && sr_zk < 1)
                    {
                        var balanceM = member.je == null ? 0 : member.je.je_qm;

                        hy_notxs_hyj = new Ts_ParmBLL().Get("hy_notxs_hyj");
                        //如果参数hy_notxs_hyj等于1判断是否使用金额，如果要使用会员余额那么指定的会员必须要不为空且大于0，如果不使用会员余额思路不需要管会员余额
                        var exuctP = hy_notxs_hyj == "1" ? balanceM > 0 : hy_notxs_hyj != "1" ? member.je != null : true;
                        // The same balance rule as the member-price step decides whether the
                        // birthday rate applies.
                        if (exuctP)
                        {
                            // With flag_nl 1 the stored birthday hysr is compared with the lunar
                            // date string from DateTimeUtil.LunarCalendar; otherwise it is
                            // compared with today's MMdd, such as 0315 on March 15. The rate
                            // applies to every line and only lowers discounts: with sr_zk 0.9, a
                            // line at zk 0.95 drops to 0.9 and one at 0.85 stays.
                            var now = DateTime.Now;//根据会员生日,重置折扣率
                            //农历
                            if (member.baseinfo?.flag_nl == 1)
                            {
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
                            //公历
                            else if (member.baseinfo?.hysr == now.ToString("MMdd"))
                            {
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
            PromoteSpecial(member, ref list,"1");
            // The final Refresh with true runs after PromoteSpecial; re still holds the Success
            // set at the start.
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
