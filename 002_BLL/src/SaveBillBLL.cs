/*
 * Validates point-of-sale bills and writes them into a local SQLite store, then moves them into
 * the retail tables. Save fixes the signs and rounding of a bill's header, lines and payments and
 * checks line totals against header totals. It then replaces any earlier rows for the bill inside
 * one transaction and adds a ts_exception record. Transfer later copies the td_pos_* rows into
 * td_ls_* and removes that record through Ts_ExceptionBLL. SaveOnline turns an online order into
 * POS rows with member points and passes them to Save, while Pay hands a parameter table to a
 * payment class chosen from the PayType name. Shop, till and user ids and the rounding places come
 * from BaseBLL and are shared by every method.
 */
using DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utility;
using Model;
using static Model.Enums;
using System.IO;
using DbType = Model.Enums.FlagDbType;
using System.Data;
using System.Net.Http;
using System.Windows.Forms;
using log4net;

namespace BLL
{
    /// <summary>
    /// Holds no state of its own; every method reads the shop, till, user, rounding and
    /// feature-flag values from BaseBLL and opens its own DAL objects or transaction.
    /// </summary>
    public class SaveBillBLL : BaseBLL
    {
        /// <summary>
        /// Doubles each single quote so an id can be placed inside a single-quoted SQL literal,
        /// e.g. ab'c becomes ab''c; a null input returns null and formats as an empty string.
        /// </summary>
        private static string SqlStr(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Writes one payment row through a new SQLite DAL and returns that DAL's result.
        /// </summary>
        public bool Update(Td_Pos_Sk model)
        {
            return new Td_Pos_SkDAL(DbType.SqlLite).Update(model);
        }
        /// <summary>
        /// 保存小票
        /// </summary>
        public BaseResult Save(Td_Pos_1 head, List<Td_Pos_2> body, List<Td_Pos_Sk> sks, bool ispay = true, bool issl_digit = true, bool ischeckdata = true)
        {
            // Every failed check below adds a message, sets Success false and returns at once, so
            // a failing bill never reaches the transaction. Lines and payments may already have
            // been changed in place by then.
            var br = new BaseResult() { Success = true };
            Log.Info("单号：" + head.dh);
            // The till context always overrides any shop, shift, terminal or user ids the caller
            // put on the header.
            head.id_shop = id_shop;
            head.id_lsjb = id_lsjb;
            head.id_lszd = id_lszd;
            head.id_user = id_user;
            bool isminus = false;
            var minus = body.Where(a => a.sl < 0);
            var plus = body.Where(a => a.sl >= 0);
            // A bill is mixed when at least one line has a negative quantity and at least one has
            // a zero or positive quantity.
            if (minus.Count() > 0 && plus.Count() > 0)
            {
                // A mixed bill arriving as a refund gets its header amounts forced negative, and
                // isminus later makes every payment negative too.
                if (!ispay)
                {
                    head.je_cl = -Math.Abs(head.je_cl);
                    head.je_yhzd = -Math.Abs(head.je_yhzd);
                    head.je_ss = -Math.Abs(head.je_ys);
                    head.je_ys = -Math.Abs(head.je_ys);
                    head.je_ys_mxtotal = -Math.Abs(head.je_ys_mxtotal);
                    head.jf_sp_mxtotal = -Math.Abs(head.jf_sp_mxtotal);
                    head.jf_yd_mxtotal = -Math.Abs(head.jf_yd_mxtotal);
                    isminus = true;
                }
                // From here on a mixed bill follows the sale path, so the refund block below and
                // the negative-line branch in the loop are skipped for it.
                ispay = true;
                head.bm_djlx = FlagDjlx.混合消费.ToString();
            }
            //适配老的= 0的情况
            else if (head.je_ys > 0)
            {
                // An empty document type becomes 销售; a non-empty type is kept as it is.
                head.bm_djlx = head.bm_djlx == "" ? FlagDjlx.销售.ToString() : head.bm_djlx;
            }
            head.softversion = VersionUtil.APIVERSION;
            head.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // A non-mixed refund whose header still holds a positive receivable or line total is
            // turned negative and marked 退货. A header that is already negative passes through
            // unchanged.
            if (!ispay)
            {
                if (head.je_ys > 0 || head.je_mxtotal > 0)
                {
                    head.je_cl = -Math.Abs(head.je_cl);
                    // These discount fields are negated directly rather than through Math.Abs, so
                    // a value that was already negative becomes positive.
                    head.je_yhzd = -head.je_yhzd;
                    head.je_mxtotal = -Math.Abs(head.je_mxtotal);
                    head.je_ss = -Math.Abs(head.je_ys);
                    head.je_yh_mxtotal = -head.je_yh_mxtotal;
                    head.je_yh_total = -head.je_yh_total;
                    head.je_ys = -Math.Abs(head.je_ys);
                    head.je_ys_mxtotal = -Math.Abs(head.je_ys_mxtotal);
                    head.jf_sp_mxtotal = -Math.Abs(head.jf_sp_mxtotal);
                    head.jf_yd_mxtotal = -Math.Abs(head.jf_yd_mxtotal);
                    head.bm_djlx = FlagDjlx.退货.ToString();
                }
            }
            // Line numbers are assigned from 1 in list order and overwrite any xh the caller set;
            // the check messages below quote them.
            int xh = 0;
            foreach (var item in body)
            {
                item.id_shop = head.id_shop;
                //正单
                if (ispay)
                {
                    item.dj = item.dj;
                    // On sales the money and promotion-quantity fields are only rounded, to
                    // dj_digit for prices, je_digit for amounts and sl_digit for quantities, and
                    // their signs are kept.
                    item.dj_hy = item.dj_hy.Digit(dj_digit);
                    item.dj_ls = item.dj_ls.Digit(dj_digit);
                    item.je = item.je.Digit(je_digit);
                    item.je_yh = item.je_yh.Digit(je_digit);
                    item.je_yh_cx = item.je_yh_cx.Digit(je_digit);
                    item.je_yh_cx_zsz = item.je_yh_cx_zsz.Digit(je_digit);
                    item.je_yh_fp = item.je_yh_fp.Digit(je_digit);
                    item.je_yh_total = item.je_yh_total.Digit(je_digit);
                    item.je_ys = item.je_ys.Digit(je_digit);
                    item.je_zk = item.je_zk.Digit(je_digit);
                    item.sl = item.sl;
                    item.sl_cx = item.sl_cx.Digit(sl_digit);
                    item.sl_cx_zsz = item.sl_cx_zsz.Digit(sl_digit);
                }
                //负单
                else if (!ispay && item.je > 0)
                {
                    // On a refund only lines with a positive je are negated; lines already at zero
                    // or below keep their amounts but still get their quantities negated just
                    // below.
                    item.dj_hy = (item.dj_hy).Digit(dj_digit);
                    item.dj_ls = (item.dj_ls).Digit(dj_digit);
                    item.je = -(Math.Abs(item.je)).Digit(je_digit);
                    item.je_yh = -(item.je_yh).Digit(je_digit);
                    item.je_yh_cx = -(item.je_yh_cx).Digit(je_digit);
                    item.je_yh_cx_zsz = -(item.je_yh_cx_zsz).Digit(je_digit);
                    item.je_yh_fp = -(item.je_yh_fp).Digit(je_digit);
                    item.je_yh_total = -(item.je_yh_total).Digit(je_digit);
                    item.je_ys = -(Math.Abs(item.je_ys)).Digit(je_digit);
                    item.je_zk = -(Math.Abs(item.je_zk)).Digit(je_digit);
                    item.je_payyh_fp = -item.je_payyh_fp.Digit(je_digit);
                    item.je_tax = -Math.Abs(item.je_tax).Digit(je_digit);
                }
                // Refund quantities are always made negative, whatever sign they arrived with.
                if (!ispay)
                {
                    item.sl = -(Math.Abs(item.sl).Digit(sl_digit));
                    item.sl_cx = -(Math.Abs(item.sl_cx.Digit(sl_digit)));
                    item.sl_cx_zsz = -(Math.Abs(item.sl_cx_zsz.Digit(sl_digit)));
                }
                // The counter runs before the id check, so a failure reports nothing about which
                // line lacked the id but earlier lines already carry their xh.
                xh++;
                item.xh = xh;
                // A line without id_shopsp ends the save immediately with a failure.
                if (string.IsNullOrEmpty(item.id_shopsp))
                {
                    br.Message.Add("单据异常，请重新开单");
                    br.Success = false;
                    return br;
                }
            }
            foreach (var item in sks)
            {
                item.id_shop = head.id_shop;
                // Payment signs follow the header: negative for a mixed refund, rounded as given
                // for a sale, forced negative for a plain refund.
                if (isminus)
                {
                    item.je = -Math.Abs(item.je).Digit(je_digit);
                }
                else if (ispay)
                {
                    item.je = item.je.Digit(je_digit);
                }
                else
                {
                    item.je = -(Math.Abs(item.je).Digit(je_digit));
                }
            }
            if (!ispay && head.je_ys > 0 )
            {
                br.Message.Add("单据金额异常，请重新开单");
                br.Success = false;
                return br;
            }
            //以下校验数据合法性
            if (ischeckdata)
            {
                // Each line must satisfy amount = price × quantity, discount amount = price ×
                // discount × quantity, total discount = the sum of its parts, and receivable =
                // amount − total discount. Every comparison uses absolute values, so refund lines
                // pass with negative signs.
                foreach (var item in body)
                {
                    // A note longer than 180 characters is cut to its first 150; a 170-character
                    // note is kept whole.
                    item.bz = item.bz?.Length > 180 ? item.bz.Substring(0, 150) : item.bz;
                    //Td_Pos_2的dj = 会员价 or 零售价，取决于开单根据小票打的是会员价还是零售价 sl = 销售数量，dj_hy = 会员价，zk = 会员折扣，je = 金额，je_ys = 应收金额，je_zk = 折扣金额，je_yh优惠金额 ，je_yh_fp优惠分摊金额，je_yh_cx促销优惠，je_yh_total总优惠
                    //金额 = 单价 * 数量
                    //应收金额 = 金额 - 优惠总金额
                    //折扣金额(报表上会员价金额) = POS机刷卡折扣单价(报表上会员价) * 数量;
                    decimal je = (item.dj * item.sl).Digit(je_digit);
                    // je is the recomputed price × quantity, while je_item is the stored amount,
                    // both rounded to je_digit.
                    decimal je_item = item.je.Digit(je_digit);
                    // The quantity is also derived back from amount ÷ price, which lets a line
                    // pass when price × quantity rounds differently from the stored amount. A zero
                    // price divides by 1 and compares against a quantity of 0.
                    decimal sl = (item.je / (item.dj == 0 ? 1 : item.dj)).Digit(sl_digit);
                    decimal sl_item = (item.dj == 0 ? 0 : item.sl).Digit(sl_digit);
                    //折扣金额
                    decimal je_zk = 0;
                    // When the quantity's text is longer than 10 characters, for example
                    // 1.2345678901, the discounted unit price is left unrounded. Otherwise price ×
                    // discount is first rounded to dj_digit and then multiplied by the quantity.
                    if (item.sl.ToString().Length > 10)
                    {
                        je_zk = (item.dj * item.zk * item.sl).Digit(je_digit);
                    }
                    else
                    {
                        je_zk = ((item.dj * item.zk).Digit(dj_digit) * item.sl).Digit(je_digit);
                    }
                    decimal je_zk_item = item.je_zk.Digit(je_digit);
                    // The quantity is derived back from discount amount ÷ price ÷ discount. A zero
                    // je_zk falls back to the price, and a zero price or discount divides by 1.
                    decimal sl_zk = ((item.je_zk == 0 ? item.dj : item.je_zk) / (item.dj == 0 ? 1 : item.dj) / (item.zk == 0 ? 1 : item.zk)).Digit(sl_digit);
                    decimal je_YH = item.je_yh_total.Digit(je_digit);
                    // The expected total discount is the manual discount plus both promotion
                    // discounts plus the member-price difference je − je_zk. For je 20, je_zk 18,
                    // je_yh 2, je_yh_cx 1 and je_yh_cx_zsz 0, this gives 5.
                    decimal je_YH_Com = (item.je_yh + item.je_yh_cx + item.je_yh_cx_zsz + (je_item - je_zk_item)).Digit(je_digit);
                    decimal je_YSje = item.je_ys.Digit(je_digit);
                    decimal je_YS = (item.je - item.je_yh_total).Digit(je_digit);
                    // The line fails only when both the forward amount and the backward quantity
                    // disagree.
                    if (Math.Abs(je) != Math.Abs(je_item))
                    {
                        if (Math.Abs(sl) != Math.Abs(sl_item))
                        {
                            Log.Info($"     商品明细计算不正确：单价({item.dj}) x 数量({item.sl}) = 金额({item.je})  金额({item.je})÷单价({item.dj}) = 数量({item.sl})");
                            br.Message.Add($"第{item.xh}行商品明细的运算规则不正确1");
                            br.Success = false;
                            return br;
                        }

                    }
                    // The discount check retries twice before failing. The first retry uses the
                    // unrounded price × discount × quantity, and the second rounds the divisor
                    // price × discount to dj_digit when deriving the quantity back.
                    if (Math.Abs(je_zk) != Math.Abs(je_zk_item) && Math.Abs(sl_zk) != Math.Abs(sl_item))
                    {
                        je_zk = (item.dj * item.zk * item.sl).Digit(je_digit);
                        if (Math.Abs(je_zk) != Math.Abs(je_zk_item) && Math.Abs(sl_zk) != Math.Abs(sl_item))
                        {
                            sl_zk = ((item.je_zk == 0 ? item.dj : item.je_zk) / ((item.dj == 0 ? 1 : item.dj) * (item.zk == 0 ? 1 : item.zk)).Digit(dj_digit)).Digit(sl_digit);
                            if (Math.Abs(je_zk) != Math.Abs(je_zk_item))
                            {
                                if (Math.Abs(sl_zk) != Math.Abs(sl_item))
                                {
                                    Log.Info($"     商品明细计算不正确：数量({item.sl}) x 单价({item.dj}) x 折扣({item.zk}) = 折扣金额({item.je_zk})  金额({item.je_zk})÷单价({item.dj}) ÷ 折扣({item.zk}) = 数量({item.sl})");
                                    br.Message.Add($"第{item.xh}行商品明细的运算规则不正确2");
                                    br.Success = false;
                                    return br;
                                }
                            }

                        }
                        
                    }

                    else
                    {
                        // The total-discount and receivable checks run only when the first
                        // discount comparison matched; a line that went through the retries above
                        // skips both.
                        if (Math.Abs(je_YH) != Math.Abs(je_YH_Com))
                        {
                            Log.Info($"     商品明细计算不正确：优惠总金额({je_YH}) = 手工优惠金额({item.je_yh}) + 促销优惠金额({item.je_yh_cx}) + 促销折上折优惠金额({item.je_yh_cx_zsz}) + 折扣金额(金额({je_item}) - 折扣金额({je_zk_item}))");
                            br.Message.Add($"第{item.xh}行商品明细的运算规则不正确3");
                            br.Success = false;
                            return br;
                        }
                        // The receivable must equal amount minus total discount, e.g. 20 − 5 = 15.
                        if (Math.Abs(je_YSje) != Math.Abs(je_YS))
                        {
                            Log.Info($"     商品明细计算不正确：应收金额({item.je_ys}) = 金额({item.je}) - 金额总优惠({item.je_yh_total})");
                            br.Message.Add($"第{item.xh}行商品明细的运算规则不正确");
                            br.Success = false;
                            return br;
                        }
                    }
                    // Quantity and price are rounded only after all checks, so the checks see the
                    // values as they were sent.
                    if (issl_digit)
                    {
                        item.sl = item.sl.Digit(sl_digit);
                        item.dj = item.dj.Digit(dj_digit);
                    }
                }
                //明细金额汇总 和表头商品总金额校验
                var je_mxtotal = head.je_mxtotal.Digit(je_digit);
                // The header je_mxtotal must equal the sum of line amounts.
                var je_mxtotal_detail = body.Sum(t => t.je).Digit(je_digit);
                if (Math.Abs(je_mxtotal) != Math.Abs(je_mxtotal_detail))
                {
                    var msg = $"明细总金额：{je_mxtotal_detail}\r不等于表头商品总金额：{je_mxtotal}";
                    Log.Info(msg);
                    br.Message.Add(msg);
                    br.Success = false;
                    return br;
                }
                var je_yh_mxtotal = head.je_yh_mxtotal.Digit(je_digit);
                // The header je_yh_mxtotal must equal the sum of line total discounts.
                var je_yh_mxtotal_detail = body.Sum(t => t.je_yh_total).Digit(je_digit);
                if (Math.Abs(je_yh_mxtotal) != Math.Abs(je_yh_mxtotal_detail))
                {
                    var msg = $"明细总优惠：{je_yh_mxtotal_detail}\r不等于表头商品总优惠：{je_yh_mxtotal}";
                    Log.Info(msg);
                    br.Message.Add(msg);
                    br.Success = false;
                    return br;
                }
                var je_ys_mxtotal = head.je_ys_mxtotal.Digit(je_digit);
                // The header je_ys_mxtotal must equal the sum of line receivables.
                var je_ys_mxtotal_detail = body.Sum(t => t.je_ys).Digit(je_digit);
                if (Math.Abs(je_ys_mxtotal) != Math.Abs(je_ys_mxtotal_detail))
                {
                    var msg = $"明细总应收：{je_ys_mxtotal_detail}\r不等于表头商品应收：{je_ys_mxtotal}";
                    Log.Info(msg);
                    br.Message.Add(msg);
                    br.Success = false;
                    return br;
                }

                var je_yh_all = head.je_yh_total.Digit(je_digit);
                // Only lines with flag_nozk 0 count toward the whole-bill discount rate. Scan
                // orders with a positive packaging total add those lines' packaging fees to this
                // base.
                var je_yh_all_detail = body.Where(s => s.flag_nozk == 0).Sum(t => t.je_ys);

                // The same two conditions in Save also add je_dabao_total to the expected
                // receivable further down.
                if (_ScanOrder=="1"&& head.je_dabao_total > 0)
                {
                    var je_dabao_all_detail = body.Where(s => s.flag_nozk == 0).Sum(s=>s.je_dabao).Digit(je_digit);
                    je_yh_all_detail += je_dabao_all_detail;
                }

                // The expected bill discount is the eligible base × (1 − header zk) + whole-bill
                // discount + line discounts. For base 100, zk 0.9, je_yhzd 5 and je_yh_mxtotal 3,
                // that is 10 + 5 + 3 = 18, which must equal head.je_yh_total.
                var je_yh_all_com = (je_yh_all_detail * (1 - head.zk) + head.je_yhzd + je_yh_mxtotal).Digit(je_digit);


                if (Math.Abs(je_yh_all) != Math.Abs(je_yh_all_com))
                {
                    var msg = $"整单总优惠：{je_yh_all}\r与其他优惠汇总不相等：{je_yh_all_com}";
                    Log.Info(msg);
                    br.Message.Add(msg);
                    br.Success = false;
                    return br;
                }

                var je_yh_all_head = head.je_ys.Digit(je_digit);
                // The expected header receivable is line total minus bill discount, e.g. 120 − 18
                // = 102. Scan orders add je_dabao_total before the comparison.
                var je_yh_all_com_head = (je_mxtotal - je_yh_all).Digit(je_digit);
                if (_ScanOrder == "1")
                {
                    if (Math.Abs(je_yh_all_head) != Math.Abs(je_yh_all_com_head+ head.je_dabao_total))
                    {
                        var msg = $"餐饮应收金额：{je_yh_all_head}\r不等于明细总金额减整单总优惠：{je_yh_all_com_head+ head.je_dabao_total}";
                        Log.Info(msg);
                        br.Message.Add(msg);
                        br.Success = false;
                        return br;
                    }
                }
                else if (Math.Abs(je_yh_all_head) != Math.Abs(je_yh_all_com_head))
                {
                    var msg = $"应收金额：{je_yh_all_head}\r不等于明细总金额减整单总优惠：{je_yh_all_com_head}";
                    Log.Info(msg);
                    br.Message.Add(msg);
                    br.Success = false;
                    return br;
                }

                //检查单小票优惠和表头优惠汇总合计
                var yh = (je_yh_all - je_yh_mxtotal).Digit(je_digit);
                // The bill-level part of the discount, bill discount minus line discounts (18 − 3
                // = 15), must match the sum of the lines' je_yh_fp shares.
                var je_yh_fp = body.Sum(t => t.je_yh_fp).Digit(je_digit);
                if (Math.Abs(je_yh_fp) != Math.Abs(yh))
                {
                    var msg = $"整单优惠金额：{yh}\r不等于明细商品优惠分摊金额：{je_yh_fp}";
                    Log.Info(msg);
                    br.Message.Add(msg);
                    br.Success = false;
                    return br;
                }

                //POS收款表金额汇总 和表头应收金额校验
                var je_sk_mxtotal = sks.Sum(t => t.je).Digit(je_digit);
                // The payments must add up to the header receivable.
                if (Math.Abs(je_yh_all_head) != Math.Abs(je_sk_mxtotal))
                {
                    var msg = $"POS收款表金额汇总：{je_sk_mxtotal}\r不等于表头商品应收：{je_yh_all_head}";
                    Log.Info(msg);
                    br.Message.Add(msg);
                    br.Success = false;
                    return br;
                }
            }
            // The value returned by the lambda replaces br, so its Data carries the bill number on
            // success.
            br = Transaction((conn, tran) =>
            {
                var sb = new StringBuilder();
                // Rows with this bill id are deleted before the insert, so saving the same bill
                // again replaces it instead of duplicating it, including its exception record.
                sb.AppendFormat("delete from td_pos_1 where id='{0}';", SqlStr(head.id));
                sb.AppendFormat("delete from td_pos_2 where id_bill='{0}';", SqlStr(head.id));
                sb.AppendFormat("delete from td_pos_sk where id_bill='{0}';", SqlStr(head.id));
                sb.AppendFormat("delete from ts_exception where id_bill='{0}';", SqlStr(head.id));
                conn.Execute(sb.ToString(), tran);
                Log.Info("开始插入POS表");
                conn.Insert(head, tran);
                // Lines and payments are inserted in batches of 500 rows inside the same
                // transaction as the header.
                conn.BatchInsert(body, 500, tran);
                conn.BatchInsert(sks, 500, tran);
                //将单据保存到异常表
                Log.Info("开始保存单据到异常表");
                // The exception record marks the bill as saved but not yet transferred. Its trade
                // number is the dh_pay of the last payment, or null when there are no payments,
                // and Transfer deletes it by id_bill.
                var exception = new Ts_Exception() { bz = "异常单据记录", dh = head.dh, dh_trade_no = sks.LastOrDefault()?.dh_pay, flag_solved = 0, is_new_version = 1, flag_type = (byte)0, id = Guid.NewGuid().ToString(), id_bill = head.id, rq_create = DateTime.Now };
                conn.Insert(exception, tran);
                br.Data = head.dh;
                return br;
            }, DbType.SqlLite, IsolationLevel.ReadCommitted);

            return br;
        }

        /// <summary>
        /// Replaces only the header and payment rows of a bill, with no line rows, no checks and no
        /// exception record, inside one transaction.
        /// </summary>
        public BaseResult Save_Xj(Td_Pos_1 head, List<Td_Pos_Sk> sks)
        {
            var br = new BaseResult() { Success = true };
            br = Transaction((conn, tran) =>
            {
                var sb = new StringBuilder();
                sb.AppendFormat("delete from td_pos_1 where id='{0}';", SqlStr(head.id));
                sb.AppendFormat("delete from td_pos_sk where id_bill='{0}';", SqlStr(head.id));
                conn.Execute(sb.ToString(), tran);
                Log.Info("开始插入Td_Pos_1");
                conn.Insert(head, tran);
                Log.Info("开始插入Td_Pos_3");
                conn.BatchInsert(sks, 500, tran);
                br.Data = head.dh;
                return br;
            }, DbType.SqlLite, IsolationLevel.ReadCommitted);

            return br;
        }

        /// <summary>
        /// Copies a bill's lines, payments and header from td_pos_* into td_ls_* with INSERT …
        /// SELECT in one transaction, then removes its exception record. The optional model
        /// arguments are used only for the special-business load.
        /// </summary>
        public BaseResult Transfer(string id_bill, Td_Pos_1 pos_1 = null, List<Td_Pos_2> pos_2 = null, List<Td_Pos_Sk> pos_sk = null)
        {
            var br = new BaseResult()
            {
                Success = false,
            };
            try
            {
                // Success is set inside the lambda, and whatever Transaction returns is not used.
                Transaction((conn, tran) =>
                {
                    Log.Info("从POS表转移到LS表开始id_bill=" + id_bill);
                    Log.Info("转移POS单据到零售表_2");
                    // The column lists are copied one to one, so a column added to td_pos_2
                    // reaches td_ls_2 only when it is listed in both halves.
                    conn.Execute(@"insert into td_ls_2(
id_shop,
id,
id_bill,
xh,
id_shopsp,
id_sp,
sl,
dj,
dj_ls,
dj_hy,
zk,
je,
je_zk,
je_yh,
je_yh_total,
je_yh_fp,
je_ys,
jf_sp,
jf_yd,
bz,
dw,
sl_cx,
id_billcx,
rulename_cx,
je_yh_cx,
sl_cx_zsz,
id_billcx_zsz,
je_yh_cx_zsz,
rulename_cx_zsz,
dj_tj,
id_timecard,
je_payyh_fp ,
rq_create,
tax_rate_out,
je_tax,
taste,
dj_dabao,
je_dabao)
select
id_shop,
id,
id_bill,
xh,
id_shopsp,
id_sp,
sl,
dj,
dj_ls,
dj_hy,
zk,
je,
je_zk,
je_yh,
je_yh_total,
je_yh_fp,
je_ys,
jf_sp,
jf_yd,
bz,
dw,
sl_cx,
id_billcx,
rulename_cx,
je_yh_cx,
sl_cx_zsz,
id_billcx_zsz,
je_yh_cx_zsz,
rulename_cx_zsz,
dj_tj,
id_timecard,
je_payyh_fp,
rq_create,
tax_rate_out,
je_tax,
taste,
dj_dabao,
je_dabao
from td_pos_2 where id_bill = '" + SqlStr(id_bill) + "'; ", tran);
                    Log.Info("转移POS单据到零售表_sk");
                    conn.Execute(@"insert into td_ls_sk(
id_shop,
id,
id_bill,
xh,
id_pay,
je,
flag_sk,
id_hy,
membercard,
je_ye,
dh_pay,
id_yhq,
bm_yhq,
rq_create,
dh_msf ,
dh_pay_msf )
select
id_shop,
id,
id_bill,
xh,
id_pay,
je,
flag_sk,
id_hy,
membercard,
je_ye,
dh_pay,
id_yhq,
bm_yhq,
rq_create,
dh_msf ,
dh_pay_msf
from td_pos_sk where id_bill ='" + SqlStr(id_bill) + "';", tran);
                    Log.Info("转移POS单据到零售表_1");
                    // The header is copied last, after its lines and payments.
                    conn.Execute(@"insert into td_ls_1(
dh,
id,
id_shop,
rq,
id_bill_origin,
zk,
id_lszd,
id_lsjb,
id_hy,
je_yhzd,
je_ys,
je_ss,
je_zh,
id_user,
je_yh_mxtotal,
je_yh_total,
je_mxtotal,
je_ys_mxtotal,
bm_djlx,
bm_djlx_origin,
bz,
jf_sp_mxtotal,
jf_yd_mxtotal,
paihao,
flag_type,
je_cl,
id_jbr,
softversion ,
rq_create, je_fy_ps,je_dabao_total)
select
dh,
id,
id_shop,
rq,
id_bill_origin,
zk,
id_lszd,
id_lsjb,
id_hy,
je_yhzd,
je_ys,
je_ss,
je_zh,
id_user,
je_yh_mxtotal,
je_yh_total,
je_mxtotal,
je_ys_mxtotal,
bm_djlx,
bm_djlx_origin,
bz,
jf_sp_mxtotal,
jf_yd_mxtotal,
paihao,
flag_type,
je_cl,
id_jbr,
softversion,
rq_create ,je_fy_ps,je_dabao_total
from td_pos_1 where id ='" + SqlStr(id_bill) + "';", tran);

                    Log.Info("保存零售单据结束");
                    br.Success = true;;
                }, DbType.SqlLite, IsolationLevel.ReadCommitted);

                //直接走同步的方式把零售的1转换至loadInfo临时表，然后load里面的数据
                if (flag_special_business == "1")
                {
                    // When flag_special_business is 1, the bill and the optional models go on to
                    // Td_Noload_LsBLL after the copy.
                    new Td_Noload_LsBLL().check_isload(id_bill, pos_1, pos_2, pos_sk);
                }

                // The exception record is removed only after the copy step. Anything thrown before
                // this point leaves the record in place and is reported through the catch block.
                Log.Info("开始移除异常单据");
                var exceptionbll = new Ts_ExceptionBLL();
                exceptionbll.Delete(id_bill);

                return br;
            }
            catch (Exception ex)
            {
                // Any exception becomes a failed result that carries the exception message.
                br.Success = false;
                Log.Info("保存单据失败" + ex.Message);
                br.Message.Add(ex.Message);
                return br;
            }
        }

        public BaseResult Test(string id_bill, string dh)
        {
            var br = new BaseResult()
            {
                Success = false,
            };
            Transaction((conn, tran) =>
            {
                Log.Info("从POS表转移到LS表开始id_bill=" + id_bill);
                // Stops with Success false when the id already exists in td_ls_1 or td_ls_1c.
                string exists_sql = "select COUNT(1) from (select 1 from td_ls_1 where ID ='" + SqlStr(id_bill) + "' union  select 1 from td_ls_1c where ID ='" + SqlStr(id_bill) + "')";
                if (conn.Count(exists_sql, null, tran) > 0)
                {
                    Log.Info("LS1表已存在,id=" + id_bill);
                    br.Success = false;
                    return;
                }
                conn.Execute(@"INSERT INTO main.td_pos_1(
    id_shop,
    id, dh, rq, 
    id_bill_origin, id_lszd, 
    id_lsjb, id_hy, zk, 
    je_yhzd, je_yh_mxtotal, 
    je_yh_total, je_ys_mxtotal, 
    je_mxtotal, je_ys, je_ss, 
    je_zh, jf_sp_mxtotal, 
    jf_yd_mxtotal, id_user, 
    bz, rq_create, bm_djlx, 
    bm_djlx_origin, flag_type, 
    paihao, je_cl, id_jbr, 
    softversion, flag_channel, 
    rs_table, id_table)
    VALUES 
    ('7bacf412-9420-4f3b-9b8e-cd6cb99b67fd', '" + SqlStr(id_bill) + "', '" + SqlStr(dh) + "', '2023-04-13 09:39:22', NULL, '2204023400375021', '6bceab82-7f3b-43e2-a106-2ce9dadd624d', NULL, 1, 0, 43.3, 43.3, 542.7, 586, 542.7, 542.7, 0, 0, 0, 'b9e9bfc3-f0f1-4969-a4eb-69ec3842b585', '', NULL, 'LS010', '', 0, '', 0, NULL, 'C2023041309', NULL, NULL, NULL); ", tran);
                while (true)
                {

                }
            }, DbType.SqlLite, IsolationLevel.ReadCommitted);

            Log.Info("开始移除异常单据");
            var exceptionbll = new Ts_ExceptionBLL();
            exceptionbll.Delete(id_bill);

            return br;
        }

        /// <summary>
        /// Builds the parameter table for one payment and passes it to the BasePayBLL subclass
        /// named after the PayType member; that class's result is returned as it is.
        /// </summary>
        public BaseResult Pay(Td_Pos_1 head, List<Td_Pos_2> body, List<Line> lines, decimal je_pay, PayType pay_type, string auth_code, string dh_pay, bool flag_notcheck_hypwd = false, Member member = null, ThirdPartyHy _thirdPartyHy = null, string openid= "")
        {
            var br = new BaseResult { Success = true };

            // The pay type must map to a Tb_Pay row with the same flag_type; without one the
            // payment is refused before any handler is created.
            var tb_pay_id = new Tb_PayDAL(dbType).GetList().FirstOrDefault(t => t.flag_type == (int)pay_type)?.id;
            // The local setting pos_pay_cssptm decides whether goods details are sent with the
            // payment.
            var ts_local_cssptm = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "pos_pay_cssptm")?.value;
            if (string.IsNullOrEmpty(tb_pay_id))
            {
                br.Success = false;
                br.Message.Add("商家暂未启用此支付方式，请使用其他支付方式！");
                return br;
            }
            // The amount sent is rounded to 2 places, independent of je_digit.
            var je_paydigit = je_pay.Digit(2);
            // The auth code is sent as both auth_code and pay_pwd, and op_device_id is the till id
            // cut to at most 32 characters.
            var ht = new System.Collections.Hashtable { { "je_pay", je_paydigit }, { "auth_code", auth_code }, { "pay_type", (int)pay_type }, { "dh", dh_pay }, { "id_bill", head.id }, { "flag_type", head.flag_type }, { "id_hy", head.id_hy }, { "bm_djlx", head.bm_djlx }, { "pay_pwd", auth_code }, { "flag_notcheck_hypwd", flag_notcheck_hypwd == true ? 1 : 0 }, { "op_device_id", id_lszd.Length > 32 ? id_lszd.Substring(0, 32) : id_lszd }, { "openid", openid } };

            // When flag_payment_use_hyid is 1, the third-party member id and Alipay uid are added,
            // with empty strings when they are missing.
            if(flag_payment_use_hyid == "1")
            {
                //获取到二维码返回的会员卡ID
                ht.Add("member_user_code_en", (_thirdPartyHy != null && !string.IsNullOrEmpty(_thirdPartyHy.id)) ? _thirdPartyHy.id : "");
                ht.Add("member_openid", (_thirdPartyHy != null && !string.IsNullOrEmpty(_thirdPartyHy.alipayUid)) ? _thirdPartyHy.alipayUid : "");

            }

            string json_data = string.Empty;
            // Goods details need both the line list and the setting value 1; otherwise json_data
            // is not added at all.
            if (lines != null && ts_local_cssptm == "1")
            {
                // Only lines with positive quantity are sent, at most 50 of them. Quantity is at
                // least 1 and goes through Convert.ToInt32, which rounds halves to even (2.5 gives
                // 2). Price is the receivable in cents, 12.34 giving 1234, and negatives are sent
                // as 0.
                json_data = JsonConvert.SerializeObject(lines.Where(t => t.sl > 0)
                                      .Take(50)
                                      .Select(t => new PayGoods
                                      {
                                          goods_id = t.barcode,
                                          quantity = Convert.ToInt32(t.sl < 1 ? 1 : t.sl),
                                          price = t.je_ys < 0 ? 0 : Convert.ToInt32(t.je_ys * 100)
                                      }), "");
                ht.Add("json_data", json_data);
            }


            // The payment handler is created by reflection from the enum name, so each PayType
            // name must match a BasePayBLL implementation.
            // 同值的别名里 ToString 取哪个不定：按首个声明的名称找支付类
            br = ReflectUtil.Create<BasePayBLL>(typeof(PayType).GetFields().First(f => f.IsLiteral && pay_type.Equals(f.GetValue(null))).Name).Pay(ht);


            return br;
        }

