/*
 * Prints report receipts on narrow paper through an IPrinter obtained from PrinterFactory: a
 * settlement summary, a product sales total, a daily sales report and a shift product sales
 * report. It also dispatches kitchen prints for each configured flag type. Each method reads its
 * data from a Hashtable with string keys and takes layout settings from the template linked to
 * print configuration id "100". The static LangUtil.Lang_print is set from that template before
 * any label is translated with GetLanguageText_print. Exceptions are caught, logged and added to
 * the returned BaseResult rather than thrown.
 */
using BLL;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Reflection;
using DAL;
using Model;
using System.Drawing.Printing;
using BLL;
using DAL;
using IBLL;
using Model;
using Newtonsoft.Json;
using Utility;
using System.Linq;
using System.Reflection;
using System.Drawing;
namespace BLL
{
    ///总离线打印
    public partial class PrinterBLL : BaseBLL
    {
        /// <summary>
        /// 结账单打印
        /// </summary>
        /// <returns></returns>
        public BaseResult Print_SY(System.Collections.Hashtable ht)
        {
            // Every exit returns this result. Failures add a message instead of throwing, so
            // callers must check Success and Message.
            BaseResult r = new BaseResult();
            try
            {
                // Same lookup as PrintReportHead: configuration row "100" supplies id_template,
                // and that template supplies language, Style and FontFamily.
                Ts_Print_Config config = new Ts_Print_ConfigBLL().Get(new { id = "100" }).FirstOrDefault();
                if (config == null)
                {
                    r.Success = false;
                    r.Message.Add("请先进行小票打印设置");
                    Log.Info("请先进行小票打印设置");
                    return r;
                }
                Ts_Print_Template template = new DAL.Ts_Print_TemplateDAL(dbType).Get(new { id = config.id_template }).FirstOrDefault();
                if (template == null)
                {
                    r.Success = false;
                    r.Message.Add("未找到结账单打印模板");
                    Log.Info("未找到结账单打印模板");
                    return r;
                }

                // Lang_print is static shared state. It must be set before the
                // GetLanguageText_print calls below so labels come out in the template's language;
                // a null id_lang becomes an empty string.
                Utility.LangUtil.Lang_print = template.id_lang??"";
                // Required keys are title, date, datebegin and dateend. A missing key makes
                // ToString throw a NullReferenceException, which the catch below turns into a
                // message.
                string title = ht["title"].ToString();

                string datetime = ht["date"].ToString();
                List<Tb_Pay> pays = ht["pays"] as List<Tb_Pay>;
                string begin = ht["datebegin"].ToString();
                string end = ht["dateend"].ToString();
                // id_user and shop are members of the class; only user.name, shop.bm and shop.mc
                // are printed.
                Tb_User user = new Tb_UserBLL().GetItem(new { id = id_user });

                //打印宽度 58
                PrintDocument pp = new PrintDocument();
                // A new PrintDocument's PrinterSettings.PrinterName is the system default printer,
                // so this report does not use template.PrintName.
                string printername = pp.PrinterSettings.PrinterName;

                // Paper width is fixed at 58 mm here, whatever size the template sets.
                PaperWidth pw = PaperWidth.mm58;
                IPrinter printer = new PrinterFactory().GetPrinter(printername, pw, null, template.Style, template.FontFamily);
                int splid = 9;
                printer.NewRow();
                // The title is printed at size 16 and centred; the body rows use size 9.
                printer.PrintText(title, 16, StringAlignment.Center, 1, 0);
                printer.NewRow();
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("查询") + ":" + begin + Utility.LangUtil.GetLanguageText_print("到") + end, 9);//查询时间
                printer.NewRow();
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("门店编码") + ":" + shop.bm, 9);
                printer.NewRow();
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("门店名称") + ":" + shop.mc, 9);
                printer.NewRow();
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("打印人") + ":" + user.name, splid);
                printer.NewRow();
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("打印时间") + ":" + datetime, splid);
                printer.NewRow();
                printer.PrintLine(9);

                // The `as` cast yields null if the entry is missing or of another type, and the
                // first list.Count then throws into the catch.
                List<Model.SybbModel> list = ht["list"] as List<Model.SybbModel>;

                // Reflection turns each SybbModel record into one "label value" row per property
                // that has a label and a printable value.
                PropertyInfo[] myPropertyInfo = typeof(SybbModel).GetProperties();

                // The loop stops before the last element, which is printed only as the total
                // below. With one element no records are printed; with an empty list LastOrDefault
                // returns null and reading je_total throws.
                for (int i = 0; i < list.Count-1; i++)
                {
                    var model = list[i];
                    foreach (var o in myPropertyInfo)
                    {
                        object value = o.GetValue(model);
                        if (value != null)
                        {
                            string headercellname = string.Empty;
                            // foreach casts each attribute to Model.PropertyAttribute, so every
                            // attribute on these properties is expected to be that type. When
                            // there are several, the last one's name is kept.
                            object[] attributes = o.GetCustomAttributes(false);
                            if (attributes != null && attributes.Length > 0)
                            {
                                foreach (Model.PropertyAttribute pa in attributes)
                                {
                                    headercellname = getname(pa.Name, pays);
                                }
                            }
                            decimal value2 = 0;
                            // Non-decimal properties always pass because of the short-circuit. A
                            // decimal passes only when it is greater than zero, so 12.5 prints
                            // while 0 and -3 are left off the slip.
                            if (o.PropertyType.Name != "Decimal" || !decimal.TryParse(value.ToString(), out  value2)
                                || value2 > 0)
                            {
                                // Unlabelled properties and the "序号" column are skipped, so only
                                // named fields print.
                                if (!string.IsNullOrEmpty(headercellname) && headercellname != "序号")
                                {
                                    printer.NewRow();
                                    printer.PrintText(headercellname + " " + value.ToString(), splid, StringAlignment.Near, 1, 0);
                                }
                            }
                        }
                    }
                    // A separator line follows each record.
                    printer.NewRow();
                    printer.PrintLine(9);
                }

                printer.NewRow();
                // The grand total is read from the last element's je_total, not summed from the
                // printed rows.
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("合计") +" "+ list.LastOrDefault().je_total.ToString(), splid);

                printer.NewRow();
                printer.Finish();
                r.Success = true;
            }
            catch (Exception ex)
            {
                r.Message.Add(ex.Message);
                Log.Error(ex);
            }
            return r;
        }
        /// <summary>
        /// A label written as "name:number" is resolved against the pay list. For "A:2", a pay with
        /// flag_type 2 supplies its mc; if none matches, "A" is used. Labels without a colon are
        /// returned unchanged. A non-numeric part after the colon makes Convert.ToInt32 throw
        /// FormatException, and only the first two parts of the split are read.
        /// </summary>
        private string getname(string headercellname, List<Tb_Pay> pays)
        {
            if (headercellname.Contains(":"))
            {
                var names = headercellname.Split(':');
                var pay = pays.FirstOrDefault(a => a.flag_type == Convert.ToInt32(names[1]));
                if (pay != null)
                    return pay.mc;
                return names[0];
            }
            return headercellname;
        }
        /// <summary>
        /// 商品销售汇总打印
        /// </summary>
        /// <returns></returns>
        public BaseResult Print_SpSaleTotal(System.Collections.Hashtable ht)
        {
            BaseResult r = new BaseResult();
            try
            {
                // PrintReportHead prints the shared header. A null return means the configuration
                // or template was missing; r already holds Success false and the reason.
                IPrinter printer = PrintReportHead(ht, r);
                if (printer == null)
                    return r;
                int splid = 9;

                // The layout uses three columns whose start share is the sum of the earlier
                // widths: 0, then 0.45, then 0.45 + 0.2 = 0.65.
                List<Model.CpxshzModel> list = ht["list"] as List<Model.CpxshzModel>;
                printer.NewRow();
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("品名"), splid, StringAlignment.Near, 0.45f, 0);
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("数量"), splid, StringAlignment.Far, 0.2f, 0.45f);
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("金额"), splid, StringAlignment.Far, 0.35f, 0.65f);

                // The last element is the total row, so it is left out here and printed after the
                // separator.
                for (int i = 0; i < list.Count - 1; i++)
                {
                    var model = list[i];

                    printer.NewRow();
                    printer.PrintText(model.mc, 9, StringAlignment.Near, 0.45f, 0, false, false);
                    printer.PrintText(model.sl.ToString(), 9, StringAlignment.Far, 0.2f, 0.45f);
                    printer.PrintText(model.je_ss.ToString(), 9, StringAlignment.Far, 0.35f, 0.65f);
                }
                printer.NewRow();
                printer.PrintLine(9);

                printer.NewRow();
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("合计"), 9, StringAlignment.Near, 0.45f, 0);
                // Totals come from the last row's sl and je_ss rather than from summing the
                // printed rows. An empty list leaves LastOrDefault null and throws into the catch.
                printer.PrintText(list.LastOrDefault().sl.ToString(), 9, StringAlignment.Far, 0.2f, 0.45f);
                printer.PrintText(list.LastOrDefault().je_ss.ToString(), 9, StringAlignment.Far, 0.35f, 0.65f);
                printer.NewRow();
                printer.Finish();
                r.Success = true;
            }
            catch (Exception ex)
            {
                r.Message.Add(ex.Message);
                Log.Error(ex);
            }
            return r;
        }

        /// <summary>
        /// 报表小票的表头：结账单模板（配置 100）、标题、查询时间、门店、打印人、打印时间；未设置打印时返回 null，原因在 r
        /// </summary>
        private IPrinter PrintReportHead(System.Collections.Hashtable ht, BaseResult r)
        {
            // Same configuration and template checks as Print_SY, except that the messages pass
            // through Tolang. On success the header and a separator line are already printed, and
            // the caller must add rows and call Finish.
            Ts_Print_Config config = new Ts_Print_ConfigBLL().Get(new { id = "100" }).FirstOrDefault();
            if (config == null)
            {
                r.Success = false;
                r.Message.Add("请先进行小票打印设置".Tolang());
                Log.Info("请先进行小票打印设置".Tolang());
                return null;
            }
            Ts_Print_Template template = new DAL.Ts_Print_TemplateDAL(dbType).Get(new { id = config.id_template }).FirstOrDefault();
            if (template == null)
            {
                r.Success = false;
                r.Message.Add("未找到结账单打印模板".Tolang());
                Log.Info("未找到结账单打印模板".Tolang());
                return null;
            }

            // Callers translate their column labels after this returns, so they rely on Lang_print
            // being set here.
            Utility.LangUtil.Lang_print = template.id_lang ?? "";
            string title = ht["title"].ToString();

            string datetime = ht["date"].ToString();
            string begin = ht["datebegin"].ToString();
            string end = ht["dateend"].ToString();
            Tb_User user = new Tb_UserBLL().GetItem(new { id = id_user });

            //打印宽度 58
            PrintDocument pp = new PrintDocument();
            // The default system printer and 58 mm paper are used here, as in Print_SY.
            string printername = pp.PrinterSettings.PrinterName;

            PaperWidth pw = PaperWidth.mm58;
            IPrinter printer = new PrinterFactory().GetPrinter(printername, pw, null, template.Style, template.FontFamily);
            int splid = 9;
            printer.NewRow();
            printer.PrintText(title, 16, StringAlignment.Center, 1, 0);
            printer.NewRow();
            printer.PrintText(Utility.LangUtil.GetLanguageText_print("查询") + ":" + begin + Utility.LangUtil.GetLanguageText_print("到") + end, 9);//查询时间
            printer.NewRow();
            printer.PrintText(Utility.LangUtil.GetLanguageText_print("门店编码") + ":" + shop.bm, 9);
            printer.NewRow();
            printer.PrintText(Utility.LangUtil.GetLanguageText_print("门店名称") + ":" + shop.mc, 9);
            printer.NewRow();
            printer.PrintText(Utility.LangUtil.GetLanguageText_print("打印人") + ":" + user.name, splid);
            printer.NewRow();
            printer.PrintText(Utility.LangUtil.GetLanguageText_print("打印时间") + ":" + datetime, splid);
            printer.NewRow();
            printer.PrintLine(9);
            return printer;
        }

        /// <summary>
        /// 日销售报表打印
        /// </summary>
        /// <returns></returns>
        public BaseResult Print_SaleBillDay(System.Collections.Hashtable ht)
        {
            BaseResult r = new BaseResult();
            try
            {
                IPrinter printer = PrintReportHead(ht, r);
                if (printer == null)
                    return r;
                int splid = 9;

                // Four columns start at 0, 0.34, 0.56 (0.34 + 0.22) and 0.76 (0.56 + 0.2), and
                // their widths add up to 1.
                List<Model.XsrbbModel> list = ht["list"] as List<Model.XsrbbModel>;
                printer.NewRow();
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("日期"), splid, StringAlignment.Near, 0.34f, 0);
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("应收"), splid, StringAlignment.Far, 0.22f, 0.34f);
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("优惠"), splid, StringAlignment.Far, 0.2f, 0.56f);
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("实收"), splid, StringAlignment.Far, 0.24f, 0.76f);

                // 最后一行为合计行，只在合计处打印
                for (int i = 0; i < list.Count - 1; i++)
                {
                    var model = list[i];

                    printer.NewRow();
                    printer.PrintText(model.rq, 9, StringAlignment.Near, 0.34f, 0, false, false);
                    printer.PrintText(model.je_ys.ToString(), 9, StringAlignment.Far, 0.22f, 0.34f);
                    printer.PrintText(model.je_yh.ToString(), 9, StringAlignment.Far, 0.2f, 0.56f);
                    printer.PrintText(model.je_ss.ToString(), 9, StringAlignment.Far, 0.24f, 0.76f);
                }
                printer.NewRow();
                printer.PrintLine(9);

                // The last row supplies both the totals and sl_rs, which is printed as its own
                // count line. An empty list makes total null, and the first field read throws.
                var total = list.LastOrDefault();
                printer.NewRow();
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("合计"), 9, StringAlignment.Near, 0.34f, 0);
                printer.PrintText(total.je_ys.ToString(), 9, StringAlignment.Far, 0.22f, 0.34f);
                printer.PrintText(total.je_yh.ToString(), 9, StringAlignment.Far, 0.2f, 0.56f);
                printer.PrintText(total.je_ss.ToString(), 9, StringAlignment.Far, 0.24f, 0.76f);
                printer.NewRow();
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("客单量") + ":" + total.sl_rs, 9);
                printer.NewRow();
                printer.Finish();
                r.Success = true;
            }
            catch (Exception ex)
            {
                r.Message.Add(ex.Message);
                Log.Error(ex);
            }
            return r;
        }

        /// <summary>
        /// 交班商品销售打印
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult Print_JbSpSale(System.Collections.Hashtable ht)
        {
            BaseResult r = new BaseResult();
            // Success starts true; a caught exception turns it false and adds the message.
            r.Success = true;
            try
            {
                // Unlike the report methods, Success is set to false explicitly before each early
                // return.
                Ts_Print_Config config = new Ts_Print_ConfigBLL().Get(new { id = "100" }).FirstOrDefault();
                if (config == null)
                {
                    Log.Info("请先进行小票打印设置");
                    r.Success = false;
                    r.Message.Add("请先进行小票打印设置");
                    Log.Info("请先进行小票打印设置");
                    return r;
                }
                Ts_Print_Template template = new DAL.Ts_Print_TemplateDAL(dbType).Get(new { id = config.id_template }).FirstOrDefault();
                if (template == null)
                {
                    Log.Info("未找到小票打印模板");
                    r.Success = false;
                    r.Message.Add("未找到结账单打印模板");
                    Log.Info("未找到结账单打印模板");
                    return r;
                }

                Utility.LangUtil.Lang_print = template.id_lang ?? "";

                // Style "0" stops printing, as the log text says. The method returns a failure
                // instead of printing an empty slip.
                if (template != null && template.Style == "0")
                {
                    Log.Info("交班打印设置为不打印");
                    r.Success = false;
                    r.Message.Add("设置的打印方式为不打印");
                    return r;
                }

                // The print time is taken from the clock, not from ht. _title is optional with a
                // default, but _user and _rq are required keys.
                string printdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                string title = "商品销售报表";
                if (ht.ContainsKey("_title"))
                {
                    title = ht["_title"].ToString();
                }
                string mc_user = ht["_user"].ToString();
                string rq = ht["_rq"].ToString();

                List<Nextshift_SpSale> sps = new List<Nextshift_SpSale>();
                List<Nextshift_SpSale> sps_fl = new List<Nextshift_SpSale>();
                List<Nextshift_SpSale> sps_fl_father = new List<Nextshift_SpSale>();
                // Each list key is optional and defaults to an empty list, so that section prints
                // only headers. A key that holds another type becomes null through `as`, and its
                // loop then throws.
                if (ht.ContainsKey("_sps"))
                {
                    sps = ht["_sps"] as List<Nextshift_SpSale>;
                }
                if (ht.ContainsKey("_sps_fl"))
                {
                    sps_fl = ht["_sps_fl"] as List<Nextshift_SpSale>;
                }
                if (ht.ContainsKey("_sps_fl_father"))
                {
                    sps_fl_father = ht["_sps_fl_father"] as List<Nextshift_SpSale>;
                }
                List<Tb_Pay> paymodels = new Tb_PayBLL().GetAllList();

                string printname = template.PrintName;
                // A printer name is required unless Style is "2". With Style "2" an empty name is
                // let through, and below an empty string (but not null) is replaced by the default
                // printer.
                if (string.IsNullOrEmpty(printname) && template.Style != "2")
                {
                    Log.Info("交班商品销售报表未设置打印机");
                    r.Success = false;
                    r.Message.Add("未设置打印机");
                    return r;
                }

                Log.Info("交班商品销售报表打印");
                var blankcount = new Td_Ls_Jb_1BLL().GetShowJe();

                // Blank and Count are parsed from their string form; a value that cannot be parsed
                // leaves 0.
                int.TryParse(template?.Blank.ToString(), out int blank);
                int.TryParse(template?.Count.ToString(), out int count);
                // A copy count of 0 is raised to 1.
                if (count == 0)
                {
                    count = 1;
                }
                //打印宽度 58 76 80
                PrintDocument pp = new PrintDocument();
                string printername = printname;
                PaperWidth pw = PaperWidth.mm58;
                if (template == null)
                {
                    pw = PaperWidth.mm80;
                }
                else
                {
                    printername = template?.PrintName == "" ? pp.PrinterSettings.PrinterName : template.PrintName;
                    // Size 58 gives mm58, 76 gives mm76, and any other value, including 80 or 0,
                    // gives mm80.
                    pw = template?.Size == 58 ? PaperWidth.mm58 : template?.Size == 76 ? PaperWidth.mm76 : PaperWidth.mm80;
                }


                // Unlike the reports above, this slip uses the template's printer and paper size.
                IPrinter printer = new PrinterFactory().GetPrinter(printername, pw, null, template.Style, template.FontFamily);
                printer.NewRow();
                printer.PrintText(title, 12, StringAlignment.Center, 1, 0);
                printer.NewRow();
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("打印时间") + ":" + printdate, 9);
                printer.NewRow();
                // mc_shop is a member of the class and is printed as the shop name.
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("门店") + ":" + mc_shop, 9);
                printer.NewRow();
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("操作员") + ":" + mc_user, 9);
                printer.NewRow();
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("当班时间") + ":" + rq, 9);
                printer.NewRow();
                printer.PrintLine(9);

                printer.NewRow();
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("名称"), 9, StringAlignment.Near, 0.35f, 0);
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("单位"), 9, StringAlignment.Far, 0.2f, 0.35f);
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("数量"), 9, StringAlignment.Far, 0.2f, 0.55f);
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("金额"), 9, StringAlignment.Far, 0.25f, 0.77f);

                printer.NewRow();
                printer.PrintLine(9);

                // Every element is printed here, because these lists carry no total row.
                for (int i = 0; i <= sps.Count - 1; i++)
                {
                    var model = sps[i];

                    printer.NewRow();
                    printer.PrintText(model.mc, 9, StringAlignment.Near, 0.35f, 0, false, false);
                    printer.PrintText(model.dw?.ToString(), 9, StringAlignment.Far, 0.2f, 0.35f);
                    printer.PrintText(model.sl.ToString(), 9, StringAlignment.Far, 0.2f, 0.55f);
                    printer.PrintText(model.je.ToString(), 9, StringAlignment.Far, 0.25f, 0.75f);
                }

                printer.NewRow();
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("合计") + ":", 9, StringAlignment.Near, 0.35f, 0);
                printer.PrintText("", 9, StringAlignment.Far, 0.2f, 0.35f);
                // Totals are computed by summing sl and je over the product rows. For example,
                // rows with sl 2 and 3 and je 10 and 4.5 give totals of 5 and 14.5.
                printer.PrintText(sps.Sum(a => a.sl).ToString(), 9, StringAlignment.Far, 0.2f, 0.55f);
                printer.PrintText(sps.Sum(a => a.je).ToString(), 9, StringAlignment.Far, 0.25f, 0.75f);

                printer.NewRow();
                printer.PrintLine(9);

                printer.NewRow();
                printer.PrintText((Utility.LangUtil.GetLanguageText_print("按分类") ?? ""), 9, StringAlignment.Near, 1, 0, true);//按分类
                printer.NewRow();
                printer.PrintLine(9);

                printer.NewRow();
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("大分类"), 9, StringAlignment.Near, 0.55f, 0, false, false);
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("数量"), 9, StringAlignment.Far, 0.2f, 0.55f);
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("金额"), 9, StringAlignment.Far, 0.25f, 0.77f);

                printer.NewRow();
                printer.PrintLine(9);

                // Parent categories print first, then subcategories, each under its own header and
                // separator.
                for (int i = 0; i <= sps_fl_father.Count - 1; i++)
                {
                    var model = sps_fl_father[i];
                    printer.NewRow();
                    printer.PrintText(model.mc_spfl, 9, StringAlignment.Near, 0.55f, 0, false, false);
                    printer.PrintText(model.sl.ToString(), 9, StringAlignment.Far, 0.2f, 0.55f);
                    printer.PrintText(model.je.ToString(), 9, StringAlignment.Far, 0.25f, 0.75f);
                }

                printer.NewRow();
                printer.PrintLine(9);

                printer.NewRow();
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("小分类"), 9, StringAlignment.Near, 0.55f, 0);
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("数量"), 9, StringAlignment.Far, 0.2f, 0.55f);
                printer.PrintText(Utility.LangUtil.GetLanguageText_print("金额"), 9, StringAlignment.Far, 0.25f, 0.77f);

                printer.NewRow();
                printer.PrintLine(9);

                for (int i = 0; i <= sps_fl.Count - 1; i++)
                {
                    var model = sps_fl[i];
                    printer.NewRow();
                    printer.PrintText(model.mc_spfl, 9, StringAlignment.Near, 0.55f, 0, false, false);
                    printer.PrintText(model.sl.ToString(), 9, StringAlignment.Far, 0.2f, 0.55f);
                    printer.PrintText(model.je.ToString(), 9, StringAlignment.Far, 0.25f, 0.75f);
                }

                // Trailing blank rows feed paper after the content; a Blank of 0 or less adds
                // none.
                if (blank > 0)
                {
                    for (int i = 0; i < blank; i++)
                    {
                        printer.NewRow();
                        printer.PrintText(" ", 9, StringAlignment.Near, 1, 0);
                    }
                }
                printer.NewRow();
                printer.Finish();

                r.Success = true;
            }
            catch (Exception ex)
            {
                // Any exception turns the earlier true into false and records the message.
                r.Success = false;
                r.Message.Add(ex.Message);
                Log.Error(ex);
            }
            return r;
        }
        /// <summary>
        /// 联网模式 产品厨打
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult Print_Cf(System.Collections.Hashtable ht)
        {
            BaseResult r = new BaseResult();
            // The local settings are loaded outside the try, so a failure here reaches the caller
            // instead of being caught.
            List<Ts_Local> ts_Locals = new Ts_LocalBLL().Get();
            try
            {
                string templatetype = string.Empty;
                // _templatetype is optional; when it is absent, both kitchen print kinds are sent.
                if (ht.ContainsKey("_templatetype"))
                {
                    templatetype = ht["_templatetype"].ToString();
                }

                // The "kitchen_flag_type" setting holds a comma-separated list of flag types. If
                // the setting is missing, an empty result is returned at once and nothing is
                // printed.
                var kitchen_flag_typestr = ts_Locals.FirstOrDefault(t => t.bm == "kitchen_flag_type")?.value;
                if (kitchen_flag_typestr == null)
                {
                    return r;
                }
                // Empty entries are skipped, so "1,,3," handles only "1" and "3".
                var kitchen_flag_types = kitchen_flag_typestr.Split(',');
                for (int i = 0; i < kitchen_flag_types.Length; i++)
                {
                    if (kitchen_flag_types[i] == "")
                    {
                        continue;
                    }
                    if (!string.IsNullOrEmpty(templatetype))
                    {
                        // "1" sends only Print_CDXP. Any other non-empty value sends only
                        // Print_CDBQ.
                        if (templatetype == "1")
                        {
                            r = Print_CDXP(ht, kitchen_flag_types[i]);
                        }
                        else
                        {
                            r = Print_CDBQ(ht, kitchen_flag_types[i]);
                        }
                    }
                    else
                    {
                        // Both prints run in this order. Each call overwrites r, so the returned
                        // result reflects only the last call for the last flag type.
                        r = Print_CDXP(ht, kitchen_flag_types[i]);
                        r = Print_CDBQ(ht, kitchen_flag_types[i]);
                    }
                }

            }
            catch (Exception ex)
            {
                r.Message.Add(ex.Message);
                Log.Error(ex);
            }
            return r;
        }
    }
}
