/*
 * Prints a checkout receipt from the values packed into a Hashtable. It first checks the local
 * "print" switch and the print config with id "100", then loads that config's template, and either
 * passes the job to PrinterOnlineBLL or draws the receipt itself through an IPrinter from
 * PrinterFactory. The template's Attribute JSON is a list of TemplateAttribute entries grouped by
 * Data into head, detail, total and foot sections, which are printed in that order for each copy;
 * GetTemplateTextValue turns most fields into text. The bill head, item lines, receipt rows,
 * member and order come from ht, while pay methods and parameters are read through the BLL and DAL
 * layers. Output goes either to a printer or, in image mode, to a PNG named after the bill number,
 * and failed checks and exceptions come back as a BaseResult with Success false.
 */
using DAL;
using Model;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using Utility;
using static Utility.LangUtil;

namespace BLL
{
    /// <summary>
    /// 打印业务类
    /// </summary>
    public partial class PrinterBLL : BaseBLL
    {
        /// <summary>
        /// 结账单打印接口
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult Print_Jzd(Hashtable ht)
        {
            // Success starts true. Each guard below sets it to false, adds a Chinese message and
            // returns early, and the end of the print loop sets it to true again.
            BaseResult result = new BaseResult() { Success = true };
            // Everything runs inside this try, including DAL reads, JSON parsing, date parsing and
            // printer calls. Any exception ends as Success false with ex.Message added and logged,
            // so callers get a failed BaseResult instead of a thrown exception.
            try
            {
                // titles is the whole Ts_Local list. It is read here for the "print" switch and
                // again inside the delay block for printdelay_updateversiondate.
                List<Ts_Local> titles = new DAL.Ts_LocalDAL(dbType).Get();
                // print_title is null when no row has bm "print", and the gate below treats null
                // the same as any value other than "1".
                var print_title = titles.FirstOrDefault(t => t.bm == "print")?.value;

                string type = "";
                // type matters twice. Any non-empty value lets printing pass the gate below, and
                // the exact value "buda" also sets buda further down.
                if (ht.ContainsKey("type")) { type = ht["type"].ToString(); }

                string mc_shop = string.Empty;
                if (ht.ContainsKey("title")) { mc_shop = ht["title"].ToString(); }

                // "_title" is read after "title", so when both keys are present the "_title" value
                // wins. mc_shop later adds a shop suffix to the bill-type line under head_title on
                // the first copy.
                if (ht.ContainsKey("_title")) { mc_shop = ht["_title"].ToString(); }

                WxPayResult wxpayResult = null;
                // A non-null wxpayResult puts the whole job into image mode, the same as
                // output_image "1": a PNG path, FinishImage at the end, and no print delay. Unlike
                // output_image, it does not bypass the gate below.
                if (ht.ContainsKey("_wxpayResult")) { wxpayResult = ht["_wxpayResult"] as WxPayResult; }

                // Hashtable's indexer returns null for a missing key, and as yields null for a
                // wrong type. So payResult is null unless a PayResultQuery was passed, and
                // total_pay checks it before use.
                var payResult = ht["_payResult"] as PayResultQuery;
                string isOutputImage = "0";
                // isOutputImage stays "0" unless the caller passes output_image. Only the exact
                // string "1" turns on image mode.
                if (ht.ContainsKey("output_image")) {
                    isOutputImage = ht["output_image"].ToString();

                }
                // Printing passes the gate when any one of these holds: the Ts_Local "print" value
                // is "1", a type was supplied, or output_image is "1". For example, a plain
                // checkout with the switch off and no type stops here with a message.
                if (print_title != "1" && type == "" && isOutputImage != "1") 
                {
                    result.Success = false;
                    result.Message.Add("请先开启收款后打印小票"); 
                    Log.Info("请先开启收款后打印小票");
                    return result;
                }

                // 获取打印设置表
                Ts_Print_ConfigBLL printbll = new Ts_Print_ConfigBLL();
                // Only the print config with id "100" is consulted, and its id_template selects
                // the template to load.
                var config = printbll.Get(new { id = "100" }).FirstOrDefault();
                // A missing config or template stops the job before any printer is created, so
                // nothing is printed.
                if (config == null)
                {
                    result.Success = false;
                    result.Message.Add("请先进行小票打印设置");
                    Log.Info("请先进行小票打印设置");
                    return result;
                }

                // 获取打印模板表
                var template = new Ts_Print_TemplateDAL(dbType).Get(new { id = config.id_template }).FirstOrDefault();
                if (template == null)
                {
                    result.Success = false;
                    result.Message.Add("未找到结账单打印模板");
                    Log.Info("未找到结账单打印模板");
                    return result;
                }

                // Style "0" means no printing. Further down, Style "2" is the one style allowed to
                // run with an empty PrintName, and image mode forces Style "1".
                if (template.Style == "0")
                {
                    result.Success = false;
                    result.Message.Add("设置的打印方式为不打印");
                    Log.Info("设置的打印方式为不打印");
                    return result;
                }
                // Lang_print is shared static state on LangUtil. It is assigned here, before any
                // GetLanguageText_print label lookup in this method, and a null id_lang becomes
                // "".
                Utility.LangUtil.Lang_print = template.id_lang ?? "";
                // Online templates go to PrinterOnlineBLL.Print_OnlineJzd with the same ht and
                // this template, and its result is returned unchanged. None of the local loading
                // or printing below runs in that case.
                if (template?.flag_online == 1)
                {
                    var onlinePrintBLL = new PrinterOnlineBLL();
                    return onlinePrintBLL.Print_OnlineJzd(ht, template, false);
                }


                // These defaults keep the method working without "_head": an empty head, no lines
                // and no receipt rows, so only the template text of an empty bill prints.
                Td_Pos_1 head = new Td_Pos_1();
                List<Line> lines = new List<Line>();
                List<Td_Pos_Sk> sks = new List<Td_Pos_Sk>();
                Td_Ls_Dd_1 ls_dd = null;
                // buda, title and the other locals below are filled only from keys the caller
                // chose to pass.
                bool buda = false;

                string title = "";
                if (ht.ContainsKey("_head"))
                {
                    // The three values are read together whenever "_head" is present. The as casts
                    // give null if "_lines" or "_sks" is missing or of another type.
                    head = ht["_head"] as Td_Pos_1;
                    lines = ht["_lines"] as List<Line>;
                    sks = ht["_sks"] as List<Td_Pos_Sk>;
                }

                if (ht.ContainsKey("_dd_1"))
                {
                    ls_dd = ht["_dd_1"] as Td_Ls_Dd_1;
                }

                // Image mode rewrites the template in memory. Style becomes "1" and PrintName
                // becomes the application base directory plus the bill number and ".png"; for
                // example, dh "A100" gives a file named A100.png in that directory.
                if (wxpayResult != null || isOutputImage == "1")
                {
                    template.Style = "1";
                    template.PrintName = string.Concat(AppDomain.CurrentDomain.BaseDirectory, "\\", head.dh, ".png");
                }

                Member member = null;
                string use_morecardxf = "0";
                if (ht.ContainsKey("member"))
                {
                    // use_morecardxf is only read when a member was passed. Otherwise it stays
                    // "0", and the masked card lines under total_pay are skipped.
                    use_morecardxf = new Ts_ParmBLL().Get("use_morecardxf");
                    member = ht["member"] as Member;
                }

                // timescards_total is only used by foot_title in the foot section, to list
                // times-card usage.
                List<Timescard_Query> timescards_total = null;
                if (ht.ContainsKey("timescards_total"))
                {
                    timescards_total = ht["timescards_total"] as List<Timescard_Query>;
                }
                // RefundReason is filled from "_refund" when that key is present.
                string RefundReason = "";
                if (ht.ContainsKey("_refund"))
                {
                    RefundReason = ht["_refund"].ToString();
                }
                // When buda is set, two things change below: the print delay is skipped, and a
                // 补打时间 row with the current time is added after head_rq.
                if (ht.ContainsKey("type") && ht["type"].ToString() == "buda")
                {
                    buda = true;
                }

                if (ht.ContainsKey("test_model"))
                {
                    // A test_model value in title replaces the computed bill-type label on the
                    // first copy's head_title line.
                    title = ht["test_model"].ToString();
                }

                List<Tb_Spfl> spfls = null;
                // When is_spfl_printzldj is "1", the categories are loaded. Item lines can then
                // hide quantity and price for categories marked flag_noprintzl.
                string iszdprint = new Ts_ParmBLL().Get("is_spfl_printzldj");
                if (iszdprint == "1") 
                {
                    spfls = new Tb_SpflBLL().GetList();
                }

                // pays is the pay-method list. Printing uses it throughout to resolve receipt rows
                // to names and flag_type values.
                List<Tb_Pay> pays = new Tb_PayBLL().Get();

                Tb_UserBLL userBLL = new Tb_UserBLL();
                var jbr = userBLL.GetItem(new { id = head.id_jbr });

                // A member is loaded from head.id_hy only when none was passed or the passed one
                // has a null je. The balance, points and times cards are copied only when
                // GetMemberById succeeds with a Member in Data; otherwise the new member holds
                // baseinfo alone.
                if (!string.IsNullOrEmpty(head.id_hy))
                {
                    if (member == null || member.je == null)
                    {
                        member = new Model.Member();
                        Baseinfo baseinfo = new MemberBLL().GetItem(head.id_hy);
                        member.baseinfo = baseinfo;
                        var resultInfo = new MemberBLL().GetMemberById(head.id_hy);
                        if (resultInfo != null)
                        {
                            if (resultInfo.Success)
                            {
                                Member info;
                                if ((info = resultInfo.Data as Member) != null)
                                {
                                    member.je = info.je;
                                    member.jf = info.jf;
                                    member.timescard = info.timescard;
                                }
                            }
                        }
                    }
                }


                // This looks up the id of the first pay method with flag_type 3. Receipt rows with
                // that id_pay feed ylkye.
                var ylkids = pays.FirstOrDefault(t => t.flag_type == 3)?.id;
                List<Td_Pos_Sk> ylkSks = sks.Where(t => t.id_pay == ylkids).ToList();
                // ylkye stays -1 when no receipt row uses that pay method. Otherwise it is the sum
                // of je_ye rounded to je_print_digit; for example, rows with 30.5 and 19.5 give
                // 50. The head and total sections pass it to GetTemplateTextValue, while the foot
                // passes 0.
                decimal ylkye = -1;
                if (ylkSks != null && ylkSks.Count > 0)
                {
                    ylkye = ylkSks.Sum(t => t.je_ye).Digit(je_print_digit);
                }

                #region 开始打印
                string printer = template.PrintName;
                // Only Style "2" may print with no printer name. Any other style with an empty
                // PrintName fails here.
                if (string.IsNullOrEmpty(printer) && template.Style != "2")
                {
                    result.Success = false;
                    result.Message.Add("小票未设置打印机");
                    return result;
                }

                PaperWidth paperWidth;
                // Size 58 and 76 map to their own widths. Any other value, including 80 or 0,
                // falls back to the 80 mm width.
                paperWidth = template.Size == 58 ? PaperWidth.TP58mm : template.Size == 76 ? PaperWidth.TP76mm : PaperWidth.TP80mm;

                // attris is parsed once and shared by every copy. Each section below filters it by
                // Data and walks it in list order, so the template's order is the print order.
                var attris = Utility.JsonConvert.DeserializeObject<List<TemplateAttribute>>(template?.Attribute);

                int printCount;
                // Count goes through ToString and TryParse. A value of 0, or a failed parse, gives
                // one copy.
                int.TryParse(template != null ? template.Count.ToString() : null, out printCount);
                if (printCount == 0)
                {
                    printCount = 1;
                }

                int sleep;
                int.TryParse(template != null ? template.Sleep.ToString() : null, out sleep);
                // Sleep is given in seconds and becomes milliseconds here; for example, 3 becomes
                // 3000. The wait happens only before the second and later copies.
                if (sleep > 0) { sleep = 1000 * sleep; }

                int blank;
                // blank is the number of empty rows added after the foot on each copy.
                int.TryParse(template != null ? template.Blank.ToString() : null, out blank);

                Log.Info(string.Format("打印结账单, 单号:{0} ", head.dh));
                for (int i = 0; i < printCount; i++)
                {
                    if (i > 0) { System.Threading.Thread.Sleep(sleep); }
                    // A fresh IPrinter is created for each copy, and each copy ends with its own
                    // Finish or FinishImage call.
                    IPrinter ipr = new PrinterFactory().GetPrinter(printer, paperWidth, null, template.Style, template.FontFamily);
                    // The delay path runs only when all of these hold: the print is not buda, the
                    // delay setting is on, pos_ysdy_seconds is positive, the job is not in image
                    // mode, and the printer name is not contained, ignoring case, in
                    // pos_ysdy_unmc.
                    if (!buda && _posprintdelay.is_open_pos_ysdy && !_posprintdelay.pos_ysdy_unmc.ToLower().Contains((printer ?? "").ToLower()) && _posprintdelay.pos_ysdy_seconds > 0
                         && wxpayResult == null && isOutputImage != "1")
                    {
                        #region 打印延时
                        // A missing or empty date skips the delay. An unparsable date makes
                        // Convert.ToDateTime throw, and the outer catch turns that into a failed
                        // result.
                        string update_vercondate = titles.FirstOrDefault(a => a.bm == "printdelay_updateversiondate")?.value;
                        if (!string.IsNullOrEmpty(update_vercondate))
                        {
                            // The delay applies only once more than five days have passed since
                            // the stored date.
                            if (Convert.ToDateTime(update_vercondate).AddDays(5) < DateTime.Now)
                            {
                                var flag_print_delay = true;
                                // Any received row (flag_sk 1) whose pay method's flag_type is
                                // listed in pos_ysdy_paytype cancels the delay for this copy.
                                foreach (Td_Pos_Sk sk in sks.Where(t => t.flag_sk == 1))
                                {
                                    Tb_Pay pay_info = pays.FirstOrDefault(t => t.id == sk.id_pay);
                                    if (_posprintdelay.pos_ysdy_paytype.Any(a => a == pay_info?.flag_type))
                                    {
                                        flag_print_delay = false;
                                        break;
                                    }
                                }
                                // Random.Next(0, 100) returns 0 to 99, and the delay is dropped
                                // when the draw is above pos_ysdy_zb. So it is kept for draws 0
                                // through zb: a zb of 30 keeps it for 31 of 100 draws, and 99 or
                                // more keeps it every time.
                                if (flag_print_delay && new Random().Next(0, 100) > _posprintdelay.pos_ysdy_zb)
                                {
                                    flag_print_delay = false;
                                }
                                if (flag_print_delay)
                                {
                                    // When delaying, the current printer gets one blank row and an
                                    // empty Finish. After the wait, a new IPrinter replaces it,
                                    // and this copy's receipt is drawn on the fresh instance.
                                    ipr.NewRow();
                                    ipr.Finish(string.Empty);
                                    Log.Info(string.Format("printbll.print_jzd delay{0}s", _posprintdelay.pos_ysdy_seconds));

                                    System.Threading.Thread.Sleep(_posprintdelay.pos_ysdy_seconds * 1000);

                                    ipr = new PrinterFactory().GetPrinter(printer, paperWidth, null, template.Style, template.FontFamily);
                                }
                            }
                        }
                        #endregion
                    }

                    #region 抬头
                    // In the head section, a Text containing "------" prints a rule and a blank
                    // Text prints an empty row; both skip the Visible check. Every other entry
                    // prints its GetTemplateTextValue text only when Visible and non-empty.
                    foreach (TemplateAttribute attri in attris.Where(a => a.Data == "head"))
                    {
                        if (attri.Text.Contains("------"))
                        {
                            ipr.NewRow();
                            ipr.PrintLine(9);
                            continue;
                        }
                        else if (attri.Text.Trim() == "")
                        {
                            ipr.NewRow();
                            ipr.PrintText(" ", 9);
                            continue;
                        }
                        if (attri.Visible)
                        {
                            string value = GetTemplateTextValue(head, lines, sks, attri, member, false, buda, ylkye);
                            if (value != "")
                            {
                                // On the first copy only, and only with a shop name, head_title
                                // prints at FontSize minus 4 followed by a bill-type line. Later
                                // copies, and calls with no shop name, take the else branch at
                                // full size.
                                if (attri.Field == "head_title" && mc_shop != "" && i == 0)
                                {
                                    value = value ?? "";
                                    ipr.NewRow();
                                    ipr.PrintText(value, attri.FontSize - 4, attri.textalign == "1" ? StringAlignment.Center :
                                       (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);

                                    string billType = string.Empty;
                                    // bm_djlx codes LS020, LS030 and LS040 map to their Chinese
                                    // labels. Any other code leaves billType empty, so unless
                                    // title is set the line holds just the bracketed shop name.
                                    switch (head.bm_djlx)
                                    {
                                        case ("LS020"):
                                            billType = "退货打印";
                                            break;
                                        case ("LS030"):
                                            billType = "积分兑换打印";
                                            break;
                                        case ("LS040"):
                                            billType = "换货打印";
                                            break;
                                    }
                                    if (!string.IsNullOrEmpty(title))
                                    {
                                        billType = title;
                                    }
                                    // The shop name is wrapped in brackets after the label; for
                                    // example, "退货打印" with shop "S" becomes "退货打印(S)".
                                    if (!string.IsNullOrEmpty(mc_shop))
                                    {
                                        billType = string.Concat(billType, "(", mc_shop, ")");
                                    }
                                    ipr.NewRow();
                                    ipr.PrintText(billType, 9, attri.textalign == "1" ? StringAlignment.Center :
                                       (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);
                                }
                                else
                                {
                                    ipr.NewRow();
                                    ipr.PrintText(value, attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                       (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);
                                }
                            }

                            // head_rq on a buda print adds a 补打时间 row in yyyy-MM-dd HH:mm:ss form,
                            // even when the head_rq value itself printed nothing.
                            if (attri.Field == "head_rq" && buda)
                            {
                                ipr.NewRow();
                                ipr.PrintText(string.Concat(LangUtil.GetLanguageText_print("补打时间", ""), ":", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                       (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);
                            }
                            if (attri.Field == "head_dh")
                            {
                                // Only the first receipt row paid by a method with flag_type 66,
                                // 10, 5 or 4 is used, and its dh_pay is printed as a 商户订单号 row.
                                var szrmbid = pays.FirstOrDefault(a => a.flag_type == 66)?.id;
                                var ysfid = pays.FirstOrDefault(a => a.flag_type == 10)?.id;
                                var wxid = pays.FirstOrDefault(a => a.flag_type == 5)?.id;
                                var zfbid = pays.FirstOrDefault(a => a.flag_type == 4)?.id;

                                Td_Pos_Sk sk = sks.FirstOrDefault(a => a.id_pay == szrmbid || a.id_pay == ysfid || a.id_pay == wxid || a.id_pay == zfbid);
                                if (sk != null)
                                {
                                    ipr.NewRow();
                                    ipr.PrintText(string.Concat(LangUtil.GetLanguageText_print("商户订单号", ""), ":", sk.dh_pay), attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                       (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);
                                }
                            }
                        }
                        // This block sits outside the Visible check. So head_hy_zk prints the
                        // order number, consignee, phone and address whenever an order was passed
                        // in "_dd_1", even if the entry itself is hidden.
                        if (attri.Field == "head_hy_zk" && ls_dd != null)
                        {
                            ipr.NewRow();
                            ipr.PrintText(string.Concat(LangUtil.GetLanguageText_print("订单号", ""), ":", ls_dd.dh), attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                       (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);

                            ipr.NewRow();
                            ipr.PrintText(string.Concat(LangUtil.GetLanguageText_print("收货人", ""), ":", ls_dd.shr), attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                       (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);
                            ipr.NewRow();
                            ipr.PrintText(string.Concat(LangUtil.GetLanguageText_print("电话", ""), ":", ls_dd.shr_phone), attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                       (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);
                            ipr.NewRow();
                            ipr.PrintText(string.Concat(LangUtil.GetLanguageText_print("地址", ""), ":", ls_dd.shr_address), attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                       (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);
                            // A new row is started before the delivery line only when fs_wl_mc is
                            // non-empty.
                            if (ls_dd.fs_wl_mc != "")
                            {
                                ipr.NewRow();
                            }
                            ipr.PrintText(string.Concat(LangUtil.GetLanguageText_print("配送", ""), ":", ls_dd.fs_wl_mc), attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                       (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);

                        }
                    }
                    #endregion

                    #region 明细
                    // The four column entries are fetched up front so the header row and every
                    // item row share one width layout.
                    TemplateAttribute detail_mc = attris.FirstOrDefault(t => t.Field == "detail_mc");
                    TemplateAttribute detail_sl = attris.FirstOrDefault(t => t.Field == "detail_sl");
                    TemplateAttribute detail_dj = attris.FirstOrDefault(t => t.Field == "detail_dj");
                    TemplateAttribute detail_je = attris.FirstOrDefault(t => t.Field == "detail_je");

                    int xh = 1;
                    float sw = 0;
                    float sx = 0;

                    //显示标题
                    bool add_newrow = true;
                    // xh starts at 1 and gains one per visible column, and sw is 1/xh. The name
                    // column takes 2*sw and each other column takes sw, so the widths add up to 1.
                    // With all four visible, xh is 5, sw is 0.2 and the offsets are 0, 0.4, 0.6
                    // and 0.8; with only name and amount, the widths are 0.667 and 0.333.
                    if (detail_mc != null && detail_mc.Visible) { xh = xh + 1; }
                    if (detail_sl != null && detail_sl.Visible) { xh = xh + 1; }
                    if (detail_dj != null && detail_dj.Visible) { xh = xh + 1; }
                    if (detail_je != null && detail_je.Visible) { xh = xh + 1; }
                    sw = float.Parse((1.0 / xh).ToString());

                    foreach (TemplateAttribute attri in attris.Where(a => a.Data == "detail"))
                    {
                        // The "1"-suffixed quantity, price and amount entries are skipped. Item
                        // values are printed from the detail_mc1 entry using the settings of the
                        // unsuffixed columns.
                        if (attri.Field == "detail_sl1") { continue; }
                        if (attri.Field == "detail_dj1") { continue; }
                        if (attri.Field == "detail_je1") { continue; }
                        if (attri.Text.Contains("------"))
                        {
                            ipr.NewRow();
                            ipr.PrintLine(9);
                            continue;
                        }
                        else if (attri.Text.Trim() == "")
                        {
                            ipr.NewRow();
                            ipr.PrintText(" ", 9);
                            continue;
                        }
                        // add_newrow lets only the first header column start a row. The remaining
                        // headers share that row, each placed at the running offset sx.
                        if (xh > 1 && add_newrow) { add_newrow = false; ipr.NewRow(); }
                        if (attri.Field == "detail_mc" && attri.Visible)
                        {
                            ipr.PrintText(LangUtil.GetLanguageText_print("品名", ""), attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                       (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), sw * 2, 0, attri.Bold, true, "", FontStyle.Regular);
                            sx = sw * 2;
                        }
                        if (attri.Field == "detail_sl" && attri.Visible)
                        {
                            ipr.PrintText(LangUtil.GetLanguageText_print("数量", ""), attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                       (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), sw, sx, attri.Bold, true, "", FontStyle.Regular);
                            sx = sx + sw;
                        }
                        if (attri.Field == "detail_dj" && attri.Visible)
                        {
                            ipr.PrintText(LangUtil.GetLanguageText_print("单价", ""), attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                        (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), sw, sx, attri.Bold, true, "", FontStyle.Regular);
                            sx = sx + sw;
                        }
                        if (attri.Field == "detail_je" && attri.Visible)
                        {
                            ipr.PrintText(LangUtil.GetLanguageText_print("金额", ""), attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                        (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), sw, sx, attri.Bold, true, "", FontStyle.Regular);
                            sx = sx + sw;
                        }
                        // detail_mc1 is the entry that prints the item rows. It loops over lines
                        // and reuses the header columns' font, alignment and visibility, while
                        // Bold comes from the detail_mc1 entry itself.
                        if (attri.Field == "detail_mc1")
                        {
                            foreach (Line line in lines)
                            {
                                if (xh > 1) { ipr.NewRow(); }
                                // sx resets for each item, so every row is laid out again from the
                                // left edge.
                                sx = 0;

                                if (detail_mc != null && detail_mc.Visible)
                                {
                                    var lineMc = line.mc;
                                    // Only one prefix is applied, checked in this order: a special
                                    // price that is positive and differs from dj_ls, then a
                                    // promotion discount, then the gift flag.
                                    if (line.dj_tj > 0 && line.dj_tj != line.dj_ls)
                                    {
                                        lineMc = String.Concat("(特)", lineMc);
                                    }
                                    else if (line.je_yh_cx > 0)
                                    {
                                        lineMc = String.Concat("(促)", lineMc);
                                    }
                                    else if (line.flag_zs)
                                    {
                                        lineMc = String.Concat("(赠)", lineMc);
                                    }
                                    ipr.PrintText(lineMc, detail_mc.FontSize, detail_mc.textalign == "1" ? StringAlignment.Center :
                                    (detail_mc.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), sw * 2, 0, attri.Bold, false, "", FontStyle.Regular);
                                    sx = sw * 2;
                                }
                                bool isPrintOgn = true;
                                // Quantity and price are replaced with "-" only when the switch is
                                // on, the line has flag_czfs 1, and its category has
                                // flag_noprintzl 1. The amount column is printed either way.
                                if (iszdprint == "1" && line.flag_czfs == 1 && spfls != null)
                                {
                                    var spflone = spfls.FirstOrDefault(a => a.id == line.id_spfl);
                                    if (spflone.flag_noprintzl == 1)
                                    {
                                        isPrintOgn = false;
                                        Log.Info(string.Concat("分类 ", spflone.mc, "设置不打印单价数量"));

                                    }
                                }
                                if (detail_sl != null && detail_sl.Visible)
                                {
                                    if (isPrintOgn)
                                    {
                                        var txtSl = Utility.DecimalExtension.Digit(line.sl, sl_print_digit).ToString();
                                        // Lines whose flag_czfs is not 1 drop trailing zeros, so
                                        // 2.000 prints as "2" and 1.50 as "1.5". flag_czfs 1 lines
                                        // keep the rounded value's default text.
                                        if (line.flag_czfs != 1)
                                        {
                                            txtSl = Utility.DecimalExtension.Digit(line.sl, sl_print_digit).ToString("0.####");
                                        }
                                        ipr.PrintText(txtSl, detail_sl.FontSize, detail_sl.textalign == "1" ? StringAlignment.Center :
                                            (detail_sl.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), sw, sx, attri.Bold, true, "", FontStyle.Regular);
                                    }
                                    else
                                    {
                                        ipr.PrintText("-", detail_sl.FontSize, detail_sl.textalign == "1" ? StringAlignment.Center :
                                          (detail_sl.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), sw, sx, attri.Bold, true, "", FontStyle.Regular);
                                    }

                                    sx = sx + sw;
                                }
                                if (detail_dj != null && detail_dj.Visible)
                                {
                                    if (isPrintOgn)
                                    {
                                        // The special price dj_tj is shown when it is non-zero,
                                        // and dj otherwise; both are rounded to dj_print_digit.
                                        ipr.PrintText(line.dj_tj == decimal.Zero ? Utility.DecimalExtension.Digit(line.dj, dj_print_digit).ToString() : Utility.DecimalExtension.Digit(line.dj_tj, dj_print_digit).ToString(),
                                            detail_dj.FontSize, detail_dj.textalign == "1" ? StringAlignment.Center :
                                            (detail_dj.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), sw, sx, attri.Bold, true, "", FontStyle.Regular);
                                    }
                                    else
                                    {
                                        ipr.PrintText("-", detail_dj.FontSize, detail_dj.textalign == "1" ? StringAlignment.Center :
                                        (detail_dj.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), sw, sx, attri.Bold, true, "", FontStyle.Regular);
                                    }

                                    sx = sx + sw;
                                }
                                if (detail_je != null && detail_je.Visible)
                                {
                                    // The amount is je_ys rounded to je_print_digit, so a line's
                                    // amount column shows what was charged for it rather than list
                                    // price times quantity.
                                    ipr.PrintText(Utility.DecimalExtension.Digit(line.je_ys, je_print_digit).ToString(), detail_je.FontSize, detail_je.textalign == "1" ? StringAlignment.Center :
                                        (detail_je.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), sw, sx, attri.Bold, true, "", FontStyle.Regular);
                                    sx = sx + sw;
                                }
                                // Points-exchange bills add the retail price and the points
                                // deducted under each item, using the amount column's font and
                                // alignment, or the item row's when there is none.
                                if (head.bm_djlx == "LS030")
                                {
                                    ipr.NewRow();
                                    // Math.Abs prints the deducted points as a positive number
                                    // whatever the sign of jf_sp.
                                    ipr.PrintText(string.Format("{0}:{1} {2}:{3}", LangUtil.GetLanguageText_print("原价", ""), line.dj_ls, LangUtil.GetLanguageText_print("扣减积分", ""), Math.Abs(line.jf_sp)), (detail_je ?? attri).FontSize, (detail_je ?? attri).textalign == "1" ? StringAlignment.Center :
                                        ((detail_je ?? attri).textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);
                                }
                            }
                        }
                    }
                    #endregion

                    #region 合计
                    // line1 controls the total section's "------" entries, which print as rules
                    // only while it is true. It turns false when the promotion list is empty or
                    // there is no discount, and a later non-empty field turns it true again. While
                    // it is false, a dash entry goes through the normal field handling instead of
                    // drawing a rule.
                    bool line1 = true;
                    // line_x and line_x2 make the promotion and payment blocks run once per copy,
                    // even if the template lists total_cx or total_pay more than once.
                    bool line_x = true;
                    bool line_x2 = true;
                    // xh2 counts the promotions printed so far, so rules are drawn between entries
                    // and not before the first one.
                    int xh2 = 0;

                    foreach (TemplateAttribute attri in attris.Where(a => a.Data == "total"))
                    {
                        if (attri.Text.Contains("------") && line1)
                        {
                            ipr.NewRow();
                            ipr.PrintLine(9);
                            continue;
                        }
                        else if (attri.Text.Trim() == "")
                        {
                            ipr.NewRow();
                            ipr.PrintText(" ", 9);
                            continue;
                        }
                        if (attri.Visible)
                        {
                            var value = GetTemplateTextValue(head, lines, sks, attri, member, false, buda, ylkye);
                            if (attri.Field == "total_cx")
                            {
                                if (line_x)
                                {
                                    line_x = false;
                                    List<cx_info> listcx = new List<cx_info>();
                                    // Promotions are merged by rule name. rulename_cx groups sum
                                    // je_yh_cx, then each rulename_cx_zsz group adds its
                                    // je_yh_cx_zsz to a same-named entry or becomes a new entry.
                                    // For example, rule A lines with 2 and 3 plus a zsz group A of
                                    // 1 give a single entry A of 6.
                                    IEnumerable<System.Linq.IGrouping<string, Line>> grouppay2 = lines.Where(a => a.rulename_cx_zsz != null && a.rulename_cx_zsz != "").GroupBy(d => d.rulename_cx_zsz);
                                    foreach (IGrouping<string, Line> lg in lines.Where(a => a.rulename_cx != null && a.rulename_cx != "").GroupBy(d => d.rulename_cx))
                                    {
                                        if (lg.Key != null && lg.Key != "")
                                        {
                                            cx_info cxinfo = new cx_info()
                                            {
                                                cx_name = lg.Key,
                                                cx_je = lg.Sum(a => a.je_yh_cx)
                                            };
                                            listcx.Add(cxinfo);
                                        }
                                    }

                                    foreach (IGrouping<string, Line> lg in grouppay2)
                                    {
                                        if (lg.Key != null && lg.Key != "")
                                        {
                                            var cx = listcx.FirstOrDefault(a => a.cx_name == lg.Key);
                                            if (cx == null)
                                            {
                                                cx_info cxinfo = new cx_info()
                                                {
                                                    cx_name = lg.Key,
                                                    cx_je = lg.Sum(a => a.je_yh_cx_zsz)
                                                };
                                                listcx.Add(cxinfo);
                                            }
                                            else
                                            {
                                                cx.cx_je = cx.cx_je + lg.Sum(a => a.je_yh_cx_zsz);
                                            }
                                        }
                                    }
                                    foreach (cx_info cinfo in listcx)
                                    {
                                        if (xh2 != 0)
                                        {
                                            ipr.NewRow();
                                            ipr.PrintLine(9);
                                        }
                                        xh2 = xh2 + 1;
                                        ipr.NewRow();
                                        ipr.PrintText(string.Concat(LangUtil.GetLanguageText_print("您已享受", ""), "(", cinfo.cx_name, ")", LangUtil.GetLanguageText_print("促销", "")), attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                            (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);
                                        ipr.NewRow();
                                        ipr.PrintText(string.Format("{0}:{1}", LangUtil.GetLanguageText_print("优惠金额", ""), DecimalExtension.Digit(cinfo.cx_je, je_print_digit))
                                           , attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                            (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);
                                    }
                                    if (listcx.Count() == 0)
                                    {
                                        line1 = false;
                                    }
                                }
                            }
                            else if (attri.Field == "total_yh")
                            {
                                // The discount line prints only when the list value, the sum of
                                // dj_ls*sl, exceeds head.je_ys. For example, 10×2 + 5×1 = 25
                                // against 22 prints it; otherwise line1 turns false.
                                if ((lines.Sum(a => a.dj_ls * a.sl) - head.je_ys) > 0)
                                {
                                    ipr.NewRow();
                                    ipr.PrintText(value, attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                            (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);
                                }
                                else
                                {
                                    line1 = false;
                                }
                            }
                            else if (attri.Field == "total_pay")
                            {
                                if (line_x2)
                                {
                                    line_x2 = false;
                                    // Each received row (flag_sk 1) prints its pay method's name
                                    // and amount, rounded to je_print_digit.
                                    foreach (Td_Pos_Sk sk in sks.Where(t => t.flag_sk == 1))
                                    {
                                        Tb_Pay payinfo = pays.FirstOrDefault(t => t.id == sk.id_pay);

                                        ipr.NewRow();
                                        ipr.PrintText(string.Format("{0} {1}", payinfo.mc, Utility.DecimalExtension.Digit(sk.je, je_print_digit)), attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                            (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);
                                        // A card line follows only for flag_type 3 rows when
                                        // use_morecardxf is "1" and membercard is non-empty.
                                        if (payinfo.flag_type == 3 && use_morecardxf == "1" && sk.membercard != "")
                                        {
                                            string membercard = sk.membercard;
                                            if (!string.IsNullOrEmpty(membercard) && membercard.Length > 4)
                                            {
                                                // All but the last four characters become "*", so
                                                // "1234567890" prints as "******7890". Cards of four
                                                // characters or fewer print unmasked.
                                                int mask_length = membercard.Substring(0, membercard.Length - 4).Length;
                                                StringBuilder stringBuilder = new StringBuilder();
                                                for (int j = 0; j < mask_length; j++)
                                                {
                                                    stringBuilder.Append("*");
                                                }
                                                stringBuilder.Append(membercard.Substring(membercard.Length - 4, 4));
                                                membercard = stringBuilder.ToString();
                                            }
                                            ipr.NewRow();
                                            var cardheader = LangUtil.GetLanguageText_print("卡号", "") + ":";
                                            ipr.PrintText(string.Concat(cardheader, membercard), attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                                (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);
                                        }
                                    }

                                    // coupon_fee arrives as a string, and only a value that parses
                                    // and is positive is printed. It is divided by 100 and rounded
                                    // to je_digit, so "150" prints as 1.5.
                                    if (payResult != null && !string.IsNullOrEmpty(payResult.coupon_fee))
                                    {
                                        decimal payResult_coupon_fee;
                                        if (decimal.TryParse(payResult.coupon_fee, out payResult_coupon_fee) && payResult_coupon_fee > 0)
                                        {
                                            string show = LangUtil.GetLanguageText_print("支付优惠", "");
                                            // When flag_payment_use_hyid is "1", a non-empty
                                            // print_zfyh_title value from ts_locals replaces the
                                            // default 支付优惠 label.
                                            if (flag_payment_use_hyid == "1")
                                            {
                                                var zfyhTitle = ts_locals.FirstOrDefault(a => a.bm == "print_zfyh_title")?.value;
                                                if (!string.IsNullOrEmpty(zfyhTitle))
                                                {
                                                    show = zfyhTitle;
                                                }
                                            }
                                            ipr.NewRow();
                                            ipr.PrintText(string.Format("{0}:{1}", show, DecimalExtension.Digit(payResult_coupon_fee / 100, je_digit)), attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                            (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);
                                        }
                                    }

                                    // je_cl prints as the 存零 line, and the 找零 line shows je_zh
                                    // minus je_cl. For example, je_zh 10 with je_cl 2 prints 2 and
                                    // 8; a difference of zero or less prints no 找零 line.
                                    if (head.je_cl > 0)
                                    {
                                        ipr.NewRow();
                                        ipr.PrintText(string.Format("{0} {1}", LangUtil.GetLanguageText_print("存零", ""), Utility.DecimalExtension.Digit(head.je_cl, je_print_digit)), attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                          (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);
                                    }

                                    if (head.je_zh - head.je_cl > 0)
                                    {
                                        ipr.NewRow();
                                        ipr.PrintText(string.Format("{0} {1}", LangUtil.GetLanguageText_print("找零", ""), Utility.DecimalExtension.Digit(head.je_zh - head.je_cl, je_print_digit)), attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                          (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);
                                    }
                                }
                            }
                            else
                            {
                                // Any other total field prints its text when non-empty and sets
                                // line1 back to true, so the next dash entry draws a rule again.
                                if (value != "")
                                {
                                    ipr.NewRow();
                                    ipr.PrintText(value, attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                            (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);
                                    line1 = true;
                                }
                            }
                        }
                    }
                    #endregion


                    #region 脚注
                    foreach (TemplateAttribute attri in attris.Where(a => a.Data == "foot"))
                    {
                        // The foot section handles dash and blank entries the same way as the
                        // head, and does so before the Visible check.
                        if (attri.Text.Contains("------"))
                        {
                            ipr.NewRow();
                            ipr.PrintLine(9);
                            continue;
                        }
                        else if (attri.Text.Trim() == "")
                        {
                            ipr.NewRow();
                            ipr.PrintText(" ", 9);
                            continue;
                        }
                        if (attri.Visible)
                        {
                            // Foot fields pass 0 in place of ylkye.
                            var value = GetTemplateTextValue(head, lines, sks, attri, member, false, buda, 0);

                            // For foot_title, each times card in timescards_total adds a name row
                            // and a row with the used and remaining counts, before the foot_title
                            // text itself. These rows are always left-aligned and not bold,
                            // whatever the entry's settings.
                            if (attri.Field == "foot_title" && timescards_total != null)
                            {
                                foreach (Timescard_Query timecard in timescards_total)
                                {
                                    var show = LangUtil.GetLanguageText_print("次卡消费", "") + ":" + timecard.timecard_name;

                                    ipr.NewRow();
                                    ipr.PrintText(show, attri.FontSize, StringAlignment.Near, 1.0f, 0, false, true, "", FontStyle.Regular);

                                    show = string.Format("{0}:{1}{2}  {3}:{4}{5}", LangUtil.GetLanguageText_print("当前消费", ""), timecard.num_total,
                                        LangUtil.GetLanguageText_print("次", ""), LangUtil.GetLanguageText_print("剩余", ""), timecard.times_qm_total, LangUtil.GetLanguageText_print("次", ""));
                                    ipr.NewRow();
                                    ipr.PrintText(show, attri.FontSize, StringAlignment.Near, 1.0f, 0, false, true, "", FontStyle.Regular);
                                }
                            }

                            if (value != "")
                            {
                                ipr.NewRow();
                                ipr.PrintText(value, attri.FontSize, attri.textalign == "1" ? StringAlignment.Center :
                                       (attri.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1.0f, 0, attri.Bold, true, "", FontStyle.Regular);
                            }
                        }
                    }
                    #endregion
                    // The blank rows pad the end of each copy, after the foot.
                    if (blank > 0)
                    {
                        for (int j = 0; j < blank; j++)
                        {
                            ipr.NewRow();
                            ipr.PrintText(" ", 9);
                        }
                    }
                    // In image mode the copy is rendered to a PNG through FinishImage with the
                    // bill number. Otherwise Finish sends it to the printer with the template's
                    // Param.
                    if (wxpayResult != null || isOutputImage == "1")
                    {
                        ipr.FinishImage(head.dh);
                    }
                    else
                    {
                        ipr.Finish(template.Param);
                    }
                }
                // This line is reached only after every copy has finished without an exception.
                result.Success = true;
                #endregion
            }
            catch (Exception ex)
            {
                // Copies already finished before the exception are not undone here; the result
                // only reports the failure.
                result.Success = false;
                result.Message.Add(ex.Message);
                Log.Error(ex);
            }

            return result;
        }


      
    }
}