        /// <summary>
        /// Turns an online order into POS header, lines and one online-pay receipt, adds member
        /// points, and when isinsert is true saves it through Save with every check on. Data is the
        /// print model in either case.
        /// </summary>
        public BaseResult SaveOnline(Td_Ls_Dd_1 td_1, List<Td_Ls_Dd_2> td_2, string _id, bool isinsert = true)
        {
            var br = new BaseResult()
            {
                Success = true,
            };
            //_id 线上订单也是pos网络保存的临时中间表，不用纠结id  dh
            string bz = td_1.bz.Length <= 200 ? td_1.bz : td_1.bz.Substring(0, 200);
            // The duplicate check runs only when inserting: an order whose id already appears as
            // id_bill_origin in td_ls_1 or td_ls_1c is refused.
            if (isinsert)
            {
                br = Transaction((conn, tran) =>
                {
                    string exists_sql = "select COUNT(1) from (select 1 from td_ls_1 where id_bill_origin ='" + SqlStr(td_1.id) + "' UNION ALL select 1 from td_ls_1c where id_bill_origin ='" + SqlStr(td_1.id) + "')";
                    if (conn.Count(exists_sql, null, tran) > 0)
                    {
                        Log.Info("网上接单 检测单号是否重复,反正重复接单iD:" + td_1.id + " ,dh " + td_1.dh);
                        Log.Info("LS1表已存在,dh=" + td_1.dh);
                        br.Message.Add("请勿重复接单");
                        br.Success = false;
                    }
                    return br;
                }, DbType.SqlLite, IsolationLevel.ReadCommitted);
                // A duplicate ends the call here, before any rows are built.
                if (!br.Success)
                {
                    return br;
                }
            }
            // The header takes the cut note, is 销售 when je_pay is zero or more and 退货 otherwise,
            // and has no whole-bill discount (zk 1, je_yhzd 0). Its line discount totals are the
            // sum of the order lines' je_yh_fp.
            Td_Pos_1 head = new Td_Pos_1()
            {                
                bm_djlx = td_1.je_pay >= 0 ? FlagDjlx.销售.ToString() : FlagDjlx.退货.ToString(),
                bm_djlx_origin = td_1.bm_djlx,
                bz = bz,
                dh = td_1.dh,
                flag_type = (int)td_1.flag_type,
                id = _id,
                id_bill_origin = td_1.id,
                id_hy = td_1.id_hy,
                id_jbr = td_1.id_jbr,
                id_lsjb = id_lsjb,
                id_lszd = id_lszd,
                id_shop = id_shop,
                id_user = id_user,
                je_cl = 0,
                je_mxtotal = td_1.je_mxtotal.Value,
                je_ss = (td_1.je_ys + td_1.je_yh).Value,
                je_yhzd = 0,
                je_yh_mxtotal = td_2.Sum(a => a.je_yh_fp),
                je_yh_total = td_2.Sum(a => a.je_yh_fp),
                je_ys = td_1.je_ys.Value,
                je_ys_mxtotal = td_2.Sum(t => t.je - t.je_yh_fp),
                je_zh = 0,
                jf_sp_mxtotal = 0,
                jf_yd_mxtotal = 0,
                rq = td_1.rq.ToString("yyyy-MM-dd HH:mm:ss"),
                rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                softversion = VersionUtil.APIVERSION,
                zk = 1,
                je_fy_ps = td_1.je_fy_ps,
                paihao = td_1.mc_table,
                je_dabao_total = td_1.je_dabao_total,
            };


            List<Td_Pos_2> body = new List<Td_Pos_2>();
            // Line numbers start at 1 here, although Save renumbers them anyway.
            int xh = 1;
            foreach (var item in td_2)
            {
                // A discount of 0 counts as no discount (1); a null zk reaches .Value and throws.
                decimal zk = item.zk == 0 ? 1 : item.zk.Value;
                // The total discount is je_yh_fp − je_yh_cx + je_yh_cx_zsz. A null in any part
                // makes the sum null, and Convert.ToDecimal turns that null into 0.
                decimal? je_yh_cx = item.je_yh_fp - item.je_yh_cx;
                decimal? ftotal = je_yh_cx + item.je_yh_cx_zsz;
                decimal je_yh_total = Convert.ToDecimal(ftotal);
                // The member-discount amount is price × quantity × (1 − zk); for price 10,
                // quantity 2 and zk 0.9 that is 2.
                decimal je_zk = item.dj * item.sl * (1 - zk);
                // The local je_ys is really the line's total discount: member discount +
                // promotions + manual discount. With a null promotion value the sum is null and
                // .Value throws.
                decimal je_ys = (je_zk + item.je_yh_cx + item.je_yh_cx_zsz + je_yh_total).Value;
                if (!string.IsNullOrWhiteSpace(td_1.taste))
                {
                    Log.Info(item.taste + "---" + td_1.taste);
                }
                // The fields are filled so the line passes Save's checks. For je 20, je_yh_fp 3,
                // je_yh_cx 1, zsz 0, price 10, quantity 2 and zk 0.9: je_yh 2, je_yh_total 5,
                // je_ys 15 and je_zk 18, and 2 + 1 + 0 + (20 − 18) = 5.
                body.Add(
                  new Td_Pos_2
                  {
                      zk = zk,
                      bz = item.bz,
                      dj = item.dj,
                      dj_hy = item.dj,
                      dj_ls = item.dj,
                      dj_tj = item.dj,
                      dw = item.dw,
                      id = Guid.NewGuid().ToString(),
                      id_bill = head.id,
                      id_billcx = item.id_billcx,
                      id_billcx_zsz = item.id_billcx_zsz,
                      id_shop = head.id_shop,
                      id_shopsp = (item.id_shopsp == "" ? item.id_sp : item.id_shopsp),
                      id_sp = item.id_sp,
                      id_timecard = "",
                      je = item.je,
                      je_yh = je_yh_total,
                      je_yh_cx = item.je_yh_cx ?? 0,
                      je_yh_cx_zsz = item.je_yh_cx_zsz ?? 0,
                      je_yh_fp = 0,
                      je_yh_total = je_ys,
                      je_ys = item.je - je_ys,
                      je_zk = zk * item.dj * item.sl,
                      jf_sp = 0,
                      jf_yd = 0,
                      rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                      rulename_cx = item.rulename_cx,
                      rulename_cx_zsz = item.rulename_cx_zsz,
                      sl = item.sl,
                      sl_cx = item.sl_cx.Value,
                      sl_cx_zsz = item.sl_cx_zsz.Value,
                      xh = xh++,
                      taste = item.taste,
                      dj_dabao = item.dj_dabao,
                      je_dabao = item.je_dabao,
                      je_payyh_fp = item.je_payyh_fp,
                  });
            }

            // When the line amounts do not add up to the order's je_mxtotal, the header total is
            // raised by the lines' je_yh_fp.
            if (body.Sum(t => t.je) != head.je_mxtotal)
            {
                head.je_mxtotal += td_2.Sum(t => t.je_yh_fp);
            }
            //按支付方式获取线上支付的id
            var tpay_id = new Tb_PayDAL(dbType).GetList().FirstOrDefault(t => t.flag_type == (int)PayType.线上支付)?.id;
            if (string.IsNullOrEmpty(tpay_id))
            {
                br.Success = false;
                br.Message.Add("请登录后台开启线上支付方式再接单");
                return br;
            }
            // One receipt pays the whole header receivable with that method.
            List<Td_Pos_Sk> sks = new List<Td_Pos_Sk>{
                    new Td_Pos_Sk(){
                        bm_yhq="",
                        dh_pay="",
                        flag_sk=1,
                        id=Guid.NewGuid().ToString(),
                        id_bill=head.id,
                        id_hy=head.id_hy,
                        id_pay =tpay_id,
                        id_shop=id_shop,
                        id_yhq="",
                        je=head.je_ys,
                        je_ye=0,
                        membercard="",
                        rq_create=DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        xh=1
                    }
                };

            //查询需要的会员详细信息
            var _memberInfo = new MemberBLL().GetItem(td_1.id_hy);
            // Points are worked out only when the order's member is found locally.
            if (_memberInfo != null)
            {
                var _member = new Model.Member();
                _member.baseinfo = _memberInfo;

                //线上单据积分多点，返回多点的处理规则 
                decimal jf_yd_mxtotal = 0;
                // The lines are mapped into Line objects with the same ids, so the points computed
                // on them can be copied back by id.
                List<Line> _order_line = Utility.EntityUtil.Mapper<Line, Td_Pos_2>(body);
                //先计算积分、在返点
                List<Tb_Shopsp> _allsp = new Tb_ShopspBLL().GetList(null);

                //返回的是  商品大类   ，首先补充商品大类
                foreach (var item in _order_line)
                {
                    // Lines without a goods category get it from the shop's goods list by id_sp,
                    // or null when the goods are not there.
                    if (item.id_spfl == null || item.id_spfl == "")
                    {
                        item.id_spfl = _allsp.FirstOrDefault(a => a.id_sp == item.id_sp)?.id_spfl;
                    }
                }
                //使用支付处理积分抵扣规则
                List<Tb_Pay> _allpays = new Tb_PayBLL().Get();
                // These are the receipts whose pay method is flagged flag_nojf 1 and so earns no
                // points. With the single receipt above, this list holds zero or one entry.
                var _order_sks = sks.Where(a => _allpays.Any(t => t.id.Equals(a.id_pay) && t.flag_nojf == 1)).ToList();

                List<Td_Pos_Sk> _order_sks_nojf = null;
                // The points-earning list is filled only when both kinds of receipt exist, so with
                // one receipt it stays null.
                if (_order_sks.Count() > 0 && sks.Count() > _order_sks.Count())
                {
                    _order_sks_nojf = sks.Where(a => _allpays.Any(t => t.id.Equals(a.id_pay) && t.flag_nojf == 0)).ToList();
                }

                // When some receipt earns points, CalculationIntegral fills the line points and
                // the redeemed total through its ref arguments, and each body line's jf_yd is
                // copied back by id.
                if (sks.Count() > _order_sks.Count())
                {
                    new MemberBLL().CalculationIntegral(_member, _order_sks_nojf, _order_sks, ref _order_line, ref jf_yd_mxtotal);
                    head.jf_yd_mxtotal = _order_line.Sum(t => t.jf_sp) + jf_yd_mxtotal;
                    //新积分用于后台打印购物券积分
                    foreach (var temp in _order_line)
                    {
                        var _mod = body.Where(a => a.id == temp.id).FirstOrDefault();
                        if (_mod != null)
                        {
                            _mod.jf_yd = temp.jf_yd;
                        }
                    }
                }
                else if (sks.Count() == _order_sks.Count())
                {
                    // When every receipt is no-points, the header points are zeroed and the line
                    // points are copied from the mapped lines.
                    head.jf_sp_mxtotal = 0;
                    head.jf_yd_mxtotal = 0;
                    foreach (var item in body)
                    {
                        item.jf_sp = _order_line.Where(a => a.id == item.id).FirstOrDefault().jf_sp;
                        item.jf_yd = _order_line.Where(a => a.id == item.id).FirstOrDefault().jf_yd;
                    }
                }
                //手动添加积分规则，金额-jf_yd_mxtotal
                //由于此逻辑 不会走上边的if ,新增处理逻辑，防止部分会员不能抵扣积分导致逻辑出现bug
                if (head.bm_djlx == "LS020" && jf_yd_mxtotal > 0)
                {
                    jf_yd_mxtotal = -jf_yd_mxtotal;
                }

                if (!string.IsNullOrEmpty(_member?.baseinfo?.id))
                {
                    Log.Info(string.Format("网上订单 会员id:{0} 应得积分:{1}", _member?.baseinfo?.id, _order_line.Sum(t => t.jf_sp) + jf_yd_mxtotal));
                }
                // These lines run in every member case and overwrite the values set by either
                // branch above: jf_sp_mxtotal is the sum of line points, and jf_yd_mxtotal adds
                // the redeemed total.
                head.jf_sp_mxtotal = _order_line.Sum(t => t.jf_sp);
                head.jf_yd_mxtotal = _order_line.Sum(t => t.jf_sp) + jf_yd_mxtotal;
                //更新下body里面的积分
                foreach (var item in body)
                {
                    item.jf_sp = _order_line.Where(a => a.id == item.id).FirstOrDefault().jf_sp;
                    item.jf_yd = _order_line.Where(a => a.id == item.id).FirstOrDefault().jf_yd;
                }
            }

            

                // Only an inserting call writes rows through Save, and a Save failure is returned
                // as it is.
                if (isinsert)
                {
                    br = Save(head, body, sks, true, true, true);
                    if (!br.Success)
                    {
                        return br;
                    }
                }
                // The header gets back the full order note after saving, so the print model shows
                // the uncut text while the stored row holds at most 200 characters.
                head.bz = td_1.bz;

                // Data is replaced with the print model, so the bill number that Save put there is
                // not returned.
                br.Data = new Td_Ls_Dd_1_Print { head = head, body = body, sks = sks };
            

            return br;
        }


