/*
 * Prints a delivery receipt for one order from a local print template, either to a printer or, on
 * request, to a PNG image. Print_Wmd takes the order header, lines and receipts from the hashtable
 * and checks the local print switch and template. It then sets paper width, font sizes, copy
 * count, delay and blank feed from the template. For each copy it builds a fresh printer and emits
 * rows in a fixed order: header, order fields, item table, totals, payments, balance and footer.
 * Any exception becomes a failed BaseResult carrying the exception message, and it is logged.
 */
using DAL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using Utility;

namespace BLL
{
    public partial class PrinterBLL : BaseBLL
    {
        /// <summary>
        /// 打印外送单
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult Print_Wmd(Hashtable ht)
        {
            // Success starts true and is cleared on each early exit, so callers must read Message
            // only when Success is false.
            BaseResult result = new Model.BaseResult { Success = true };
            try
            {
                // The local setting whose bm is "print" must hold "1". A missing row also fails
                // this check because of the null-conditional, and the caller is told to enable
                // printing after payment.
                var printSetting = new Ts_LocalDAL(dbType).Get().FirstOrDefault(t => t.bm == "print");
                if (printSetting?.value != "1")
                {
                    result.Success = false;
                    result.Message.Add("请先开启收款后打印小票");
                    return result;
                }
                var dal = new Ts_Print_TemplateDAL(dbType);
                // Template "300" is the delivery receipt layout. Without it nothing is printed and
                // a failure message is returned.
                var model = dal.Get(new { id = "300" }).FirstOrDefault();
                if (model == null)
                {
                    result.Success = false;
                    result.Message.Add("未找到外卖单打印模板");
                    return result;
                }
                string title = string.Empty, tkType = string.Empty;
                Td_Pos_1 head = new Td_Pos_1();
                List<Line> lines = new List<Line>();
                List<Td_Pos_Sk> sks = new List<Td_Pos_Sk>();
                // The header, lines and receipts are read only when "_head" is present. Otherwise
                // an empty header and empty lists are used. Each value is cast with "as", so an
                // entry of the wrong type becomes null.
                if (ht.ContainsKey("_head"))
                {
                    head = ht["_head"] as Td_Pos_1;
                    lines = ht["_lines"] as List<Line>;
                    sks = ht["_sks"] as List<Td_Pos_Sk>;
                }
                Log.Info($"打印外卖单, 单号:{head.dh} ");
                // "_refund" carries the refund type text. Later it is compared with the refund
                // word to swap the heading and keep the total quantity's sign.
                if (ht.ContainsKey("_refund"))
                {
                    tkType = ht["_refund"].ToString();
                }
                var output_image = "0";
                if (ht.ContainsKey("output_image"))
                {
                    output_image = ht["output_image"].ToString();
                }
                // A template with no printer name that is not flagged online falls back to
                // template "100" for its printer and layout.
                if (string.IsNullOrEmpty(model.PrintName) && model.flag_online == 0)
                {
                    model = dal.Get(new { id = "100" }).FirstOrDefault();
                }
                // Image output forces a printing style and sends the output to a PNG in the
                // application base directory, named after the order number. Because the style is
                // set here, the "do not print" check below cannot stop image output.
                if (output_image == "1")
                {
                    model.Style = "1";
                    model.PrintName = System.AppDomain.CurrentDomain.BaseDirectory + "\\" + head.dh + ".png";
                }
                // Style "0" means the template is set not to print, so the call fails with that
                // message.
                if (model.Style == "0" && output_image == "0")
                {
                    result.Success = false;
                    result.Message.Add("设置的打印方式为不打印");
                    return result;
                }
                var pays = new Tb_PayBLL().Get();
                var user = new Tb_UserBLL().GetItem(new { id = head.id_jbr });
                var member = new MemberBLL().GetItem(head.id_hy);
                bool czktest = false;
                // The mere presence of "_czk_test" turns on test mode. Its value is never read.
                if (ht.ContainsKey("_czk_test")) czktest = true;
                Td_Ls_Dd_Wm order = null;
                // For orders from a takeout platform, the order is looked up in the cloud
                // database. Any error from that lookup is swallowed so that the local print still
                // goes ahead.
                if (IsTakeoutPlatform(head.bm_djlx_origin))  //都是外卖单
                {
                    try
                    {
                        new Td_Pos_1DAL(Model.Enums.FlagDbType.YUN).GetItem(new { dh = head.dh });
                    }
                    catch
                    {
                    }
                }
                if (ht.ContainsKey("_title")) title = ht["_title"].ToString();
                // The stored-value card is the payment type with flag_type 3. Only receipts paid
                // with that id count toward the card balance.
                string czkid = pays.FirstOrDefault(t => t.flag_type == 3)?.id;
                var p3 = sks.Where(t => t.id_pay == czkid).ToList();
                bool hyczkye = false;
                decimal czkye = 0m;
                // The printed balance is the sum of je_ye over those card receipts, passed through
                // Digit with the amount print digits. For example, receipts with je_ye 30 and 20
                // give 50. hyczkye records that at least one card receipt exists.
                if (p3 != null && p3.Count > 0)
                {
                    czkye = p3.Sum(t => t.je_ye).Digit(je_print_digit);
                    hyczkye = true;
                }
                string printName = model.PrintName;
                if (string.IsNullOrEmpty(printName))
                {
                    result.Success = false;
                    result.Message.Add("外卖单未设置打印机");
                    return result;
                }
                // The paper width maps 58 to MM58 and 76 to MM76. Every other size, including 80
                // and unset, maps to MM80.
                PaperWidth size = model.Size == 58 ? PaperWidth.MM58 : model.Size == 76 ? PaperWidth.MM76 : PaperWidth.MM80;
                var temps = JsonConvert.DeserializeObject<List<TemplateAttribute>>(model?.Attribute);
                int fsz = 9;
                // The body font size follows the paper: 9 for 58 mm, 11 for 76 mm, and 12
                // otherwise.
                if (model.Size == 58) fsz = 9; else if (model.Size == 76) fsz = 11; else fsz = 12;

                // fsz2 is the larger size used for the tag number and the dine-in/takeout label,
                // and it drops to 16 on 58 mm paper.
                int fsz2 = 20;
                if (model.Size == 58) fsz2 = 16;

                // Count sets the number of copies. An unparsable value or 0 becomes 1, so at least
                // one copy is printed.
                int.TryParse(model?.Count.ToString(), out int mxsl);
                if (mxsl == 0) mxsl = 1;
                // Sleep is given in seconds and converted to milliseconds. For example, 3 becomes
                // 3000.
                int.TryParse(model?.Sleep.ToString(), out int mxsd);
                if (mxsd > 0) mxsd = 1000 * mxsd;
                // Blank is the number of extra dot rows fed after each copy.
                int.TryParse(model?.Blank.ToString(), out int mxbz);
                for (var l = 0; l < mxsl; l++)
                {
                    // The delay is applied only between copies, never before the first one. Count
                    // 2 with Sleep 3 prints, waits 3000 ms, then prints again.
                    if (l > 0)
                    {
                        System.Threading.Thread.Sleep(mxsd);
                    }
                    // A new printer is created for every copy, and each one is closed by Finish or
                    // FinishImage at the end of the loop.
                    IPrinter printer = new PrinterFactory().GetPrinter(printName, size, null, "1", "宋体");
                    var head_pic = temps.FirstOrDefault(t => t.Field == "headpic");
                    if (head_pic != null && !string.IsNullOrEmpty(head_pic.Text))
                    {
                        // The header image is stored in the template as URL-token text, decoded to
                        // bytes, and turned into an image. textalign "1" centres it, and any other
                        // value aligns it left.
                        System.Drawing.Image Image1 = ConvertUtil.ToImage(System.Web.HttpServerUtility.UrlTokenDecode(head_pic.Text));
                        printer.NewRow();
                        printer.PrintImage(Image1, head_pic.textalign == "1" ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Near, head_pic.Width, head_pic.Height);
                    }
                    var head1 = temps.FirstOrDefault(t => t.Field == "head");
                    if (!string.IsNullOrEmpty(head1.Text))
                    {
                        printer.NewRow();

                        var rq1 = string.Empty;
                        if (order?.thirdSn != null)
                        {
                            // A platform order with a third-party serial gets a heading of the
                            // platform name, "#", and that serial.
                            rq1 = GetTakeoutName(head.bm_djlx_origin) + "#" + order.thirdSn + "外卖";
                            printer.PrintText(rq1 ?? "", head1.FontSize, head1.textalign == "1" ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Near, 1.0f, 0.0f, false);
                        }
                        else
                        {
                            // For a refund, the template heading text is replaced with the refund
                            // heading. The change is made on the deserialized attribute object, so
                            // it carries over to later copies.
                            if (tkType == "退单")
                            {
                                head1.Text = "退单外卖单";
                            }
                            printer.PrintText(head1.Text ?? "", head1.FontSize, head1.textalign == "1" ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Near, 1.0f, 0.0f, false);
                        }
                    }
                    var head2 = temps.FirstOrDefault(t => t.Field == "head1");
                    if (!string.IsNullOrEmpty(head2?.Text))
                    {
                        //门店名称 在本地的样式不会变
                        printer.NewRow();
                        var shopname = head2?.Text;
                        // Outside test mode the shop name comes from shop.mc, not the template
                        // text. In test mode the template's head1 text is printed instead.
                        printer.PrintText((!czktest ? shop.mc : shopname) ?? "", head2.FontSize, head2.textalign == "1" ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Near, 1.0f, 0.0f, false);
                    }
                    var head3 = temps.FirstOrDefault(t => t.Field == "head2");
                    if (!string.IsNullOrEmpty(head3?.Text))
                    {
                        printer.NewRow();
                        printer.PrintText(head3.Text ?? "", head3.FontSize, head3.textalign == "1" ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Near, 1.0f, 0.0f, false);
                    }
                    var head4 = temps.FirstOrDefault(t => t.Field == "head3");
                    if (!string.IsNullOrEmpty(head4?.Text))
                    {
                        //门店地址 在本地的样式不会变
                        printer.NewRow();
                        printer.PrintText(head4.Text ?? "", head4.FontSize, head4.textalign == "1" ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Near, 1.0f, 0.0f, false);
                    }
                    // Each optional field in this block prints only when the template contains an
                    // attribute with that Field value, whatever its text.
                    if (order == null)
                    {
                        //牌号  只有安卓有
                        if (temps.FirstOrDefault(t => t.Field == "paihao") != null)
                        {
                            printer.NewRow();
                            var paihao = "牌号:";
                            if (string.IsNullOrEmpty(head.paihao)) paihao = "";
                            // The "Tag:" prefix is dropped when the order has no tag number, so an
                            // empty line is printed instead.
                            printer.PrintText($"{paihao}" + head.paihao, fsz2, StringAlignment.Near, 1.0f, 0.0f, false);
                        }
                        //状态
                        if (temps.FirstOrDefault(t => t.Field == "flag_type") != null)
                        {
                            // This prints on the same row as the tag number, aligned right,
                            // because no NewRow comes between them. flag_type 1 shows dine-in, and
                            // every other value shows takeout.
                            printer.PrintText(head.flag_type == 1 ? LangUtil.GetLanguageText_print("堂食") : head.flag_type == 2 ? LangUtil.GetLanguageText_print("外卖") : LangUtil.GetLanguageText_print("外卖"), fsz2, StringAlignment.Far, 1.0f, 0.0f, false);
                        }
                        //单号
                        if (temps.FirstOrDefault(t => t.Field == "dh") != null)
                        {
                            printer.NewRow();
                            // The first four characters of the order number are dropped. An order
                            // number shorter than four characters throws here, and the outer catch
                            // turns that into a failed result.
                            printer.PrintText($"{LangUtil.GetLanguageText_print("单号")}：" + head.dh.Substring(4), fsz, StringAlignment.Near, 1.0f, 0.0f, false);
                        }
                        //收银员
                        if (temps.FirstOrDefault(t => t.Field == "mc_jbr") != null)
                        {
                            printer.NewRow();
                            // The cashier name comes from the logged-on user, not from the order's
                            // handler.
                            printer.PrintText($"{LangUtil.GetLanguageText_print("收银员")}：" + LogonModel.user?.name, fsz, StringAlignment.Near, 1.0f, 0.0f, false);
                        }
                        //时间
                        if (temps.FirstOrDefault(t => t.Field == "rq") != null)
                        {
                            printer.NewRow();
                            printer.PrintText($"{LangUtil.GetLanguageText_print("时间")}：" + head.rq, fsz, StringAlignment.Near, 1.0f, 0.0f, false);
                        }
                        //会员
                        if (temps.FirstOrDefault(t => t.Field == "hy") != null)
                        {
                            printer.NewRow();
                            printer.PrintText($"{LangUtil.GetLanguageText_print("会员")}：" + (member?.name ?? LangUtil.GetLanguageText_print("无")), fsz, StringAlignment.Near, 1.0f, 0.0f, false);
                        }
                        // An empty whole-order note prints as the word for "none".
                        var bz = string.IsNullOrEmpty(head?.bz) ? "无" : head.bz;
                        if (temps.FirstOrDefault(t => t.Field == "head_bz") != null && order == null)
                        {
                            printer.NewRow();
                            printer.PrintText($"{LangUtil.GetLanguageText_print("整单备注")}：" + bz, fsz, StringAlignment.Near, 1.0f, 0.0f, false);
                        }
                        printer.NewRow(); printer.PrintLine(9);
                    }
                    else
                    {
                        //单号
                        printer.NewRow();
                        printer.PrintText($"{LangUtil.GetLanguageText_print("单号")}：" + order.extOrderNo, fsz, StringAlignment.Near, 1.0f, 0.0f, false);
                        //时间
                        printer.NewRow();
                        printer.PrintText($"{LangUtil.GetLanguageText_print("时间")}：" + head.rq, fsz, StringAlignment.Near, 1.0f, 0.0f, false);
                        printer.NewRow();
                    }
                    printer.NewRow();
                    // The column header shares one row. The width and start pairs (0.5 at 0.0, 0.3
                    // at 0.5, 0.2 at 0.8) tile the full paper width, and the item rows below reuse
                    // the same split.
                    printer.PrintText(LangUtil.GetLanguageText_print("商品"), fsz, StringAlignment.Near, 0.5f, 0.0f, false);
                    printer.PrintText(LangUtil.GetLanguageText_print("数量"), fsz, StringAlignment.Far, 0.3f, 0.5f, false);
                    printer.PrintText(LangUtil.GetLanguageText_print("金额"), fsz, StringAlignment.Far, 0.2f, 0.8f, false);
                    printer.NewRow();
                    printer.PrintLine(9);

                    foreach (var item in lines)
                    {
                        // A line with no name takes its note as the name. The note is then cleared
                        // so it is not printed again as a line note.
                        if (string.IsNullOrEmpty(item.mc)) { item.mc = item.bz; item.bz = null; }
                        printer.NewRow();
                        printer.PrintText(item.mc, fsz, StringAlignment.Near, 0.5f, 0.0f, false);
                        // The quantity is printed with up to three decimals. For non-platform
                        // orders it is followed by "/" and at most the first two characters of the
                        // unit. A null unit prints the localized default unit word. For example,
                        // quantity 2 with unit "abcd" prints "2/ab".
                        printer.PrintText($"{item.sl.Digit(sl_print_digit).ToString("0.###")}" + (IsTakeoutPlatform(head.bm_djlx_origin) ? "" : "/" + (item.gg?.Length > 2 ? item.gg?.Substring(0, 2) : item.gg ?? LangUtil.GetLanguageText_print("份"))), fsz, StringAlignment.Far, 0.3f, 0.5f, false);
                        printer.PrintText($"{item.je_ys.Digit(je_print_digit)}", fsz, StringAlignment.Far, 0.2f, 0.8f, false);
                        // The combo contents come from the line's taocan JSON. A null taocan is
                        // treated as empty, which deserializes to null, so the loop is skipped.
                        var taocans = JsonConvert.DeserializeObject<List<MealItem>>(item.taocan ?? "");
                        if (taocans != null)
                            foreach (var tc in taocans)
                            {
                                printer.NewRow();
                                var tc_kw = string.Empty;
                                if (tc.taste != null && tc.taste.kw != null)
                                    tc_kw = string.Join(";", tc.taste?.kw?.Select(t => t.bm)?.ToArray());
                                // Each combo component prints as name*quantity, followed by a
                                // comma and its taste codes joined with ";" when there are any.
                                printer.PrintText($"{tc.name}*{tc.sl.Digit(sl_print_digit)}{(string.IsNullOrEmpty(tc_kw) ? "" : ","+ tc_kw)}", fsz, StringAlignment.Near, 1.0f, 0.0f, false);
                            }
                        //相同商品的行注信息
                        var body1 = temps.FirstOrDefault(t => !string.IsNullOrEmpty(t.Field) && t.Field.Contains("body_bz"));
                        // Line notes are printed only when some template field name contains
                        // "body_bz". The note is wrapped in parentheses on its own row.
                        if (body1 != null)
                        {
                            var attr = new StringBuilder();
                            var combo = new StringBuilder();

                            combo.Append(item.bz);
                            if (attr.Length > 0) attr.Remove(0, 1);

                            if (!string.IsNullOrEmpty(attr.ToString()))
                            {
                                printer.NewRow();
                                printer.PrintText("(" + attr.ToString() + ")", fsz, StringAlignment.Near, 1.0f, 0.0f, false);
                            }
                            if (!string.IsNullOrEmpty(combo.ToString()))
                            {
                                printer.NewRow();
                                printer.PrintText("(" + combo.ToString() + ")", fsz, StringAlignment.Near, 1.0f, 0.0f, false);
                            }
                        }
                    }
                    printer.NewRow(); printer.PrintLine(9);
                    printer.NewRow();
                    if (order != null)
                    {
                        foreach (var item in order.discounts)
                        {
                            printer.NewRow();
                            printer.PrintText($"[" + item + "]", fsz, StringAlignment.Near, 1.0f, 0.0f, false);
                        }
                    }
                    if (order != null)
                    {
                        printer.NewRow();
                        printer.PrintLine(9); printer.NewRow();
                    }
                    // A refund keeps the signed quantity total, while other slips print the
                    // absolute value. For example, lines of -1 and -2 print -3 on a refund and 3
                    // otherwise.
                    if (tkType == "退单")
                        printer.PrintText($"{LangUtil.GetLanguageText_print("合计数量")} {lines.Sum(t => t.sl).Digit(sl_print_digit)}", fsz, StringAlignment.Near, 1.0f, 0.0f, false);
                    else printer.PrintText($"{LangUtil.GetLanguageText_print("合计数量")} {Math.Abs(lines.Sum(t => t.sl).Digit(sl_print_digit))}", fsz, StringAlignment.Near, 1.0f, 0.0f, false);
                    // The total amount is the header's detail total, printed on the same row as
                    // the quantity and aligned right.
                    printer.PrintText($"{LangUtil.GetLanguageText_print("合计金额")} {head.je_mxtotal.Digit(je_print_digit)}", fsz, StringAlignment.Far, 1.0f, 0.0f, false);
                    // The whole-order discount is the total discount minus the whole-order
                    // concession. For example, a total of 10 with a concession of 4 prints a
                    // discount of 6, a concession of 4, and a total discount of 10.
                    if (head.je_yh_total - head.je_yhzd > 0)
                    {
                        printer.NewRow();
                        printer.PrintText($"{LangUtil.GetLanguageText_print("整单打折")} {(head.je_yh_total - head.je_yhzd).Digit(je_print_digit)}", fsz, StringAlignment.Near, 1.0f, 0.0f, false);
                    }
                    if (head.je_yhzd > 0)
                    {
                        printer.NewRow();
                        printer.PrintText($"{LangUtil.GetLanguageText_print("整单优惠")} {head.je_yhzd.Digit(je_print_digit)}", fsz, StringAlignment.Near, 1.0f, 0.0f, false);
                    }
                    if (head.je_yh_total > 0)
                    {
                        printer.NewRow();
                        printer.PrintText($"{LangUtil.GetLanguageText_print("优惠总额")} {head.je_yh_total.Digit(je_print_digit)}", fsz, StringAlignment.Near, 1.0f, 0.0f, false);
                    }
                    printer.NewRow();
                    // The amount due is the header's je_ys.
                    printer.PrintText($"{LangUtil.GetLanguageText_print("应付金额")} {head.je_ys.Digit(je_print_digit)}", fsz, StringAlignment.Near, 1.0f, 0.0f, false);
                    printer.NewRow();
                    printer.PrintLine(9);
                    printer.NewRow();

                    var fsz1 = fsz;
                    if (order != null)
                    {
                        // In the platform-order layout, payment and customer details use the font
                        // size of the template's head1 field. The total paid is the sum of all
                        // receipts.
                        fsz1 = head2.FontSize;
                        printer.PrintText($"{LangUtil.GetLanguageText_print("付款")} {sks.Sum(t => t.je).Digit(2)}", fsz1, StringAlignment.Near, 1.0f, 0.0f, false);
                        printer.NewRow();
                    }
                    else
                    {
                        printer.PrintText(LangUtil.GetLanguageText_print("付款") ?? "", fsz, StringAlignment.Near, 1.0f, 0.0f, false);
                        printer.NewRow();
                        // Only receipts with flag_sk 1 are listed. Each one is named by matching
                        // its id_pay against the payment types and shown with two decimals.
                        foreach (var item in sks.Where(t => t.flag_sk == 1))
                        {
                            printer.PrintText($"{pays.FirstOrDefault(t => t.id == item.id_pay).mc} {item.je.Digit(2)}", fsz, StringAlignment.Far, 1.0f, 0.0f, false);
                            printer.NewRow();
                        }
                        // Change is printed only when it is positive.
                        if (head.je_zh > 0)
                        {
                            printer.NewRow();
                            printer.PrintText($"{LangUtil.GetLanguageText_print("找零")} {head.je_zh.Digit(je_print_digit)}", fsz, StringAlignment.Far, 1.0f, 0.0f, false);
                        }
                    }
                    var hy_czkye = temps.FirstOrDefault(t => t.Field == "hy_czkye");
                    // The card balance prints when the template has a hy_czkye field and the order
                    // was paid at least partly by stored-value card.
                    if (hy_czkye != null && hyczkye)
                    {
                        printer.NewRow();
                        printer.PrintText($"{LangUtil.GetLanguageText_print("储值卡余额")}：{czkye.Digit(je_print_digit)}", fsz, StringAlignment.Near, 1.0f, 0.0f, false);
                    }
                    // In test mode the card balance line depends only on the template field, not
                    // on whether any card receipt exists.
                    if (czktest && hy_czkye != null)
                    {
                        printer.NewRow();
                        printer.PrintText($"{LangUtil.GetLanguageText_print("储值卡余额")}：{czkye.Digit(je_print_digit)}", fsz, StringAlignment.Near, 1.0f, 0.0f, false);
                    }
                    printer.NewRow();
                    printer.PrintLine(9);
                    if (order != null)
                    {
                        printer.NewRow();
                        // The platform-order footer prints the recipient, the address, and the
                        // phone when it is present.
                        printer.PrintText(order.shr, fsz1, StringAlignment.Near, 1.0f, 0.0f, false);
                        printer.NewRow();
                        printer.PrintText(order.shr_address, fsz1, StringAlignment.Near, 1.0f, 0.0f, false);
                        if (!string.IsNullOrEmpty(order.shr_phone))
                        {
                            printer.NewRow();
                            printer.PrintText(order.shr_phone ?? "", fsz1, StringAlignment.Near, 1.0f, 0.0f, false);
                        }
                        if (!string.IsNullOrEmpty(order.sendTime))
                        {
                            printer.NewRow();
                            // The send time is shown as a time of day followed by the word
                            // "delivered". If it fails to parse, the default DateTime is used and
                            // 00:00:00 is printed.
                            DateTime.TryParse(order.sendTime, out DateTime tm1);
                            printer.PrintText(tm1.ToString("HH:mm:ss") + LangUtil.GetLanguageText_print("送达"), fsz1, StringAlignment.Near, 1.0f, 0.0f, false);
                        }
                        // The customer note is split on commas, and each part is printed on its
                        // own row.
                        foreach (var item in order.userNote.Split(','))
                        {
                            printer.NewRow();
                            printer.PrintText(item, fsz1, StringAlignment.Near, 1.0f, 0.0f, false);
                        }
                    }
                    else
                    {
                        // The footer lines and image follow the same template pattern as the
                        // header: a field prints only when its text is not empty, and textalign
                        // "1" centres it.
                        var foot1 = temps.FirstOrDefault(t => t.Field == "foot1");
                        if (!string.IsNullOrEmpty(foot1?.Text))
                        {
                            printer.NewRow();
                            printer.PrintText(foot1.Text ?? "", foot1.FontSize, foot1.textalign == "1" ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Near, 1.0f, 0.0f, false);
                        }
                        var foot2 = temps.FirstOrDefault(t => t.Field == "foot2");
                        if (!string.IsNullOrEmpty(foot2?.Text))
                        {
                            printer.NewRow();
                            printer.PrintText(foot2.Text ?? "", foot2.FontSize, foot2.textalign == "1" ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Near, 1.0f, 0.0f, false);
                        }
                        var foot3 = temps.FirstOrDefault(t => t.Field == "foot3");
                        if (!string.IsNullOrEmpty(foot3?.Text))
                        {
                            printer.NewRow();
                            printer.PrintText(foot3.Text ?? "", foot3.FontSize, foot3.textalign == "1" ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Near, 1.0f, 0.0f, false);
                        }
                        var foot_pic = temps.FirstOrDefault(t => t.Field == "footpic");
                        if (foot_pic != null && !string.IsNullOrEmpty(foot_pic.Text))
                        {
                            System.Drawing.Image Image1 = ConvertUtil.ToImage(System.Web.HttpServerUtility.UrlTokenDecode(foot_pic.Text));
                            printer.NewRow();
                            printer.PrintImage(Image1, foot_pic.textalign == "1" ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Near, foot_pic.Width, foot_pic.Height);
                        }
                        printer.NewRow();
                    }
                    if (mxbz > 0)
                    {
                        // Blank dot rows at size 9 feed extra paper after the receipt. Their
                        // number is the template's Blank value.
                        for (int i = 0; i < mxbz; i++)
                        {
                            printer.NewRow();
                            printer.PrintText(".", 9, StringAlignment.Near, 1.0f, 0.0f, false);
                        }
                    }
                    // Image output is finalized under the order number, matching the PNG path set
                    // earlier. Otherwise the copy is sent to the printer.
                    if (output_image == "1")
                        printer.FinishImage(head.dh);
                    else
                        printer.Finish("");
                }
                // Success is set only after every copy has been finished without an exception.
                result.Success = true;
            }
            catch (Exception er)
            {
                // Any failure, including template JSON that cannot be parsed, a printer error or a
                // bad header value, is reported through the result message and logged instead of
                // being thrown to the caller.
                result.Success = false;
                result.Message.Add(er.Message);
                Log.Error(er);
            }
            return result;
        }
    }
}
