/*
 * Prints a sales receipt from a JSON-defined online template. The caller passes a Hashtable of
 * order data (head, sale lines, payment rows, member, delivery order, pay results) and a print
 * template, and Print_OnlineOrder returns a BaseResult. It first gathers inputs and settings, then
 * loads the stored template named by id_online and deserializes its Attribute into modules made of
 * rows of components. For each copy it creates a printer, walks every module, row and component,
 * and renders text, item grids, images and barcodes through IPrinter calls, using
 * GetTemplateTextValue for ordinary placeholders. Each copy is finished as a printer job or as an
 * image file, and exceptions are turned into messages on the result.
 */
using DAL;
using Model;
using static Model.Enums;
using Model.Other;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using Utility;
#pragma warning disable 618
namespace BLL
{
    public partial class PrinterOnlineBLL : BaseBLL
    {
        /// <summary>
        /// 改造在线打印 传入控件式模板 
        /// </summary>
        /// <param name="ht"></param>
        /// <param name="template"></param>
        /// <param name="isTest"></param>
        /// <returns></returns>
        public Model.BaseResult Print_OnlineOrder(Hashtable ht, Ts_Print_Template template, bool isTest = true)
        {
            // The result starts as a success. Only the early returns and the two catch blocks set
            // it to failure, and nothing sets it back, so one failed copy makes the whole call
            // report failure.
            Model.BaseResult br = new Model.BaseResult();
            br.Success = true;
            try
            {
                // bu is an empty prefix that is placed in front of the error messages below, so
                // those messages read exactly as their literal text.
                string bu = string.Empty;
                //打印标题
                string printTitle = string.Empty;
                // These defaults apply when the caller sends no "_head" entry. Later code reads
                // head.dh, head.id_hy and lines without further checks, so an empty head and empty
                // lists stand in for a missing order.
                Td_Pos_1 head = new Td_Pos_1();
                List<Line> lines = new List<Line>();
                List<Td_Pos_Sk> sks = new List<Td_Pos_Sk>();
                string test_model = "";
                Td_Ls_Dd_1 dd_1 = null;
                if (ht.ContainsKey("_refund"))
                {
                    string refund_str = ht["_refund"].ToString();
                }
                // The head, the sale lines and the payment rows are read together and only when
                // "_head" exists. Each uses an as-cast, so a value of another type becomes null;
                // only sks is replaced with an empty list in that case.
                if (ht.ContainsKey("_head"))
                {
                    head = ht["_head"] as Td_Pos_1;
                    lines = ht["_lines"] as List<Line>;
                    sks = ht["_sks"] as List<Td_Pos_Sk>;
                    if (sks == null) { sks = new List<Td_Pos_Sk>(); }
                }
                if (ht.ContainsKey("_dd_1"))
                {
                    // dd_1 is the delivery order. When present it enables the receiver name,
                    // phone, address and delivery-type lines, and it turns off the trimming of the
                    // "单号" text further down.
                    dd_1 = ht["_dd_1"] as Td_Ls_Dd_1;
                }

                //卡余额是否汇总 "0"分开显示 "1"汇总
                string morecardxf = "0";
                Member member_service = null;
                if (ht.ContainsKey("member"))
                {
                    // A member passed by the caller is used as it is. The database lookup below
                    // runs only when none was passed and the head carries a member id.
                    member_service = ht["member"] as Member;
                }

                bool isRefundPrint = false;
                // The "type" value "buda" only sets isRefundPrint, which is handed on to
                // GetTemplateTextValue for each generic text component.
                if (ht.ContainsKey("type") && ht["type"].ToString() == "buda")
                {
                    isRefundPrint = true;
                }

                if (ht.ContainsKey("test_model"))
                {
                    // A non-empty test_model replaces the ticket-type label chosen from bm_djlx in
                    // the ticket_name block, on the first copy only.
                    test_model = ht["test_model"].ToString();
                }

                //添加微信二维码、支付宝二维码扫描打印
                WxPayResult wxpayResult = null;
                if (ht.ContainsKey("_wxpayResult"))
                {
                    wxpayResult = ht["_wxpayResult"] as WxPayResult;
                }
                PayResultQuery payResult = null;
                if (ht.ContainsKey("_payResult"))
                {
                    payResult = ht["_payResult"] as PayResultQuery;
                }
                string output_image = "0";
                if (ht.ContainsKey("output_image"))
                {
                    output_image = ht["output_image"].ToString();
                }
                // Either a WeChat pay result or output_image "1" switches to image output. Style
                // is forced to "1" and the target becomes a PNG in the application base directory
                // named after the order number, so the empty-printer check below cannot fail in
                // this mode.
                if (wxpayResult != null || output_image == "1")
                {
                    template.Style = "1";
                    template.PrintName = AppDomain.CurrentDomain.BaseDirectory + "\\" + head.dh + ".png";
                }


                // All payment types are loaded once. They give the stored-value card payment id
                // below and the payment names (mc) printed on each payment line.
                List<Tb_Pay> ap = new Tb_PayBLL().Get();
                Baseinfo base_info = null;
                // When the member is built here, baseinfo comes from GetItem, while the balance
                // (je), points (jf) and times cards are copied only if GetMemberById succeeds and
                // its Data is a Member; otherwise those fields stay at their defaults.
                if (!string.IsNullOrEmpty(head.id_hy) && member_service == null)
                {
                    member_service = new Member();
                    base_info = new MemberBLL().GetItem(head.id_hy);
                    member_service.baseinfo = base_info;
                    var member_result = new MemberBLL().GetMemberById(head.id_hy);
                    if (member_result != null && member_result.Success == true)
                    {
                        if (member_result.Data is Member memberResult)
                        {
                            member_service.je = memberResult.je; //获取储值余额
                            member_service.jf = memberResult.jf;
                            member_service.timescard = memberResult.timescard;
                        }
                    }
                }
                // The use_morecardxf parameter is read only when a member exists. It keeps the
                // value "0" otherwise, and only "1" makes each stored-value card payment print its
                // card number, amount and balance.
                if (member_service != null)
                {
                    morecardxf = new Ts_ParmBLL().Get("use_morecardxf");
                }

                Td_Ls_Dd_Wm td_pos_shouping = null;
                if (ht.ContainsKey("_title"))
                {
                    // printTitle is appended in parentheses to the ticket-type label on the first
                    // copy, for example "退货打印(title)" after translation.
                    printTitle = ht["_title"].ToString();
                }
                List<Timescard_Query> timescards_total = null;
                if (ht.ContainsKey("timescards_total"))
                {
                    // timescards_total supplies the times-card usage lines that are printed under
                    // the je_qm_czk placeholder.
                    timescards_total = ht["timescards_total"] as List<Timescard_Query>;
                }
                // czkid is the id of the first payment type whose flag_type is the stored-value
                // card type. It is null when there is no such type, and then no payment row
                // matches below.
                string czkid = ap.FirstOrDefault(t => t.flag_type == (int)EnumNew.EnumPayType.储值卡)?.id;
                // Keeps only the stored-value card payments made by this member. Without a member
                // the member id compared is null, so only rows with a null id_hy can match.
                List<Td_Pos_Sk> td_Pos_Sks = sks?.Where(t => t.id_pay == czkid && t.id_hy == member_service?.baseinfo?.id)?.ToList();
                // wbye is passed to GetTemplateTextValue. It stays -1 when no matching card
                // payment exists, which keeps "no card payment" apart from a real zero balance.
                decimal wbye = -1;
                if (td_Pos_Sks != null && td_Pos_Sks.Count > 0)
                {
                    // The balance is the sum of je_ye over the matching rows, passed through Digit
                    // with je_print_digit. For example, two rows with 30 and 12.5 give 42.5 before
                    // formatting.
                    wbye = td_Pos_Sks.Sum(t => t.je_ye).Digit(base.je_print_digit);
                }

                // This flag is declared outside the copy loop. After the first copy that prints
                // promotions, the je_cxmj_detail placeholder falls through to the generic text
                // path for the rest of the call.
                bool isPromotionPrinted = false;
                // The printer path comes from the template the caller passed. Style "2" allows an
                // empty path, and any other style with no path ends the call before anything is
                // printed.
                string path = template.PrintName;
                #region 判空
                if (string.IsNullOrEmpty(path) && template.Style != "2")
                {
                    br.Success = false;
                    br.Message.Add(bu + "未设置打印机");
                    return br;
                }
                // Maps the template size to a paper width: 58 gives 明细右小票, 76 gives 明细右小票加长版, and
                // every other size, including 0, gives 中易标准宽.
                PaperWidth paperWidth = template.Size == 58 ? PaperWidth.明细右小票 : template.Size == 76 ? PaperWidth.明细右小票加长版 : PaperWidth.中易标准宽;
                // fontSize is the base size for every template font step. fontSizeMiddle replaces
                // it for the largest step, which is 3 for text components and 4 for grid columns.
                int fontSize = 9;
                int fontSizeMiddle = 16;
                // Copies come from the template Count. A value that does not parse, or 0, becomes
                // one copy.
                int.TryParse(template?.Count.ToString(), out int copies);
                if (copies == 0)
                {
                    copies = 1;
                }
                // Sleep is taken in seconds and converted to milliseconds, so 2 becomes 2000. It
                // is applied only between copies.
                int.TryParse(template?.Sleep.ToString(), out int time);
                if (time > 0)
                {
                    time = 1000 * time;
                }
                // blank is the number of extra blank rows printed at the end of each copy. Zero or
                // a value that does not parse adds none.
                int.TryParse(template?.Blank.ToString(), out int blank);

                //多语言
                LangUtil.Lang_print = template.id_lang ?? "";
                // template_old keeps the caller's template, because its Style, FontFamily and
                // Param are still needed to create and finish the printer after template is
                // replaced by the stored layout.
                var template_old = template;
                // The layout is read from the stored template whose id is template.id_online. Only
                // the first match is used, and no match ends the call with a failure message.
                template = new Ts_Print_TemplateDAL(dbType).QueryJzdListById(new { id = template.id_online }).FirstOrDefault();
                if (template == null)
                {
                    br.Success = false;
                    br.Message.Add("未找到" + bu + "打印模板");
                    return br;
                }
                // Style "0" on the stored template means no printing, so the call returns a
                // failure without creating a printer.
                if (template.Style == "0")
                {
                    br.Success = false;
                    br.Message.Add("设置的打印方式为不打印");
                    return br;
                }
                #endregion

                List<Tb_Spfl> spflList = null;
                // Category data is loaded only when is_spfl_printzldj is "1". The quantity and
                // price columns then print "-" for weighed items (flag_czfs 1) whose category has
                // flag_noprintzl set to 1.
                var spflPrintZl = new Ts_ParmBLL().Get("is_spfl_printzldj");
                if (spflPrintZl == "1")
                {
                    spflList = new Tb_SpflBLL().GetList();
                }
                IPrinter printer = null;
                //多模板
                var templates = Utility.JsonConvert.DeserializeObject<List<PrintTemplateOnlineAttr>>(template?.Attribute);
                // Each pass builds and finishes one full receipt, with its own printer instance
                // and its own error handling.
                for (int c = 0; c < copies; c++)// 循环复制份数
                {
                    try
                    {
                        // With no modules to render, the loop stops before any copy is printed.
                        if (templates == null)
                        {
                            break;
                        }
                        //从第二份开始 睡眠时间
                        if (c > 0)
                        {
                            // Copies after the first wait the configured interval first, so the
                            // first copy starts at once.
                            Thread.Sleep(time);
                        }
                        PrinterFactory pf = new PrinterFactory();
                        // A new printer is created for each copy from the caller's path, Style and
                        // FontFamily. The finally block below finishes that instance.
                        printer = pf.GetPrinter(path, paperWidth, null, template_old.Style, template_old.FontFamily);
                        // These values carry across components within one copy. pt keeps the flag
                        // from the last generic text component and decides row separators, b keeps
                        // the last bold setting, and isFhong decides whether a component ends with
                        // a new row.
                        bool pt = true;
                        int fontSize1 = 9;
                        bool b = false;
                        bool isFhong = true;
                        foreach (var t in templates)
                        {
                            // The tax summary is printed at the start of every promotion-type
                            // module, before that module's own rows. It happens only when the
                            // local setting print_sp_tax is "1" and at least one line has a
                            // positive output tax rate.
                            if (t.moduleId == (int)EnumPrintModeleCode.模板类型.促销信息)
                            {
                                var printBlanceInQRCode = new Ts_LocalBLL().GetItem("print_sp_tax");
                                if (printBlanceInQRCode?.value == "1")
                                {
                                    if (lines.Any(a => a.tax_rate_out > 0))
                                    {
                                        // isFhong still holds the value left by the previous
                                        // component. When that component did not end its row, a
                                        // dashed line and a new row are added first so the table
                                        // starts on a clean line.
                                        if (!isFhong)
                                        {
                                            printer.PrintLine(fontSize);
                                            printer.NewRow();
                                        }
                                        // Three columns share the width: 34% for Net at offset 0,
                                        // and 33% each for the rate and the tax at offsets 0.34
                                        // and 0.67.
                                        printer.PrintText("Net", fontSize1, StringAlignment.Near, 0.34F, 0, b, true);
                                        printer.PrintText("Vat%", fontSize1, StringAlignment.Far, 0.33F, 0.34F, b, true);
                                        printer.PrintText("Vat", fontSize1, StringAlignment.Far, 0.33F, 0.67F, b, true);
                                        printer.NewRow();
                                        // One row is printed per distinct tax rate. Lines at 0%
                                        // are left out because of the filter above.
                                        foreach (var item in lines.Where(a => a.tax_rate_out > 0).GroupBy(d => d.tax_rate_out)) { //按照税率分
                                            decimal je_tax = item.Sum(a => a.je_tax).Digit(je_print_digit);
                                            // Net is the sum of the amounts due minus the summed
                                            // tax, with both rounded by Digit. For example, lines
                                            // at 13% with je_ys totalling 113 and je_tax totalling
                                            // 13 print Net 100, 13% and Vat 13.
                                            decimal je_ys_new = (item.Sum(a => a.je_ys) - je_tax).Digit(je_print_digit);
                                            printer.PrintText(je_ys_new.Format_money_symbol(_pos_print_currency_symbol, _money_symbol), fontSize1, StringAlignment.Near, 0.34F, 0, b, true);
                                            printer.PrintText($"{item.Key}%", fontSize1, StringAlignment.Far, 0.33F, 0.34F, b, true);
                                            printer.PrintText(je_tax.Format_money_symbol(_pos_print_currency_symbol, _money_symbol), fontSize1, StringAlignment.Far, 0.33F, 0.67F, b, true);
                                            printer.NewRow();
                                        }
                                        printer.PrintLine(fontSize);
                                        printer.NewRow();
                                    }
                                }
                            }
                            foreach (var row in t.rows)
                            {
                                // Large spacing values are reduced by integer division. For
                                // example, 48 becomes 48/24+1 = 3. The reduced value is written
                                // back into the shared row, so later copies see 3.
                                if (row.blankNumber >= 24) //降低行距
                                {
                                    row.blankNumber = row.blankNumber / 24 + 1;
                                }
                                foreach (var componments in row.components)
                                {
                                    // Every component ends with a new row unless a branch clears
                                    // isFhong. Placeholders containing pay_way_je or paihao start
                                    // cleared, so the next component prints on the same row.
                                    isFhong = true;
                                    string itemPlaceholder = string.IsNullOrEmpty(componments.placeholder) ? "" : componments.placeholder.ToString(); //注意为“”不相等
                                    if ((itemPlaceholder.ToString().Contains("pay_way_je")) || (itemPlaceholder.ToString().Contains("paihao")))
                                    { //支付宝小票不换行
                                        isFhong = false;
                                    }
                                    // The template font step adds to the base size, so step 1
                                    // gives 9 and step 2 gives 10. Step 3 is replaced by
                                    // fontSizeMiddle (16). A missing valueStyle or fontSize counts
                                    // as step 1.
                                    fontSize1 = fontSize;
                                    int fontsiszTemplate = int.Parse((componments.valueStyle?.fontSize) ?? "1");
                                    fontSize1 += fontsiszTemplate - 1;
                                    if (fontsiszTemplate == 3)
                                    {
                                        fontSize1 = fontSizeMiddle;
                                    }
                                    if (componments.type == "text")
                                    {
                                        // Hidden text components are skipped with continue, so
                                        // they add no row break. The rest of this test applies
                                        // only to the order-information module and keeps
                                        // components whose placeholder contains "rq".
                                        if ((!componments.isShow) || ((!isTest) && (td_pos_shouping != null) && t.moduleId == (int)EnumPrintModeleCode.模板类型.订单信息 && (!(itemPlaceholder.Contains("rq")))))
                                        {
                                            continue;
                                        }
                                        // Maps the template alignment: "" and "left" give Near
                                        // (0), "center" gives Center (1), and any other value,
                                        // including null from a missing valueStyle, gives Far (2).
                                        StringAlignment align_order = (StringAlignment)(componments.valueStyle?.align == "" ? 0 : componments.valueStyle?.align == "left" ? 0 : componments.valueStyle?.align == "center" ? 1 : 2);
                                        b = (componments.valueStyle?.fontWeight == "bold");
                                        // Placeholders containing flag_type are always
                                        // right-aligned, whatever the template says.
                                        if (itemPlaceholder.Contains("flag_type"))
                                        {
                                            align_order = StringAlignment.Far;
                                        }
                                        #region ticket_name
                                        // This runs only on the first copy because it changes the
                                        // component's value in place. Since the module list is
                                        // shared across copies, a second run would append the
                                        // label again. The changed value still prints on later
                                        // copies through the generic path.
                                        if ((itemPlaceholder.Contains("ticket_name")) && c == 0) //第一份打印标签类型
                                        {
                                            string ticketType = string.Empty;
                                            // The document type picks the label: LS020, LS030 and
                                            // LS040 each have a translated text, and every other
                                            // code leaves it empty unless test_model or printTitle
                                            // adds one.
                                            switch (head.bm_djlx)
                                            {
                                                case "LS020":
                                                    ticketType = LangUtil.GetLanguageText_print("退货打印");
                                                    break;
                                                case "LS030":
                                                    ticketType = LangUtil.GetLanguageText_print("积分兑换打印");
                                                    break;
                                                case "LS040":
                                                    ticketType = LangUtil.GetLanguageText_print("换货打印");
                                                    break;
                                            }
                                            //非正常小票的 标题下 单独显示
                                            if (!string.IsNullOrEmpty(test_model))
                                            {
                                                ticketType = LangUtil.GetLanguageText_print(test_model);
                                            }

                                            if (!string.IsNullOrEmpty(printTitle))
                                            {
                                                ticketType = ticketType + "(" + LangUtil.GetLanguageText_print(printTitle) + ")";
                                            }

                                            // A visible component gets the label on a new line
                                            // after its existing value. A hidden one is made
                                            // visible and shows only the label, so the label
                                            // appears even when the template hides the title.
                                            if (!string.IsNullOrEmpty(ticketType))
                                            {
                                                if (componments.isShow)
                                                {
                                                    componments.value = componments.value + "\n" + ticketType;
                                                }
                                                else
                                                {
                                                    componments.isShow = true;
                                                    componments.value = ticketType;
                                                }
                                            }
                                        }
                                        #endregion

                                        #region je_zfxj_detail 小计
                                        // The payment-detail block replaces generic rendering only
                                        // outside test mode and when the component is shown.
                                        // Otherwise the placeholder drops through this else-if
                                        // chain to the generic text path at the end.
                                        if (itemPlaceholder.Contains("je_zfxj_detail") && componments.isShow && !isTest)
                                        {
                                            // A delivery fee above zero is printed first, on its
                                            // own row, with the full line width.
                                            if (head.je_fy_ps > 0)
                                            {
                                                printer.PrintText(LangUtil.GetLanguageText_print("运费") + ":" + head.je_fy_ps.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol), fontSize1, StringAlignment.Near, 1F, 0, b, true);
                                                printer.NewRow();
                                            }
                                            if (td_pos_shouping != null)
                                            {
                                                printer.PrintText(LangUtil.GetLanguageText_print("付款") + " " + sks.Sum(s => s.je).Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol), fontSize1, StringAlignment.Near, 1F, 0, b, true);
                                            }
                                            else
                                            {
                                                // Prints the payment heading, then one entry per
                                                // payment row with flag_sk equal to 1. Rows with
                                                // other flag_sk values, which the inline note
                                                // describes as change, are left out.
                                                printer.PrintText(LangUtil.GetLanguageText_print("付款") ?? "", fontSize1, StringAlignment.Near, 1F, 0, b, true);
                                                #region je_qm_czk 储值卡余额
                                                align_order = (StringAlignment)(componments.valueStyle?.align == "" ? 0 : componments.valueStyle?.align == "left" ? 0 : componments.valueStyle?.align == "center" ? 1 : 2);
                                                foreach (var item in sks?.Where(s => s.flag_sk == 1)) //储值卡特殊处理 付款一次打印一个流水 排除找零
                                                {
                                                    // The payment type is found by id_pay. When none
                                                    // matches, pay is null, the entry prints without a
                                                    // name, and the row goes to the ordinary branch
                                                    // because the flag_type test fails.
                                                    var pay = ap.FirstOrDefault(p => p.id == item.id_pay);
                                                    // Card number, amount and balance lines are printed
                                                    // only for stored-value card payments while
                                                    // morecardxf is "1". Every other payment, including
                                                    // card payments with morecardxf "0", prints a single
                                                    // name and amount line.
                                                    if (pay?.flag_type == (int)EnumNew.EnumPayType.储值卡 && morecardxf == "1")
                                                    {//储值卡支付
                                                        if (item.membercard != "")
                                                        {
                                                            //储值卡支付过后 号码打码
                                                            string memberSH = item.membercard;
                                                            // Masks all but the last four characters. For
                                                            // example, "12345678" prints as "****5678", while a
                                                            // card number of four characters or fewer prints
                                                            // unchanged.
                                                            if (!string.IsNullOrEmpty(memberSH) && memberSH.Length > 4)
                                                            {
                                                                int yhmLength = memberSH.Substring(0, memberSH.Length - 4).Length;
                                                                System.Text.StringBuilder hm = new System.Text.StringBuilder();
                                                                for (int hm_i = 0; hm_i < yhmLength; hm_i++)
                                                                {
                                                                    hm.Append("*");
                                                                }
                                                                hm.Append(memberSH.Substring(memberSH.Length - 4, 4));
                                                                memberSH = hm.ToString();
                                                            }
                                                            printer.NewRow();
                                                            printer.PrintText(LangUtil.GetLanguageText_print("卡号") + ":" + memberSH, fontSize1, align_order, 1F, 0, b, true);
                                                            printer.NewRow();
                                                            printer.PrintText(pay?.mc + " " + item.je.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol), fontSize1, align_order, 1F, 0, b, true);
                                                            printer.NewRow();
                                                            // je_ye is the balance stored on that payment row,
                                                            // so each card prints its own balance and not the
                                                            // member's overall figure.
                                                            printer.PrintText(LangUtil.GetLanguageText_print("余额") + ":" + item.je_ye.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol), fontSize1, align_order, 1F, 0, b, true);
                                                        }
                                                    }
                                                    else
                                                    { //其他方式
                                                        printer.NewRow();
                                                        printer.PrintText(pay?.mc + " " + item.je.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol), fontSize1, align_order, 1F, 0, b, true);
                                                    }
                                                }
                                                //支付优惠
                                                if (payResult != null && !string.IsNullOrEmpty(payResult.coupon_fee))
                                                {
                                                    // The coupon fee is parsed as a decimal and divided
                                                    // by 100 before rounding with je_digit. For example,
                                                    // "250" prints as 2.5. A value that does not parse,
                                                    // or zero, prints nothing.
                                                    if (decimal.TryParse(payResult.coupon_fee, out decimal couponFee) && couponFee > 0)
                                                    {
                                                        string zfyh = LangUtil.GetLanguageText_print("支付优惠");
                                                        // When flag_payment_use_hyid is "1", a non-empty
                                                        // local setting print_zfyh_title replaces the
                                                        // translated "支付优惠" label.
                                                        if (flag_payment_use_hyid == "1")
                                                        {
                                                            var printZfyh = ts_locals.FirstOrDefault(a => a.bm == "print_zfyh_title")?.value;
                                                            if (!string.IsNullOrEmpty(printZfyh))
                                                            {
                                                                zfyh = printZfyh;
                                                            }
                                                        }

                                                        printer.NewRow();
                                                        printer.PrintText(string.Format("{0}:{1}", zfyh, (couponFee / 100).Digit(je_digit)), fontSize1, align_order, 1F, 0, b, true);

                                                    }
                                                }
                                                #endregion
                                                // Each entry above already starts with its own new
                                                // row, so the usual row break after the component is
                                                // turned off.
                                                isFhong = false;
                                            }
                                        }
                                        #endregion
                                        #region je_zfzl_detail 付款
                                        else if (itemPlaceholder.Contains("je_zfzl_detail") && componments.isShow && !isTest)
                                        {
                                            // Amount kept as change (je_cl) is printed only when
                                            // positive, on its own new row.
                                            if (head.je_cl > 0)
                                            {
                                                if (componments.isShow)
                                                {
                                                    align_order = (StringAlignment)(componments.valueStyle?.align == "" ? 0 : componments.valueStyle?.align == "left" ? 0 : componments.valueStyle?.align == "center" ? 1 : 2);
                                                    printer.NewRow();
                                                    printer.PrintText(LangUtil.GetLanguageText_print("存零") + " " + head.je_cl.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol), fontSize1, align_order, 1F, 0, b, true);
                                                }
                                            }

                                            // The change actually returned is je_zh minus je_cl.
                                            // For example, je_zh 5.30 with je_cl 0.30 prints 存零
                                            // 0.30 and then 找零 5.00, or the component's user_label
                                            // in place of 找零 when one is set.
                                            if ((head.je_zh - head.je_cl) > 0)
                                            {
                                                if (componments.isShow)
                                                {
                                                    align_order = (StringAlignment)(componments.valueStyle?.align == "" ? 0 : componments.valueStyle?.align == "left" ? 0 : componments.valueStyle?.align == "center" ? 1 : 2);
                                                    printer.NewRow();
                                                    printer.PrintText((componments.user_label == "" ? LangUtil.GetLanguageText_print("找零") : componments.user_label) + " " + (head.je_zh - head.je_cl).Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol), fontSize1, align_order, 1F, 0, b, true);
                                                }
                                            }
                                        }
                                        else if (itemPlaceholder.Contains("je_zfzl_detail"))
                                        {
                                            // A change-detail placeholder that is hidden or in
                                            // test mode is skipped entirely, and no row break is
                                            // added for it.
                                            isFhong = false;
                                            continue;
                                        }
                                        #endregion
                                        #region je_cxmj_detail 促销满减
                                        else if (itemPlaceholder.Contains("je_cxmj_detail") && !isTest && !isPromotionPrinted)
                                        {
                                            // The flag is set before checking for promotions, so
                                            // even when none exist this block is not tried again
                                            // during the call.
                                            isPromotionPrinted = true;
                                            // Builds one entry per named rule. Rules from
                                            // rulename_cx come first with the summed je_yh_cx,
                                            // followed by rules from rulename_cx_zsz with the
                                            // summed je_yh_cx_zsz.
                                            var qydicxGroup = lines.Where(a => a.rulename_cx_zsz != null && a.rulename_cx_zsz != "").GroupBy(d => d.rulename_cx_zsz);
                                            var cxGroup = lines.Where(a => a.rulename_cx != null && a.rulename_cx != "").GroupBy(d => d.rulename_cx);
                                            List<cx_info> cx_Infos = new List<cx_info>();
                                            foreach (var key in cxGroup)
                                            {
                                                if (key.Key != null && key.Key != "")
                                                {
                                                    cx_info model = new cx_info() { cx_name = key.Key, cx_je = key.Sum(a => a.je_yh_cx) };
                                                    cx_Infos.Add(model);
                                                }
                                            }
                                            foreach (var key in qydicxGroup)
                                            {
                                                if (key.Key != null && key.Key != "")
                                                {
                                                    cx_info model = new cx_info() { cx_name = key.Key, cx_je = key.Sum(a => a.je_yh_cx_zsz) };
                                                    cx_Infos.Add(model);
                                                }
                                            }

                                            // cxNum counts the rules printed so far. Every rule
                                            // after the first is set off by a new row, a dashed
                                            // line and another new row.
                                            int cxNum = 0;
                                            //促销换行标识
                                            isFhong = false;
                                            // With no rules the component is skipped with
                                            // continue. With rules, the closing dashed line below
                                            // ends the block and isFhong supplies the final row
                                            // break.
                                            if (cx_Infos != null && cx_Infos.Count() > 0)
                                            {
                                                //您已享受
                                                string youyijiang = string.IsNullOrEmpty(componments.user_label) || !componments.user_label.Contains("(") ? LangUtil.GetLanguageText_print("您已享受") : componments.user_label.Split('(')[0];
                                                //品类满减
                                                string pinleimanjian = string.IsNullOrEmpty(componments.user_label) || !componments.user_label.Contains(")") ? LangUtil.GetLanguageText_print("促销") : componments.user_label.Split(')').LastOrDefault();
                                                //优惠金额
                                                string youhuijine = LangUtil.GetLanguageText_print("优惠金额");
                                                // The amount label is the user_label of the first
                                                // component in the module row whose placeholder is
                                                // exactly "#{je_cxyh_detail}". When there is no such
                                                // row, the translated "优惠金额" is used.
                                                var rowchild = t.rows.FirstOrDefault(a => a.components.Any(x => x.placeholder == "#{je_cxyh_detail}"));
                                                if (rowchild != null)
                                                {
                                                    youhuijine = rowchild.components[0].user_label;
                                                }
                                                foreach (var cc in cx_Infos)
                                                {
                                                    if (cxNum != 0)
                                                    {
                                                        //多促销时中间换行、绘制虚线
                                                        printer.NewRow();
                                                        printer.PrintLine(fontSize);
                                                        printer.NewRow();
                                                    }
                                                    cxNum++;
                                                    // Only a user_label equal to this exact text
                                                    // produces "A(rule)C". Any other label prints as
                                                    // "label:rule", with the rule name translated.
                                                    if (componments.user_label == "您已享受(品类满减)促销")
                                                    {
                                                        printer.PrintText(youyijiang + "(" + LangUtil.GetLanguageText_print(cc.cx_name) + ")" + pinleimanjian, fontSize1, align_order, 1F, 0, b, true);
                                                    }
                                                    else
                                                    {
                                                        printer.PrintText(componments.user_label + ":" + LangUtil.GetLanguageText_print(cc.cx_name), fontSize1, align_order, 1F, 0, b, true);
                                                    }
                                                    printer.NewRow();
                                                    // The amount is the rule's summed discount, rounded
                                                    // by Digit and formatted with the currency symbol
                                                    // settings.
                                                    printer.PrintText(youhuijine + ":" + cc.cx_je.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol), fontSize1, align_order, 1F, 0, b, true);
                                                    isFhong = true;
                                                }
                                                printer.NewRow();
                                                printer.PrintLine(fontSize);
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                        }
                                        #endregion
                                        #region other
                                        else
                                        {
                                            #region 在线打印后台模板 小票打印单号 添加外卖 订单信息
                                            if (itemPlaceholder.Contains("sl_total") && (!isTest) && td_pos_shouping != null)
                                            {
                                                foreach (var item in td_pos_shouping.discounts)
                                                {
                                                    printer.NewRow();
                                                    printer.PrintText("[" + item + "]", fontSize, StringAlignment.Near, 1F, 0, b, true);
                                                }
                                                printer.NewRow();
                                                printer.PrintLine(fontSize);
                                                printer.NewRow();
                                            }
                                            //自定义块 
                                            if (componments.label == "自定义内容" && (!isTest) && td_pos_shouping != null)
                                            {
                                                printer.NewRow();
                                                printer.PrintText(td_pos_shouping.shr, fontSize1,
                                                                  StringAlignment.Near, 1F, 0, b, true);
                                                printer.NewRow();
                                                printer.PrintText(td_pos_shouping.shr_address, fontSize1,
                                                                  StringAlignment.Near, 1F, 0, b, true);
                                                string[] notes = td_pos_shouping.userNote.Split(',');
                                                foreach (var note in notes)
                                                {
                                                    printer.NewRow();
                                                    printer.PrintText(note, fontSize1,
                                                                  StringAlignment.Near, 1F, 0, b, true);
                                                }
                                                printer.NewRow();
                                            }
                                            //订单信息快
                                            if (componments.placeholder == "#{shr_name}" && componments.isShow && dd_1 != null)
                                            {
                                                // The receiver name prints without a new row before
                                                // it, so it continues the current row. Phone and
                                                // address below each start a new row.
                                                printer.PrintText(LangUtil.GetLanguageText_print("收货人") + ":" + dd_1.shr, fontSize1, align_order, 1F, 0, b, true);
                                            }
                                            if (componments.placeholder == "#{shr_phone}" && componments.isShow && dd_1 != null)
                                            {
                                                printer.NewRow();
                                                printer.PrintText(LangUtil.GetLanguageText_print("电话") + ":" + dd_1.shr_phone, fontSize1, align_order, 1F, 0, b, true);
                                            }
                                            if (componments.placeholder == "#{shr_address}" && componments.isShow && dd_1 != null)
                                            {
                                                printer.NewRow();
                                                // Line breaks in the address are replaced with
                                                // spaces so the address stays in one printed text
                                                // call.
                                                printer.PrintText(LangUtil.GetLanguageText_print("地址") + ":" + dd_1.shr_address.Replace("\n", " "), fontSize1, align_order, 1F, 0, b, true);
                                                // The delivery fee is printed only when positive, as
                                                // the raw decimal without Digit or currency
                                                // formatting.
                                                if (dd_1.je_fy_ps > 0)
                                                {
                                                    printer.NewRow();
                                                    printer.PrintText(string.Format("{0}:{1}", LangUtil.GetLanguageText_print("配送费"), dd_1.je_fy_ps), fontSize1, align_order, 1F, 0, b, true);
                                                }
                                            }
                                            // The delivery method name is printed when it is not
                                            // empty, and a row break follows in either case.
                                            if (componments.placeholder == "#{ps_type}" && componments.isShow && dd_1 != null)
                                            {
                                                if (dd_1 != null)
                                                {
                                                    if (!string.IsNullOrEmpty(dd_1.fs_wl_mc))
                                                    {
                                                        printer.NewRow();
                                                        printer.PrintText(LangUtil.GetLanguageText_print("配送") + ":" + dd_1.fs_wl_mc, fontSize1, align_order, 1F, 0, b, true);
                                                    }
                                                    printer.NewRow();
                                                }
                                            }
                                            #endregion
                                            // Ordinary placeholders are resolved by
                                            // GetTemplateTextValue, using the same order data. It
                                            // also sets pt, which decides whether this text prints
                                            // and whether the row's separator line is drawn.
                                            string cText = GetTemplateTextValue(head, lines, sks, componments, member_service, wbye, out pt, isTest, isRefundPrint);
                                            // Without a delivery order, the text after a single
                                            // ASCII or full-width colon loses its first four
                                            // characters. For example, "单号:abcd1234" becomes
                                            // "单号:1234". Text with more than one colon is left as
                                            // it is.
                                            if ((componments.label == "单号") && dd_1 == null)
                                            {//打印单号 移除https
                                                if (cText.Split(':').Length == 2)
                                                {
                                                    cText = cText.Split(':')[0] + ":" + cText.Split(':')[1].Substring(4);
                                                }
                                                if (cText.Split('：').Length == 2)
                                                {
                                                    cText = cText.Split('：')[0] + ":" + cText.Split('：')[1].Substring(4);
                                                }
                                            }
                                            if (pt && cText != "")
                                            {
                                                // Text without a line break prints in one call.
                                                // Multi-line text prints one part per row, with
                                                // breaks only between parts, so the final break
                                                // comes from isFhong.
                                                if (cText.IndexOf("\n") == -1)
                                                {
                                                    printer.PrintText(cText, fontSize1, align_order, 1F, 0, b, true);
                                                }
                                                else
                                                {
                                                    string[] cTexts = cText.Split('\n');
                                                    for (int i = 0; i < cTexts.Length; i++)
                                                    {
                                                        printer.PrintText(cTexts[i], fontSize1, align_order, 1F, 0, b, true);
                                                        if (i < cTexts.Length - 1)
                                                        {
                                                            printer.NewRow();
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // When nothing is printed, the row break is also
                                                // suppressed so an empty component leaves no blank
                                                // line.
                                                isFhong = false;
                                            }
                                            #region je_qm_czk 储值卡余额
                                            // The balance placeholder also adds detail lines after
                                            // its own text. The normal and gift balances are
                                            // printed only when the member has balance data and
                                            // the layout JSON mentions neither je_qm_zc nor
                                            // je_qm_zs.
                                            if (componments.placeholder == "#{je_qm_czk}")
                                            {  //正常余额 赠送余额 次卡非本次消费金额
                                                if (member_service?.je != null && !template.Attribute.Contains("je_qm_zc") && !template.Attribute.Contains("je_qm_zs"))
                                                {//兼容老模板
                                                    printer.NewRow();
                                                    printer.PrintText(LangUtil.GetLanguageText_print("储值卡正常余额") + ":" + member_service.je.je_qm.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol), fontSize1, align_order, 1F, 0, b, true);
                                                    printer.NewRow();
                                                    printer.PrintText(LangUtil.GetLanguageText_print("储值卡赠送余额") + ":" + member_service.je.je_qm_zs.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol), fontSize1, align_order, 1F, 0, b, true);
                                                }
                                                #region 次卡消费金额&&次卡剩余次数
                                                // Each times card gets a name line and a line with
                                                // used and remaining counts, formatted with "0.##".
                                                // For example, 2.50 prints as 2.5 and 3.00 as 3.
                                                if (timescards_total != null)
                                                {
                                                    foreach (Timescard_Query item in timescards_total)
                                                    {
                                                        printer.PrintText(LangUtil.GetLanguageText_print("次卡消费") + ":" + item.timecard_name, fontSize1, StringAlignment.Near, 1F, 0, b, true);
                                                        printer.NewRow();
                                                        printer.PrintText(LangUtil.GetLanguageText_print("当前消费") + ":" + item.num_total.ToString("0.##") + LangUtil.GetLanguageText_print("次") + "  "//当前消费处放消费次数
                                                            + LangUtil.GetLanguageText_print("剩余") + ":" + item.times_qm_total.ToString("0.##") + LangUtil.GetLanguageText_print("次"), fontSize1, StringAlignment.Near, 1F, 0, b, true);
                                                        printer.NewRow();
                                                    }
                                                }
                                                #endregion
                                            }
                                            #endregion
                                        }
                                        #endregion
                                    }
                                    else if (componments.type == "gridShowChildren")
                                    {
                                        // Decides whether to hide a header row. Each column
                                        // overwrites flag_hh, so the result comes from the last
                                        // column only: the row is hidden when its last column has
                                        // an empty value.
                                        foreach (var h in componments.thead.tableRowSet)
                                        {
                                            bool flag_hh = false;
                                            foreach (var columnsSet_item in h.columnSet)
                                            {
                                                if (string.IsNullOrEmpty(columnsSet_item.value))
                                                {
                                                    flag_hh = true;
                                                }
                                                else
                                                {
                                                    flag_hh = false;
                                                }
                                            }
                                            if (flag_hh)
                                            {
                                                h.columnSet.Foreach(a => a.isShow = false);
                                            }
                                        }
                                        // dhfs counts header rows. The first header row with a
                                        // visible column sets flag_hh1, and the first visible
                                        // column of the second row then starts a new row once, so
                                        // a two-row header prints on two lines.
                                        int index = 1;
                                        int dhfs = 0;
                                        bool flag_hh1 = false;
                                        foreach (Tablerowset item in componments.thead.tableRowSet)
                                        {
                                            float w2 = 0;
                                            dhfs++;
                                            foreach (var l in item.columnSet)
                                            {
                                                if (l.isShow)
                                                {
                                                    if (dhfs == 2 && flag_hh1)
                                                    {
                                                        flag_hh1 = !flag_hh1;
                                                        printer.NewRow();
                                                    }
                                                    if (dhfs == 1)
                                                    {
                                                        flag_hh1 = true;
                                                    }
                                                    // Header font steps add to the base size, except
                                                    // step 4, which becomes fontSizeMiddle. Text
                                                    // components use step 3 for this.
                                                    var fontSize_item = fontSize;
                                                    int fontSizezz = int.Parse((l.valueStyle?.fontSize) ?? "1");
                                                    fontSize_item += fontSizezz - 1;
                                                    if (fontSizezz == 4)
                                                    {
                                                        fontSize_item = fontSizeMiddle;
                                                    }
                                                    var align = (StringAlignment)(l.valueStyle?.align == "" ? 0 : l.valueStyle?.align == "left" ? 0 : l.valueStyle?.align == "center" ? 1 : 2);
                                                    b = (l.valueStyle?.fontWeight == "bold");
                                                    // Column widths are percentages of the paper width.
                                                    // A width of "30" takes 0.3, and w2 accumulates the
                                                    // offset so each visible column starts where the
                                                    // previous one ended, going back to 0 for each
                                                    // header row.
                                                    float w = float.Parse(l.width) / 100;
                                                    printer.PrintText(l.value, fontSize_item, align, w, w2, b, true);
                                                    w2 = w2 + w;
                                                }
                                            }
                                        }

                                        // A dashed line separates the header from the body. Both
                                        // the test preview and the real item rows start below it.
                                        printer.NewRow();
                                        printer.PrintLine(fontSize);
                                        printer.NewRow();
                                        // In test mode the body prints the template's own sample
                                        // values instead of sale lines. The first column is
                                        // left-aligned and the others right-aligned.
                                        if (isTest)
                                        {
                                            float w2 = 0;
                                            index = 1;
                                            foreach (Tablerowset1 item in componments.tbody.tableRowSet)
                                            {
                                                index = 1;
                                                foreach (var l in item.columnSet)
                                                {
                                                    if (l.isShow)
                                                    {
                                                        var fontSize_item = fontSize;

                                                        int fontSizezz = int.Parse((l.valueStyle?.fontSize) ?? "1");
                                                        fontSize_item += fontSizezz - 1;
                                                        if (fontSizezz == 4)
                                                        {
                                                            fontSize_item = fontSizeMiddle;
                                                        }
                                                        var align = (StringAlignment)(index == 1 ? 0 : 2);
                                                        b = (l.valueStyle?.fontWeight == "bold");
                                                        // Each width is taken as a share of the total width
                                                        // of the first header row. For example, widths 60,
                                                        // 20 and 20 give 0.6, 0.2 and 0.2.
                                                        float w = 1 * (float.Parse(l.width) / componments.thead.tableRowSet[0].columnSet.Sum(s => float.Parse(s.width)));
                                                        // These remaps set the fixed preview layout for that
                                                        // case: a 0.6 column shrinks to 0.55, a second 0.2
                                                        // column starts at 0.55, and a third 0.2 column
                                                        // starts at 0.75 with width 0.25. Other widths keep
                                                        // the offset from the previous column.
                                                        if (w == 0.6F)
                                                        {
                                                            w = 0.55F;
                                                        }
                                                        if ((index == 2) && (w == 0.2F)) { w2 = 0.55F; }
                                                        if (index == 3 && w == 0.2F) { w2 = 0.75F; w = 0.25F; }
                                                        printer.PrintText(l.value, fontSize_item, align, w, w2, b, true);
                                                        index++;
                                                    }
                                                }
                                                printer.NewRow();
                                            }
                                        }
                                        else
                                        {
                                            // w3 holds the font size of the last printed column.
                                            // It is reused for the price-change, discount and
                                            // remark lines after each sale line.
                                            int w3 = fontSize; //（单品备注内容太长请在后台设置自动换行）
                                            float w2 = 0;
                                            int index2 = 0;
                                            // Every sale line is printed through every body row of
                                            // the grid. Rows without columns are skipped and do
                                            // not count toward index2.
                                            foreach (var l in lines)
                                            {
                                                index2 = 0;
                                                foreach (Tablerowset1 item in componments.tbody.tableRowSet)
                                                {
                                                    if (item.columnSet.Count() <= 0)
                                                    {
                                                        continue;
                                                    }
                                                    index2++;
                                                    // The second and later body rows of the same sale
                                                    // line start a new printed row and reset the
                                                    // horizontal offset.
                                                    if (index2 > 1)
                                                    {
                                                        w2 = 0;
                                                        printer.NewRow();
                                                    }
                                                    //为避免长名字出现断行情况，只能设置一行为长名称，其他均为宽度占比较少的字段，否则会因某标签异常而导致断行，影响整个模板使用。
                                                    var auto_wrap = true;//默认自动换行
                                                    foreach (Columnset1 columnsSet_item in item.columnSet)
                                                    {
                                                        // Columns wrap by default. The name column follows
                                                        // its own auto_wrap setting, and remark, colour,
                                                        // size and je_yh_all always print without wrapping.
                                                        auto_wrap = true;//默认自动换行
                                                        string cText1 = "";
                                                        // The placeholder "#{key}" is reduced to key to
                                                        // choose the column content. A null placeholder
                                                        // gives a null key and reaches the default case.
                                                        string key_item = columnsSet_item.placeholder?.Replace("#{", "")?.Replace("}", "");
                                                        switch (key_item)
                                                        {
                                                            case "good_name":
                                                                cText1 = l.mc;
                                                                // Only one tag is added to the name, chosen in this
                                                                // order: special price (dj_tj positive and different
                                                                // from dj_ls), promotion discount, gift, then prize
                                                                // redemption.
                                                                if (l.dj_tj > 0 && l.dj_tj != l.dj_ls)
                                                                {
                                                                    cText1 = "(" + LangUtil.GetLanguageText_print("特") + ")" + cText1;
                                                                }
                                                                else if (l.je_yh_cx > 0)
                                                                {
                                                                    cText1 = "(" + LangUtil.GetLanguageText_print("促") + ")" + cText1;
                                                                }
                                                                else if (l.flag_zs)
                                                                {
                                                                    cText1 = "(" + LangUtil.GetLanguageText_print("赠") + ")" + cText1;
                                                                }
                                                                else if (!string.IsNullOrEmpty(l.spcashinfo))
                                                                {
                                                                    cText1 = "(" + LangUtil.GetLanguageText_print("兑奖") + ")" + cText1;
                                                                }
                                                                if (columnsSet_item.auto_wrap)
                                                                {
                                                                    break;
                                                                }
                                                                else
                                                                {
                                                                    auto_wrap = false;
                                                                }
                                                                break;

                                                            case "sl":
                                                                bool slPrint = true;
                                                                // The quantity is replaced by "-" only for weighed
                                                                // items (flag_czfs 1) whose category has
                                                                // flag_noprintzl set to 1, and only while the
                                                                // category filter setting is on. Every hidden value
                                                                // is logged.
                                                                if (spflPrintZl == "1" && l.flag_czfs == 1 && spflList != null)
                                                                {
                                                                    var spfl = spflList.FirstOrDefault(a => a.id == l.id_spfl);
                                                                    if (spfl != null && spfl.flag_noprintzl == 1)
                                                                    {
                                                                        slPrint = false;
                                                                        Log.Info($"分类 {spfl.mc}设置不打印单价数量");
                                                                    }
                                                                }
                                                                if (slPrint)
                                                                {
                                                                    // Weighed items keep the output of Digit as it is.
                                                                    // Other items drop trailing zeros with "0.####", so
                                                                    // 2.000 prints as "2".
                                                                    string sl = l.sl.Digit(sl_print_digit).ToString();
                                                                    if (l.flag_czfs != 1)
                                                                    {
                                                                        sl = l.sl.Digit(sl_print_digit).ToString("0.####");
                                                                    }
                                                                    cText1 = sl;
                                                                }
                                                                else
                                                                {
                                                                    cText1 = "-";
                                                                }
                                                                break;

                                                            case "dj":
                                                                bool djPrint = true;
                                                                if (spflPrintZl == "1" && l.flag_czfs == 1 && spflList != null)
                                                                {
                                                                    var spfl = spflList.FirstOrDefault(a => a.id == l.id_spfl);
                                                                    if (spfl != null && spfl.flag_noprintzl == 1)
                                                                    {
                                                                        djPrint = false;
                                                                        Log.Info($"分类 {spfl.mc}设置不打印单价");
                                                                    }
                                                                }
                                                                if (djPrint)
                                                                {
                                                                    // The special price dj_tj is shown when positive,
                                                                    // and dj otherwise.
                                                                    cText1 = l.dj_tj > 0 ? l.dj_tj.Digit(dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol) : l.dj.Digit(dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                                                                }
                                                                else
                                                                {
                                                                    cText1 = "-";
                                                                }

                                                                break;
                                                            case "je":
                                                                cText1 = l.je_ys.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                                                                break;
                                                            case "dj_ls":
                                                                bool dj_lsPrint = true;
                                                                if (spflPrintZl == "1" && l.flag_czfs == 1 && spflList != null)
                                                                {
                                                                    var spfl = spflList.FirstOrDefault(a => a.id == l.id_spfl);
                                                                    if (spfl != null && spfl.flag_noprintzl == 1)
                                                                    {
                                                                        dj_lsPrint = false;
                                                                        Log.Info($"分类 {spfl.mc}设置不打印原价");
                                                                    }
                                                                }
                                                                if (dj_lsPrint)
                                                                {
                                                                    // When the column is marked editState, its alias is
                                                                    // printed in front of the original price.
                                                                    cText1 = (columnsSet_item.editState ? columnsSet_item.alias : "")
                                                                   + l.dj_ls.Digit(dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                                                                }
                                                                else
                                                                {
                                                                    cText1 = "-";
                                                                }
                                                                break;
                                                            case "dj_zk":
                                                                // A rate of 1 prints a single space. Other rates are
                                                                // multiplied by 10 and marked 折, so 0.85 prints
                                                                // "8.5折".
                                                                cText1 = l.zk == 1 ? " " : (l.zk * 10).ToString("0.####") + "折";
                                                                break;
                                                            case "je_zk":
                                                                // The discounted amount is je times zk. For example,
                                                                // je 100 with zk 0.85 gives 85.
                                                                cText1 = (l.je * l.zk).Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol).ToString();
                                                                break;
                                                            case "barcode":
                                                                cText1 = l.barcode == null ? "" : l.barcode;
                                                                break;
                                                            case "dw":
                                                                cText1 = l.dw;
                                                                break;
                                                            case "xh":
                                                                // The line number is followed by a dot, so 3 prints
                                                                // "3.".
                                                                cText1 = l.xh + ".";
                                                                break;
                                                            case "bm":
                                                                cText1 = l.bm;
                                                                break;
                                                            case "gg":
                                                                cText1 = l.gg;
                                                                break;
                                                            case "je_yh_total":
                                                                cText1 = l.je_yh_total.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol).ToString();
                                                                break;
                                                            case "je_zk_yh":
                                                                // The discount amount is je times (1 - zk). For
                                                                // example, je 100 with zk 0.85 gives 15.
                                                                cText1 = (l.je * (1 - l.zk)).Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol).ToString();
                                                                break;
                                                            case "je_yh":
                                                                cText1 = l.je_yh.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol).ToString();
                                                                break;
                                                            case "bz":
                                                                cText1 = l.bz ?? "";
                                                                //这里没有判断换行操作
                                                                if (cText1.Contains("###"))
                                                                {
                                                                    // Only the text before the first "###" is printed.
                                                                    // For example, "less ice###x" prints "less ice".
                                                                    cText1 = cText1.Split(new string[] { "###" }, StringSplitOptions.None)[0];
                                                                }
                                                                auto_wrap = false;
                                                                break;

                                                            case "color":
                                                                cText1 = l.color;
                                                                auto_wrap = false;
                                                                break;
                                                            case "size":
                                                                cText1 = l.size;
                                                                auto_wrap = false;
                                                                break;

                                                            case "sl_dw":
                                                                bool sl_dwPrint = true;
                                                                if (spflPrintZl == "1" && l.flag_czfs == 1 && spflList != null)
                                                                {
                                                                    var spfl = spflList.FirstOrDefault(a => a.id == l.id_spfl);
                                                                    if (spfl != null && spfl.flag_noprintzl == 1)
                                                                    {
                                                                        sl_dwPrint = false;
                                                                        Log.Info($"分类 {spfl.mc}设置不打印单价数量");
                                                                    }
                                                                }
                                                                // Quantity and unit print together, such as "2kg".
                                                                // When quantity is hidden for the category, only "-"
                                                                // and the unit are printed.
                                                                string dwText = l.dw;
                                                                if (sl_dwPrint)
                                                                {
                                                                    string sl1 = l.sl.Digit(sl_print_digit).ToString();
                                                                    if (l.flag_czfs != 1)
                                                                    {
                                                                        sl1 = l.sl.Digit(sl_print_digit).ToString("0.####");
                                                                    }
                                                                    cText1 = sl1 + dwText;
                                                                }
                                                                else
                                                                {
                                                                    cText1 = "-" + dwText;
                                                                }
                                                                break;
                                                            case "ls_dj":
                                                                bool ls_djPrint = true;
                                                                string djText = l.dj.Digit(dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                                                                if (spflPrintZl == "1" && l.flag_czfs == 1 && spflList != null)
                                                                {
                                                                    var spfl = spflList.FirstOrDefault(a => a.id == l.id_spfl);
                                                                    if (spfl != null && spfl.flag_noprintzl == 1)
                                                                    {
                                                                        ls_djPrint = false;
                                                                        Log.Info($"分类 {spfl.mc}设置不打印单价");
                                                                    }
                                                                }
                                                                if (ls_djPrint)
                                                                {
                                                                    djText = l.dj_tj > 0 ? l.dj_tj.Digit(dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol) : l.dj.Digit(dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                                                                }
                                                                else
                                                                {
                                                                    djText = "-";
                                                                }
                                                                // Prints the original price and the current price
                                                                // separated by "/", with "-" in place of the current
                                                                // price when the category hides it.
                                                                cText1 = l.dj_ls.Digit(dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol) + "/" + djText;
                                                                break;
                                                            case "je_yh_all":
                                                                {
                                                                    auto_wrap = false;
                                                                    decimal je_yh_total1 = l.je_yh_total.Digit(je_print_digit);
                                                                    // When the rounded total discount is zero, only the
                                                                    // amount due is printed, through the shared call
                                                                    // below.
                                                                    if (je_yh_total1 == 0)
                                                                    {
                                                                        cText1 = l.je_ys.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                                                                    }
                                                                    else
                                                                    {
                                                                        // With a discount, the amount due and a slash are
                                                                        // printed underlined, and the discount total is
                                                                        // passed as an extra argument to PrintText. The
                                                                        // offset then advances and continue skips the shared
                                                                        // print call.
                                                                        string jeysdollar = l.je_ys.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol).ToString() + "/";
                                                                        w3 = fontSize;
                                                                        w3 += int.Parse(columnsSet_item.valueStyle.fontSize) - 1;
                                                                        printer.PrintText(jeysdollar, w3, (StringAlignment)(columnsSet_item.valueStyle.align == "" ? 0 : columnsSet_item.valueStyle.align == "left" ? 0 : columnsSet_item.valueStyle.align == "center" ? 1 : 2),
                                                                                  float.Parse(columnsSet_item.width) / 100, w2, columnsSet_item.valueStyle.fontWeight == "bold", auto_wrap, je_yh_total1.ToString(),
                                                                                  System.Drawing.FontStyle.Underline);
                                                                        w2 = w2 + (float.Parse(columnsSet_item.width) / 100);
                                                                        continue;
                                                                    }
                                                                }
                                                                break;

                                                            // Unknown keys print an empty text that still takes
                                                            // up the column width, and are logged so template
                                                            // mistakes can be traced.
                                                            default:
                                                                cText1 = "";
                                                                Log.Info("后台模板打印 未识别键名:" + key_item);
                                                                break;
                                                        }
                                                        // Every column prints with its own font step,
                                                        // without the middle-size rule. Its alignment uses
                                                        // the same mapping as the text components, and the
                                                        // offset advances by the column's width share.
                                                        w3 = fontSize;
                                                        w3 += int.Parse(columnsSet_item.valueStyle.fontSize) - 1;
                                                        printer.PrintText(cText1, w3, (StringAlignment)(columnsSet_item.valueStyle.align == "" ? 0 : columnsSet_item.valueStyle.align == "left" ? 0 : columnsSet_item.valueStyle.align == "center" ? 1 : 2),
                                                      float.Parse(columnsSet_item.width) / 100, w2, columnsSet_item.valueStyle.fontWeight == "bold", auto_wrap, "");
                                                        w2 = w2 + (float.Parse(columnsSet_item.width) / 100);
                                                    }
                                                }
                                                // The offset is reset after each sale line so the
                                                // next line's first column starts at the left edge.
                                                w2 = 0;

                                                // The price-change note is added for lines marked
                                                // flag_dj 1 with a positive dj, outside prize
                                                // redemption, and not in the je, zl_je or je_zl
                                                // scale modes. The price is rounded with
                                                // je_print_digit.
                                                if (string.IsNullOrEmpty(l.spcashinfo) && l.flag_dj == 1 && l.dj > 0 && l.dzc_type != "je" && l.dzc_type != "zl_je" && l.dzc_type != "je_zl")
                                                {
                                                    printer.NewRow();
                                                    printer.PrintText("【" + LangUtil.GetLanguageText_print("改价") + ":" + l.dj.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol) + "】", w3, StringAlignment.Near, 1F, 0, false, true);
                                                }

                                                //折扣
                                                if (l.flag_zk == 1)
                                                {
                                                    printer.NewRow();
                                                    printer.PrintText(string.Format("【{0}:{1}】", LangUtil.GetLanguageText_print("折扣"), l.zk.Digit(zk_digit)), w3, StringAlignment.Near, 1F, 0, false, true);
                                                }
                                                // The remark line depends on the module's ishowbz
                                                // flag and on the sale line's own remark. Text after
                                                // "###" is dropped, and an empty remainder prints
                                                // nothing.
                                                if (!string.IsNullOrEmpty(l.bz) && t.ishowbz)
                                                {
                                                    printer.NewRow();
                                                    var bzInfo = l.bz;
                                                    if (l.bz.Contains("###"))
                                                    {
                                                        bzInfo = bzInfo.Split(new string[] { "###" }, StringSplitOptions.None)[0];
                                                    }
                                                    if (!string.IsNullOrEmpty(bzInfo))
                                                    {
                                                        printer.PrintText("【" + LangUtil.GetLanguageText_print("备注") + ":" + LangUtil.GetLanguageText_print(bzInfo) + "】", w3, StringAlignment.Near, 1F, 0, false, true);
                                                    }
                                                }
                                                // Each sale line ends with its own row break, so
                                                // isFhong is cleared to avoid an extra blank row
                                                // after the grid.
                                                printer.NewRow();
                                                isFhong = false;
                                            }


                                        }
                                    }
                                    else if (componments.type == "logo" || componments.type == "img")
                                    {
                                        // Header and footer images go through a cache folder under
                                        // PublicUtil.PicPath. A hidden component or one with an
                                        // empty placeholder is skipped.
                                        if (componments.label == "票头图片" || componments.label == "票尾图片")
                                        {
                                            string singleTicketNo = string.Empty;
                                            if (td_pos_shouping?.thirdSn != null)
                                            {
                                                singleTicketNo = "#" + td_pos_shouping.thirdSn + " " + "外卖";
                                                printer.PrintText(singleTicketNo, fontSize, StringAlignment.Center, 1F, 0, false, true);
                                                printer.NewRow();
                                            }
                                            if (!componments.isShow || string.IsNullOrEmpty(componments.placeholder))
                                            {
                                                continue;
                                            }
                                            try
                                            {
                                                System.Drawing.Image img = null;
                                                string fileName = System.IO.Path.GetFileName(componments.placeholder);
                                                string extension = System.IO.Path.GetExtension(componments.placeholder);
                                                string imgPath = PublicUtil.PicPath;
                                                // WebP images are cached under the same name with a
                                                // .jpg extension, so the cache check and the save
                                                // below both use the converted name.
                                                if (fileName.Contains(".webp"))
                                                {
                                                    //WEBP格式转JPG
                                                    fileName = fileName.Replace(extension, ".jpg");
                                                }
                                                // Only a missing cache file leads to a fetch. WebP
                                                // sources are converted with ImageConvertUtil, and
                                                // others are read through NewWebClient built with
                                                // 3000. The result is then saved so later receipts
                                                // read it from disk.
                                                if (System.IO.File.Exists(imgPath + "//" + fileName))
                                                {
                                                    img = StreamUtil.ReadImageFile(imgPath + "//" + fileName);
                                                }
                                                else
                                                {
                                                    if (componments.placeholder.Contains(".webp"))
                                                    {
                                                        img = ImageConvertUtil.ConvertWithImageMagick(componments.placeholder);
                                                    }
                                                    else
                                                    {
                                                        NewWebClient wc = new NewWebClient(3000);//注意用自己定义封装的请求方法
                                                        img = Image.FromStream(wc.OpenRead(componments.placeholder));
                                                    }

                                                    if (!System.IO.Directory.Exists(imgPath))
                                                    {
                                                        System.IO.Directory.CreateDirectory(imgPath);
                                                    }
                                                    img.Save(imgPath + "//" + fileName);
                                                }
                                                // An explicit width and height from the template are
                                                // used as given. If either is 0, the image's own
                                                // size is used, scaled down to the component width
                                                // when wider. For example, 600x300 with width 384
                                                // becomes 384x192.
                                                int w = componments.valueStyle.imgWidth;
                                                int h = componments.valueStyle.imgHeight;
                                                if (w == 0 || h == 0)
                                                {
                                                    w = img.Width;
                                                    h = img.Height;
                                                    int paperWidth2 = componments.width;
                                                    if (paperWidth2 < w)
                                                    {
                                                        h = System.Convert.ToInt32((System.Convert.ToDouble(paperWidth2) / System.Convert.ToDouble(w)) * System.Convert.ToDouble(h));
                                                        w = paperWidth2;
                                                    }
                                                }
                                                printer.NewRow();
                                                printer.PrintImage(img, componments.valueStyle.offset, w, h);
                                            }
                                            catch (Exception ee)
                                            {
                                                // Any failure to load, save or print the image is
                                                // only logged, and the rest of the receipt keeps
                                                // printing.
                                                Log.Info(ee.Message);
                                            }
                                        }
                                        else if (componments.label == "单号条形码")
                                        {
                                            // The order-number barcode is printed only for a shown
                                            // component with a non-empty placeholder, and the
                                            // placeholder value itself is not used.
                                            if (!componments.isShow || string.IsNullOrEmpty(componments.placeholder))
                                            {
                                                continue;
                                            }
                                            try
                                            {
                                                // The barcode encodes head.dh at a fixed 280 by 60
                                                // size and is printed centred. Generation errors are
                                                // logged and do not stop the copy.
                                                var barCodeTicket = ZXingHelper.Generate2(head.dh, 280, 60);
                                                printer.PrintImage(barCodeTicket, StringAlignment.Center, 280, 60);
                                            }
                                            catch (Exception ex)
                                            {
                                                Log.Info($"打印单号条形码异常{ex.Message}");
                                            }
                                        }
                                    }
                                    // This is the single row break after each component. Branches
                                    // that print their own trailing rows clear isFhong so no blank
                                    // line is added.
                                    if (isFhong)
                                    {
                                        printer.NewRow();
                                    }
                                }
                                // The row's separator line is drawn only when the last generic
                                // text component printed, since pt keeps that value across the
                                // row.
                                if (row.showLine && pt)
                                {
                                    printer.PrintLine(fontSize);
                                    printer.NewRow();
                                }
                            }
                        }
                        // Extra blank rows are made of a single space each so the printer advances
                        // the paper past the last content.
                        if (blank > 0)
                        {
                            for (int n = 0; n < blank; n++)
                            {
                                printer.NewRow();
                                printer.PrintText(" ", fontSize, StringAlignment.Near, 1F, 0, false, true);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure ends only this copy. The remaining copies still run, and
                        // br fails with the message added.
                        br.Success = false;
                        br.Message.Add($"打印异常{ex.Message}");
                        Log.Error("打印异常" + ex);
                    }
                    finally
                    {
                        // Each copy is finished even when it failed part way. Image mode writes a
                        // file named after the order number, and otherwise the job is sent with
                        // the caller's Param.
                        if ((wxpayResult != null) || output_image == "1")
                        {
                            printer.FinishImage(head.dh);
                        }
                        else
                        {
                            printer.Finish(template_old.Param);
                        }
                    }
                }
                // Reaching here means every copy ran. br.Success is still false if any copy raised
                // an error.
                return br;
            }
            catch (Exception ex)
            {
                // Setup failures add a message and fail the result.
                br.Success = false;
                br.Message.Add(ex.Message);
                Log.Error(ex);
            }
            return br;
        }
    }
}
