/*
 * Prints a sale's checkout receipt from the inputs in a Hashtable. It checks the local "print"
 * setting and the receipt configuration, then picks a template; an online template hands the whole
 * job to PrinterOnlineBLL. Otherwise it takes the sale head, lines and payments from the table and
 * fills in the member's balances. For each copy it gets a printer from PrinterFactory and walks
 * the template's JSON attributes through the head, detail, total and foot sections, writing rows
 * with NewRow, PrintText and PrintLine. Each copy ends with FinishImage for image output, or with
 * Finish and the template's Param.
 */
using DAL;
using IBLL;
using Model;
using static Model.Enums;
using Promote;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using Utility;

namespace BLL
{
    /// <summary>
    /// 打印机营业类
    /// </summary>
    public partial class PrinterBLL:BaseBLL
    {

        /// <summary>
        /// 订单打印接口
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult Print_Order(Hashtable ht)
        {
            // Success starts true; the explicit early returns and an exception caught below
            // report failure.
            BaseResult result = new BaseResult();
            result.Success = true;
            // The whole job runs inside one try, so an exception from any DAL, BLL or printer call
            // is turned into Success = false carrying the exception message instead of reaching
            // the caller.
            try
            {
                // Reads the local setting whose bm is "print". It is null when no such row exists,
                // and the gate below treats null like any value other than "1".
                var u_setting_diyproduce =  new Ts_LocalDAL(dbType).Get().FirstOrDefault(t => t.bm == "print")?.value;
                var type = "";
                if (ht.ContainsKey("type"))
                {
                    type = ht["type"].ToString();
                }
                string title = string.Empty;
                if (ht.ContainsKey("title"))
                {
                    title = ht["title"].ToString();
                }
                // "_title" is read after "title", so when both keys are present "_title" wins.
                if (ht.ContainsKey("_title"))
                {
                    title = ht["_title"].ToString();
                }
                Model.WxPayResult _wxpayResult = null;
                if (ht.ContainsKey("_wxpayResult"))
                {
                    // The "as" casts give null when the stored object has another type, so a wrong
                    // type behaves the same as an absent key.
                    _wxpayResult = ht["_wxpayResult"] as Model.WxPayResult;
                }
                Model.PayResultQuery _payResult = null;
                if (ht.ContainsKey("_payResult"))
                {
                    _payResult = ht["_payResult"] as Model.PayResultQuery;
                }
                // An "output_image" of "1" sends the receipt to a PNG file instead of a printer,
                // as set up further down.
                var _output_image = "0";
                if (ht.ContainsKey("output_image"))
                {
                    _output_image = ht["output_image"].ToString();
                }
                // Printing is refused only when all three conditions hold: the print setting is
                // not "1", no type was passed, and no image output was asked for. For example, a
                // reprint with type "buda" passes even when the setting is off.
                if (u_setting_diyproduce!="1" && type == "" && _output_image != "1")
                {
                    result.Success = false;
                    result.Message.Add("请先开启收款后打印小票");
                    Log.Info("请先开启收款后打印小票");
                    return result;
                }

                //打印设置
                Ts_Print_ConfigBLL configBLL = new Ts_Print_ConfigBLL();
                // The receipt configuration row with id "100" must exist. Its id_template names
                // the template used below, unless the settlement-receipt template found by type is
                // online.
                var signle_config = configBLL.Get(new { id = "100" }).FirstOrDefault();
                if (signle_config == null)
                {
                    result.Success = false;
                    result.Message.Add("请先进行小票打印设置");
                    Log.Info("请先进行小票打印设置");
                    return result;
                }
                Printtype lab = Printtype.结算小票;
                //读取小票模板
                Model.Ts_Print_Template template = new Ts_Print_TemplateDAL(dbType).Get(new { type = lab }).FirstOrDefault();
                // The first lookup is by type 结算小票. If that template is flagged online, the job is
                // delegated to Print_OnlineOrder and its result is returned unchanged, so nothing
                // below runs.
                if (template!=null && template?.flag_online==1)
                {
                    return new PrinterOnlineBLL().Print_OnlineOrder(ht, template, false);
                }

                // Otherwise the template is reloaded by the configured id, which can be a
                // different row from the one found by type.
                template = new Ts_Print_TemplateDAL(dbType).Get(new { id = signle_config.id_template }).FirstOrDefault();
                if (template==null)
                {
                    result.Success = false;
                    result.Message.Add("未找到订单打印模板");
                    Log.Info(string.Format("未找到结账单打印模板"));
                    return result;
                }

                // A Style of "0" stops here without printing. A Style of "2" is the one case
                // exempt from the printer-name check further down.
                if (template.Style=="0")
                {
                    result.Success = false;
                    result.Message.Add("设置的打印方式为不打印");
                    Log.Info(string.Format("设置的打印方式为不打印"));
                    return result;
                }
                // LangUtil.Lang_print is static, so this sets the print language for every later
                // GetLanguageText_print call. A null id_lang becomes an empty string.
                LangUtil.Lang_print = template.id_lang??"";
                if (template?.flag_online == 1)
                {
                    // A second online check on the configured template delegates to
                    // Print_OnlineJzd instead of Print_OnlineOrder.
                    return new PrinterOnlineBLL().Print_OnlineJzd(ht, template, false);
                }

                //小票单据头部数据
                Model.Td_Pos_1 _head = new Model.Td_Pos_1();
                //小票条目数据
                List<Model.Line> _lines = new List<Model.Line>();
                //支付数据
                List<Model.Td_Pos_Sk> _sks = new List<Model.Td_Pos_Sk>();
                //商城单据数据
                Model.Td_Ls_Dd_1 _dd_1 = null;

                //补打印
                var lp_buda = false;
                //试打印
                var lp_test_model = string.Empty;
                // When "_head" is supplied, "_lines" and "_sks" are read from the table with no
                // key check. Without "_head", the empty Td_Pos_1 and empty lists created above are
                // used.
                if (ht.ContainsKey("_head"))
                {
                    _head = ht["_head"] as Model.Td_Pos_1;
                    _lines = ht["_lines"] as List<Model.Line>;
                    _sks = ht["_sks"] as List<Model.Td_Pos_Sk>;
                }

                if (ht.ContainsKey("_dd_1"))
                {
                    _dd_1 = ht["_dd_1"] as Model.Td_Ls_Dd_1;
                }
                //如果是微信小应用打印小票存在的数据
                if (_wxpayResult != null || _output_image == "1")
                {
                    // For a mini-program payment or image output, Style is forced to "1" and the
                    // printer name becomes a .png path in the application base directory, named
                    // after the document number dh. This changes only the in-memory template, and
                    // the non-empty name also satisfies the printer check below.
                    template.Style = "1";
                    template.PrintName=AppDomain.CurrentDomain.BaseDirectory + "\\" + _head.dh + ".png";
                }


                Model.Member _member = null;
                var use_morecardxf = "0";
                // use_morecardxf is fetched only when a member is passed. Otherwise it stays "0",
                // and the payment section then prints no masked card numbers.
                if (ht.ContainsKey("member"))
                {
                    use_morecardxf = new Ts_ParmBLL().Get("use_morecardxf");
                    _member = ht["member"] as Model.Member;
                }
                List<Model.Timescard_Query> _timescards_total = null;
                if (ht.ContainsKey("timescards_total"))
                {
                    _timescards_total = ht["timescards_total"] as List<Model.Timescard_Query>;
                }
                if (ht.ContainsKey("_refund"))
                {
                    var _refund = ht["_refund"].ToString();
                }
                // A type of "buda" marks a reprint. The flag is passed to GetTemplateTextValue and
                // adds a reprint-time row after the head_rq row.
                if (ht.ContainsKey("type") && ht["type"].ToString() == "buda")
                {
                    lp_buda = true;
                }
                // Any test_model text replaces the document-type label printed under the title
                // row.
                if (ht.ContainsKey("test_model"))
                {
                    lp_test_model = ht["test_model"].ToString();
                }
                List<Model.Tb_Spfl> spfls = null;//商品分类
                // When this parameter is "1", categories are loaded. Lines with flag_czfs 1 whose
                // category has flag_noprintzl 1 then print "-" for quantity and unit price.
                var is_spfl_printzldj = new Ts_ParmBLL().Get("is_spfl_printzldj");
                if (is_spfl_printzldj == "1")
                {
                    spfls = new Tb_SpflBLL().GetList();
                }
                // These payment types are used three ways: to find the stored-value type, to find
                // the merchant order number after head_dh, and to name each payment row.
                List<Tb_Pay> pays = new Tb_PayBLL().Get();

                Tb_User user_jbr = new Tb_UserBLL().GetItem(new { id = _head.id_jbr });//经办人


                Baseinfo baseinfo = null;
                // A new Member is built when the sale has a member id and either no member was
                // passed or the passed one has no je. baseinfo comes from GetItem. je, jf and
                // timescard are copied only when GetMemberById succeeds and its Data is a Member;
                // otherwise they keep their defaults.
                if (_head.id_hy != null && _head.id_hy != "")
                {
                    if (_member == null || _member.je == null)
                    {
                        _member = new Model.Member();
                        baseinfo = new MemberBLL().GetItem(_head.id_hy);
                        _member.baseinfo = baseinfo;
                        
                        var memberResult = new MemberBLL().GetMemberById(_head.id_hy);
                        if (memberResult != null && memberResult.Success)
                        {
                            if (memberResult.Data is Member member)
                            {

                                _member.je = member.je;
                                _member.jf = member.jf;
                                _member.timescard = member.timescard;
                            }
                        }
                    }

                }

               
                // The stored-value balance sums je_ye over payments using the first pay type whose
                // flag_type is 3, rounded to je_print_digit. For example, two such payments with
                // je_ye 50 and 30 give 80. The value stays -1 when no payment matches.
                var czkid = pays.FirstOrDefault(t => t.flag_type == 3)?.id;//储值卡
                List<Td_Pos_Sk> td_Pos_Sks = _sks.Where(t => t.id_pay == czkid).ToList();//储值卡
                decimal czkye = -1;//储值卡余额 -1代表未读取
                if (td_Pos_Sks != null && td_Pos_Sks.Count > 0)
                {
                    czkye = td_Pos_Sks.Sum(t => t.je_ye).Digit(je_print_digit);
                }
                var time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                var szj = template.PrintName;
                // A printer name is required unless Style is "2".
                if (string.IsNullOrEmpty(szj)&& template.Style!="2")
                {
                    result.Success = false;
                    result.Message.Add("小票未设置打印机");
                    return result;
                }

                // Size 58 maps to _58mm and 76 maps to _77mm; every other value, including 80 or
                // 0, maps to _80mm.
                Model.PaperWidth width = template.Size==58? PaperWidth._58mm: template.Size == 76? PaperWidth._77mm: PaperWidth._80mm;
                // Attribute holds the layout rows. Each row carries its section in Data plus
                // Field, Text, Visible, FontSize, textalign and Bold. List order is print order
                // within a section, and the sections below filter this one list.
                List <Model.TemplateAttribute > trs= Utility.JsonConvert.DeserializeObject<List<Model.TemplateAttribute>>(template?.Attribute);


                // Count is parsed from its string form, and 0 or an unparseable value becomes one
                // copy. A negative count is kept, so the loop prints nothing.
                int.TryParse(template != null ? template.Count.ToString() : null, out int count);
                if (count == 0)
                {
                    count = 1;
                }
                // Sleep is in seconds and converted to milliseconds; for example, 2 becomes a 2000
                // ms pause before every copy after the first.
                int.TryParse(template != null ? template.Sleep.ToString() : null, out int sleep);
                if (sleep > 0)
                {
                    sleep = 1000 * sleep;
                }
                // Blank is the number of single-space rows appended at the end of each copy.
                int.TryParse(template != null ? template.Blank.ToString() : null, out int blank);
                Log.Info(string.Format("打印结账单, 单号:{0} ", _head.dh));
                // Each copy gets its own printer instance, walks all four sections and is finished
                // separately.
                for (int i = 0; i < count; i++)
                {
                    if (i > 0)
                    {
                        Thread.Sleep(sleep);
                    }
                    // The printer is created per copy from the resolved name, paper width, Style
                    // and FontFamily, with null as the third argument.
                    Utility.IPrinter printer = new PrinterFactory().GetPrinter(szj, width, null, template.Style, template.FontFamily);
                        //标题

                        foreach (var tr in trs.Where(a => a.Data == "head"))
                        {
                            // Every section uses the same rules for plain rows: text containing
                            // "------" prints a separator, and blank text prints a single space at
                            // size 9. In the head section both happen whether or not the row is
                            // Visible.
                            if (tr.Text.Contains("------"))
                            {
                                printer.NewRow();
                                printer.PrintLine();
                            }
                            else if (tr.Text.Trim() == "")
                            {
                                printer.NewRow();
                                printer.PrintText(" ", 9, StringAlignment.Near);
                            }
                            else
                            {
                                if (tr.Visible)
                                {
                                    // GetTemplateTextValue builds the row's text from the head,
                                    // lines, payments, member and balance. An empty result skips
                                    // only this row; the extra rows that follow depend on Field
                                    // alone.
                                    var tv = GetTemplateTextValue(_head, _lines, _sks, tr, _member, false, lp_buda, czkye);
                                    if (tv != "")
                                    {
                                        // On the first copy only, when a title was passed, the
                                        // head_title row prints at FontSize minus 4. A size-9
                                        // label row follows it. For example, bm_djlx "LS020" with
                                        // title "会员" prints "退货打印(会员)". Later copies print the
                                        // title row normally.
                                        if (tr.Field == "head_title" && title != "" && i == 0)
                                        {
                                            tv = tv ?? "";
                                            printer.NewRow();
                                            printer.PrintText(tv, tr.FontSize - 4, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), tr.Bold);
                                            string printContext = string.Empty;
                                            switch (_head.bm_djlx)
                                            {
                                                case "LS020":
                                                    printContext = "退货打印";
                                                    break;
                                                case "LS030":
                                                    printContext = "积分兑换打印";
                                                    break;
                                                case "LS040":
                                                    printContext = "换货打印";
                                                    break;
                                                default:
                                                    break;
                                            }
                                            // test_model replaces the document-type label
                                            // entirely, and the title is still appended in
                                            // brackets after it.
                                            if (!string.IsNullOrEmpty(lp_test_model))
                                            {
                                                printContext=lp_test_model;
                                            }
                                            if (!String.IsNullOrEmpty(title))
                                            {
                                                printContext = printContext + "(" + title + ")";
                                            }
                                            printer.NewRow();
                                            printer.PrintText(printContext, 9, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), tr.Bold);
                                        }
                                        else
                                        {
                                            printer.NewRow();
                                            printer.PrintText(tv, tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), tr.Bold);
                                        }
                                    }
                                    // On a reprint, a row with the current time follows the
                                    // head_rq row, whether or not head_rq produced text.
                                    if (tr.Field == "head_rq" && lp_buda)
                                    {
                                        printer.NewRow();
                                        printer.PrintText(LangUtil.GetLanguageText_print("补打时间", "") + ":" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), tr.Bold);
                                    }
                                    // After head_dh, the dh_pay of the first payment whose pay
                                    // type has flag_type 66, 10, 5 or 4 is printed as the merchant
                                    // order number. Only one such row prints, even when several
                                    // payments match.
                                    if (tr.Field == "head_dh")
                                    {
                                        var id_szrmb = pays.FirstOrDefault(a => a.flag_type == 66)?.id;
                                        var id_ysf = pays.FirstOrDefault(a => a.flag_type == 10)?.id;
                                        var id_wx = pays.FirstOrDefault(a => a.flag_type == 5)?.id;
                                        var id_zfb = pays.FirstOrDefault(a => a.flag_type == 4)?.id;
                                        Model.Td_Pos_Sk pays_dh = _sks.FirstOrDefault(a => a.id_pay == id_szrmb || a.id_pay == id_ysf || a.id_pay == id_wx || a.id_pay == id_zfb);
                                        if (pays_dh != null)
                                        {
                                            printer.NewRow();
                                            printer.PrintText(LangUtil.GetLanguageText_print("商户订单号", "") + ":" + pays_dh.dh_pay, tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), tr.Bold);
                                        }
                                    }

                                }
                                // This check sits outside the Visible test, so mall-order details
                                // print at the head_hy_zk row's position even when that row is
                                // hidden. The delivery line is added only when fs_wl_mc is not
                                // empty.
                                if (tr.Field == "head_hy_zk" && _dd_1 != null)
                                {
                                    printer.NewRow();
                                    printer.PrintText(LangUtil.GetLanguageText_print("订单号", "") + ":" + _dd_1.dh, tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), tr.Bold);
                                    printer.NewRow();
                                    printer.PrintText(LangUtil.GetLanguageText_print("收货人", "") + ":" + _dd_1.shr, tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), tr.Bold);
                                    printer.NewRow();
                                    printer.PrintText(LangUtil.GetLanguageText_print("电话", "") + ":" + _dd_1.shr_phone, tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), tr.Bold);
                                    printer.NewRow();
                                    printer.PrintText(LangUtil.GetLanguageText_print("地址", "") +  ":" + _dd_1.shr_address, tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), tr.Bold);
                                    if (_dd_1.fs_wl_mc != "")
                                    {
                                        printer.NewRow();
                                        printer.PrintText(LangUtil.GetLanguageText_print("配送", "") + ":" + _dd_1.fs_wl_mc, tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), tr.Bold);
                                    }

                                }
                            }
                        }
                            

                        //商品列表

                        var detail_mc_tr = trs.FirstOrDefault(t => t.Field == "detail_mc");
                        // The four column heading rows are found once. Their visibility, font size
                        // and alignment also drive every item row printed at the detail_mc1
                        // marker.
                        var detail_sl_tr = trs.FirstOrDefault(t => t.Field == "detail_sl");
                        var detail_dj_tr = trs.FirstOrDefault(t => t.Field == "detail_dj");
                        var detail_je_tr = trs.FirstOrDefault(t => t.Field == "detail_je");
                        // xh counts column shares, with the name column counted twice. It starts
                        // at 1 and gains 1 per visible column. With all four visible, xh is 5 and
                        // zh is 0.2: the name takes 0.4 and the other three take 0.2 each. With
                        // only the name visible, xh is 2 and the name spans the full width.
                        var xh = 1;
                        var zh = 0f;//每列占比
                        var zk = 0f;
                        var addAlaBar = true;
                        // The unbraced if governs only the increment on the next statement.
                        if (detail_mc_tr != null && detail_mc_tr.Visible)
                   
                            xh++;
                        
                        if (detail_sl_tr != null && detail_sl_tr.Visible)
                        {
                            xh++;
                        }
                        if (detail_dj_tr != null && detail_dj_tr.Visible)
                        {
                            xh++;
                        }
                        if (detail_je_tr != null && detail_je_tr.Visible)
                        {
                            xh++;
                        }
                        // zh is each column's share of the paper width; for example, 1/5 gives
                        // 0.2.
                        zh = float.Parse((1.0 / xh).ToString());
                        foreach (var tr in trs.Where(a => a.Data == "detail"))
                        {
                            // Fields ending in "1" for quantity, price and amount are skipped.
                            // detail_mc1 is the marker where item rows are printed.
                            if (tr.Field == "detail_sl1" || tr.Field == "detail_dj1" || tr.Field == "detail_je1")
                            {
                                continue;
                            }
                            if (tr.Text.Contains("------"))
                            {
                                printer.NewRow();
                                printer.PrintLine();
                            }
                            else if (tr.Text.Trim() == "")
                            {
                                printer.NewRow();
                                printer.PrintText(" ", 9, StringAlignment.Near);
                            }
                            else
                            {
                                // addAlaBar starts one new row before the first detail row that is
                                // neither a separator nor blank, so the headings that follow share
                                // that row. This happens only when xh > 1.
                                if (xh > 1 && addAlaBar)
                                {
                                    addAlaBar = false;
                                    printer.NewRow();
                                }
                                // Headings print in template order. zk is the running left offset
                                // as a fraction of the width, and the name heading always sits at
                                // offset 0 with width zh*2.
                                if (tr.Field == "detail_mc" && tr.Visible)
                                {
                                    printer.PrintText(LangUtil.GetLanguageText_print("品名", ""), tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), zh * 2, column: 0, bold: tr.Bold);
                                    zk = zh * 2;
                                }
                                if (tr.Field == "detail_sl" && tr.Visible)
                                {
                                    printer.PrintText(LangUtil.GetLanguageText_print("数量", ""), tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), zh, column: zk, bold: tr.Bold);
                                    zk += zh;
                                }
                                if (tr.Field == "detail_dj" && tr.Visible)
                                {
                                    printer.PrintText(LangUtil.GetLanguageText_print("单价", ""), tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), zh, column: zk, bold: tr.Bold);
                                    zk += zh;
                                }
                                if (tr.Field == "detail_je" && tr.Visible)
                                {
                                    printer.PrintText(LangUtil.GetLanguageText_print("金额", ""), tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), zh, column: zk, bold: tr.Bold);
                                    zk += zh;
                                }
                                // At the marker, each line gets a new row when xh > 1. Cells are
                                // laid out in the fixed order name, quantity, price, amount,
                                // whatever the heading order, and all take Bold from the marker
                                // row.
                                if (tr.Field == "detail_mc1")
                                {
                                    foreach (var line in _lines)
                                    {
                                        if (xh > 1)
                                        {
                                            printer.NewRow();
                                        }
                                        // zk is reset for every line so each item row starts at
                                        // the left edge. If the name column is hidden, quantity
                                        // starts at offset 0.
                                        zk = 0;
                                        if (detail_mc_tr != null && detail_mc_tr.Visible)
                                        {
                                            var text = line.mc;
                                            // Only one prefix is added, in priority order. A
                                            // special price above zero that differs from dj_ls
                                            // gives "(特)"; otherwise a promotion discount above
                                            // zero gives "(促)"; otherwise the gift flag gives
                                            // "(赠)".
                                            if (line.dj_tj > 0 && line.dj_tj != line.dj_ls)
                                            {
                                                text = "(特)" + text;
                                            }
                                            else if (line.je_yh_cx > 0)
                                            {
                                                text = "(促)" + text;
                                            }
                                            else if (line.flag_zs)
                                            {
                                                text = "(赠)" + text;
                                            }
                                            printer.PrintText(text, detail_mc_tr.FontSize, detail_mc_tr.textalign == "1" ? StringAlignment.Center : (detail_mc_tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), zh * 2, 0, tr.Bold, false);
                                            zk = zh * 2;
                                        }
                                        var flag_show_slAndDJ = true;
                                        // Category-based suppression applies only to lines with
                                        // flag_czfs 1 and only when the categories were loaded.
                                        if (is_spfl_printzldj == "1" && line.flag_czfs == 1 && spfls != null)
                                        {
                                            var fl = spfls.FirstOrDefault(a => a.id == line.id_spfl);
                                            if (fl.flag_noprintzl == 1)
                                            {
                                                flag_show_slAndDJ = false;
                                                Log.Info("分类 " + fl.mc + "设置不打印单价数量");
                                            }
                                        }
                                        if (detail_sl_tr != null && detail_sl_tr.Visible)
                                        {
                                            if (flag_show_slAndDJ)
                                            {
                                                // Quantity is rounded to sl_print_digit. Lines whose
                                                // flag_czfs is not 1 use the "0.####" format, which
                                                // drops trailing zeros, so 2.000 prints as 2. The
                                                // cell takes its font size from the name heading and
                                                // its alignment from the quantity heading.
                                                var sl = line.sl.Digit(sl_print_digit).ToString();
                                                if(line.flag_czfs != 1)
                                                {
                                                    sl = line.sl.Digit(sl_print_digit).ToString("0.####");
                                                }
                                                printer.PrintText(sl, detail_mc_tr.FontSize, detail_sl_tr.textalign == "1" ? StringAlignment.Center : (detail_sl_tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), zh, column: zk, bold: tr.Bold);
                                            }
                                            else
                                            {
                                                printer.PrintText("-", detail_mc_tr.FontSize, detail_sl_tr.textalign == "1" ? StringAlignment.Center : (detail_sl_tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), zh, column: zk, bold: tr.Bold);
                                            }
                                            zk += zh;
                                        }
                                        if (detail_dj_tr != null && detail_dj_tr.Visible)
                                        {
                                            if (flag_show_slAndDJ)
                                            {
                                                // The price cell shows dj when dj_tj is 0, otherwise
                                                // dj_tj. For example, dj 10 with dj_tj 8 prints 8.
                                                printer.PrintText(line.dj_tj == 0 ? line.dj.Digit(dj_print_digit).ToString() : line.dj_tj.Digit(dj_print_digit).ToString(), detail_dj_tr.FontSize, detail_dj_tr.textalign == "1" ? StringAlignment.Center : (detail_dj_tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), zh, column: zk, bold: tr.Bold);
                                            }
                                            else
                                            {
                                                printer.PrintText("-", detail_dj_tr.FontSize, detail_dj_tr.textalign == "1" ? StringAlignment.Center : (detail_dj_tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), zh, column: zk, bold: tr.Bold);
                                            }
                                            zk += zh;
                                        }
                                        if (detail_je_tr != null && detail_je_tr.Visible)
                                        {
                                            // The amount cell always shows je_ys, even when
                                            // quantity and price are suppressed.
                                            printer.PrintText(line.je_ys.Digit(je_print_digit).ToString(), detail_je_tr.FontSize, detail_je_tr.textalign == "1" ? StringAlignment.Center : (detail_je_tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), zh, column: zk, bold: tr.Bold);
                                            zk += zh;
                                        }
                                        // Point-redemption documents add a full-width row with the
                                        // original price dj_ls and the absolute value of jf_sp. It
                                        // uses the amount heading's style, or the marker row's
                                        // style when that heading is missing.
                                        if (_head.bm_djlx == "LS030") //积分打印
                                        {
                                            printer.NewRow();
                                            printer.PrintText(string.Format("{0}:{1} {2}:{3}", LangUtil.GetLanguageText_print("原价", ""), line.dj_ls, LangUtil.GetLanguageText_print("扣减积分", ""), Math.Abs(line.jf_sp)), (detail_je_tr ?? tr).FontSize, (detail_je_tr ?? tr).textalign == "1" ? StringAlignment.Center : ((detail_je_tr ?? tr).textalign == "0" ? StringAlignment.Near : StringAlignment.Far), 1, bold: tr.Bold);
                                        }
                                    }
                                }
                            }
                        }

                        //优惠信息
                        var cx = true;
                        // printPay and printCxyh make the payment and promotion blocks print once
                        // even if the template repeats those fields. cx controls whether
                        // separators print in this section.
                        var printPay = true;
                        var printCxyh = true;

                        int xh1 = 0;//促销优惠打印换行 第一条前不打印换行
                        foreach (var tr in trs.Where(a => a.Data == "total"))
                        {
                            // A separator here prints only while cx is true, so one that directly
                            // follows an empty promotion block or a zero discount is dropped.
                            // Blank rows always print.
                            if (tr.Text.Contains("------") && cx)
                            {
                                printer.NewRow();
                                printer.PrintLine();
                            }
                            else if (tr.Text.Trim() == "")
                            {
                                printer.NewRow();
                                printer.PrintText(" ", 9, StringAlignment.Near);
                            }
                            else
                            {
                                if (tr.Visible)
                                {
                                    var tv = GetTemplateTextValue(_head, _lines, _sks, tr, _member, false, lp_buda, czkye);
                                    if (tr.Field == "total_cx")
                                    {
                                        if (printCxyh)
                                        {
                                            printCxyh = false;
                                            //多打印促销多优惠信息打印促销金额，和促销名称
                                            List<Model.cx_info> lls_cxyh = new List<cx_info>();

                                            // Lines are grouped by rulename_cx summing je_yh_cx,
                                            // then by rulename_cx_zsz summing je_yh_cx_zsz, with
                                            // the second sums merged into any same-named entry.
                                            // For example, rule "A" lines with 3 and 2, plus an
                                            // "A" zsz line with 1, give one entry A = 6.
                                            var group = _lines.Where(a => a.rulename_cx_zsz != null && a.rulename_cx_zsz != "").GroupBy(d => d.rulename_cx_zsz);
                                            foreach (var g in _lines.Where(a => a.rulename_cx != null && a.rulename_cx != "").GroupBy(d => d.rulename_cx))
                                            {
                                                if (g.Key != null && g.Key != "")
                                                {
                                                    lls_cxyh.Add(new cx_info() { cx_name = g.Key, cx_je = g.Sum(a => a.je_yh_cx) });
                                                }
                                            }
                                            foreach (var item in group)
                                            {
                                                if (item.Key != null && item.Key != "")
                                                {
                                                    cx_info existing = lls_cxyh.FirstOrDefault(a => a.cx_name == item.Key);
                                                    if (existing == null)
                                                    {
                                                        lls_cxyh.Add(new cx_info() { cx_name = item.Key, cx_je = item.Sum(a => a.je_yh_cx_zsz) });
                                                    }
                                                    else
                                                    {
                                                        existing.cx_je += item.Sum(a => a.je_yh_cx_zsz);
                                                    }    
                                                }
                                            }

                                            foreach (var item in lls_cxyh)
                                            {
                                                if (xh1 != 0)
                                                {
                                                    printer.NewRow();
                                                    printer.PrintLine();
                                                }
                                                xh1++;
                                                printer.NewRow();
                                                printer.PrintText(LangUtil.GetLanguageText_print("您已享受", "") + "(" + item.cx_name + ")" + LangUtil.GetLanguageText_print("促销", ""), tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), bold: tr.Bold);
                                                printer.NewRow();
                                                printer.PrintText(string.Format("{0}:{1}", LangUtil.GetLanguageText_print("优惠金额", ""), item.cx_je.Digit(je_print_digit)), tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), bold: tr.Bold);
                                            }
                                            // With no promotion entries, cx turns false and the
                                            // next separator in this section is skipped until
                                            // another row prints.
                                            if (lls_cxyh.Count()==0)
                                            {
                                                cx = false;
                                            }
                                        }
                                    }
                                    else if (tr.Field == "total_yh")
                                    {
                                        // The discount y2 is the sum of dj_ls × sl minus je_ys.
                                        // For example, two items at 10 each with je_ys 18 give 2,
                                        // and the row's text prints. A result of zero or less
                                        // prints nothing and turns cx false.
                                        var y2 = _lines.Sum(a => a.dj_ls * a.sl) - _head.je_ys;
                                        if (y2 > 0)
                                        {
                                            printer.NewRow();
                                            printer.PrintText(tv, tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), bold: tr.Bold);
                                        }
                                        else
                                        {
                                            cx = false;
                                        }
                                    }
                                    else if (tr.Field == "total_pay")
                                    {
                                        if (printPay)
                                        {
                                            printPay = false;
                                            //支付方式
                                            var sks = _sks.Where(t => t.flag_sk == 1);
                                            // Only payments with flag_sk 1 are listed, each as
                                            // "name amount" rounded to je_print_digit.
                                            foreach (var sk in sks)
                                            {
                                                var pay = pays.FirstOrDefault(t => t.id == sk.id_pay);
                                                printer.NewRow();
                                                printer.PrintText(string.Format("{0} {1}", pay.mc, sk.je.Digit(je_print_digit)), tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), bold: tr.Bold);
                                                // A card-number row is added for stored-value
                                                // payments when use_morecardxf is "1" and membercard
                                                // is not empty. All but the last four characters are
                                                // masked, so "12345678" becomes "****5678"; four or
                                                // fewer characters print unmasked.
                                                if (pay.flag_type == 3 && use_morecardxf == "1" && sk.membercard != "")
                                                {
                                                    var membercard = sk.membercard;
                                                    if (!string.IsNullOrEmpty(membercard) && membercard.Length > 4)
                                                    {
                                                        var memberlen = membercard.Substring(0, membercard.Length - 4).Length;
                                                        //循环将前面几位替换成*
                                                        var newstr = new StringBuilder();
                                                        for (var k = 0; k < memberlen; k++)
                                                        {
                                                            newstr.Append("*");
                                                        }
                                                        //将后面四列显示出来
                                                        newstr.Append(membercard.Substring(membercard.Length - 4, 4));
                                                        membercard = newstr.ToString();
                                                    }
                                                    printer.NewRow();
                                                    printer.PrintText(LangUtil.GetLanguageText_print("卡号", "") + ":" + membercard, tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), bold: tr.Bold);
                                                }
                                            }
                                            // coupon_fee is parsed and divided by 100 before
                                            // printing at je_digit; for example, "150" prints 1.5.
                                            // The label can be replaced by the print_zfyh_title
                                            // local value when flag_payment_use_hyid is "1" and
                                            // that value is non-empty.
                                            if (_payResult != null && !string.IsNullOrEmpty(_payResult.coupon_fee)
                                           && decimal.TryParse(_payResult.coupon_fee, out decimal coupon_fee) && coupon_fee > 0)
                                            {
                                                string payHYtext = LangUtil.GetLanguageText_print("支付优惠", "");
                                                if (flag_payment_use_hyid == "1")
                                                {
                                                    var text = ts_locals.FirstOrDefault(a => a.bm == "print_zfyh_title")?.value;
                                                    if (!string.IsNullOrEmpty(text))
                                                    {
                                                        payHYtext = text;
                                                    }
                                                }
                                                printer.NewRow();
                                                printer.PrintText(string.Format("{0}:{1}", payHYtext, (coupon_fee / 100).Digit(je_digit)), tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), bold: tr.Bold);
                                            }
                                            // je_cl prints on its own row, and the change row
                                            // shows je_zh minus je_cl. For example, je_zh 5.5 with
                                            // je_cl 0.5 prints change 5.
                                            if (_head.je_cl > 0) //存零
                                            {
                                                printer.NewRow();
                                                printer.PrintText(string.Format("{0} {1}", LangUtil.GetLanguageText_print("存零", ""), _head.je_cl.Digit(je_print_digit)), tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), bold: tr.Bold);
                                            }
                                            if (_head.je_zh - _head.je_cl > 0) //找零
                                            {
                                                printer.NewRow();
                                                printer.PrintText(string.Format("{0} {1}", LangUtil.GetLanguageText_print("找零", ""), (_head.je_zh - _head.je_cl).Digit(je_print_digit)), tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), bold: tr.Bold);
                                            }
                                        }
                                    }
                                    else if (tv != "")
                                    {
                                        printer.NewRow();
                                        printer.PrintText(tv, tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), bold: tr.Bold);
                                        // Any other non-empty total row switches cx back on, so
                                        // later separators print again.
                                        cx = true;
                                    }
                                }
                            }
                        }


                        //尾部 
                        foreach (var tr in trs.Where(a => a.Data == "foot"))
                        {
                            // Foot rows follow the shared rules, but here a hidden row prints
                            // nothing.
                            if (tr.Text.Contains("------"))
                            {
                                printer.NewRow();
                                printer.PrintLine();
                            }
                            else if (tr.Text.Trim() == "")
                            {
                                printer.NewRow();
                                printer.PrintText(" ", 9, StringAlignment.Near);
                            }
                            else if (tr.Visible)
                            {
                                // The foot passes 0 as the balance instead of czkye.
                                var tv = GetTemplateTextValue(_head, _lines, _sks, tr, _member, false, lp_buda, 0);
                                // Times-card totals print before foot_title's own text, two
                                // left-aligned, non-bold rows per card: the card name, then the
                                // count used and the count remaining.
                                if (tr.Field == "foot_title")
                                {
                                    if (_timescards_total != null)
                                    {
                                        foreach (var item in _timescards_total)
                                        {
                                            printer.NewRow();
                                            printer.PrintText(LangUtil.GetLanguageText_print("次卡消费", "") + ":" + item.timecard_name, tr.FontSize, StringAlignment.Near);
                                            printer.NewRow();
                                            printer.PrintText(string.Format("{0}:{1}{2}  {3}:{4}{5}", LangUtil.GetLanguageText_print("当前消费", ""), item.num_total, LangUtil.GetLanguageText_print("次", ""), LangUtil.GetLanguageText_print("剩余", ""), item.times_qm_total, LangUtil.GetLanguageText_print("次", "")), tr.FontSize, StringAlignment.Near);
                                        }
                                    }
                                }

                                if (tv != "")
                                {
                                    printer.NewRow();
                                    printer.PrintText(tv, tr.FontSize, tr.textalign == "1" ? StringAlignment.Center : (tr.textalign == "0" ? StringAlignment.Near : StringAlignment.Far), bold: tr.Bold);
                                }
                            }
                        }
                        //底部空格
                        if (blank > 0)
                        {
                            // One single-space row at size 9 is added for each blank count to pad
                            // the end of the receipt.
                            for (var j = 0; j < blank; j++)
                            {
                                printer.NewRow();
                                printer.PrintText(" ", 9, StringAlignment.Near);
                            }
                        }

                        // The finishing call must match how the printer was set up: image output
                        // saves through FinishImage keyed by dh, and everything else calls Finish
                        // with the template's Param. This runs once per copy.
                        if (_wxpayResult != null || _output_image == "1")
                        {
                            printer.FinishImage(_head.dh);
                        }
                        else
                        {
                            printer.Finish(template.Param);
                        }
                }
                // Success is reported only after every copy has been finished without an
                // exception.
                result.Success = true;
            }
            catch (Exception Err)
            {
                // Any exception marks the result failed, adds its message and logs it. Copies
                // already finished before the failure stay printed.
                result.Success = false;
                result.Message.Add(Err.Message);
                Log.Error(Err);
            }
            return result;
        }
    }
}
