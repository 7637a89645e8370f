/*
 * Prints the shift handover slip for the logged-in operator, using receipt template settings and
 * payment types read through other BLL/DAL classes. Print_Jb validates the print configuration and
 * template first, then takes the shift head, detail rows, title, pending POS orders and query
 * totals from the caller's Hashtable. For each requested copy it builds a new IPrinter, writes
 * rows top to bottom (header, sales, payment breakdown, discounts, tax, recharge, other row types,
 * hand-in amounts, blank padding) and calls Finish. Amounts are masked with "***" according to
 * GetShowJe, and every outcome is reported through the returned BaseResult.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using Utility;
using Model;
using DAL;

namespace BLL
{
    public partial class PrinterBLL : BaseBLL
    {
        #region 交班打印

        /// <summary>
        /// Recognised Hashtable keys are "_head" (with "_body" read alongside it), "_title",
        /// "_exceptionpos" and "_lsjb". Any key that is missing leaves the matching empty default
        /// in place.
        /// </summary>
        public BaseResult Print_Jb(Hashtable ht)
        {
            // Starts as success, and each early return below sets Success to false and adds a
            // message first.
            var result = new BaseResult { Success = true };
            try
            {
                // The handover slip uses the print configuration row with id "100", and its
                // id_template selects the template.
                var ts_print_config = new Ts_Print_ConfigBLL().Get(new { id = "100" }).FirstOrDefault();


                #region [新增逻辑 begin]
                if (ts_print_config == null)
                {
                    Log.Info($"请先进行小票打印设置");
                    result.Success = false;
                    result.Message.Add(stringext.Tolang("请先进行小票打印设置"));
                    Log.Info($"请先进行小票打印设置");
                    return result;
                }
                //根据模板设置，进行打印
                var ts_print_template = new Ts_Print_TemplateDAL(dbType).Get(new { id = ts_print_config.id_template }).FirstOrDefault();

                if (ts_print_template == null)
                {
                    Log.Info($"未找到小票打印模板");
                    result.Success = false;
                    result.Message.Add(stringext.Tolang("未找到结账单打印模板"));
                    Log.Info($"未找到结账单打印模板");
                    return result;
                }
                // Sets the shared LangUtil.Lang_print. It has to run before any
                // GetLanguageText_print call, including the default title below, so that labels
                // come out in the template's language.
                LangUtil.Lang_print = ts_print_template.id_lang ?? "";
                #endregion [新增逻辑 end]

                // Template Style "0" means no printing, so nothing is printed and the caller gets
                // a failure message.
                if (ts_print_template != null && ts_print_template.Style == "0")
                {
                    Log.Info($"交班打印设置为不打印");
                    result.Success = false;
                    result.Message.Add(stringext.Tolang("设置的打印方式为不打印"));
                    return result;
                }

                // Taken once, outside the copy loop, so that every copy shows the same print time.
                var date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                var _head = new Td_Ls_Jb_1();
                var _body = new List<Td_Ls_Jb_2>();
                var _lsjb = new Lsjb_Query();
                var _exceptionpos = new List<Td_Pos_1>();
                var _title = LangUtil.GetLanguageText_print("收银交班清单", "");

                var users = LogonModel.user.name;


                // _head and _body are replaced together only when "_head" is present. Because of
                // the "as" casts, a value of the wrong type becomes null rather than throwing
                // here.
                if (ht.ContainsKey("_head"))
                {
                    _head = ht["_head"] as Td_Ls_Jb_1;
                    _body = ht["_body"] as List<Td_Ls_Jb_2>;
                }
                if (ht.ContainsKey("_title")) _title = ht["_title"].ToString();
                if (ht.ContainsKey("_exceptionpos")) _exceptionpos = ht["_exceptionpos"] as List<Model.Td_Pos_1>;
                if (ht.ContainsKey("_lsjb")) _lsjb = ht["_lsjb"] as Lsjb_Query;
                // All payment types, used further down to look up the name (mc) and flag_type for
                // each detail row's id_pay.
                var pays = new Tb_PayBLL().GetAllList();


                #region [新增逻辑 begin]
                var printName = ts_print_template.PrintName;

                // A template with Style "2" may leave PrintName empty. Any other style needs a
                // printer name.
                if (string.IsNullOrEmpty(printName) && ts_print_template.Style != "2")
                {
                    Log.Info($"交班打印设置未设置打印机");
                    result.Success = false;
                    result.Message.Add("未设置打印机");
                    return result;
                }
                #endregion [新增逻辑 end]

                Log.Info($"交班打印");

                // Controls masking. With 0 everything is shown, with 1 every amount is masked, and
                // other values mask only some lines, depending on whether a line tests isshow < 1,
                // != 1 or == 1.
                var isshow = new Td_Ls_Jb_1BLL().GetShowJe();

                // If parsing fails, the value stays 0: blank then adds no padding rows and count
                // becomes 1 below.
                int.TryParse(ts_print_template?.Blank.ToString(), out int blank);
                int.TryParse(ts_print_template?.Count.ToString(), out int count);

                // A count of 0 still prints one copy. A count of 3 runs the loop body three times,
                // and each pass gets its own printer.
                if (count == 0) count = 1;
                for (int c = 0; c < count; c++)
                {
                    PrintDocument pd = new PrintDocument();

                    var paperWidth = PaperWidth._58;

                    #region [打印设置 begin]
                    if (ts_print_template == null)
                    {
                        paperWidth = PaperWidth._80;
                    }
                    else
                    {
                        // When PrintName is empty (allowed only for Style "2"), the default
                        // printer name from the new PrintDocument's settings is used.
                        printName = (ts_print_template?.PrintName == "") ? pd.PrinterSettings.PrinterName : ts_print_template.PrintName;
                        // Size 58 maps to the 58 width and 76 to the 76 width; any other value,
                        // such as 80 or 0, maps to the 80 width.
                        paperWidth = (ts_print_template?.Size == 58) ? PaperWidth._58 : ts_print_template.Size == 76 ? PaperWidth._76 : PaperWidth._80;
                    }
                    #endregion [打印设置 end]

                    // A new printer instance per copy. Rows are added by alternating NewRow and
                    // PrintText or PrintLine, and the copy ends with Finish at the bottom of the
                    // loop.
                    IPrinter row = new PrinterFactory().GetPrinter(printName, paperWidth, style: ts_print_template.Style, fontFamliy: ts_print_template.FontFamily);
                    row.NewRow();

                    row.PrintText(_title, 12, StringAlignment.Center);
                    row.NewRow();


                    row.PrintText($"{LangUtil.GetLanguageText_print("打印时间", "")}:{date}");

                    row.NewRow();
                    row.PrintText($"{LangUtil.GetLanguageText_print("门店", "")}:{mc_shop}");
                    row.NewRow();
                    row.PrintText($"{LangUtil.GetLanguageText_print("操作员", "")}:{users}");
                    row.NewRow();
                    row.PrintText($"{LangUtil.GetLanguageText_print("当班时间", "")}:{_head.rq}");
                    row.NewRow();
                    row.PrintText($"{LangUtil.GetLanguageText_print("交班时间", "")}:{_head.rq_create}");
                    row.NewRow();
                    row.PrintLine();
                    // Sales detail rows are those with flag_type 1 or 2; they are itemised under
                    // the sales section.
                    var xs = _body.Where(t => t.flag_type == 1 || t.flag_type == 2).ToList();

                    #region [打印销售信息 begin]

                    row.NewRow();
                    row.PrintText($"{LangUtil.GetLanguageText_print("销售总数量", "")}:{_head.sl_sum.Digit(sl_print_digit).ToString("0.###")}");


                    row.NewRow();
                    row.PrintText($"{LangUtil.GetLanguageText_print("销售金额", "")}:{(isshow < 1 ? _head.je_xs.ToString() : " ***")} {LangUtil.GetLanguageText_print("笔数", "")}:{_head.bs_xs}");

                    row.NewRow();
                    row.PrintText($"{LangUtil.GetLanguageText_print("退货金额", "")}:{(isshow < 1 ? _head.je_xsth.ToString() : " ***")} {LangUtil.GetLanguageText_print("笔数", "")}:{_head.bs_xsth}");
                    #endregion [end]

                    // The combined total appears only when there were returns. It prints je_xs
                    // plus je_xsth; for example, 500 and 60 would print 560.
                    if (_head.je_xsth != 0)
                    {
                        row.NewRow();
                        row.PrintText($"{LangUtil.GetLanguageText_print("销售总额", "")}:{(isshow < 1 ? (_head.je_xs + _head.je_xsth).ToString() : " ***")}");
                    }

                    // Example: je_czk of 100 gives 100 - 80.00 = 20 as czk_zs. The printed figure
                    // is then je_ys minus je_coupon, je_jfdx and those 20.
                    if (_is_mellelio == "1")
                    {
                        var czk_zs = _lsjb.body_ls.je_czk - (_lsjb.body_ls.je_czk * 0.8M).Digit(je_print_digit);
                        var je_sj = _lsjb.head.je_ys - _lsjb.body_ls.je_coupon - _lsjb.body_ls.je_jfdx - czk_zs;
                        row.NewRow();
                        row.PrintText($"{LangUtil.GetLanguageText_print("实际收款金额", "")}:{(isshow == 1 ? " ***" : je_sj.ToString())}");
                    }

                    #region [打印销售相信信息 end]
                    row.NewRow();
                    row.PrintText($"{LangUtil.GetLanguageText_print("其中明细", "")}");
                    foreach (var item in xs)
                    {
                        var pay = pays.FirstOrDefault(t => t.id == item.id_pay);
                        var sp = item.je.Digit(je_print_digit).ToString();

                        // Masking rule repeated in each detail loop: rows whose payment type has
                        // flag_type 1 are masked for any isshow of 1 or more, and all other rows
                        // only when isshow is exactly 1.
                        if (pay.flag_type == 1)
                        {
                            if (isshow >= 1) sp = "***";
                        }
                        else
                        {
                            if (isshow == 1) sp = "***";
                        }
                        row.NewRow();
                        row.PrintText($"     {pay.mc}:{sp}");
                        //其中实付
                        if (pay.flag_type == 3 && _is_mellelio == "1")
                        {
                            // For flag_type 3 payments under _is_mellelio "1", 80% counts as paid
                            // and the rest as gift. For example, je 50 prints 40 paid and 10 gift.
                            var sj = (item.je * 0.8M).Digit(je_print_digit);
                            row.NewRow();
                            row.PrintText($"{LangUtil.GetLanguageText_print("其中实付", "")}:{((isshow>=1)? " ***": sj.ToString())},{LangUtil.GetLanguageText_print("赠送", "")}:{(isshow < 1 ? (item.je - sj).Digit(je_print_digit).ToString() : " ***")}", alignment: StringAlignment.Far);
                        }
                    }
                    #endregion [end]
                    // The discount block appears only when the shift total discount is nonzero.
                    // Its breakdown lines also need the local setting jb_print_hangandpromote_yh
                    // to be "1".
                    if (_head.je_yhtotal != 0)
                    {
                        row.NewRow();
                        row.PrintLine();
                        row.NewRow();
                        row.PrintText($"{LangUtil.GetLanguageText_print("优惠总金额", "")}:{(isshow != 1 ? _head.je_yhtotal.ToString() : " ***")}");
                        if (new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "jb_print_hangandpromote_yh")?.value == "1")
                        {
                            row.NewRow();
                            row.PrintText($"{LangUtil.GetLanguageText_print("手工优惠", "")}:{(isshow != 1 ? _head.je_yhtotal_1.ToString() : " ***")}");
                            row.NewRow();
                            row.PrintText($"{LangUtil.GetLanguageText_print("活动优惠", "")}:{(isshow != 1 ? _head.je_yhtotal_2.ToString() : " ***")}");
                        }
                    }
                    // The tax line needs both a nonzero je_tax_total and the local setting
                    // print_sp_tax equal to "1".
                    if (_head.je_tax_total != 0)
                    {
                        if (new Ts_LocalBLL().GetItem("print_sp_tax")?.value == "1")
                        {
                            row.NewRow();
                            row.PrintLine();
                            row.NewRow();
                            row.PrintText("Vat:" + (isshow != 1 ? _head.je_tax_total.ToString() : "***"));
                        }
                    }
                    // Recharge rows have flag_type 3 and card refund rows have flag_type 7. Both
                    // are passed through EntityUtil.Mapper into _cz and _tk, and the merge below
                    // edits and appends to those lists, not to cz and tk.
                    var cz = _body.Where(t => t.flag_type == 3).ToList();
                    var tk = _body.Where(t => t.flag_type == 7).ToList();
                    var _cz = EntityUtil.Mapper<Td_Ls_Jb_2, Td_Ls_Jb_2>(cz).ToList();
                    var _tk = EntityUtil.Mapper<Td_Ls_Jb_2, Td_Ls_Jb_2>(tk).ToList();
                    if (_cz.Count > 0 || _tk.Count > 0)
                    {
                        row.NewRow();
                        row.PrintLine();
                        row.NewRow();
                        // This first recharge figure is summed before refunds are merged into _cz,
                        // so it excludes them.
                        row.PrintText($"{LangUtil.GetLanguageText_print("充值金额", "")}:{(isshow != 1 ? _cz.Sum(t => t.je).ToString() : " ***")} {LangUtil.GetLanguageText_print("笔数", "")}:{_cz.Sum(t => t.bs)}");
                        if (_tk.Count > 0)
                        {
                            row.NewRow();
                            row.PrintText($"{LangUtil.GetLanguageText_print("退卡金额", "")}:{(isshow != 1 ? _tk.Sum(t => t.je).ToString() : " ***")} {LangUtil.GetLanguageText_print("笔数", "")}:{_tk.Sum(t => t.bs)}");
                            // Refunds are merged into the recharge detail under the first
                            // flag_type 1 payment type. If _cz has a row for it, the total refund
                            // je is added to that row: a 200 row with refunds of 30 and 20 becomes
                            // 250. If there is no such row, the first refund row is appended.
                            var pay = pays.FirstOrDefault(t => t.flag_type == 1);
                            if (pay != null)
                            {
                                var model = _cz.FirstOrDefault(a => a.id_pay == pay.id);
                                if (model == null)
                                    _cz.Add(_tk.FirstOrDefault());
                                else
                                    model.je += _tk.Sum(t => t.je);

                            }
                        }
                        row.NewRow();
                        // Summed after the merge, so unlike the first recharge line it includes
                        // the refund amounts.
                        row.PrintText($"{LangUtil.GetLanguageText_print("充值总额", "")}:{(isshow != 1 ? _cz.Sum(t => t.je).ToString() : " ***")}");

                        row.NewRow();
                        row.PrintText($"{LangUtil.GetLanguageText_print("其中充值明细", "")}");
                        foreach (var item in _cz)
                        {
                            var pay = pays.FirstOrDefault(t => t.id == item.id_pay);
                            var sp = item.je.Digit(je_print_digit).ToString();

                            if (pay.flag_type == 1)
                            {
                                if (isshow >= 1) sp = "***";
                            }
                            else
                            {
                                if (isshow == 1) sp = "***";
                            }
                            row.NewRow();
                            row.PrintText($"     {pay.mc}:{sp}");
                        }
                    }

                    // Rows with flag_type 4 go under the timed-card purchase section. The section
                    // is skipped when there are none.
                    var th = _body.Where(t => t.flag_type == 4).ToList();
                    if (th.Count > 0)
                    {
                        row.NewRow();
                        row.PrintLine();
                        row.NewRow();
                        row.PrintText($"{LangUtil.GetLanguageText_print("次卡购买金额", "")}:{(isshow != 1 ? th.Sum(t => t.je).ToString() : " ***")} {LangUtil.GetLanguageText_print("笔数", "")}:{th.Sum(t => t.bs)}");

                        row.NewRow();
                        row.PrintText($"{LangUtil.GetLanguageText_print("其中明细", "")}");
                        foreach (var item in th)
                        {
                            var pay = pays.FirstOrDefault(t => t.id == item.id_pay);
                            var sp = item.je.Digit(je_print_digit).ToString();

                            if (pay.flag_type == 1)
                            {
                                if (isshow >= 1) sp = "***";
                            }
                            else
                            {
                                if (isshow == 1) sp = "***";
                            }
                            row.NewRow();
                            row.PrintText($"     {pay.mc}:{sp}");
                        }
                    }

                    // Rows with flag_type 5 go under the member-level purchase section. Its total
                    // is masked for any isshow of 1 or more, while the parallel sections mask only
                    // at exactly 1.
                    var dj = _body.Where(t => t.flag_type == 5).ToList();
                    if (dj.Count > 0)
                    {
                        row.NewRow();
                        row.PrintLine();
                        row.NewRow();
                        row.PrintText($"{LangUtil.GetLanguageText_print("会员等级购买金额", "")}:{(isshow < 1 ? dj.Sum(t => t.je).ToString() : " ***")} {LangUtil.GetLanguageText_print("笔数", "")}:{dj.Sum(t => t.bs)}");

                        row.NewRow();
                        row.PrintText($"{LangUtil.GetLanguageText_print("其中明细", "")}");
                        foreach (var item in dj)
                        {
                            var pay = pays.FirstOrDefault(t => t.id == item.id_pay);
                            var sp = item.je.Digit(je_print_digit).ToString();

                            if (pay.flag_type == 1)
                            {
                                if (isshow >= 1) sp = "***";
                            }
                            else
                            {
                                if (isshow == 1) sp = "***";
                            }
                            row.NewRow();
                            row.PrintText($"     {pay.mc}:{sp}");
                        }
                    }
                    // Rows with flag_type 6 go under the cash-exchange section, with the same
                    // layout as the two sections above.
                    var hq = _body.Where(t => t.flag_type == 6).ToList();
                    if (hq.Count > 0)
                    {
                        row.NewRow();
                        row.PrintLine();
                        row.NewRow();
                        row.PrintText($"{LangUtil.GetLanguageText_print("换现金额", "")}:{(isshow != 1 ? hq.Sum(t => t.je).ToString() : " ***")} {LangUtil.GetLanguageText_print("笔数", "")}:{hq.Sum(t => t.bs)}");

                        row.NewRow();
                        row.PrintText($"{LangUtil.GetLanguageText_print("其中明细", "")}");
                        foreach (var item in hq)
                        {
                            var pay = pays.FirstOrDefault(t => t.id == item.id_pay);
                            var sp = item.je.Digit(je_print_digit).ToString();

                            if (pay.flag_type == 1)
                            {
                                if (isshow >= 1) sp = "***";
                            }
                            else
                            {
                                if (isshow == 1) sp = "***";
                            }
                            row.NewRow();
                            row.PrintText($"     {pay.mc}:{sp}");
                        }
                    }


                    row.NewRow();
                    row.PrintLine();



                    #region [打印各支付方式]
                    // The change line is printed only when je_cl is positive and nothing is
                    // masked.
                    if (_head.je_cl > 0 && isshow == 0)
                    {
                        row.NewRow();

                        row.PrintText($"{LangUtil.GetLanguageText_print("存零", "")}:{_head.je_cl.Digit(je_print_digit)}");

                        row.NewRow();
                        row.PrintLine();
                    }
                    // Pending POS orders from "_exceptionpos" are summed by je_ys, and their count
                    // is printed. A null or empty list skips this block.
                    if (_exceptionpos != null && _exceptionpos.Count > 0)
                    {
                        row.NewRow();
                        row.PrintText($"{LangUtil.GetLanguageText_print("待核销金额", "")}:{(isshow != 1 ? _exceptionpos.Sum(a => a.je_ys).Digit(je_print_digit).ToString() : " ***")}", 9, StringAlignment.Near, 1f, 0f, true);

                        row.NewRow();
                        row.PrintText($"{LangUtil.GetLanguageText_print("待核销单据数", "")}:{_exceptionpos.Count()}", 9, StringAlignment.Near, 1f, 0f, true);

                        row.NewRow();
                        row.PrintLine();
                    }
                    // The backup amount appears only when positive and isshow is not 1.
                    if (_head.je_backup > 0 && isshow != 1)
                    {
                        row.NewRow();

                        row.PrintText($"{LangUtil.GetLanguageText_print("备用金", "")}:{_head.je_backup.Digit(je_print_digit)}");
                    }
                    if (isshow == 0)
                    {
                        row.NewRow();
                        // Hand-in for the first flag_type 1 payment type is je_cl plus the je of
                        // all body rows paid with it. For example, je_cl 0.5 and rows of 100 print
                        // 100.5. When no such payment type exists, the fallback label is used.
                        row.PrintText($"{(pays.FirstOrDefault(x => x.flag_type == 1)?.mc ?? LangUtil.GetLanguageText_print("现金", ""))}{LangUtil.GetLanguageText_print("缴款", "")}:{(_head.je_cl.Digit(je_print_digit) + _body.Where(t => t.id_pay == pays.FirstOrDefault(x => x.flag_type == 1)?.id).Sum(t => t.je).Digit(je_print_digit)).ToString()}");
                    }

                    // Further hand-in lines are printed in this fixed order of payment flag_type
                    // values. A type whose rounded sum is 0 prints no line.
                    foreach (var id in new List<int>() { 2, 5, 11, 4, 66, 12, 10, 9 })
                    {
                        var je = _body.Where(t => t.id_pay == pays.FirstOrDefault(x => x.flag_type == id)?.id).Sum(t => t.je).Digit(je_print_digit);
                        if (je != 0)
                        {
                            row.NewRow();
                            row.PrintText($"{pays.FirstOrDefault(x => x.flag_type == id)?.mc}{LangUtil.GetLanguageText_print("缴款", "")}:{(isshow == 1 ? " ***" : je.ToString())}");
                        }
                    }

                    #endregion

                    // Extra blank rows at the end of each copy, as many as the template's Blank
                    // value.
                    if (blank > 0)
                    {
                        for (int i = 0; i < blank; i++)
                        {
                            row.NewRow();
                            row.PrintText(" ");
                        }
                    }

                    row.NewRow();
                    // Completes this copy. After the last copy Success is still true.
                    row.Finish("");
                    result.Success = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole job with its message in the result and in the log.
                // Copies that had already reached Finish are not undone.
                result.Success = false;
                result.Message.Add(ex.Message);
                Log.Error(ex);
            }
            return result;
        }
        #endregion
    }
}
