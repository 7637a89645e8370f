/*
 * Prints receipt-style slips from online print templates. Values are read from a Hashtable, the
 * printer and paper settings come from the passed-in template, and the layout is reloaded by its
 * id_online. Each copy then walks the layout's sections, rows and components, drawing text,
 * images, tables and barcodes on an IPrinter. Each copy ends with Finish, or with FinishImage when
 * a PNG is requested. Print_OnlineHycz fills a member top-up slip's placeholders itself, while
 * Print_ takes field text from GetValue and table rows from printinfo for the given printtype.
 * Both methods report problems through BaseResult and catch their own exceptions. Money is
 * formatted through Digit and Format_money_symbol using class-level settings.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Drawing.Printing;
using System.Windows.Forms;
using Model;
using Model.Other;
using static Model.Enums;
using System.Threading;
using Utility;
using System.Drawing;
using System.IO;
using DAL;

namespace BLL
{
    public partial class PrinterOnlineBLL:BaseBLL
    {
        /// <summary>
        /// 打印会员充值单-后台模板
        /// </summary>
        public BaseResult Print_OnlineHycz(Hashtable ht, Ts_Print_Template template, bool isTest = true)
        {
            // The result starts as success and becomes a failure only through the early checks or
            // the catch. A layout that deserializes to null therefore returns success without
            // printing anything.
            BaseResult result = new BaseResult() { Success = true };
            try
            {
                string sql = string.Empty;
                string logStr = string.Empty;
                Ts_Print_Config set = new Ts_Print_Config();
                string title = string.Empty;

                // "member" may be absent or not a Member, which leaves member null; the member
                // placeholders below then hide their lines. "dh" and the four amount keys must be
                // present, because a Hashtable returns null for a missing key and ToString then
                // throws into the catch. "sks" is read only by the je_zfxj_detail component.
                Model.Member member = ht["member"] as Model.Member;
                string dh = ht["dh"].ToString();
                // An amount that does not parse becomes 0 instead of failing the print. For
                // example, "abc" for je_pre prints as a zero balance.
                decimal.TryParse(ht["je_pre"].ToString(), out decimal je_pre);
                decimal.TryParse(ht["je_cz"].ToString(), out decimal je_cz);
                decimal.TryParse(ht["je_zs"].ToString(), out decimal je_zs);
                decimal.TryParse(ht["je_qm"].ToString(), out decimal je_qm);
                List<Td_Pos_Sk> sks = ht["sks"] as List<Td_Pos_Sk>;

                Model.Tb_User user = new Tb_UserBLL().GetItem(id_user);

                DateTime time = DateTime.Now;
                // The timestamp is taken once per call, so every copy shows the same time, down to
                // the second.
                string date = time.ToString("yyyy-MM-dd HH:mm:ss");
                // These two keys are optional. A missing key leaves null, and the fwy placeholder
                // then prints its label followed by an empty value.
                string yyy_bm = ht["yyy_bm"] != null ? ht["yyy_bm"].ToString() : null;
                string yyy_mc = ht["yyy_mc"] != null ? ht["yyy_mc"].ToString() : null;

                Log.Info(string.Format($"打印会员充值单-后台模板, 单号:{"" + dh + " "}"));
                // The full payment list is loaded so that each payment row's id_pay can be turned
                // into the payment name (mc) printed on the slip.
                List<Tb_Pay> payList = new Tb_PayBLL().Get();
                string string_table = mc_shop;
                if (ht.ContainsKey("_title"))
                {
                    title = ht["_title"].ToString();
                }
                string id_pay = payList.FirstOrDefault(t => t.flag_type == (int)paystyle.储值卡)?.id;


                string printName = template.PrintName;
                // This check runs on the template passed in, before the reload. Style "2" is
                // allowed through without a printer name. Unlike Print_, this method fails here
                // instead of falling back to the default printer.
                if (string.IsNullOrEmpty(printName) && template.Style != "2")
                {
                    result.Success = false;
                    result.Message.Add($"{logStr}未设置打印机");
                    return result;
                }

                // Only 58 and 76 map to their own widths; any other size, including 0, prints at
                // the 80 width.
                int size = template.Size == 58 ? (int)Model.PaperWidth.Width58 : (template.Size == 76 ? (int)Model.PaperWidth.Width76 : (int)Model.PaperWidth.Width80);
                List<TemplateAttribute> attribute = JsonConvert.DeserializeObject<List<TemplateAttribute>>(template?.Attribute);
                int fontSize = 9;//基准印刷字体
                int fontSize1 = 16;//基准印刷字体
                // A copy count of 0 or one that does not parse is treated as a single copy.
                int.TryParse(template?.Count.ToString(), out int count);
                if (count == 0)
                {
                    count = 1;
                }
                // Sleep is given in seconds and converted to milliseconds. It is only applied
                // before the second and later copies, so with 2 seconds and 3 copies the run
                // pauses 2000 ms twice.
                int.TryParse(template?.Sleep.ToString(), out int sleep);
                if (sleep > 0)
                {
                    sleep = 1000 * sleep;
                }
                int.TryParse(template?.Blank.ToString(), out int blankLine);

                // Only the exact string "1" switches to image output. Any other value, or a
                // missing key, prints normally.
                string output_image = "0";
                if (ht.ContainsKey("output_image"))
                {
                    output_image = ht["output_image"].ToString();
                }
                var templateTmp = template;
                // The template is reloaded by id_online, and its layout and Style are used from
                // here on. The printer name, paper size, printer style and font still come from
                // the template passed in, which was read before this reload, unless image output
                // is requested.
                template = new Ts_Print_TemplateDAL(dbType).QueryJzdListById(new { id = template.id_online }).FirstOrDefault();
                // QueryJzdListById may return no rows for the id_online, which is reported as a
                // missing template.
                if (template == null)
                {
                    result.Success = false;
                    result.Message.Add($"未找到{logStr}打印模板");
                    return result;
                }
                // Style "0" on the reloaded template means the slip is configured not to print.
                // This is only reported when no image was requested.
                if (template.Style == "0" && output_image == "0")
                {
                    result.Success = false;
                    result.Message.Add($"设置的打印方式为不打印");
                    return result;
                }
                // Image output forces Style "1" and names the file after the order number in the
                // application folder. This is set on the reloaded template and on printName.
                if (output_image == "1")
                {
                    template.Style = "1";
                    template.PrintName = AppDomain.CurrentDomain.BaseDirectory + "\\" + dh + ".png";
                    printName = template.PrintName;
                }
                // The layout is a list of sections, each holding rows of components. It is
                // deserialized once, so changes made to rows during the first copy carry into
                // later copies.
                List<PrintTemplateOnlineAttr> templateAttribute = JsonConvert.DeserializeObject<List<PrintTemplateOnlineAttr>>(template?.Attribute);
                // Each copy gets a fresh printer from the factory and is finished on its own.
                for (int j = 0; j < count; j++)
                {
                    if (templateAttribute == null) { break; }
                    if (j > 0) Thread.Sleep(sleep);
                    // The printer is built from printName and the passed-in template, except that
                    // image output uses the reloaded template's style.
                    IPrinter printer3 = new PrinterFactory().GetPrinter(printName, (Model.PaperWidth)size, null, output_image == "1" ? template.Style : templateTmp.Style, templateTmp.FontFamily);
                    // showC is declared once per copy and carries across rows. Each shown text
                    // component resets it, and the member placeholders clear it. The divider check
                    // at the end of each row reads whatever the last text component left.
                    bool showC = true;
                    foreach (var pt in templateAttribute)
                    {
                        foreach (var row in pt.rows)
                        {
                            // Large blank counts are scaled down in place. For example, 48 becomes
                            // 48/24+1 = 3. Because the row object is changed, later copies see 3,
                            // which is below 24 and stays as is.
                            if (row.blankNumber >= 24)
                            {
                                row.blankNumber = row.blankNumber / 24 + 1;
                            }
                            // The loop starts at 1, so blankNumber n yields n-1 empty rows. For
                            // example, 3 gives 2 rows, and 0 or 1 gives none.
                            for (int k = 1; k < row.blankNumber; k++)
                            {
                                printer3.NewRow();
                            }
                            foreach (var item in row.components)
                            {
                                // By default a component is followed by a row break. Clearing
                                // newLine lets the next component continue on the same printed
                                // row.
                                bool newLine = true;
                                string placeholder = string.IsNullOrEmpty(item.placeholder) ? "" : item.placeholder.ToString();
                                // Placeholders containing pay_way_je or paihao do not end the row,
                                // so the following component prints beside them.
                                if (placeholder.ToString().Contains("pay_way_je") || placeholder.ToString().Contains("paihao"))
                                {//多支付方式需特殊处理1
                                    newLine = false;
                                }
                                // Size "1" keeps 9, "2" gives 10, "3" gives 11, and "4" jumps to
                                // 16. A missing fontSize counts as "1". A non-numeric value makes
                                // int.Parse throw into the outer catch.
                                int fontSize2 = fontSize;
                                int size2 = int.Parse(item.valueStyle?.fontSize ?? "1");
                                fontSize2 += size2 - 1;
                                if (size2 == 4)
                                {
                                    fontSize2 = fontSize1;
                                }
                                if (item.type == "text")
                                {
                                    // A hidden text component is skipped entirely, including its
                                    // trailing row break.
                                    if (!item.isShow) { continue; }
                                    // An empty or "left" align gives Near, "center" gives Center,
                                    // and anything else gives Far. This includes a null
                                    // valueStyle, because null compares unequal to every string.
                                    StringAlignment page = item.valueStyle?.align == "" ? StringAlignment.Near : item.valueStyle?.align == "left" ? StringAlignment.Near : item.valueStyle?.align == "center" ? StringAlignment.Center : StringAlignment.Far;
                                    bool bold = item.valueStyle?.fontWeight == "bold";
                                    string printStr = "";
                                    string str = string.Empty;
                                    showC = item.isShow;
                                    // In test mode the template's own sample value is printed, and
                                    // the data in ht is not consulted.
                                    if (isTest) printStr = item.value;
                                    else
                                    {
                                        // Each payment row is printed on its own new row. flag_sk
                                        // 1 prints the payment name and amount, flag_sk 2 prints
                                        // the change label and amount, and other flags print
                                        // nothing. The continue skips the trailing row break. An
                                        // id_pay with no match in payList makes .mc throw into the
                                        // catch, as does a null sks.
                                        if (placeholder.Contains("je_zfxj_detail") && item.isShow)
                                        {
                                            page = item.valueStyle?.align == "" ? StringAlignment.Near : item.valueStyle?.align == "left" ? StringAlignment.Near : item.valueStyle?.align == "center" ? StringAlignment.Center : StringAlignment.Far;
                                            foreach (var sk in sks)
                                            {
                                                printer3.NewRow();
                                                if (sk.flag_sk == 1)
                                                {
                                                    printer3.PrintText(payList.FirstOrDefault(t => t.id == sk.id_pay).mc + ":" + (sk.je.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)), fontSize2, page, 1f, 0, bold);
                                                }
                                                else if (sk.flag_sk == 2)
                                                {
                                                    printer3.PrintText(Utility.LangUtil.GetLanguageText_print("找零", "") + ":" + sk.je.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol), fontSize2, page, 1f, 0, bold);
                                                }
                                            }
                                            continue;
                                        }
                                        // Placeholders are stored wrapped, so "#{dh}" is reduced
                                        // to "dh" before matching. In each case an empty
                                        // user_label falls back to the built-in label text.
                                        switch (placeholder?.Replace("#{", "").Replace("}", ""))
                                        {
                                            case nameof(dh):
                                                printStr = (item.user_label == "" ? "订单号" : item.user_label) + ":" + dh;
                                                break;
                                            case "syy":
                                                // The cashier comes from the logged-on user. Their
                                                // name is printed, or their bm when the component's
                                                // ischeck is set.
                                                string syy = Utility.LogonModel.user?.name;
                                                if (item.ischeck)
                                                {
                                                    syy = Utility.LogonModel.user?.bm;
                                                }

                                                printStr = (item.user_label == "" ? "收银员" : item.user_label) + ":" + syy;
                                                break;
                                            case "fwy":
                                                // The salesperson value from ht is printed as
                                                // yyy_mc, or as yyy_bm when ischeck is set.
                                                string fwy = yyy_mc;
                                                if (item.ischeck)
                                                {
                                                    fwy = yyy_bm;
                                                }
                                                printStr = (item.user_label == "" ? "营业员" : item.user_label) + ":" + fwy;
                                                break;
                                            case "rq":
                                                printStr = (item.user_label == "" ? "时间" : item.user_label) + ":" + date;
                                                break;
                                            case "hy_name":
                                                // Without a member, the line is hidden by clearing
                                                // showC. Because nothing prints, the row break is
                                                // also dropped, so no blank row is left.
                                                if (member == null)
                                                {
                                                    printStr = "";
                                                    showC = false;
                                                    break;
                                                }
                                                string hy_name = member.baseinfo?.name;
                                                // With ischeck, the second character is masked: "AB"
                                                // becomes "A*", "ABC" becomes "A*C" and "ABCD"
                                                // becomes "A*CD". One-character names print
                                                // unchanged.
                                                if (item.ischeck && !string.IsNullOrEmpty(hy_name))
                                                {
                                                    if (hy_name.Length == 2)
                                                    {
                                                        hy_name = hy_name.Substring(0, 1) + "*";
                                                    }
                                                    else if (hy_name.Length > 2)
                                                    {
                                                        hy_name = hy_name.Substring(0, 1) + "*" + hy_name.Substring(2);
                                                    }
                                                }
                                                printStr = (item.user_label == "" ? "会员姓名" : item.user_label) + ":" + hy_name;
                                                break;
                                            case "hy_phone":
                                                if (member == null)
                                                {
                                                    printStr = "";
                                                    showC = false;
                                                    break;
                                                }
                                                string hy_phone = member.baseinfo?.phone;
                                                // Masking applies only to exactly 11 characters and
                                                // keeps the first 3 and last 4. For example,
                                                // "12345678901" becomes "123****8901"; other lengths
                                                // print as stored.
                                                if (item.ischeck && !string.IsNullOrEmpty(hy_phone) && hy_phone.Length == 11)
                                                {
                                                    hy_phone = hy_phone.Substring(0, 3) + "****" + hy_phone.Substring(7);
                                                }
                                                printStr = (item.user_label == "" ? "会员手机" : item.user_label) + ":" + hy_phone;
                                                break;
                                            case "hy_kh":
                                                if (member == null)
                                                {
                                                    printStr = "";
                                                    showC = false;
                                                    break;
                                                }
                                                string hy_kh = member.baseinfo?.membercard;
                                                // An empty card number hides the line, just as a
                                                // missing member does.
                                                if (hy_kh == "")
                                                {
                                                    printStr = "";
                                                    showC = false;
                                                    break;
                                                }
                                                // With ischeck and more than 4 characters, every
                                                // character except the last four becomes '*'. For
                                                // example, "123456789" becomes "*****6789".
                                                if (item.ischeck && !string.IsNullOrEmpty(hy_kh) && hy_kh.Length > 4)
                                                {
                                                    int num = hy_kh.Substring(0, hy_kh.Length - 4).Length;
                                                    var sb= new StringBuilder();
                                                    for (int i = 0; i < num; i++)
                                                    {
                                                        sb.Append("*");
                                                    }
                                                    sb.Append(hy_kh.Substring(hy_kh.Length - 4, 4));
                                                    hy_kh = sb.ToString();
                                                }
                                                printStr = (item.user_label == "" ? "会员卡号" : item.user_label) + ":" + hy_kh;
                                                break;
                                            // The four balance placeholders print je_pre, je_cz,
                                            // je_zs and je_qm respectively. Each value is rounded
                                            // by Digit and formatted with the currency symbol
                                            // settings.
                                            case "je_qm_czq_czk":
                                                printStr = (item.user_label == "" ? "充值前余额" : item.user_label) + ":" + (je_pre.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol));
                                                break;
                                            case "je_qm_cz_czk":
                                                printStr = (item.user_label == "" ? "充值金额" : item.user_label) + ":" + (je_cz.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol));
                                                break;
                                            case "je_qm_zs_czk":
                                                printStr = (item.user_label == "" ? "赠送金额" : item.user_label) + ":" + (je_zs.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol));
                                                break;
                                            case "je_qm_czh_czk":
                                                printStr = (item.user_label == "" ? "充值后余额" : item.user_label) + ":" + (je_qm.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol));
                                                break;
                                            // This placeholder yields empty text, so nothing
                                            // prints and the row break is dropped.
                                            case "je_zfzl_detail":
                                                printStr = "";
                                                break;
                                            // Unrecognized placeholders, including components
                                            // without one, print their static template value.
                                            default:
                                                printStr = item.value;
                                                break;
                                        }
                                    }
                                    str = printStr;
                                    // For the "单号" label the first four characters of the value
                                    // part are dropped. For example, "订单号:ABCD1234" becomes
                                    // "订单号:1234". The ASCII colon and the full-width colon are
                                    // both handled, and the output always uses the ASCII colon. A
                                    // value shorter than four characters makes Substring throw
                                    // into the catch.
                                    if (item.label == "单号")//单号转换方法
                                    {
                                        var str2 = str;
                                        if (str2.Split(':').Length == 2)
                                        {
                                            str = str2.Split(':')[0] + ":" + str2.Split(':')[1].Substring(4);
                                        }
                                        if (str2.Split('：').Length == 2)
                                        {
                                            str = str2.Split('：')[0] + ":" + str2.Split('：')[1].Substring(4);
                                        }
                                    }
                                    // Multi-line text is split on '\n' with a row break between
                                    // pieces but not after the last piece. The trailing newLine
                                    // step supplies that final break.
                                    if (showC && str != "")
                                    {
                                        if (str.IndexOf("\n") == -1)
                                        {
                                            printer3.PrintText(str, fontSize2, page, 1f, 0, bold);
                                        }
                                        else
                                        {
                                            var strs = str.Split('\n');
                                            for (int i = 0; i < strs.Length; i++)
                                            {
                                                printer3.PrintText(strs[i], fontSize2, page, 1f, 0, bold);
                                                if (i < strs.Length - 1)
                                                {
                                                    printer3.NewRow();
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // When nothing was printed the row break is skipped, so
                                        // hidden or empty fields take no vertical space.
                                        newLine = false;
                                    }

                                }
                                else if (item.type == "logo" || item.type == "img")
                                {
                                    // Images print only when shown and when placeholder is set.
                                    // The placeholder is opened as a web address through
                                    // NewWebClient and decoded with Image.FromStream.
                                    if (!item.isShow || string.IsNullOrEmpty(item.placeholder)) { continue; }
                                    StringAlignment page = item.valueStyle?.align == "" ? StringAlignment.Near : item.valueStyle?.align == "left" ? StringAlignment.Near : item.valueStyle?.align == "center" ? StringAlignment.Center : StringAlignment.Far;
                                    try
                                    {
                                        var httpClient = new NewWebClient(3000);
                                        Stream ms = httpClient.OpenRead(item.placeholder);
                                        Image image = Image.FromStream(ms);
                                        int width = image.Width;
                                        int height = image.Height;
                                        int width2 = item.width;
                                        // Images wider than the component width are scaled down,
                                        // keeping their aspect ratio. For example, a 400x200 image
                                        // with width 200 prints at 200x100. Narrower images keep
                                        // their natural size.
                                        if (width2 < width)
                                        {
                                            height = Convert.ToInt32(Convert.ToDouble(width2) / Convert.ToDouble(width) * Convert.ToDouble(height));
                                            width = width2;
                                        }
                                        printer3.NewRow();
                                        printer3.PrintImage(image, page, width, height);
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed download or decode is only logged, and the slip
                                        // continues. The row break below still follows.
                                        Log.Info(ex.Message);
                                    }
                                }
                                if (newLine) //换行
                                {
                                    printer3.NewRow();
                                }
                            }
                            // The divider prints only if showC is still true. showC reflects the
                            // last text component processed, so a hidden member line can suppress
                            // the divider of its row.
                            if (row.showLine & showC)
                            {
                                printer3.PrintLine(9);
                                printer3.NewRow();
                            }
                        }
                    }
                    // Image output writes the rendered slip using the order number. Otherwise the
                    // printer job is completed.
                    if (output_image == "1") printer3.FinishImage(dh);
                    else printer3.Finish();
                }
            }
            catch (Exception ex)
            {
                // The error is logged and added to the result message, and the result fails.
                result.Success = false;
                result.Message.Add(ex.Message);
                Log.Error(ex);
                return result;
            }
            return result;
        }


        /// <summary>
        /// Prints any slip type from its online template. Field text and visibility come from
        /// GetValue, and table bodies come from printinfo, both driven by printtype. Unlike
        /// Print_OnlineHycz, "dh" and "sks" are optional, and a missing printer name falls back to
        /// the system default printer.
        /// </summary>
        public BaseResult Print_(Hashtable ht, Ts_Print_Template template, Model.Enums.Printtype printtype, bool isTest = true)
        {
            BaseResult result = new BaseResult() { Success = true };
            try
            {
                string sql = string.Empty;
                string logStr = string.Empty;
                string title = string.Empty;
                string dh = string.Empty;
                // dh defaults to empty when absent. It is used in the log line, the image file
                // name and the order barcode.
                if (ht.ContainsKey("dh"))
                {
                    dh = ht["dh"].ToString();
                }
                Log.Info(string.Format($"打印-后台模板 {printtype.ToString()}, 单号:{dh + " "}"));
                List<Tb_Pay> payList = new Tb_PayBLL().Get();
                string string_table = mc_shop;
                if (ht.ContainsKey("_title"))
                {
                    title = ht["_title"].ToString();
                }
                string id_pay = payList.FirstOrDefault(t => t.flag_type == (int)paystyle.储值卡)?.id;
                List<Td_Pos_Sk> sks = null;
                // Payment rows are optional. When absent, the payment and change detail components
                // print only their heading, or nothing.
                if (ht.ContainsKey("sks"))
                {
                    sks = ht["sks"] as List<Td_Pos_Sk>;
                }

                string printName = template.PrintName;
                // With no printer name and a style other than "2", the default printer from a new
                // PrintDocument's PrinterSettings is used instead of failing.
                if (string.IsNullOrEmpty(printName) && template.Style != "2")
                {
                    printName = new PrintDocument().PrinterSettings.PrinterName;
                }

                // The paper width mapping matches Print_OnlineHycz: 58 and 76 map to their own
                // widths, and everything else maps to 80.
                int size = template.Size == 58 ? (int)Model.PaperWidth.Width58 : (template.Size == 76 ? (int)Model.PaperWidth.Width76 : (int)Model.PaperWidth.Width80);
                List<TemplateAttribute> attribute = JsonConvert.DeserializeObject<List<TemplateAttribute>>(template?.Attribute);
                int fontSize = 9;//基准印刷字体
                int fontSize1 = 16;//基准印刷字体
                // A copy count of 0 becomes 1, and the sleep is converted from seconds to
                // milliseconds. Both apply as in Print_OnlineHycz.
                int.TryParse(template?.Count.ToString(), out int count);
                if (count == 0)
                {
                    count = 1;
                }
                int.TryParse(template?.Sleep.ToString(), out int sleep);
                if (sleep > 0)
                {
                    sleep = 1000 * sleep;
                }
                int.TryParse(template?.Blank.ToString(), out int blankLine);

                string output_image = "0";
                if (ht.ContainsKey("output_image"))
                {
                    output_image = ht["output_image"].ToString();
                }
                var templateTmp = template;
                // The layout is reloaded by id_online. The printer name, paper size, printer style
                // and font were taken from the passed-in template before this reload and are still
                // used, except that image output replaces the printer name and style.
                template = new Ts_Print_TemplateDAL(dbType).QueryJzdListById(new { id = template.id_online }).FirstOrDefault();
                // A reload that finds no template fails the call before anything is printed.
                if (template == null)
                {
                    result.Success = false;
                    result.Message.Add($"未找到{logStr}打印模板");
                    return result;
                }
                // Style "0" without image output means printing is switched off for this template.
                if(template.Style=="0"&&output_image=="0")
                {
                    result.Success = false;
                    result.Message.Add($"设置的打印方式为不打印");
                    return result;
                }
                // Image output forces Style "1" and points printName at a PNG named after dh in
                // the application folder. With dh empty, the file name is just ".png".
                if (output_image == "1")
                {
                    template.Style = "1";
                    template.PrintName = AppDomain.CurrentDomain.BaseDirectory+"\\"+dh + ".png";
                    printName = template.PrintName;
                }
                List<PrintTemplateOnlineAttr> templateAttribute = JsonConvert.DeserializeObject<List<PrintTemplateOnlineAttr>>(template?.Attribute);
                // A null layout breaks out on the first pass, so nothing prints and the result
                // stays successful.
                for (int j = 0; j < count; j++)
                {
                    if (templateAttribute == null) { break; }
                    if (j > 0) Thread.Sleep(sleep);
                    IPrinter printer3 = new PrinterFactory().GetPrinter(printName, (Model.PaperWidth)size, null, output_image == "1" ? template.Style : templateTmp.Style, templateTmp.FontFamily);
                    bool showC = true;
                    foreach (var pt in templateAttribute)
                    {
                        foreach (var row in pt.rows)
                        {
                            // Blank rows are scaled and emitted exactly as in Print_OnlineHycz,
                            // including the in-place change to blankNumber that later copies see.
                            if (row.blankNumber >= 24)
                            {
                                row.blankNumber = row.blankNumber / 24 + 1;
                            }
                            for (int k = 1; k < row.blankNumber; k++)
                            {
                                printer3.NewRow();
                            }
                            foreach (var item in row.components)
                            {
                                bool newLine = true;
                                string placeholder = string.IsNullOrEmpty(item.placeholder) ? "" : item.placeholder.ToString();
                                int fontSize2 = fontSize;
                                int size2 = int.Parse(item.valueStyle?.fontSize ?? "1");
                                fontSize2 += size2 - 1;
                                if (size2 == 4)
                                {
                                    fontSize2 = fontSize1;
                                }
                                if (item.type == "text")
                                {
                                    if (!item.isShow) { continue; }
                                    StringAlignment page = item.valueStyle?.align == "" ? StringAlignment.Near : item.valueStyle?.align == "left" ? StringAlignment.Near : item.valueStyle?.align == "center" ? StringAlignment.Center : StringAlignment.Far;
                                    bool bold = item.valueStyle?.fontWeight == "bold";
                                    // The payment detail prints a heading that is always
                                    // left-aligned, then one row per payment row whose flag is the
                                    // collection type. An unknown id_pay prints an empty name.
                                    // newLine is cleared because each entry already starts its own
                                    // row. Test mode falls through to the sample-value branch
                                    // below.
                                    if (placeholder.Contains("je_zfxj_detail") && item.isShow && !isTest)
                                    {
                                        printer3.PrintText(Utility.LangUtil.GetLanguageText_print("付款", "") ?? "", fontSize2, StringAlignment.Near, 1f, 0, bold);
                                        StringAlignment page2 = item.valueStyle?.align == "" ? StringAlignment.Near : item.valueStyle?.align == "left" ? StringAlignment.Near : item.valueStyle?.align == "center" ? StringAlignment.Center : StringAlignment.Far;
                                        if (sks != null)
                                        {
                                            foreach (var sk in sks.Where(t=>t.flag_sk==(int)sktype.收款))
                                            {
                                                var pay = payList.FirstOrDefault(t => t.id == sk.id_pay);
                                                printer3.NewRow();
                                                printer3.PrintText(pay?.mc + " " + (sk.je.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)), fontSize2, page2, 1f, 0, bold);
                                            }
                                        }
                                        newLine = false;
                                    }
                                    else if (placeholder.Contains("je_zfzl_detail") && item.isShow && !isTest)
                                    {
                                        // Only the first change entry is printed, on its own row.
                                        // The row break after the component still happens even
                                        // when there is no change entry.
                                        if (sks != null)
                                        {
                                            var sk = sks.FirstOrDefault(a => a.flag_sk == (int)sktype.找零);
                                            if (sk != null)
                                            {
                                                if (item.isShow)
                                                {
                                                    StringAlignment page2 = item.valueStyle?.align == "" ? StringAlignment.Near : item.valueStyle?.align == "left" ? StringAlignment.Near : item.valueStyle?.align == "center" ? StringAlignment.Center : StringAlignment.Far;
                                                    printer3.NewRow();
                                                    printer3.PrintText((Utility.LangUtil.GetLanguageText_print("找零", "") ?? "") + " " + (sk.je.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)), fontSize2, page2, 1f, 0, bold);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        string printStr = "";
                                        string str = string.Empty;
                                        // showC starts from isShow. Outside test mode, GetValue
                                        // supplies both the text and, through its out parameter,
                                        // whether the line is shown.
                                        showC = item.isShow;
                                        if (isTest)
                                        {
                                            printStr = item.value;
                                        }
                                        else
                                        {
                                            printStr = GetValue(item, ht, printtype, out showC);
                                        }
                                        str = printStr;
                                        // The same "单号" rule applies here as in Print_OnlineHycz:
                                        // four characters are dropped after the colon, and a value
                                        // shorter than four characters throws into the catch.
                                        if (item.label == "单号")//单号转换方法
                                        {
                                            var str2 = str;
                                            if (str2.Split(':').Length == 2)
                                            {
                                                str = str2.Split(':')[0] + ":" + str2.Split(':')[1].Substring(4);
                                            }
                                            if (str2.Split('：').Length == 2)
                                            {
                                                str = str2.Split('：')[0] + ":" + str2.Split('：')[1].Substring(4);
                                            }
                                        }
                                        if (showC && str != "")
                                        {
                                            if (str.IndexOf("\n") == -1)
                                            {
                                                printer3.PrintText(str, fontSize2, page, 1f, 0, bold);
                                            }
                                            else
                                            {
                                                var strs = str.Split('\n');
                                                for (int i = 0; i < strs.Length; i++)
                                                {
                                                    printer3.PrintText(strs[i], fontSize2, page, 1f, 0, bold);
                                                    if (i < strs.Length - 1)
                                                    {
                                                        printer3.NewRow();
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Empty or hidden text adds no row break, so it takes
                                            // no vertical space.
                                            newLine = false;
                                        }
                                    }
                                }
                                else if (item.type == "gridShowChildren")
                                {
                                    //表格组件
                                    int n = 1;
                                    // m counts header rows. flag ensures a single row break,
                                    // inserted before the first visible column of the second
                                    // header row. xWidth restarts at 0 for each header row.
                                    int m = 0;
                                    bool flag = true;
                                    foreach (var item2 in item.thead.tableRowSet)
                                    {
                                        var xWidth = (float)0;
                                        m++;
                                        foreach (var col in item2.columnSet)
                                        {
                                            if (col.isShow)
                                            {
                                                if (m == 2 & flag)
                                                {
                                                    flag = !flag;
                                                    printer3.NewRow();
                                                }
                                                int fontSize3 = fontSize;
                                                int size3 = int.Parse(col.valueStyle?.fontSize ?? "1");
                                                fontSize3 += size3 - 1;
                                                if (size3 == 4)
                                                {
                                                    fontSize3 = fontSize1;
                                                }
                                                StringAlignment page3 = col.valueStyle?.align == "" ? StringAlignment.Near : col.valueStyle?.align == "left" ? StringAlignment.Near : col.valueStyle?.align == "center" ? StringAlignment.Center : StringAlignment.Far;
                                                bool bold1 = col.valueStyle?.fontWeight == "bold";
                                                // Column widths are percentages of the paper width,
                                                // and each column starts where the previous visible
                                                // one ended. For example, widths "50", "25" and "25"
                                                // start at 0, 0.5 and 0.75. A width that does not
                                                // parse makes float.Parse throw into the catch.
                                                float xLength = float.Parse(col.width) / 100.0f;
                                                printer3.PrintText(col.value, fontSize3,
                                                    page3, xLength,
                                                    xWidth, bold1);
                                                xWidth = xWidth + xLength;
                                            }
                                        }
                                    }
                                    // Test mode prints the template's sample body rows. In each
                                    // body row the first visible column is left-aligned and the
                                    // rest are right-aligned, and each row ends with a row break.
                                    if (isTest)
                                    {
                                        printer3.NewRow();
                                        //构建虚拟数据
                                        float xWidth = 0;
                                        xWidth = 0;
                                        foreach (var item2 in item.tbody.tableRowSet)
                                        {
                                            // n restarts for each body row, so only that row's
                                            // first visible column is Near.
                                            n = 1;
                                            foreach (var col in item2.columnSet)
                                            {
                                                if (col.isShow)
                                                {

                                                    int fontSize3 = fontSize;
                                                    int size3 = int.Parse(col.valueStyle?.fontSize ?? "1");
                                                    fontSize3 += size3 - 1;
                                                    if (size3 == 4)
                                                    {
                                                        fontSize3 = fontSize1;
                                                    }
                                                    StringAlignment page3 = n == 1 ? StringAlignment.Near : StringAlignment.Far;
                                                    bool bold1 = col.valueStyle?.fontWeight == "bold";
                                                    float xLength = float.Parse(col.width) / 100.0f;
                                                    printer3.PrintText(col.value, fontSize3,
                                                        page3, xLength,
                                                        xWidth, bold1);
                                                    n++;

                                                    xWidth = xWidth + xLength;
                                                }
                                            }

                                            printer3.NewRow();
                                        }
                                    }
                                    else
                                    {
                                        // With real data, printinfo draws the table body from ht
                                        // for this printtype, starting on a new row at the base
                                        // font size. newLine is cleared so that no extra blank row
                                        // follows the table.
                                        printer3.NewRow();
                                        printinfo(item, ht, printtype, fontSize, printer3);
                                        newLine = false;
                                    }
                                }
                                else if (item.label == "单号条形码")
                                {
                                    // The barcode encodes dh, not the placeholder, but the
                                    // component still needs a non-empty placeholder to show. It is
                                    // drawn centered at 280x60. Generation errors are logged and
                                    // the slip continues.
                                    if (!item.isShow || string.IsNullOrEmpty(item.placeholder)) { continue; }
                                    try
                                    {
                                        var img = Utility.ZXingHelper.Generate2(dh, 280, 60);
                                        StringAlignment page = item.valueStyle?.align == "" ? StringAlignment.Center : item.valueStyle?.align == "left" ? StringAlignment.Near : item.valueStyle?.align == "center" ? StringAlignment.Center : StringAlignment.Far;
                                        printer3.PrintImage(img, StringAlignment.Center, 280, 60);
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.Info("打印单号条形码异常" + ex.Message);
                                    }
                                }

                                if (newLine) //换行
                                {
                                    printer3.NewRow();
                                }
                            }
                            // Unlike Print_OnlineHycz, the row divider here does not depend on
                            // showC.
                            if (row.showLine)
                            {
                                printer3.PrintLine(9);
                                printer3.NewRow();
                            }
                        }
                    }
                    // Each copy is either saved as an image named from dh or sent to the printer.
                    if (output_image == "1") printer3.FinishImage(dh);
                    else printer3.Finish();
                }
                return result;
            }
            catch (Exception ex)
            {
                // Any exception stops all remaining copies and returns a failed result that
                // carries the exception message. The error is also logged.
                result.Success = false;
                result.Message.Add(ex.Message);
                Log.Error(ex);
            }
            return result;
        }
    }
}
