/*
 * Builds and prints small slips for member operations: a points adjustment, a deposit or pickup of
 * stored goods, a recharge gift, and a deposit or repayment. Each method reads its inputs from a
 * Hashtable by fixed keys and loads the operator's name from this.id_user. It then chooses a
 * printer name and gets a printer object from Utility.PrinterFactory. Rows are written in order
 * with NewRow, PrintText and PrintLine, and the slip ends with Finish or FinishImage. Exceptions
 * inside each try block are logged and their message is added to the returned BaseResult instead
 * of being thrown; the methods also use the class members dbType, shop, je_print_digit and
 * sl_print_digit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Model;
using static Model.Enums;
using Newtonsoft.Json;
using System.Collections;
using DAL;

namespace BLL
{
    public partial class PrinterBLL : BaseBLL
    {
        
        /// <summary>
        /// 打印会员积分调整
        /// </summary>
        /// <returns></returns>
        public BaseResult Print_HyJfTz(Hashtable ht,bool isTest=false)
        {
            // Success is set to true only after Finish returns; the early exits set it to false,
            // and a caught exception only adds its message.
            var result = new BaseResult();

            try
            {
                Model.Member hy = ht["member"] as Model.Member;
                var beforeVal =0m;
                // A missing key throws, because the Hashtable indexer returns null and ToString is
                // then called on it; the catch block reports that error. A value that does not
                // parse leaves the number at 0 rather than failing.
                decimal.TryParse(ht["beforeVal"].ToString(), out beforeVal);
                var jf =0m;
                decimal.TryParse(ht["jf"].ToString(), out jf);
                var afterVal =0m;
                decimal.TryParse(ht["afterVal"].ToString(), out afterVal);
                // The operator shown on the slip is the logged-in user looked up by id_user, not
                // anyone stored in the Hashtable.
                Model.Tb_User user = new Tb_UserBLL().GetItem( new
                {
                    id = this.id_user
                });
                // The printed time is the moment of printing, not a time passed in with the
                // adjustment.
                var time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                // 获取打印机
                var doc = new System.Drawing.Printing.PrintDocument();
                // A freshly created PrintDocument reports the system default printer, and this
                // method never replaces it with a template printer name.
                var printername = doc.PrinterSettings.PrinterName;

                var width = Model.PaperWidth.W58;

                // Template id 13 is checked first. If its flag_online is 1, the whole job goes to
                // PrinterOnlineBLL.Print_ with the t流水打印热敏 type and the isTest flag, and that
                // result is returned as is.
                var print_template = new DAL.Ts_Print_TemplateDAL(dbType).Get(new { id = 13 })
                    .FirstOrDefault();

                if (print_template != null && print_template?.flag_online == 1)
                {
                    return new PrinterOnlineBLL().Print_(ht, print_template, Model.Enums.Printtype.t流水打印热敏,isTest);
                }

                // When template 13 does not exist, template id 1 is used for Style and FontFamily.
                // Its online flag is not checked, so this path always prints locally.
                if (print_template == null)
                {
                    print_template = new DAL.Ts_Print_TemplateDAL(dbType).Get(new { id = 1 })
                          .FirstOrDefault();
                }

                // Style "0" stops the job with a failure message saying that printing is
                // configured off.
                if (print_template != null && print_template.Style == "0")
                {
                    result.Success = false;
                    result.Message.Add("设置的打印方式为不打印");
                    return result;
                }
                // An empty default printer name is accepted only when Style is "2"; any other
                // style returns "未设置打印机".
                if (string.IsNullOrEmpty(printername) && print_template.Style != "2")
                {
                    result.Success = false;
                    result.Message.Add("未设置打印机");
                    return result;
                }

                // The paper width is fixed at 58 mm for this slip, and only Style and FontFamily
                // come from the template.
                var print = new Utility.PrinterFactory().GetPrinter(printername, width, null, print_template.Style, print_template.FontFamily);
                print.NewRow();
                print.PrintText(Utility.LangUtil.GetLanguageText_print("会员积分调整",""), 20, StringAlignment.Center, 1, 0, false, true, "", FontStyle.Regular);
                print.NewRow();
                print.PrintText(Utility.LangUtil.GetLanguageText_print("时间","")+"：" + time, 12, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                print.NewRow();
                print.PrintText(Utility.LangUtil.GetLanguageText_print("操作员","")+"：" + user.name, 12, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                print.NewRow();
                // If the member object is null, the null-conditional chain yields null, and the
                // row shows the label with an empty value.
                print.PrintText(Utility.LangUtil.GetLanguageText_print("会员姓名","")+"：" + hy?.baseinfo.name, 12, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                print.NewRow();
                print.PrintText(Utility.LangUtil.GetLanguageText_print("会员电话","")+"：" + hy?.baseinfo.phone, 12, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);

                print.NewRow();
                print.PrintLine();
                print.NewRow();

                // All three point values are formatted with je_print_digit, the same digit setting
                // used for amounts. For example, a before value of 120, an adjustment of -20 and
                // an after value of 100 print exactly as passed in; afterVal is not recomputed
                // here.
                print.PrintText(string.Format("{0}：{1}", Utility.LangUtil.GetLanguageText_print("调整前积分",""), Utility.DecimalExtension.Digit(beforeVal, je_print_digit))
                    , 12, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                print.NewRow();
                print.PrintText(string.Format("{0}：{1}", Utility.LangUtil.GetLanguageText_print("调整积分",""), Utility.DecimalExtension.Digit(jf, je_print_digit))
                    , 12, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);

                print.NewRow();
                print.PrintText(string.Format("{0}：{1}", Utility.LangUtil.GetLanguageText_print("调整后积分",""), Utility.DecimalExtension.Digit(afterVal, je_print_digit))
                    , 12, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                print.NewRow();
                print.PrintLine();

                print.NewRow();
                // Finish sends the collected rows to the chosen printer; nothing is considered
                // printed before this call.
                print.Finish("");
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Message.Add(ex.Message);
                Log.Error(ex);
            }
            return result;
        }

        /// <summary>
        /// 打印寄存取货单据
        /// </summary>
        /// <returns></returns>
        public BaseResult Print_JC(Hashtable ht)
        {
            // The Hashtable must hold dh, title, name, phone and date, and for the two known
            // titles also an item list of the matching type.
            var result = new BaseResult();

            try
            {

                // A print configuration with billType "100" is required, and its id_template
                // selects the template. If either the configuration or the template is missing,
                // the method returns a failure and writes an info log without printing.
                Model.Ts_Print_Config ts_Print_Config = new Ts_Print_ConfigBLL().Get(
                    new { billType = "100" }).FirstOrDefault();

                if (ts_Print_Config == null)
                {
                    result.Success = false;
                    result.Message.Add("请先进行小票打印设置");
                    Log.Info("请先进行小票打印设置");
                    return result;
                }

                Model.Ts_Print_Template ts_Print_Template = new DAL.Ts_Print_TemplateDAL(dbType).Get(new { id = ts_Print_Config.id_template }).FirstOrDefault();
                if (ts_Print_Template == null)
                {
                    result.Success = false;
                    result.Message.Add("未找到小票打印模板");
                    Log.Info("未找到小票打印模板");
                    return result;
                }

                // Each of these keys must be present; a missing one throws inside ToString and
                // ends up as an error message in the result.
                var dh = ht["dh"].ToString();
                var title = ht["title"].ToString();
                var name = ht["name"].ToString();
                var phone = ht["phone"].ToString();
                var date = ht["date"].ToString();


                Model.Tb_User user = new Tb_UserBLL().GetItem(new { id = this.id_user });

                var cmd = new System.Drawing.Printing.PrintDocument();
                var printername = cmd.PrinterSettings.PrinterName;

                var width = Model.PaperWidth.W58;

                // A non-empty PrintName on the template overrides the system default printer;
                // otherwise the default is used.
                if (!string.IsNullOrEmpty(ts_Print_Template.PrintName))
                {
                    printername = ts_Print_Template.PrintName;
                }

                var print = new Utility.PrinterFactory().GetPrinter(printername, width, null, ts_Print_Template.Style, ts_Print_Template.FontFamily);
                // Body rows use size 9, while the title uses 16 and the shop name 12.
                int fontSize = 9;
                print.NewRow();
                print.PrintText("" + title, 16, StringAlignment.Center, 1, 0, false, true, "", FontStyle.Regular);
                print.NewRow();
                // The shop name comes from the class-level shop member, and null prints as an
                // empty line.
                print.PrintText(shop.mc ?? "", 12, StringAlignment.Center, 1, 0, false, true, "", FontStyle.Regular);
                print.NewRow();
                print.PrintText(Utility.LangUtil.GetLanguageText_print("单号","")+"：" + dh, fontSize, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                print.NewRow();
                print.PrintText(Utility.LangUtil.GetLanguageText_print("收银员","")+"：" + user.name, fontSize, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                print.NewRow();
                print.PrintText(Utility.LangUtil.GetLanguageText_print("时间","")+"：" + date, fontSize, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);

                // Masks only the second character of the name. A two-character name "AB" becomes
                // "A*", and "ABCD" becomes "A*CD". Names of zero or one character print unchanged.
                var newMc = name;
                if (newMc.Length == 2)
                {
                    newMc = newMc.Substring(0, 1) + "*";
                }
                else if (newMc.Length > 2)
                {
                    newMc = newMc.Substring(0, 1) + "*" + newMc.Substring(2);
                }
                print.NewRow();
                print.PrintText(Utility.LangUtil.GetLanguageText_print("会员姓名","")+"：" + newMc, fontSize, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);

                // The phone is masked only when it has exactly 11 characters: "12345678901"
                // becomes "123****8901", keeping the first 3 and last 4 characters. Any other
                // length prints in full.
                var newPhone = phone;
                if (!string.IsNullOrEmpty(newPhone))
                {
                    if (newPhone.Length == 11)
                    {
                        newPhone = newPhone.Substring(0, 3) + "****" + newPhone.Substring(7);
                    }
                }

                print.NewRow();
                print.PrintText(Utility.LangUtil.GetLanguageText_print("会员电话","")+"：" + newPhone, fontSize, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                print.NewRow();
                print.PrintLine();

                // The exact title text picks the body layout. "寄货单" lists deposited goods, "取货单"
                // lists picked-up goods with remaining quantities, and any other title skips the
                // item section but still prints the header and footer.
                if (title == "寄货单")
                {
                    print.NewRow();
                    print.PrintText(Utility.LangUtil.GetLanguageText_print("品名",""), fontSize, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                    print.PrintText(Utility.LangUtil.GetLanguageText_print("寄存数量",""), fontSize, StringAlignment.Far, 1, 0, false, true, "", FontStyle.Regular);
                    print.NewRow();
                    print.PrintLine();

                    // The item must be a List<Td_Ls_Jc_2_Query>. For any other type the as cast
                    // yields null and the foreach throws, which lands in the catch block.
                    var item = ht["item"] as List<Td_Ls_Jc_2_Query>;
                    foreach (var i in item)
                    {
                        // The quantity is rounded with sl_print_digit and then formatted with
                        // "0.###", which drops trailing zeros, so 2.500 prints as "2.5/" followed
                        // by the unit.
                        var sl = Convert.ToDecimal(Utility.DecimalExtension.Digit(i.sl, sl_print_digit));
                        print.NewRow();
                        // The name takes the left half of the row, and the quantity is
                        // right-aligned in a column starting at the half.
                        print.PrintText(i.shopspName, fontSize, StringAlignment.Near, 0.5F, 0, false, true, "", FontStyle.Regular);
                        print.PrintText(sl.ToString("0.###") + "/" + i.dw, fontSize, StringAlignment.Far, 1, 0.5F, false, true, "", FontStyle.Regular);
                        // A remark is printed on its own row in brackets only when bz is
                        // non-empty.
                        if (!string.IsNullOrEmpty(i.bz))
                        {
                            print.NewRow();
                            print.PrintText("【" + Utility.LangUtil.GetLanguageText_print("备注","") + ":" + i.bz + "】", fontSize, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                        }
                    }
                    print.NewRow();
                    print.PrintLine();
                    print.NewRow();
                    // The total is the raw sum of sl, rounded once. It can therefore differ
                    // slightly from adding up the rounded row values.
                    print.PrintText(string.Format("{0} {1}", 
                        Utility.LangUtil.GetLanguageText_print("合计数量",""), 
                        Utility.DecimalExtension.Digit(item.Sum(a => a.sl), sl_print_digit)), fontSize, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                }
                else if (title == "取货单")
                {

                    // For pickups the list type is Td_Ls_Jc_Zb_Query, with three columns starting
                    // at 0, 0.45 and 0.75 of the row.
                    var item = ht["item"] as List<Td_Ls_Jc_Zb_Query>;

                    print.NewRow();
                    print.PrintText(Utility.LangUtil.GetLanguageText_print("品名",""), fontSize, StringAlignment.Near, 0.45F, 0, false, true, "", FontStyle.Regular);
                    print.PrintText(Utility.LangUtil.GetLanguageText_print("取货数量",""), fontSize, StringAlignment.Far, 0.3F, 0.45F, false, true, "", FontStyle.Regular);
                    print.PrintText(Utility.LangUtil.GetLanguageText_print("剩余数量",""), fontSize, StringAlignment.Far, 0.3F, 0.75F, false, true, "", FontStyle.Regular);
                    print.NewRow();
                    print.PrintLine();

                    foreach (var i in item)
                    {
                        var sl = Convert.ToDecimal(Utility.DecimalExtension.Digit(i.sl_qh, sl_print_digit));
                        // Remaining equals the rounded sl_qm minus the rounded sl_qh. For example,
                        // sl_qm 5 and sl_qh 2 print "2/…" picked up and "3/…" remaining.
                        var sy = Convert.ToDecimal(Utility.DecimalExtension.Digit(i.sl_qm, sl_print_digit) - Utility.DecimalExtension.Digit(i.sl_qh, sl_print_digit));

                        print.NewRow();
                        print.PrintText(i.mc, fontSize, StringAlignment.Near, 0.45F, 0, false, true, "", FontStyle.Regular);
                        // The unit suffix is gg unless gg is exactly the empty string, in which
                        // case dw is used. Both empty gives a bare "/".
                        print.PrintText(sl.ToString("0.###") + "/" + (i.gg == "" ? i.dw == "" ? "" : i.dw : i.gg), fontSize, StringAlignment.Far, 0.3F, 0.45F, false, true, "", FontStyle.Regular);
                        print.PrintText(sy.ToString("0.###") + "/" + (i.gg == "" ? i.dw == "" ? "" : i.dw : i.gg), fontSize, StringAlignment.Far, 0.3F, 0.75F, false, true, "", FontStyle.Regular);
                        if (i.bz != null && i.bz != "")
                        {
                            print.NewRow();
                            print.PrintText("【" + Utility.LangUtil.GetLanguageText_print("备注","") + ":" + i.bz + "】", fontSize, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                        }
                    }

                    print.NewRow();
                    print.PrintLine();
                    print.NewRow();
                    // The total counts only the picked-up quantity sl_qh, not the remaining
                    // quantity.
                    print.PrintText(string.Format("{0} {1}", 
                        Utility.LangUtil.GetLanguageText_print("合计数量",""), 
                        Utility.DecimalExtension.Digit(item.Sum(a => a.sl_qh), sl_print_digit)), fontSize, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                }

                print.NewRow();
                print.PrintLine();
                print.NewRow();
                // The ?? "" keeps a null translation from reaching PrintText.
                print.PrintText(  Utility.LangUtil.GetLanguageText_print("谢谢惠顾!","")??"", fontSize, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                print.NewRow();

                print.Finish("");
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Message.Add(ex.Message);
                Log.Error(ex);
            }
            return result;
        }
        
        /// <summary>
        /// 打印会员充值赠送单
        /// </summary>
        /// <returns></returns>
        public BaseResult Print_HyczZs(Hashtable ht)
        {
            // Prints a recharge gift slip from the _head (Td_Pos_1) and _lines entries. An
            // optional output_image "1" renders a PNG instead of printing on paper.
            var result = new BaseResult();

            try
            {
                // The template is looked up by the id "100" and may be null. In that case the
                // default printer, 80 mm paper and a null style and font are used.
                Model.Ts_Print_Template tspt = new DAL.Ts_Print_TemplateDAL(dbType).Get(new { id = "100" }).FirstOrDefault();
                // These empty defaults let the slip still print, with blank values and no lines,
                // when _head is absent from the Hashtable.
                Model.Td_Pos_1 tpo1 = new Model.Td_Pos_1();

                List<Model.Line> list_mx = new List<Model.Line>();
                List<Model.Td_Pos_Sk> list_sk = new List<Model.Td_Pos_Sk>();

                if (ht.ContainsKey("_head"))
                {
                    tpo1 = (ht["_head"] as Model.Td_Pos_1);
                    list_mx = (ht["_lines"] as List<Model.Line>);
                    var list_sk_obj = ht["_sks"];
                }

                // "1" switches to image output: the template is forced to Style "1", its PrintName
                // is set to a png path under the app base directory named after dh, and
                // FinishImage is called instead of Finish.
                var output_image = "0";
                if (ht.ContainsKey("output_image"))
                {
                    output_image = ht["output_image"].ToString();
                }

                Model.Tb_User user = new Tb_UserBLL().GetItem(new { id = this.id_user });

                var time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                Log.Info($"打印会员充值赠品单, 单号:" + tpo1.dh + " ");
                // pc is the number of copies. With 1, the loop body runs once, and each pass gets
                // its own printer object.
                var pc = 1;
                for (int i = 0; i < pc; i++)
                {
                    // 获取打印机
                    var doc = new System.Drawing.Printing.PrintDocument();
                    var printername = doc.PrinterSettings.PrinterName;

                    var width = Model.PaperWidth.W80;

                    if (tspt == null)
                    {
                        width = Model.PaperWidth.W80;
                    }
                    else
                    {
                        // A template PrintName that is empty or null falls back to the system
                        // default printer.
                        printername = tspt?.PrintName == "" || tspt?.PrintName == null ? doc.PrinterSettings.PrinterName : tspt.PrintName;
                        // A template Size of 58 selects W58 and 76 selects W76; any other value
                        // prints at 80 mm.
                        width = tspt?.Size == 58 ? Model.PaperWidth.W58 : tspt.Size == 76 ? Model.PaperWidth.W76 : Model.PaperWidth.W80;
                    }

                    if (output_image == "1")
                    {
                        tspt.Style = "1";
                        tspt.PrintName = AppDomain.CurrentDomain.BaseDirectory + "\\" + tpo1.dh + ".png";
                    }
                    var print = new Utility.PrinterFactory().GetPrinter(printername, width, null, tspt?.Style, tspt?.FontFamily);

                    print.NewRow();
                    print.PrintText(Utility.LangUtil.GetLanguageText_print("会员充值赠品单",""), 18, StringAlignment.Center, 1, 0, false, true, "", FontStyle.Regular);
                    print.NewRow();
                    // The shop name is taken from the logged-in shop first, then from Tb_ShopBLL,
                    // then an empty string.
                    print.PrintText(Utility.LogonModel.shop?.mc ?? new Tb_ShopBLL().GetItem()?.mc ?? "", 12, StringAlignment.Center, 1, 0, false, true, "", FontStyle.Regular);
                    print.NewRow();
                    print.PrintText(Utility.LangUtil.GetLanguageText_print("时间","") + "：" + time, 12, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                    print.NewRow();
                    print.PrintText(Utility.LangUtil.GetLanguageText_print("操作员","") + "：" + user.name, 12, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                    print.NewRow();
                    print.PrintText(Utility.LangUtil.GetLanguageText_print("单号","") + "：" + tpo1.dh, 12, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                    print.NewRow();
                    print.PrintText(Utility.LangUtil.GetLanguageText_print("商品",""), 12, StringAlignment.Near, 0.5F, 0, false, true, "", FontStyle.Regular);
                    print.PrintText(Utility.LangUtil.GetLanguageText_print("数量",""), 12, StringAlignment.Far, 0.3F, 0.5F, false, true, "", FontStyle.Regular);
                    print.PrintText(Utility.LangUtil.GetLanguageText_print("金额",""), 12, StringAlignment.Far, 0.2F, 0.8F, false, true, "", FontStyle.Regular);
                    print.NewRow();
                    print.PrintLine();
                    // If _head was given without _lines, list_mx is null here and the foreach
                    // throws into the catch block.
                    foreach (Model.Line mx in list_mx)
                    {
                        print.NewRow();
                        print.PrintText(mx.mc, 12, StringAlignment.Near, 0.5F, 0, false, true, "", FontStyle.Regular);
                        // Quantity and amount use plain decimal ToString with no digit setting,
                        // unlike the other slips in this class.
                        print.PrintText(mx.sl.ToString(), 12, StringAlignment.Far, 0.3F, 0.5F, false, true, "", FontStyle.Regular);
                        print.PrintText(mx.je.ToString(), 12, StringAlignment.Far, 0.2F, 0.8F, false, true, "", FontStyle.Regular);
                    }
                    print.NewRow();
                    print.PrintLine();
                    print.NewRow();
                    print.PrintText( string.Format("{0}：{1}", Utility.LangUtil.GetLanguageText_print("整单优惠",""),
                        tpo1.je_yhzd), 12, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                    print.NewRow();
                    print.PrintText(string.Format("{0}：{1}", Utility.LangUtil.GetLanguageText_print("原零售价总金额",""),
                        tpo1.je_ys_mxtotal), 12, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                    print.NewRow();
                    // The piece count is the sum of sl over all lines, and the receivable amount
                    // is right-aligned on the same row.
                    print.PrintText(string.Format("{0}：{1}", Utility.LangUtil.GetLanguageText_print("件数",""), list_mx.Sum(a => a.sl)), 12, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                    print.PrintText(string.Format("{0}：{1}", Utility.LangUtil.GetLanguageText_print("应收",""), tpo1.je_ys), 12, StringAlignment.Far, 1, 0, false, true, "", FontStyle.Regular);
                    print.NewRow();
                    print.PrintText( string.Format("{0}：{1}", Utility.LangUtil.GetLanguageText_print("现金",""), tpo1.je_ss), 12, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                    print.NewRow();
                    print.PrintText( string.Format("{0}：{1}", Utility.LangUtil.GetLanguageText_print("找零",""), tpo1.je_zh), 12, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                    print.NewRow();
                    print.PrintText( Utility.LangUtil.GetLanguageText_print("谢谢惠顾!","")??"", 12, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                    print.NewRow();
                    print.PrintLine();

                    print.NewRow();

                    if (output_image == "1")
                    {
                        print.FinishImage(tpo1.dh);
                    }
                    else
                    {
                        print.Finish("");
                    }
                }

                // This line is reached only after every copy has finished without an exception.
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Message.Add(ex.Message);
                Log.Error(ex);
            }
            return result;
        }
        
        /// <summary>
        /// 打印押金单
        /// </summary>
        /// <returns></returns>
        public BaseResult Print_Yj(Hashtable ht)
        {
            // Expects dh, title, name, phone, je, pay_type and date in the Hashtable. je is
            // printed exactly as the given text, without number formatting.
            var result = new BaseResult();

            try
            {

                var dh = ht["dh"].ToString();
                var title = ht["title"].ToString();
                var name = ht["name"].ToString();
                var phone = ht["phone"].ToString();
                var je = ht["je"].ToString();
                var pay_type = ht["pay_type"].ToString();
                var date = ht["date"].ToString();


                // An image is built from dh at 280 by 80 through the ZXing helper for every title,
                // but it is printed only for "押金单".
                var img =Utility.ZXingHelper.Generate2(dh,280,80);

                Model.Tb_User user = new Tb_UserBLL().GetItem(new { id = this.id_user });

                var cmd = new System.Drawing.Printing.PrintDocument();
                var printername = cmd.PrinterSettings.PrinterName;

                var width = Model.PaperWidth.W58;
                // This slip always uses the default printer, 58 mm paper, style "1" and the font
                // "宋体", with no template or configuration lookup.
                var print = new Utility.PrinterFactory().GetPrinter(printername, width, null, "1", "宋体");
                int fontSize = 9;
                print.NewRow();
                print.PrintText("" + title, 16, StringAlignment.Center, 1, 0, false, true, "", FontStyle.Regular);
                print.NewRow();
                print.PrintText(shop.mc ?? "", 12, StringAlignment.Center, 1, 0, false, true, "", FontStyle.Regular);
                print.NewRow();
                print.PrintText(Utility.LangUtil.GetLanguageText_print("时间","")+"：" + date, fontSize, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                print.NewRow();
                print.PrintText(Utility.LangUtil.GetLanguageText_print("操作员","")+"：" + user.name, fontSize, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);

                // "会员还款单" prints member name and phone without the document number; every other
                // title prints dh with the customer name and phone.
                if(title == "会员还款单")
                {
                    print.NewRow();
                    print.PrintText(Utility.LangUtil.GetLanguageText_print("会员姓名","")+"：" + name, fontSize, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                    print.NewRow();
                    print.PrintText(Utility.LangUtil.GetLanguageText_print("会员电话","")+"：" + phone, fontSize, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                }
                else
                {
                    print.NewRow();
                    print.PrintText(Utility.LangUtil.GetLanguageText_print("单号","")+"：" + dh, fontSize, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                    print.NewRow();
                    print.PrintText(Utility.LangUtil.GetLanguageText_print("客户姓名","")+"：" + name, fontSize, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                    print.NewRow();
                    print.PrintText(Utility.LangUtil.GetLanguageText_print("客户电话","")+"：" + phone, fontSize, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                }
                print.NewRow();
                print.PrintLine();
                print.NewRow();
                // The label depends on the title, and the amount is right-aligned on the same row.
                print.PrintText((title == "会员还款单" ? Utility.LangUtil.GetLanguageText_print("还款金额","")+"：" : Utility.LangUtil.GetLanguageText_print("押金金额","")+"：" ), fontSize, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                print.PrintText(je , fontSize, StringAlignment.Far, 1, 0, false, true, "", FontStyle.Regular);

                print.NewRow();
                print.PrintLine();
                print.NewRow();
                // The same je is shown against pay_type, so the full amount is attributed to that
                // single payment type.
                print.PrintText(pay_type+"：" , fontSize, StringAlignment.Near, 1, 0, false, true, "", FontStyle.Regular);
                print.PrintText(je , fontSize, StringAlignment.Far, 1, 0, false, true, "", FontStyle.Regular);

                print.NewRow();
                print.PrintLine();
                if(title == "押金单")
                {
                    print.NewRow();
                    print.PrintImage(img, StringAlignment.Center, 280, 80);
                }
                print.NewRow();

                // The optional image row is added before Finish, because rows written after Finish
                // are not part of this slip.
                print.Finish("");
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Message.Add(ex.Message);
                Log.Error(ex);
            }
            return result;
        }
    }
    
}