        /// <summary>
        /// Spreads a payment discount je over the lines in proportion to their amounts and puts the
        /// rounding difference on the line with the largest share.
        /// </summary>
        public BaseResult UpdatePayyhFp(string id_bill,decimal je, List<Td_Pos_2> list) {
            je = je.Digit(je_digit);
            BaseResult br = new BaseResult() { Success=true};

            Td_Pos_2DAL thisdal = new Td_Pos_2DAL(DbType.SqlLite);
            bool is_save = false;
            // The lines are written back only when je is non-zero and no line had a share yet, a
            // condition checked before the loop changes anything.
            if (je != 0)
            {
                if (list.Sum(a => a.je_payyh_fp) == 0) {
                    is_save = true;
                }
            }

            foreach (var _mod in list) {
                // A single line takes the whole discount.
                if (list.Count() == 1)
                {
                    _mod.je_payyh_fp = je.Digit(je_digit);
                    continue;
                }
                // Each share is line amount × je ÷ sum of amounts. If the amounts add up to zero
                // across several lines, the decimal division throws DivideByZeroException.
                _mod.je_payyh_fp = (_mod.je * (je / list.Sum(t => t.je))).Digit(je_digit);
            }

            var total = list.Sum(a => a.je_payyh_fp);
            // With je 1.00 over three equal lines and two places, each share is 0.33 and the total
            // 0.99, so the first largest line becomes 0.34 and the shares add up to je exactly.
            var _maxmod = list.OrderByDescending(t => t.je_payyh_fp).FirstOrDefault();//找出最大，后续差额刷最大的行
            if (_maxmod != null) { _maxmod.je_payyh_fp = _maxmod.je_payyh_fp + (je - total); }

                // Rows are updated through the DAL only in the first-allocation case; otherwise
                // only the given objects change.
                if (is_save) { thisdal.Update(list); }

            //本方法 默认是成功的
            return br;
        }

