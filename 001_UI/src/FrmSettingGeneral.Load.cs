/*
 * Loads the general settings form: fixed display-to-code dictionaries are bound to the combo
 * boxes, then each saved setting is read and pushed into its control. Settings come from the
 * Ts_Local rows, which are keyed by bm and hold a value, and also from two ini files and the
 * registry. Most controls get a Tag holding the bm code they edit. A loop near the end uses those
 * tags, together with the Ts_Parm_Pos rows, to disable settings that may not be edited. The order
 * matters: each list is bound before its saved value is selected, tags are assigned before the
 * lock loop, and a printer lookup failure returns early, so nothing after that lookup is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Text;
using System.Windows.Forms;
using Model;
using Utility;
using BLL;
using Utility.Common;

namespace UI
{
    public partial class FrmSettingGeneral : FormBase
    {
        /// <summary>
        /// Runs when the form loads. Several pairs of controls are set by calling their shared
        /// click or change handlers directly with the chosen control as sender and null EventArgs,
        /// so those handlers receive no event data during load.
        /// </summary>
        private void FrmSettingGeneral_Load(object sender, EventArgs e)
        {
            // Makes the scrolling container exactly as tall as the body's client area. The header
            // label is narrowed by the scroll bar width so it fits beside the vertical scroll bar;
            // for example, a container 800 wide with a 17-pixel bar gives a label 783 wide.
            container.Height = body.ClientSize.Height;
            lblTYSZ.Width = container.Width - SystemInformation.VerticalScrollBarWidth;
            // Every later lookup runs FirstOrDefault on bm over this one list. If two rows share a
            // code, the first row wins; if a code is missing, ?.value yields null, which the code
            // below turns into a default. The Ts_Parm_Pos rows are used only by the lock loop, and
            // this ini instance supplies only the Voice and UISetting flags.
            System.Collections.Generic.List<Ts_Local> list_ts_local = new Ts_LocalBLL().Get();
            List<Ts_Parm_Pos> list_parm_pos = new Ts_Parm_PosBLL().list();
            IniUtil iniUtil = new IniUtil(PublicUtil.UISettingIni);
            // Each pick list maps localized display text (Key) to the stored code (Value). A
            // BindingSource is what lets a ComboBox bind to a Dictionary, whose KeyValuePair items
            // give Key as display text and Value as SelectedValue. The keys are translated texts,
            // so two entries translating to the same text would make the dictionary initializer
            // throw a duplicate-key ArgumentException.
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
                { LangUtil.GetLanguageText("1角"),"0.1"},
                { LangUtil.GetLanguageText("5角"),"0.5"},
                { LangUtil.GetLanguageText("1元"),"1"},
                { LangUtil.GetLanguageText("10元"),"10"}
            };
            cb_base_cl.DataSource = new BindingSource(dic, null);
            cb_base_cl.DisplayMember = "Key";
            cb_base_cl.ValueMember = "Value";

            // The codes in this list are stored under barcode_type and selected further down,
            // where a missing row falls back to "2".
            Dictionary<string, string> dic1 = new Dictionary<string, string>
            {
                { LangUtil.GetLanguageText("13位金额码"),"2"},
                { LangUtil.GetLanguageText("13位重量码"),"1"},
                { LangUtil.GetLanguageText("18位重量+金额码"),"4"},
                { LangUtil.GetLanguageText("18位重量+单价码"),"5"},
                { LangUtil.GetLanguageText("18位单价+重量码"),"6"},
                { LangUtil.GetLanguageText("18位金额+重量码"),"3"}
            };
            cb_scale_plu.DataSource = new BindingSource(dic1, null);
            cb_scale_plu.DisplayMember = "Key";
            cb_scale_plu.ValueMember = "Value";

            // This is the same code list plus a leading empty entry with code "0", so the second
            // barcode type can be left unset. Further down, a null or empty barcode_type2 maps to
            // that "0" entry.
            Dictionary<string, string> dic2 = new Dictionary<string, string>
            {                
                { "","0"},
                { LangUtil.GetLanguageText("13位金额码"),"2"},
                { LangUtil.GetLanguageText("13位重量码"),"1"},
                { LangUtil.GetLanguageText("18位重量+金额码"),"4"},
                { LangUtil.GetLanguageText("18位重量+单价码"),"5"},
                { LangUtil.GetLanguageText("18位单价+重量码"),"6"},
                { LangUtil.GetLanguageText("18位金额+重量码"),"3"}
            };
            cb_scale_plu2.DataSource = new BindingSource(dic2, null);
            cb_scale_plu2.DisplayMember = "Key";
            cb_scale_plu2.ValueMember = "Value";

            // The sound option codes "0" to "3" are stored under open_smspok and are selected only
            // when the saved value is non-empty.
            Dictionary<string, string> dic3 = new Dictionary<string, string>
            {
                { LangUtil.GetLanguageText("不提示"),"0"},
                { LangUtil.GetLanguageText("提示【嘀】一声"),"1"},
                { LangUtil.GetLanguageText("提示【扫码成功】"),"2"},
                { LangUtil.GetLanguageText("播放商品名称"),"3"}
            };
            cb_base_smspok.DataSource = new BindingSource(dic3, null);
            cb_base_smspok.DisplayMember = "Key";
            cb_base_smspok.ValueMember = "Value";

            // Reduces the stored flag to a two-way choice. Only "1" selects the automatic control;
            // null, empty or any other text becomes "0" and selects the manual one. For example, a
            // missing row gives null, then "0", then cb_order_hand. order_hand is always "0" or
            // "1", so the handler always runs.
            string is_order_hand = list_ts_local.FirstOrDefault(t =>t.bm== "is_auto_wlddjd")?.value;
            string order_hand = is_order_hand == "1" ?"1":"0";
            if (!string.IsNullOrEmpty(order_hand))
            {
                cb_order_hand_Click(order_hand == "0" ? cb_order_hand : cb_order_auto, null);
            }

            // Both halves of the pair share one Tag, so the lock loop finds and disables them
            // together.
            cb_order_hand.Tag = "is_auto_wlddjd";
            cb_order_auto.Tag = "is_auto_wlddjd";

            // Here the stored value is the untranslated source text rather than a numeric code. A
            // saved open_speech_jx value therefore matches the same entry whatever the interface
            // language.
            Dictionary<string, string> dic4 = new Dictionary<string, string>
            {
                { LangUtil.GetLanguageText("文件语音播报"),"文件语音播报"},
                { LangUtil.GetLanguageText("机械语音播报"),"机械语音播报"}
            };
            cb_speechType.DataSource = new BindingSource(dic4, null);
            cb_speechType.DisplayMember = "Key";
            cb_speechType.ValueMember = "Value";

            // The mode codes "1" and "2" are stored under promotefindmode.
            Dictionary<string, string> dic5 = new Dictionary<string, string>
            {
                { LangUtil.GetLanguageText("正常模式"),"1"},
                { LangUtil.GetLanguageText("快速模式"),"2"}
            };
            cb_promotefindmode.DataSource = new BindingSource(dic5, null);
            cb_promotefindmode.DisplayMember = "Key";
            cb_promotefindmode.ValueMember = "Value";

            // The model names are not passed through GetLanguageText; the short value is what gets
            // stored under wx_facepay_xh and selected near the end of the method.
            Dictionary<string, string> dic6 = new Dictionary<string, string>
            {
                { "CY88", "C8"},
                { "CY89", "C9"},
            };
            cb_wx_facepay_xh.DataSource = new BindingSource(dic6, null);
            cb_wx_facepay_xh.DisplayMember = "Key";
            cb_wx_facepay_xh.ValueMember = "Value";


            // Both branches leave the box unchecked unless the value is exactly "1". A missing
            // row, an empty string and "0" all give false.
            string openspeech = list_ts_local.FirstOrDefault(t => t.bm == "open_speech")?.value;
            if (!string.IsNullOrEmpty(openspeech))
            {
                ck_base_skbb.Checked = openspeech == "1" ? true : false;
            }
            else
            {
                ck_base_skbb.Checked = false;
            }
            string openspeech_yybb = list_ts_local.FirstOrDefault(t => t.bm == "open_speech_yybb")?.value;
            if (!string.IsNullOrEmpty(openspeech_yybb))
            {
                ck_base_yybb.Checked = openspeech_yybb == "1" ? true : false;
            }
            else
            {
                ck_base_yybb.Checked = false;
            }

            // An empty or missing value skips the assignment, so the combo keeps the entry it
            // selected when it was bound.
            string base_smspok = list_ts_local.FirstOrDefault(t => t.bm == "open_smspok")?.value;
            if (!string.IsNullOrEmpty(base_smspok))
            {
                cb_base_smspok.SelectedValue = base_smspok;
            }

            string promotefindmode = list_ts_local.FirstOrDefault(t => t.bm == "promotefindmode")?.value;
            if (!string.IsNullOrEmpty(promotefindmode))
            {
                cb_promotefindmode.SelectedValue = promotefindmode;
            }

            string open_speech_jx = list_ts_local.FirstOrDefault(t => t.bm == "open_speech_jx")?.value;
            if (!string.IsNullOrEmpty(open_speech_jx))
            {
                // Any stored text other than the second entry's value resolves to the first
                // entry's value, and a missing row also selects the first entry.
                cb_speechType.SelectedValue = open_speech_jx == "机械语音播报" ? "机械语音播报" : "文件语音播报";
            }
            else
            {
                cb_speechType.SelectedValue = "文件语音播报";
            }

            // This flag is read from the Voice section of the UI ini file, not from Ts_Local, so
            // it only checks the box when the ini holds exactly "1".
            string button_voice = iniUtil.GetValue("Voice", "base_button_voice");
            if (!string.IsNullOrEmpty(button_voice))
            {
                ck_base_button_voice.Checked = button_voice == "1" ? true : false;
            }
            else
            {
                ck_base_button_voice.Checked = false;
            }

            // A missing row defaults to "1". Only an exact "0" picks the off control, so an empty
            // stored string also selects on.
            string base_xtsp = list_ts_local.FirstOrDefault(t => t.bm == "mergextsp")?.value ?? "1";
            cb_xtsp_on_click(base_xtsp == "0" ? cb_xtsp_off : cb_xtsp_on, null);

            // Here a missing row defaults to "0", which picks the ascending control; any other
            // value picks descending.
            string base_carorder = list_ts_local.FirstOrDefault(t => t.bm == "carorder")?.value  ?? "0";
            cb_carorder_click(base_carorder == "0" ? ck_carorder_asc : ck_carorder_desc, null);


            // A missing row compares null with "1" and leaves the box unchecked.
            ck_base_tj_scale.Checked = list_ts_local.FirstOrDefault(t => t.bm == "base_tj_scale")?.value == "1" ? true : false;
            ck_base_tj_scale.Tag = "base_tj_scale";

            // The sense is reversed here: only an exact "0" unchecks the box, so a missing row or
            // an empty value leaves it checked.
            ck_pos_pay_cssptm.Checked = list_ts_local.FirstOrDefault(t => t.bm == "pos_pay_cssptm")?.value == "0" ? false : true;
            ck_pos_pay_cssptm.Tag = "pos_pay_cssptm";


            ck_base_auto_printlable.Checked = list_ts_local.FirstOrDefault(t => t.bm == "base_auto_printlable")?.value == "1" ? true : false;
            ck_base_auto_printlable.Tag = "base_auto_printlable";
            // The handler is called by hand because setting Checked raises CheckedChanged only
            // when the state actually changes. The explicit call makes the dependent logic run
            // even when the saved value equals the designer's initial state.
            ck_base_auto_printlable_CheckedChanged(ck_base_auto_printlable, null);

            ck_base_lx_auto_printlable.Checked = list_ts_local.FirstOrDefault(t => t.bm == "base_lx_auto_printlable")?.value == "1" ? true : false;
            ck_base_lx_auto_printlable.Tag = "base_lx_auto_printlable";

            // This uses the same two-way mapping as the order mode: "1" selects the flow control,
            // and anything else, including a missing row, selects random.
            string dhrule = list_ts_local.FirstOrDefault(t => t.bm == "billnumberrule")?.value;
            string is_dhrule = dhrule == "1" ?"1":"0";
            if (!string.IsNullOrEmpty(is_dhrule))
            {
                cb_down_CheckedChanged(is_dhrule == "0" ? cb_dhrule_random : cb_dhrule_flow, null);
            }
            cb_dhrule_random.Tag = "billnumberrule";
            cb_dhrule_flow.Tag = "billnumberrule";


            // The rounding codes "0" to "6" in this list serve both the order-level and the
            // item-level rounding combos.
            Dictionary<string, string> dic7 = new Dictionary<string, string>
            {
                { LangUtil.GetLanguageText("不自动抹零"),"0"},
                { LangUtil.GetLanguageText("自动抹零到角"),"1"},
                { LangUtil.GetLanguageText("自动抹零到元"),"2"},
                { LangUtil.GetLanguageText("自动四舍五入到角"),"3"},
                { LangUtil.GetLanguageText("自动四舍五入到元"),"4"},
                { LangUtil.GetLanguageText("0-4入0，5-9入5到角"),"5"},
                { LangUtil.GetLanguageText("0-4入0，5-9入5到元"),"6"}
            };
            cb_OrderAutoML.DataSource = new BindingSource(dic7, null);
            cb_OrderAutoML.DisplayMember = "Key";
            cb_OrderAutoML.ValueMember = "Value";
            // A second BindingSource over the same dictionary gives cb_SpAutoML its own current
            // position. If both combos shared one source, choosing in one would move the other.
            cb_SpAutoML.DataSource = new BindingSource(dic7, null);
            cb_SpAutoML.DisplayMember = "Key";
            cb_SpAutoML.ValueMember = "Value";

            // The same digits name different options in this list than in dic7. For example, "2"
            // here is a different option than "2" in the order list, so czspzdml values do not
            // carry over to orderzdml or spzdml.
            Dictionary<string, string> dic8 = new Dictionary<string, string>
            {
                { LangUtil.GetLanguageText("不自动抹零"),"0"},
                { LangUtil.GetLanguageText("自动抹零到分"),"1"},
                { LangUtil.GetLanguageText("自动抹零到角"),"2"},
                { LangUtil.GetLanguageText("自动抹零到元"),"3"},
                { LangUtil.GetLanguageText("自动四舍五入到分"),"4"},
                { LangUtil.GetLanguageText("自动四舍五入到角"),"5"},
                { LangUtil.GetLanguageText("自动四舍五入到元"),"6"}
            };
            cb_CzSpAutoMLF.DataSource = new BindingSource(dic8, null);
            cb_CzSpAutoMLF.DisplayMember = "Key";
            cb_CzSpAutoMLF.ValueMember = "Value";


            // Apart from the default "0", these codes are sort keys in text form rather than
            // numbers, and the stored sp_orderby value must match one of them exactly to be
            // selected.
            Dictionary<string, string> dic9 = new Dictionary<string, string>
            {
                { LangUtil.GetLanguageText("默认排序"),"0"},
                { LangUtil.GetLanguageText("按商品编码"),"bm"},
                { LangUtil.GetLanguageText("按单价正序"),"dj_ls_asc"},
                { LangUtil.GetLanguageText("按单价倒序"),"dj_ls_desc"},
                { LangUtil.GetLanguageText("按修改时间倒序"),"rq_desc"},
                { LangUtil.GetLanguageText("按新品排序"),"rq_create_desc"},
                { LangUtil.GetLanguageText("按商品销量排序"),"salecount_desc"},
                { LangUtil.GetLanguageText("按商品热度排序"),"hot_desc"}
            };
            cb_sp_orderby.DataSource = new BindingSource(dic9, null);
            cb_sp_orderby.DisplayMember = "Key";
            cb_sp_orderby.ValueMember = "Value";

            // Kept in a field rather than a local, so other members of the form can still reach
            // the list after Load. Each key equals its value, and the first entry is empty so no
            // symbol can be chosen.
            this.money_symbol_list = new Dictionary<string, string>
            {
                { "", "" },
                { "¥", "¥" },
                { "NT$", "NT$" },
                { "HK$", "HK$" },
                { "MOP", "MOP" },
                { "$", "$" },
                { "€", "€" },
                { "£", "£" },
                { "Ұ", "Ұ" },
                { "R$", "R$" },
                { "Rs", "Rs" },
                { "A$", "A$" },
                { "C$", "C$" },
                { "S$", "S$" },
                { "₩", "₩" },
                { "฿", "฿" },
                { "₫", "₫" },
                { "₽", "₽" },
                { "XOF", "XOF" },
                { "OMR", "OMR" }
            };
            cb_money_symbol.DataSource = new BindingSource(money_symbol_list, null);
            cb_money_symbol.DisplayMember = "Key";
            cb_money_symbol.ValueMember = "Value";


            Dictionary<string, string> dic10 = new Dictionary<string, string>
            {
                { LangUtil.GetLanguageText("与后台参数一致"),"0"},
                { LangUtil.GetLanguageText("自定义"),"1"}
            };

            // The choice between "0" and "1" is stored under print_xs. The three digit counts
            // below are loaded whatever this choice is.
            cb_print_xs.DataSource = new BindingSource(dic10, null);
            cb_print_xs.DisplayMember = "Key";
            cb_print_xs.ValueMember = "Value";

            string print_xs = list_ts_local.FirstOrDefault(t => t.bm == "print_xs")?.value ?? "0";
            if (!string.IsNullOrEmpty(print_xs))
            {
                cb_print_xs.SelectedValue = print_xs;
            }
            // A missing row defaults to "2". decimal.Parse uses the current culture, and a stored
            // value that is not a number throws a FormatException, which Load does not catch.
            txt_print_je_xs.Value = decimal.Parse(list_ts_local.FirstOrDefault(t => t.bm == "print_je_digit")?.value ?? "2");
            txt_print_sl_xs.Value = decimal.Parse(list_ts_local.FirstOrDefault(t => t.bm == "print_sl_digit")?.value ?? "2");
            txt_print_dj_xs.Value = decimal.Parse(list_ts_local.FirstOrDefault(t => t.bm == "print_dj_digit")?.value ?? "2");
            // This panel is only ever made visible here; otherwise it keeps its designer
            // visibility. The title text below is loaded in either case.
            if(BaseBLL.flag_payment_use_hyid == "1")
            {
                this.panel_print_zfyh_title.Visible = true;
            }
            this.txt_print_zfyh_title.Text = list_ts_local.FirstOrDefault(t => t.bm == "print_zfyh_title")?.value;

            // With the "0" default the guard always passes. The Tag is set after the selection,
            // and the lock loop runs later, so the order of these two lines does not affect
            // locking.
            string is_orderzdml = list_ts_local.FirstOrDefault(t => t.bm == "orderzdml")?.value ?? "0";
            if (!string.IsNullOrEmpty(is_orderzdml))
            {
                cb_OrderAutoML.SelectedValue = is_orderzdml;
            }
            cb_OrderAutoML.Tag = "orderzdml";

            string is_spzdml = list_ts_local.FirstOrDefault(t => t.bm == "spzdml")?.value ?? "0";
            if (!string.IsNullOrEmpty(is_spzdml))
            {
                cb_SpAutoML.SelectedValue = is_spzdml;
            }
            cb_SpAutoML.Tag = "spzdml";

            // No Tag is given to this combo, so the lock loop cannot disable it.
            string is_czspzdml = list_ts_local.FirstOrDefault(t => t.bm == "czspzdml")?.value ?? "0";
            if (!string.IsNullOrEmpty(is_czspzdml))
            {
                cb_CzSpAutoMLF.SelectedValue = is_czspzdml;
            }

            // "0" or a missing row selects the off control, and any other value selects the on
            // control. Both controls carry the need_yyy tag.
            string need_yyy = list_ts_local.FirstOrDefault(t => t.bm == "need_yyy")?.value ?? "0";
            if (!string.IsNullOrEmpty(need_yyy))
            {
                cb_input_yyy_off_Click(need_yyy == "0" ? cb_input_yyy_off : cb_input_yyy_on, null);
            }
            cb_input_yyy_off.Tag = "need_yyy";
            cb_input_yyy_on.Tag = "need_yyy";

            ck_NoCashAutoML.Checked = list_ts_local.FirstOrDefault(t => t.bm == "noxjzdml")?.value == "1" ? true : false;
            ck_NoCashAutoML.Tag = "noxjzdml";

            ck_base_sk_yhj.Checked = list_ts_local.FirstOrDefault(t => t.bm == "sk_show_yhj")?.value == "1" ? true : false;
            ck_base_sk_yhj.Tag = "sk_show_yhj";

            // The backup flag, path and time come from three separate rows. The path row may be
            // missing, in which case the text box gets null and shows empty.
            ck_bak.Checked = list_ts_local.FirstOrDefault(t => t.bm == "ls_bak_flag")?.value == "1" ? true : false;
            ck_bak.Tag = "ls_bak_flag";
            txt_bak_path.Text = list_ts_local.FirstOrDefault(t => t.bm == "ls_bak_path")?.value;
            txt_bak_path.Tag = "ls_bak_path";

            // cb_baktime gets no data source in this method, so the saved value can only select an
            // item the control already holds.
            string is_baktime = list_ts_local.FirstOrDefault(t => t.bm == "ls_bak_time")?.value ?? "0";
            if (!string.IsNullOrEmpty(is_baktime))
            {
                cb_baktime.SelectedValue = is_baktime;
            }
            cb_baktime.Tag = "ls_bak_time";

            string is_sp_orderby = list_ts_local.FirstOrDefault(t => t.bm == "sp_orderby")?.value ?? "0";
            if (!string.IsNullOrEmpty(is_sp_orderby))
            {
                cb_sp_orderby.SelectedValue = is_sp_orderby;
            }
            cb_sp_orderby.Tag = "sp_orderby";

            string base_gd_auto_print = list_ts_local.FirstOrDefault(t => t.bm == "base_gd_auto_print")?.value ?? "0";
            if (!string.IsNullOrEmpty(base_gd_auto_print))
            {
                ck_Gd_Auto_Print.Checked = base_gd_auto_print == "1" ? true : false;
            }
            ck_Gd_Auto_Print.Tag = "base_gd_auto_print";
            // In this group a value is unchecked only for an exact "0", and a missing row defaults
            // to "0", so a missing row gives unchecked.
            string base_payfail_canhand = list_ts_local.FirstOrDefault(t => t.bm == "base_payfail_canhand")?.value ?? "0";
            if (!string.IsNullOrEmpty(base_payfail_canhand))
            {
                ck_base_payfail_canhand.Checked = base_payfail_canhand == "0" ? false : true;
            }
            ck_base_payfail_canhand.Tag = "base_payfail_canhand";
            string base_onlinepay_first = list_ts_local.FirstOrDefault(t => t.bm == "base_onlinepay_first")?.value ?? "0";
            if (!string.IsNullOrEmpty(base_onlinepay_first))
            {
                ck_base_onlinepay_first.Checked = base_onlinepay_first == "0" ? false : true;
            }
            ck_base_onlinepay_first.Tag = "base_onlinepay_first";
            string is_seach_paycode = list_ts_local.FirstOrDefault(t => t.bm == "base_seach_paycode")?.value ?? "0";
            if (!string.IsNullOrEmpty(is_seach_paycode))
            {
                ck_base_seach_paycode.Checked = is_seach_paycode == "0" ? false : true;
            }
            ck_base_seach_paycode.Tag = "base_seach_paycode";
            string base_only_seach_cz = list_ts_local.FirstOrDefault(t => t.bm == "base_only_seach_cz")?.value ?? "0";
            if (!string.IsNullOrEmpty(base_only_seach_cz))
            {
                ck_base_only_seach_cz.Checked = base_only_seach_cz == "0" ? false : true;
            }
            ck_base_only_seach_cz.Tag = "base_only_seach_cz";

            string base_cp_autosearch = list_ts_local.FirstOrDefault(t => t.bm == "base_cp_autosearch")?.value ?? "0";
            if (!string.IsNullOrEmpty(base_cp_autosearch))
            {
                ck_base_cp_autosearch.Checked = base_cp_autosearch == "0" ? false : true;
            }
            ck_base_cp_autosearch.Tag = "base_cp_autosearch";

            string not_original_refund = list_ts_local.FirstOrDefault(t => t.bm == "not_original_refund")?.value ?? "0";
            if (!string.IsNullOrEmpty(not_original_refund))
            {
                cb_not_original_refund.Checked = not_original_refund == "1" ? true : false;
            }
            cb_not_original_refund.Tag = "not_original_refund";
            // Unlike its neighbours, this row and the next default to "1" when missing, so both
            // boxes start checked on a fresh table.
            string base_jfdx_canjf = list_ts_local.FirstOrDefault(t => t.bm == "base_jfdx_canjf")?.value ?? "1";
            if (!string.IsNullOrEmpty(base_jfdx_canjf))
            {
                ck_base_jfdx_canjf.Checked = base_jfdx_canjf == "0" ? false : true;
            }
            ck_base_jfdx_canjf.Tag = "base_jfdx_canjf";
            string base_hy_yh_tx = list_ts_local.FirstOrDefault(t => t.bm == "base_hy_yh_tx")?.value ?? "1";
            if (!string.IsNullOrEmpty(base_hy_yh_tx))
            {
                ck_base_hy_yh_tx.Checked = base_hy_yh_tx == "0" ? false : true;
            }
            ck_base_hy_yh_tx.Tag = "base_hy_yh_tx";

            // The symbol is applied through Text rather than SelectedValue, and a missing row
            // falls back to the first symbol after the empty entry.
            string money_symbol = list_ts_local.FirstOrDefault(t => t.bm == "money_symbol")?.value ?? "¥";
            cb_money_symbol.Text = money_symbol;
            cb_money_symbol.Tag = "money_symbol";

            string base_noshow_update = list_ts_local.FirstOrDefault(t => t.bm == "base_noshow_updateprice")?.value ?? "0";
            if (!string.IsNullOrEmpty(base_noshow_update))
            {
                ck_base_noshow_updateprice.Checked = base_noshow_update == "0" ? false : true;
            }
            ck_base_noshow_updateprice.Tag = "base_noshow_updateprice";

            string base_spgiveinfo = list_ts_local.FirstOrDefault(t => t.bm == "base_spgiveinfo")?.value ?? "0";
            if (!string.IsNullOrEmpty(base_spgiveinfo))
            {
                ck_base_spgiveinfo.Checked = base_spgiveinfo == "0" ? false : true;
            }
            ck_base_spgiveinfo.Tag = "base_spgiveinfo";


            string pos_notallow_czfuje = list_ts_local.FirstOrDefault(t => t.bm == "pos_notallow_czfuje")?.value ?? "0";
            if (!string.IsNullOrEmpty(pos_notallow_czfuje))
            {
                ck_pos_notallow_czfuje.Checked = pos_notallow_czfuje == "0" ? false : true;
            }
            ck_pos_notallow_czfuje.Tag = "pos_notallow_czfuje";
            // A missing row shows 50. The text is copied as stored and is not checked as a number
            // here.
            string pos_gd_maxcount = list_ts_local.FirstOrDefault(t => t.bm == "pos_gd_maxcount")?.value ?? "50";
            if (!string.IsNullOrEmpty(pos_gd_maxcount))
            {
                this.txt_pos_gd_maxcount.Text = pos_gd_maxcount;
            }
            txt_pos_gd_maxcount.Tag = "pos_gd_maxcount";

            string is_wmsp_nozk = list_ts_local.FirstOrDefault(t => t.bm == "wmsp_nozk")?.value ?? "0";
            if (!string.IsNullOrEmpty(is_wmsp_nozk))
            {
                this.ck_wmsp_nozk.Checked = is_wmsp_nozk == "0" ? false : true;
            }
            ck_wmsp_nozk.Tag = "wmsp_nozk";

            // This box and the next are loaded without a Tag, so the lock loop cannot reach them.
            string handupdateprice_nozdyh = list_ts_local.FirstOrDefault(t => t.bm == "handupdateprice_nozdyh")?.value ?? "0";
            if (!string.IsNullOrEmpty(handupdateprice_nozdyh))
            {
                this.ck_handupdateprice_nozdyh.Checked = handupdateprice_nozdyh == "0" ? false : true;
            }

            string cp_showchiledsp = list_ts_local.FirstOrDefault(t => t.bm == "cp_showchiledsp")?.value ?? "0";
            if (!string.IsNullOrEmpty(cp_showchiledsp))
            {
                this.ck_cp_showchiledsp.Checked = cp_showchiledsp == "0" ? false : true;
            }

            string is_czknoje_auto_cash = list_ts_local.FirstOrDefault(t => t.bm == "is_czknoje_auto_cash")?.value ?? "0";
            if (!string.IsNullOrEmpty(is_czknoje_auto_cash))
            {
                this.ck_is_czknoje_auto_cash.Checked = is_czknoje_auto_cash == "0" ? false : true;
            }
            ck_is_czknoje_auto_cash.Tag = "is_czknoje_auto_cash";

            // These boxes, through sy_zdml, are checked only for an exact "1" and get no Tag.
            string pos_nothyzf_ye = list_ts_local.FirstOrDefault(t => t.bm == "pos_nothyzf_ye")?.value ?? "0";
            if (!string.IsNullOrEmpty(pos_nothyzf_ye))
            {
                cb_pos_nothyzf_ye.Checked = pos_nothyzf_ye == "1" ? true : false;
            }
            string pos_spinput_queryhy = list_ts_local.FirstOrDefault(t => t.bm == "pos_spinput_queryhy")?.value ?? "0";
            if (!string.IsNullOrEmpty(pos_spinput_queryhy))
            {
                cb_pos_spinput_queryhy.Checked = pos_spinput_queryhy == "1" ? true : false;
            }


            // This flag is read from the UISetting section of the ini file, not from Ts_Local.
            string realtimepromotion = iniUtil.GetValue("UISetting", "realtimepromotion");
            if (!string.IsNullOrEmpty(realtimepromotion))
            {
                ck_realtimepromotion.Checked = realtimepromotion == "1" ? true : false;
            }
            else
            {
                ck_realtimepromotion.Checked = false;
            }

            string scan_nosearchnocode = list_ts_local.FirstOrDefault(t => t.bm == "scan_nosearchnocode")?.value ?? "0";
            if (!string.IsNullOrEmpty(scan_nosearchnocode))
            {
                ck_scan_nosearchnocode.Checked = scan_nosearchnocode == "1" ? true : false;
            }

            string pos_allow_more_th = list_ts_local.FirstOrDefault(t => t.bm == "pos_allow_more_th")?.value ?? "0";
            if (!string.IsNullOrEmpty(pos_allow_more_th))
            {
                ck_pos_allow_more_th.Checked = pos_allow_more_th == "1" ? true : false;
            }


            string jb_print_hangandpromote_yh = list_ts_local.FirstOrDefault(t => t.bm == "jb_print_hangandpromote_yh")?.value ?? "0";
            if (!string.IsNullOrEmpty(jb_print_hangandpromote_yh))
            {
                cb_jb_print_hangandpromote_yh.Checked = jb_print_hangandpromote_yh == "1" ? true : false;
            }

            string sy_zdml = list_ts_local.FirstOrDefault(t => t.bm == "sy_zdml")?.value ?? "0";
            if (!string.IsNullOrEmpty(sy_zdml))
            {
                cb_sy_zdml.Checked = sy_zdml == "1" ? true : false;
            }


            // Cleared after all the load-time handler calls above, so anything those calls set on
            // this field is discarded before the user starts editing.
            _isNeedRestart = false;

            // Widens the rows only on large containers. For example, a width of 1280 makes the
            // listed panels 780 wide and the listed labels 1230 wide; at 1024 or less the designer
            // widths stay.
            if (container.Width > 1024)
            {
                panel3.Width = TY08.Width = panel4.Width = TY04.Width = panel16.Width = panel18.Width = panel20.Width = panel22.Width = panel24.Width = panel26.Width = panel28.Width = container.Width - 500;
                lblTYSZ.Width = label1.Width = label18.Width = panel12.Width = panel13.Width = panel_bak.Width = panel29.Width = panel30.Width = label53.Width = label44.Width = label41.Width = label30.Width = container.Width - 50;
            }

            // Only null falls back to "2", so an empty stored value is passed to SelectedValue as
            // is. The second type below instead treats both null and empty as "0".
            var cl_type = list_ts_local.FirstOrDefault(t => t.bm == "barcode_type")?.value;
            this.cb_scale_plu.SelectedValue = cl_type == null ? "2" : cl_type;
            this.cb_scale_plu.Tag = "barcode_type";

            var cl_type2 = list_ts_local.FirstOrDefault(t => t.bm == "barcode_type2")?.value;
            this.cb_scale_plu2.SelectedValue = string.IsNullOrEmpty(cl_type2) ? "0" : cl_type2;
            this.cb_scale_plu2.Tag = "barcode_type2";
            // The four digit rows and the 13-digit flag are read only when a dzc_bs value exists.
            // They have no ?? default, so each must be present and numeric, or decimal.Parse
            // throws.
            if (list_ts_local.FirstOrDefault(t => t.bm == "dzc_bs")?.value != null)
            {
                txt_scale_flag.Text = list_ts_local.FirstOrDefault(t => t.bm == "dzc_bs")?.value;
                txt_scale_cz_xs.Value = decimal.Parse(list_ts_local.FirstOrDefault(t => t.bm == "barcode_zl_digit")?.value);
                txt_scale_jj_xs.Value = decimal.Parse(list_ts_local.FirstOrDefault(t => t.bm == "barcode_sl_digit")?.value);
                txt_scale_dj_xs.Value = decimal.Parse(list_ts_local.FirstOrDefault(t => t.bm == "barcode_dj_digit")?.value);
                txt_scale_je_xs.Value = decimal.Parse(list_ts_local.FirstOrDefault(t => t.bm == "barcode_je_digit")?.value);
                ck_13.Checked = list_ts_local.FirstOrDefault(t => t.bm == "barcode_13_tj")?.value == "1" ? true : false;
            }

            // The tags are set even when the block above was skipped, so these controls stay
            // lockable on a fresh table.
            txt_scale_flag.Tag = "dzc_bs";
            txt_scale_cz_xs.Tag = "barcode_zl_digit";
            txt_scale_jj_xs.Tag = "barcode_sl_digit";
            txt_scale_dj_xs.Tag = "barcode_dj_digit";
            txt_scale_je_xs.Tag = "barcode_je_digit";
            ck_13.Tag = "barcode_13_tj";

            // The switch is "1" for on; anything else, including a missing row, goes to off. cl_je
            // is read now but applied to cb_base_cl only after the later settings.
            string cl = list_ts_local.FirstOrDefault(t => t.bm == "is_start_cl")?.value;
            string cl_je = list_ts_local.FirstOrDefault(t => t.bm == "cl_je")?.value;
            if (cl == "1")
            {
                cb_cl_off_Click(cb_cl_on, null);
            }
            else
            {
                cb_cl_off_Click(cb_cl_off, null);
            }

            string hycard_search_rule = list_ts_local.FirstOrDefault(t => t.bm == "hycard_search_rule")?.value;
            // "1" selects the last-4 control; any other value or a missing row selects the default
            // rule.
            string is_hycard_search_rule = hycard_search_rule == "1" ? "1" : "0";
            if (!string.IsNullOrEmpty(is_hycard_search_rule))
            {
                cb_hycare_search_rule_CheckedChanged(is_hycard_search_rule == "0" ? cb_hycard_search_rule : cb_hycard_search_rule_last4, null);
            }

            string print_sp_tax = list_ts_local.FirstOrDefault(t => t.bm == "print_sp_tax")?.value ?? "0";
            if (!string.IsNullOrEmpty(print_sp_tax))
            {
                cb_print_sp_tax.Checked = print_sp_tax == "1" ? true : false;
            }


            string pos_print_currency_symbol = list_ts_local.FirstOrDefault(t => t.bm == "pos_print_currency_symbol")?.value ?? "0";
            if (!string.IsNullOrEmpty(pos_print_currency_symbol))
            {
                cb_print_currency_symbol.Checked = pos_print_currency_symbol == "1" ? true : false;
            }
            // A missing cl_je selects the "0.1" entry of the first pick list. The switch pair and
            // the amount combo share the hycl tag, so they lock together.
            this.cb_base_cl.SelectedValue = cl_je == null ? "0.1" : cl_je;
            cb_cl_off.Tag = "hycl";
            cb_cl_on.Tag = "hycl";
            cb_base_cl.Tag = "hycl";

            ck_zl_zh.Checked = list_ts_local.FirstOrDefault(t => t.bm == "unit_type")?.value == "1" ? true : false;
            ck_zl_zh.Tag = "unit_type";

            // Only parameters with flag_allowedit exactly "0" lock anything. Each parmcode is
            // translated to a tag through Model.Enums.Parm_Pos_Code, and codes not in that map are
            // skipped. Controls tagged after this point, or left untagged, are never disabled.
            List<Ts_Parm_Pos> list_pos_allow_edit = list_parm_pos.Where(a => a.flag_allowedit == "0").ToList();
            foreach (var rule in list_pos_allow_edit)
            {
                //根据参数编码获取对应的tag数据
                var tagName = Model.Enums.Parm_Pos_Code.ContainsKey(rule.parmcode) ? Model.Enums.Parm_Pos_Code[rule.parmcode].ToString() : string.Empty;
                if (!string.IsNullOrEmpty(tagName))
                {
                    // The search starts at the container, so matching controls outside it stay
                    // enabled. Every control carrying the tag is disabled, which is how the
                    // shared-tag pairs lock as a unit.
                    foreach (Control control in FindControlsByTag(this.container, tagName))
                    {
                        control.Enabled = false;
                    }
                }
            }

            //标签设置-打印机
            IniUtil iniUtilPrintlable = new IniUtil(printlableSettingIni);
            // These label printer values come from the REMEMBER section of a separate label ini
            // file. The digit setting read here is applied to its combo only after that combo is
            // bound, further down.
            string printerName1 = iniUtilPrintlable.GetValue("REMEMBER", "PRINTERNAME1");
            string printerName2 = iniUtilPrintlable.GetValue("REMEMBER", "PRINTERNAME2");
            string printCleanSp = iniUtilPrintlable.GetValue("REMEMBER", "PRINTCLEANSP");
            string querySelfShop = iniUtilPrintlable.GetValue("REMEMBER", "queryselfshop");
            string djDigit = iniUtilPrintlable.GetValue("REMEMBER", "dj_digit");
            // Both boxes are checked only for an exact "1"; an empty or missing entry unchecks
            // them.
            if (!string.IsNullOrEmpty(printCleanSp))
            {
                ck_printclearlist.Checked = (printCleanSp == "1" ? true : false);
            }
            else
            {
                ck_printclearlist.Checked = false;
            }
            if (!string.IsNullOrEmpty(querySelfShop))
            {
                ck_queryselfshop.Checked = (querySelfShop == "1" ? true : false);
            }
            else
            {
                ck_queryselfshop.Checked = false;
            }
            //获取操作系统打印机
            try
            {
                // A new PrintDocument reports the system default printer, which both printer
                // combos show unless a remembered name replaces it.
                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                string printDefault = pd.PrinterSettings.PrinterName;
                List<string> list1 = new List<string>();
                List<string> list2 = new List<string>();

                // Only local print queues are listed. Two separate lists are filled so the two
                // combos do not share one binding position, which would make choosing a printer in
                // one change the other.
                LocalPrintServer printServer = new System.Printing.LocalPrintServer();
                var collection = printServer.GetPrintQueues(new EnumeratedPrintQueueTypes[] { EnumeratedPrintQueueTypes.Local });
                foreach (var item in collection)
                {
                    list1.Add(item.Name);
                    list2.Add(item.Name);
                }
                this.cb_printlable_barcode.DataSource = list1;
                // The default printer is shown first and then replaced by the remembered name when
                // one exists. The remembered name is set as Text, so it shows even if that printer
                // is no longer installed.
                this.cb_printlable_barcode.Text = printDefault;

                this.cb_printlable_price.DataSource = list2;
                this.cb_printlable_price.Text = printDefault;

                if (!string.IsNullOrEmpty(printerName1))
                {
                    this.cb_printlable_barcode.Text = printerName1;
                }
                if (!string.IsNullOrEmpty(printerName2))
                {
                    this.cb_printlable_price.Text = printerName2;
                }
            }
            catch (Exception ex)
            {
                // After logging and showing the message, the return ends Load. The upload filters,
                // label digits, registry fields, face-pay settings, scroll setup and initial focus
                // are then all left unloaded.
                Log.Error("通用设置 - 标签设置获取打印机错误" + ex.Message + ex.StackTrace);
                using (Messages frm = new Messages("获取打印机失败，请先安装打印机（驱动）"))
                {
                    frm.ShowDialog();
                    return;
                }
            }

            // A missing row shows 0 for each of these three fields.
            string noupload_min_je = list_ts_local.FirstOrDefault(t => t.bm == "noupload_min_je")?.value ?? "0";
            if (!string.IsNullOrEmpty(noupload_min_je))
            {
                this.txt_noupload_min_je.Text = noupload_min_je;
            }
            string noupload_max_je = list_ts_local.FirstOrDefault(t => t.bm == "noupload_max_je")?.value ?? "0";
            if (!string.IsNullOrEmpty(noupload_max_je))
            {
                this.txt_noupload_max_je.Text = noupload_max_je;
            }
            string noupload_bs = list_ts_local.FirstOrDefault(t => t.bm == "noupload_bs")?.value ?? "0";
            if (!string.IsNullOrEmpty(noupload_bs))
            {
                this.txt_noupload_bs.Text = noupload_bs;
            }
            // A missing date row falls back to 1990-01-01. Convert.ToDateTime parses with the
            // current culture, and a value it cannot parse throws.
            string noupload_begin_date = list_ts_local.FirstOrDefault(t => t.bm == "noupload_begin_date")?.value ?? "1990-01-01";
            if (!string.IsNullOrEmpty(noupload_begin_date))
            {
                this.date_noupload_begin_date.Value = Convert.ToDateTime(noupload_begin_date);
            }
            string noupload_end_date = list_ts_local.FirstOrDefault(t => t.bm == "noupload_end_date")?.value ?? "1990-01-01";
            if (!string.IsNullOrEmpty(noupload_end_date))
            {
                this.date_noupload_end_date.Value = Convert.ToDateTime(noupload_end_date);
            }
            // The value must be in hour:minute form. For example, "08:30" splits into "08" and
            // "30", while text with no colon makes the [1] index throw IndexOutOfRangeException.
            string noupload_begin_time = list_ts_local.FirstOrDefault(t => t.bm == "noupload_begin_time")?.value ?? "00:00";
            if (!string.IsNullOrEmpty(noupload_begin_time))
            {
                this.time_b_hh.Text = noupload_begin_time.Split(':')[0];
                this.time_b_mm.Text = noupload_begin_time.Split(':')[1];
            }
            string noupload_end_time = list_ts_local.FirstOrDefault(t => t.bm == "noupload_end_time")?.value ?? "00:00";
            if (!string.IsNullOrEmpty(noupload_end_time))
            {
                this.time_e_hh.Text = noupload_end_time.Split(':')[0];
                this.time_e_mm.Text = noupload_end_time.Split(':')[1];
            }
            // The value is a comma-separated list of pay ids. Each id is matched exactly against
            // the pay list, so ids not found, or ids with stray spaces, are silently dropped.
            // Every name found is followed by a comma; for example, ids "3,9" with only 3 known
            // show that one name and a trailing comma.
            string noupload_pays = list_ts_local.FirstOrDefault(t => t.bm == "noupload_pays")?.value ?? "";
            if (!string.IsNullOrEmpty(noupload_pays))
            {
                var list_tb_pay_bll = new Tb_PayBLL().GetAllList();
                var pays_name = new StringBuilder();
                var pays_arr = noupload_pays.Split(',');
                for (int i = 0; i < pays_arr.Length; i++)
                {
                    var pay_id = pays_arr[i];
                    var model_pay = list_tb_pay_bll.FirstOrDefault(a => a.id == pay_id);
                    if (model_pay != null)
                    {
                        pays_name.Append($"{model_pay.mc},");
                    }
                }
                this.txt_noupload_pays.Text = pays_name.ToString();
                // This Tag holds the raw id list itself, not a setting code. The id list stays
                // available even when some ids had no name, and the lock loop has already run, so
                // it is not affected.
                this.txt_noupload_pays.Tag = noupload_pays;
            }
            // Unlike the other lists, the last entry has the code web_dj_digit instead of a digit
            // count, and it is the fallback when the label ini has no dj_digit value.
            Dictionary<string, string> dic_dj_digit = new Dictionary<string, string>
            {
                { LangUtil.GetLanguageText("0位小数"),"0"},
                { LangUtil.GetLanguageText("1位小数"),"1"},
                { LangUtil.GetLanguageText("2位小数"),"2"},
                { LangUtil.GetLanguageText("3位小数"),"3"},
                { LangUtil.GetLanguageText("使用后台小数位"),"web_dj_digit"}
            };
            this.cb_label_dj_xs.DataSource = new BindingSource(dic_dj_digit, null);
            this.cb_label_dj_xs.DisplayMember = "Key";
            this.cb_label_dj_xs.ValueMember = "Value";
            if (!string.IsNullOrEmpty(djDigit))
            {

                this.cb_label_dj_xs.SelectedValue = djDigit;
            }
            else
            {
                this.cb_label_dj_xs.SelectedValue = "web_dj_digit";
            }

            // The two ids come from the registry, not from Ts_Local, and are shown as read.
            var op_shop_id = SystemUtil.ReadFromRegistry("op_shop_id");
            var op_device_id = SystemUtil.ReadFromRegistry("op_device_id");
            this.txt_op_shop_id.Text = op_shop_id;
            this.txt_op_device_id.Text = op_device_id;

            // Falls back to the local machine's address when the row is missing or empty. This
            // value is used only as the face-pay MAC default just below.
            var mac = list_ts_local.FirstOrDefault(t => t.bm == "mac")?.value;
            if (mac == "" || mac == null)
            {
                mac = SystemUtil.GetMacLocal();
            }

            var wx_facepay_start = list_ts_local.FirstOrDefault(t => t.bm == "wx_facepay_start")?.value ?? "0";
            var wx_facepay_mch = list_ts_local.FirstOrDefault(t => t.bm == "wx_facepay_mch")?.value ?? "";
            // The ?? applies only when the row or its value is null. An empty stored string stays
            // empty instead of taking the machine address.
            var wx_facepay_mac = list_ts_local.FirstOrDefault(t => t.bm == "wx_facepay_mac")?.value ?? mac;
            var wx_facepay_devicesn = list_ts_local.FirstOrDefault(t => t.bm == "wx_facepay_devicesn")?.value ?? "";
            var wx_facepay_xh = list_ts_local.FirstOrDefault(t => t.bm == "wx_facepay_xh")?.value ?? "";

            // When no merchant id is stored, the first non-empty pay_wx_mch_id_child value from
            // pay config 5 is used, and if there is none the field stays empty.
            if (string.IsNullOrEmpty(wx_facepay_mch))
            {
                var list_config = new Tb_PayBLL().get_pay_config(5);
                wx_facepay_mch = list_config.FirstOrDefault(d => d.parmcode == "pay_wx_mch_id_child" && !string.IsNullOrEmpty(d.parmvalue))?.parmvalue ?? "";
            }

            if (!string.IsNullOrEmpty(wx_facepay_start))
            {
                this.cb_wx_facepay_start.Checked = wx_facepay_start == "1" ? true : false;
            }
            this.txt_wx_facepay_mch.Text = wx_facepay_mch;
            this.txt_wx_facepay_mac.Text = wx_facepay_mac;
            this.txt_wx_facepay_devicesn.Text = wx_facepay_devicesn;
            if (!string.IsNullOrEmpty(wx_facepay_xh))
            {
                this.cb_wx_facepay_xh.SelectedValue = wx_facepay_xh;
            }
            // Called by hand because setting Checked does not raise CheckedChanged when the saved
            // state equals the current one.
            cb_wx_facepay_start_CheckedChanged(cb_wx_facepay_start, null);
            // The handler is attached only after SelectedValue has been set above, so loading the
            // saved model does not trigger verification. Only later user changes call the verify
            // button handler, with null sender and args.
            this.cb_wx_facepay_xh.SelectedIndexChanged += (_o, _e) =>
            {
                this.btn_wx_facepay_Verify_Click(null, null);
            };

            //初始化滚动
            PanelScrollHelper.InitializePanelScroll(container);
            //获取焦点
            this.textBox1.Focus();
        }
    }
}
