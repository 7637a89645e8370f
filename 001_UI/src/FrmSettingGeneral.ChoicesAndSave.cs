/*
 * Holds the input handlers of the general settings form and its save step. Pairs of check boxes
 * behave as two-way choices: a click on either box checks one box, unchecks the other and swaps
 * their images. Saving reads every control once, turns check boxes into "1"/"0" flags, and writes
 * them to Ts_Local rows in one batch. It then writes the UI ini file, the label-printing ini file
 * and two registry values, and shows a single confirmation.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmSettingGeneral : FormBase
    {
        #region 二选一

        /// <summary>
        /// 二选一：选中 on，取消 off
        /// </summary>
        private void SelectOne(CheckBox on, CheckBox off)
        {
            // Checked state and image are always set together, because the boxes show their state
            // through the check_on and check_off images.
            on.Checked = true;
            on.Image = Properties.Resources.check_on;
            off.Checked = false;
            off.Image = Properties.Resources.check_off;
        }

        /// <summary>
        /// 网络订单：手动接单 / 自动接单
        /// </summary>
        private void cb_order_hand_Click(object sender, EventArgs e)
        {
            // Only a click from cb_order_auto selects auto; any other sender selects hand. The
            // handlers below follow the same pattern.
            if (sender == cb_order_auto) SelectOne(cb_order_auto, cb_order_hand); else SelectOne(cb_order_hand, cb_order_auto);
        }

        /// <summary>
        /// 会员存零：开启时才能选存零金额
        /// </summary>
        private void cb_cl_off_Click(object sender, EventArgs e)
        {
            if (sender == cb_cl_on) SelectOne(cb_cl_on, cb_cl_off); else SelectOne(cb_cl_off, cb_cl_on);
            // Disabling cb_base_cl does not clear its selection, and btnSave_Click still saves
            // cl_je from it.
            cb_base_cl.Enabled = cb_cl_on.Checked;
        }

        /// <summary>
        /// 录入营业员：不需要 / 必须选择
        /// </summary>
        private void cb_input_yyy_off_Click(object sender, EventArgs e)
        {
            if (sender == cb_input_yyy_on) SelectOne(cb_input_yyy_on, cb_input_yyy_off); else SelectOne(cb_input_yyy_off, cb_input_yyy_on);
        }

        /// <summary>
        /// 相同商品：合并 / 分行
        /// </summary>
        private void cb_xtsp_on_click(object sender, EventArgs e)
        {
            if (sender == cb_xtsp_off) SelectOne(cb_xtsp_off, cb_xtsp_on); else SelectOne(cb_xtsp_on, cb_xtsp_off);
        }

        /// <summary>
        /// 购物车排序：正序 / 倒序
        /// </summary>
        private void cb_carorder_click(object sender, EventArgs e)
        {
            if (sender == ck_carorder_desc) SelectOne(ck_carorder_desc, ck_carorder_asc); else SelectOne(ck_carorder_asc, ck_carorder_desc);
        }

        /// <summary>
        /// 单号规则：随机 / 流水
        /// </summary>
        private void cb_down_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == cb_dhrule_flow) SelectOne(cb_dhrule_flow, cb_dhrule_random); else SelectOne(cb_dhrule_random, cb_dhrule_flow);
        }

        /// <summary>
        /// 会员卡号查询：全卡号 / 后4位
        /// </summary>
        private void cb_hycare_search_rule_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == cb_hycard_search_rule_last4) SelectOne(cb_hycard_search_rule_last4, cb_hycard_search_rule); else SelectOne(cb_hycard_search_rule, cb_hycard_search_rule_last4);
        }

        #endregion

        /// <summary>
        /// 容器内 Tag 等于 tag 的所有控件（含子控件）
        /// </summary>
        private IEnumerable<Control> FindControlsByTag(Control parent, string tag)
        {
            // Depth-first and lazy: a control is yielded before its descendants, and the children
            // of a matching control are still searched. Tags are compared through ToString.
            foreach (Control control in parent.Controls)
            {
                if (control.Tag != null && control.Tag.ToString() == tag)
                {
                    yield return control;
                }
                foreach (Control child in FindControlsByTag(control, tag))
                {
                    yield return child;
                }
            }
        }

        /// <summary>
        /// 选择备份路径
        /// </summary>
        private void xLabel1_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                txt_bak_path.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// 屏幕键盘
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e)
        {
            // The existing keyboard is reused while it is open; a new one is created only when
            // there is none or it has been disposed.
            if (frmKeyboard == null || frmKeyboard.IsDisposed)
            {
                frmKeyboard = new Utility.FrmKeyboardNew { StartPosition = FormStartPosition.Manual };
                // Places the keyboard so that its bottom-right corner sits at the mouse pointer.
                frmKeyboard.Location = new System.Drawing.Point(Control.MousePosition.X - frmKeyboard.Width, Control.MousePosition.Y - frmKeyboard.Height);
            }
            frmKeyboard.Show();
        }

        private static string Flag(CheckBox ck)
        {
            // Check boxes are stored as "1" for checked and "0" otherwise.
            return ck.Checked ? "1" : "0";
        }

        /// <summary>
        /// 保存：把界面上的设置写回本地参数（ts_local）、界面设置 ini、标签打印 ini 和注册表，与加载时读取的位置一一对应
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            var list = new List<Ts_Local>();
            // Null values are skipped, so a combo box with no SelectedValue leaves its key out of
            // the batch instead of writing an empty value.
            void add(string bm, string value)
            {
                if (value != null)
                {
                    list.Add(new Ts_Local { bm = bm, value = value });
                }
            }
            add("is_auto_wlddjd", Flag(cb_order_auto));
            add("mergextsp", Flag(cb_xtsp_on));
            add("carorder", Flag(ck_carorder_desc));
            add("base_tj_scale", Flag(ck_base_tj_scale));
            add("pos_pay_cssptm", Flag(ck_pos_pay_cssptm));
            add("base_auto_printlable", Flag(ck_base_auto_printlable));
            add("base_lx_auto_printlable", Flag(ck_base_lx_auto_printlable));
            add("billnumberrule", Flag(cb_dhrule_flow));
            add("open_speech", Flag(ck_base_skbb));
            add("open_speech_yybb", Flag(ck_base_yybb));
            add("open_smspok", cb_base_smspok.SelectedValue?.ToString());
            add("promotefindmode", cb_promotefindmode.SelectedValue?.ToString());
            add("open_speech_jx", cb_speechType.SelectedValue?.ToString());
            add("print_xs", cb_print_xs.SelectedValue?.ToString());
            // The numeric values are written with no decimal places, so 2 is written as "2".
            add("print_je_digit", txt_print_je_xs.Value.ToString("0"));
            add("print_sl_digit", txt_print_sl_xs.Value.ToString("0"));
            add("print_dj_digit", txt_print_dj_xs.Value.ToString("0"));
            add("print_zfyh_title", txt_print_zfyh_title.Text);
            add("orderzdml", cb_OrderAutoML.SelectedValue?.ToString());
            add("spzdml", cb_SpAutoML.SelectedValue?.ToString());
            add("czspzdml", cb_CzSpAutoMLF.SelectedValue?.ToString());
            add("need_yyy", Flag(cb_input_yyy_on));
            add("noxjzdml", Flag(ck_NoCashAutoML));
            add("sk_show_yhj", Flag(ck_base_sk_yhj));
            add("ls_bak_flag", Flag(ck_bak));
            add("ls_bak_path", txt_bak_path.Text);
            add("ls_bak_time", cb_baktime.SelectedValue?.ToString());
            add("sp_orderby", cb_sp_orderby.SelectedValue?.ToString());
            add("base_gd_auto_print", Flag(ck_Gd_Auto_Print));
            add("base_payfail_canhand", Flag(ck_base_payfail_canhand));
            add("base_onlinepay_first", Flag(ck_base_onlinepay_first));
            add("base_seach_paycode", Flag(ck_base_seach_paycode));
            add("base_only_seach_cz", Flag(ck_base_only_seach_cz));
            add("base_cp_autosearch", Flag(ck_base_cp_autosearch));
            add("not_original_refund", Flag(cb_not_original_refund));
            add("base_jfdx_canjf", Flag(ck_base_jfdx_canjf));
            add("base_hy_yh_tx", Flag(ck_base_hy_yh_tx));
            // When no item is selected, the typed text of the combo box is saved instead.
            add("money_symbol", cb_money_symbol.SelectedValue?.ToString() ?? cb_money_symbol.Text);
            add("base_noshow_updateprice", Flag(ck_base_noshow_updateprice));
            add("base_spgiveinfo", Flag(ck_base_spgiveinfo));
            add("pos_notallow_czfuje", Flag(ck_pos_notallow_czfuje));
            // Text fields are trimmed and saved as they are, with no number check here.
            add("pos_gd_maxcount", txt_pos_gd_maxcount.Text.Trim());
            add("wmsp_nozk", Flag(ck_wmsp_nozk));
            add("handupdateprice_nozdyh", Flag(ck_handupdateprice_nozdyh));
            add("cp_showchiledsp", Flag(ck_cp_showchiledsp));
            add("is_czknoje_auto_cash", Flag(ck_is_czknoje_auto_cash));
            add("pos_nothyzf_ye", Flag(cb_pos_nothyzf_ye));
            add("pos_spinput_queryhy", Flag(cb_pos_spinput_queryhy));
            add("scan_nosearchnocode", Flag(ck_scan_nosearchnocode));
            add("pos_allow_more_th", Flag(ck_pos_allow_more_th));
            add("jb_print_hangandpromote_yh", Flag(cb_jb_print_hangandpromote_yh));
            add("sy_zdml", Flag(cb_sy_zdml));
            add("barcode_type", cb_scale_plu.SelectedValue?.ToString());
            add("barcode_type2", cb_scale_plu2.SelectedValue?.ToString());
            add("dzc_bs", txt_scale_flag.Text.Trim());
            add("barcode_zl_digit", txt_scale_cz_xs.Value.ToString("0"));
            add("barcode_sl_digit", txt_scale_jj_xs.Value.ToString("0"));
            add("barcode_dj_digit", txt_scale_dj_xs.Value.ToString("0"));
            add("barcode_je_digit", txt_scale_je_xs.Value.ToString("0"));
            add("barcode_13_tj", Flag(ck_13));
            add("is_start_cl", Flag(cb_cl_on));
            add("cl_je", cb_base_cl.SelectedValue?.ToString());
            add("hycard_search_rule", Flag(cb_hycard_search_rule_last4));
            add("print_sp_tax", Flag(cb_print_sp_tax));
            add("pos_print_currency_symbol", Flag(cb_print_currency_symbol));
            add("unit_type", Flag(ck_zl_zh));
            add("noupload_min_je", txt_noupload_min_je.Text.Trim());
            add("noupload_max_je", txt_noupload_max_je.Text.Trim());
            add("noupload_bs", txt_noupload_bs.Text.Trim());
            // Dates are written in a fixed yyyy-MM-dd form regardless of the display format.
            add("noupload_begin_date", date_noupload_begin_date.Value.ToString("yyyy-MM-dd"));
            add("noupload_end_date", date_noupload_end_date.Value.ToString("yyyy-MM-dd"));
            // Hours and minutes are zero-padded: "9" and "5" become "09:05". Values are not
            // range-checked.
            add("noupload_begin_time", time_b_hh.Text.PadLeft(2, '0') + ":" + time_b_mm.Text.PadLeft(2, '0'));
            add("noupload_end_time", time_e_hh.Text.PadLeft(2, '0') + ":" + time_e_mm.Text.PadLeft(2, '0'));
            // The payment list is taken from the Tag, not the visible text, and is written as an
            // empty string when the Tag is null, so this key is always saved.
            add("noupload_pays", txt_noupload_pays.Tag?.ToString() ?? "");
            add("wx_facepay_start", Flag(cb_wx_facepay_start));
            add("wx_facepay_mch", txt_wx_facepay_mch.Text.Trim());
            add("wx_facepay_mac", txt_wx_facepay_mac.Text.Trim());
            add("wx_facepay_devicesn", txt_wx_facepay_devicesn.Text.Trim());
            add("wx_facepay_xh", cb_wx_facepay_xh.SelectedValue?.ToString());
            // All collected rows are written in a single call after every control has been read.
            new Ts_LocalBLL().Add(list);

            // 界面设置 ini
            IniUtil iniUtil = new IniUtil(PublicUtil.UISettingIni);
            iniUtil.SetValue("Voice", "base_button_voice", Flag(ck_base_button_voice));
            iniUtil.SetValue("UISetting", "realtimepromotion", Flag(ck_realtimepromotion));

            // 标签打印 ini
            IniUtil iniUtilPrintlable = new IniUtil(printlableSettingIni);
            iniUtilPrintlable.SetValue("REMEMBER", "PRINTERNAME1", cb_printlable_barcode.Text);
            iniUtilPrintlable.SetValue("REMEMBER", "PRINTERNAME2", cb_printlable_price.Text);
            iniUtilPrintlable.SetValue("REMEMBER", "PRINTCLEANSP", Flag(ck_printclearlist));
            iniUtilPrintlable.SetValue("REMEMBER", "queryselfshop", Flag(ck_queryselfshop));
            // Without a selection, the literal text "web_dj_digit" is written as the value.
            iniUtilPrintlable.SetValue("REMEMBER", "dj_digit", cb_label_dj_xs.SelectedValue?.ToString() ?? "web_dj_digit");

            // Both ids are trimmed and written to the registry rather than to Ts_Local.
            SystemUtil.WriteToRegistry("op_shop_id", txt_op_shop_id.Text.Trim());
            SystemUtil.WriteToRegistry("op_device_id", txt_op_device_id.Text.Trim());

            Log.Info("保存通用设置");
            // The prompt says some settings only take effect after a restart.
            using (var msg = new Messages("保存成功，部分设置重启后生效", false))
            {
                msg.ShowDialog(this);
            }
        }
    }
}
