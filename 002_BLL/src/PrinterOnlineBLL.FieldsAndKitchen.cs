/*
 * Builds printable text for template-driven member, card, points and top-up slips, and sends
 * kitchen orders to the configured receipt and label printers. GetValue turns one template
 * component plus a Hashtable of order data into a "label:value" string and reports through isPrint
 * whether the line should appear. printinfo lays out table components row by row on an IPrinter,
 * once per card item. Print_OnlineCDXP and Print_OnlineCDBQ read local kitchen settings, pick the
 * active printer configs, keep only order lines whose category allows kitchen printing, and hand
 * each printer its own line list. One shared BaseResult collects messages from every printer.
 */
using DAL;
using Model;
using static Model.Enums;
using Model.Other;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utility;

namespace BLL
{
    /// <summary>
    /// 线上打印业务
    /// </summary>
    public partial class PrinterOnlineBLL : BaseBLL
    {
        /// <summary>
        /// 获取打印内容
        /// </summary>
        /// <param name="comp"></param>
        /// <param name="ht"></param>
        /// <param name="isPrint">是否打印</param>
        /// <returns></returns>
        private string GetValue(Component comp, Hashtable ht, Printtype printtype, out bool isPrint)
        {
            // The placeholder has the form "#{key}", so removing "#{" and "}" leaves the bare key;
            // for example "#{dh}" becomes "dh". A null placeholder gives a null name, which
            // reaches the default branch of the switch.
            string name = comp.placeholder?.Replace("#{", "").Replace("}", "");
            string value = "";
            // isPrint starts from the component's own visibility flag, and the member branches
            // below can only turn it off.
            isPrint = comp.isShow;
            string timeNow = (DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss");
            Model.Member member = null;
            // The member is optional; when it is missing, every member field hides itself rather
            // than printing an empty label.
            if (ht.ContainsKey("member"))
            {
                member = ht["member"] as Model.Member;
            }
            // "dh" is required. The Hashtable indexer yields null for a missing key, and ToString
            // would then throw before any field is built.
            string dh = ht["dh"].ToString();
            string payType = "";
            if (ht.ContainsKey("pay_type"))
            {
                payType = ht["pay_type"].ToString();
            }
            var userBLL = new Tb_UserBLL();
            userBLL.GetItem(new Model.QueryBase<string>(id_user));
            // Common fields are matched first, whatever the print type; only keys not listed here
            // fall through to the per-type switch. Across all branches, the default label is used
            // only when user_label is exactly "", so a null label is not replaced.
            switch (name)
            {
                case "dh":
                    value = (comp.user_label == "" ? "订单号" : comp.user_label) + ":" + dh;
                    break;
                case "syy":
                    var user = LogonModel.user;
                    string userName = user?.name;
                    // With ischeck set, the cashier's bm value is printed instead of the name.
                    if (comp.ischeck)
                    {
                        userName = LogonModel.user?.bm;
                    }
                    value = (comp.user_label == "" ? "收银员" : comp.user_label) + ":" + userName;
                    break;
                case "rq":
                    value = (comp.user_label == "" ? "时间" : comp.user_label) + ":" + timeNow;
                    break;
                case "hy_name":
                    if (member != null)
                    {
                        string hyname = member.baseinfo?.name;
                        // ischeck turns on masking. A two-character name keeps its first
                        // character, so "AB" becomes "A*". A longer name hides only the second
                        // character, so "ABCD" becomes "A*CD". Names of one character are printed
                        // unchanged.
                        if (comp.ischeck && !string.IsNullOrEmpty(hyname))
                        {
                            if (hyname.Length == 2)
                            {
                                hyname = hyname.Substring(0, 1) + "*";
                            }
                            else if (hyname.Length > 2)
                            {
                                hyname = hyname.Substring(0, 1) + "*" + hyname.Substring(2);
                            }
                        }
                        value = (comp.user_label == "" ? "会员姓名" : comp.user_label) + ":" + hyname;
                    }
                    else
                    {
                        value = "";
                        isPrint = false;
                    }
                    break;
                case "hy_phone":
                    if (member != null)
                    {
                        string phone = member.baseinfo?.phone;
                        // Only an 11-character phone is masked, keeping the first 3 and last 4
                        // digits; for example "12345678901" becomes "123****8901". Any other
                        // length prints as is.
                        if (comp.ischeck && !string.IsNullOrEmpty(phone) && phone.Length == 11)
                        {
                            phone = phone.Substring(0, 3) + "****" + phone.Substring(7);
                        }
                        value = (comp.user_label == "" ? "会员手机" : comp.user_label) + ":" + phone;
                    }
                    else
                    {
                        value = "";
                        isPrint = false;
                    }
                    break;
                case "hy_kh":
                    if (member != null)
                    {
                        string membercard = member.baseinfo?.membercard;
                        // An empty card number hides the whole line, while a null card number
                        // still prints the label with nothing after it.
                        if (membercard == "")
                        {
                            value = "";
                            isPrint = false;
                            break;
                        }
                        if (comp.ischeck && !string.IsNullOrEmpty(membercard) && membercard.Length > 4)
                        {
                            // The stars are as many as the characters before the last four, so
                            // "12345678" becomes "****5678". Cards of four characters or fewer are
                            // never masked.
                            int l = membercard.Substring(0, membercard.Length - 4).Length;
                            StringBuilder stringBuilder = new StringBuilder();
                            for (int i = 0; i < l; i++)
                            {
                                stringBuilder.Append("*");
                            }
                            stringBuilder.Append(membercard.Substring(membercard.Length - 4, 4));
                            membercard = stringBuilder.ToString();
                        }
                        value = (comp.user_label == "" ? "会员卡号" : comp.user_label) + ":" + membercard;
                    }
                    else
                    {
                        value = "";
                        isPrint = false;
                    }
                    break;
                default:
                    // Keys that are not shared depend on the print type; an unknown key in a known
                    // type falls back to the component's static value.
                    switch (printtype)
                    {
                        case Printtype.购卡:
                            switch (name)
                            {
                                case "je_qm_czk":
                                    var je = member?.je;
                                    if (je != null)
                                    {
                                        decimal? je_qm = member?.je.je_qm;
                                        decimal? je_qm_zs = member?.je.je_qm_zs;
                                        decimal? jeq = null;
                                        // The balance is the stored amount plus the gift amount,
                                        // and the sum is taken only when both are present;
                                        // otherwise jeq stays null. The money text goes through
                                        // Digit with je_print_digit and then Format_money_symbol.
                                        if (je_qm.HasValue && je_qm_zs.HasValue)
                                        {
                                            jeq = je_qm + je_qm_zs;
                                        }
                                        // A user label that already contains an ASCII or
                                        // full-width colon is dropped for the default text. This
                                        // keeps the line from showing two colons, since the
                                        // full-width colon is appended here.
                                        value = (comp.user_label == "" || comp.user_label.Contains(":") || comp.user_label.Contains("：") ? "储值卡余额" : comp.user_label) + "：" +
                                            jeq.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                                    }
                                    // The balance line is printed exactly when a member is
                                    // present, whatever the component's own isShow.
                                    isPrint = member != null;
                                    break;
                                case "je_ys":
                                    decimal je_ys = 0;
                                    if (ht.ContainsKey("je"))
                                    {
                                        // When "je" is missing or does not parse, the amount
                                        // receivable prints as 0.
                                        decimal.TryParse(ht["je"].ToString(), out je_ys);
                                    }
                                    value = (comp.user_label == "" ? "应收" : comp.user_label) + ":" + (je_ys).Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                                    break;
                                default:
                                    value = comp.value;
                                    break;
                            }

                            break;
                        case Printtype.退卡:
                            // Without "line_Timescard_Query" an empty query object is used, so the
                            // card fields print just their labels. If the stored value is not a
                            // Timescard_Query, the as cast gives null and the first field read
                            // would throw.
                            var tb_Hy_TimeCard = new Model.Timescard_Query();
                            if (ht.ContainsKey("line_Timescard_Query"))
                            {
                                tb_Hy_TimeCard = ht["line_Timescard_Query"] as Model.Timescard_Query;
                            }
                            decimal js = 0;
                            if (ht.ContainsKey("je"))
                            {
                                decimal.TryParse(ht["je"].ToString(), out js);
                            }
                            payType = "";
                            if (ht.ContainsKey("pay_type"))
                            {
                                payType = ht["pay_type"].ToString();
                            }

                            switch (name)
                            {
                                case "ck_name":
                                    // Refund-card fields fall back to the template's label instead
                                    // of fixed text; the item detail and the refund amount both
                                    // print the parsed "je" total.
                                    value = (comp.user_label == "" ? comp.label : comp.user_label) + ":" + tb_Hy_TimeCard.timecard_name;
                                    break;
                                case "total_times":
                                    value = $"{(comp.user_label == "" ? comp.label : comp.user_label)}:{tb_Hy_TimeCard.times_in}";
                                    break;
                                case "ky_times":
                                    value = $"{(comp.user_label == "" ? comp.label : comp.user_label)}:{tb_Hy_TimeCard.times_qm}";
                                    break;
                                case "yy_times":
                                    value = $"{(comp.user_label == "" ? comp.label : comp.user_label)}:{tb_Hy_TimeCard.times_out}";
                                    break;
                                case "je_gm":
                                    value = $"{(comp.user_label == "" ? comp.label : comp.user_label)}:{tb_Hy_TimeCard.dj_xs}";
                                    break;
                                case "tk_mx":
                                case "je_tk":
                                    value = $"{(comp.user_label == "" ? comp.label : comp.user_label)}:{js}";
                                    break;
                                default:
                                    value = comp.value;
                                    break;
                            }
                            break;
                        case Printtype.积分:
                            // Points slips need "beforeVal", "jf" and "afterVal" in the table,
                            // because a missing key gives null and ToString throws. Values that do
                            // not parse print as 0.
                            decimal.TryParse(ht["beforeVal"].ToString(), out decimal jf_before);
                            decimal.TryParse(ht["jf"].ToString(), out decimal jf);
                            decimal.TryParse(ht["afterVal"].ToString(), out decimal jf_after);
                            new Tb_UserBLL().GetItem(new Model.QueryBase<string>(id_user));
                            switch (name)
                            {
                                case "jf_tzq":
                                    value = $"{(comp.user_label == "" ? comp.label : comp.user_label)}:{jf_before}";
                                    break;
                                case "jf_tz":
                                    value = $"{(comp.user_label == "" ? comp.label : comp.user_label)}:{jf}";
                                    break;
                                case "jf_tzh":
                                    value = $"{(comp.user_label == "" ? comp.label : comp.user_label)}:{jf_after}";
                                    break;
                                default:
                                    value = comp.value;
                                    break;
                            }
                            break;
                        case Printtype.充值:
                        default:
                            // Top-up and every print type not handled above share this branch, but
                            // only 充值 and 会员充值 get past the guard. Any other type leaves value as
                            // "" whatever the key.
                            if (printtype != Printtype.充值 && printtype != Printtype.会员充值)
                            {
                                break;
                            }
                            // Top-up slips need all four amount keys. je_pre is the balance before
                            // the top-up and je_qm the balance after it, feeding the before and
                            // after lines below.
                            decimal.TryParse(ht["je_pre"].ToString(), out decimal je_czq);
                            decimal.TryParse(ht["je_cz"].ToString(), out decimal je_cz);
                            decimal.TryParse(ht["je_zs"].ToString(), out decimal je_zs);
                            decimal.TryParse(ht["je_qm"].ToString(), out decimal je_czh);
                            switch (name)
                            {
                                // The payment-detail line uses the payment type name itself as its
                                // label, followed by the top-up amount.
                                case "je_zfxj_detail":
                                    value = payType + "：" + (je_cz).Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                                    break;
                                case "je_qm_czq_czk":
                                    value = (comp.user_label == "" ? "充值前余额" : comp.user_label) + ":" + (je_czq).Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                                    break;
                                case "je_qm_cz_czk":
                                    value = (comp.user_label == "" ? "充值金额" : comp.user_label) + ":" + (je_cz).Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                                    break;
                                case "je_qm_zs_czk":
                                    value = (comp.user_label == "" ? "赠送金额" : comp.user_label) + ":" + (je_zs).Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                                    break;
                                case "je_qm_czh_czk":
                                    value = (comp.user_label == "" ? "充值后余额" : comp.user_label) + ":" + (je_czh).Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                                    break;
                                // The change-detail line is always empty for top-ups, though
                                // isPrint keeps the component's setting.
                                case "je_zfzl_detail":
                                    value = "";
                                    break;
                                default:
                                    value = comp.value;
                                    break;
                            }
                            break;
                    }

                    break;
            }

            return value;
        }
        /// <summary>
        /// Prints a table component: for each card item, every template row that has columns is
        /// written out across the paper. Column widths are percentages, and width holds the running
        /// horizontal offset as a fraction of the line.
        /// </summary>
        private void printinfo(Component comp, Hashtable ht, Printtype printtype, int fontsize, Utility.IPrinter printer)
        {
            float width = 0;
            int hang = 0;
            int fontsize1 = fontsize;
            // Only timed-card usage (计次) and card purchase (购卡) print anything; the other types
            // return without output.
            switch (printtype)
            {
                case Printtype.计次:
                    // "timescards" must be a List<Timescard_Query>; a missing or mismatched entry
                    // makes the foreach throw.
                    var timescards = ht["timescards"] as List<Timescard_Query>;
                    foreach (var item in timescards)
                    {
                        hang = 0;
                        foreach (var tableRow in comp.tbody.tableRowSet)
                        {
                            // Rows with no columns are skipped and do not count toward hang.
                            if (tableRow.columnSet.Count() > 0)
                            {
                                hang++;
                                // The first template row of an item continues the current printer
                                // row, and each later row starts a new one with the offset reset
                                // to the left edge.
                                if (hang > 1)
                                {
                                    width = 0;
                                    printer.NewRow();
                                }
                                // The flag passed to PrintText is false only for the card-name
                                // column and true for every other column.
                                bool lastColumn_a7 = true;
                                foreach (var column in tableRow.columnSet)
                                {
                                    lastColumn_a7 = true;
                                    string value = "";
                                    string name = column.placeholder?.Replace("#{", "").Replace("}", "");
                                    switch (name)
                                    {
                                        case "ck_name":
                                            value = item.timecard_name;
                                            lastColumn_a7 = false;
                                            break;
                                        case "times":
                                            value = $"{item.num}次";
                                            break;
                                        case "sy_times":
                                            // Remaining uses are the period-end count minus the
                                            // times used now; for example times_qm 10 and num 3
                                            // print "7次".
                                            value = $"{item.times_qm - item.num}次";
                                            break;
                                        // Unknown keys print as blank cells but still take up
                                        // their width, so the columns after them stay in place.
                                        default:
                                            value = "";
                                            Log.Info("后台模板打印 未识别键名:" + name);
                                            break;
                                    }
                                    fontsize1 = fontsize;
                                    // The column size is relative: 1 keeps the base size, so a
                                    // base of 9 with fontSize "2" gives 10. fontSize must be an
                                    // integer string, or int.Parse throws out of the method.
                                    fontsize1 += int.Parse(column.valueStyle.fontSize) - 1;
                                    // The alignment text maps "" or "left" to Near, "center" to
                                    // Center, and any other value to Far.
                                    printer.PrintText(
                                        value,
                                        fontsize1,
                                        column.valueStyle.align == "" || column.valueStyle.align == "left" ? StringAlignment.Near : column.valueStyle.align == "center" ? StringAlignment.Center : StringAlignment.Far,
                                        float.Parse(column.width) / 100,
                                        width,
                                        column.valueStyle.fontWeight == "bold", lastColumn_a7);

                                    // Offsets build up across the columns of one row; widths "50",
                                    // "30" and "20" start at 0, 0.5 and 0.8.
                                    width += float.Parse(column.width) / 100;
                                }

                            }

                        }
                        // After the last row of an item the offset is reset and a new row is
                        // started, so every item begins on a fresh line.
                        width = 0;
                        printer.NewRow();


                    }


                    break;
                case Printtype.购卡:
                    // Without purchased lines under "line" there is nothing to print for a card
                    // purchase.
                    if (!ht.ContainsKey("line"))
                    {
                        return;
                    }
                    var line_Timescard_Querys = ht["line"] as List<Tb_Hy_TimeCard_Query>;
                    foreach (var item in line_Timescard_Querys)
                    {
                        hang = 0;
                        foreach (var tableRow in comp.tbody.tableRowSet)
                        {
                            if (tableRow.columnSet.Count() > 0)
                            {
                                hang++;
                                if (hang > 1)
                                {
                                    width = 0;
                                    printer.NewRow();
                                }
                                bool lastColumn_a7 = true;
                                foreach (var column in tableRow.columnSet)
                                {
                                    lastColumn_a7 = true;
                                    string value = "";
                                    string name = column.placeholder?.Replace("#{", "").Replace("}", "");
                                    switch (name)
                                    {
                                        case "ck_name":
                                            value = item.mc;
                                            lastColumn_a7 = false;
                                            break;
                                        case "times":
                                            value = item.times;
                                            break;
                                        case "sl":
                                            // Quantity drops trailing zeros, so 2.5000 prints as
                                            // "2.5" and 3 as "3".
                                            value = item.sl.ToString("0.####");
                                            break;
                                        case "je":
                                            // The amount is unit price times quantity, put through
                                            // je_print_digit; the unit price below uses
                                            // dj_print_digit instead.
                                            value = (item.dj_xs * item.sl).Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol).ToString();
                                            break;
                                        case "dj":
                                            value = (item.dj_xs).Digit(dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                                            break;
                                        // The serial number prints hang, the template row counter,
                                        // which starts again at 1 for each item.
                                        case "xh":
                                            value = hang.ToString();
                                            break;
                                        default:
                                            value = "";
                                            Log.Info("后台模板打印 未识别键名:" + name);
                                            break;
                                    }
                                    fontsize1 = fontsize;
                                    fontsize1 += int.Parse(column.valueStyle.fontSize) - 1;
                                    printer.PrintText(
                                        value,
                                        fontsize1,
                                        column.valueStyle.align == "" || column.valueStyle.align == "left" ? StringAlignment.Near : column.valueStyle.align == "center" ? StringAlignment.Center : StringAlignment.Far,
                                        float.Parse(column.width) / 100,
                                        width,
                                        column.valueStyle.fontWeight == "bold", lastColumn_a7);

                                    width += float.Parse(column.width) / 100;
                                }

                            }

                        }
                        width = 0;
                        printer.NewRow();


                    }

                    break;
                case Printtype.退卡:
                    break;
                case Printtype.积分:
                    break;
                case Printtype.充值:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 根据后台模板打印厨房
        /// </summary>
        /// <returns></returns>
        public BaseResult Print_Cf(Hashtable ht)
        {
            // Kitchen printing driven by the comma-separated local setting kitchen_flag_type;
            // without that setting the result comes back unchanged.
            var result = new BaseResult();
            List<Ts_Local> ts_Locals = new Ts_LocalBLL().Get();
            try
            {
                var kitchen_flag_type = ts_Locals.FirstOrDefault(t => t.bm == "kitchen_flag_type")?.value;
                if (kitchen_flag_type == null)
                {
                    return result;
                }

                string[] kitchen_flag_types = kitchen_flag_type.Split(',');
                foreach (string kft in kitchen_flag_types)
                {
                    switch (kft)
                    {
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and added to the messages instead of being thrown to the
                // caller.
                result.Message.Add(e.Message);
                Log.Error(e);
            }
            return result;
        }
        /// <summary>
        /// @New 根据后台模板打印厨房
        /// </summary>
        /// <returns></returns>
        public BaseResult Print_OnlineCDXP(Hashtable ht, string kitchen_flag_type, string title = "", bool isTest = true)
        {
            // Success starts true, so a run with printing switched off returns true with only an
            // informational message. Every real failure later sets it to false.
            var result = new BaseResult { Success = true };
            try
            {
                List<Ts_Local> ts_Locals = new Ts_LocalBLL().Get();
                string kitchen_flag_print = ts_Locals.FirstOrDefault(t => t.bm == "kitchen_flag_print")?.value;
                // A missing kitchen_flag_print setting counts as "0"; only the exact value "1"
                // lets printing go on.
                if (kitchen_flag_print == null)
                {
                    kitchen_flag_print = "0";
                }
                string kitchen_print_tc_fk = ts_Locals.FirstOrDefault(t => t.bm == "kitchen_print_tc_fk")?.value ?? "0";
                if (kitchen_flag_print != "1")
                {
                    result.Message.Add("未开启厨房打印");
                    return result;
                }

                #region 准备基础数据
                var _title = "";
                Td_Pos_1 head = new Td_Pos_1();
                List<Line> lines = new List<Line>();
                // Head and lines are read only when "_head" exists, and "_lines" must then be
                // present as well; otherwise an empty head and no lines are used.
                if (ht.ContainsKey("_head"))
                {
                    head = ht["_head"] as Td_Pos_1;
                    lines = ht["_lines"] as List<Line>;
                }
                if (ht.ContainsKey("_title"))
                {
                    _title = ht["_title"].ToString();
                }
                int printtype;
                // kitchen_flag_type selects the printer config type; text that does not parse
                // gives 0.
                int.TryParse(kitchen_flag_type, out printtype);
                #endregion

                #region 筛选设备

                // Only receipt-template configs (templatetype 1) that are not deleted are taken.
                List<Ts_Print_Config_Query> print_Configs = new Ts_Print_ConfigDAL(dbType).GetList()
                                               .Where(t =>
                                                       t.templatetype == 1 &&
                                                       t.flag_delete == 0
                                               ).ToList();


                #region 不是厨房的过滤

                // The checks come in order so the message tells the cases apart: no config of this
                // type at all gives "未配置厨房打印-小票", and configs that exist but are all stopped give
                // "打印机已停用".
                print_Configs = print_Configs.Where(t => t.printtype == printtype).ToList();

                if (print_Configs == null || print_Configs.Count <= 0)
                {
                    result.Success = false;
                    result.Message.Add("未配置厨房打印-小票");
                    return result;
                }
                print_Configs = print_Configs.Where(s => s.flag_stop == 0).ToList();

                if (print_Configs == null || print_Configs.Count <= 0)
                {
                    result.Success = false;
                    result.Message.Add("打印机已停用");
                    return result;
                }

                var tb_SpflBLL = new Tb_SpflDAL(dbType).Get();
                List<Line> _linesP = new List<Line>();
                foreach (Line item in lines)
                {
                    // Lines with zero quantity never print. Takeout-platform orders set id_spfl to
                    // "-1" on the line object itself, so the change stays on the lines the caller
                    // passed in.
                    if (item.sl != 0)
                    {
                        //外卖平台-厨房打印-增加外卖平台分类打印规则（不根据菜品分类判断，直接打印全部）
                        if (IsTakeoutPlatform(head.bm_djlx_origin))
                        {
                            item.id_spfl = "-1";
                        }

                        // A line passes when its category exists with flag_kitchen 1, or when its
                        // category id is "0", empty or "-1". Those last cases still need at least
                        // one category in the list, because the test runs inside FirstOrDefault
                        // over the categories.
                        if (tb_SpflBLL.FirstOrDefault(t =>
                                (t.id == item.id_spfl && t.flag_kitchen == 1) ||
                                item.id_spfl == "0" || string.IsNullOrEmpty(item.id_spfl) ||
                                item.id_spfl == "-1"
                            ) != null)
                        {
                            _linesP.Add(item);
                        }
                    }
                }


                // When no line survives the category filter, the whole run stops before any
                // printer is used.
                if (_linesP == null || _linesP.Count <= 0)
                {
                    result.Success = false;
                    result.Message.Add("此分类没有打印项");
                    Log.Info("此分类没有打印项");
                    return result;
                }
                #endregion

                #endregion

                #region 找单备注

                //找单备注 
                var vm = new Td_Pos_1BLL().GetTakeoutPlatformInfo(head);

                #endregion

                #region 打印模板
                // Template type 3 holds the receipt layouts handed to PrintRecP.
                List<Ts_Print_Template> templateList = new Ts_Print_TemplateBLL().GetListByTypes(new List<int>() { 3 });
                #endregion

                #region 线上打印Id
                string id_online = string.Empty;

                if (ht.ContainsKey("_onlineId"))
                {
                    id_online = ht["_onlineId"]?.ToString();
                }

                #endregion

                // Every printer writes into the same result, so one printer's failure sets Success
                // false for the whole call and messages from all printers add up.
                foreach (var config in print_Configs)
                {
                    // Inside the lambda, return only ends the current printer; the loop goes on to
                    // the next config.
                    new Func<BaseResult>(() =>
                    {
                        #region 判断打印大类

                        // Config type 2 reselects from every line with IsCaiPin_, ignoring the
                        // kitchen-category filter. Each printer works on its own list, so one
                        // printer's selection never affects the next.
                        List<Line> _linesPrint;
                        if (config.printtype == 2)
                            _linesPrint = lines.Where(IsCaiPin_).ToList();
                        else
                        {
                            // Other types print only positive-quantity lines that still have
                            // unprinted units; nums 3 with nums_dy 1 leaves 2 and prints, while
                            // nums 2 with nums_dy 2 is skipped.
                            _linesPrint = _linesP.Where(t => t.sl > 0 && t.nums - t.nums_dy > 0).ToList();
                        }

                        if (_linesPrint.Count <= 0)
                        {
                            result.Success = false;
                            result.Message.Add("此分类没有打印项");
                            return result;
                        }
                        #endregion

                        // Each printer gets the order head, its config, the type-3 templates and
                        // the takeout info, along with its own line list.
                        PrintRecP(_linesPrint, head, config, templateList, head, vm, result);
                        return result;
                    }).Invoke();
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message.Add(e.Message);
                Log.Error(e);
            }
            return result;
        }

        /// <summary>
        /// @New 根据后台模板打印厨房
        /// </summary>
        /// <returns></returns>
        public BaseResult Print_OnlineCDBQ(Hashtable ht, string kitchen_flag_type, string title = "", bool isTest = true)
        {
            // Same flow as the receipt path, but for labels; switched-off printing again returns
            // Success true with a message.
            var result = new BaseResult { Success = true };
            try
            {
                List<Ts_Local> ts_Locals = new Ts_LocalBLL().Get();
                string kitchen_flag_print = ts_Locals.FirstOrDefault(t => t.bm == "kitchen_flag_print")?.value;
                if (kitchen_flag_print == null)
                {
                    kitchen_flag_print = "0";
                }

                if (kitchen_flag_print != "1")
                {
                    result.Message.Add("未开启厨房打印-标签");
                    return result;
                }

                #region 准备基础数据

                Td_Pos_1 head = new Td_Pos_1();
                List<Line> lines = new List<Line>();
                if (ht.ContainsKey("_head"))
                {
                    head = ht["_head"] as Td_Pos_1;
                    lines = ht["_lines"] as List<Line>;
                }
                if (ht.ContainsKey("_title"))
                {
                    ht["_title"].ToString();
                }
                int printtype;
                int.TryParse(kitchen_flag_type, out printtype);

                #endregion

                #region 筛选设备

                // Label printers are taken by type: 标签 printers with flag_pos 0, or type 22 with
                // flag_pos 1. Deleted and template-type flags are not checked here.
                List<Ts_Print_Config_Query> print_Configs = new Ts_Print_ConfigDAL(dbType).GetList()
                                               .Where(t =>
                                                       (t.printtype == (int)Printtype.标签 && t.flag_pos == 0) ||
                                                       (t.printtype == 22 && t.flag_pos == 1)
                                               ).ToList();
                #region 不是厨房的过滤

                // The order again separates "no label printer configured" from "all of them
                // stopped".
                if (print_Configs == null || print_Configs.Count <= 0)
                {
                    result.Success = false;
                    result.Message.Add("未配置厨房打印-标签");
                    return result;
                }
                print_Configs = print_Configs.Where(s => s.flag_stop == 0).ToList();

                #endregion

                if (print_Configs == null || print_Configs.Count <= 0)
                {
                    result.Success = false;
                    result.Message.Add("打印机已停用");
                    return result;
                }

                var tb_SpflBLL = new Tb_SpflDAL(dbType).Get();
                List<Line> _linesP = new List<Line>();
                // The category filter is the same as for receipts, including the in-place "-1" for
                // takeout-platform orders.
                foreach (Line item in lines)
                {
                    if (item.sl != 0)
                    {
                        //外卖平台-厨房打印-增加外卖平台分类打印规则（不根据菜品分类判断，直接打印全部）
                        if (IsTakeoutPlatform(head.bm_djlx_origin))
                        {
                            item.id_spfl = "-1";
                        }

                        if (tb_SpflBLL.FirstOrDefault(t =>
                                (t.id == item.id_spfl && t.flag_kitchen == 1) ||
                                item.id_spfl == "0" || string.IsNullOrEmpty(item.id_spfl) ||
                                item.id_spfl == "-1"
                            ) != null)
                        {
                            _linesP.Add(item);
                        }
                    }
                }


                // No printable lines stop the label run before any printer is tried.
                if (_linesP == null || _linesP.Count <= 0)
                {
                    result.Success = false;
                    result.Message.Add("此分类没有打印项");
                    return result;
                }
                #endregion
                int pxwidth = 4;//每行打印最大数
                #region 找单备注

                //找单备注 
                var vm = new Td_Pos_1BLL().GetTakeoutPlatformInfo(head);

                #endregion

                #region 打印模板
                // Template type 4 holds the label layouts handed to PrintBqP.
                List<Ts_Print_Template> templateList = new Ts_Print_TemplateBLL().GetListByTypes(new List<int>() { 4 });
                #endregion

                #region 线上打印Id
                string id_online = string.Empty;

                if (ht.ContainsKey("_onlineId"))
                {
                    id_online = ht["_onlineId"]?.ToString();
                }

                #endregion

                foreach (var config in print_Configs)
                {
                    // Each printer gets its own filtered copy. As in the ticket path, one
                    // printer's filter never affects the next; here type-2 printers receive the
                    // category-filtered lines unchanged.
                    List<Line> _linesPrint = _linesP;

                    #region 判断打印大类
                    // Printers other than type 2 get only positive-quantity lines that still have
                    // unprinted units.
                    if (config.printtype != 2)
                    {
                        _linesPrint = _linesP.Where(t => t.sl > 0 && t.nums - t.nums_dy > 0).ToList();

                        if (_linesPrint == null || _linesPrint.Count <= 0)
                        {
                            result.Success = false;
                            result.Message.Add("此分类没有打印项");
                            // An empty list skips this printer with a failure message; the
                            // remaining printers are still tried.
                            continue;
                        }
                    }
                    #endregion

                    // PrintBqP writes its outcome into the shared result, like PrintRecP in the
                    // receipt path.
                    new Func<BaseResult>(() =>
                    {
                        PrintBqP(_linesPrint, head, config, templateList, vm, result);
                        return result;
                    }).Invoke();
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message.Add(e.Message);
                Log.Error(e);
            }
            return result;
        }
    }
}