        /// <summary>
        /// Runs the same proportional split as UpdatePayyhFp on retail lines but only changes the
        /// given objects and never writes them.
        /// </summary>
        public BaseResult jsPayyhFp(decimal je, List<Td_Ls_2c> list)
        {
            je = je.Digit(je_digit);
            BaseResult br = new BaseResult() { Success = true };

            Td_Pos_2DAL thisdal = new Td_Pos_2DAL(DbType.SqlLite);
      
            // The same rules apply here: one line takes all of je, and a zero amount sum across
            // several lines throws.
            foreach (var _mod in list)
            {
                if (list.Count() == 1)
                {
                    _mod.je_payyh_fp = je.Digit(je_digit);
                    continue;
                }
                _mod.je_payyh_fp = (_mod.je * (je / list.Sum(t => t.je))).Digit(je_digit);
            }

            var total = list.Sum(a => a.je_payyh_fp);
            var _maxmod = list.OrderByDescending(t => t.je_payyh_fp).FirstOrDefault();//找出最大，后续差额刷最大的行
            if (_maxmod != null) { _maxmod.je_payyh_fp = _maxmod.je_payyh_fp + (je - total); }

            //本方法 默认是成功的
            return br;
        }

        /// <summary>
        /// Inserts a refund straight into the retail tables in one transaction, without deleting
        /// earlier rows first and without any checks or exception record.
        /// </summary>
        public BaseResult SaveRefund(Td_Ls_1 head, List<Td_Ls_2> body, List<Td_Ls_Sk> sks)
        {
            var br = new BaseResult() { Success = true };
            br = Transaction((conn, tran) =>
            {
                Log.Info("开始插入退单单头Td_Ls_1");
                conn.Insert(head, tran);
                Log.Info("开始插入退单单体Td_Ls_2");
                conn.BatchInsert(body, 500, tran);
                Log.Info("开始插入退单收款表Td_Ls_Sk");
                conn.BatchInsert(sks, 500, tran);
                br.Data = head.dh;
                return br;
            }, DbType.SqlLite, IsolationLevel.ReadCommitted);

            return br;
        }

