/*
 * Builds a printed checkout receipt from a Hashtable of sale data, using an online template whose
 * layout is JSON: modules, rows and components. The output goes to a printer, or to a PNG file for
 * WeChat-pay results or when image output is requested. Print_OnlineJzd first pulls the sale head,
 * lines, payments, member, order and payment results out of the table and loads pay types, member
 * balances and parameters. It then looks up the online template by the caller's id_online. For
 * each copy it walks the modules and renders each component: text through GetTemplateTextValue or
 * special cases, grids as a header plus one block per line item, and images, barcodes or QR codes.
 * State is shared across components through printer, moduleId, flag_jcdj, canNewLimit and
 * isDisplay, and every pass through the copy loop ends in a finally that calls Finish or
 * FinishImage.
 */
using DAL;
using Model;
using static Model.Enums;
using Model.Other;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using Utility;

namespace BLL
{
    public partial class PrinterOnlineBLL : BaseBLL
    {
        /// <summary>
        /// 门店打印
        /// </summary>
        /// <param name="ht"></param>
        /// <param name="template"></param>
        /// <param name="isTest"></param>
        /// <returns></returns>
        public BaseResult Print_OnlineJzd(Hashtable ht, Ts_Print_Template template, bool isTest = true)
        {
            // Errors inside the outer try are reported through this result rather than thrown: any
            // failure below sets Success to false and adds a message. Callers must therefore check
            // both Success and Message.
            BaseResult result = new BaseResult
            {
                Success = true
            };

            try
            {
                string title = string.Empty;
                Ts_Print_Config print_config = new Ts_Print_Config();
                string title_1 = string.Empty;

                // These start as empty objects so later code has something to read when "_head" is
                // absent. When "_head" is present, "_lines" and "_sks" are read from the same
                // table with as-casts, so a missing or wrongly typed entry yields null. Only sks
                // is reset to an empty list afterwards.
                Td_Pos_1 head = new Td_Pos_1();
                List<Line> lines = new List<Line>();
                List<Td_Pos_Sk> sks = new List<Td_Pos_Sk>();

                var test_model = "";
                Td_Ls_Dd_1 dd_1 = null;
                var is_gift = "";

                if (ht.ContainsKey("_refund"))
                {
                    is_gift = ht["_refund"].ToString();
                }

                if (ht.ContainsKey("_head"))
                {
                    head = ht["_head"] as Td_Pos_1;
                    lines = ht["_lines"] as List<Line>;
                    sks = ht["_sks"] as List<Td_Pos_Sk>;

                    if (sks == null)
                    {
                        sks = new List<Td_Pos_Sk>();
                    }
                }

                // An order record under "_dd_1" adds the delivery block at the #{zd_bz}
                // placeholder. It also stops the four-character trim applied to the 单号 text, which
                // runs only when dd_1 is null.
                if (ht.ContainsKey("_dd_1"))
                {
                    dd_1 = ht["_dd_1"] as Td_Ls_Dd_1;
                }

                // Stays "0" unless a member is known, in which case the use_morecardxf parameter
                // is read below. When it is "1", stored-value card payments print a masked card
                // number, the amount and the remaining balance.
                string set_use_morecardxf = "0";

                Member member = null;

                // A member passed by the caller is used as is. If none is passed but the sale head
                // carries id_hy, the member is loaded from the database further down.
                if (ht.ContainsKey("member"))
                {
                    member = ht["member"] as Member;
                }
                bool is_refund = false;
                // Type "buda" marks a reprint. It switches off the preview-delay block and is
                // passed to GetTemplateTextValue as is_refund.
                if (ht.ContainsKey("type") && ht["type"].ToString() == "buda")
                {
                    is_refund = true;
                }


                // A non-empty test_model text replaces the document-type caption that is added to
                // the ticket_name component on the first copy.
                if (ht.ContainsKey("test_model"))
                {
                    test_model = ht["test_model"].ToString();

                }

                WxPayResult wxpayResult = null;
                // A WeChat pay result switches output to an image file and also excludes this call
                // from the preview delay.
                if (ht.ContainsKey("_wxpayResult"))
                {
                    wxpayResult = ht["_wxpayResult"] as WxPayResult;

                }

                PayResultQuery payResult = null;
                // Only coupon_fee is read from this result. It adds a payment-discount line under
                // the subtotal detail.
                if (ht.ContainsKey("_payResult"))
                {
                    payResult = ht["_payResult"] as PayResultQuery;

                }

                var output_image = "0";
                // Any value other than "1" keeps normal printer output. "1" behaves like a WeChat
                // pay result and renders to a PNG file.
                if (ht.ContainsKey("output_image"))
                {
                    output_image = ht["output_image"].ToString();

                }

                // This mutates the caller's template object. template_online later refers to this
                // same object, so the printer created for each copy gets Style "1", printName
                // below picks up this PNG path, and the finally block calls FinishImage with
                // head.dh instead of Finish.
                if (wxpayResult != null || output_image == "1")
                {
                    template.Style = "1";//设置成文件输出
                    template.PrintName = AppDomain.CurrentDomain.BaseDirectory + "\\" + head.dh + ".png";//文件名生成
                }

                //付款方式

                List<Tb_Pay> pay_list = new Tb_PayBLL().Get();

                // When only the member id is known, a Member is assembled here. baseinfo comes
                // from GetItem. je, jf and timescard are copied from GetMemberById only when that
                // call succeeds and its Data is a Member; otherwise they keep their defaults.
                Baseinfo hy_detail = null;
                if (!string.IsNullOrEmpty(head.id_hy) && member == null)
                {
                    member = new Member();
                    hy_detail = new MemberBLL().GetItem(head.id_hy);

                    member.baseinfo = hy_detail;

                    var memberResult = new MemberBLL().GetMemberById(head.id_hy);

                    if (memberResult != null && memberResult.Success)
                    {

                        if (memberResult.Data is Member memberResultData)
                        {

                            member.je = memberResultData.je;
                            member.jf = memberResultData.jf;
                            member.timescard = memberResultData.timescard;

                        }

                    }

                }


                // The multi-card parameter is fetched only when a member exists, so anonymous
                // sales always keep "0" and print stored-value payments like any other payment.
                if (member != null)
                {
                    set_use_morecardxf = new Ts_ParmBLL().Get("use_morecardxf");
                }

                // This gates the takeaway-specific output further down. Each such branch prints
                // only when wm_Detail is non-null.
                Td_Ls_Dd_Wm wm_Detail = null;

                if (ht.ContainsKey("_title"))
                {
                    // The _title text is appended to the ticket caption in parentheses, after
                    // translation through GetLanguageText_print.
                    title_1 = ht["_title"].ToString();


                }

                List<Timescard_Query> timescardList = null;
                if (ht.ContainsKey("timescards_total"))
                {
                    // A count-card list under "timescards_total" prints a usage block, name then
                    // used and remaining counts, after the #{je_qm_czk} component.
                    timescardList = ht["timescards_total"] as List<Timescard_Query>;
                }

                //储值卡付款
                var czkid = pay_list.FirstOrDefault(t => t.flag_type == (int)PayType.储值卡付款)?.id;

                // Keeps only payments with the stored-value pay type whose id_hy matches the
                // member's baseinfo id. Without a member the right side is null, so only payments
                // with a null id_hy match. If no pay type is flagged as stored-value, czkid is
                // null and only payments with a null id_pay can match.
                List<Td_Pos_Sk> czq = sks == null ? null : sks.Where(t => t.id_pay == czkid && t.id_hy == member?.baseinfo?.id).ToList();

                // Stays -1 when no matching stored-value payment exists. Otherwise it is the sum
                // of je_ye passed through Digit; for example 30.5 and 19.5 give 50. The value is
                // handed to GetTemplateTextValue.
                decimal czk_balance = decimal.MinusOne;

                if (czq != null && czq.Count > 0)
                {
                    czk_balance = czq.Sum(t => t.je_ye).Digit(je_print_digit);
                }

                // Declared outside the copy loop, so the promotion detail block prints only on the
                // first copy that reaches it. On later copies the je_cxmj_detail component fails
                // that branch's test and falls through to the general text path.
                bool isTj = false;

                DateTime dt1 = DateTime.Now;
                var print_time = dt1.ToString("yyyy-MM-dd HH:mm:ss");

                // Captured before the template is swapped for the online one. It is therefore the
                // caller's printer name, or the PNG path set above.
                var printName = template.PrintName;

                // A missing printer name fails the call unless the caller's template Style is "2".
                // No printer is created in that case.
                if (string.IsNullOrEmpty(printName)
                        && template.Style != "2"
                     )
                { //预览打印不检查
                    result.Success = false;
                    result.Message.Add($"{title}未设置打印机");

                    return result;
                }



                // 58 maps to 58 mm and 76 to 76 mm. Every other size, including 80 and 0, falls
                // back to 80 mm.
                PaperWidth size = template.Size == 58 ? PaperWidth._58mm : template.Size == 76 ? PaperWidth._76mm : PaperWidth._80mm;
                // The font module for text is the base 9 plus fontSize minus 1. A size-3 text
                // component jumps to row_heigh3 (16), and grid cells use 16 for size 4.
                var row_heigh = 9;
                var row_heigh3 = 16;//super size


                // Count goes through ToString and TryParse, so a non-numeric or zero count prints
                // one copy. A count of 2 runs the copy loop twice.
                int.TryParse(template?.Count.ToString(), out var print_count);

                if (print_count == 0)
                {//默认1张
                    print_count = 1;
                }

                // Sleep is given in seconds and turned into milliseconds, so 3 becomes 3000. It is
                // applied only before the second and later copies.
                int.TryParse(template?.Sleep.ToString(), out var sleep);

                if (sleep > 0)
                {
                    sleep = 1000 * sleep;
                }


                // The number of blank rows appended at the end of every copy, each printed as a
                // single space.
                int.TryParse(template?.Blank.ToString(), out var blank);


                // Lang_print is set through the type name, so it is a static setting. It stays in
                // effect for later GetLanguageText_print calls beyond this method.
                LangUtil.Lang_print = template.id_lang ?? "";

                //如果是线上打印，则查询模板替换
                var template_online = template;

                // From here template is the online template found by the caller's id_online, which
                // supplies the layout in Attribute and the Style checks below. template_online
                // still holds the caller's object, which supplies the printer Style, FontFamily
                // and the Finish parameter.
                template = new Ts_Print_TemplateDAL(dbType).QueryJzdListById(new { id = template.id_online }).FirstOrDefault();

                if (template == null)
                {
                    result.Success = false;
                    result.Message.Add($"未找到{title}打印模板");

                    return result;
                }

                // The online template's Style "0" stops the call with a failed result before any
                // copy is printed.
                if (template.Style == "0")
                {
                    result.Success = false;
                    result.Message.Add($"设置的打印方式为不打印");

                    return result;
                }

                List<Tb_Spfl> spfl_list = null;
                // When this parameter is "1", the category list is loaded. Weighed items
                // (flag_czfs 1) in a category with flag_noprintzl 1 then print "-" in place of
                // quantity and price columns.
                var is_spfl_printzldj = new Ts_ParmBLL().Get("is_spfl_printzldj");

                if (is_spfl_printzldj == "1")
                {
                    spfl_list = new Tb_SpflBLL().GetList();
                }

                // There is no printer until the first copy. The delay block uses null-conditional
                // calls so it can run before one exists.
                var printer = (IPrinter)null;

                // The layout is a list of modules, each with rows of components. A JSON "null"
                // Attribute gives a null list, which stops the copy loop at the first pass.
                var printerLists = JsonConvert.DeserializeObject<List<PrintTemplateOnlineAttr>>(template?.Attribute);


                // One pass per copy. Each pass builds its own printer, and the try/catch/finally
                // makes a failed copy fail the result without stopping later copies.
                for (int i = 0; i < print_count; i++)
                {
                    try
                    {
                        #region 预览打印
                        // The preview delay applies only when all of these hold: the job is not a
                        // "buda" reprint, the delay is switched on, printName is not contained
                        // case-insensitively in pos_ysdy_unmc, the delay is over zero seconds, and
                        // output is not an image. An empty printName is contained in any string,
                        // so it never delays.
                        if (!is_refund && _posprintdelay.is_open_pos_ysdy //是否开启预览打印延时
                               && !_posprintdelay.pos_ysdy_unmc.ToLower().Contains((printName ?? "").ToLower()) //打印机在预览打印延时影响的范围内
                               && _posprintdelay.pos_ysdy_seconds > 0 //配置打印延时的时间大于0
                               && wxpayResult == null && output_image != "1")
                        {
                            // The delay is considered only when the stored
                            // printdelay_updateversiondate is present and more than five days in
                            // the past.
                            var lastpayversiondate = new Ts_LocalBLL().GetItem("printdelay_updateversiondate")?.value;
                            if (!string.IsNullOrEmpty(lastpayversiondate))
                            {
                                var date = Convert.ToDateTime(lastpayversiondate);
                                if (date.AddDays(5) < DateTime.Now)
                                {
                                    var isPrintYushou = true;

                                    // Any paid payment (flag_sk 1) whose pay type's flag_type is
                                    // listed in pos_ysdy_paytype cancels the delay for this copy.
                                    foreach (var sk in sks.Where(t => t.flag_sk == 1))
                                    {
                                        var pay_info = pay_list.FirstOrDefault(t => t.id == sk.id_pay);

                                        if (_posprintdelay.pos_ysdy_paytype.Any(a => a == pay_info?.flag_type))
                                        {
                                            isPrintYushou = false;
                                            break;
                                        }

                                    }

                                    // Random.Next(0, 100) gives 0 to 99, and the delay survives
                                    // only when the roll is not above pos_ysdy_zb. With
                                    // pos_ysdy_zb 30, rolls 0 to 30 keep it, 31 out of 100.
                                    if (isPrintYushou && new Random().Next(0, 100) > _posprintdelay.pos_ysdy_zb)
                                    {
                                        isPrintYushou = false;
                                    }

                                    if (isPrintYushou)
                                    {
                                        // Whatever is buffered on the current printer is finished
                                        // first. This does nothing on the first copy, where
                                        // printer is still null. The call then sleeps and creates
                                        // a fresh printer from the online template's Style, which
                                        // the regular printer created just after replaces.
                                        printer?.NewRow();
                                        printer?.Finish("");

                                        Log.Info($"printbll.print_jzd delay{_posprintdelay.pos_ysdy_seconds}s");

                                        Thread.Sleep(_posprintdelay.pos_ysdy_seconds * 1000);

                                        printer = new PrinterFactory().GetPrinter(printName, size, null, template.Style, template.FontFamily);

                                    }
                                }
                            }

                        }
                        #endregion

                        // A null layout ends the copy loop. The finally block still runs for this
                        // pass.
                        if (printerLists is null)
                            break;

                        // The pause separates copies only; the first copy starts at once.
                        if (i > 0)
                            Thread.Sleep(sleep);

                        // Created from the caller's template (template_online), so Style "1" set
                        // for image output takes effect here along with the caller's FontFamily.
                        printer = new PrinterFactory().GetPrinter(printName, size, null, template_online.Style, template_online.FontFamily);

                        // These values carry over between components and modules within a copy.
                        // isDisplay is set by GetTemplateTextValue and read for row separator
                        // lines. moduleId and flag_jcdj hold the last font module and bold flag.
                        // canNewLimit decides whether a NewRow follows each component.
                        var isDisplay = true;
                        var moduleId = 9;
                        var flag_jcdj = false; //是否加粗
                        var canNewLimit = true; //是否需要增加换行
                        foreach (var item in printerLists)
                        {
                            // Only module 4 has output before its rows. When the local
                            // print_sp_tax setting is "1" and any line has tax_rate_out above
                            // zero, a VAT table is printed using the font module and bold flag
                            // left by the previous component.
                            switch (item.moduleId)
                            {

                                case 4://餐饮
                                       //增加税种
                                    if (new Ts_LocalBLL().GetItem("print_sp_tax")?.value == "1")
                                    {
                                        if (lines.Any(a => a.tax_rate_out > 0))
                                        {
                                            // If the previous component suppressed its trailing
                                            // NewRow, a separator line and a new row come first so
                                            // the table starts on a clean line.
                                            if (!canNewLimit)
                                            {
                                                printer.PrintLine(row_heigh);
                                                printer.NewRow();
                                            }
                                            printer.PrintText("Net", moduleId, StringAlignment.Near, (float)0.34, 0, flag_jcdj, true);
                                            printer.PrintText("Vat%", moduleId, StringAlignment.Far, (float)0.33, (float)0.34, flag_jcdj, true);
                                            printer.PrintText("Vat", moduleId, StringAlignment.Far, (float)0.33, (float)0.67, flag_jcdj, true);

                                            printer.NewRow();


                                            // One row per distinct output tax rate. Net is the
                                            // summed je_ys minus the summed je_tax: two 20% lines
                                            // with je_ys 12 and 6 and je_tax 2 and 1 print Net 15,
                                            // 20%, Vat 3. Columns are 34%, 33% and 33% of the
                                            // width, starting at 0, 0.34 and 0.67.
                                            foreach (var tax in lines.Where(a => a.tax_rate_out > 0).GroupBy(d => d.tax_rate_out))
                                            {
                                                var je_Tax_colume = tax.Sum(a => a.je_tax).Digit(je_print_digit);
                                                var je_ys_colume = (tax.Sum(a => a.je_ys).Digit(je_print_digit) - je_Tax_colume).Digit(je_print_digit);
                                                printer.PrintText(je_ys_colume.Format_money_symbol(_pos_print_currency_symbol, _money_symbol), moduleId, StringAlignment.Near, (float)0.34, 0, flag_jcdj, true);
                                                printer.PrintText($"{tax.Key}%", moduleId, StringAlignment.Far, (float)0.33, (float)0.34, flag_jcdj, true);
                                                printer.PrintText(je_Tax_colume.Format_money_symbol(_pos_print_currency_symbol, _money_symbol), moduleId, StringAlignment.Far, (float)0.33, (float)0.67, flag_jcdj, true);
                                                printer.NewRow();
                                            }
                                            printer.PrintLine(row_heigh);
                                            printer.NewRow();

                                        }
                                    }
                                    break;
                            }
                            foreach (var row in item.rows)
                            {
                                // Values of 24 or more are divided down: 24 and 47 both become 2,
                                // and 48 becomes 3. The row object in the layout list is changed
                                // in place.
                                if (row.blankNumber >= 24)
                                {
                                    //由于匹量打印时,多处采用的是23 所以为了兼容 做处理
                                    row.blankNumber = row.blankNumber / 24 + 1;
                                }
                                foreach (var component in row.components)
                                {
                                    // Each component starts out wanting a trailing NewRow.
                                    // Placeholders containing pay_way_je or paihao suppress it,
                                    // and several branches below clear it after printing their own
                                    // rows.
                                    canNewLimit = true;
                                    var value = string.IsNullOrEmpty(component.placeholder) ? "" : component.placeholder.ToString();
                                    if (value.ToString().Contains("pay_way_je") || value.ToString().Contains("paihao"))
                                        canNewLimit = false;
                                    moduleId = row_heigh; // 9;
                                    // The font module follows fontSize, which defaults to "1":
                                    // size 1 gives 9, size 2 gives 10, and size 3 is forced to 16.
                                    // A non-numeric fontSize throws and fails the current copy.
                                    var columnHeight = int.Parse(component.valueStyle?.fontSize ?? "1");

                                    moduleId += columnHeight - 1;
                                    if (3 == columnHeight)
                                        moduleId = row_heigh3;
                                    if (component.type == "text")
                                    {
                                        // Hidden components are skipped. When printing for real
                                        // with takeaway details, module 2 also drops every
                                        // component whose placeholder lacks "rq". Skipping with
                                        // continue also skips the trailing NewRow.
                                        if (!component.isShow || (!isTest && wm_Detail is not null && item.moduleId == 2 && !value.Contains("rq")))
                                        {//打印的时候显示外卖信息
                                            continue;
                                        }

                                        // "" and "left" map to Near (0) and "center" to Center
                                        // (1). Anything else maps to Far (2), including "right"
                                        // and a missing valueStyle, since the null comparisons all
                                        // fail.
                                        var aligen = (StringAlignment)(component.valueStyle?.align == "" ? 0 : component.valueStyle?.align == "left" ? 0 : component.valueStyle?.align == "center" ? 1 : 2);
                                        flag_jcdj = component.valueStyle?.fontWeight == "bold";

                                        if (value.Contains("flag_type"))
                                            aligen = StringAlignment.Far;
                                        // The caption is added on the first copy only. The
                                        // component object lives in the layout list shared by all
                                        // copies, so appending on later copies would repeat the
                                        // text. bm_djlx LS020, LS030 and LS040 select return,
                                        // points-exchange and exchange captions; test_model
                                        // replaces them and title_1 is appended.
                                        if (value.Contains("ticket_name") && i == 0)//打印几份小票，打印退款只打印一次
                                        {
                                            string setminusno = string.Empty;

                                            switch (head.bm_djlx)
                                            {
                                                case "LS020":

                                                    setminusno = LangUtil.GetLanguageText_print("退货打印");
                                                    break;
                                                case "LS030":

                                                    setminusno = LangUtil.GetLanguageText_print("积分兑换打印");
                                                    break;
                                                case "LS040":
                                                    setminusno = LangUtil.GetLanguageText_print("换货打印");
                                                    break;

                                            }

                                            if (!string.IsNullOrEmpty(test_model))
                                            {
                                                setminusno = LangUtil.GetLanguageText_print(test_model);

                                            }

                                            if (!string.IsNullOrEmpty(title_1))
                                            {
                                                setminusno += $"({LangUtil.GetLanguageText_print(title_1)})";
                                            }

                                            if (!string.IsNullOrEmpty(setminusno))
                                            {

                                                // A visible component gets the caption on a new line
                                                // after its value. A hidden one is made visible with
                                                // the caption as its only value.
                                                if (component.isShow)
                                                {
                                                    component.value += $"\n{setminusno}";
                                                }
                                                else
                                                {
                                                    component.isShow = true;
                                                    component.value = setminusno;

                                                }

                                            }

                                        }

                                        // Payment detail prints only when the component is visible
                                        // and this is not a test print. A positive je_fy_ps adds a
                                        // freight line first, formatted like other amounts.
                                        if (value.Contains("je_zfxj_detail") && component.isShow && !isTest)//小计明细
                                        {
                                            if (head.je_fy_ps > 0)
                                            {
                                                printer.PrintText($"{LangUtil.GetLanguageText_print("运费")}:{head.je_fy_ps.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}", moduleId, StringAlignment.Near, 1, 0, flag_jcdj, true);
                                                printer.NewRow();
                                            }
                                            if (wm_Detail != null)
                                            {
                                                printer.PrintText($"{LangUtil.GetLanguageText_print("付款")} {sks.Sum(t => t.je).Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}", moduleId, StringAlignment.Near, 1, 0, flag_jcdj, true);


                                            }
                                            else
                                            {
                                                // A 付款 heading is followed by one line per paid
                                                // payment (flag_sk 1), named from the matching pay
                                                // type.
                                                printer.PrintText($"{LangUtil.GetLanguageText_print("付款")}", moduleId, StringAlignment.Near, 1, 0, flag_jcdj, true);
                                                aligen = (StringAlignment)(component.valueStyle?.align == "" ? 0 : component.valueStyle?.align == "left" ? 0 : component.valueStyle?.align == "center" ? 1 : 2);
                                                foreach (var item1 in sks?.Where(t => t.flag_sk == 1))
                                                {
                                                    var pay_info = pay_list.FirstOrDefault(t => t.id == item1.id_pay);

                                                    //如果是储值卡 要显示卡号
                                                    if (pay_info.flag_type == (int)PayType.储值卡付款 && set_use_morecardxf == "1")
                                                    {
                                                        // Card numbers longer than four characters keep only
                                                        // the last four, so "1234567890" prints
                                                        // "******7890". Shorter numbers print unchanged.
                                                        // Each such payment prints card number, amount and
                                                        // its je_ye balance on separate rows.
                                                        if (item1.membercard != "")
                                                        {
                                                            string s = item1.membercard;

                                                            //如果s不为空，且长度大于4，则将s长度减4个，全部替换“*”
                                                            if (!string.IsNullOrEmpty(s) && s.Length > 4)
                                                            {
                                                                int l = s.Substring(0, s.Length - 4).Length;

                                                                System.Text.StringBuilder result1 = new();

                                                                for (int j = 0; j < l; j++)
                                                                {
                                                                    result1.Append("*");
                                                                }

                                                                result1.Append(s.Substring(s.Length - 4, 4));

                                                                s = result1.ToString();
                                                            }

                                                            printer.NewRow();
                                                            printer.PrintText($"{LangUtil.GetLanguageText_print("卡号")}:{s}", moduleId, aligen, 1, 0, flag_jcdj, true);
                                                            printer.NewRow();
                                                            printer.PrintText($"{pay_info?.mc} {item1.je.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}", moduleId, aligen, 1, 0, flag_jcdj, true);
                                                            printer.NewRow();
                                                            printer.PrintText($"{LangUtil.GetLanguageText_print("余额")}:{item1.je_ye.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}", moduleId, aligen, 1, 0, flag_jcdj, true);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        printer.NewRow();
                                                        printer.PrintText($"{pay_info?.mc} {item1.je.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}", moduleId, aligen, 1, 0, flag_jcdj, true);
                                                    }

                                                }

                                                // coupon_fee is a string divided by 100 before
                                                // printing, so "150" prints 1.5 after Digit with
                                                // je_digit. Zero, negative and non-numeric values
                                                // print nothing.
                                                if (payResult != null && !string.IsNullOrEmpty(payResult.coupon_fee) && decimal.TryParse(payResult.coupon_fee, out var coupon_fee))
                                                {
                                                    if (coupon_fee > 0)
                                                    {
                                                        string zhifuyouhui = LangUtil.GetLanguageText_print("支付优惠");

                                                        // With flag_payment_use_hyid "1", a non-empty
                                                        // print_zfyh_title local setting replaces the
                                                        // default 支付优惠 label.
                                                        if (flag_payment_use_hyid == "1")
                                                        {
                                                            //指定的优惠券会员集
                                                            string zhifuyouhui_flag = ts_locals
                                                                .FirstOrDefault(a => a.bm == "print_zfyh_title")?.value;
                                                            if (!string.IsNullOrEmpty(zhifuyouhui_flag))
                                                            {
                                                                zhifuyouhui = zhifuyouhui_flag;
                                                            }

                                                        }

                                                        printer.NewRow();
                                                        printer.PrintText($"{zhifuyouhui}:{(coupon_fee / 100).Digit(je_digit)}", moduleId, aligen, 1, 0, flag_jcdj, true);

                                                    }
                                                }



                                                // The payment list ends its own rows, so the
                                                // component adds no NewRow. In the takeaway path the
                                                // flag stays true and one NewRow follows.
                                                canNewLimit = false;
                                            }

                                        }
                                        else if (value.Contains("je_zfzl_detail") && component.isShow && !isTest)//支付找零明细
                                        {
                                            // Stored change je_cl is printed when positive. The
                                            // change line shows je_zh minus je_cl: je_zh 5 and
                                            // je_cl 1 print 存零 1 and 找零 4. A non-empty user_label
                                            // replaces the 找零 text.
                                            if (head.je_cl > 0)
                                            {
                                                if (component.isShow)
                                                {
                                                    aligen = (StringAlignment)(component.valueStyle?.align == "" ? 0 : component.valueStyle?.align == "left" ? 0 : component.valueStyle?.align == "center" ? 1 : 2);
                                                    printer.NewRow();
                                                    printer.PrintText($"{LangUtil.GetLanguageText_print("存零")} {head.je_cl.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}", moduleId, aligen, 1, 0, flag_jcdj, true);
                                                }
                                            }
                                            if (head.je_zh - head.je_cl > 0)
                                            {
                                                if (component.isShow)
                                                {
                                                    aligen = (StringAlignment)(component.valueStyle?.align == "" ? 0 : component.valueStyle?.align == "left" ? 0 : component.valueStyle?.align == "center" ? 1 : 2);
                                                    printer.NewRow();
                                                    printer.PrintText($"{(component.user_label == "" ? LangUtil.GetLanguageText_print("找零") : component.user_label)} {(head.je_zh - head.je_cl).Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}", moduleId, aligen, 1, 0, flag_jcdj, true);
                                                }
                                            }
                                        }
                                        else if (value.Contains("je_zfzl_detail"))
                                        {
                                            // In test prints or when hidden, the change detail
                                            // prints nothing and suppresses the component's
                                            // NewRow.
                                            canNewLimit = false;
                                        }
                                        else if (value.Contains("je_cxmj_detail") && !isTest && !isTj)//促销明细
                                        {
                                            // isTj is set before anything prints, so the block
                                            // runs once per call even across copies. Promotions
                                            // are collected by rulename_cx (summing je_yh_cx) and
                                            // then by rulename_cx_zsz (summing je_yh_cx_zsz),
                                            // skipping empty names.
                                            isTj = true;

                                            var cx_zsz = lines.Where(a => !string.IsNullOrEmpty(a.rulename_cx_zsz))
                                            .GroupBy(d => d.rulename_cx_zsz);

                                            var cx_line = lines.Where(a => !string.IsNullOrEmpty(a.rulename_cx))
                                            .GroupBy(d => d.rulename_cx);

                                            List<cx_info> list_cx = new List<cx_info>();

                                            foreach (var item2 in cx_line)
                                            {
                                                if (!string.IsNullOrEmpty(item2.Key))
                                                {
                                                    list_cx.Add(new cx_info
                                                    {
                                                        cx_name = item2.Key,
                                                        cx_je = item2.Sum(a => a.je_yh_cx),
                                                    });
                                                }
                                            }

                                            foreach (var item2 in cx_zsz)
                                            {
                                                if (!string.IsNullOrEmpty(item2.Key))
                                                {
                                                    list_cx.Add(new cx_info
                                                    {
                                                        cx_name = item2.Key,
                                                        cx_je = item2.Sum(a => a.je_yh_cx_zsz),
                                                    });
                                                }
                                            }

                                            var index = 0;
                                            canNewLimit = false;
                                            if (list_cx != null && list_cx.Count() > 0)
                                            {
                                                // The label is split around parentheses. "A(B)C"
                                                // gives prefix "A", taken before the first "(", and
                                                // suffix "C", taken after the last ")". Without the
                                                // brackets, translated defaults are used.
                                                var my_yuxuan = string.IsNullOrEmpty(component.user_label) == false && component.user_label.Contains("(")
                                                    ? component.user_label.Split('(')[0] : LangUtil.GetLanguageText_print("您已享受");
                                                var my_cuxiao = string.IsNullOrEmpty(component.user_label) == false && component.user_label.Contains(")")
                                                    ? component.user_label.Split(')').LastOrDefault() :
                                                    LangUtil.GetLanguageText_print("促销");
                                                var my_cuxiao_money = LangUtil.GetLanguageText_print("优惠金额");

                                                // The money label is taken from the first component
                                                // of the first row in this module that holds
                                                // #{je_cxyh_detail}.
                                                var cuxiao = item.rows.FirstOrDefault(a => a.components.Any(c => c.placeholder == "#{je_cxyh_detail}"));
                                                if (cuxiao != null)
                                                {
                                                    my_cuxiao_money = cuxiao.components[0].user_label;
                                                }

                                                foreach (var item2 in list_cx)
                                                {
                                                    // Promotions after the first are separated by a
                                                    // line. Only the exact label 您已享受(品类满减)促销 uses the
                                                    // prefix(name)suffix form; any other label prints as
                                                    // label:name.
                                                    if (index != 0)
                                                    {
                                                        printer.NewRow();
                                                        printer.PrintLine(row_heigh);
                                                        printer.NewRow();
                                                    }
                                                    index++;
                                                    //您已享受（品类满减）促销 格式
                                                    if (component.user_label == "您已享受(品类满减)促销")
                                                    {
                                                        printer.PrintText(my_yuxuan + "(" + LangUtil.GetLanguageText_print(item2.cx_name) + ")" + my_cuxiao, moduleId, aligen, 1, 0, flag_jcdj, true);

                                                    }
                                                    else
                                                    {
                                                        printer.PrintText(component.user_label + ":" + LangUtil.GetLanguageText_print(item2.cx_name), moduleId, aligen, 1, 0, flag_jcdj, true);
                                                    }
                                                    printer.NewRow();
                                                    printer.PrintText(my_cuxiao_money + ":" + (item2.cx_je.Digit(je_print_digit)).Format_money_symbol(_pos_print_currency_symbol, _money_symbol), moduleId, aligen, 1, 0, flag_jcdj, true);
                                                    canNewLimit = true;
                                                }

                                                // With at least one promotion, canNewLimit ends true
                                                // and a line closes the block. With none, nothing
                                                // prints and the component adds no NewRow.
                                                printer.NewRow();
                                                printer.PrintLine(row_heigh);

                                            }
                                        }
                                        else
                                        {
                                            // With takeaway details, each discount label prints in
                                            // brackets before the quantity total, followed by a
                                            // separator line.
                                            if (value.Contains("sl_total") && !isTest && wm_Detail != null)//外卖总的定制菜信息不打印
                                            {
                                                foreach (var lable in wm_Detail.discounts)
                                                {
                                                    printer.NewRow();
                                                    printer.PrintText($"[{lable}]", row_heigh, StringAlignment.Near, 1, 0, flag_jcdj, true);
                                                }

                                                printer.NewRow();
                                                printer.PrintLine(row_heigh);
                                                printer.NewRow();
                                            }

                                            // A 自定义内容 component with takeaway details prints
                                            // receiver, address and each comma-separated part of
                                            // userNote on its own row.
                                            if (component.label == "自定义内容" && !isTest && wm_Detail != null)
                                            {
                                                printer.NewRow();
                                                printer.PrintText($"{wm_Detail.shr}", moduleId, StringAlignment.Near, 1, 0, flag_jcdj, true);
                                                printer.NewRow();
                                                printer.PrintText($"{wm_Detail.shr_address}", moduleId, StringAlignment.Near, 1, 0, flag_jcdj, true);

                                                foreach (var note in wm_Detail.userNote.Split(','))
                                                {
                                                    printer.NewRow();
                                                    printer.PrintText($"{note}", moduleId, StringAlignment.Near, 1, 0, flag_jcdj, true);
                                                }
                                                printer.NewRow();
                                            }

                                            // With an order record, #{zd_bz} gets order number,
                                            // receiver, phone and address, with address newlines
                                            // turned into spaces. Delivery fee is added when
                                            // positive and carrier name when not "". The component
                                            // then still goes through the general text path below.
                                            if (component.placeholder == "#{zd_bz}" && dd_1 != null)
                                            {
                                                printer.NewRow();
                                                printer.PrintText($"{LangUtil.GetLanguageText_print("订单号")}:{dd_1.dh}", moduleId, aligen, 1, 0, flag_jcdj, true);
                                                printer.NewRow();
                                                printer.PrintText($"{LangUtil.GetLanguageText_print("收货人")}:{dd_1.shr}", moduleId, aligen, 1, 0, flag_jcdj, true);
                                                printer.NewRow();
                                                printer.PrintText($"{LangUtil.GetLanguageText_print("电话")}:{ dd_1.shr_phone}", moduleId, aligen, 1, 0, flag_jcdj, true);
                                                printer.NewRow();
                                                printer.PrintText($"{LangUtil.GetLanguageText_print("地址")}:{ dd_1.shr_address.Replace("\n", " ")}", moduleId, aligen, 1, 0, flag_jcdj, true);

                                                if (dd_1.je_fy_ps > 0)
                                                {
                                                    printer.NewRow();
                                                    printer.PrintText($"{LangUtil.GetLanguageText_print("配送费")}:{dd_1.je_fy_ps}", moduleId, aligen, 1, 0, flag_jcdj, true);
                                                }

                                                if (dd_1.fs_wl_mc != "")
                                                {
                                                    printer.NewRow();
                                                    printer.PrintText($"{LangUtil.GetLanguageText_print("配送")}:{dd_1.fs_wl_mc}", moduleId, aligen, 1, 0, flag_jcdj, true);

                                                }

                                                printer.NewRow();
                                            }

                                            // The general path: GetTemplateTextValue builds the
                                            // text and sets isDisplay, which the row separator
                                            // check reads later.
                                            var text_label = GetTemplateTextValue(head, lines, sks, component, member, czk_balance, out isDisplay, isTest, is_refund);
                                            // Without an order record, a 单号 text containing
                                            // exactly one ':' or one full-width '：' loses the
                                            // first four characters after it, and is rejoined with
                                            // ':'. "No:ABCD1234" becomes "No:1234". Fewer than
                                            // four characters after the colon throws and fails the
                                            // copy.
                                            if (component.label == "单号" && dd_1 == null)
                                            {
                                                if (text_label.Split(':').Length == 2)
                                                {
                                                    text_label = text_label.Split(':')[0] + ":" + text_label.Split(':')[1].Substring(4);
                                                }
                                                if (text_label.Split('：').Length == 2)
                                                {
                                                    text_label = text_label.Split('：')[0] + ":" + text_label.Split('：')[1].Substring(4);
                                                }
                                            }

                                            if (isDisplay && text_label != "")
                                            {
                                                // Multi-line text is printed piece by piece, with a
                                                // NewRow between pieces but not after the last; the
                                                // component-level NewRow ends the final line. Empty
                                                // or hidden text suppresses that NewRow.
                                                if (text_label.IndexOf("\n") == -1)
                                                {
                                                    printer.PrintText(text_label, moduleId, aligen, 1, 0, flag_jcdj, true);
                                                }
                                                else
                                                {
                                                    var text_label_list = text_label.Split('\n');
                                                    for (int j = 0; j < text_label_list.Length; j++)
                                                    {
                                                        printer.PrintText(text_label_list[j], moduleId, aligen, 1, 0, flag_jcdj, true);

                                                        if (j < text_label_list.Length - 1)
                                                        {
                                                            printer.NewRow();
                                                        }

                                                    }
                                                }
                                            }
                                            else
                                            {
                                                canNewLimit = false;
                                            }

                                            #region 是否是储值卡

                                            if (component.placeholder == "#{je_qm_czk}")
                                            {

                                                // Normal and gift stored-value balances are printed
                                                // only when the member's je is loaded and the layout
                                                // has neither a je_qm_zc nor a je_qm_zs placeholder.
                                                if (member?.je != null && !template.Attribute.Contains("je_qm_zc")
                                                        && !template.Attribute.Contains("je_qm_zs"))
                                                {//储值卡正常余额
                                                    printer.NewRow();
                                                    printer.PrintText($"{LangUtil.GetLanguageText_print("储值卡正常余额")}:{member.je.je_qm.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}", moduleId, aligen, 1, 0, flag_jcdj, true);
                                                    printer.NewRow();
                                                    printer.PrintText($"{LangUtil.GetLanguageText_print("储值卡赠送余额")}:{member.je.je_qm_zs.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}", moduleId, aligen, 1, 0, flag_jcdj, true);
                                                }

                                                if (timescardList is not null)
                                                {
                                                    // Each count card prints its name, then used and
                                                    // remaining counts formatted with "0.##", so 2.50
                                                    // prints 2.5.
                                                    foreach (var item2 in timescardList)
                                                    {
                                                        printer.PrintText($"{LangUtil.GetLanguageText_print("次卡消费")}:{item2.timecard_name}", moduleId, StringAlignment.Near, 1, 0, flag_jcdj, true);
                                                        printer.NewRow();
                                                        printer.PrintText($"{LangUtil.GetLanguageText_print("当前消费")}:{item2.num_total.ToString("0.##")}{LangUtil.GetLanguageText_print("次")}" +
                                                            $"  {LangUtil.GetLanguageText_print("剩余")}:{item2.times_qm_total.ToString("0.##")}{LangUtil.GetLanguageText_print("次")}", moduleId, StringAlignment.Near, 1, 0, flag_jcdj, true);
                                                        printer.NewRow();
                                                    }
                                                }
                                            }


                                            #endregion

                                        }
                                    }
                                    else if (component.type == "gridShowChildren")
                                    {
                                        //将当前gridshow 下为空的列 小票中不予显示
                                        foreach (var detlist in component.thead.tableRowSet)
                                        {
                                            // flagTitle is overwritten for every column, so after
                                            // the loop it reflects only the last column. A header
                                            // row whose final column value is empty gets all its
                                            // columns hidden.
                                            var flagTitle = false;
                                            foreach (var detlist2 in detlist.columnSet)
                                            {
                                                if (string.IsNullOrEmpty(detlist2.value))
                                                {
                                                    flagTitle = true;
                                                }
                                                else
                                                {
                                                    flagTitle = false;
                                                }
                                            }

                                            if (flagTitle)
                                            {
                                                detlist.columnSet.Foreach(a => a.isShow = false);
                                            }
                                        }

                                        // j_column counts header rows. Once the first row has
                                        // printed a visible cell, the first visible cell of the
                                        // second row starts a new line. Offsets restart at 0 for
                                        // each header row.
                                        var j_column = 0;
                                        var isPrintLine = false;
                                        foreach (var th in component.thead.tableRowSet)
                                        {
                                            j_column++;
                                            var columnposition = (float)0;
                                            foreach (var th1 in th.columnSet)
                                            {
                                                if (th1.isShow)
                                                {
                                                    if (j_column == 2 && isPrintLine == true)
                                                    {
                                                        isPrintLine = false == isPrintLine;
                                                        printer.NewRow();
                                                    }
                                                    if (j_column == 1)
                                                    {
                                                        isPrintLine = true;
                                                    }
                                                    // Header font modules differ from text components:
                                                    // size 3 gives 11 and only size 4 jumps to 16.
                                                    var columnHeight1 = int.Parse(th1.valueStyle?.fontSize ?? "1");
                                                    var moduleId2 = row_heigh;  //9;
                                                    moduleId2 += columnHeight1 - 1;
                                                    if (4 == columnHeight1) moduleId2 = row_heigh3;
                                                    var streaming = (StringAlignment)(th1.valueStyle?.align == "" ? 0 : th1.valueStyle?.align == "left" ? 0 : th1.valueStyle?.align == "center" ? 1 : 2);
                                                    flag_jcdj = th1.valueStyle?.fontWeight == "bold";
                                                    // Widths are percentages, so "30" becomes 0.3 of the
                                                    // paper. Each visible cell starts where the previous
                                                    // one ended.
                                                    var w = float.Parse(th1.width) / 100;//显示宽度
                                                    printer.PrintText(th1.value, moduleId2, streaming, w, columnposition, flag_jcdj, true);
                                                    columnposition += w;
                                                }
                                            }
                                        }

                                        #region 新增条线指令 用来控制样式   2023/02/21
                                        // A separator line always follows the header, visible or
                                        // not.
                                        printer.NewRow();
                                        printer.PrintLine(row_heigh);
                                        printer.NewRow();
                                        #endregion

                                        // Test prints show the template's own body values. Each
                                        // width is divided by the sum of the first header row's
                                        // widths, so 60, 20 and 20 give 0.6, 0.2 and 0.2. The
                                        // first column aligns Near and the rest Far.
                                        if (isTest)
                                        {
                                            float column_height = 0;
                                            column_height = 0;
                                            foreach (var tbody in component.tbody.tableRowSet)
                                            {
                                                j_column = 1;
                                                foreach (var tbody1 in tbody.columnSet)
                                                {
                                                    if (tbody1.isShow)
                                                    {
                                                        var columnHeight1 = int.Parse(tbody1.valueStyle?.fontSize ?? "1");
                                                        var moduleId2 = row_heigh;  //9;
                                                        moduleId2 += columnHeight1 - 1;
                                                        if (4 == columnHeight1) moduleId2 = row_heigh3;
                                                        var streaming = (StringAlignment)(j_column == 1 ? 0 : 2);
                                                        flag_jcdj = tbody1.valueStyle?.fontWeight == "bold";


                                                        var columnwidth = 1f * (float.Parse(tbody1.width) / component.thead.tableRowSet[0].columnSet.Sum(s => float.Parse(s.width)));
                                                        //当只有2列的时候并且值为0.2时的定制处理
                                                        if (columnwidth == 0.6f)
                                                        {
                                                            // Continuing 60/20/20: the first column shrinks to
                                                            // 0.55. A 0.2 second column starts at 0.55, and a
                                                            // 0.2 third column starts at 0.75 and widens to
                                                            // 0.25.
                                                            columnwidth = 0.55f;
                                                        }

                                                        if (j_column == 2 && columnwidth == 0.2f)
                                                        {
                                                            column_height = 0.55f;
                                                        }

                                                        if (j_column == 3 && columnwidth == 0.2f)
                                                        {
                                                            column_height = 0.75f;
                                                            columnwidth = 0.25f;
                                                        }

                                                        printer.PrintText(tbody1.value, moduleId2, streaming, columnwidth, column_height, flag_jcdj, true);

                                                        j_column++;
                                                    }

                                                }
                                                printer.NewRow();
                                            }

                                        }
                                        else
                                        {
                                            // Stops at the first body row that has a column
                                            // labelled 单品备注.
                                            Columnset1 noteInfo = null;

                                            foreach (var tbody in component.tbody.tableRowSet)
                                            {
                                                noteInfo = tbody.columnSet.FirstOrDefault(s => s.label == "单品备注");
                                                if (noteInfo is not null)
                                                {
                                                    break;
                                                }
                                            }

                                            var isShw = noteInfo?.isShow;

                                            // column_height is the horizontal offset as a fraction
                                            // of the paper width, not a height. moduleId2 holds
                                            // the last cell's font module for the change, discount
                                            // and remark rows after each item.
                                            float column_height = 0;
                                            var column_num = 0;
                                            var moduleId2 = row_heigh;  //9;
                                            {

                                                // Every sale line prints one row per non-empty body
                                                // row of the grid. Second and later rows start on a
                                                // new line with the offset reset to 0.
                                                foreach (var item2 in lines)
                                                {
                                                    column_num = 0;
                                                    foreach (var tbody in component.tbody.tableRowSet)
                                                    {
                                                        if (tbody.columnSet.Count() > 0)
                                                        {
                                                            column_num++;

                                                            if (column_num > 1)
                                                            {
                                                                column_height = 0;
                                                                printer.NewRow();

                                                            }

                                                            // Passed as PrintText's last argument. It is set to
                                                            // false for good_name without auto_wrap and for bz,
                                                            // color, size and je_yh_all, and stays true for
                                                            // other keys.
                                                            var newrow_no = true;
                                                            foreach (var tbody1 in tbody.columnSet)
                                                            {
                                                                newrow_no = true;
                                                                var text_column = "";
                                                                //将label替换成占位符 目的是防止配置的其他数值情况影响循环  20230216
                                                                var para_column = tbody1.placeholder?.Replace("#{", "").Replace("}", "");
                                                                // The placeholder without its #{ } wrapper selects
                                                                // the value, so "#{sl}" gives "sl".
                                                                switch (para_column)
                                                                {
                                                                    // At most one prefix is added, checked in this
                                                                    // order: special price (dj_tj positive and different
                                                                    // from dj_ls) gives 特, then promotion discount 促,
                                                                    // then gift 赠, then a prize redemption record 兑奖.
                                                                    case "good_name":
                                                                        text_column = item2.mc;

                                                                        if (item2.dj_tj > 0 && item2.dj_tj != item2.dj_ls)
                                                                        {
                                                                            text_column = "(" + LangUtil.GetLanguageText_print("特") + ")" + text_column; ;

                                                                        }
                                                                        else if (item2.je_yh_cx > 0)
                                                                        {
                                                                            text_column = "(" + LangUtil.GetLanguageText_print("促") + ")" + text_column; ;
                                                                        }
                                                                        else if (item2.flag_zs)
                                                                        {

                                                                            text_column = "(" + LangUtil.GetLanguageText_print("赠") + ")" + text_column; ;
                                                                        }
                                                                        else if (!string.IsNullOrEmpty(item2.spcashinfo))
                                                                        {

                                                                            text_column = "(" + LangUtil.GetLanguageText_print("兑奖") + ")" + text_column; ;
                                                                        }

                                                                        if (tbody1.auto_wrap)
                                                                        {
                                                                            break;
                                                                        }
                                                                        newrow_no = false;
                                                                        break;
                                                                    // Quantity prints "-" for weighed items in a
                                                                    // no-print category. Non-weighed quantities drop
                                                                    // trailing zeros with "0.####", so 2.500 prints 2.5;
                                                                    // weighed quantities keep Digit's output as is.
                                                                    case "sl":
                                                                        var sl_valueshow = true;
                                                                        //增加分类打印数量控制
                                                                        if (is_spfl_printzldj == "1" && item2.flag_czfs == 1 && spfl_list != null)
                                                                        {
                                                                            var hj_spfl = spfl_list.FirstOrDefault(a => a.id == item2.id_spfl);
                                                                            if (hj_spfl != null && hj_spfl.flag_noprintzl == 1)
                                                                            {

                                                                                sl_valueshow = false;
                                                                                Log.Info($"分类 {hj_spfl.mc}设置不打印单价数量");
                                                                            }
                                                                        }


                                                                        if (sl_valueshow)
                                                                        {
                                                                            string slText = item2.sl.Digit(sl_print_digit).ToString();

                                                                            if (item2.flag_czfs != (int)FlagCzfs.按重量)
                                                                            {

                                                                                slText = item2.sl.Digit(sl_print_digit).ToString("0.####");
                                                                            }
                                                                            text_column = $"{slText}";
                                                                        }
                                                                        else
                                                                        {
                                                                            text_column = "-";
                                                                        }

                                                                        break;
                                                                    // Prints the special price when dj_tj is positive,
                                                                    // otherwise dj, unless the category hides it.
                                                                    case "dj":
                                                                        var dj_valueshow = true;
                                                                        if (is_spfl_printzldj == "1" && item2.flag_czfs == 1 && spfl_list != null)
                                                                        {
                                                                            var hj_spfl = spfl_list.FirstOrDefault(a => a.id == item2.id_spfl);
                                                                            if (hj_spfl != null && hj_spfl.flag_noprintzl == 1)
                                                                            {

                                                                                dj_valueshow = false;
                                                                                Log.Info($"分类 {hj_spfl.mc}设置不打印单价");
                                                                            }
                                                                        }

                                                                        if (dj_valueshow)
                                                                        {
                                                                            text_column = item2.dj_tj > 0 ?
                                                                            $"{item2.dj_tj.Digit(dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}" :
                                                                            $"{item2.dj.Digit(dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}";
                                                                        }
                                                                        else
                                                                        {
                                                                            text_column = "-";
                                                                        }

                                                                        break;
                                                                    case "je":
                                                                        text_column = $"{(item2.je_ys).Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}";
                                                                        break;
                                                                    // With editState, the column alias is printed before
                                                                    // the original price.
                                                                    case "dj_ls":

                                                                        var dj_ls_valueshow = true;
                                                                        if (is_spfl_printzldj == "1" && item2.flag_czfs == 1 && spfl_list != null)
                                                                        {
                                                                            var hj_spfl = spfl_list.FirstOrDefault(a => a.id == item2.id_spfl);
                                                                            if (hj_spfl != null && hj_spfl.flag_noprintzl == 1)
                                                                            {

                                                                                dj_ls_valueshow = false;
                                                                                Log.Info($"分类 {hj_spfl.mc}设置不打印原价");
                                                                            }
                                                                        }

                                                                        if (dj_ls_valueshow)
                                                                            text_column = $"{(tbody1.editState ? tbody1.alias : "")}{(item2.dj_ls).Digit(dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}";
                                                                        else
                                                                            text_column = "-";

                                                                        break;
                                                                    case "dj_zk":
                                                                        // A discount of 1 prints a blank. Otherwise it
                                                                        // prints in tenths, so zk 0.85 prints 8.5折.
                                                                        text_column = item2.zk == 1 ? " " : $"{(item2.zk * 10).ToString("0.####")}折";
                                                                        break;

                                                                    case "je_zk":
                                                                        // Amount after discount is je times zk. The je_zk_yh
                                                                        // case prints the discount portion, je times (1 -
                                                                        // zk): je 100 with zk 0.85 gives 15.
                                                                        text_column = $"{((item2.je * item2.zk).Digit(je_print_digit)).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}".ToString();
                                                                        break;
                                                                    case "barcode":
                                                                        text_column = item2.barcode == null ? "" : $"{(item2.barcode)}";
                                                                        break;
                                                                    case "dw":
                                                                        text_column = $"{(item2.dw)}";
                                                                        break;
                                                                    case "xh":
                                                                        // The row number is followed by a dot, so 3 prints
                                                                        // "3.".
                                                                        text_column = $"{(item2.xh)}.";
                                                                        break;
                                                                    case "bm":
                                                                        text_column = $"{(item2.bm)}";
                                                                        break;
                                                                    case "gg":
                                                                        text_column = $"{(item2.gg)}";
                                                                        break;
                                                                    case "je_yh_total":
                                                                        text_column = $"{(item2.je_yh_total.Digit(je_print_digit)).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}".ToString();
                                                                        break;
                                                                    case "je_zk_yh":
                                                                        text_column = $"{(item2.je * (1 - item2.zk)).Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}".ToString();
                                                                        break;
                                                                    case "je_yh":
                                                                        text_column = $"{(item2.je_yh.Digit(je_print_digit)).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}".ToString();
                                                                        break;
                                                                    case "bz":
                                                                        text_column = item2.bz?.ToString();
                                                                        // Only the text before the first "###" is printed. A
                                                                        // null remark skips the split.
                                                                        if (item2.bz != null && item2.bz.Contains("###"))
                                                                        {
                                                                            text_column = text_column.Split(new string[] { "###" }, StringSplitOptions.None)[0];
                                                                        }

                                                                        newrow_no = false;
                                                                        break;
                                                                    case "color":
                                                                        text_column = item2.color;
                                                                        newrow_no = false;
                                                                        break;
                                                                    case "size":
                                                                        text_column = item2.size;
                                                                        newrow_no = false;
                                                                        break;
                                                                    case "sl_dw":
                                                                        var sl_dw_valueshow = true;
                                                                        if (is_spfl_printzldj == "1" && item2.flag_czfs == 1 && spfl_list != null)
                                                                        {
                                                                            var hj_spfl = spfl_list.FirstOrDefault(a => a.id == item2.id_spfl);
                                                                            if (hj_spfl != null && hj_spfl.flag_noprintzl == 1)
                                                                            {

                                                                                sl_dw_valueshow = false;
                                                                                Log.Info($"分类 {hj_spfl.mc}设置不打印单价数量");
                                                                            }
                                                                        }

                                                                        // Quantity and unit are printed together, for
                                                                        // example 2.5kg. A hidden quantity keeps the unit
                                                                        // after a dash.
                                                                        string dw_temp = item2.dw;

                                                                        if (sl_dw_valueshow)
                                                                        {
                                                                            string slText = item2.sl.Digit(sl_print_digit).ToString();
                                                                            if (item2.flag_czfs != (int)FlagCzfs.按重量)
                                                                            {

                                                                                slText = item2.sl.Digit(sl_print_digit).ToString("0.####");
                                                                            }
                                                                            text_column = $"{slText}{dw_temp}";
                                                                        }

                                                                        else
                                                                        {
                                                                            text_column = $"-{dw_temp}";
                                                                        }
                                                                        break;
                                                                    case "ls_dj":
                                                                        var lsdj_valueshow = true;

                                                                        var ls_dj = item2.dj.Digit(dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                                                                        if (is_spfl_printzldj == "1" && item2.flag_czfs == 1 && spfl_list != null)
                                                                        {
                                                                            var hj_spfl = spfl_list.FirstOrDefault(a => a.id == item2.id_spfl);
                                                                            if (hj_spfl != null && hj_spfl.flag_noprintzl == 1)
                                                                            {

                                                                                lsdj_valueshow = false;
                                                                                Log.Info($"分类 {hj_spfl.mc}设置不打印单价");
                                                                            }
                                                                        }

                                                                        if (lsdj_valueshow)
                                                                        {
                                                                            ls_dj = item2.dj_tj > 0 ?
                                                                                                 item2.dj_tj.Digit(dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol) :
                                                                                                 item2.dj.Digit(dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                                                                        }
                                                                        else
                                                                        {
                                                                            ls_dj = "-";
                                                                        }

                                                                        // Prints the original price and the effective price
                                                                        // separated by a slash, for example 10/8. The
                                                                        // effective price is dj_tj when positive, else dj,
                                                                        // or "-" when the category hides it.
                                                                        text_column = $"{(item2.dj_ls).Digit(dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}"
                                                                            + $"/{ls_dj.ToString()}";
                                                                        break;

                                                                    case "je_yh_all":
                                                                        newrow_no = false;
                                                                        // Without a discount this prints je_ys like any
                                                                        // column. With one, it prints "je_ys/" with the
                                                                        // discount and an underline style passed to
                                                                        // PrintText, advances the offset, and continue skips
                                                                        // the shared print below.
                                                                        var youhuiprice = item2.je_yh_total.Digit(je_print_digit);
                                                                        if (youhuiprice == 0)
                                                                        {

                                                                            text_column = $"{(item2.je_ys).Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}";
                                                                        }
                                                                        else
                                                                        {
                                                                            var je_ys = $"{(item2.je_ys).Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}" + "/";

                                                                            moduleId2 = row_heigh;
                                                                            moduleId2 += int.Parse(tbody1.valueStyle.fontSize) - 1;

                                                                            printer.PrintText(je_ys, moduleId2, (StringAlignment)(tbody1.valueStyle == null || tbody1.valueStyle.align == "" ? 0 : tbody1.valueStyle.align == "left" ? 0 : tbody1.valueStyle.align == "center" ? 1 : 2)
                                                                                , float.Parse(tbody1.width) / 100, column_height, tbody1.valueStyle != null && tbody1.valueStyle.fontWeight == "bold", newrow_no, youhuiprice.ToString(), FontStyle.Underline);

                                                                            column_height += float.Parse(tbody1.width) / 100;
                                                                            continue;

                                                                        }
                                                                        break;
                                                                    default:
                                                                        // An unknown key prints an empty cell at its width
                                                                        // and is logged, so the columns after it keep their
                                                                        // positions.
                                                                        text_column = "";
                                                                        Log.Info($"后台模板打印 未识别键名:{para_column}");
                                                                        break;
                                                                }
                                                                // Shared cell output: font module from fontSize,
                                                                // alignment mapped as for text, width as a
                                                                // percentage, then the offset advances by that
                                                                // width.
                                                                moduleId2 = row_heigh;
                                                                moduleId2 += int.Parse(tbody1.valueStyle.fontSize) - 1;

                                                                printer.PrintText(text_column, moduleId2, (StringAlignment)(tbody1.valueStyle == null || tbody1.valueStyle.align == "" ? 0 : tbody1.valueStyle.align == "left" ? 0 : tbody1.valueStyle.align == "center" ? 1 : 2)
                                                                    , float.Parse(tbody1.width) / 100, column_height, tbody1.valueStyle != null && tbody1.valueStyle.fontWeight == "bold", newrow_no);

                                                                column_height += float.Parse(tbody1.width) / 100;

                                                            }
                                                        }
                                                    }
                                                    // The offset resets after each item so the change,
                                                    // discount and remark rows start at the left.
                                                    column_height = 0;

                                                    //打印改价
                                                    if (string.IsNullOrEmpty(item2.spcashinfo)
                                                        && item2.flag_dj == (int)Flag_Dj.手工改价 && item2.dj > 0 && item2.dzc_type != "je" && item2.dzc_type != "zl_je" && item2.dzc_type != "je_zl")
                                                    {


                                                        // Manual price changes are noted unless the line is
                                                        // a prize redemption or the item's dzc_type is je,
                                                        // zl_je or je_zl. The price is formatted with
                                                        // je_print_digit.
                                                        printer.NewRow();
                                                        printer.PrintText($"【{LangUtil.GetLanguageText_print("改价")}:{item2.dj.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)}】" + "", moduleId2, StringAlignment.Near, 1, 0, false, true);

                                                    }

                                                    if (item2.flag_zk == (int)Flag_Zk.手工折扣)
                                                    {
                                                        // Manual discounts print zk with zk_digit, for
                                                        // example 【折扣:0.8】.
                                                        printer.NewRow();
                                                        printer.PrintText($"【{LangUtil.GetLanguageText_print("折扣")}:{item2.zk.Digit(zk_digit)}】" + "", moduleId2, StringAlignment.Near, 1, 0, false, true);
                                                    }

                                                    //打印备注
                                                    if (!string.IsNullOrEmpty(item2.bz) && item.ishowbz)
                                                    {
                                                        // Remarks print only when the module enables
                                                        // ishowbz. Only text before the first "###" is used,
                                                        // translated through GetLanguageText_print, and a
                                                        // remark that starts with "###" prints nothing but
                                                        // still adds a row.
                                                        printer.NewRow();
                                                        var bztemp = item2.bz;

                                                        if (item2.bz.Contains("###"))
                                                        {
                                                            bztemp = bztemp.Split(new string[] { "###" }, StringSplitOptions.None)[0];
                                                        }

                                                        if (!string.IsNullOrEmpty(bztemp))
                                                        {
                                                            printer.PrintText($"【{LangUtil.GetLanguageText_print("备注")}:{LangUtil.GetLanguageText_print(bztemp)}】" + "", moduleId2, StringAlignment.Near, 1, 0, false, true);
                                                        }

                                                    }
                                                    printer.NewRow();

                                                    // Each item already ends with a NewRow, so the grid
                                                    // component adds none of its own.
                                                    canNewLimit = false;
                                                }
                                            }

                                        }
                                    }
                                    else if (component.type == "logo" || component.type == "img")
                                    {
                                        // Header and footer images come after an optional takeaway
                                        // line. The image is read from the PicPath cache by file
                                        // name; cached webp files are looked up under a .jpg name.
                                        if (component.label == "票头图片" || component.label == "票尾图片")
                                        {

                                            var head_text = string.Empty;
                                            if (wm_Detail?.thirdSn != null)
                                            {
                                                head_text = $"#{wm_Detail.thirdSn} 外卖";
                                                printer.PrintText(head_text ?? "", row_heigh, StringAlignment.Center, 1, 0, false, true);
                                                printer.NewRow();
                                            }

                                            if (component.isShow && !string.IsNullOrEmpty(component.placeholder))
                                            {
                                                try
                                                {
                                                    Image image = null;
                                                    var imgName = Path.GetFileName(component.placeholder);
                                                    var prefix = Path.GetExtension(component.placeholder);
                                                    var imageSavePath = PublicUtil.PicPath;

                                                    if (imgName.Contains(".webp"))
                                                    {
                                                        //将webp图片 转换位jpg;
                                                        imgName = imgName.Replace(prefix, ".jpg");
                                                    }

                                                    if (System.IO.File.Exists(imageSavePath + "//" + imgName))
                                                    {
                                                        image = Utility.StreamUtil.ReadImageFile(imageSavePath + "//" + imgName);
                                                    }
                                                    else
                                                    {
                                                        // On a cache miss, webp sources are converted with
                                                        // ImageMagick and others are downloaded through
                                                        // NewWebClient. The result is saved into the cache
                                                        // folder, which is created if needed.
                                                        if (component.placeholder.Contains(".webp"))
                                                        {
                                                            image = ImageConvertUtil.ConvertWithImageMagick(component.placeholder);
                                                        }
                                                        else
                                                        {
                                                            //换网络图片测试
                                                            NewWebClient webClient = new NewWebClient(3000);//超时3 秒
                                                            image = Image.FromStream(webClient.OpenRead(component.placeholder));
                                                        }

                                                        if (!Directory.Exists(imageSavePath))
                                                        {
                                                            Directory.CreateDirectory(imageSavePath);
                                                        }

                                                        image.Save(imageSavePath + "//" + imgName);
                                                    }

                                                    //可以指定打印宽度和高度
                                                    var img_width = component.valueStyle.imgWidth;
                                                    // A fixed size is used only when both width and
                                                    // height are set. Otherwise the native size is used,
                                                    // scaled down to the component width with the aspect
                                                    // ratio kept: a 600x300 image at width 384 prints
                                                    // 384x192.
                                                    var img_height = component.valueStyle.imgHeight;

                                                    if (img_width == 0 || img_height == 0)
                                                    {
                                                        img_width = image.Width;
                                                        img_height = image.Height;

                                                        //按照小票宽度计算
                                                        var width = component.width;
                                                        if (width < img_width)
                                                        {
                                                            //图片压缩
                                                            //图片高压缩比
                                                            img_height = Convert.ToInt32(Convert.ToDouble(width) / Convert.ToDouble(img_width) * Convert.ToDouble(img_height));
                                                            //图片宽压缩
                                                            img_width = width;
                                                        }


                                                    }


                                                    printer.NewRow();
                                                    printer.PrintImage(image, component.valueStyle.offset, img_width, img_height);
                                                }
                                                catch (Exception e)
                                                {
                                                    // Any image failure is logged and only that image is
                                                    // skipped; the copy goes on.
                                                    BaseBLL.Log.Info(e.Message);
                                                }
                                            }

                                        }
                                        else if (component.label == "单号条形码")
                                        {
                                            // A hidden barcode, or one with an empty placeholder,
                                            // skips the component's trailing NewRow as well.
                                            if (!component.isShow || string.IsNullOrEmpty(component.placeholder))
                                            {
                                                continue;
                                            }

                                            try
                                            {
                                                //带xzing生成bitmap*
                                                var bitmap = Utility.ZXingHelper.Generate2(head.dh, 280, 60);
                                                // The barcode always encodes head.dh at 280x60,
                                                // centered. Failures are logged without failing the
                                                // copy.
                                                printer.PrintImage(bitmap, StringAlignment.Center, 280, 60);
                                            }
                                            catch (Exception ex)
                                            {
                                                Log.Info("打印单号条形码异常" + ex.Message);
                                            }
                                        }

                                        // When isqy_spsy is "1", the footer adds a 200x200 QR code
                                        // linking to the bill's detail page by bill id, sale date,
                                        // master user and shop. It prints even if the footer image
                                        // is hidden; only a visible footer gets the extra NewRow
                                        // first.
                                        if (component.label == "票尾图片" && GetParamList("isqy_spsy") == "1")
                                        {
                                            var url = busin_url + $"/spsy/detail?id_bill={head.id}&rq={Convert.ToDateTime(head.rq).ToString("yyyy-MM-dd")}&id_masteruser={id_masteruser}&id_shop={id_shop}";
                                            Image image = GenerateCodeUtil.GenerateQRCode(url, 200, 200);

                                            if (component.isShow)
                                            {
                                                printer.NewRow();
                                            }

                                            printer.PrintImage(image, StringAlignment.Center, 200, 200);
                                        }
                                    }

                                    if (canNewLimit)
                                        printer.NewRow();
                                }

                                // isDisplay is whatever the last GetTemplateTextValue call set,
                                // possibly in an earlier row, so a row's line can depend on text
                                // printed before it.
                                if (row.showLine && isDisplay)
                                {
                                    printer.PrintLine(row_heigh);
                                    printer.NewRow();
                                }
                            }
                        }


                        // Blank rows are printed as a single space each, so they take up height on
                        // the paper.
                        if (blank > 0)
                        {
                            for (int k = 0; k < blank; k++)
                            {
                                printer.NewRow();
                                printer.PrintText(" ", row_heigh
                                    , StringAlignment.Near, 1, 0, false, true);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed copy records the message, fails the result and moves on to
                        // the next copy.
                        result.Success = false;
                        result.Message.Add($"打印异常{ex.Message}");
                        Log.Error("打印异常" + ex);
                        continue;
                    }
                    finally
                    {
                        // This runs after every pass, including after break and continue. Image
                        // output writes the file named after head.dh; otherwise the job is
                        // finished with the caller's template Param.
                        if (wxpayResult != null || output_image == "1")
                        {
                            printer.FinishImage(head.dh);
                        }
                        else
                        {
                            printer.Finish(template_online.Param);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors outside the copy loop are added to the messages and fail the result.
                result.Success = false;
                result.Message.Add(ex.Message);
                Log.Error(ex);
            }

            // Success stays true only if no copy failed and nothing outside the loop threw.
            return result;
        }

    }
}
