/*
 * Turns one receipt-template component into the text to print for a sale, and reports through an
 * out flag whether that line should be printed. The single method reads the placeholder key from
 * the component and picks the value from the order head, its lines, its payment records, the
 * member, the stored-value balance or the logged-in user. It also uses state kept elsewhere in the
 * partial class: the shop record, the money precision and currency-symbol settings, the local
 * settings list and the terminal id. Most amounts go through Digit and Format_money_symbol with
 * those settings, so every money field shares one format. Errors inside the lookup are logged
 * rather than thrown.
 */
using DAL;
using Model;
using static Model.Enums;
using Model.Other;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Forms;
using Utility;
namespace BLL
{
    public partial class PrinterOnlineBLL : BaseBLL
    {


        /// <summary>
        /// isPrint is assigned from component.isShow before any early return, so callers always
        /// receive a value for it. In test mode (the default) the stored sample value is returned
        /// untouched, even for hidden components. When not testing, a hidden component returns an
        /// empty string. Otherwise each case may clear isPrint to suppress the line. czkye is the
        /// stored-value balance passed in by the caller, and a negative number means there is no
        /// balance to show. isbuda marks a reprint: it adds a reprint timestamp and drops the live
        /// balance and points lines.
        /// </summary>
        public string GetTemplateTextValue(Td_Pos_1 head, List<Line> lines, List<Td_Pos_Sk> _sks, Component component, Member member, decimal czkye, out bool isPrint, bool isTest = true, bool isbuda = false)
        {
            // lb is the threshold below which a member discount counts as real (a rate under 1),
            // and lc scales the rate for display; see the hy_zk case.
            int lb = 1;
            int lc = 10;
            string text = string.Empty;
            isPrint = component.isShow;
            if (isTest)
            {
                return component.value;
            }
            if (!isPrint)
            {
                return text;
            }
            // Strips the placeholder wrapper, so "#{dh}" becomes "dh". A null placeholder leaves
            // key null, and switching on null falls to the default case.
            string key = component.placeholder?.Replace("#{", "").Replace("}", "");
            try
            {
                switch (key)
                {
                    case "shop_mc":
                        // A non-empty component.value overrides the shop field, so a template can
                        // fix its own heading. shop_name below always reads shop.mc.
                        text = string.IsNullOrEmpty(component.value) ? shop?.mc : component.value;
                        break;
                    case "shop_name":
                        text = shop.mc;
                        break;
                    case "shop_address":
                        text = string.IsNullOrEmpty(component.value) ? shop?.address : component.value;
                        break;
                    case "shop_bz":
                        text = string.IsNullOrEmpty(component.value) ? shop?.bz : component.value;
                        break;
                    case "paihao":
                        // The prefix is added only when paihao is non-empty, so an order without a
                        // number prints nothing visible.
                        text = string.Concat(string.IsNullOrEmpty(head.paihao) ? "" : "牌号:", head.paihao);
                        break;
                    case "flag_type":
                        // Only flag_type 1 gets the first label. Type 2 and any other value both
                        // get the second.
                        text = (head.flag_type == 1 ? "堂食" : ((head.flag_type == 2) ? "外卖" : "外卖"));
                        break;
                    case "dh":
                        // An empty user_label means the built-in default label is used. Otherwise
                        // the template's own label comes before the colon.
                        text = (component.user_label == "" ? "订单号" : component.user_label) + ":" + head.dh.ToString();
                        break;
                    case "syy":
                        string syy_name = Utility.LogonModel.user?.name;
                        // With ischeck set, the bm field replaces the display name, falling back
                        // to username when bm is empty.
                        if (component.ischeck)
                        {
                            syy_name = Utility.LogonModel.user?.bm == "" ? Utility.LogonModel.user?.username : Utility.LogonModel.user?.bm;
                        }
                        text = (component.user_label == "" ? "收银员" : component.user_label) + ":" + syy_name;
                        break;
                    case "fwy":
                        // The user who handled the order is looked up only when id_jbr is set. A
                        // missing id or an unknown user hides the line.
                        if (head.id_jbr != null && head.id_jbr != "")
                        {
                            Tb_User jbr_user = new Tb_UserBLL().GetItem(head.id_jbr);
                            if (jbr_user != null)
                            {
                                string jbr_name = jbr_user?.name;
                                if (component.ischeck)
                                {
                                    jbr_name = jbr_user?.bm == "" ? jbr_user?.username : jbr_user?.bm;
                                }
                                text = (component.user_label == "" ? "服务员" : component.user_label) + ":" + jbr_name;
                                // This break leaves the switch, so the outer break is reached only
                                // on the paths that hid the line.
                                break;
                            }
                            else
                            {
                                isPrint = false;
                            }
                        }
                        else
                        {
                            text = "";
                            isPrint = false;
                        }
                        break;
                    case "rq":
                        text = (component.user_label == "" ? "时间" : component.user_label) + ":" + head.rq;
                        if (isbuda)
                        {
                            // A reprint adds a second line holding the current local time, under
                            // the printed order time.
                            text = text + "\r\n补打时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        break;
                    case "hy_name":
                        if (member == null)
                        {
                            text = "";
                            isPrint = false;
                        }
                        else
                        {
                            string hy_name = member.baseinfo?.name;
                            // ischeck masks the second character. For example, "AB" becomes "A*"
                            // and "ABC" becomes "A*C", while a one-character name is left as it
                            // is.
                            if (component.ischeck)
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

                            text = (component.user_label == "" ? "会员姓名" : component.user_label) + ":" + hy_name;
                            break;
                        }
                        break;
                    case "hy_phone":
                        if (member == null)
                        {
                            text = "";
                            isPrint = false;
                        }
                        else
                        {
                            string hy_phone = member.baseinfo?.phone;
                            if (component.ischeck)
                            {
                                // Only 11-character numbers are masked, keeping the first three
                                // and last four: "12345678901" becomes "123****8901". Any other
                                // length prints unmasked.
                                if (!string.IsNullOrEmpty(hy_phone) && hy_phone.Length == 11)
                                {
                                    hy_phone = hy_phone.Substring(0, 3) + "****" + hy_phone.Substring(7);
                                }
                            }
                            text = (component.user_label == "" ? "会员手机" : component.user_label) + ":" + hy_phone;
                            break;
                        }
                        break;
                    case "hy_kh":
                        if (member == null)
                        {
                            text = "";
                            isPrint = false;
                        }
                        else
                        {
                            string hy_kh = member.baseinfo?.membercard;
                            // An empty card number hides the line. A null card number takes the
                            // else branch and prints the label with nothing after it.
                            if (hy_kh == "")
                            {
                                text = "";
                                isPrint = false;
                            }
                            else
                            {
                                if (component.ischeck)
                                {
                                    if (!string.IsNullOrEmpty(hy_kh) && hy_kh.Length > 4)
                                    {
                                        // zb is the count of characters before the last four. For
                                        // "1234567890", zb is 6, which gives "******7890". Cards
                                        // of four characters or fewer print unmasked.
                                        int zb = hy_kh.Substring(0, hy_kh.Length - 4).Length;
                                        StringBuilder strstar = new StringBuilder();
                                        for (int i = 0; i < zb; i++)
                                        {
                                            strstar.Append("*");
                                        }
                                        strstar.Append(hy_kh.Substring(hy_kh.Length - 4, 4));
                                        hy_kh = strstar.ToString();
                                    }
                                }
                                text = (component.user_label == "" ? "会员卡号" : component.user_label) + ":" + hy_kh;
                                break;
                            }
                        }
                        break;
                    case "hy_zk":
                        if (member == null)
                        {
                            text = "";
                            isPrint = false;
                        }
                        else
                        {
                            // Only a rate below lb (1) counts as a discount. For example, zk 0.85
                            // times lc gives 8.5, formatted "0.####" as "8.5", followed by the
                            // localized discount unit. A rate of 1 or more, or a null rate, hides
                            // the line.
                            if (member?.baseinfo?.zk < lb)
                            {
                                text = (component.user_label == "" ? "折扣" : component.user_label) + "：" + Convert.ToDouble(member.baseinfo?.zk * lc).ToString("0.####") + LangUtil.GetLanguageText_print("折");
                                break;
                            }
                            else
                            {
                                isPrint = false;
                            }
                        }
                        break;
                    case "zd_bz":
                        // An empty order remark gives empty text but leaves isPrint true.
                        if (head?.bz == null || head?.bz == "")
                        {
                            text = "";
                            isPrint = true;
                        }
                        else
                        {
                            text = (component.user_label == "" ? "整单备注" : component.user_label) + ":" + (string.IsNullOrEmpty(head?.bz) ? "无" : LangUtil.GetLanguageText_print(head.bz));
                            break;
                        }

                        break;
                    case "je_dabao_total":
                        // A zero packing fee leaves text empty while isPrint keeps the component's
                        // isShow value.
                        if (head.je_dabao_total != 0)
                        {
                            text = "打包费：" + head.je_dabao_total.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                            break;
                        }
                        break;
                    case "sl_total":
                        // The visibility test here reads head.je_yh_mxtotal. A user_label
                        // containing an ASCII or full-width colon is replaced by the default
                        // label, so the colon is never doubled.
                        if (head.je_yh_mxtotal != 0)
                        {
                            // Lines with flag_czfs 0 add the absolute quantity, and every other
                            // line counts as 1. For example, quantities 2 and -1 plus one line
                            // with another mode give 2+1+1 = 4.
                            text = (component.user_label == "" || component.user_label.Contains(":") || component.user_label.Contains("：") ? "合计数量" : component.user_label) + ":" + lines.Sum(t => t.flag_czfs == 0 ? Math.Abs(t.sl) : 1).ToString("0.####");
                            break;
                        }
                        else
                        {
                            text = "";
                            isPrint = false;
                        }
                        break;
                    case "je_total":
                        // The total discount line appears only when head.je_yh_total is non-zero.
                        if (head.je_yh_total != 0)
                        {
                            text = (component.user_label == "" || component.user_label.Contains(":") || component.user_label.Contains("：") ? "优惠金额" : component.user_label) + ":" + head.je_yh_total.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                            break;
                        }
                        else
                        {
                            text = "";
                            isPrint = false;
                        }

                        break;
                    case "je_yh":
                        text = "";
                        isPrint = false;
                        break;
                    case "je_ys":
                        text = (component.user_label == "" || component.user_label.Contains(":") || component.user_label.Contains("：") ? "应收" : component.user_label) + ":" + head.je_ys.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                        break;
                    case "je_qm_czk":
                        if (czkye >= 0)
                        {
                            text = (component.user_label == "" || component.user_label.Contains(":") || component.user_label.Contains("：") ? "储值卡余额" : component.user_label) + ":" + czkye.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                        }
                        // The balance line needs both a non-negative czkye and a member id on the
                        // order. The text is built for any balance of 0 or more, but it is hidden
                        // without a member.
                        isPrint = czkye >= 0 && !string.IsNullOrEmpty(head.id_hy);
                        break;
                    case "je_qm_zc":
                        if (member?.je != null)
                        {
                            text = (component.user_label == "" || component.user_label.Contains(":") || component.user_label.Contains("：") ? "储值卡正常余额" : component.user_label) + ":" + member?.je?.je_qm.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                        }
                        // Normal and bonus balances are hidden on reprints, because the member's
                        // current balance no longer matches the original sale.
                        isPrint = !isbuda && !string.IsNullOrEmpty(head.id_hy);
                        break;
                    case "je_qm_zs":
                        if (member?.je != null)
                        {
                            text = (component.user_label == "" || component.user_label.Contains(":") || component.user_label.Contains("：") ? "储值卡赠送余额" : component.user_label) + ":" + member?.je?.je_qm_zs.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                        }
                        isPrint = !isbuda && !string.IsNullOrEmpty(head.id_hy);
                        break;
                    case "pay_zl":
                        // The change text is built but the line is always hidden.
                        text = LangUtil.GetLanguageText_print("找零") + " " + head.je_zh.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                        isPrint = false;
                        break;
                    case "pay_sy":
                        isPrint = false;
                        break;
                    case "bdjf_detail":
                        if (member == null)
                        {
                            text = "";
                            isPrint = false;
                        }
                        else
                        {
                            // For bm_djlx "LS030" the line shows the absolute value of the points
                            // spent on goods. Other order types show this order's earned points,
                            // jf_yd_mxtotal.
                            if (head.bm_djlx == "LS030")
                            {
                                text = string.Format("兑换商品所需积分:{0}", Math.Abs(head.jf_sp_mxtotal));
                            }
                            else
                            {
                                text = (component.user_label == "" ? "本单积分" : component.user_label) + ": " + head.jf_yd_mxtotal.ToString("0.##");
                                break;
                            }
                        }
                        break;
                    case "zjf_detail":
                        if (member == null)
                        {
                            text = "";
                            isPrint = false;
                        }
                        else
                        {
                            if (isbuda == false && member.jf != null)
                            {
                                // The total adds this order's points to the member's balance. For
                                // "LS030" only the balance is used. When member.jf is null the sum
                                // is null and prints as nothing.
                                decimal? zjf_count = member.jf?.jf_qm + head.jf_yd_mxtotal;
                                if (head.bm_djlx == "LS030")
                                {
                                    zjf_count = member.jf?.jf_qm;
                                }
                                text = string.Format("{0}: {1}", (component.user_label == "" ? "总积分" : component.user_label), zjf_count);
                                break;
                            }
                            else
                            {
                                // On a reprint, or with no points record, the text is empty while
                                // isPrint stays unchanged.
                                text = "";
                            }
                        }
                        break;
                    case "dj_ls_total":
                        // The sum is price times quantity across all lines. It prints only when it
                        // is at least the receivable, so a list total below je_ys is hidden.
                        decimal dj_ls_total = lines.Sum(a => a.dj_ls * a.sl).Digit(je_print_digit);

                        if (dj_ls_total >= head.je_ys)
                        {
                            text = (component.user_label == "" || component.user_label.Contains(":") || component.user_label.Contains("：") ? "原零售价总额" : component.user_label) + ":" + dj_ls_total.Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                            break;
                        }
                        else
                        {
                            text = "";
                            isPrint = false;
                        }
                        break;
                    case "je_zd_yh":
                        decimal je_zd_yh = 0;
                        if (ts_locals.FirstOrDefault(a => a.bm == "handupdateprice_nozdyh")?.value == "1")
                        {
                            je_zd_yh = head.je_yh_total.Digit(je_print_digit);
                        }
                        else
                        {
                            je_zd_yh = (lines.Sum(a => a.dj_ls * a.sl) - head.je_ys).Digit(je_print_digit);
                        }

                        if (je_zd_yh > 0)
                        {
                            text = (component.user_label == "" || component.user_label.Contains(":") || component.user_label.Contains("：") ? "整单优惠" : component.user_label) + ":" + je_zd_yh.Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                            break;
                        }
                        else
                        {
                            text = "";
                            isPrint = false;
                        }
                        break;
                    case "manual_discount":
                        // The manual discount is each line's total discount plus je_yh_fp, minus
                        // the promotion amounts je_yh_cx and je_yh_cx_zsz. Only a positive result
                        // is printed.
                        decimal manual_discount = lines.Sum(a => a.je_yh_total + a.je_yh_fp - a.je_yh_cx - a.je_yh_cx_zsz).Digit(je_print_digit);
                        if (manual_discount > 0)
                        {
                            text = (component.user_label == "" || component.user_label.Contains(":") || component.user_label.Contains("：") ? "手工优惠" : component.user_label) + ":" + manual_discount.Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                            break;
                        }
                        else
                        {
                            text = "";
                            isPrint = false;
                        }
                        break;
                    case "js":
                        // Uses the same counting rule as sl_total but without any visibility
                        // condition.
                        text = (component.user_label == "" || component.user_label.Contains(":") || component.user_label.Contains("：") ? "件数" : component.user_label) + ":" + lines.Sum(t => t.flag_czfs == 0 ? Math.Abs(t.sl) : 1).ToString("0.####");
                        break;

                    case "je_cxmj_detail":
                        text = "";
                        isPrint = false;
                        break;
                    case "je_cxyh_detail":
                        text = "";
                        isPrint = false;
                        break;
                    case "je_zfzl_detail":
                        text = "";
                        isPrint = false;
                        break;
                    case "se":
                        string s = component.user_value;

                        // The custom formula is read from user_value. Removing "#" and splitting
                        // on braces turns "#{je_ys}-#{js}" into "", "je_ys", "-", "js", "". Known
                        // names are replaced by numbers and every other piece is copied as it is.
                        string[] ss = s.Replace("#", "").Split('{', '}');
                        string formula = "";
                        foreach (string item in ss)
                        {
                            switch (item)
                            {
                                case "je_ys":
                                    // The amounts are substituted as plain numbers without a money
                                    // symbol, so Compute can evaluate them.
                                    formula += head.je_ys.Digit(je_print_digit).ToString();
                                    break;
                                case "je_cxyh_detail":
                                    formula += lines.Sum(a => a.je_yh_cx + a.je_yh_cx_zsz).Digit(je_print_digit).ToString();
                                    break;
                                case "je_zd_yh":
                                    formula += head.je_yhzd.Digit(je_print_digit).ToString();
                                    break;
                                case "dj_ls_total":
                                    formula += lines.Sum(a => a.dj_ls * a.sl).Digit(je_print_digit).ToString();
                                    break;
                                case "js":
                                    // Unlike the js case above, quantities are summed with their
                                    // sign here. Lines with another mode still add 1.
                                    formula += lines.Sum(t => t.flag_czfs == 0 ? t.sl : 1).ToString();
                                    break;
                                default:
                                    formula += item;
                                    break;
                            }

                        }
                        Log.Info("公式转换对比 " + s + " -> " + formula);
                        // DataTable.Compute evaluates the assembled arithmetic. With je_ys 100 and
                        // js 3, "100-3" gives 97. A malformed formula throws and is caught by the
                        // handler below, leaving text empty.
                        decimal result = decimal.Parse(new DataTable().Compute(formula, "").ToString());
                        text = (component.user_label == "" || component.user_label.Contains(":") || component.user_label.Contains("：") ? "自定义公式" : component.user_label) + ":" + result.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);
                        break;

                    case "hy_yhtx":
                        // The prompt appears only for orders whose bm_djlx equals the MFU type
                        // name and that have no member id.
                        if (head.bm_djlx == Model.Enums.FlagDjlx.MFU.ToString() && string.IsNullOrEmpty(head.id_hy))
                        {
                            // The possible saving is quantity times (list price minus member
                            // price). A member price of 0 counts as no saving: for example, 2 ×
                            // (10 − 8) gives 4. A non-positive result leaves text empty with
                            // isPrint unchanged.
                            decimal jf = lines.Sum(a => a.sl * (a.dj_ls - (a.dj_hy == 0 ? a.dj_ls : a.dj_hy)));
                            if (jf > 0)
                            {
                                // When the label still equals the stored sample text, a localized
                                // prefix is used. Otherwise the template label is printed before
                                // the amount.
                                if (component.user_label == "开通会员，本单可优惠2.00元")
                                {
                                    text = LangUtil.GetLanguageText_print("开通会员，本单可优惠") + jf.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol) + LangUtil.GetLanguageText_print("元");
                                    break;
                                }
                                text = component.user_label + jf.Digit(je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol) + LangUtil.GetLanguageText_print("元");
                                break;
                            }
                        }
                        else
                        {
                            text = "";
                            isPrint = false;
                        }
                        break;
                    case "device":
                        // The alias comes from the record for the current terminal id. A missing
                        // record or an empty alias hides the line.
                        string computer_alias = new Ts_LszdBLL().Get(id_lszd)?.computer_alias;
                        if (!string.IsNullOrEmpty(computer_alias))
                        {
                            text = (component.user_label == "" ? "设备别名" : component.user_label) + ":" + computer_alias;
                            break;
                        }
                        text = "";
                        isPrint = false;
                        break;
                    case "transaction_num":
                        // Every payment method is loaded so each receipt row can be matched to its
                        // method by id_pay.
                        List<Tb_Pay> tb_pays = new Tb_PayBLL().Get();
                        foreach (Td_Pos_Sk sk_item in _sks)
                        {
                            Tb_Pay pay_item = tb_pays.Where(a => a.id == sk_item.id_pay).FirstOrDefault();
                            if (pay_item != null)
                            {
                                // Only payment methods with these flag_type values carry a
                                // transaction number. For each, dh_pay_msf is preferred over
                                // dh_pay.
                                if (pay_item.flag_type == 4 || pay_item.flag_type == 5 || pay_item.flag_type == 10 || pay_item.flag_type == 12 || pay_item.flag_type == 66 || pay_item.flag_type == 11)
                                {
                                    if (!string.IsNullOrEmpty(sk_item.dh_pay_msf))
                                    {
                                        text = (component.user_label == "" ? "交易单号" : component.user_label) + ":" + sk_item.dh_pay_msf.ToString();
                                        // This break exits the foreach, so the first qualifying
                                        // receipt row wins. If none match, text stays empty and
                                        // isPrint keeps its earlier value.
                                        break;
                                    }
                                    else if (!string.IsNullOrEmpty(sk_item.dh_pay))
                                    {
                                        text = (component.user_label == "" ? "交易单号" : component.user_label) + ":" + sk_item.dh_pay.ToString();
                                        break;
                                    }
                                }
                            }

                        }
                        break;
                    case "shr_name":
                    case "shr_phone":
                    case "shr_address":
                    case "ps_type":
                        isPrint = false;
                        break;
                    default:
                        //文本，不变
                        text = component.value;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged. Whatever text and isPrint held before the failure
                // are returned.
                Log.Info("小票打印异常,键值:" + key + ex.Message);
            }

            // A component with this fixed label is always hidden after the switch, whatever its
            // key produced.
            if (component.label == "付款方式")
            {
                isPrint = false;
            }
            return text;
        }



    }
}
