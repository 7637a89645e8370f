/*
 * Edits the price-scale connection settings that are stored as key/value rows through Ts_LocalBLL.
 * The constructor binds every combo box to a fixed dictionary, and Load reads the stored rows
 * through GetDzcParam, selects a brand and replays the brand and radio handlers so that visibility
 * and images match the loaded values. The Yes/No toggle decides whether PNL_02_01 is visible, and
 * btnConfirm_Click saves that visibility as dzc_is_link along with every other field. A successful
 * save offers a restart, and a failure shows a message. The list7 and isshowj fields carry state
 * between the constructor, the load step and later user actions.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;
using Utility;

namespace UI
{
    public class FrmSettingScale : FormBase

    {
        /// <summary>
        /// Tracks which unit list PNL_02_01_45 currently holds. False means only the "0" entry is
        /// bound, and true means both "0" and "1" are bound. PNL_02_01_29_DoubleClick flips it and
        /// then rebinds the combo.
        /// </summary>
        bool isshowj = false;

        /// <summary>
        /// Builds the controls, then binds each combo to a dictionary through a BindingSource,
        /// using Key as the shown text and Value as SelectedValue. Load and save both work with
        /// these Value strings, so a stored value that is not among them cannot be selected.
        /// </summary>
        public FrmSettingScale()
        {
            InitializeComponent();
            // Replaces the Name "FrmSettingScale" that InitializeComponent sets.
            this.Name = "FrmSetting";
            // The values are the brand codes saved as dzc_pp and switched on in
            // PNL_02_01_34_SelectionChangeCommitted. Only the keys pass through Tolang, so the
            // saved code never depends on the display text. No entry uses "6".
            Dictionary<string, string> list2 = new Dictionary<string, string>
            {
                {"佳上佳JSJASC".Tolang(),"1"},
                {"大华ASC".Tolang(),"2"},
                {"顶尖PC秤(PBX系列)".Tolang(),"3"},
                {"顶尖PS1X系列".Tolang(),"4"},
                {"顶尖PS1X新版".Tolang(),"5"},
                {"托利多FreshWay_PC".Tolang(),"7"},
                {"托利多iSmart - Evo".Tolang(),"8"},
                {"CAS电子秤".Tolang(),"9"},
                {"中科英泰".Tolang(),"10"},
                {"龙飞PC电子秤".Tolang(),"11"}
            };
            this.PNL_02_01_34.DataSource = new BindingSource(list2, null);
            this.PNL_02_01_34.DisplayMember = "Key";
            this.PNL_02_01_34.ValueMember = "Value";

            // Data format list. Its value is saved as dzc_data_format.
            Dictionary<string, string> list3 = new Dictionary<string, string>
            {
                {"正常格式".Tolang(),"0"},
                {"数据倒转".Tolang(),"1"}
            };
            this.PNL_02_01_41.DataSource = new BindingSource(list3, null);
            this.PNL_02_01_41.DisplayMember = "Key";
            this.PNL_02_01_41.ValueMember = "Value";

            // Display-unit choices, saved verbatim as show_dw. Keys and values are identical and
            // are not passed through Tolang.
            Dictionary<string, string> list4 = new Dictionary<string, string>
            {
                {"斤","斤"},
                {"500g","500g"},
                {"公斤","公斤"},
            };
            this.com_showdw.DataSource = new BindingSource(list4, null);
            this.com_showdw.DisplayMember = "Key";
            this.com_showdw.ValueMember = "Value";

            // Starts with only the "0" unit. The "1" unit is added only by the double-click
            // toggle, either from the user or from GetDzcParam when the stored unit is 1.
            Dictionary<string, string> list = new Dictionary<string, string>
            {
                {"公斤".Tolang(),"0"},
            };
            this.PNL_02_01_45.DataSource = new BindingSource(list, null);
            this.PNL_02_01_45.DisplayMember = "Key";
            this.PNL_02_01_45.ValueMember = "Value";
            // Send mode list. Most brand codes force "0" here in
            // PNL_02_01_34_SelectionChangeCommitted.
            Dictionary<string, string> list5 = new Dictionary<string, string>
            {
                {"被动模式".Tolang(),"0"},
                {"主动模式".Tolang(),"1"}
            };
            this.PNL_02_01_37.DataSource = new BindingSource(list5, null);
            this.PNL_02_01_37.DisplayMember = "Key";
            this.PNL_02_01_37.ValueMember = "Value";
            Dictionary<string, string> list6 = new Dictionary<string, string>
            {
                {"读取正常重量".Tolang(),"0"},
                {"读取稳定重量".Tolang(),"1"}
            };
            this.PNL_02_01_46.DataSource = new BindingSource(list6, null);
            this.PNL_02_01_46.DisplayMember = "Key";
            this.PNL_02_01_46.ValueMember = "Value";

            // Only these nine port names are offered, and PNL_02_01_35 is a DropDownList, so no
            // other port can be typed in.
            Dictionary<string, string> list8 = new Dictionary<string, string>
            {
                {"COM1","COM1"},
                {"COM2","COM2"},
                {"COM3","COM3"},
                {"COM4","COM4"},
                {"COM5","COM5"},
                {"COM6","COM6"},
                {"COM7","COM7"},
                {"COM8","COM8"},
                {"COM9","COM9"}
            };
            this.PNL_02_01_35.DataSource = new BindingSource(list8, null);
            this.PNL_02_01_35.DisplayMember = "Key";
            this.PNL_02_01_35.ValueMember = "Value";

            // Assigned to the list7 field rather than a local, because AddNewItem appends typed
            // entries to this same dictionary and rebinds it. Values are the "baud,parity,data
            // bits,stop bits" string that gets saved.
            list7 = new Dictionary<string, string>
            {
                {"9600,N,8,1","9600,N,8,1"},
                {"9600,E,7,1","9600,E,7,1"},
                {"19200,N,8,1","19200,N,8,1"},
                {"2400,N,8,1","2400,N,8,1"},
                {"9600,O,7,1","9600,O,7,1"},
                {"4800,N,8,1","4800,N,8,1"},
                {"115200,N,8,1","115200,N,8,1"}
            };
            this.PNL_02_01_36.DataSource = new BindingSource(list7, null);
            this.PNL_02_01_36.DisplayMember = "Key";
            this.PNL_02_01_36.ValueMember = "Value";



            // 监听KeyDown事件
            PNL_02_01_36.KeyDown += (sender, e) =>
            {
                // Enter commits typed text, so the connection string becomes a real list entry
                // that SelectedValue can return.
                if (e.KeyCode == Keys.Return && !string.IsNullOrWhiteSpace(PNL_02_01_36.Text))
                {
                    AddNewItem(PNL_02_01_36, PNL_02_01_36.Text.Trim());
                }
            };

            // 监听Leave事件
            PNL_02_01_36.Leave += (sender, e) =>
            {
                // Leaving the combo also commits the text, which btnConfirm_Click depends on. When
                // Enter has already added the item, the ContainsKey check in AddNewItem makes this
                // second call do nothing.
                if (!string.IsNullOrWhiteSpace(PNL_02_01_36.Text))
                {
                    AddNewItem(PNL_02_01_36, PNL_02_01_36.Text.Trim());
                }
            };

        }
        /// <summary>
        /// The field initializer runs before the constructor body, which replaces this empty
        /// dictionary with the seeded list. AddNewItem grows it for as long as the form lives.
        /// </summary>
        Dictionary<string, string> list7 = new Dictionary<string, string>();
        /// <summary>
        /// Skips keys that already exist, since Dictionary.Add would throw on a duplicate. For a
        /// new key, it rebuilds the BindingSource over list7 so the combo shows the new entry, then
        /// selects it. The rebind always targets PNL_02_01_36, and the comboBox argument is used
        /// only for the selection.
        /// </summary>
        private void AddNewItem(ComboBox comboBox, string newItem)
        {
            if (!list7.ContainsKey(newItem))
            {

                list7.Add(newItem, newItem);
                PNL_02_01_36.DataSource = new BindingSource(list7, null);
                comboBox.SelectedValue = newItem;

            }
        }
        #region 标签切换
        /// <summary>
        /// Creates a fresh FrmSetting, stores it in the static MainController._FrmSetting, and
        /// redirects the main form to it.
        /// </summary>
        private void btnGoback_Click(object sender, EventArgs e)
        {
            MainController mainController = new MainController();
            MainController._FrmSetting = new FrmSetting();
            mainController.FrmMain.Redirect(mainController.FrmSetting);
        }
        private void Tab_Click(object sender, EventArgs e)
        {
            if (sender is CheckBox cck)
            {
                if (cck.Checked)
                {
                    cck.Image = Resources.btn_check_on;
                    PNL_02_01.Visible = true;
                }
                else
                {
                    cck.Image = Resources.btn_check_off;
                    PNL_02_01.Visible = false;
                }
            }
        }

        /// <summary>
        /// Handles both halves of the Yes/No toggle. The visibility of PNL_02_01 set here is
        /// exactly what btnConfirm_Click saves as dzc_is_link.
        /// </summary>
        private void TabType_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnOn))
            {
                // Refuses to switch on when _sl_digit is below 2. The early return leaves the
                // colours and panel visibility as they were.
                if (_sl_digit < 2)
                {
                    using (var frm = new Messages("使用称重功能,请到后台设置数量小数位大于2", true))
                    {
                        frm.ShowDialog();
                    }
                    return;
                }
                // A parameter/enable_identify value of "1" in the AI settings ini also blocks
                // switching on, with the same early return.
                IniUtil iniUtil = new IniUtil(PublicUtil.AiSettingIni);
                if (iniUtil.GetValue("parameter", "enable_identify") == "1")
                {
                    using (var frm = new Messages("已开启AI秤功能，不需再连接计价秤".Tolang(), true))
                    {
                        frm.ShowDialog();
                    }
                    return;
                }
                btnOn.BackColor = Color.FromArgb(30, 180, 152);
                btnOn.ForeColor = Color.White;
                btnOff.BackColor = Color.White;
                btnOff.ForeColor = Color.FromArgb(107, 107, 107);
                // Showing the panel is what marks the scale as linked when saving.
                PNL_02_01.Visible = true;
            }
            else
            {
                // The Off branch has no guard, so it always succeeds and hides the whole settings
                // panel.
                btnOff.BackColor = Color.FromArgb(30, 180, 152);
                btnOff.ForeColor = Color.White;
                btnOn.BackColor = Color.White;
                btnOn.ForeColor = Color.FromArgb(107, 107, 107);
                PNL_02_01.Visible = false;
            }
        }

        #endregion
        /// <summary>
        /// Shared CheckedChanged handler for PNL_02_01_04, PNL_02_01_16 and ck_not_change_not_sale.
        /// It only swaps the check image to match Checked.
        /// </summary>
        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox cck)
            {
                if (cck.Checked)
                {
                    cck.Image = Resources.check_on;
                }
                else
                {
                    cck.Image = Resources.check_off;
                }
            }
        }

        #region 获取连接参数
        /// <summary>
        /// Loads all Ts_Local rows and looks each setting up by its bm key. A missing row gives
        /// null, TryParse then fails, and the field becomes 0. For example, a stored dzc_wait_time
        /// of "abc" loads as 0. String settings such as dzc_pp stay null, and Load substitutes its
        /// own defaults for those.
        /// </summary>
        private DzcParamModel GetDzcParam()
        {
            Ts_LocalBLL sls = new Ts_LocalBLL();
            List<Ts_Local> list = sls.Get();
            DzcParamModel dpm = new DzcParamModel();
            dpm.dzc_is_link = int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_is_link")?.value, out int jpc_lj) ? jpc_lj : 0;
            dpm.dzc_show_type = int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_show_type")?.value, out int dzc_show_type) ? dzc_show_type : 0;
            dpm.dzc_lxcz = int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_lxcz")?.value, out int dzc_lxcz) ? dzc_lxcz : 0;
            dpm.not_change_not_sale = int.TryParse(list.FirstOrDefault(t => t.bm == "not_change_not_sale")?.value, out int not_change_not_sale) ? not_change_not_sale : 0;
            dpm.dzc_pp = list.FirstOrDefault(t => t.bm == "dzc_pp")?.value;
            dpm.dzc_port = list.FirstOrDefault(t => t.bm == "dzc_port")?.value;
            dpm.dzc_parm_set = list.FirstOrDefault(t => t.bm == "dzc_parm_set")?.value;
            dpm.dzc_send_str = list.FirstOrDefault(t => t.bm == "dzc_send_str")?.value;
            dpm.dzc_send_str_asc = int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_send_str_asc")?.value, out int dzc_send_str_asc) ? dzc_send_str_asc : 0;
            dpm.dzc_wait_time = decimal.TryParse(list.FirstOrDefault(t => t.bm == "dzc_wait_time")?.value, out decimal dzc_wait_time) ? dzc_wait_time : 0;
            dpm.dzc_str_min_len = int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_str_min_len")?.value, out int dzc_str_min_len) ? dzc_str_min_len : 0;
            dpm.dzc_data_format = int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_data_format")?.value, out int dzc_data_format) ? dzc_data_format : 0;
            dpm.dzc_zl_digit = int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_zl_digit")?.value, out int dzc_zl_digit) ? dzc_zl_digit : 0;
            dpm.dzc_out_str_first = int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_out_str_first")?.value, out int dzc_out_str_first) ? dzc_out_str_first : 0;
            dpm.dzc_out_str_len = int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_out_str_len")?.value, out int dzc_out_str_len) ? dzc_out_str_len : 0;
            dpm.dzc_zl_scale = decimal.TryParse(list.FirstOrDefault(t => t.bm == "dzc_zl_scale")?.value, out decimal dzc_zl_scale) ? dzc_zl_scale : 0;
            // Stable-weight flag, shown in PNL_02_01_46 as "0" or "1".
            dpm.dzc_is_read_wdzl = int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_is_read_wdzl")?.value, out int dzc_zl_scale1) ? dzc_zl_scale1 : 0;
            dpm.dzc_send_type = int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_send_type")?.value, out int dzc_send_type) ? dzc_send_type : 0;
            dpm.dzc_realtime_show_zl = int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_realtime_show_zl")?.value, out int dzc_realtime_show_zl) ? dzc_realtime_show_zl : 0;
            dpm.show_dw = list.FirstOrDefault(t => t.bm == "show_dw")?.value;

            // When the stored unit is 1, this resets isshowj and runs the double-click toggle. The
            // toggle flips isshowj to true and binds the two-entry unit list, so Load can later
            // select "1". Without it, the one-entry list has no "1" to select.
            if (dpm.dzc_zl_scale == 1)
            {
                isshowj = false;
                PNL_02_01_29_DoubleClick(null, null);
            }
            return dpm;
        }
        #endregion

        #region 加载窗体
        /// <summary>
        /// Order matters here. GetDzcParam runs first because it may rebind the unit list. The
        /// brand handler runs before the stored numbers are written, so saved values overwrite its
        /// defaults of 3 and 8. The handler replays at the end fix up the images.
        /// </summary>
        private void FrmElectronicScale_Load(object sender, EventArgs e)
        {
            DzcParamModel dpm = GetDzcParam();

            // Hides the optional protocol rows. The brand handler called just after shows them
            // again for brand "2" and for codes without their own case.
            PNL_02_01_12.Visible = PNL_02_01_13.Visible = PNL_02_01_14.Visible = PNL_02_01_15.Visible =
                PNL_02_01_16.Visible = PNL_02_01_17.Visible = PNL_02_01_18.Visible = PNL_02_01_19.Visible =
                PNL_02_01_20.Visible = PNL_02_01_21.Visible = PNL_02_01_22.Visible = PNL_02_01_25.Visible =
                PNL_02_01_26.Visible = PNL_02_01_47.Visible = false;
            // Falls back to brand code "1" when no brand has been stored.
            this.PNL_02_01_34.SelectedValue = dpm.dzc_pp ?? "1";
            // SelectionChangeCommitted only fires for user changes, not for a SelectedValue set in
            // code, so the handler is called by hand to apply the brand's visibility and defaults.
            this.PNL_02_01_34_SelectionChangeCommitted(null, null);
            this.PNL_02_01_41.SelectedValue = dpm.dzc_data_format.ToString();


            #region 赋值
            // Sets the radio pair from dzc_show_type. The handlers called here get a null sender,
            // so they change nothing. The real image sync comes from the calls near the end of
            // Load.
            if (dpm.dzc_show_type == 1)
            {
                ck_dzc_show_type.Checked = true;
                ck_dzc_show_type_Click(null, null);
            }
            else
            {
                ck_dzc_realtime_show_zl_Click(null, null);
                ck_dzc_realtime_show_zl.Checked = true;
            }

            // Attached only now, so the rebind inside GetDzcParam did not fire it. The
            // SelectedValue assignment below does fire it.
            this.PNL_02_01_45.SelectedIndexChanged += new EventHandler(this.PNL_02_01_45_SelectedIndexChanged);
            this.PNL_02_01_04.Checked = (dpm.dzc_lxcz == 1);
            this.ck_not_change_not_sale.Checked = (dpm.not_change_not_sale == 1);
            this.PNL_02_01_46.SelectedValue = dpm.dzc_is_read_wdzl.ToString();
            this.PNL_02_01_43.Text = dpm.dzc_out_str_first.ToString();
            // A custom connection string saved earlier is added to list7 first, so the selection
            // just below can find it.
            if (!string.IsNullOrEmpty(dpm.dzc_parm_set))
            {
                AddNewItem(PNL_02_01_36, dpm.dzc_parm_set);
            }
            // Falls back to "9600,N,8,1" and "COM1" when those settings are not stored.
            this.PNL_02_01_36.SelectedValue = dpm.dzc_parm_set ?? "9600,N,8,1";
            this.PNL_02_01_35.SelectedValue = dpm.dzc_port ?? "COM1";
            this.PNL_02_01_38.Text = dpm.dzc_send_str;
            // Restores the send-ASCII box after SetVisible, inside the brand handler, cleared it.
            this.PNL_02_01_16.Checked = (dpm.dzc_send_str_asc == 1);
            this.PNL_02_01_40.Text = dpm.dzc_str_min_len.ToString();
            this.PNL_02_01_39.Text = dpm.dzc_wait_time.ToString();
            this.PNL_02_01_42.Text = dpm.dzc_zl_digit.ToString();
            this.PNL_02_01_44.Text = dpm.dzc_out_str_len.ToString();
            this.PNL_02_01_37.SelectedValue = dpm.dzc_send_type.ToString();
            // Both sides are decimal text. A stored unit of 1 becomes "1", which exists only
            // because GetDzcParam bound the two-entry list.
            this.PNL_02_01_45.SelectedValue = dpm.dzc_zl_scale.ToString();
            // When the unit is 1, the unit section is hidden. Double-clicking the title shows it
            // again.
            if (dpm.dzc_zl_scale == 1)
            {
                panel7.Visible = false;
            }
            if (!string.IsNullOrEmpty(dpm.show_dw))
            {
                this.com_showdw.SelectedValue = dpm.show_dw?.ToString();
            }


            this.txt_auto_close.Text = dpm.dzc_auto_close.ToString();
            this.txt_read_timeout.Text = dpm.dzc_read_timeout.ToString();
            #endregion

            #region 是否开启
            // If the On request is refused by a guard in TabType_Click, the toggle stays in its
            // designer state: Yes highlighted and the panel visible.
            if (dpm.dzc_is_link == 1)
            {
                TabType_Click(btnOn, null);
            }
            else
            {
                TabType_Click(btnOff, null);
            }
            #endregion

            // Setting Checked to false when it is already false raises no CheckedChanged event, so
            // the images are synced by hand.
            CheckBox1_CheckedChanged(PNL_02_01_04, null);
            CheckBox1_CheckedChanged(PNL_02_01_16, null);
            // Worked case with dzc_show_type 0: realtime is checked, so the first call sets its
            // image on, unchecks show_type and hides panel5. The second call then finds show_type
            // unchecked and gives it the plain radio image.
            ck_dzc_realtime_show_zl_Click(ck_dzc_realtime_show_zl, null);
            ck_dzc_show_type_Click(ck_dzc_show_type, null);
        }
        #endregion

        #region  添加修改
        /// <summary>
        /// Collects every field as a string and writes all settings in one Add call. Any exception,
        /// including a null SelectedValue, is logged and reported as a failed save.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string txt = string.Empty;
            try
            {
                // Moving focus off PNL_02_01_36 raises its Leave handler, which commits typed
                // connection text before SelectedValue is read.
                lblTitle.Focus();
                string dzc_jd_type = this.PNL_02_01_41.SelectedValue.ToString();
                // The link flag comes from panel visibility, not from the toggle colours.
                string dzc_is_link = this.PNL_02_01.Visible ? "1" : "0";
                string dzc_ykzl = this.PNL_02_01_46.SelectedValue.ToString();
                string dzc_out_str_first = this.PNL_02_01_43.Text;
                string dzc_parm_set = this.PNL_02_01_36.SelectedValue.ToString();
                string dzc_port = this.PNL_02_01_35.SelectedValue.ToString();
                string dzc_pp = this.PNL_02_01_34.SelectedValue.ToString();
                string dzc_send_str = this.PNL_02_01_38.Text;
                string dzc_send_str_asc = this.PNL_02_01_16.Checked ? "1" : "0";
                string dzc_str_min_len = this.PNL_02_01_40.Text;
                string dzc_wait_time = this.PNL_02_01_39.Text;
                string dzc_weight_digits = this.PNL_02_01_42.Text;
                string dzc_out_str_len = this.PNL_02_01_44.Text;
                string dzc_weight_unit = this.PNL_02_01_45.SelectedValue.ToString();
                string show_dw = this.com_showdw.SelectedValue.ToString();
                string dzc_jc_type = this.PNL_02_01_37.SelectedValue.ToString();

                string dzc_auto_close = txt_auto_close.Text;
                string dzc_read_timeout = txt_read_timeout.Text;

                string dzc_realtime_show_zl = ck_dzc_realtime_show_zl.Checked ? "1" : "0";
                string dzc_show_type = ck_dzc_show_type.Checked ? "1" : "0";
                string dzc_lxcz = this.PNL_02_01_04.Checked ? "1" : "0";
                string not_change_not_sale = this.ck_not_change_not_sale.Checked ? "1" : "0";

                // When the scale is not linked, pop-up weight display is always saved as off.
                if (dzc_is_link == "0")
                {
                    dzc_show_type = "0";
                }
                // These keys match the lookups in GetDzcParam, but a few local names differ:
                // dzc_jc_type becomes dzc_send_type, dzc_jd_type becomes dzc_data_format,
                // dzc_weight_unit becomes dzc_zl_scale and dzc_ykzl becomes dzc_is_read_wdzl. Text
                // boxes are saved unparsed, and bad numbers read back as 0.
                List<Ts_Local> list = new List<Ts_Local>
                {
                    new Ts_Local { bm = "dzc_is_link", value = dzc_is_link },
                    new Ts_Local { bm = "dzc_realtime_show_zl", value = dzc_realtime_show_zl },
                    new Ts_Local { bm = "dzc_show_type", value = dzc_show_type },
                    new Ts_Local { bm = "dzc_lxcz", value = dzc_lxcz },
                    new Ts_Local { bm = "not_change_not_sale", value = not_change_not_sale },
                    new Ts_Local { bm = "dzc_pp", value = dzc_pp },
                    new Ts_Local { bm = "dzc_port", value = dzc_port },
                    new Ts_Local { bm = "dzc_parm_set", value = dzc_parm_set },
                    new Ts_Local { bm = "dzc_send_type", value = dzc_jc_type },
                    new Ts_Local { bm = "dzc_send_str", value = dzc_send_str },
                    new Ts_Local { bm = "dzc_send_str_asc", value = dzc_send_str_asc },
                    new Ts_Local { bm = "dzc_wait_time", value = dzc_wait_time },
                    new Ts_Local { bm = "dzc_str_min_len", value = dzc_str_min_len },
                    new Ts_Local { bm = "dzc_data_format", value = dzc_jd_type },
                    new Ts_Local { bm = "dzc_zl_digit", value = dzc_weight_digits },
                    new Ts_Local { bm = "dzc_out_str_first", value = dzc_out_str_first },
                    new Ts_Local { bm = "dzc_out_str_len", value = dzc_out_str_len },
                    new Ts_Local { bm = "dzc_zl_scale", value = dzc_weight_unit },
                    new Ts_Local { bm = "dzc_is_read_wdzl", value = dzc_ykzl },

                    new Ts_Local { bm = "dzc_auto_close", value = dzc_auto_close },
                    new Ts_Local { bm = "dzc_read_timeout", value = dzc_read_timeout },

                    new Ts_Local { bm = "show_dw", value = show_dw},
                };
                Ts_LocalBLL dic = new Ts_LocalBLL();
                // Only a positive result from Add counts as saved. Zero or less falls through to
                // the failure message.
                if (dic.Add(list) > 0)
                {
                    txt = "配置修改必须重新登录才\r\n可启用，是否重新登录？";
                    using (var frm = new Messages(txt))
                    {
                        var dr = frm.ShowDialog(this);
                        if (dr == DialogResult.OK)
                        {
                            // Restarts only when the user confirms the dialog. Otherwise the new
                            // settings wait for the next login.
                            SystemUtil.Restart();
                        }
                    }
                    // Returns so the failure dialog below is not shown after a successful save.
                    return;
                }
                else
                {
                    txt = "保存失败";
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                txt = "保存失败";

            }
            // Reached only after a zero result or an exception, with txt holding the failure text.
            using (var frm = new Messages(txt))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Applies brand defaults. Most codes hide the protocol rows and force send mode "0". Brand
        /// "2" and unlisted codes show them and reset the decimal digits to 3 and the data length
        /// to 8.
        /// </summary>
        private void PNL_02_01_34_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string switchOn = this.PNL_02_01_34.SelectedValue.ToString();
            switch (switchOn)
            {
                // Brand codes "9" and "1" share this branch.
                case "9":
                case "1":
                    SetVisible(false);
                    this.PNL_02_01_37.SelectedValue = "0";
                    break;
                case "2":
                    SetVisible(true);
                    this.PNL_02_01_42.Text = "3";
                    this.PNL_02_01_44.Text = "8";
                    // With brand "2", passive mode ("0") gets "P" as the send string and active
                    // mode gets an empty string. Only the mode that is already selected is read,
                    // so changing the mode later does not update the string.
                    if (PNL_02_01_37.SelectedValue.ToString() == "0")
                        this.PNL_02_01_38.Text = "P";
                    else
                        this.PNL_02_01_38.Text = "";
                    break;
                case "3":
                    SetVisible(false);
                    this.PNL_02_01_37.SelectedValue = "0";
                    break;
                case "4":
                    SetVisible(false);
                    this.PNL_02_01_37.SelectedValue = "0";
                    break;
                case "5":
                    SetVisible(false);
                    this.PNL_02_01_37.SelectedValue = "0";
                    break;
                case "7"://托利多FreshWay_PC秤
                    SetVisible(false);
                    this.PNL_02_01_37.SelectedValue = "0";
                    break;
                case "8"://托利多iSmart - Evo
                    SetVisible(false);
                    this.PNL_02_01_37.SelectedValue = "0";
                    break;
                case "10":
                    SetVisible(false);
                    this.PNL_02_01_37.SelectedValue = "0";
                    break;
                // Reached by code "11" and by any value not listed, for example a stored "6".
                default:
                    SetVisible(true);
                    this.PNL_02_01_42.Text = "3";
                    this.PNL_02_01_44.Text = "8";
                    break;
            }
        }

        /// <summary>
        /// Shows or hides all the brand-specific label and input rows together.
        /// </summary>
        private void SetVisible(bool bVisible)
        {
            this.PNL_02_01_23.Visible = this.PNL_02_01_24.Visible =
                this.PNL_02_01_27.Visible = this.PNL_02_01_28.Visible =
                this.PNL_02_01_12.Visible = this.PNL_02_01_13.Visible =
                this.PNL_02_01_25.Visible = this.PNL_02_01_26.Visible =
                this.PNL_02_01_14.Visible = this.PNL_02_01_15.Visible =
                this.PNL_02_01_47.Visible = this.PNL_02_01_16.Visible =
                this.PNL_02_01_17.Visible = this.PNL_02_01_18.Visible =
                this.PNL_02_01_19.Visible = this.PNL_02_01_20.Visible =
                this.PNL_02_01_21.Visible = this.PNL_02_01_22.Visible = bVisible;
            // Always clears send-ASCII. This raises CheckedChanged when the box was checked, which
            // resets its image.
            PNL_02_01_16.Checked = false;
        }


        #endregion

        /// <summary>
        /// A clicked Button-style CheckBox has already toggled Checked. Checking one of the pair
        /// clears the other. Clicking the checked one clears it too, so both can end up off and
        /// save as "0".
        /// </summary>
        private void ck_dzc_realtime_show_zl_Click(object sender, EventArgs e)
        {
            if (sender is CheckBox cck)
            {
                if (cck.Checked)
                {
                    cck.Image = Resources.btn_radio_on;
                    this.ck_dzc_show_type.Checked = false;
                    this.ck_dzc_show_type.Image = Resources.btn_radio;
                    // Hides the read-interval row whenever realtime display is chosen.
                    this.panel5.Visible = false;

                }
                else
                {
                    cck.Image = Resources.btn_radio;
                }
            }
        }

        /// <summary>
        /// Mirror of the realtime handler, without touching panel5.
        /// </summary>
        private void ck_dzc_show_type_Click(object sender, EventArgs e)
        {
            if (sender is CheckBox cck)
            {
                if (cck.Checked)
                {
                    cck.Image = Resources.btn_radio_on;
                    this.ck_dzc_realtime_show_zl.Checked = false;
                    this.ck_dzc_realtime_show_zl.Image = Resources.btn_radio;
                }
                else
                {
                    cck.Image = Resources.btn_radio;
                }
            }
        }

        /// <summary>
        /// Swaps the unit combo between the kilogram-only list and the list that also has "1". A
        /// new DataSource selects its first entry "0", and once Load has attached the handler, that
        /// also hides the display-unit row.
        /// </summary>
        private void PNL_02_01_29_DoubleClick(object sender, EventArgs e)
        {
            if (isshowj)
            {
                isshowj = false;
                Dictionary<string, string> list = new Dictionary<string, string>
                {
                    {"公斤","0"},
                };
                this.PNL_02_01_45.DataSource = new BindingSource(list, null);
                this.PNL_02_01_45.DisplayMember = "Key";
                this.PNL_02_01_45.ValueMember = "Value";
            }
            else
            {
                isshowj = true;
                Dictionary<string, string> list = new Dictionary<string, string>
                {
                    {"公斤","0"},
                    {"斤","1"}
                };
                this.PNL_02_01_45.DataSource = new BindingSource(list, null);
                this.PNL_02_01_45.DisplayMember = "Key";
                this.PNL_02_01_45.ValueMember = "Value";
            }
        }

        /// <summary>
        /// Unit "1" reveals the warning label and display-unit row. com_showdw is saved as show_dw
        /// whether or not this row is shown.
        /// </summary>
        private void PNL_02_01_45_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.PNL_02_01_45.SelectedValue.ToString() == "1")
            {
                this.label7.Visible = true;
                this.lbl_showdw.Visible = true;
                this.panel_com_showdw.Visible = true;
                com_showdw.Visible = true;
                // 105 fits the extra rows at y 43 and 63. 45 shows only the unit row.
                this.panel7.Height = 105;
            }
            else
            {
                this.label7.Visible = false;
                this.lbl_showdw.Visible = false;
                this.panel_com_showdw.Visible = false;
                this.panel7.Height = 45;
            }
        }

        /// <summary>
        /// Double-clicking the title shows or hides the unit section, including after Load has
        /// hidden it for unit 1.
        /// </summary>
        private void lblTitle_DoubleClick(object sender, EventArgs e)
        {
            this.panel7.Visible = !this.panel7.Visible;
        }

        /// <summary>
        /// Disposes the designer container, then lets FormBase dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the Click, CheckedChanged, DoubleClick,
        /// SelectionChangeCommitted and Load handlers. Controls added to PNL_02_01 flow in the
        /// order of the Add calls.
        /// </summary>
        private void InitializeComponent()
        {
            this.PNL_02_01 = new FlowLayoutPanel();
            this.panel2 = new Panel();
            this.ck_dzc_show_type = new CheckBox();
            this.ck_dzc_realtime_show_zl = new CheckBox();
            this.panel1 = new Panel();
            this.panel4 = new Panel();
            this.panel5 = new Panel();
            this.label4 = new Label();
            this.label3 = new Label();
            this.xPanel2 = new XPanel();
            this.txt_read_timeout = new TextBox();
            this.xPanel1 = new XPanel();
            this.label5 = new Label();
            this.txt_auto_close = new TextBox();
            this.label2 = new Label();
            this.panel3 = new Panel();
            this.PNL_02_01_04 = new CheckBox();
            this.PNL_02_01_05 = new Label();
            this.PNL_02_01_06 = new Label();
            this.PNL_02_01_07 = new XPanel();
            this.PNL_02_01_34 = new ComboBox();
            this.PNL_02_01_08 = new Label();
            this.PNL_02_01_09 = new XPanel();
            this.PNL_02_01_35 = new ComboBox();
            this.PNL_02_01_10 = new Label();
            this.PNL_02_01_11 = new XPanel();
            this.PNL_02_01_36 = new ComboBox();
            this.PNL_02_01_12 = new Label();
            this.PNL_02_01_13 = new XPanel();
            this.PNL_02_01_37 = new ComboBox();
            this.PNL_02_01_14 = new Label();
            this.PNL_02_01_15 = new XPanel();
            this.PNL_02_01_38 = new TextBox();
            this.PNL_02_01_47 = new Label();
            this.PNL_02_01_16 = new CheckBox();
            this.PNL_02_01_17 = new Label();
            this.PNL_02_01_18 = new XPanel();
            this.PNL_02_01_39 = new TextBox();
            this.PNL_02_01_19 = new Label();
            this.PNL_02_01_20 = new XPanel();
            this.PNL_02_01_40 = new TextBox();
            this.PNL_02_01_21 = new Label();
            this.PNL_02_01_22 = new XPanel();
            this.PNL_02_01_41 = new ComboBox();
            this.PNL_02_01_23 = new Label();
            this.PNL_02_01_24 = new XPanel();
            this.PNL_02_01_42 = new TextBox();
            this.PNL_02_01_25 = new Label();
            this.PNL_02_01_26 = new XPanel();
            this.PNL_02_01_43 = new TextBox();
            this.PNL_02_01_27 = new Label();
            this.PNL_02_01_28 = new XPanel();
            this.PNL_02_01_44 = new TextBox();
            this.panel8 = new Panel();
            this.ck_not_change_not_sale = new CheckBox();
            this.panel7 = new Panel();
            this.label7 = new Label();
            this.lbl_showdw = new Label();
            this.panel_com_showdw = new XPanel();
            this.com_showdw = new ComboBox();
            this.PNL_02_01_29 = new Label();
            this.PNL_02_01_30 = new XPanel();
            this.PNL_02_01_45 = new ComboBox();
            this.panel6 = new Panel();
            this.label1 = new Label();
            this.PNL_02_01_31 = new Label();
            this.PNL_02_01_33 = new Label();
            this.PNL_02_01_32 = new XPanel();
            this.PNL_02_01_46 = new ComboBox();
            this.PNL_01_01 = new Label();
            this.PNL_TOP = new Panel();
            this.btnExit = new Label();
            this.lblTitle = new Label();
            this.PNL_BOTTOM = new Panel();
            this.btnSave = new XLabel();
            this.PNL_LINE = new Label();
            this.PNL_01 = new Panel();
            this.tabBack = new Panel();
            this.btnOff = new Label();
            this.btnOn = new Label();
            this.PNL_02 = new Panel();
            this.PNL_02_01.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.PNL_02_01_07.SuspendLayout();
            this.PNL_02_01_09.SuspendLayout();
            this.PNL_02_01_11.SuspendLayout();
            this.PNL_02_01_13.SuspendLayout();
            this.PNL_02_01_15.SuspendLayout();
            this.PNL_02_01_18.SuspendLayout();
            this.PNL_02_01_20.SuspendLayout();
            this.PNL_02_01_22.SuspendLayout();
            this.PNL_02_01_24.SuspendLayout();
            this.PNL_02_01_26.SuspendLayout();
            this.PNL_02_01_28.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel_com_showdw.SuspendLayout();
            this.PNL_02_01_30.SuspendLayout();
            this.panel6.SuspendLayout();
            this.PNL_02_01_32.SuspendLayout();
            this.PNL_TOP.SuspendLayout();
            this.PNL_BOTTOM.SuspendLayout();
            this.PNL_01.SuspendLayout();
            this.tabBack.SuspendLayout();
            this.PNL_02.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_02_01
            // 
            this.PNL_02_01.AutoScroll = true;
            this.PNL_02_01.Controls.Add(this.panel2);
            this.PNL_02_01.Controls.Add(this.panel1);
            this.PNL_02_01.Controls.Add(this.panel4);
            this.PNL_02_01.Controls.Add(this.panel3);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_05);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_06);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_07);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_08);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_09);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_10);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_11);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_12);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_13);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_14);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_15);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_47);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_16);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_17);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_18);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_19);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_20);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_21);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_22);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_23);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_24);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_25);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_26);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_27);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_28);
            this.PNL_02_01.Controls.Add(this.panel8);
            this.PNL_02_01.Controls.Add(this.panel7);
            this.PNL_02_01.Controls.Add(this.panel6);
            this.PNL_02_01.Location = new Point(30, 10);
            this.PNL_02_01.Name = "PNL_02_01";
            this.PNL_02_01.Size = new Size(824, 539);
            this.PNL_02_01.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ck_dzc_show_type);
            this.panel2.Controls.Add(this.ck_dzc_realtime_show_zl);
            this.panel2.Location = new Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(794, 40);
            this.panel2.TabIndex = 10;
            // 
            // ck_dzc_show_type
            // 
            this.ck_dzc_show_type.Appearance = Appearance.Button;
            this.ck_dzc_show_type.BackgroundImageLayout = ImageLayout.None;
            this.ck_dzc_show_type.FlatAppearance.BorderColor = Color.White;
            this.ck_dzc_show_type.FlatAppearance.BorderSize = 0;
            this.ck_dzc_show_type.FlatAppearance.CheckedBackColor = Color.White;
            this.ck_dzc_show_type.FlatAppearance.MouseDownBackColor = Color.White;
            this.ck_dzc_show_type.FlatAppearance.MouseOverBackColor = Color.White;
            this.ck_dzc_show_type.FlatStyle = FlatStyle.Flat;
            this.ck_dzc_show_type.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ck_dzc_show_type.ForeColor = Color.FromArgb(51, 51, 51);
            this.ck_dzc_show_type.Image = Resources.btn_radio;
            this.ck_dzc_show_type.ImageAlign = ContentAlignment.MiddleLeft;
            this.ck_dzc_show_type.Location = new Point(353, -1);
            this.ck_dzc_show_type.Name = "ck_dzc_show_type";
            this.ck_dzc_show_type.Padding = new Padding(2);
            this.ck_dzc_show_type.Size = new Size(153, 40);
            this.ck_dzc_show_type.TabIndex = 8;
            this.ck_dzc_show_type.Text = "弹窗显示称重重量";
            this.ck_dzc_show_type.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ck_dzc_show_type.UseVisualStyleBackColor = true;
            this.ck_dzc_show_type.Click += new EventHandler(this.ck_dzc_show_type_Click);
            // 
            // ck_dzc_realtime_show_zl
            // 
            this.ck_dzc_realtime_show_zl.Appearance = Appearance.Button;
            this.ck_dzc_realtime_show_zl.BackgroundImageLayout = ImageLayout.None;
            this.ck_dzc_realtime_show_zl.FlatAppearance.BorderColor = Color.White;
            this.ck_dzc_realtime_show_zl.FlatAppearance.BorderSize = 0;
            this.ck_dzc_realtime_show_zl.FlatAppearance.CheckedBackColor = Color.White;
            this.ck_dzc_realtime_show_zl.FlatAppearance.MouseDownBackColor = Color.White;
            this.ck_dzc_realtime_show_zl.FlatAppearance.MouseOverBackColor = Color.White;
            this.ck_dzc_realtime_show_zl.FlatStyle = FlatStyle.Flat;
            this.ck_dzc_realtime_show_zl.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ck_dzc_realtime_show_zl.ForeColor = Color.FromArgb(51, 51, 51);
            this.ck_dzc_realtime_show_zl.Image = Resources.btn_radio_on;
            this.ck_dzc_realtime_show_zl.ImageAlign = ContentAlignment.MiddleLeft;
            this.ck_dzc_realtime_show_zl.Location = new Point(101, 0);
            this.ck_dzc_realtime_show_zl.Name = "ck_dzc_realtime_show_zl";
            this.ck_dzc_realtime_show_zl.Padding = new Padding(2);
            this.ck_dzc_realtime_show_zl.Size = new Size(220, 40);
            this.ck_dzc_realtime_show_zl.TabIndex = 8;
            this.ck_dzc_realtime_show_zl.Text = "触屏版本实时显示称重重量";
            this.ck_dzc_realtime_show_zl.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ck_dzc_realtime_show_zl.UseVisualStyleBackColor = true;
            this.ck_dzc_realtime_show_zl.Click += new EventHandler(this.ck_dzc_realtime_show_zl_Click);
            // 
            // panel1
            // 
            this.panel1.Location = new Point(3, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(321, 40);
            this.panel1.TabIndex = 9;
            this.panel1.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Location = new Point(330, 49);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(467, 40);
            this.panel4.TabIndex = 13;
            this.panel4.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label4);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Controls.Add(this.xPanel2);
            this.panel5.Controls.Add(this.xPanel1);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Location = new Point(3, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(453, 40);
            this.panel5.TabIndex = 14;
            this.panel5.Visible = false;
            // 
            // label4
            // 
            this.label4.BackColor = Color.White;
            this.label4.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label4.ForeColor = Color.FromArgb(51, 51, 51);
            this.label4.Location = new Point(374, 0);
            this.label4.Margin = new Padding(3);
            this.label4.Name = "label4";
            this.label4.Size = new Size(79, 40);
            this.label4.TabIndex = 9;
            this.label4.Text = "秒读一次";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.BackColor = Color.White;
            this.label3.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label3.ForeColor = Color.FromArgb(51, 51, 51);
            this.label3.Location = new Point(229, 0);
            this.label3.Margin = new Padding(3);
            this.label3.Name = "label3";
            this.label3.Size = new Size(56, 40);
            this.label3.TabIndex = 8;
            this.label3.Text = "     每";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = Color.FromArgb(204, 204, 204);
            this.xPanel2._Radius = 1;
            this.xPanel2.Controls.Add(this.txt_read_timeout);
            this.xPanel2.Location = new Point(291, 0);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new Size(81, 40);
            this.xPanel2.TabIndex = 7;
            // 
            // txt_read_timeout
            // 
            this.txt_read_timeout.BackColor = Color.White;
            this.txt_read_timeout.BorderStyle = BorderStyle.None;
            this.txt_read_timeout.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txt_read_timeout.ForeColor = Color.FromArgb(51, 51, 51);
            this.txt_read_timeout.Location = new Point(9, 9);
            this.txt_read_timeout.Name = "txt_read_timeout";
            this.txt_read_timeout.Size = new Size(61, 22);
            this.txt_read_timeout.TabIndex = 0;
            this.txt_read_timeout.Text = "1";
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = Color.FromArgb(204, 204, 204);
            this.xPanel1._Radius = 1;
            this.xPanel1.Controls.Add(this.label5);
            this.xPanel1.Controls.Add(this.txt_auto_close);
            this.xPanel1.Location = new Point(142, 0);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new Size(81, 40);
            this.xPanel1.TabIndex = 6;
            this.xPanel1.Visible = false;
            // 
            // label5
            // 
            this.label5.BackColor = Color.White;
            this.label5.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label5.ForeColor = Color.FromArgb(51, 51, 51);
            this.label5.Location = new Point(22, 0);
            this.label5.Margin = new Padding(3);
            this.label5.Name = "label5";
            this.label5.Size = new Size(56, 40);
            this.label5.TabIndex = 10;
            this.label5.Text = "秒    每";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            this.label5.Visible = false;
            // 
            // txt_auto_close
            // 
            this.txt_auto_close.BackColor = Color.White;
            this.txt_auto_close.BorderStyle = BorderStyle.None;
            this.txt_auto_close.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txt_auto_close.ForeColor = Color.FromArgb(51, 51, 51);
            this.txt_auto_close.Location = new Point(9, 9);
            this.txt_auto_close.Name = "txt_auto_close";
            this.txt_auto_close.Size = new Size(61, 22);
            this.txt_auto_close.TabIndex = 0;
            this.txt_auto_close.Text = "3";
            // 
            // label2
            // 
            this.label2.BackColor = Color.White;
            this.label2.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.ForeColor = Color.FromArgb(51, 51, 51);
            this.label2.Location = new Point(-1, 0);
            this.label2.Margin = new Padding(3);
            this.label2.Name = "label2";
            this.label2.Size = new Size(129, 40);
            this.label2.TabIndex = 1;
            this.label2.Text = "自动关闭重量窗：";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            this.label2.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.PNL_02_01_04);
            this.panel3.Location = new Point(3, 95);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(321, 40);
            this.panel3.TabIndex = 12;
            // 
            // PNL_02_01_04
            // 
            this.PNL_02_01_04.Appearance = Appearance.Button;
            this.PNL_02_01_04.BackgroundImageLayout = ImageLayout.None;
            this.PNL_02_01_04.FlatAppearance.BorderColor = Color.White;
            this.PNL_02_01_04.FlatAppearance.BorderSize = 0;
            this.PNL_02_01_04.FlatAppearance.CheckedBackColor = Color.White;
            this.PNL_02_01_04.FlatAppearance.MouseDownBackColor = Color.White;
            this.PNL_02_01_04.FlatAppearance.MouseOverBackColor = Color.White;
            this.PNL_02_01_04.FlatStyle = FlatStyle.Flat;
            this.PNL_02_01_04.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_04.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_04.Image = Resources.check_off;
            this.PNL_02_01_04.ImageAlign = ContentAlignment.MiddleLeft;
            this.PNL_02_01_04.Location = new Point(101, -3);
            this.PNL_02_01_04.Name = "PNL_02_01_04";
            this.PNL_02_01_04.Padding = new Padding(2);
            this.PNL_02_01_04.Size = new Size(153, 40);
            this.PNL_02_01_04.TabIndex = 7;
            this.PNL_02_01_04.Text = "是否连续称重";
            this.PNL_02_01_04.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.PNL_02_01_04.UseVisualStyleBackColor = true;
            this.PNL_02_01_04.CheckedChanged += new EventHandler(this.CheckBox1_CheckedChanged);
            // 
            // PNL_02_01_05
            // 
            this.PNL_02_01_05.BackColor = Color.White;
            this.PNL_02_01_05.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_05.ForeColor = Color.FromArgb(161, 161, 161);
            this.PNL_02_01_05.Location = new Point(330, 95);
            this.PNL_02_01_05.Margin = new Padding(3);
            this.PNL_02_01_05.Name = "PNL_02_01_05";
            this.PNL_02_01_05.Size = new Size(466, 40);
            this.PNL_02_01_05.TabIndex = 0;
            this.PNL_02_01_05.Text = "已称商品无需拿下秤，可连续添加多个商品称重";
            this.PNL_02_01_05.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PNL_02_01_06
            // 
            this.PNL_02_01_06.BackColor = Color.White;
            this.PNL_02_01_06.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_06.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_06.Location = new Point(3, 141);
            this.PNL_02_01_06.Margin = new Padding(3);
            this.PNL_02_01_06.Name = "PNL_02_01_06";
            this.PNL_02_01_06.Size = new Size(95, 40);
            this.PNL_02_01_06.TabIndex = 0;
            this.PNL_02_01_06.Text = "计价秤品牌";
            this.PNL_02_01_06.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_07
            // 
            this.PNL_02_01_07._BackColor = Color.White;
            this.PNL_02_01_07._Border = 1;
            this.PNL_02_01_07._BorderColor = Color.FromArgb(215, 215, 215);
            this.PNL_02_01_07._Radius = 1;
            this.PNL_02_01_07.BackColor = Color.Transparent;
            this.PNL_02_01_07.Controls.Add(this.PNL_02_01_34);
            this.PNL_02_01_07.Location = new Point(104, 141);
            this.PNL_02_01_07.Name = "PNL_02_01_07";
            this.PNL_02_01_07.Size = new Size(271, 40);
            this.PNL_02_01_07.TabIndex = 6;
            // 
            // PNL_02_01_34
            // 
            this.PNL_02_01_34.BackColor = Color.White;
            this.PNL_02_01_34.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PNL_02_01_34.FlatStyle = FlatStyle.Flat;
            this.PNL_02_01_34.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_34.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_34.FormattingEnabled = true;
            this.PNL_02_01_34.Location = new Point(3, 6);
            this.PNL_02_01_34.Name = "PNL_02_01_34";
            this.PNL_02_01_34.Size = new Size(265, 28);
            this.PNL_02_01_34.TabIndex = 1;
            this.PNL_02_01_34.SelectionChangeCommitted += new EventHandler(this.PNL_02_01_34_SelectionChangeCommitted);
            // 
            // PNL_02_01_08
            // 
            this.PNL_02_01_08.BackColor = Color.White;
            this.PNL_02_01_08.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_08.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_08.Location = new Point(381, 141);
            this.PNL_02_01_08.Margin = new Padding(3);
            this.PNL_02_01_08.Name = "PNL_02_01_08";
            this.PNL_02_01_08.Size = new Size(95, 40);
            this.PNL_02_01_08.TabIndex = 4;
            this.PNL_02_01_08.Text = "端口";
            this.PNL_02_01_08.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_09
            // 
            this.PNL_02_01_09._BackColor = Color.White;
            this.PNL_02_01_09._Border = 1;
            this.PNL_02_01_09._BorderColor = Color.FromArgb(204, 204, 204);
            this.PNL_02_01_09._Radius = 1;
            this.PNL_02_01_09.Controls.Add(this.PNL_02_01_35);
            this.PNL_02_01_09.Location = new Point(482, 141);
            this.PNL_02_01_09.Name = "PNL_02_01_09";
            this.PNL_02_01_09.Size = new Size(271, 40);
            this.PNL_02_01_09.TabIndex = 5;
            // 
            // PNL_02_01_35
            // 
            this.PNL_02_01_35.BackColor = Color.White;
            this.PNL_02_01_35.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PNL_02_01_35.FlatStyle = FlatStyle.Flat;
            this.PNL_02_01_35.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_35.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_35.FormattingEnabled = true;
            this.PNL_02_01_35.Location = new Point(3, 6);
            this.PNL_02_01_35.Name = "PNL_02_01_35";
            this.PNL_02_01_35.Size = new Size(265, 28);
            this.PNL_02_01_35.TabIndex = 1;
            // 
            // PNL_02_01_10
            // 
            this.PNL_02_01_10.BackColor = Color.White;
            this.PNL_02_01_10.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_10.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_10.Location = new Point(3, 187);
            this.PNL_02_01_10.Margin = new Padding(3);
            this.PNL_02_01_10.Name = "PNL_02_01_10";
            this.PNL_02_01_10.Size = new Size(95, 40);
            this.PNL_02_01_10.TabIndex = 0;
            this.PNL_02_01_10.Text = "连接参数";
            this.PNL_02_01_10.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_11
            // 
            this.PNL_02_01_11._BackColor = Color.White;
            this.PNL_02_01_11._Border = 1;
            this.PNL_02_01_11._BorderColor = Color.FromArgb(215, 215, 215);
            this.PNL_02_01_11._Radius = 1;
            this.PNL_02_01_11.BackColor = Color.Transparent;
            this.PNL_02_01_11.Controls.Add(this.PNL_02_01_36);
            this.PNL_02_01_11.Location = new Point(104, 187);
            this.PNL_02_01_11.Name = "PNL_02_01_11";
            this.PNL_02_01_11.Size = new Size(271, 40);
            this.PNL_02_01_11.TabIndex = 6;
            // 
            // PNL_02_01_36
            // 
            this.PNL_02_01_36.BackColor = Color.White;
            this.PNL_02_01_36.FlatStyle = FlatStyle.Flat;
            this.PNL_02_01_36.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_36.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_36.FormattingEnabled = true;
            this.PNL_02_01_36.Location = new Point(3, 6);
            this.PNL_02_01_36.Name = "PNL_02_01_36";
            this.PNL_02_01_36.Size = new Size(265, 28);
            this.PNL_02_01_36.TabIndex = 1;
            // 
            // PNL_02_01_12
            // 
            this.PNL_02_01_12.BackColor = Color.White;
            this.PNL_02_01_12.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_12.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_12.Location = new Point(381, 187);
            this.PNL_02_01_12.Margin = new Padding(3);
            this.PNL_02_01_12.Name = "PNL_02_01_12";
            this.PNL_02_01_12.Size = new Size(95, 40);
            this.PNL_02_01_12.TabIndex = 4;
            this.PNL_02_01_12.Text = "发送模式";
            this.PNL_02_01_12.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_13
            // 
            this.PNL_02_01_13._BackColor = Color.White;
            this.PNL_02_01_13._Border = 1;
            this.PNL_02_01_13._BorderColor = Color.FromArgb(215, 215, 215);
            this.PNL_02_01_13._Radius = 1;
            this.PNL_02_01_13.BackColor = Color.Transparent;
            this.PNL_02_01_13.Controls.Add(this.PNL_02_01_37);
            this.PNL_02_01_13.Location = new Point(482, 187);
            this.PNL_02_01_13.Name = "PNL_02_01_13";
            this.PNL_02_01_13.Size = new Size(271, 40);
            this.PNL_02_01_13.TabIndex = 6;
            // 
            // PNL_02_01_37
            // 
            this.PNL_02_01_37.BackColor = Color.White;
            this.PNL_02_01_37.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PNL_02_01_37.FlatStyle = FlatStyle.Flat;
            this.PNL_02_01_37.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_37.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_37.FormattingEnabled = true;
            this.PNL_02_01_37.Location = new Point(3, 6);
            this.PNL_02_01_37.Name = "PNL_02_01_37";
            this.PNL_02_01_37.Size = new Size(265, 28);
            this.PNL_02_01_37.TabIndex = 1;
            // 
            // PNL_02_01_14
            // 
            this.PNL_02_01_14.BackColor = Color.White;
            this.PNL_02_01_14.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_14.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_14.Location = new Point(3, 233);
            this.PNL_02_01_14.Margin = new Padding(3);
            this.PNL_02_01_14.Name = "PNL_02_01_14";
            this.PNL_02_01_14.Size = new Size(95, 40);
            this.PNL_02_01_14.TabIndex = 0;
            this.PNL_02_01_14.Text = "发送字符";
            this.PNL_02_01_14.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_15
            // 
            this.PNL_02_01_15._BackColor = Color.White;
            this.PNL_02_01_15._Border = 1;
            this.PNL_02_01_15._BorderColor = Color.FromArgb(215, 215, 215);
            this.PNL_02_01_15._Radius = 1;
            this.PNL_02_01_15.BackColor = Color.Transparent;
            this.PNL_02_01_15.Controls.Add(this.PNL_02_01_38);
            this.PNL_02_01_15.Location = new Point(104, 233);
            this.PNL_02_01_15.Name = "PNL_02_01_15";
            this.PNL_02_01_15.Size = new Size(271, 40);
            this.PNL_02_01_15.TabIndex = 6;
            // 
            // PNL_02_01_38
            // 
            this.PNL_02_01_38.BackColor = Color.White;
            this.PNL_02_01_38.BorderStyle = BorderStyle.None;
            this.PNL_02_01_38.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_38.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_38.Location = new Point(9, 9);
            this.PNL_02_01_38.Name = "PNL_02_01_38";
            this.PNL_02_01_38.Size = new Size(252, 22);
            this.PNL_02_01_38.TabIndex = 0;
            this.PNL_02_01_38.Text = "P";
            // 
            // PNL_02_01_47
            // 
            this.PNL_02_01_47.BackColor = Color.White;
            this.PNL_02_01_47.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_47.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_47.Location = new Point(381, 233);
            this.PNL_02_01_47.Margin = new Padding(3);
            this.PNL_02_01_47.Name = "PNL_02_01_47";
            this.PNL_02_01_47.Size = new Size(95, 40);
            this.PNL_02_01_47.TabIndex = 0;
            this.PNL_02_01_47.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_16
            // 
            this.PNL_02_01_16.Appearance = Appearance.Button;
            this.PNL_02_01_16.BackgroundImageLayout = ImageLayout.None;
            this.PNL_02_01_16.FlatAppearance.BorderColor = Color.White;
            this.PNL_02_01_16.FlatAppearance.BorderSize = 0;
            this.PNL_02_01_16.FlatAppearance.CheckedBackColor = Color.White;
            this.PNL_02_01_16.FlatAppearance.MouseDownBackColor = Color.White;
            this.PNL_02_01_16.FlatAppearance.MouseOverBackColor = Color.White;
            this.PNL_02_01_16.FlatStyle = FlatStyle.Flat;
            this.PNL_02_01_16.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_16.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_16.Image = Resources.check_off;
            this.PNL_02_01_16.ImageAlign = ContentAlignment.MiddleLeft;
            this.PNL_02_01_16.Location = new Point(482, 233);
            this.PNL_02_01_16.Name = "PNL_02_01_16";
            this.PNL_02_01_16.Padding = new Padding(2);
            this.PNL_02_01_16.Size = new Size(271, 40);
            this.PNL_02_01_16.TabIndex = 7;
            this.PNL_02_01_16.Text = "发送ASC码";
            this.PNL_02_01_16.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.PNL_02_01_16.UseVisualStyleBackColor = true;
            this.PNL_02_01_16.CheckedChanged += new EventHandler(this.CheckBox1_CheckedChanged);
            // 
            // PNL_02_01_17
            // 
            this.PNL_02_01_17.BackColor = Color.White;
            this.PNL_02_01_17.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_17.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_17.Location = new Point(3, 279);
            this.PNL_02_01_17.Margin = new Padding(3);
            this.PNL_02_01_17.Name = "PNL_02_01_17";
            this.PNL_02_01_17.Size = new Size(95, 40);
            this.PNL_02_01_17.TabIndex = 0;
            this.PNL_02_01_17.Text = "延时(秒)";
            this.PNL_02_01_17.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_18
            // 
            this.PNL_02_01_18._BackColor = Color.White;
            this.PNL_02_01_18._Border = 1;
            this.PNL_02_01_18._BorderColor = Color.FromArgb(215, 215, 215);
            this.PNL_02_01_18._Radius = 1;
            this.PNL_02_01_18.BackColor = Color.Transparent;
            this.PNL_02_01_18.Controls.Add(this.PNL_02_01_39);
            this.PNL_02_01_18.Location = new Point(104, 279);
            this.PNL_02_01_18.Name = "PNL_02_01_18";
            this.PNL_02_01_18.Size = new Size(271, 40);
            this.PNL_02_01_18.TabIndex = 6;
            // 
            // PNL_02_01_39
            // 
            this.PNL_02_01_39.BackColor = Color.White;
            this.PNL_02_01_39.BorderStyle = BorderStyle.None;
            this.PNL_02_01_39.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_39.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_39.Location = new Point(9, 9);
            this.PNL_02_01_39.Name = "PNL_02_01_39";
            this.PNL_02_01_39.Size = new Size(252, 22);
            this.PNL_02_01_39.TabIndex = 0;
            this.PNL_02_01_39.Text = "0.5";
            // 
            // PNL_02_01_19
            // 
            this.PNL_02_01_19.BackColor = Color.White;
            this.PNL_02_01_19.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_19.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_19.Location = new Point(381, 279);
            this.PNL_02_01_19.Margin = new Padding(3);
            this.PNL_02_01_19.Name = "PNL_02_01_19";
            this.PNL_02_01_19.Size = new Size(95, 40);
            this.PNL_02_01_19.TabIndex = 4;
            this.PNL_02_01_19.Text = "最小长度";
            this.PNL_02_01_19.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_20
            // 
            this.PNL_02_01_20._BackColor = Color.White;
            this.PNL_02_01_20._Border = 1;
            this.PNL_02_01_20._BorderColor = Color.FromArgb(204, 204, 204);
            this.PNL_02_01_20._Radius = 1;
            this.PNL_02_01_20.Controls.Add(this.PNL_02_01_40);
            this.PNL_02_01_20.Location = new Point(482, 279);
            this.PNL_02_01_20.Name = "PNL_02_01_20";
            this.PNL_02_01_20.Size = new Size(271, 40);
            this.PNL_02_01_20.TabIndex = 5;
            // 
            // PNL_02_01_40
            // 
            this.PNL_02_01_40.BackColor = Color.White;
            this.PNL_02_01_40.BorderStyle = BorderStyle.None;
            this.PNL_02_01_40.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_40.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_40.Location = new Point(9, 9);
            this.PNL_02_01_40.Name = "PNL_02_01_40";
            this.PNL_02_01_40.Size = new Size(252, 22);
            this.PNL_02_01_40.TabIndex = 0;
            this.PNL_02_01_40.Text = "1";
            // 
            // PNL_02_01_21
            // 
            this.PNL_02_01_21.BackColor = Color.White;
            this.PNL_02_01_21.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_21.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_21.Location = new Point(3, 325);
            this.PNL_02_01_21.Margin = new Padding(3);
            this.PNL_02_01_21.Name = "PNL_02_01_21";
            this.PNL_02_01_21.Size = new Size(95, 40);
            this.PNL_02_01_21.TabIndex = 0;
            this.PNL_02_01_21.Text = "数据格式";
            this.PNL_02_01_21.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_22
            // 
            this.PNL_02_01_22._BackColor = Color.White;
            this.PNL_02_01_22._Border = 1;
            this.PNL_02_01_22._BorderColor = Color.FromArgb(204, 204, 204);
            this.PNL_02_01_22._Radius = 1;
            this.PNL_02_01_22.Controls.Add(this.PNL_02_01_41);
            this.PNL_02_01_22.Location = new Point(104, 325);
            this.PNL_02_01_22.Name = "PNL_02_01_22";
            this.PNL_02_01_22.Size = new Size(271, 40);
            this.PNL_02_01_22.TabIndex = 5;
            // 
            // PNL_02_01_41
            // 
            this.PNL_02_01_41.BackColor = Color.White;
            this.PNL_02_01_41.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PNL_02_01_41.FlatStyle = FlatStyle.Flat;
            this.PNL_02_01_41.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_41.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_41.FormattingEnabled = true;
            this.PNL_02_01_41.Location = new Point(3, 6);
            this.PNL_02_01_41.Name = "PNL_02_01_41";
            this.PNL_02_01_41.Size = new Size(265, 28);
            this.PNL_02_01_41.TabIndex = 1;
            // 
            // PNL_02_01_23
            // 
            this.PNL_02_01_23.BackColor = Color.White;
            this.PNL_02_01_23.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_23.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_23.Location = new Point(381, 325);
            this.PNL_02_01_23.Margin = new Padding(3);
            this.PNL_02_01_23.Name = "PNL_02_01_23";
            this.PNL_02_01_23.Size = new Size(95, 40);
            this.PNL_02_01_23.TabIndex = 4;
            this.PNL_02_01_23.Text = "小数位数";
            this.PNL_02_01_23.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_24
            // 
            this.PNL_02_01_24._BackColor = Color.White;
            this.PNL_02_01_24._Border = 1;
            this.PNL_02_01_24._BorderColor = Color.FromArgb(204, 204, 204);
            this.PNL_02_01_24._Radius = 1;
            this.PNL_02_01_24.Controls.Add(this.PNL_02_01_42);
            this.PNL_02_01_24.Location = new Point(482, 325);
            this.PNL_02_01_24.Name = "PNL_02_01_24";
            this.PNL_02_01_24.Size = new Size(271, 40);
            this.PNL_02_01_24.TabIndex = 5;
            // 
            // PNL_02_01_42
            // 
            this.PNL_02_01_42.BackColor = Color.White;
            this.PNL_02_01_42.BorderStyle = BorderStyle.None;
            this.PNL_02_01_42.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_42.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_42.Location = new Point(9, 9);
            this.PNL_02_01_42.Name = "PNL_02_01_42";
            this.PNL_02_01_42.Size = new Size(252, 22);
            this.PNL_02_01_42.TabIndex = 0;
            this.PNL_02_01_42.Text = "3";
            // 
            // PNL_02_01_25
            // 
            this.PNL_02_01_25.BackColor = Color.White;
            this.PNL_02_01_25.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_25.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_25.Location = new Point(3, 371);
            this.PNL_02_01_25.Margin = new Padding(3);
            this.PNL_02_01_25.Name = "PNL_02_01_25";
            this.PNL_02_01_25.Size = new Size(95, 40);
            this.PNL_02_01_25.TabIndex = 0;
            this.PNL_02_01_25.Text = "读取位置";
            this.PNL_02_01_25.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_26
            // 
            this.PNL_02_01_26._BackColor = Color.White;
            this.PNL_02_01_26._Border = 1;
            this.PNL_02_01_26._BorderColor = Color.FromArgb(204, 204, 204);
            this.PNL_02_01_26._Radius = 1;
            this.PNL_02_01_26.Controls.Add(this.PNL_02_01_43);
            this.PNL_02_01_26.Location = new Point(104, 371);
            this.PNL_02_01_26.Name = "PNL_02_01_26";
            this.PNL_02_01_26.Size = new Size(271, 40);
            this.PNL_02_01_26.TabIndex = 5;
            // 
            // PNL_02_01_43
            // 
            this.PNL_02_01_43.BackColor = Color.White;
            this.PNL_02_01_43.BorderStyle = BorderStyle.None;
            this.PNL_02_01_43.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_43.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_43.Location = new Point(9, 9);
            this.PNL_02_01_43.Name = "PNL_02_01_43";
            this.PNL_02_01_43.Size = new Size(252, 22);
            this.PNL_02_01_43.TabIndex = 0;
            this.PNL_02_01_43.Text = "1";
            // 
            // PNL_02_01_27
            // 
            this.PNL_02_01_27.BackColor = Color.White;
            this.PNL_02_01_27.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_27.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_27.Location = new Point(381, 371);
            this.PNL_02_01_27.Margin = new Padding(3);
            this.PNL_02_01_27.Name = "PNL_02_01_27";
            this.PNL_02_01_27.Size = new Size(95, 40);
            this.PNL_02_01_27.TabIndex = 4;
            this.PNL_02_01_27.Text = "数据长度";
            this.PNL_02_01_27.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_28
            // 
            this.PNL_02_01_28._BackColor = Color.White;
            this.PNL_02_01_28._Border = 1;
            this.PNL_02_01_28._BorderColor = Color.FromArgb(204, 204, 204);
            this.PNL_02_01_28._Radius = 1;
            this.PNL_02_01_28.Controls.Add(this.PNL_02_01_44);
            this.PNL_02_01_28.Location = new Point(482, 371);
            this.PNL_02_01_28.Name = "PNL_02_01_28";
            this.PNL_02_01_28.Size = new Size(271, 40);
            this.PNL_02_01_28.TabIndex = 5;
            // 
            // PNL_02_01_44
            // 
            this.PNL_02_01_44.BackColor = Color.White;
            this.PNL_02_01_44.BorderStyle = BorderStyle.None;
            this.PNL_02_01_44.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_44.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_44.Location = new Point(9, 9);
            this.PNL_02_01_44.Name = "PNL_02_01_44";
            this.PNL_02_01_44.Size = new Size(252, 22);
            this.PNL_02_01_44.TabIndex = 0;
            this.PNL_02_01_44.Text = "8";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.ck_not_change_not_sale);
            this.panel8.Location = new Point(3, 417);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(382, 40);
            this.panel8.TabIndex = 15;
            // 
            // ck_not_change_not_sale
            // 
            this.ck_not_change_not_sale.Appearance = Appearance.Button;
            this.ck_not_change_not_sale.BackgroundImageLayout = ImageLayout.None;
            this.ck_not_change_not_sale.FlatAppearance.BorderColor = Color.White;
            this.ck_not_change_not_sale.FlatAppearance.BorderSize = 0;
            this.ck_not_change_not_sale.FlatAppearance.CheckedBackColor = Color.White;
            this.ck_not_change_not_sale.FlatAppearance.MouseDownBackColor = Color.White;
            this.ck_not_change_not_sale.FlatAppearance.MouseOverBackColor = Color.White;
            this.ck_not_change_not_sale.FlatStyle = FlatStyle.Flat;
            this.ck_not_change_not_sale.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ck_not_change_not_sale.ForeColor = Color.FromArgb(51, 51, 51);
            this.ck_not_change_not_sale.Image = Resources.check_off;
            this.ck_not_change_not_sale.ImageAlign = ContentAlignment.MiddleLeft;
            this.ck_not_change_not_sale.Location = new Point(101, 0);
            this.ck_not_change_not_sale.Name = "ck_not_change_not_sale";
            this.ck_not_change_not_sale.Padding = new Padding(2);
            this.ck_not_change_not_sale.Size = new Size(233, 40);
            this.ck_not_change_not_sale.TabIndex = 7;
            this.ck_not_change_not_sale.Text = "重量无变化禁止销售";
            this.ck_not_change_not_sale.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ck_not_change_not_sale.UseVisualStyleBackColor = true;
            this.ck_not_change_not_sale.CheckedChanged += new EventHandler(this.CheckBox1_CheckedChanged);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label7);
            this.panel7.Controls.Add(this.lbl_showdw);
            this.panel7.Controls.Add(this.panel_com_showdw);
            this.panel7.Controls.Add(this.PNL_02_01_29);
            this.panel7.Controls.Add(this.PNL_02_01_30);
            this.panel7.Location = new Point(391, 417);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(382, 44);
            this.panel7.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.White;
            this.label7.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label7.ForeColor = Color.FromArgb(204, 0, 0);
            this.label7.Location = new Point(56, 43);
            this.label7.Margin = new Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(264, 20);
            this.label7.TabIndex = 8;
            this.label7.Text = "注:本秤为公斤秤，调整单位显示后果自负";
            this.label7.TextAlign = ContentAlignment.MiddleRight;
            this.label7.Visible = false;
            // 
            // lbl_showdw
            // 
            this.lbl_showdw.BackColor = Color.White;
            this.lbl_showdw.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl_showdw.ForeColor = Color.FromArgb(51, 51, 51);
            this.lbl_showdw.Location = new Point(0, 63);
            this.lbl_showdw.Margin = new Padding(3);
            this.lbl_showdw.Name = "lbl_showdw";
            this.lbl_showdw.Size = new Size(95, 40);
            this.lbl_showdw.TabIndex = 6;
            this.lbl_showdw.Text = "显示单位";
            this.lbl_showdw.TextAlign = ContentAlignment.MiddleRight;
            this.lbl_showdw.Visible = false;
            // 
            // panel_com_showdw
            // 
            this.panel_com_showdw._BackColor = Color.White;
            this.panel_com_showdw._Border = 1;
            this.panel_com_showdw._BorderColor = Color.FromArgb(204, 204, 204);
            this.panel_com_showdw._Radius = 1;
            this.panel_com_showdw.Controls.Add(this.com_showdw);
            this.panel_com_showdw.Location = new Point(101, 63);
            this.panel_com_showdw.Name = "panel_com_showdw";
            this.panel_com_showdw.Size = new Size(271, 40);
            this.panel_com_showdw.TabIndex = 7;
            this.panel_com_showdw.Visible = false;
            // 
            // com_showdw
            // 
            this.com_showdw.BackColor = Color.White;
            this.com_showdw.DropDownStyle = ComboBoxStyle.DropDownList;
            this.com_showdw.FlatStyle = FlatStyle.Flat;
            this.com_showdw.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.com_showdw.ForeColor = Color.FromArgb(51, 51, 51);
            this.com_showdw.FormattingEnabled = true;
            this.com_showdw.Location = new Point(3, 7);
            this.com_showdw.Name = "com_showdw";
            this.com_showdw.Size = new Size(265, 28);
            this.com_showdw.TabIndex = 1;
            // 
            // PNL_02_01_29
            // 
            this.PNL_02_01_29.BackColor = Color.White;
            this.PNL_02_01_29.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_29.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_29.Location = new Point(0, 1);
            this.PNL_02_01_29.Margin = new Padding(3);
            this.PNL_02_01_29.Name = "PNL_02_01_29";
            this.PNL_02_01_29.Size = new Size(95, 40);
            this.PNL_02_01_29.TabIndex = 0;
            this.PNL_02_01_29.Text = "单位";
            this.PNL_02_01_29.TextAlign = ContentAlignment.MiddleRight;
            this.PNL_02_01_29.DoubleClick += new EventHandler(this.PNL_02_01_29_DoubleClick);
            // 
            // PNL_02_01_30
            // 
            this.PNL_02_01_30._BackColor = Color.White;
            this.PNL_02_01_30._Border = 1;
            this.PNL_02_01_30._BorderColor = Color.FromArgb(204, 204, 204);
            this.PNL_02_01_30._Radius = 1;
            this.PNL_02_01_30.Controls.Add(this.PNL_02_01_45);
            this.PNL_02_01_30.Location = new Point(101, 1);
            this.PNL_02_01_30.Name = "PNL_02_01_30";
            this.PNL_02_01_30.Size = new Size(271, 40);
            this.PNL_02_01_30.TabIndex = 5;
            // 
            // PNL_02_01_45
            // 
            this.PNL_02_01_45.BackColor = Color.White;
            this.PNL_02_01_45.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PNL_02_01_45.FlatStyle = FlatStyle.Flat;
            this.PNL_02_01_45.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_45.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_45.FormattingEnabled = true;
            this.PNL_02_01_45.Location = new Point(3, 6);
            this.PNL_02_01_45.Name = "PNL_02_01_45";
            this.PNL_02_01_45.Size = new Size(265, 28);
            this.PNL_02_01_45.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.PNL_02_01_31);
            this.panel6.Controls.Add(this.PNL_02_01_33);
            this.panel6.Controls.Add(this.PNL_02_01_32);
            this.panel6.Location = new Point(3, 467);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(390, 96);
            this.panel6.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.White;
            this.label1.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.FromArgb(204, 0, 0);
            this.label1.Location = new Point(45, 73);
            this.label1.Margin = new Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(152, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "顶尖秤须设置为C0模式";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_31
            // 
            this.PNL_02_01_31.BackColor = Color.White;
            this.PNL_02_01_31.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_31.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_31.Location = new Point(0, 3);
            this.PNL_02_01_31.Margin = new Padding(3);
            this.PNL_02_01_31.Name = "PNL_02_01_31";
            this.PNL_02_01_31.Size = new Size(87, 40);
            this.PNL_02_01_31.TabIndex = 4;
            this.PNL_02_01_31.Text = "稳定重量";
            this.PNL_02_01_31.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_33
            // 
            this.PNL_02_01_33.AutoSize = true;
            this.PNL_02_01_33.BackColor = Color.White;
            this.PNL_02_01_33.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_33.ForeColor = Color.FromArgb(204, 0, 0);
            this.PNL_02_01_33.Location = new Point(45, 46);
            this.PNL_02_01_33.Margin = new Padding(0);
            this.PNL_02_01_33.Name = "PNL_02_01_33";
            this.PNL_02_01_33.Size = new Size(317, 20);
            this.PNL_02_01_33.TabIndex = 4;
            this.PNL_02_01_33.Text = "说明：设置【稳定重量】后，读取商品重量会慢些";
            this.PNL_02_01_33.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_32
            // 
            this.PNL_02_01_32._BackColor = Color.White;
            this.PNL_02_01_32._Border = 1;
            this.PNL_02_01_32._BorderColor = Color.FromArgb(204, 204, 204);
            this.PNL_02_01_32._Radius = 1;
            this.PNL_02_01_32.Controls.Add(this.PNL_02_01_46);
            this.PNL_02_01_32.Location = new Point(90, 3);
            this.PNL_02_01_32.Name = "PNL_02_01_32";
            this.PNL_02_01_32.Size = new Size(271, 40);
            this.PNL_02_01_32.TabIndex = 5;
            // 
            // PNL_02_01_46
            // 
            this.PNL_02_01_46.BackColor = Color.White;
            this.PNL_02_01_46.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PNL_02_01_46.FlatStyle = FlatStyle.Flat;
            this.PNL_02_01_46.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_02_01_46.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_02_01_46.FormattingEnabled = true;
            this.PNL_02_01_46.Location = new Point(3, 6);
            this.PNL_02_01_46.Name = "PNL_02_01_46";
            this.PNL_02_01_46.Size = new Size(265, 28);
            this.PNL_02_01_46.TabIndex = 1;
            // 
            // PNL_01_01
            // 
            this.PNL_01_01.BackColor = Color.White;
            this.PNL_01_01.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_01_01.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_01_01.Location = new Point(33, 23);
            this.PNL_01_01.Margin = new Padding(3);
            this.PNL_01_01.Name = "PNL_01_01";
            this.PNL_01_01.Size = new Size(95, 40);
            this.PNL_01_01.TabIndex = 0;
            this.PNL_01_01.Text = "直连计价秤";
            this.PNL_01_01.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNL_TOP
            // 
            this.PNL_TOP.BackColor = Color.FromArgb(242, 242, 242);
            this.PNL_TOP.Controls.Add(this.btnExit);
            this.PNL_TOP.Controls.Add(this.lblTitle);
            this.PNL_TOP.Dock = DockStyle.Top;
            this.PNL_TOP.Location = new Point(0, 0);
            this.PNL_TOP.Name = "PNL_TOP";
            this.PNL_TOP.Size = new Size(954, 50);
            this.PNL_TOP.TabIndex = 7;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = Color.Transparent;
            this.btnExit.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnExit.ForeColor = Color.White;
            this.btnExit.Image = Resources.set_back;
            this.btnExit.Location = new Point(30, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(65, 34);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = " 返回";
            this.btnExit.TextAlign = ContentAlignment.MiddleCenter;
            this.btnExit.Click += new EventHandler(this.btnGoback_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.FromArgb(40, 40, 40);
            this.lblTitle.Location = new Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new Padding(0, 0, 70, 0);
            this.lblTitle.Size = new Size(954, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "计价秤设置";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitle.DoubleClick += new EventHandler(this.lblTitle_DoubleClick);
            // 
            // PNL_BOTTOM
            // 
            this.PNL_BOTTOM.BackColor = Color.White;
            this.PNL_BOTTOM.Controls.Add(this.btnSave);
            this.PNL_BOTTOM.Controls.Add(this.PNL_LINE);
            this.PNL_BOTTOM.Dock = DockStyle.Bottom;
            this.PNL_BOTTOM.Location = new Point(0, 664);
            this.PNL_BOTTOM.Name = "PNL_BOTTOM";
            this.PNL_BOTTOM.Size = new Size(954, 59);
            this.PNL_BOTTOM.TabIndex = 8;
            // 
            // btnSave
            // 
            this.btnSave._BackColor = Color.FromArgb(30, 180, 152);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = Color.White;
            this.btnSave._ForeColor = Color.White;
            this.btnSave._Radius = 15;
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSave.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSave.Location = new Point(26, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(116, 40);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = ContentAlignment.MiddleCenter;
            this.btnSave.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // PNL_LINE
            // 
            this.PNL_LINE.BackColor = Color.FromArgb(228, 228, 228);
            this.PNL_LINE.Dock = DockStyle.Top;
            this.PNL_LINE.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PNL_LINE.ForeColor = Color.FromArgb(51, 51, 51);
            this.PNL_LINE.Location = new Point(0, 0);
            this.PNL_LINE.Margin = new Padding(0);
            this.PNL_LINE.Name = "PNL_LINE";
            this.PNL_LINE.Size = new Size(954, 1);
            this.PNL_LINE.TabIndex = 0;
            // 
            // PNL_01
            // 
            this.PNL_01.Controls.Add(this.tabBack);
            this.PNL_01.Controls.Add(this.PNL_01_01);
            this.PNL_01.Dock = DockStyle.Top;
            this.PNL_01.Location = new Point(0, 50);
            this.PNL_01.Name = "PNL_01";
            this.PNL_01.Size = new Size(954, 63);
            this.PNL_01.TabIndex = 9;
            // 
            // tabBack
            // 
            this.tabBack.BackColor = Color.FromArgb(30, 180, 152);
            this.tabBack.Controls.Add(this.btnOff);
            this.tabBack.Controls.Add(this.btnOn);
            this.tabBack.Location = new Point(143, 22);
            this.tabBack.Name = "tabBack";
            this.tabBack.Size = new Size(190, 40);
            this.tabBack.TabIndex = 8;
            // 
            // btnOff
            // 
            this.btnOff.BackColor = Color.White;
            this.btnOff.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnOff.ForeColor = Color.FromArgb(94, 94, 94);
            this.btnOff.Location = new Point(96, 1);
            this.btnOff.Margin = new Padding(1, 0, 0, 0);
            this.btnOff.Name = "btnOff";
            this.btnOff.Size = new Size(93, 38);
            this.btnOff.TabIndex = 0;
            this.btnOff.Text = "否";
            this.btnOff.TextAlign = ContentAlignment.MiddleCenter;
            this.btnOff.Click += new EventHandler(this.TabType_Click);
            // 
            // btnOn
            // 
            this.btnOn.BackColor = Color.FromArgb(30, 180, 152);
            this.btnOn.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnOn.ForeColor = Color.White;
            this.btnOn.Location = new Point(1, 1);
            this.btnOn.Margin = new Padding(1, 0, 0, 0);
            this.btnOn.Name = "btnOn";
            this.btnOn.Size = new Size(93, 38);
            this.btnOn.TabIndex = 0;
            this.btnOn.Text = "是";
            this.btnOn.TextAlign = ContentAlignment.MiddleCenter;
            this.btnOn.Click += new EventHandler(this.TabType_Click);
            // 
            // PNL_02
            // 
            this.PNL_02.Controls.Add(this.PNL_02_01);
            this.PNL_02.Dock = DockStyle.Fill;
            this.PNL_02.Location = new Point(0, 113);
            this.PNL_02.Name = "PNL_02";
            this.PNL_02.Size = new Size(954, 551);
            this.PNL_02.TabIndex = 3;
            // 
            // FrmSettingScale
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(954, 723);
            this.Controls.Add(this.PNL_02);
            this.Controls.Add(this.PNL_01);
            this.Controls.Add(this.PNL_BOTTOM);
            this.Controls.Add(this.PNL_TOP);
            this.Name = "FrmSettingScale";
            this.Text = "计价秤";
            this.Load += new EventHandler(this.FrmElectronicScale_Load);
            this.PNL_02_01.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.PNL_02_01_07.ResumeLayout(false);
            this.PNL_02_01_09.ResumeLayout(false);
            this.PNL_02_01_11.ResumeLayout(false);
            this.PNL_02_01_13.ResumeLayout(false);
            this.PNL_02_01_15.ResumeLayout(false);
            this.PNL_02_01_15.PerformLayout();
            this.PNL_02_01_18.ResumeLayout(false);
            this.PNL_02_01_18.PerformLayout();
            this.PNL_02_01_20.ResumeLayout(false);
            this.PNL_02_01_20.PerformLayout();
            this.PNL_02_01_22.ResumeLayout(false);
            this.PNL_02_01_24.ResumeLayout(false);
            this.PNL_02_01_24.PerformLayout();
            this.PNL_02_01_26.ResumeLayout(false);
            this.PNL_02_01_26.PerformLayout();
            this.PNL_02_01_28.ResumeLayout(false);
            this.PNL_02_01_28.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel_com_showdw.ResumeLayout(false);
            this.PNL_02_01_30.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.PNL_02_01_32.ResumeLayout(false);
            this.PNL_TOP.ResumeLayout(false);
            this.PNL_BOTTOM.ResumeLayout(false);
            this.PNL_01.ResumeLayout(false);
            this.tabBack.ResumeLayout(false);
            this.PNL_02.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container that Dispose releases. Nothing in the designer code assigns it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Flow panel of all settings. Its Visible state is the saved link flag.
        /// </summary>
        private FlowLayoutPanel PNL_02_01;
        private Panel PNL_TOP;
        private Label btnExit;
        private Label lblTitle;
        private Panel PNL_BOTTOM;
        private XLabel btnSave;
        private Label PNL_LINE;
        private Label PNL_01_01;
        private XPanel PNL_02_01_22;
        private XPanel PNL_02_01_07;
        private ComboBox PNL_02_01_34;
        private XPanel PNL_02_01_18;
        private XPanel PNL_02_01_15;
        private XPanel PNL_02_01_11;
        private XPanel PNL_02_01_30;
        private XPanel PNL_02_01_26;
        private TextBox PNL_02_01_43;
        private XPanel PNL_02_01_32;
        private XPanel PNL_02_01_20;
        private TextBox PNL_02_01_40;
        private Label PNL_02_01_19;
        private Label PNL_02_01_08;
        private CheckBox PNL_02_01_16;
        private Panel PNL_01;
        private CheckBox PNL_02_01_04;
        private Label PNL_02_01_29;
        private Label PNL_02_01_25;
        private Label PNL_02_01_21;
        private Label PNL_02_01_17;
        private Label PNL_02_01_14;
        private Label PNL_02_01_10;
        private Label PNL_02_01_06;
        private XPanel PNL_02_01_09;
        private ComboBox PNL_02_01_46;
        private XPanel PNL_02_01_28;
        private TextBox PNL_02_01_44;
        private XPanel PNL_02_01_24;
        private TextBox PNL_02_01_42;
        private Label PNL_02_01_31;
        private Label PNL_02_01_27;
        private Label PNL_02_01_23;
        private TextBox PNL_02_01_39;
        private TextBox PNL_02_01_38;
        private ComboBox PNL_02_01_41;
        /// <summary>
        /// Weight unit combo. Its bound list is replaced by PNL_02_01_29_DoubleClick.
        /// </summary>
        private ComboBox PNL_02_01_45;
        private Label PNL_02_01_33;
        private Panel PNL_02;
        private Label PNL_02_01_47;
        private ComboBox PNL_02_01_35;
        private Label PNL_02_01_05;
        /// <summary>
        /// Editable connection-parameter combo, bound to list7 and grown by AddNewItem.
        /// </summary>
        private ComboBox PNL_02_01_36;
        private Label PNL_02_01_12;
        private XPanel PNL_02_01_13;
        private ComboBox PNL_02_01_37;
        private CheckBox ck_dzc_show_type;
        private Panel panel2;
        private CheckBox ck_dzc_realtime_show_zl;
        private Panel panel1;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Label label4;
        private Label label3;
        private XPanel xPanel2;
        private TextBox txt_read_timeout;
        private XPanel xPanel1;
        private TextBox txt_auto_close;
        private Label label2;
        private Panel tabBack;
        private Label btnOff;
        private Label btnOn;
        private Label label5;
        private Panel panel6;
        private Label label1;
        private Panel panel7;
        private Label label7;
        private Label lbl_showdw;
        private XPanel panel_com_showdw;
        private ComboBox com_showdw;
        private Panel panel8;
        /// <summary>
        /// Saved as not_change_not_sale, with "1" when checked.
        /// </summary>
        private CheckBox ck_not_change_not_sale;
    }
}
