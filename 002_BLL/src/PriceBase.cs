/*
 * Resets per-line promotion results, sends the lines that may take promotions to PromoteBLL, and
 * copies the answers back onto the matching Line by xh. Subclasses implement Execute and
 * Refreshprice on top of these helpers. PricePromoteNotHy, for example, calls InitList then
 * PromoteSpecial before settlement, and PromoteAll at settlement. Each query method builds a
 * Hashtable holding id_masteruser, id_shop, the local time as a yyyy-MM-dd HH:mm:ss string, the
 * member class and the rule code passed as type. Lines are edited in place, and PromoteAll can
 * also replace the caller's list through its ref parameter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Model;
using Promote;
using Utility;

namespace BLL
{
    public abstract class PriceBase : BaseBLL
    {
        /// <summary>
        /// Runs a full pricing pass; settlement selects the checkout path, and list is passed by
        /// ref so an implementation may hand back a different list, as PromoteAll does.
        /// </summary>
        public abstract Model.BaseResult Execute(Member member, ref List<Line> list, bool settlement = false);

        /// <summary>
        /// Applies member pricing to the lines; PricePromoteNotHy calls it after the promotion
        /// results are already on the lines.
        /// </summary>
        public abstract void Refreshprice(Member member, ref List<Line> list);
        
        /// <summary>
        /// Clears every promotion result field, the totals je_yh_total and je_ys, and dj_tj on each
        /// line, so a new pass starts from nothing. PromoteSpecial writes back only to the lines it
        /// sent, so the lines it did not send keep these cleared values.
        /// </summary>
        public void InitList(ref List<Line> list)
        {
            foreach (var item in list)
            {
                item.sl_cx = 0;
                item.je_yh_cx = 0;
                item.je_yh_cx_zsz = 0;
                item.cx_style_name = "";
                item.rulename_cx = "";
                item.style = "";
                item.preferential = "";
                item.id_billcx = "";
                item.cx_zh_group = "";
                item.cx_examine = "";
                item.sl_billxl = 0;
                item.bm_djlx = "";
                item.sl_dbcx_xl = 0;
                item.sl_dbcx_hyxl = 0;
                item.sl_cx_zsz = 0;
                item.je_cx_yh_zsz = 0;
                item.rulename_cx_zsz = "";
                item.id_billcx_zsz = "";
                item.bm_djlx_zsz = "";
                item.dj_tj = 0M;
                item.je_yh_total = 0;
                item.je_ys = 0;

                // Lines with flag_th set keep id_timecard and msg; every other line has both
                // cleared.
                if (!item.flag_th)
                {
                    item.id_timecard = "";
                    item.msg = "";
                }

                // A manual discount (flag_zk == 1) survives; any other line's zk goes back to 1,
                // which means no discount.
                if (item.flag_zk != 1)
                {
                    item.zk = 1;
                }

                // Without a manual price and with a positive dj, dj returns to dj_ls unless
                // dzc_type is je_zl, zl_je, dj_zl or zl_dj. A je line is restored too, whatever
                // barcode_13_tj holds, because it already passes the first test. Example: dj 8,
                // dj_ls 10, dzc_type je gives dj 10.
                if (item.flag_dj != 1 && item.dj > 0)
                {
                    if ((item.dzc_type != "je_zl" &&
                         item.dzc_type != "zl_je" &&
                         item.dzc_type != "dj_zl" &&
                         item.dzc_type != "zl_dj") || (item.dzc_type == "je" && barcode_13_tj == "1"))
                    {
                        item.dj = item.dj_ls;
                    }
                }
            }
        }
        /// <summary>
        /// Queries special-price promotions only and copies the results onto the matching lines;
        /// type is the is_hy_cx_select rule code, and PricePromoteNotHy passes "2".
        /// </summary>
        protected void PromoteSpecial(Member member,ref List<Line> list, string type)
        {
            Log.Info("开始查询特价促销");
            var pramaters = new Hashtable()
            {
                {"id_masteruser",id_masteruser},
                {"id_shop",id_shop}
            };
            pramaters.Add("datetime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // With no member, id_hyfl is an empty string, but a member without baseinfo yields
            // null; id_hy is null in both cases.
            pramaters.Add("id_hyfl", member != null ? member.baseinfo?.id_hyfl : string.Empty);
            pramaters.Add("is_hy_cx_select", type);//计算规则
            pramaters.Add("id_hy", member?.baseinfo?.id);
            var ht = pramaters;

            // Sends exec_cx lines, except those whose dzc_type is je_zl, zl_je, dj_zl, zl_dj or
            // je; je lines go only when barcode_13_tj is "1". Each PromoteSp gets dj = dj * zk, so
            // the engine sees the discounted price (dj 10, zk 0.9 gives 9), and every line gets
            // zh_group "A".
            var promotesps = list.Where(a => (a.exec_cx && a.dzc_type != "je_zl" &&
                     a.dzc_type != "zl_je" &&
                     a.dzc_type != "dj_zl" &&
                     a.dzc_type != "zl_dj" &&
                     a.dzc_type != "je") || (a.dzc_type == "je" && barcode_13_tj == "1") && a.exec_cx)
                        .Select(t => new PromoteSp()
                        {
                            xh = t.xh,
                            dj = t.dj * t.zk,
                            dj_ls = t.dj_ls,
                            is_dj_hy = t.is_dj_hy,
                            barcode = t.barcode,
                            bm = t.bm,
                            bm_djlx = t.bm_djlx,
                            id_sp = t.id_sp,
                            id_shopsp = t.id_shopsp,
                            dw = t.dw,
                            id_shop = t.id_shop,
                            id_spfl = t.id_spfl,
                            je = t.je,
                            sl = t.sl,
                            mc = t.mc,
                            sl_max_shopxl = t.sl_max_shopxl,
                            zkm = t.zkm,
                            zh_group = "A",
                        })
                        .ToList();
            // Only Success and Message are read from result; the promotion values are read back
            // from the same PromoteSp instances held in promotesps.
            var result = new PromoteBLL(PublicUtil.DbPath, PublicUtil.ProductCode).ExecutePromoteForTj(promotesps, ht);
            foreach (var message in result.Message)
            {
                Log.Info(message??"");
            }
            // On failure nothing is copied, so lines keep what they held before the call, which
            // after InitList are the cleared defaults.
            if (result.Success)
            {
                foreach (var item in list)
                {
                    // Lines are matched by xh. With duplicate xh the first PromoteSp wins, and
                    // lines that were filtered out keep their current values.
                    var promotesp = promotesps.FirstOrDefault(t => t.xh == item.xh);
                    if (promotesp != null)
                    {
                        item.sl_cx = promotesp.sl_cx;
                        item.je_yh_cx = promotesp.je_yh;
                        item.cx_style_name = promotesp.cx_style_name;
                        item.rulename_cx = promotesp.cx_rule_name;
                        item.style = promotesp.style;
                        item.preferential = promotesp.preferential;
                        item.id_billcx = promotesp.id_billcx;
                        item.cx_zh_group = promotesp.cx_zh_group;
                        item.cx_examine = promotesp.cx_examine;
                        item.sl_billxl = promotesp.sl_billxl;
                        item.bm_djlx = promotesp.bm_djlx;
                        item.sl_dbcx_xl = promotesp.sl_dbcx_xl;
                        item.sl_dbcx_hyxl = promotesp.sl_dbcx_hyxl;
                        item.sl_cx_zsz = promotesp.sl_cx_zsz;
                        item.je_yh_cx_zsz = promotesp.je_cx_yh_zsz;
                        item.rulename_cx_zsz = promotesp.rulename_cx_zsz;
                        item.id_billcx_zsz = promotesp.id_billcx_zsz;
                        item.bm_djlx_zsz = promotesp.bm_djlx_zsz;
                        item.dj_tj = promotesp.dj_tj_cx;
                        item.sl_shopxl = promotesp.sl_shopxl;
                        item.sl_max_shopxl = promotesp.sl_max_shopxl;
                        item.hy_xllx = promotesp.hy_xllx;
                    }
                }
            }
        }
        /// <summary>
        /// Runs ExecutePromote on every exec_cx line, copies the results back and returns the gift
        /// rules gathered in largessLines as Largess objects in Data.
        /// </summary>
        protected Model.BaseResult PromoteAll(Member member, ref List<Line> list, string type)
        {
            Log.Info("开始查询促销操作");
            var br = new Model.BaseResult();
            var pramaters = new Hashtable()
            {
                {"id_masteruser",id_masteruser},
                {"id_shop",id_shop}
            };
            pramaters.Add("datetime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            pramaters.Add("id_hyfl", member != null ? member.baseinfo?.id_hyfl : string.Empty);
            pramaters.Add("is_hy_cx_select", type);//计算规则
            pramaters.Add("id_hy", member?.baseinfo?.id);
            var ht = pramaters;
            var largessLines = new List<PromoteLargess>();
            // Because list is ref, this removes every flag_zs_jj line from the caller's list, not
            // just from the query.
            list = list.Where(a => a.flag_zs_jj == false).ToList();
            // Unlike PromoteSpecial, every exec_cx line is sent whatever its dzc_type, and the
            // earlier promotion results (sl_cx, je_yh, rule names, dj_tj and so on) go in with it.
            // dj is passed unchanged when is_dj_hy is 3 and otherwise as dj * zk; for example dj
            // 10 with zk 0.8 becomes 8. flag_multi_zs is 1 on every line.
            var promotesps = list.Where(a => a.exec_cx)
                         .Select(t => new PromoteSp()
                        {
                            xh = t.xh,
                            dj = t.is_dj_hy == 3 ? t.dj : t.dj * t.zk,
                            dj_ls = t.dj_ls,
                            dj_hy = t.dj_hy,
                            zk = t.zk,
                            is_dj_hy = t.is_dj_hy,
                            barcode = t.barcode,
                            bm = t.bm,
                            bm_djlx = t.bm_djlx,
                            id_sp = t.id_sp,
                            id_shopsp = t.id_shopsp,
                            dw = t.dw,
                            id_shop = t.id_shop,
                            id_spfl = t.id_spfl,
                            je = t.je,
                            sl = t.sl,
                            mc = t.mc,
                            sl_cx = t.sl_cx,
                            je_yh = t.je_yh_cx,
                            cx_style_name = t.cx_style_name,
                            cx_rule_name = t.rulename_cx,
                            style = t.style,
                            preferential = t.preferential,
                            id_billcx = t.id_billcx,
                            cx_zh_group = t.cx_zh_group,
                            cx_examine = t.cx_examine,
                            sl_billxl = t.sl_billxl,
                            sl_dbcx_xl = t.sl_dbcx_xl,
                            sl_dbcx_hyxl = t.sl_dbcx_hyxl,
                            sl_cx_zsz = t.sl_cx_zsz,
                            je_cx_yh_zsz = t.je_yh_cx_zsz,
                            rulename_cx_zsz = t.rulename_cx_zsz,
                            id_billcx_zsz = t.id_billcx_zsz,
                            bm_djlx_zsz = t.bm_djlx_zsz,
                            dj_tj_cx = t.dj_tj,
                            sl_shopxl = t.sl_shopxl,
                            sl_max_shopxl = t.sl_max_shopxl,
                            flag_multi_zs = 1,
                            hy_xllx = t.hy_xllx,
                            zh_group = "A"
                        })
                        .ToList();
            // largessLines is a new list that is passed only to ExecutePromote, so any gift
            // entries it holds afterwards come from that call.
            var result = new PromoteBLL(PublicUtil.DbPath, PublicUtil.ProductCode).ExecutePromote(promotesps, ht, largessLines ?? new List<PromoteLargess>());
           
            foreach (var message in result.Message)
            {
                Log.Info("     " + message);
            }

            // As in PromoteSpecial, values are copied only on success and matched by xh; sl_shopxl
            // is not copied back on this path.
            if (result.Success)
            {

                foreach (var item in list)
                {
                    var promotesp = promotesps.FirstOrDefault(t => t.xh == item.xh);
                    if (promotesp != null)
                    {
                        item.sl_cx = promotesp.sl_cx;
                        item.je_yh_cx = promotesp.je_yh;
                        item.cx_style_name = promotesp.cx_style_name;
                        item.rulename_cx = promotesp.cx_rule_name;
                        item.style = promotesp.style;
                        item.preferential = promotesp.preferential;
                        item.id_billcx = promotesp.id_billcx;
                        item.cx_zh_group = promotesp.cx_zh_group;
                        item.cx_examine = promotesp.cx_examine;
                        item.sl_billxl = promotesp.sl_billxl;
                        item.bm_djlx = promotesp.bm_djlx;
                        item.sl_dbcx_xl = promotesp.sl_dbcx_xl;
                        item.sl_dbcx_hyxl = promotesp.sl_dbcx_hyxl;
                        item.sl_max_shopxl = promotesp.sl_max_shopxl;
                        item.hy_xllx = promotesp.hy_xllx;
                        item.sl_cx_zsz = promotesp.sl_cx_zsz;
                        item.je_yh_cx_zsz = promotesp.je_cx_yh_zsz;
                        item.rulename_cx_zsz = promotesp.rulename_cx_zsz;
                        item.id_billcx_zsz = promotesp.id_billcx_zsz;
                        item.bm_djlx_zsz = promotesp.bm_djlx_zsz;
                        item.dj_tj = promotesp.dj_tj_cx;
                    }
                }
            }
            // Each PromoteLargess becomes a Largess whose gift items keep only sl and id_sp; Data
            // is set even when the list is empty.
            if (largessLines != null)
            {
                List<Largess> bearLargess = new List<Largess>();
                foreach (var item in largessLines)
                {
                    Largess tmp = new Largess()
                    {
                        id_dj_largess = item.id_dj_largess,
                        id_sl_largess = item.id_sl_largess,
                        is_largess = item.is_largess,
                        li_rule_xh = item.li_rule_xh,
                        ls_cx_rule_name = item.ls_cx_rule_name,
                        ls_cx_style_name = item.ls_cx_style_name,
                        ls_dh = item.ls_dh,
                        yh_je = item.yh_je,
                        preferential = item.preferential,
                        strategy = item.strategy,
                        

                    };
                    bearLargess.Add(tmp);
                    List<LargessItems> largessDetails = new List<LargessItems>();
                    foreach (var items in item.LargessDetails)
                    {
                        largessDetails.Add(new LargessItems() { sl = items.sl, id_sp = items.id_sp });
                    }
                    tmp.LargessDetails = largessDetails;
                }
                br.Data = bearLargess;
            }
            // Success is true whatever result.Success was, so the engine's outcome shows only in
            // the log and in which lines were updated.
            br.Success = true;
            return br;
        }
        public List<PromoteLargess> GetPromoteLargess(Member member, List<Line> list, string type, ref List<PromoteSp> promotesps)
        {
            return null;
        }

        /// <summary>
        /// 门店订货上限限制
        /// </summary>
        /// <param name="member">会员</param>
        /// <param name="list">订单商品</param>
        /// <param name="type">计算顺序 1：会员价-促销价  2：促销价-会员价  3：会员价与促销价叠加</param>
        public void CheckShopOrderLimit(Member member, List<Line> list, string type)
        {
            // Sends the same lines as PromoteSpecial, with their full earlier promotion data, to
            // PromoteBLL.CheckShopOrderLimit; unlike the other two queries it passes no id_hy.
            Log.Info("开始查询特价促销");
            var pramaters = new Hashtable()
            {
                {"id_masteruser",id_masteruser},
                {"id_shop",id_shop}
            };
            pramaters.Add("datetime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            pramaters.Add("id_hyfl", member != null ? member.baseinfo?.id_hyfl : string.Empty);
            pramaters.Add("is_hy_cx_select", type);//计算规则
            var promotesps = list.Where(a => (a.exec_cx && a.dzc_type != "je_zl" &&
                     a.dzc_type != "zl_je" &&
                     a.dzc_type != "dj_zl" &&
                     a.dzc_type != "zl_dj" &&
                     a.dzc_type != "je") || (a.dzc_type == "je" && barcode_13_tj == "1") && a.exec_cx)
                        .Select(t => new PromoteSp()
                        {
                            xh = t.xh,
                            dj = t.dj * t.zk,
                            dj_ls = t.dj_ls,
                            dj_hy = t.dj_hy,
                            zk = t.zk,
                            is_dj_hy = t.is_dj_hy,
                            barcode = t.barcode,
                            bm = t.bm,
                            bm_djlx = t.bm_djlx,
                            id_sp = t.id_sp,
                            id_shopsp = t.id_shopsp,
                            dw = t.dw,
                            id_shop = t.id_shop,
                            id_spfl = t.id_spfl,
                            je = t.je,
                            sl = t.sl,
                            mc = t.mc,
                            sl_cx = t.sl_cx,
                            je_yh = t.je_yh_cx,
                            cx_style_name = t.cx_style_name,
                            cx_rule_name = t.rulename_cx,
                            style = t.style,
                            preferential = t.preferential,
                            id_billcx = t.id_billcx,
                            cx_zh_group = t.cx_zh_group,
                            cx_examine = t.cx_examine,
                            sl_billxl = t.sl_billxl,
                            sl_dbcx_xl = t.sl_dbcx_xl,
                            sl_dbcx_hyxl = t.sl_dbcx_hyxl,
                            sl_cx_zsz = t.sl_cx_zsz,
                            je_cx_yh_zsz = t.je_yh_cx_zsz,
                            rulename_cx_zsz = t.rulename_cx_zsz,
                            id_billcx_zsz = t.id_billcx_zsz,
                            bm_djlx_zsz = t.bm_djlx_zsz,
                            dj_tj_cx = t.dj_tj,
                            sl_shopxl = t.sl_shopxl,
                            sl_max_shopxl = t.sl_max_shopxl,
                            hy_xllx = t.hy_xllx,
                            zh_group = "A"
                        })
                        .ToList();
            // On success only sl_shopxl, sl_max_shopxl and hy_xllx are copied back; all other
            // promotion fields stay as they are.
            var result = new PromoteBLL(PublicUtil.DbPath, PublicUtil.ProductCode).CheckShopOrderLimit(promotesps, pramaters);
            foreach (var message in result.Message)
            {
                Log.Info(message ?? "");
            }
            if (result.Success)
            {
                foreach (var item in list)
                {
                    var promotesp = promotesps.FirstOrDefault(t => t.xh == item.xh);
                    if (promotesp != null)
                    {
                        item.sl_shopxl = promotesp.sl_shopxl;
                        item.sl_max_shopxl = promotesp.sl_max_shopxl;
                        item.hy_xllx = promotesp.hy_xllx;
                    }
                }
            }
        }
    }
}
