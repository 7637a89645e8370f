/*
 * Prints a held-sale receipt from a Hashtable of sale data. It either hands the table to online
 * printing or draws the receipt locally through an IPrinter. Print_Gd picks a print template (id
 * 2, falling back to id 1), checks its style, the printer name and the ticket print config, then
 * reads the head, lines, delivery order and member from the table. The template's JSON attribute
 * list, or a built-in default layout, is split by its Data group into head, detail, total and
 * foot, and the groups print in that order for each copy. Failures come back as a BaseResult with
 * Success false and a message; exceptions are caught, logged and reported the same way.
 */
using DAL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using System.Drawing.Printing;
using System.Linq;
using System.Threading;

using Utility;

namespace BLL
{
    public partial class PrinterBLL : BaseBLL
    {
        /// <summary>
        /// Reads optional keys from ht: "_head" with "_lines", "_dd_1", "_member", "title",
        /// "_title" and "type". A missing key leaves a default value rather than failing. Success
        /// stays true only when every copy finishes; each early return sets it false and adds one
        /// message.
        /// </summary>
        public BaseResult Print_Gd(Hashtable ht)
        {
            BaseResult b = new BaseResult();
            b.Success = true;
            try
            {
                // The new PrintDocument's PrinterSettings supply the system default printer name,
                // and that name is used first. The template's PrintName is only consulted later,
                // when this name is empty.
                PrintDocument p = new PrintDocument();
                b.Success = true;
                string prtName = p.PrinterSettings.PrinterName;
                Ts_Print_TemplateDAL ts_Print_TemplateDAL = new Ts_Print_TemplateDAL(dbType);
                // Template id 2 is tried first. Template id 1 is read only when id 2 does not
                // exist, so an existing id 2 whose flag_online is not 1 is used as it is.
                var ts_Print_Template = ts_Print_TemplateDAL.Get(new { id = 2 }).FirstOrDefault();
                if (ts_Print_Template != null && ts_Print_Template?.flag_online == 1)
                {
                    // Blanks "_title" in the caller's own Hashtable before the hand-off, so the
                    // online printer gets no title override and the caller's table keeps the
                    // change.
                    ht["_title"] = "";
                    // The online printer's result is returned directly, and none of the local
                    // printing below runs.
                    return new PrinterOnlineBLL().Print_OnlineJzd(ht, ts_Print_Template);
                }

                if (ts_Print_Template == null)
                {
                    ts_Print_Template = ts_Print_TemplateDAL.Get(new { id = 1 }).FirstOrDefault();
                }
                // Style "0" ends the call with a failure message before anything is printed or
                // logged.
                if (ts_Print_Template != null && ts_Print_Template.Style == "0")
                {
                    b.Success = false;
                    b.Message.Add("设置的打印方式为不打印");
                    return b;
                }

                // Style "2" may print with an empty printer name. Every other style needs a
                // printer name here or on the template.
                if (string.IsNullOrEmpty(prtName) && string.IsNullOrEmpty(ts_Print_Template?.PrintName) && ts_Print_Template.Style != "2")
                {
                    b.Success = false;
                    b.Message.Add("未设置打印机");
                    return b;
                }
                var op = new Ts_LocalDAL(dbType).Get().Where(t => t.bm == "print")?.FirstOrDefault()?.value;
                string type = string.Empty;
                // "type" is read here as text; the reprint flag is derived from the same key
                // further down.
                if (ht.ContainsKey("type"))
                {
                    type = ht["type"].ToString();
                }
                string title = string.Empty;
                if (ht.ContainsKey("title"))
                {
                    title = ht["title"].ToString();
                }
                // "_title" is read after "title", so it wins when both keys exist. Either one
                // replaces the head_title entry's content.
                if (ht.ContainsKey("_title"))
                {
                    title = ht["_title"].ToString();
                }
                // The ticket print config with id "100" must exist or the call fails and logs.
                // Only its presence is checked here; the layout values come from the template.
                var ps = new Ts_Print_ConfigBLL().Get(new { id = "100" }).FirstOrDefault();
                if (ps == null)
                {
                    b.Success = false;
                    b.Message.Add("请先进行小票打印设置");
                    Log.Info("请先进行小票打印设置");
                    return b;
                }
                if (ts_Print_Template != null && ts_Print_Template.Style == "0")
                {
                    b.Success = false;
                    b.Message.Add("设置的打印方式为不打印");
                    Log.Info("设置的打印方式为不打印");
                    return b;
                }
                string qty = string.Empty;
                Td_Pos_1 h1 = new Td_Pos_1();
                List<Line> ll1 = new List<Line>();
                Td_Ls_Dd_1 t1 = null;
                bool isBuDa = false;
                // Without "_head", h1 stays a new, empty Td_Pos_1 and ll1 an empty list, so the
                // head prints from an empty order and no item rows appear.
                if (ht.ContainsKey("_head"))
                {
                    h1 = ht["_head"] as Td_Pos_1;
                    ll1 = ht["_lines"] as List<Line>;
                }
                // t1 is the delivery order. When it is present, its recipient details print at the
                // head_hy_zk entry.
                if (ht.ContainsKey("_dd_1"))
                {
                    t1 = ht["_dd_1"] as Td_Ls_Dd_1;
                }
                Member member = null;
                if (ht.ContainsKey("_member"))
                {
                    member = ht["_member"] as Member;
                }
                object money = null;
                if (ht.ContainsKey("timescards_total"))
                {
                    money = ht["timescards_total"];
                }
                string yh_timescard = string.Empty;
                if (ht.ContainsKey("_refund"))
                {
                    yh_timescard = ht["_refund"].ToString();
                }
                // A "type" of exactly "buda" marks a reprint. The head then gets an extra row with
                // the current time after the head_rq entry.
                if (ht.ContainsKey("type"))
                {
                    if (ht["type"].ToString() == "buda")
                    {
                        isBuDa = true;
                    }
                }


                List<Tb_Spfl> spfls = null;
                // Only the parameter value "1" loads the category list and enables hiding quantity
                // and price for some items. Any other value leaves spfls null, and every quantity
                // and price prints.
                string is_spfl_printzldj = new Ts_ParmBLL().Get("is_spfl_printzldj");
                if (is_spfl_printzldj == "1")
                {
                    spfls = new Tb_SpflBLL().GetList();
                }

                List <Tb_Pay> pay = new Tb_PayBLL().Get();
                string th_pay_djlxid = "";
                string djlx_cz = "";
                string djlx_czk = "";
                string djlx_qt = "";
                var shop = mc_shop;
                var cashier = new Tb_UserBLL().GetItem(new { id = h1.id_jbr });
                Baseinfo baseinfo = null;
                // When the head carries a member id and no "_member" was passed, a Member is built
                // holding only the baseinfo fetched by that id. Head fields can then still resolve
                // member data.
                if (h1.id_hy != null & h1.id_hy != "" && member == null)
                {
                    member = new Member();
                    baseinfo = new MemberBLL().GetItem(h1.id_hy);
                    member.baseinfo = baseinfo;
                }

                string dateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                // An empty name here means the system default was empty. The template's PrintName
                // is tried next, and the default is tried again when that is also empty.
                if (string.IsNullOrEmpty(prtName))
                {
                    prtName = string.IsNullOrEmpty(ts_Print_Template?.PrintName) ? p.PrinterSettings.PrinterName : ts_Print_Template.PrintName;
                }
                // Style "2" is the only style allowed to go on with an empty printer name; the
                // factory then receives the empty name.
                if (string.IsNullOrEmpty(prtName) && ts_Print_Template.Style != "2")
                {
                    b.Success = false;
                    b.Message.Add("未设置打印机");
                    return b;
                }
                Model.PaperWidth width = Model.PaperWidth.Width58;
                if (ts_Print_Template != null)
                {
                    // Sizes 58 and 76 map to their own widths. Every other size, for example 0 or
                    // 110, maps to Width80. Without a template the width stays Width58.
                    width = ts_Print_Template.Size == 58 ? Model.PaperWidth.Width58 : ts_Print_Template.Size == 76 ? Model.PaperWidth.Width76 : Model.PaperWidth.Width80;
                }

                var d = "";
                // No template, an empty Attribute or the literal "[]" falls back to the built-in
                // layout below. Any other Attribute text is parsed as it is.
                if (ts_Print_Template == null || ts_Print_Template.Attribute == "" || ts_Print_Template.Attribute == "[]")
                {
                    // Of each entry, the loops read only Data, Text, Field, FontSize, textalign,
                    // Bold and Visible. LocationX, LocationY, Width and Height are not used,
                    // because rows are laid out by NewRow and column fractions.
                    d = "[{\"Text\":\"前台售货系统\",\"Field\":\"head_title\",\"FontFamily\":\"微软雅黑\",\"FontSize\":16,\"Bold\":false,\"textalign\":\"1\",\"LocationX\":10,\"LocationY\":10,\"Width\":212,\"Height\":31,\"Visible\":true,\"Data\":\"head\",\"Name\":null},{\"Text\":\"单号: 10002502136199\",\"Field\":\"head_dh\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":41,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"head\",\"Name\":null},{\"Text\":\"收银员: 张三\",\"Field\":\"head_mc_jbr\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":58,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"head\",\"Name\":null},{\"Text\":\"时间: 2020-10-31 13:35:21\",\"Field\":\"head_rq\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":75,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"head\",\"Name\":null},{\"Text\":\"会员姓名: 李三四\",\"Field\":\"head_hy_mc\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":92,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"head\",\"Name\":null},{\"Text\":\"会员手机: 15600000000\",\"Field\":\"head_hy_phone\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":109,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"head\",\"Name\":null},{\"Text\":\"整单备注:无\",\"Field\":\"head_bz\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":126,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"head\",\"Name\":null},{\"Text\":\"----------------------------------------------------------------------------------\",\"Field\":\"\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":143,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"head\",\"Name\":null},{\"Text\":\"品名\",\"Field\":\"detail_mc\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":160,\"Width\":84,\"Height\":17,\"Visible\":true,\"Data\":\"detail\",\"Name\":null},{\"Text\":\"数量\",\"Field\":\"detail_sl\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":94,\"LocationY\":160,\"Width\":42,\"Height\":17,\"Visible\":true,\"Data\":\"detail\",\"Name\":null},{\"Text\":\"单价\",\"Field\":\"detail_dj\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":136,\"LocationY\":160,\"Width\":42,\"Height\":17,\"Visible\":true,\"Data\":\"detail\",\"Name\":null},{\"Text\":\"金额\",\"Field\":\"detail_je\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":178,\"LocationY\":160,\"Width\":42,\"Height\":17,\"Visible\":true,\"Data\":\"detail\",\"Name\":null},{\"Text\":\"----------------------------------------------------------------------------------\",\"Field\":\"\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":177,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"detail\",\"Name\":null},{\"Text\":\"臻浓牛奶\",\"Field\":\"detail_mc1\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":194,\"Width\":84,\"Height\":17,\"Visible\":true,\"Data\":\"detail\",\"Name\":null},{\"Text\":\"1\",\"Field\":\"detail_sl1\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":94,\"LocationY\":194,\"Width\":42,\"Height\":17,\"Visible\":true,\"Data\":\"detail\",\"Name\":null},{\"Text\":\"49.9\",\"Field\":\"detail_dj1\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":136,\"LocationY\":194,\"Width\":42,\"Height\":17,\"Visible\":true,\"Data\":\"detail\",\"Name\":null},{\"Text\":\"49.9\",\"Field\":\"detail_je1\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":178,\"LocationY\":194,\"Width\":42,\"Height\":17,\"Visible\":true,\"Data\":\"detail\",\"Name\":null},{\"Text\":\"----------------------------------------------------------------------------------\",\"Field\":\"\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":211,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"detail\",\"Name\":null},{\"Text\":\"您已享受(品类满减)促销\",\"Field\":\"total_cx\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":228,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"total\",\"Name\":null},{\"Text\":\"优惠金额: 2.00\",\"Field\":\"total_cx\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":245,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"total\",\"Name\":null},{\"Text\":\"----------------------------------------------------------------------------------\",\"Field\":\"\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":262,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"total\",\"Name\":null},{\"Text\":\"整单优惠: 2.00\",\"Field\":\"total_yh\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":279,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"total\",\"Name\":null},{\"Text\":\"原零售价总额: 58.90\",\"Field\":\"total_old_je\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":296,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"total\",\"Name\":null},{\"Text\":\"件数: 2\",\"Field\":\"total_sl\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":313,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"total\",\"Name\":null},{\"Text\":\"应收: 56.90\",\"Field\":\"total_ys\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":330,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"total\",\"Name\":null},{\"Text\":\"现金: 100.00\",\"Field\":\"total_pay\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":347,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"total\",\"Name\":null},{\"Text\":\"找零: 43.10\",\"Field\":\"total_pay\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":364,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"total\",\"Name\":null},{\"Text\":\"储值卡余额: 100.00\",\"Field\":\"total_czkye\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":381,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"total\",\"Name\":null},{\"Text\":\"----------------------------------------------------------------------------------\",\"Field\":\"\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":398,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"total\",\"Name\":null},{\"Text\":\"本单积分: 128.00\",\"Field\":\"foot_jf\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":415,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"foot\",\"Name\":null},{\"Text\":\"总积分: 821.39\",\"Field\":\"foot_jf_total\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":432,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"foot\",\"Name\":null},{\"Text\":\"谢谢惠顾!\",\"Field\":\"foot_title\",\"FontFamily\":\"微软雅黑\",\"FontSize\":9,\"Bold\":false,\"textalign\":\"0\",\"LocationX\":10,\"LocationY\":449,\"Width\":212,\"Height\":17,\"Visible\":true,\"Data\":\"foot\",\"Name\":null}]";
                }
                else
                {
                    d = ts_Print_Template.Attribute;
                }


                // The list order is the print order within each group, because every loop below
                // walks ts in sequence.
                var ts = JsonConvert.DeserializeObject<List<TemplateAttribute>>(d);

                int count;
                // A null template turns the text into null, so TryParse fails and count is 0.
                // That, like a stored Count of 0, becomes one copy; Count 3 prints three.
                int.TryParse(ts_Print_Template?.Count.ToString(), out count);
                if (count == 0)
                {
                    count = 1;
                }
                int sleep;
                // Sleep is in seconds. Sleep 2 becomes 2000 ms, waited before the second and each
                // later copy; the first copy never waits, and 0 means no pause.
                int.TryParse(ts_Print_Template?.Sleep.ToString(), out sleep);
                if (sleep > 0)
                {
                    sleep = 1000 * sleep;
                }
                int blank;
                // Blank is the number of blank rows padding both the top and the bottom of every
                // copy. Zero or a missing template gives no padding.
                int.TryParse(ts_Print_Template?.Blank.ToString(), out blank);
                // Logs the held sale's document number once, before any copy is printed.
                Log.Info(string.Format("打印挂单, 单号:{0} ", h1.dh));

                for (int i = 0; i < count; i++)
                {
                    if (i > 0)
                    {
                        Thread.Sleep(sleep);
                    }
                    // Each copy gets its own IPrinter from the factory with the resolved name,
                    // width, style and font. Finish is called on it at the end of that copy.
                    IPrinter Printer = new PrinterFactory().GetPrinter(prtName, width, null, ts_Print_Template?.Style, ts_Print_Template?.FontFamily);
                    if (blank > 0)
                    {
                        for (int a = 0; a < blank; a++)
                        {
                            Printer.NewRow();
                            Printer.PrintText(" ", 9, StringAlignment.Near);
                        }
                    }
                    var head = ts.Where(a => a.Data == "head");
                    foreach (TemplateAttribute t in head)
                    {
                        // Any Text containing six dashes becomes a ruled line, and whitespace-only
                        // Text becomes a blank row. Both checks come before Visible, so hidden
                        // separators still print.
                        if (t.Text.Contains("------"))
                        {

                            Printer.NewRow();
                            Printer.PrintLine(9);
                            continue;
                        }
                        if (t.Text.Trim() == "")
                        {
                            Printer.NewRow();
                            Printer.PrintText(" ", 9, StringAlignment.Near);
                            continue;
                        }
                        if (t.Visible)
                        {
                            // An empty content string prints nothing for this entry. The head_rq
                            // and head_dh checks below still run for it.
                            var content = GetTemplateTextValue(h1, ll1, null, t, member);
                            if (content != "")
                            {
                                // With a title, the head_title entry's own content is replaced.
                                // For example, title "X" prints "【X】" with the entry's font and
                                // alignment.
                                if (t.Field == "head_title" && title != "")
                                {
                                    content = "【"+title +"】";
                                    Printer.NewRow();
                                    Printer.PrintText(content,
                                        t.FontSize, t.textalign == "1" ? StringAlignment.Center : t.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, 1f, 0f, t.Bold);

                                }
                                else
                                {
                                    Printer.NewRow();
                                    Printer.PrintText(content,
                                        t.FontSize, t.textalign == "1" ? StringAlignment.Center : t.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, 1f, 0f, t.Bold);
                                }
                            }
                            // The reprint row uses the current time, not the order time. It
                            // appears right after the date entry, even when that entry's content
                            // was empty.
                            if (t.Field == "head_rq" && isBuDa)
                            {
                                Printer.NewRow();
                                Printer.PrintText($"{LangUtil.GetLanguageText_print("补打时间", "")}:{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}",
                                    t.FontSize, t.textalign == "1" ? StringAlignment.Center : t.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, 1f, 0f, t.Bold);
                            }
                            if (t.Field == "head_dh")
                            {
                                th_pay_djlxid = pay.Where(a => a.flag_type == (int)flag_PayType.ye).FirstOrDefault()?.id;
                                djlx_cz = pay.Where(a => a.flag_type == (int)flag_PayType.xj).FirstOrDefault()?.id;
                                djlx_czk = pay.Where(a => a.flag_type == (int)flag_PayType.czk).FirstOrDefault()?.id;
                                djlx_qt = pay.Where(a => a.flag_type == (int)flag_PayType.qt).FirstOrDefault()?.id;
                            }
                        }

                        // This block sits outside the Visible check, so a hidden head_hy_zk entry
                        // still prints the delivery rows. These are order number, recipient, phone
                        // and address, plus the delivery fee only when it is above zero.
                        if (t.Field == "head_hy_zk" && t1 != null)
                        {
                            Printer.NewRow();
                            Printer.PrintText($"{LangUtil.GetLanguageText_print("订单号", "")}:" + t1.dh,
                                t.FontSize, t.textalign == "1" ? StringAlignment.Center : t.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, 1f, 0f, t.Bold);
                            Printer.NewRow();
                            Printer.PrintText($"{LangUtil.GetLanguageText_print("收货人", "")}:" + t1.shr,
                                t.FontSize, t.textalign == "1" ? StringAlignment.Center : t.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, 1f, 0f, t.Bold);
                            Printer.NewRow();
                            Printer.PrintText($"{LangUtil.GetLanguageText_print("电话", "")}:" + t1.shr_phone,
                                t.FontSize, t.textalign == "1" ? StringAlignment.Center : t.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, 1f, 0f, t.Bold);
                            Printer.NewRow();
                            Printer.PrintText($"{LangUtil.GetLanguageText_print("地址", "")}:" + t1.shr_address,
                                t.FontSize, t.textalign == "1" ? StringAlignment.Center : t.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, 1f, 0f, t.Bold);
                            if (t1.je_fy_ps > 0)
                            {
                                Printer.NewRow();
                                Printer.PrintText($"{LangUtil.GetLanguageText_print("配送费", "")}:{t1.je_fy_ps} ",
                                    t.FontSize, t.textalign == "1" ? StringAlignment.Center : t.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, 1f, 0f, t.Bold);
                            }
                        }
                    }
                    // The four column entries are found by Field anywhere in the template, not
                    // only in the detail group. A missing or hidden one drops that column from
                    // every header and item row.
                    TemplateAttribute mc = ts.FirstOrDefault(t => t.Field == "detail_mc");
                    TemplateAttribute sl = ts.FirstOrDefault(t => t.Field == "detail_sl");
                    TemplateAttribute dj = ts.FirstOrDefault(t => t.Field == "detail_dj");
                    TemplateAttribute je = ts.FirstOrDefault(t => t.Field == "detail_je");
                    // detailcol starts at 1 so that the name column can take two shares. With all
                    // four columns visible it reaches 5, giving shares of 0.2: name 0–0.4,
                    // quantity 0.4, price 0.6, amount 0.8, ending at 1.0.
                    int detailcol = 1;
                    float textwith = 0;
                    float textlocation = 0;
                    bool newLine = true;
                    if (mc != null && mc.Visible)
                    {
                        detailcol += 1;
                    }
                    if (sl != null && sl.Visible)
                    {
                        detailcol += 1;
                    }
                    if (dj != null && dj.Visible)
                    {
                        detailcol += 1;
                    }
                    if (je != null && je.Visible)
                    {
                        detailcol += 1;
                    }

                    // textwith is one column share as a fraction of the paper width. With only the
                    // name visible, detailcol is 2 and the name takes the full 2 × 0.5.
                    textwith = float.Parse((1.0 / detailcol).ToString());
                    var detail = ts.Where(a => a.Data == "detail");
                    foreach (TemplateAttribute t in detail)
                    {
                        // The sample value entries of the first item row are skipped. detail_mc1
                        // alone marks where the real item rows are printed.
                        if (t.Field == "detail_sl1" || t.Field == "detail_dj1" || t.Field == "detail_je1")
                        {
                            continue;
                        }
                        if (t.Text.Contains("------"))
                        {

                            Printer.NewRow();
                            Printer.PrintLine(9);
                            continue;
                        }
                        if (t.Text.Trim() == "")
                        {
                            Printer.NewRow();
                            Printer.PrintText(" ", 9, StringAlignment.Near);
                            continue;
                        }
                        // newLine opens a single row, once per copy, for the first entry that is
                        // not a separator or blank. The header cells that follow share that row at
                        // their textlocation offsets.
                        if (detailcol > 1 & newLine)
                        {
                            newLine = false;
                            Printer.NewRow();
                        }
                        if (t.Field == "detail_mc")
                        {
                            if (t.Visible)
                            {
                                // Header labels come from LangUtil with fixed keys, not from the
                                // template's Text. The name header always starts at 0 and spans
                                // two shares.
                                Printer.PrintText(LangUtil.GetLanguageText_print("品名", ""),
                                    t.FontSize, t.textalign == "1" ? StringAlignment.Center : t.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, textwith * 2, 0f, t.Bold);
                                textlocation = textwith * 2;
                            }
                        }
                        if (t.Field == "detail_sl")
                        {
                            if (t.Visible)
                            {
                                // Later header cells start where the previous visible one ended,
                                // so their left-to-right order follows the template's order.
                                Printer.PrintText(LangUtil.GetLanguageText_print("数量", ""),
                                    t.FontSize, t.textalign == "1" ? StringAlignment.Center : t.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, textwith, textlocation, t.Bold);
                                textlocation = textlocation + textwith;
                            }
                        }
                        if (t.Field == "detail_dj")
                        {
                            if (t.Visible)
                            {
                                Printer.PrintText(LangUtil.GetLanguageText_print("单价", ""),
                                    t.FontSize, t.textalign == "1" ? StringAlignment.Center : t.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, textwith, textlocation, t.Bold);
                                textlocation = textlocation + textwith;
                            }
                        }
                        if (t.Field == "detail_je")
                        {
                            if (t.Visible)
                            {
                                Printer.PrintText(LangUtil.GetLanguageText_print("金额", ""),
                                    t.FontSize, t.textalign == "1" ? StringAlignment.Center : t.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, textwith, textlocation, t.Bold);
                                textlocation = textlocation + textwith;
                            }
                        }
                        if (t.Field == "detail_mc1")
                        {
                            // Each item opens its own row and resets textlocation to 0. Its cells
                            // always go in the fixed order name, quantity, price, amount, whatever
                            // order the header used.
                            foreach (Line l in ll1)
                            {
                                if (detailcol > 1)
                                {
                                    Printer.NewRow();
                                }
                                textlocation = 0;

                                #region 商品名称

                                if (mc != null && mc.Visible)
                                {
                                    string mc_sp = l.mc;
                                    // Only the first matching marker applies. With dj_tj 8 and
                                    // dj_ls 10 the name gets "(特)". With dj_tj equal to dj_ls and
                                    // je_yh_cx 1 it gets "(促)". Only a line with neither gets
                                    // "(赠)" when flag_zs is set.
                                    if (l.dj_tj > 0 && l.dj_tj != l.dj_ls)
                                    {
                                        mc_sp = $"(特){mc_sp}";
                                    }
                                    else if (l.je_yh_cx > 0)
                                    {
                                        mc_sp = $"(促){mc_sp}";
                                    }
                                    else if (l.flag_zs)
                                    {
                                        mc_sp = $"(赠){mc_sp}";
                                    }

                                    // The cell uses the detail_mc column's font and alignment.
                                    // Boldness comes from t, the detail_mc1 entry, and so does
                                    // every cell of the item rows.
                                    Printer.PrintText(mc_sp,
                                        mc.FontSize, mc.textalign == "1" ? StringAlignment.Center : mc.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, textwith * 2, 0f, t.Bold);
                                    textlocation = textwith * 2;
                                }

                                #endregion

                                #region 数量

                                //检查是否设置打印数量
                                bool is_print_sl = true;
                                // Hiding needs three things together: the parameter is "1", the
                                // line's flag_czfs is zz or fz, and its category in spfls has
                                // flag_noprintzl 1. Then quantity and price print "-", while the
                                // amount still prints.
                                if (is_spfl_printzldj == "1")
                                {
                                    //获取设置
                                    if (l.flag_czfs == (int)flag_czfs.zz || l.flag_czfs == (int)flag_czfs.fz)
                                    {
                                        if (spfls != null)
                                        {
                                            Tb_Spfl currentSpfl = spfls.FirstOrDefault(a => a.id == l.id_spfl);
                                            if (currentSpfl != null && currentSpfl.flag_noprintzl == 1)
                                            {
                                                is_print_sl = false;
                                                Log.Info($"分类 {currentSpfl.mc}设置不打印单价数量");
                                            }
                                        }
                                    }
                                }
                                if (sl != null && sl.Visible)
                                {
                                    if (is_print_sl)
                                    {
                                        // flag_czfs zz keeps the plain ToString of the Digit
                                        // result. All other kinds are reformatted below.
                                        qty = l.sl.Digit(sl_print_digit).ToString();

                                        if (l.flag_czfs != (int)flag_czfs.zz)
                                        {
                                            // "0.####" drops trailing zeros, so 3.5000 prints
                                            // "3.5" and 2.0000 prints "2".
                                            qty = l.sl.Digit(sl_print_digit).ToString("0.####");
                                        }

                                        Printer.PrintText(qty,
                                            sl.FontSize, sl.textalign == "1" ? StringAlignment.Center : sl.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, textwith, textlocation, t.Bold);
                                    }
                                    else
                                    {
                                        Printer.PrintText("-",
                                            sl.FontSize, sl.textalign == "1" ? StringAlignment.Center : sl.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, textwith, textlocation, t.Bold);
                                    }
                                    textlocation = textlocation + textwith;
                                }

                                #endregion

                                #region 销售单价

                                if (dj != null && dj.Visible)
                                {

                                    if (is_print_sl)
                                    {
                                        // A zero dj_tj prints dj, and otherwise the special price:
                                        // dj 10 with dj_tj 8 prints 8. Both values go through
                                        // Digit(je_print_digit).
                                        Printer.PrintText(l.dj_tj == 0 ? l.dj.Digit(je_print_digit).ToString() : l.dj_tj.Digit(je_print_digit).ToString(),
                                            dj.FontSize, dj.textalign == "1" ? StringAlignment.Center : dj.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, textwith, textlocation, t.Bold);
                                    }
                                    else
                                    {
                                        Printer.PrintText("-",
                                            dj.FontSize, dj.textalign == "1" ? StringAlignment.Center : dj.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, textwith, textlocation, t.Bold);
                                    }
                                    textlocation = textlocation + textwith;
                                }

                                #endregion
                                #region 应收金额

                                if (je != null && je.Visible)
                                {
                                    // The line's receivable amount prints even when quantity and
                                    // price are hidden.
                                    Printer.PrintText(l.je_ys.Digit(je_print_digit).ToString(),
                                        je.FontSize, je.textalign == "1" ? StringAlignment.Center : je.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, textwith, textlocation, t.Bold);
                                    textlocation = textlocation + textwith;
                                }

                                #endregion
                                #region 积分单必须打印出会员积分金额

                                // LS030 documents add a full-width row under each item with the
                                // list price and the absolute points deducted. It uses the amount
                                // column's font and alignment, or the item row's when there is none.
                                if (h1.bm_djlx == "LS030")
                                {
                                    Printer.NewRow();
                                    Printer.PrintText($"{LangUtil.GetLanguageText_print("原价", "")}:{l.dj_ls} {LangUtil.GetLanguageText_print("扣减积分", "")}:{Math.Abs(l.jf_sp)}",
                                        (je ?? t).FontSize, (je ?? t).textalign == "1" ? StringAlignment.Center : (je ?? t).textalign == "0" ? StringAlignment.Near : StringAlignment.Far, 1f, 0f, t.Bold);
                                }


                                #endregion
                            }

                        }
                    }
                    // Only the start of the total group is used. Its sample texts are never
                    // printed; a fixed summary is printed instead.
                    var total = ts.Where(a => a.Data == "total");
                    bool isfirst = true;
                    foreach (TemplateAttribute t in total)
                    {
                        // isfirst is never changed, so each dashed entry before the first real
                        // entry prints a rule.
                        if (t.Text.Contains("------") & isfirst)
                        {
                            Printer.NewRow();
                            Printer.PrintLine(9);
                            continue;
                        }
                        if (t.Text.Trim() == "")
                        {
                            Printer.NewRow();
                            Printer.PrintText(" ", 9, StringAlignment.Near);
                            continue;
                        }
                        // The first entry that is neither dashed nor blank triggers the fixed
                        // summary: item count, receivable and a rule. The loop then breaks, and
                        // the rest of the total group is ignored, including that entry's Text and
                        // Visible.
                        Printer.NewRow();
                        // pt lines add their quantity, and every other line adds 1. For example,
                        // pt lines of 2 and 1.5 plus one weighed line of 0.75 give 4.5.
                        Printer.PrintText($"{LangUtil.GetLanguageText_print("件数", "")}:{ll1.Sum(a => a.flag_czfs == (int)flag_czfs.pt ? a.sl : 1).ToString("0.####")}",
                                    t.FontSize, t.textalign == "1" ? StringAlignment.Center : t.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, 1f, 0f, t.Bold);

                        Printer.NewRow();
                        // The head's receivable prints with its default ToString, without the
                        // Digit rounding used for the item amounts.
                        Printer.PrintText($"{LangUtil.GetLanguageText_print("应收", "")}:{h1.je_ys}",
                                  t.FontSize, t.textalign == "1" ? StringAlignment.Center : t.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, 1f, 0f, t.Bold);
                        Printer.NewRow();
                        Printer.PrintLine(9);
                        break;
                    }
                    var foot = ts.Where(a => a.Data == "foot");
                    // Separators and blank entries in the foot print in order until the first
                    // visible entry.
                    foreach (TemplateAttribute t in foot)
                    {
                        if (t.Text.Contains("------"))
                        {

                            Printer.NewRow();
                            Printer.PrintLine(9);
                            continue;
                        }
                        if (t.Text.Trim() == "")
                        {
                            Printer.NewRow();
                            Printer.PrintText(" ", 9, StringAlignment.Near);
                            continue;
                        }
                        if (t.Visible)
                        {
                            Printer.NewRow();
                            // That first visible entry prints a fixed closing text from LangUtil,
                            // ignoring its own Text, and the loop stops there.
                            Printer.PrintText(LangUtil.GetLanguageText_print("谢谢惠顾!", ""),
                                    t.FontSize, t.textalign == "1" ? StringAlignment.Center : t.textalign == "0" ? StringAlignment.Near : StringAlignment.Far, 1f, 0f, t.Bold);
                            
                            break;
                        }
                    }
                    // Bottom padding mirrors the top and uses the same Blank count.
                    if (blank > 0)
                    {
                        for (int a = 0; a < blank; a++)
                        {
                            Printer.NewRow();
                            Printer.PrintText(" ", 9, StringAlignment.Near);
                        }
                    }
                    // Finish closes this copy's printer before the loop pauses and builds the next
                    // one.
                    Printer.Finish();

                }
                // Reached only after all copies have been printed without an exception.
                b.Success = true;
            }
            catch (Exception e)
            {
                // An exception from the data layer, JSON parsing or the printer stops the
                // remaining copies. Its message is returned and the exception is logged.
                b.Success = false;
                b.Message.Add(e.Message);
                Log.Error(e);
            }
            return b;
        }
    }
}
