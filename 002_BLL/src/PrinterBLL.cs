/*
 * Builds the text for receipt template fields and prints member top-up receipts.
 * GetTemplateTextValue turns one template attribute's Field key into a label-and-value string. It
 * draws on the sale head, its lines, the member and a stored-value balance, and masks name, phone
 * and card when the template text contains an asterisk. Print_Hycz picks the top-up print setup
 * and passes the job to PrinterOnlineBLL when that setup is flagged online. Otherwise it draws the
 * receipt row by row through an IPrinter from PrinterFactory, once per configured copy. Both
 * methods use inherited values such as je_print_digit, zk_digit, ts_locals and id_user.
 */
using DAL;
using Model;
using static Model.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utility;

namespace BLL
{
    public partial class PrinterBLL : BaseBLL
    {
        /// <summary>
        /// Returns one printable line for attr.Field. Unknown fields, a missing member, and several
        /// empty-data cases return an empty string. Most cases prefix the value with the template's
        /// own label, the part of attr.Text before the first colon.
        /// </summary>
        public string GetTemplateTextValue(Td_Pos_1 head, List<Line> lines, List<Td_Pos_Sk> _sks,
            TemplateAttribute attr, Member member, bool isTest = false, bool isbuda = false, decimal czkye = 0)
        {
            // Threshold for the member discount line: a discount of 0.9 is printed, while 1 or
            // more prints nothing.
            int zk = 1;
            string retValue = string.Empty;
            if (isTest)
            {
                // In test mode the raw template text is returned, so a layout preview shows the
                // configured labels instead of sale data.
                return attr.Text;
            }
            // Example: "单号:xxx" gives the label "单号". Because the check is IndexOf > 0, text with
            // no colon, or with a colon only at position 0, is used whole.
            string text = attr.Text.IndexOf(":") > 0 ? attr.Text.Split(':')[0] : attr.Text;
            try
            {
                switch (attr.Field)
                {
                    case "head_title": //标题
                        retValue = attr.Text;
                        break;
                    case "head_dh": //单号
                        retValue = text + ":" + head.dh;
                        break;
                    case "head_mc_jbr": //操作员
                        retValue = text + ":" + LogonModel.user?.name.ToString();
                        break;
                    case "head_rq": //时间
                        // This field ignores the template label and always uses a fixed one.
                        retValue = "时间:" + head.rq;
                        break;
                    case "head_hy_mc": //会员姓名
                        if (member == null)
                        {
                            retValue = "";
                            break;//没有会员信息
                        }
                        string hy_name = member.baseinfo?.name;
                        // Only the second character is replaced. "张三" becomes "张*", "欧阳修" becomes
                        // "欧*修", and a one-character name is left as is.
                        if (attr.Text.Contains("*"))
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
                        retValue = text + ":" + hy_name;
                        break;
                    case "head_hy_phone": //会员手机
                        if (member == null)
                        {
                            retValue = "";
                            break;//没有会员信息
                        }
                        string hy_phone = member.baseinfo?.phone;
                        // Masking applies only to 11-character numbers: "13812345678" becomes
                        // "138****5678". Any other length prints unchanged.
                        if (attr.Text.Contains("*") && !string.IsNullOrEmpty(hy_phone) && hy_phone.Length == 11)
                        {
                            hy_phone = hy_phone.Substring(0, 3) + "****" + hy_phone.Substring(7);
                        }
                        retValue = text + ":" + hy_phone;
                        break;
                    case "head_hy_card": //会员卡号
                        if (member == null)
                        {
                            retValue = "";
                            break;//没有会员信息
                        }
                        string hy_card = member.baseinfo?.membercard;
                        // An empty card number yields no line. A null card skips masking and
                        // prints the label with nothing after the colon.
                        if (hy_card == "")
                        {
                            retValue = "";
                            break;
                        }
                        // Every character except the last four becomes an asterisk: "1234567890"
                        // becomes "******7890". Cards of four characters or fewer print unchanged.
                        if (attr.Text.Contains("*") && !string.IsNullOrEmpty(hy_card) && hy_card.Length > 4)
                        {
                            int lengeth = hy_card.Substring(0, hy_card.Length - 4).Length;
                            StringBuilder sb = new StringBuilder();
                            for (int i = 0; i < lengeth; i++)
                            {
                                sb.Append("*");
                            }
                            sb.Append(hy_card.Substring(hy_card.Length - 4, 4));
                            hy_card = sb.ToString();
                        }
                        retValue = text + ":" + hy_card;
                        break;
                    case "head_hy_zk": //会员折扣
                        if (member == null)
                        {
                            retValue = "";
                            break;//没有会员信息
                        }
                        // retValue stays empty when the discount is 1 or higher, so full-price
                        // members get no discount line.
                        if (member.baseinfo.zk < zk)
                        {
                            retValue = text + ":" + member.baseinfo.zk;
                        }
                        break;
                    case "head_bz": //备注
                        // An empty or null remark returns an empty string, so the template omits
                        // the line.
                        if (head.bz == "" || head.bz == null)
                        {
                            retValue = "";
                            break;
                        }
                        retValue = text + ":" + head.bz;
                        break;
                    case "total_cx": //打印优惠总额
                        retValue = "优惠金额:" + head.je_yh_mxtotal.Digit(je_print_digit);
                        break;
                    case "total_yh": //打印优惠金额
                        decimal yh = 0;
                        // When the local setting "handupdateprice_nozdyh" has the value "1", the
                        // stored je_yh_total is printed. Otherwise the discount is recomputed as
                        // list total minus amount received. Example: lines of 10×2 and 5×1 give
                        // 25; with je_ys at 22 the line shows 3.
                        if (ts_locals.FirstOrDefault(a => a.bm == "handupdateprice_nozdyh")?.value == "1")
                        {
                            yh = head.je_yh_total.Digit(je_print_digit);
                        }
                        else
                        {
                            yh = (lines.Sum(a => a.dj_ls * a.sl) - head.je_ys).Digit(je_print_digit);
                        }
                        retValue = text + ":" + yh;
                        break;
                    case "total_old_je": //原价
                        // The original price is printed only when the list total is at least the
                        // amount received. Otherwise the line is empty.
                        if (lines.Sum(a => a.dj_ls * a.sl) >= head.je_ys)
                        {
                            retValue = text + ":" + lines.Sum(a => a.dj_ls * a.sl).Digit(je_print_digit);
                        }
                        else
                        {
                            retValue = "";
                        }
                        break;
                    case "total_sl": //总数量
                        // Lines with flag_czfs 0 add the absolute quantity, and any other flag
                        // counts as one. Example: sl 2 and sl -1 with flag 0, plus one line with
                        // flag 1, give 2+1+1=4. "0.####" trims trailing zeros up to four decimals.
                        retValue = text + ":" + lines.Sum(t => t.flag_czfs == 0 ? Math.Abs(t.sl) : 1).ToString("0.####");
                        break;
                    case "total_ys"://实收金额
                        retValue = text + ":" + head.je_ys.Digit(je_print_digit);
                        break;
                    case "total_czkye":
                        if (member == null)
                        {
                            retValue = "";
                            break;//没有会员信息
                        }
                        // A negative balance yields an empty line, while zero is printed.
                        if (czkye >= 0)
                        {
                            retValue = text + ":" + czkye.Digit(je_print_digit);
                        }
                        else
                        {
                            retValue = "";
                        }
                        break;
                    case "foot_jf"://会员积分
                        if (member == null)
                        {
                            retValue = "";
                            break;//没有会员信息
                        }
                        // For bill type LS030 the line shows the absolute jf_sp_mxtotal under a
                        // fixed label. Other types show jf_yd_mxtotal with up to two decimals.
                        if (head.bm_djlx == "LS030")
                        {
                            retValue = $"兑换商品所需积分:{Math.Abs(head.jf_sp_mxtotal)}";
                        }
                        else
                        {
                            retValue = text + ":" + head.jf_yd_mxtotal.ToString("0.##");
                        }
                        break;
                    case "foot_jf_total"://会员积分
                        // This line is skipped when there is no member or when the bill changes no
                        // points.
                        if (member == null || head.jf_yd_mxtotal == 0)
                        {
                            retValue = "";
                            break;
                        }

                        // With isbuda set, retValue stays empty even when a member and points are
                        // present.
                        if (isbuda)
                        {
                            break;
                        }

                        // The balance after the sale is the member's jf_qm plus this bill's
                        // points: 100 and 12 give 112. A null member.jf makes the sum null, which
                        // prints the label with no number. For LS030 only jf_qm is shown.
                        decimal? AfterScore = member.jf?.jf_qm + head.jf_yd_mxtotal;
                        if (head.bm_djlx == "LS030")
                        {
                            AfterScore = member.jf.jf_qm;
                        }
                        retValue = $"{text} : {AfterScore}";
                        break;
                    case "foot_title"://页尾标题
                        retValue = attr.Text;

                        break;
                    default:
                        retValue = "";
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failing case is logged with its field key, and the caller gets whatever
                // retValue held at that point, normally empty.
                Log.Info("小票打印异常,键值:" + attr.Field + ex.Message);
            }
            return retValue;
        }



        /// <summary>
        /// 会员充值小票
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult Print_Hycz(Hashtable ht, bool isTest = false)
        {
            // Reads the receipt data from ht: member, dh, je_pre, je_cz, je_zs, je_qm and sks,
            // plus optional title, yyy_bm, yyy_mc and output_image. Success is set only after
            // every copy has been drawn.
            BaseResult br = new BaseResult();
            try
            {
                Ts_Print_Template setup = null;

                Printtype printType = Printtype.会员充值;
                // Only the first stored template of the member top-up type is used. With no
                // template, printing uses the default printer and the widest paper setting.
                List<Model.Ts_Print_Template> setups = (new Ts_Print_TemplateDAL(dbType).Get(new { type = printType })).ToList();

                setup = setups?.FirstOrDefault();

                //云打印
                if (setup?.flag_online == 1)
                {
                    if (printType == Printtype.会员充值)
                    {
                        return new PrinterOnlineBLL().Print_OnlineHycz(ht, setup, isTest);

                    }
                    else if (printType == Printtype.现金充值)
                    {
                        return new PrinterOnlineBLL().Print_(ht, setup, printType, isTest);
                    }
                }

                //如果是不打印状态,直接返回
                if (setup != null && setup.Style == "0")
                {
                    br.Success = false;
                    br.Message.Add("设置的打印方式为不打印");
                    return br;
                }

                Model.Member member = ht["member"] as Model.Member;
                //会员信息
                string dh = ht["dh"].ToString();//单号
                string title = "会员充值单";

                decimal je_pre = 0m; //充值前余额
                // TryParse leaves 0 when the text is not a number. A missing key makes ToString
                // throw, which the catch below turns into a message.
                decimal.TryParse(ht["je_pre"].ToString(), out je_pre);

                decimal je_cz = 0m;//充值金额
                decimal.TryParse(ht["je_cz"].ToString(), out je_cz);

                decimal je_zs = 0m;//赠送金额
                decimal.TryParse(ht["je_zs"].ToString(), out je_zs);

                decimal je_qm = 0m;//充值后余额
                decimal.TryParse(ht["je_qm"].ToString(), out je_qm);
                List<Model.Td_Pos_Sk> sks = ht["sks"] as List<Model.Td_Pos_Sk>;

                Tb_UserBLL tb_UserBLL = new Tb_UserBLL();
                // The operator line uses the name from the user record matching the inherited
                // id_user.
                Tb_User userModel = tb_UserBLL.GetItem(new { id = id_user });
                string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // The default title is replaced only when a "title" key exists and is not empty.
                if (ht.ContainsKey("title") && ht["title"].ToString() != "")
                {
                    title = ht["title"].ToString();
                }
                string yyy_id = ht["yyy_bm"]?.ToString();
                string yyy_mc = ht["yyy_mc"]?.ToString();
                // The value "1" renders the receipt to a PNG image instead of sending it to a
                // printer.
                string output_image = "0";
                if (ht.ContainsKey("output_image"))
                {
                    output_image = ht["output_image"].ToString();
                }
                List<Model.Tb_Pay> tb_Pays = new Tb_PayBLL().Get();
                Log.Info($"打印会员充值单, 单号:{dh} ");
                int printCount = 0;
                // The copy count comes from setup.Count. No setup, an unparsable value or zero all
                // give one copy.
                int.TryParse(setup?.Count.ToString(), out printCount);
                if (printCount == 0)
                {
                    printCount = 1;
                }
                for (int t = 0; t < printCount; t++)
                {
                    // A new PrintDocument is created for each copy to read the system default
                    // printer name.
                    var printDoc = new PrintDocument();
                    string printerName = printDoc.PrinterSettings.PrinterName;//获得打印机名称
                    PaperWidth paperWidth = PaperWidth.二十英寸;
                    if (setup == null)
                    {
                        paperWidth = PaperWidth.二十英寸;
                    }
                    else
                    {
                        // An empty PrintName in the setup falls back to the default printer.
                        printerName = setup?.PrintName == "" ? printDoc.PrinterSettings.PrinterName : setup.PrintName;

                        // A Size of 58 maps to 十八英寸 and 76 to 十九英寸. Any other value maps to 二十英寸.
                        paperWidth = setup?.Size == 58 ? PaperWidth.十八英寸 : setup.Size == 76 ? PaperWidth.十九英寸 : PaperWidth.二十英寸;
                    }
                    if (output_image == "1")
                    {
                        // Image mode writes into the shared setup object: Style becomes "1", which
                        // GetPrinter receives below, and PrintName becomes a PNG path in the
                        // application base directory named after dh.
                        setup.Style = "1";
                        setup.PrintName = AppDomain.CurrentDomain.BaseDirectory + "\\" + dh + ".png";
                    }

                    PrinterFactory printFactory = new PrinterFactory();
                    // Each block below starts with NewRow and then adds text or a separator. The
                    // receipt is closed by Finish or FinishImage at the end of the loop.
                    IPrinter printer = printFactory.GetPrinter(printerName, paperWidth, null, setup?.Style, setup?.FontFamily);
                    printer.NewRow();//换行
                    printer.PrintText(title, 20, System.Drawing.StringAlignment.Center, 1f, 0f, false, true, "", System.Drawing.FontStyle.Regular);
                    printer.NewRow();
                    printer.PrintText(LangUtil.GetLanguageText_print("时间","") + "：" + time, 12, System.Drawing.StringAlignment.Near, 1f, 0f, false, true, "", System.Drawing.FontStyle.Regular);
                    printer.NewRow();
                    printer.PrintText(LangUtil.GetLanguageText_print("操作员", "") + "：" + userModel.name, 12, System.Drawing.StringAlignment.Near, 1f, 0f, false, true, "", System.Drawing.FontStyle.Regular);
                    if (!string.IsNullOrEmpty(yyy_mc))
                    {
                        printer.NewRow();
                        printer.PrintText(LangUtil.GetLanguageText_print("营业员", "") + "：" + yyy_mc, 12, System.Drawing.StringAlignment.Near, 1f, 0f, false, true, "", System.Drawing.FontStyle.Regular);
                    }
                    printer.NewRow();
                    printer.PrintText(LangUtil.GetLanguageText_print("单号", "") + "：" + dh, 12, System.Drawing.StringAlignment.Near, 1f, 0f, false, true, "", System.Drawing.FontStyle.Regular);
                    // The name is masked even when the template has no asterisk. "张三" becomes
                    // "张*", and a missing name prints as empty.
                    string hy_name = member.baseinfo?.name ?? "";
                    if (hy_name.Length == 2)
                    {
                        hy_name = hy_name.Substring(0, 1) + "*";
                    }
                    else if (hy_name.Length > 2)
                    {
                        hy_name = hy_name.Substring(0, 1) + "*" + hy_name.Substring(2);
                    }
                    printer.NewRow();
                    printer.PrintText(LangUtil.GetLanguageText_print("会员姓名", "") + "：" + hy_name, 12, System.Drawing.StringAlignment.Near, 1f, 0f, false, true, "", System.Drawing.FontStyle.Regular);
                    string member_phone = member.baseinfo?.phone;
                    // As in the template field, only an 11-character phone is masked, keeping the
                    // first three and last four digits.
                    if (!string.IsNullOrEmpty(member_phone) && member_phone.Length == 11)
                    {
                        member_phone = member_phone.Substring(0, 3) + "****" + member_phone.Substring(7);
                    }
                    printer.NewRow();
                    printer.PrintText(LangUtil.GetLanguageText_print("会员电话", "") + "：" + member_phone, 12, System.Drawing.StringAlignment.Near, 1f, 0f, false, true, "", System.Drawing.FontStyle.Regular);
                    string member_card = member.baseinfo?.membercard;
                    // As in the template field, every card character but the last four becomes an
                    // asterisk, without needing an asterisk in the template.
                    if (!string.IsNullOrEmpty(member_card) && member_card.Length > 4)
                    {
                        int lengeth = member_card.Substring(0, member_card.Length - 4).Length;
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < lengeth; i++)
                        {
                            sb.Append("*");
                        }
                        sb.Append(member_card.Substring(member_card.Length - 4, 4));
                        member_card = sb.ToString();
                    }
                    printer.NewRow();
                    printer.PrintText(LangUtil.GetLanguageText_print("会员卡号", "") + "：" + member_card, 12, System.Drawing.StringAlignment.Near, 1f, 0f, false, true, "", System.Drawing.FontStyle.Regular);
                    printer.NewRow();
                    // The discount uses zk_digit decimals and is followed by the localized "折"
                    // suffix.
                    printer.PrintText($"{LangUtil.GetLanguageText_print("会员折扣","")}：{member?.baseinfo.zk.Digit(zk_digit)}{LangUtil.GetLanguageText_print("折","")}", 12, System.Drawing.StringAlignment.Near, 1f, 0f, false, true, "", System.Drawing.FontStyle.Regular);
                    printer.NewRow();
                    printer.PrintLine(9);
                    printer.NewRow();
                    printer.PrintText($"{LangUtil.GetLanguageText_print("充值前余额","")}：{je_pre.Digit(je_print_digit)}", 12, System.Drawing.StringAlignment.Near, 1f, 0f, false, true, "", System.Drawing.FontStyle.Regular);
                    printer.NewRow();
                    printer.PrintText($"{LangUtil.GetLanguageText_print("充值金额","")}  ：{je_cz.Digit(je_print_digit)}", 12, System.Drawing.StringAlignment.Near, 1f, 0f, false, true, "", System.Drawing.FontStyle.Regular);
                    printer.NewRow();
                    printer.PrintText($"{LangUtil.GetLanguageText_print("赠送金额","")}  ：{je_zs.Digit(je_print_digit)}", 12, System.Drawing.StringAlignment.Near, 1f, 0f, false, true, "", System.Drawing.FontStyle.Regular);
                    printer.NewRow();
                    printer.PrintText($"{LangUtil.GetLanguageText_print("充值后余额","")}：{je_qm.Digit(je_print_digit)}", 12, System.Drawing.StringAlignment.Near, 1f, 0f, false, true, "", System.Drawing.FontStyle.Regular);
                    printer.NewRow();
                    printer.PrintLine(9);
                    // Payment flag 1 prints the payment method name, found in tb_Pays by id_pay,
                    // with the amount to two decimals, right-aligned. Flag 2 prints change. Other
                    // flags leave only the empty row added by NewRow.
                    if (sks != null)
                    {
                        foreach (Model.Td_Pos_Sk item in sks)
                        {
                            printer.NewRow();
                            if (item.flag_sk == 1)
                            {
                                printer.PrintText($"{tb_Pays.FirstOrDefault(p => p.id == item.id_pay).mc}:{item.je.Digit(2)}", 12, System.Drawing.StringAlignment.Far, 1f, 0f, false, true, "", System.Drawing.FontStyle.Regular);
                            }
                            else if (item.flag_sk == 2)
                            {
                                printer.PrintText($"{LangUtil.GetLanguageText_print("找零","")}:{item.je.Digit(2)}", 12, System.Drawing.StringAlignment.Far, 1f, 0f, false, true, "", System.Drawing.FontStyle.Regular);
                            }
                        }
                    }
                    printer.NewRow();
                    printer.PrintLine(9);
                    printer.NewRow();
                    printer.PrintText(LangUtil.GetLanguageText_print("谢谢惠顾!", "") ?? "", 12, System.Drawing.StringAlignment.Near, 1f, 0f, false, true, "", System.Drawing.FontStyle.Regular);
                    printer.NewRow();
                    printer.PrintLine(9);
                    printer.NewRow();
                    // Image mode finishes into an image named after dh. Otherwise Finish("") sends
                    // the page to the printer.
                    if (output_image == "1")
                    {
                        printer.FinishImage(dh);
                    }
                    else
                    {
                        printer.Finish("");
                    }
                }
                // Reached only when every copy has been drawn without an exception.
                br.Success = true;
            }
            catch (Exception ex)
            {
                // The exception text is returned in br.Message and logged. Success is not set in
                // this path.
                br.Message.Add(ex.Message);
                Log.Error(ex);
            }
            return br;
        }
    }
}
