/*
 * Prints the membership receipts for buying or refunding time cards, spending time-card uses and
 * upgrading a member's level, and starts the checkout receipt on a background task. Each Print_
 * method reads its inputs from a Hashtable by string key and loads a print template. For most
 * templates it then chooses an IPrinter: NoDriverPrint for style "2", or the PrinterFactory
 * printer for the default Windows printer. Rows are written as NewRow followed by PrintText or
 * PrintLine, and the output is closed with Finish, or with FinishImage when "output_image" is "1".
 * The methods rely on the instance's id_user, dbType and je_print_digit, and report any exception
 * through the returned BaseResult instead of throwing it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Model;
using static Model.Enums;
using Utility;
using static Promote.DialogResultEx;
using static Promote.FrmAssistant;

namespace BLL
{
    public partial class PrinterBLL : BaseBLL
    {
        /// <summary>
        /// Prints a time-card purchase or refund receipt. The template type comes from the title,
        /// and the body layout branches three times on whether the title is "会员次卡购买". Any other
        /// title gets the single-card detail and refund-amount layout.
        /// </summary>
        public Model.BaseResult Print_Hyck(Hashtable ht, bool isTest = false)
        {
            Model.BaseResult br = new BaseResult();
            try
            {

                Model.Ts_Print_Template tt = null;
                // Uses the card-opening template unless the title is "会员退次卡", which selects the
                // card-refund template.
                Model.Enums.Printtype p_type = Model.Enums.Printtype.会员开卡;
                if (ht.ContainsKey("title") && ht["title"].ToString() == "会员退次卡")
                {
                    p_type = Model.Enums.Printtype.卡退卡;
                }

                // Takes the first template of that type, which is null when none is configured.
                tt = new DAL.Ts_Print_TemplateDAL(dbType).Get(new { type = p_type }).FirstOrDefault();
                // A null template makes tt?.flag_online null, so it skips the online branch
                // instead of throwing.
                if (tt?.flag_online == 1)//在线小票
                {
                    // The online printer's result is returned as it is, so none of the local
                    // layout, logging or printer checks below run.
                    return new PrinterOnlineBLL().Print_(ht, tt, p_type, isTest);
                }

                Model.Member member = ht["member"] as Model.Member;
                
                // Defaults to an empty list, so the purchase loop prints no item rows when "line"
                // is absent.
                List<Model.Tb_Hy_TimeCard_Query> line = new List<Model.Tb_Hy_TimeCard_Query>();
                if (ht.ContainsKey("line"))
                {
                    line = ht["line"] as List<Model.Tb_Hy_TimeCard_Query>;
                }
                // Defaults to an empty Timescard_Query, so the refund branch prints default field
                // values when the key is absent.
                Model.Timescard_Query line_Timescard = new Timescard_Query();
                if (ht.ContainsKey("line_Timescard_Query"))
                {
                    line_Timescard = ht["line_Timescard_Query"] as Model.Timescard_Query;
                }
                // "dh" and "title" are read without a ContainsKey guard. A missing key makes
                // ToString throw, and the catch turns that into an unsuccessful result.
                string dh = ht["dh"].ToString();
                string title = ht["title"].ToString();
                // The operator is the logged-in user looked up by id_user, and is printed with
                // both name and bm.
                Model.Tb_User czy = new Tb_UserBLL().GetItem(new { id = id_user });
                string now_str = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                decimal total_money = 0;
                // If parsing fails, total_money stays 0. For example, "12.5" gives 12.5 and "abc"
                // gives 0.
                if (ht.ContainsKey("je"))
                {
                    decimal.TryParse(ht["je"].ToString(), out total_money);
                }
                // The payment-type label is used only in the refund section, where it prefixes the
                // refunded amount.
                string each_money_title = "";
                if (ht.ContainsKey("pay_type"))
                {
                    each_money_title = ht["pay_type"].ToString();
                }
                // Stays null when absent, which skips the payment rows in the purchase footer.
                List<Model.Td_Pos_Sk> sks = null;
                if (ht.ContainsKey("sks"))
                {
                    sks = ht["sks"] as List<Model.Td_Pos_Sk>;
                }
                Model.Tb_User jbr = null;
                if (ht.ContainsKey("jbr"))
                {
                    jbr = ht["jbr"] as Model.Tb_User;
                }
                // All payment methods are loaded so that each collection row's id_pay can be shown
                // by name.
                List<Model.Tb_Pay> pays = new Tb_PayBLL().Get();
                Log.Info($"打印{title}, 单号:{dh} ");
                PrintDocument cmd = new PrintDocument();
                // A new PrintDocument reports the system's default printer, and an empty name
                // means none is set.
                string _printerName = cmd.PrinterSettings.PrinterName;
                Model.PaperWidth width = Model.PaperWidth.Width58;
                // "1" renders the receipt to a PNG file instead of printing. Only "0" triggers the
                // missing-printer check below.
                string output_image = "0";
                if (ht.ContainsKey("output_image"))
                {
                    output_image = ht["output_image"].ToString();
                }
                // Stops early only when there is no default printer, the template does not use the
                // driverless style "2", and no image is requested.
                if (string.IsNullOrEmpty(_printerName) && tt.Style != "2" && output_image == "0")
                {
                    br.Success = false;
                    br.Message.Add("未设置打印机");
                    return br;
                }

                if(output_image == "1")
                {
                    // Image output forces style "1" and points PrintName at a PNG under the
                    // application folder named after the order number. For example, dh "D001"
                    // gives "...\\D001.png". This changes the loaded template object in memory.
                    tt.Style = "1"; tt.PrintName = AppDomain.CurrentDomain.BaseDirectory + "\\" + dh + ".png";
                }
                IPrinter print;
                if (tt?.Style == "2")
                {
                    print = new NoDriverPrint(width);
                }
                else
                {
                    print = new PrinterFactory().GetPrinter(_printerName, width, null, "1");

                }
                // Content rows use size 9, while the title uses 16.
                int content_size = 9;
                print.NewRow();
                print.PrintText(title, 16, StringAlignment.Center);
                print.NewRow();
                print.PrintText($"{LangUtil.GetLanguageText_print("时间")}：{now_str}", content_size);
                print.NewRow();
                print.PrintText($"{LangUtil.GetLanguageText_print("单号")}：{dh}", content_size);
                print.NewRow();
                print.PrintText($"{LangUtil.GetLanguageText_print("操作员")}：{czy.name}({czy.bm})", content_size);
                // The salesperson row appears only when "jbr" holds a Tb_User.
                if (jbr != null)
                {
                    print.NewRow();
                    print.PrintText($"{LangUtil.GetLanguageText_print("营业员")}：{jbr.name}({jbr.bm})", content_size);
                }
                // Masks the second character of the member name: "张三" becomes "张*" and "欧阳娜娜"
                // becomes "欧*娜娜". A one-character name is printed unchanged.
                string member_name = member?.baseinfo.name;
                if (member_name.Length == 2)
                {
                    member_name = member_name.Substring(0, 1) + "*";
                }else if (member_name.Length > 2)
                {
                    member_name = member_name.Substring(0, 1) + "*" + member_name.Substring(2);
                }
                print.NewRow();
                print.PrintText($"{LangUtil.GetLanguageText_print("会员姓名")}：{member_name}", content_size);
                // Only an 11-character phone is masked, so "13812345678" becomes "138****5678".
                // Other lengths print in full.
                string phone = member?.baseinfo.phone;
                if (!string.IsNullOrEmpty(phone) && phone.Length == 11)
                {
                    phone = phone.Substring(0, 3) + "****" + phone.Substring(7);
                }
                print.NewRow();
                print.PrintText($"{LangUtil.GetLanguageText_print("会员电话")}：{phone}", content_size);
                // Replaces the first four characters with stars when the card number is longer
                // than four. For example, "1234567890" becomes "****567890". Shorter numbers print
                // unchanged.
                string c_membercard = member?.baseinfo.membercard;
                if (!string.IsNullOrEmpty(c_membercard))
                {
                    if (c_membercard.Length > 4)
                    {
                        c_membercard = "****" + c_membercard.Substring(4);
                    }

                }
                print.NewRow();
                print.PrintText($"{LangUtil.GetLanguageText_print("会员卡号")}：{c_membercard}", content_size);
                print.NewRow();
                print.PrintLine(9);
                if (title == "会员次卡购买")
                {
                    print.NewRow();
                    // The header fractions line up with the item rows below: widths 0.4, 0.2, 0.2
                    // and 0.2 sum to 1, and each column starts where the previous ends (0.4, 0.6,
                    // 0.8).
                    print.PrintText($"{LangUtil.GetLanguageText_print("次卡项目")}", content_size, StringAlignment.Near, 0.4f); print.PrintText($"{LangUtil.GetLanguageText_print("次数")}", content_size, StringAlignment.Near, 0.2f, 0.4f); print.PrintText($"{LangUtil.GetLanguageText_print("数量")}", content_size, StringAlignment.Near, 0.2f, 0.6f); print.PrintText($"{LangUtil.GetLanguageText_print("金额")}", content_size, StringAlignment.Near, 0.2f, 0.8f);
                    print.NewRow();
                    print.PrintLine(9);
                    foreach (Tb_Hy_TimeCard_Query item in line)
                    {
                        print.NewRow();
                        // The amount is dj_xs times sl, rounded to je_print_digit. For example, 30
                        // × 2 gives 60. The quantity format "0.####" drops trailing zeros, so
                        // 2.0000 prints as "2" and 1.5 as "1.5".
                        print.PrintText($"{item.mc}", content_size, StringAlignment.Near, 0.4f); print.PrintText($"{item.times}{LangUtil.GetLanguageText_print("次")}", content_size, StringAlignment.Near, 0.2f, 0.4f); print.PrintText($"{item.sl.ToString("0.####")}", content_size, StringAlignment.Near, 0.2f, 0.6f); print.PrintText($"{(item.dj_xs * item.sl).Digit(je_print_digit)}", content_size, StringAlignment.Near, 0.2f, 0.8f);
                    }
                }
                else
                {
                    //打印次卡项目
                    print.NewRow();
                    // For refunds, one card is described by its name, total uses, available uses,
                    // used count and purchase amount.
                    print.PrintText($"{LangUtil.GetLanguageText_print("次卡项目")}：{line_Timescard.timecard_name}", content_size);
                    print.NewRow();
                    print.PrintText($"{LangUtil.GetLanguageText_print("总次数")}：{line_Timescard.times_in}", content_size);
                    print.NewRow();
                    print.PrintText($"{LangUtil.GetLanguageText_print("可用次数")}：{line_Timescard.times_qm}", content_size);
                    print.NewRow();
                    print.PrintText($"{LangUtil.GetLanguageText_print("已用次数")}：{line_Timescard.times_out}", content_size);
                    print.NewRow();
                    print.PrintText($"{LangUtil.GetLanguageText_print("购买金额")}：{line_Timescard.dj_xs.Digit(je_print_digit)}", content_size);
                }
                print.NewRow();
                print.PrintLine(9);
                if (title == "会员次卡购买")
                {

                    print.NewRow();
                    print.PrintText($"{LangUtil.GetLanguageText_print("总金额")}：{total_money.Digit(je_print_digit)}", content_size);
                    if (sks != null)
                    {
                        foreach (Td_Pos_Sk item in sks)
                        {
                            // Resolves the payment method's display name from the list loaded
                            // earlier by matching id_pay.
                            string pay = pays.FirstOrDefault(a => a.id == item.id_pay).mc;
                            print.NewRow();
                            // A negative collection is change given back and is printed as an
                            // absolute value under the change label. For example, -5 prints as
                            // "找零：5".
                            if (item.je >= 0)
                            {
                                print.PrintText($"{pay}：{item.je.Digit(je_print_digit)}", content_size);
                            }
                            else
                            {
                                print.PrintText($"{LangUtil.GetLanguageText_print("找零")}：{Math.Abs(item.je).Digit(je_print_digit)}", content_size);
                            }
                        }
                    }

                }
                else
                {
                    //打印退卡金额
                    print.NewRow();
                    // The refund prints the same total twice, once as the refund amount and once
                    // under the "pay_type" label.
                    print.PrintText($"{LangUtil.GetLanguageText_print("退卡金额")}：{total_money.Digit(je_print_digit)}", content_size);
                    print.NewRow();
                    print.PrintText($"{each_money_title}：{total_money.Digit(je_print_digit)}", content_size);
                }
                print.NewRow();
                print.PrintLine(9);
                // Only purchase receipts end with a thank-you line.
                if (title == "会员次卡购买")
                {

                    print.NewRow();
                    print.PrintText($"{LangUtil.GetLanguageText_print("谢谢惠顾!")}", content_size);
                }
                print.NewRow();
                print.NewRow();
                print.NewRow();
                
                // FinishImage writes the image named after dh, and Finish sends the job to the
                // chosen printer.
                if (output_image == "1")
                {
                    print.FinishImage(dh);
                }
                else
                {
                    print.Finish();
                }
                // Success is set only after the whole layout and output completed without an
                // exception.
                br.Success = true;
            }
            catch (Exception ee)
            {
                // Success keeps its default, and the exception text becomes the message returned
                // to the caller.
                br.Message.Add(ee.Message);
                Log.Error(ee);
            }
            return br;

        }

        /// <summary>
        /// 会员卡 - 次卡消费
        /// </summary>
        /// <param name="ht"></param>
        /// <param name="isTest"></param>
        /// <returns></returns>
        public Model.BaseResult Print_HyCkXf(Hashtable ht, bool isTest = false)
        {
            // Unlike Print_Hyck, this method needs a template and refuses style "0" unless an
            // image is requested. The operator is printed without bm, and the card number keeps
            // its last four characters visible.
            Model.BaseResult br = new BaseResult();
            try
            {
                PrintDocument cmd = new PrintDocument();
                string _printerName = cmd.PrinterSettings.PrinterName;
                Model.PaperWidth width = Model.PaperWidth.Width58;
                // Uses the card-consumption template type, and the online branch returns before
                // any input is read.
                var p_type = Printtype.会员卡消费;
                Model.Ts_Print_Template tt = new DAL.Ts_Print_TemplateDAL(dbType).Get(new { type = p_type }).FirstOrDefault();
                if (tt?.flag_online == 1)//在线小票
                {
                    return new PrinterOnlineBLL().Print_(ht, tt, p_type, isTest);
                }
                Member member = ht["member"] as Member;
                List<Model.Timescard_Query> timescards = ht["timescards"] as List<Model.Timescard_Query>;//每个项目的次卡明细
                string dh = ht["dh"].ToString();
                string title = ht["title"].ToString();
                Model.Tb_User czy = new Tb_UserBLL().GetItem(new { id = id_user });
                string now_str = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                string output_image = "0";
                if (ht.ContainsKey("output_image"))
                {
                    output_image = ht["output_image"].ToString();
                }
                Log.Info($"打印{title}, 单号:{dh} ");
                // This null check comes before the style checks, so the tt.Style reads below
                // cannot hit a null template.
                if (tt == null)
                {
                    br.Success = false;
                    br.Message.Add("请先设置小票打印模板");
                    return br;
                }
                // Style "0" means the template is set not to print. Image output bypasses this,
                // and image mode then forces style "1".
                if (tt != null && tt.Style == "0" && output_image == "0")
                {
                    br.Success = false;
                    br.Message.Add("设置的打印方式为不打印");
                    return br;
                }
                if (string.IsNullOrEmpty(_printerName) && tt.Style != "2" && output_image == "0")
                {
                    br.Success = false;
                    br.Message.Add("未设置打印机");
                    return br;
                }

                if(output_image == "1")
                {
                    tt.Style = "1"; tt.PrintName = AppDomain.CurrentDomain.BaseDirectory + "\\" + dh + ".png";
                }
                IPrinter print;
                if (tt.Style == "2")
                {
                    print = new NoDriverPrint(width);
                }
                else
                {
                    print = new PrinterFactory().GetPrinter(_printerName, width, null, "1");

                }
                int content_size = 9;
                print.NewRow(); print.PrintText(title, 16, StringAlignment.Center);
                print.NewRow(); print.PrintText($"{LangUtil.GetLanguageText_print("时间")}：{now_str}", content_size);
                print.NewRow(); print.PrintText($"{LangUtil.GetLanguageText_print("单号")}：{dh}", content_size);
                print.NewRow(); print.PrintText($"{LangUtil.GetLanguageText_print("操作员")}：{czy.name}", content_size);
                string member_name = member?.baseinfo.name;
                // Uses the same name masking as Print_Hyck: "张三" becomes "张*" and a longer name
                // keeps all but its second character.
                if (member_name.Length == 2)
                {
                    member_name = member_name.Substring(0, 1) + "*";
                }
                else if (member_name.Length > 2)
                {
                    member_name = member_name.Substring(0, 1) + "*" + member_name.Substring(2);
                }
                print.NewRow();
                print.PrintText($"{LangUtil.GetLanguageText_print("会员姓名")}：{member_name}", content_size);
                string phone = member?.baseinfo.phone;
                // Masks an 11-character phone as the first three digits, four stars and the last
                // four digits.
                if (!string.IsNullOrEmpty(phone) && phone?.Length == 11)
                {
                    phone = phone?.Substring(0, 3) + "****" + phone?.Substring(7);
                }
                print.NewRow();
                print.PrintText($"{LangUtil.GetLanguageText_print("会员电话")}：{phone}", content_size);
                string c_membercard = member?.baseinfo.membercard;
                // Stars every character except the last four. For example, "1234567890" gives
                // n_star 6 and prints "******7890". Numbers of four characters or fewer print
                // unchanged.
                if (!string.IsNullOrEmpty(c_membercard) && c_membercard.Length > 4)
                {
                    int n_star = c_membercard.Substring(0, c_membercard.Length - 4).Length;
                    StringBuilder star = new StringBuilder();
                    for (int i = 0; i < n_star; i++)
                    {
                        star.Append("*");
                    }
                    star.Append(c_membercard.Substring(c_membercard.Length - 4, 4));
                    c_membercard = star.ToString();
                }
                print.NewRow();
                print.PrintText($"{LangUtil.GetLanguageText_print("会员卡号")}：{c_membercard}", content_size);
                print.NewRow(); print.PrintLine(9);
                // Three columns use widths 0.5, 0.2 and 0.3, which start at 0, 0.5 and 0.7.
                print.NewRow(); print.PrintText($"{LangUtil.GetLanguageText_print("次卡项目")}", content_size, StringAlignment.Near, 0.5f); print.PrintText($"{LangUtil.GetLanguageText_print("次数")}", content_size, StringAlignment.Near, 0.2f, 0.5f); print.PrintText($"{LangUtil.GetLanguageText_print("剩余次数")}", content_size, StringAlignment.Near, 0.3f, 0.7f);
                print.NewRow(); print.PrintLine(9);
                foreach (Timescard_Query tc in timescards)
                {
                    print.NewRow();
                    // The remaining count is times_qm minus the uses spent now. For example,
                    // times_qm 10 and num 2 print "2次" and "8次".
                    print.PrintText(tc.timecard_name, content_size, StringAlignment.Near, 0.5f); print.PrintText($"{tc.num}{LangUtil.GetLanguageText_print("次")}", content_size, StringAlignment.Near, 0.2f, 0.5f); print.PrintText($"{tc.times_qm - tc.num}{LangUtil.GetLanguageText_print("次")}", content_size, StringAlignment.Near, 0.3f, 0.7f);
                }
                print.NewRow(); print.PrintLine(9);
                print.NewRow();
                print.PrintText($"{LangUtil.GetLanguageText_print("谢谢惠顾")}！", content_size);
                print.NewRow();
                print.NewRow();
                print.NewRow();
                if (output_image == "1")
                {
                    print.FinishImage(dh);
                }
                else
                {
                    print.Finish();
                }
                br.Success = true;
            }
            catch (Exception ee)
            {
                br.Message.Add(ee.Message);
                Log.Error(ee);
            }
            return br;

        }

        /// <summary>
        /// Prints a member-level upgrade receipt showing the old level, the new level and the new
        /// expiry. It uses the template with id "100" instead of a template type.
        /// </summary>
        public Model.BaseResult Print_Hyup(Hashtable ht)
        {
            Model.BaseResult br = new BaseResult();
            try
            {
                // As in Print_Hyck, "line", "line_Timescard_Query", "je" and "sks" are read into
                // locals, but no row in this method prints them.
                Model.Member member = ht["member"] as Model.Member;
                List<Model.Tb_Hy_TimeCard_Query> line = new List<Model.Tb_Hy_TimeCard_Query>();
                if (ht.ContainsKey("line"))
                {
                    line = ht["line"] as List<Model.Tb_Hy_TimeCard_Query>;
                }
                Model.Timescard_Query line_Timescard = new Timescard_Query();
                if (ht.ContainsKey("line_Timescard_Query"))
                {
                    line_Timescard = ht["line_Timescard_Query"] as Model.Timescard_Query;
                }
                string dh = ht["dh"].ToString();
                string title = ht["title"].ToString();
                Model.Tb_User czy = new Tb_UserBLL().GetItem(new { id = id_user });
                string now_str = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                decimal total_money = 0;
                if (ht.ContainsKey("je"))
                {
                    decimal.TryParse(ht["je"].ToString(), out total_money);
                }
                List<Model.Td_Pos_Sk> sks = null;
                if (ht.ContainsKey("sks"))
                {
                    sks = ht["sks"] as List<Model.Td_Pos_Sk>;
                }
                Model.Tb_User jbr = null;
                if (ht.ContainsKey("jbr"))
                {
                    jbr = ht["jbr"] as Model.Tb_User;
                }
                // "new_buy_hy" supplies the new level name and expiry, and "old_hyfl" supplies the
                // previous level name.
                Model.buy_hyfl buyObj = null;
                if (ht.ContainsKey("new_buy_hy"))
                {
                    buyObj = ht["new_buy_hy"] as Model.buy_hyfl;
                }
                Model.Tb_Hyfl oldObj = null;
                if (ht.ContainsKey("old_hyfl"))
                {
                    oldObj = ht["old_hyfl"] as Model.Tb_Hyfl;
                }
                string output_image = "0";
                if (ht.ContainsKey("output_image"))
                {
                    output_image = ht["output_image"].ToString();
                }
                List<Model.Tb_Pay> pays = new Tb_PayBLL().Get();
                Log.Info($"打印{title}, 单号:{dh} ");
                PrintDocument cmd = new PrintDocument();
                string _printerName = cmd.PrinterSettings.PrinterName;
                Model.PaperWidth width = Model.PaperWidth.Width58;
                // The upgrade receipt takes the checkout template (id "100") and has no online-template
                // branch.
                Model.Ts_Print_Template tt = new DAL.Ts_Print_TemplateDAL(dbType).Get(new { id = "100" }).FirstOrDefault();

                // tt is not null-checked, so with no template "100" this throws and the
                // failure comes back in the message.
                if (output_image == "1")
                {
                    // Here the image override runs before the printer check. The check also
                    // requires output_image "0", so image requests pass it either way.
                    tt.Style = "1"; tt.PrintName = AppDomain.CurrentDomain.BaseDirectory + "\\" + dh + ".png";
                }
                if (string.IsNullOrEmpty(_printerName) && tt.Style != "2" && output_image == "0")
                {
                    br.Success = false;
                    br.Message.Add("未设置打印机");
                    return br;
                }
                IPrinter print;
                // Style "2" selects the driverless printer, as in the other receipts.
                if (tt?.Style == "2")
                {
                    print = new NoDriverPrint(width);
                }
                else
                {
                    print = new PrinterFactory().GetPrinter(_printerName, width, null, "1");

                }
                int content_size = 9;
                print.NewRow();
                print.PrintText(title, 16, StringAlignment.Center);
                print.NewRow();
                print.PrintText($"{LangUtil.GetLanguageText_print("时间")}：{now_str}", content_size);
                print.NewRow();
                print.PrintText($"{LangUtil.GetLanguageText_print("单号")}：{dh}", content_size);
                print.NewRow();
                print.PrintText($"{LangUtil.GetLanguageText_print("操作员")}：{czy.name}({czy.bm})", content_size);
                if (jbr != null)
                {
                    print.NewRow();
                    print.PrintText($"{LangUtil.GetLanguageText_print("营业员")}：{jbr.name}({jbr.bm})", content_size);
                }
                // Uses the same name, phone and card masking as Print_Hyck, where the card number
                // loses its first four characters.
                string member_name = member?.baseinfo.name;
                if (member_name.Length == 2)
                {
                    member_name = member_name.Substring(0, 1) + "*";
                }
                else if (member_name.Length > 2)
                {
                    member_name = member_name.Substring(0, 1) + "*" + member_name.Substring(2);
                }
                print.NewRow();
                print.PrintText($"{LangUtil.GetLanguageText_print("会员姓名")}：{member_name}", content_size);
                string phone = member?.baseinfo.phone;
                if (!string.IsNullOrEmpty(phone) && phone.Length == 11)
                {
                    phone = phone.Substring(0, 3) + "****" + phone.Substring(7);
                }
                print.NewRow();
                print.PrintText($"{LangUtil.GetLanguageText_print("会员电话")}：{phone}", content_size);
                string c_membercard = member?.baseinfo.membercard;
                if (!string.IsNullOrEmpty(c_membercard))
                {
                    if (c_membercard.Length > 4)
                    {
                        c_membercard = "****" + c_membercard.Substring(4);
                    }
                }
                print.NewRow();
                print.PrintText($"{LangUtil.GetLanguageText_print("会员卡号")}：{c_membercard}", content_size);
                print.NewRow();
                print.PrintLine(9);
                print.NewRow();
                // Prints the old and new level names and the expiry taken from the purchase
                // object.
                print.PrintText($"{LangUtil.GetLanguageText_print("原会员等级")}：{oldObj.mc}", content_size);
                print.NewRow();
                print.PrintText($"{LangUtil.GetLanguageText_print("现会员等级")}：{buyObj.mc_hyfl}", content_size);
                print.NewRow();
                print.PrintText($"{LangUtil.GetLanguageText_print("有效期")}：{buyObj.expired_yearhy}", content_size);
                print.NewRow();
                print.PrintLine(9);
                print.NewRow();
                print.PrintText($"{LangUtil.GetLanguageText_print("谢谢惠顾")}！", content_size);
                print.NewRow();
                print.NewRow();
                print.NewRow();
                if (output_image == "1")
                {
                    print.FinishImage(dh);
                }
                else
                {
                    print.Finish();
                }
                br.Success = true;
            }
            catch (Exception ee)
            {
                br.Message.Add(ee.Message);
                Log.Error(ee);
            }
            return br;
        }

        /// <summary>
        /// Runs the checkout receipt on a thread-pool task. Because the method is async void,
        /// callers return at the await, cannot wait for it, and get no result. The outcome is seen
        /// only in the log. Before printing, it fills each sale line with product name, category,
        /// spec, unit and barcode.
        /// </summary>
        public async void JZ_Print(List<Model.Line> _lines,
           Model.Td_Pos_1 _head,
           List<Model.Td_Pos_2> _body,
           List<Td_Pos_Sk> _sks,
           Model.Member _member,
           List<Model.Timescard_Query> _timescard, bool test_model = false)
        {
            BaseResult br = new BaseResult() { Success = true };
            BaseResult res = await Task<BaseResult>.Run(() =>
            {

                try
                {
                    Tb_ShopspBLL bs = new Tb_ShopspBLL();
                    // Mapper converts the stored sale rows into Line objects, which Print_Jzd
                    // receives under "_lines".
                    List<Line> body_m = _body.Mapper<Line, Td_Pos_2>();
                    foreach (Line item in body_m)
                    {
                        // Looks up the first line with the same id, which is the current item
                        // itself when ids are unique.
                        Line tt = body_m.FirstOrDefault(t => t.id == item.id);
                        if (tt != null)
                        {
                            // When both id_sp and id_shopsp are "0", the line is an item sold
                            // without a product code. It gets a fixed name and the spec "个"
                            // instead of a product lookup.
                            if (tt.id_sp == "0" && tt.id_shopsp == "0")
                            {
                                tt.mc = "无码商品";
                                tt.gg = "个";
                            }
                            else
                            {
                                // When the product is not found, shop is null and the name,
                                // category, spec, barcode and unit all become null.
                                Model.Tb_Shopsp shop = bs.GetItem(new { id = tt.id_shopsp });
                                tt.mc = shop?.mc;
                                tt.id_spfl = shop?.id_spfl;
                                tt.gg = shop?.gg;
                                // An empty stored barcode falls back to the barcode of the first
                                // checkout line with the same id_sp, if there is one.
                                if (shop?.barcode == "")
                                {
                                    Model.Line lineobj = _lines.FirstOrDefault(a => a.id_sp == tt.id_sp);
                                    if (lineobj != null)
                                    {
                                        tt.barcode = lineobj?.barcode;
                                    }
                                }
                                else
                                {
                                    tt.barcode = shop?.barcode;
                                }
                                tt.dw = shop?.dw;
                            }
                        }
                    }
                    // These three keys plus the optional ones below form the input contract of
                    // Print_Jzd.
                    Hashtable ht = new Hashtable() { { "_head", _head }, { "_lines", body_m }, { "_sks", _sks } };
                    if (test_model)
                    {
                        // Practice mode is passed on as an extra "test_model" entry.
                        ht.Add("test_model", "练习模式");
                    }
                    if (_timescard != null)
                    {
                        // When time-card data is given, lines tied to a time card get a "(次卡)"
                        // suffix on their name before printing.
                        foreach (var item in body_m)
                        {
                            if (item.id_timecard != "")
                            {
                                item.mc += "(次卡)";
                            }
                        }
                        // The full time-card list is passed as "timescards_total".
                        ht.Add("timescards_total", _timescard);
                    }
                    if (_member != null)
                    {
                        ht.Add("member", _member);
                    }
                    Log.Info("结账时小票打印 begin");
                    // The first message of the result is logged after printing, which is empty on
                    // success unless Print_Jzd adds one.
                    br = Print_Jzd(ht);
                    Log.Info("结账时小票打印 end " + br.Message.FirstOrDefault());
                }
                catch (InvalidOperationException ei)
                {
                    Log.Info("FrmPayment.Print.InvalidOperationException" + ei.Message + ei.StackTrace);

                }
                catch (Exception e)
                {
                    Log.Info("FrmPayment.Print" + e.Message + e.StackTrace);
                }
                return br;
            });
            // The task's result goes only into the local br, so it is not returned to anyone.
            br = res;
        }
    }
}