        /// <summary>
        /// Checks that a saved bill's payments add up to its header receivable, both rounded to
        /// je_digit, inside a read transaction.
        /// </summary>
        public BaseResult CheckData(string id_bill)
        {
            return Transaction((conn, tran) =>
            {
                var br = new BaseResult() { Success = true };
                Log.Info("     开始检查LS单据");

                // ifnull makes a null receivable or an empty payment set count as 0.
                var sql = $"select ifnull(je_ys,0) from td_pos_1 where id ='{SqlStr(id_bill)}';";
                object _je_ys = conn.ExecuteScalar<Td_Pos_1>(sql, tran);
                var sql_sk = $"select ifnull(sum(je),0) from td_pos_sk where id_bill ='{SqlStr(id_bill)}';";
                object _sk_je = conn.ExecuteScalar<Td_Ls_Sk>(sql_sk, tran);

                decimal je_ys = 0;
                decimal sk_je = 0;
                // Each scalar goes through its text form, so a missing header row (null) fails the
                // parse and leaves 0.
                Decimal.TryParse(_je_ys + "", out je_ys);
                Decimal.TryParse(_sk_je + "", out sk_je);
                je_ys = je_ys.Digit(je_digit);
                sk_je = sk_je.Digit(je_digit);
                // A bill with no header and no payments passes, because both sides are 0.
                if (je_ys != sk_je)
                {
                    br.Success = false;
                    br.Message.Add($"收款表金额汇总：{je_ys}不等于表头应收：{sk_je}");
                    return br;
                }

                Log.Info("     检查LS单据结束");
                return br;
            }, DbType.SqlLite, IsolationLevel.ReadCommitted);
        }
    }
}
