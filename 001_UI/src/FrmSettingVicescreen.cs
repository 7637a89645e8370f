/*
 * Loads the second-screen settings from `Ts_LocalBLL` rows keyed by `bm`, shows them in the form,
 * and writes them back on save. The form has two modes. Bill display uses the `container` panel
 * and the preview button; self-checkout uses `panel_self`. `cb_input_yyy_on_Click` switches
 * between them, and `btnSave_Click` branches on the same checkbox. Some state lives in the
 * controls themselves: a week label's back colour marks a selected day, `lbl_sack_N.Tag` holds the
 * chosen product's `bm`, `panel1.Visible` is the enable switch, and `flag` mirrors the
 * attended-time checkbox. The constructor runs before `Load`, so it calls `Item_Click` directly;
 * `Load` later wires the same handler to each week label.
 */
using BLL;
using Model;
using Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace UI
{
    public partial class FrmSettingVicescreen : FormBase
    {
        /// <summary>
        /// Binds every combo box to a dictionary first, so the stored codes read afterwards can be
        /// applied through `SelectedValue`.
        /// </summary>
        public FrmSettingVicescreen()
        {
            InitializeComponent();
            // Runs after `InitializeComponent`, so it replaces the designer's `Name` value with
            // `FrmSetting`.
            this.Name = "FrmSetting";
            // The translated display text is the key and the stored code is the value.
            // `BindingSource` exposes `KeyValuePair` items, which is why `DisplayMember` is `Key`
            // and `ValueMember` is `Value`. Two keys that translate to the same text would make
            // the dictionary initializer throw `ArgumentException`.
            Dictionary<string, string> viceShowType = new Dictionary<string, string>
            {
                { LangUtil.GetLanguageText("广告和账单"), "1" },
                { LangUtil.GetLanguageText("全屏广告"),"2" }
            };
            this.comboBox1.DataSource = new BindingSource(viceShowType, null);
            this.comboBox1.DisplayMember = "Key";
            this.comboBox1.ValueMember = "Value";

            Dictionary<string, string> viceShowLine = new Dictionary<string, string>
            {
                { LangUtil.GetLanguageText("左边"), "1" },
                { LangUtil.GetLanguageText("右边"), "2" }
            };
            this.comboBox2.DataSource = new BindingSource(viceShowLine, null);
            this.comboBox2.DisplayMember = "Key";
            this.comboBox2.ValueMember = "Value";

            // Font sizes are not translated; the display text is just the value with "px"
            // appended.
            Dictionary<string, string> viceShowFontSize = new Dictionary<string, string>
            {
                { "14px", "14" },
                { "16px", "16" },
                { "18px", "18" },
                { "20px", "20" },
                { "30px", "30" },
                { "40px", "40" }
            };
            this.comboBox5.DataSource = new BindingSource(viceShowFontSize, null);
            this.comboBox5.DisplayMember = "Key";
            this.comboBox5.ValueMember = "Value";
            // Default font size, used when no `fp_zd_fontsize` row exists.
            this.comboBox5.SelectedValue = "20";

            Dictionary<string, string> viceTitle = new Dictionary<string, string>
            {
                { LangUtil.GetLanguageText("显示"), "1" },
                { LangUtil.GetLanguageText("不显示"), "2" }
            };
            this.comboBox3.DataSource = new BindingSource(viceTitle, null);
            this.comboBox3.DisplayMember = "Key";
            this.comboBox3.ValueMember = "Value";

            Dictionary<string, string> viceADType = new Dictionary<string, string>
            {
                { LangUtil.GetLanguageText("图片"), "1" },
                { LangUtil.GetLanguageText("媒体"), "2" }
            };
            this.comboBox4.DataSource = new BindingSource(viceADType, null);
            this.comboBox4.DisplayMember = "Key";
            this.comboBox4.ValueMember = "Value";

            // Code "0" means no price is shown; the other three codes pick which price column the
            // bill shows.
            Dictionary<string, string> showDjType = new Dictionary<string, string>
            {
                { LangUtil.GetLanguageText("不显示"), "0" },
                { LangUtil.GetLanguageText("零售价"), "1" },
                { LangUtil.GetLanguageText("会员价"), "2" },
                { LangUtil.GetLanguageText("现价"), "3" }
            };
            this.cb_show_dj.DataSource = new BindingSource(showDjType, null);
            this.cb_show_dj.DisplayMember = "Key";
            this.cb_show_dj.ValueMember = "Value";
            // Reads all rows once; each setting is then found by its `bm` code. A missing row
            // gives null through `?.`, and the `IsNullOrEmpty` checks below then keep the designer
            // default.
            var list = new Ts_LocalBLL().Get();
            var fpEnableInfo = list.FirstOrDefault(t => t.bm == "fp_enable")?.value;
            var vicechannelInfo = list.FirstOrDefault(t => t.bm == "fp_style")?.value;
            var showPositionInfo = list.FirstOrDefault(t => t.bm == "fp_zd_align")?.value;
            var showWidthInfo = list.FirstOrDefault(t => t.bm == "fp_zd_width")?.value;
            var showTitleInfo = list.FirstOrDefault(t => t.bm == "fp_title_show")?.value;
            var showTitle2Info = list.FirstOrDefault(t => t.bm == "fp_title_content")?.value;
            var adTypeInfo = list.FirstOrDefault(t => t.bm == "fp_ad_type")?.value;
            var adPathInfo = list.FirstOrDefault(t => t.bm == "fp_ad_path")?.value;
            var adSwitchInfo = list.FirstOrDefault(t => t.bm == "fp_ad_switch_time")?.value;
            var showFontSizeInfo = list.FirstOrDefault(t => t.bm == "fp_zd_fontsize")?.value;
            var fpShowDjTypeInfo = list.FirstOrDefault(t => t.bm == "fp_show_dj")?.value;
            if (!string.IsNullOrEmpty(vicechannelInfo))
            {
                this.comboBox1.SelectedValue = vicechannelInfo;
                // `label18` is the bill block in the preview mock; it stays visible only for style
                // "1" (ads plus bill).
                this.label18.Visible = vicechannelInfo == "1";
            }
            if (!string.IsNullOrEmpty(showPositionInfo))
            {
                this.comboBox2.SelectedValue = showPositionInfo;
            }
            if (!string.IsNullOrEmpty(showTitleInfo))
            {
                this.comboBox3.SelectedValue = showTitleInfo;
            }
            if (!string.IsNullOrEmpty(adTypeInfo))
            {
                this.comboBox4.SelectedValue = adTypeInfo;
            }
            if (!string.IsNullOrEmpty(showFontSizeInfo))
            {
                this.comboBox5.SelectedValue = showFontSizeInfo;
            }
            if (!string.IsNullOrEmpty(fpShowDjTypeInfo))
            {
                this.cb_show_dj.SelectedValue = fpShowDjTypeInfo;
            }
            if (!String.IsNullOrEmpty(showWidthInfo))
            {
                this.textBox2.Text = showWidthInfo;
            }
            if (!string.IsNullOrEmpty(showTitle2Info))
            {
                this.textBox1.Text = showTitle2Info;
            }
            // With no stored path, the ad folder defaults to "Advert" under the application base
            // directory.
            this.textBox4.Text = string.IsNullOrEmpty(adPathInfo) ? AppDomain.CurrentDomain.BaseDirectory + "Advert" : adPathInfo;
            if (!string.IsNullOrEmpty(adSwitchInfo))
            {
                this.txtVal.Text = adSwitchInfo;
            }
            // Only an explicit "0" switches the screen off. Any other value, including a missing
            // row, switches it on only when more than one screen is attached. Otherwise neither
            // branch runs, and the designer state (`btnOn` highlighted, `panel1` visible) remains.
            if (fpEnableInfo == "0")
            {
                TabType_Click(this.btnOff, null);
            }
            else
            {
                if(Screen.AllScreens.Count()>1)
                    TabType_Click(this.btnOn, null);
            }
            #region 副屏自助收银
            // Settings for the self-checkout mode; they are read from the same row list.
            var set_type = list.FirstOrDefault(t => t.bm == "self_set_fp_type")?.value;
            var set_screen_type = list.FirstOrDefault(t => t.bm == "self_set_screen_type")?.value; 
            var set_yrzs = list.FirstOrDefault(t => t.bm == "self_set_is_yrzs")?.value;
            var set_paywait = list.FirstOrDefault(t => t.bm == "self_set_paywait")?.value;
            var set_autocancel = list.FirstOrDefault(t => t.bm == "self_set_autocancel")?.value;
            var gwd1 = list.FirstOrDefault(t => t.bm == "self_set_gwd1")?.value;
            var gwd2 = list.FirstOrDefault(t => t.bm == "self_set_gwd2")?.value;
            var gwd3 = list.FirstOrDefault(t => t.bm == "self_set_gwd3")?.value;
            var ffgwd = list.FirstOrDefault(t => t.bm == "self_set_ffgwd")?.value;
            var jjsp = list.FirstOrDefault(t => t.bm == "self_set_jjsp")?.value;
            var barcode = list.FirstOrDefault(t => t.bm == "self_set_barcode")?.value;
            // Only "1" checks a box. Setting `Checked` fires the box's `CheckedChanged` handler
            // when the value changes, which swaps the image; for `cboFFGWD` it also shows or hides
            // the bag table.
            this.cboBarcode.Checked = (barcode == "1");
            this.cboJJSP.Checked = (jjsp == "1");
            this.cboFFGWD.Checked = (ffgwd == "1");
            // Type "1" selects self-checkout mode; any other value, including missing, selects
            // bill display.
            if (set_type == "1")
                cb_input_yyy_on_Click(this.cb_type_self, null);
            else
                cb_input_yyy_on_Click(this.cb_type_show_line, null);
            // "1" selects the horizontal layout (`cb_screen_hp`), anything else the vertical one.
            // The designer hides `cb_screen_hp`, but calling the handler still resizes the
            // preview.
            if (set_screen_type == "1")
                cb_screen_sp_CheckedChanged(cb_screen_hp, null);
            else
                cb_screen_sp_CheckedChanged(cb_screen_sp, null);
            // Bag rows use the format "checked|label text|product bm", for example "1|name
            // (¥1.00/unit)|12345". A value that does not split into exactly three parts is
            // ignored, and the designer defaults stay.
            if (!string.IsNullOrEmpty(gwd1))
            {
                string[] arr = gwd1.Split('|');
                if (arr.Length == 3)
                {
                    this.cb_sack_1.Checked = (arr[0] == "1");
                    this.lbl_sack_1.Text = arr[1];
                    this.lbl_sack_1.Tag = arr[2];
                }
            }
            if (!string.IsNullOrEmpty(gwd2))
            {
                string[] arr = gwd2.Split('|');
                if (arr.Length == 3)
                {
                    this.cb_sack_2.Checked = (arr[0] == "1");
                    this.lbl_sack_2.Text = arr[1];
                    this.lbl_sack_2.Tag = arr[2];
                }
            }
            if (!string.IsNullOrEmpty(gwd3))
            {
                string[] arr = gwd3.Split('|');
                if (arr.Length == 3)
                {
                    this.cb_sack_3.Checked = (arr[0] == "1");
                    this.lbl_sack_3.Text = arr[1];
                    this.lbl_sack_3.Tag = arr[2];
                }
            }
            // The attended-time row has the format "enabled|days|HH:mm|HH:mm", for example
            // "1|1,3,5|09:00|18:00". The days are `Tag` values "1" to "7" of the week labels.
            if (!string.IsNullOrEmpty(set_yrzs))
            {
                var arr = set_yrzs.Split('|');
                if (arr.Length == 4 && arr[0] == "1")
                {
                    flag = true;
                    // `cmbIsYrzs` must be checked before the days are applied, because
                    // `Item_Click` ignores clicks while it is unchecked. Checking it also fires
                    // `btnStartUsing_CheckedChanged`, which sets `flag` as well.
                    cmbIsYrzs.Checked = true;
                    var week = arr[1];
                    if (!String.IsNullOrEmpty(week))
                    {
                        foreach (var item in week.Split(','))
                        {
                            foreach (var labelObj in lblWeekBack.Controls)
                            {
                                if (labelObj is Label label && label.Tag.ToString() == item)
                                {
                                    // `Item_Click` toggles the label, so a day listed twice ends
                                    // up unselected.
                                    Item_Click(label, null);
                                }
                            }
                        }
                    }
                    // Each time part must contain ':'. The save path always writes "hh:mm" built
                    // from the two boxes.
                    this.time_b_hh.Text= arr[2].Split(':')[0];
                    this.time_b_mm.Text= arr[2].Split(':')[1];
                    this.time_e_hh.Text= arr[3].Split(':')[0];
                    this.time_e_mm.Text= arr[3].Split(':')[1];
                }
                else
                {
                    // Reached when the row is disabled or does not have four parts; all time boxes
                    // reset to "00".
                    flag = false;
                    cmbIsYrzs.Checked = false;
                    this.time_b_hh.Text = "00:00:00"; this.time_e_hh.Text = "00:00:00";
                    this.time_b_hh.Text = "00"; this.time_b_mm.Text = "00";
                    this.time_e_hh.Text = "00"; this.time_e_mm.Text = "00";
                }
            }
            if (!string.IsNullOrEmpty(set_paywait))
            {
                // `Convert.ToDecimal` throws on non-numeric text. Assigning `Value` outside the
                // control's range (-1000 to 1000 in the designer) throws
                // `ArgumentOutOfRangeException`.
                this.seconds.Value = Convert.ToDecimal(set_paywait);
            }
            if (!string.IsNullOrEmpty(set_autocancel))
            {
                this.autocancel.Value = Convert.ToDecimal(set_autocancel); 
            }
            #endregion
        }

        /// <summary>
        /// Replaces the static `_FrmSetting` with a new `FrmSetting` before redirecting, so the
        /// settings page is shown as a freshly built instance.
        /// </summary>
        private void btnGoback_Click(object sender, EventArgs e)
        {

            var main = new MainController();
            MainController._FrmSetting = new FrmSetting();
            main.FrmMain.Redirect(main.FrmSetting);
        }

        /// <summary>
        /// `panel1.Visible` is the enable state. `btnSave_Click` later reads it as `fp_enable`, so
        /// this method is what actually switches the screen on or off. Any sender other than
        /// `btnOn` counts as off.
        /// </summary>
        private void TabType_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.btnOn))
            {
                this.btnOn.BackColor = Color.FromArgb(30, 180, 152);
                this.btnOn.ForeColor = Color.White;
                this.btnOff.BackColor = Color.White;
                this.btnOff.ForeColor = Color.FromArgb(107, 107, 107);
                this.panel1.Visible = true;
            }
            else
            {
                this.btnOff.BackColor = Color.FromArgb(30, 180, 152);
                this.btnOff.ForeColor = Color.White;
                this.btnOn.BackColor = Color.White;
                this.btnOn.ForeColor = Color.FromArgb(107, 107, 107);
                this.panel1.Visible = false;
            }
        }
        /// <summary>
        /// A failed parse leaves 0, so non-numeric text becomes "1". The caret is moved to the end
        /// of the new text.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            Int32.TryParse(this.txtVal.Text, out int val);
            val++;
            this.txtVal.Text = val.ToString();
            this.txtVal.Select(txtVal.TextLength, 0);
        }

        /// <summary>
        /// Never goes below 1. A value of 1, or unparsable text (parsed as 0), leaves the box
        /// unchanged.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            Int32.TryParse(this.txtVal.Text, out int val);
            if (val > 1)
            {
                val--;
                this.txtVal.Text = val.ToString();
                this.txtVal.Select(txtVal.TextLength, 0);
            }
        }
        /// <summary>
        /// Checks only the files directly in the chosen folder (`GetFiles` without recursion). The
        /// first oversized file shows a message and returns before `textBox4` is updated.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            var path = new FolderBrowserDialog();
            path.Description = "请选择文件路径";
            if (path.ShowDialog() == DialogResult.OK)
            {
                string folder = path.SelectedPath;
                DirectoryInfo theFolder = new DirectoryInfo(folder);
                FileInfo[] fileInfo = theFolder.GetFiles();
                // `SelectedValue` is the string code from the dictionary; "2" is the media type.
                if (this.comboBox4.SelectedValue.Equals("2"))//媒体
                {
                    foreach (FileInfo info in fileInfo)
                    {
                        FileInfo info2 = new FileInfo(info.FullName);
                        // 5242880 bytes is 5 × 1024 × 1024; only .mp4 files are size-checked in
                        // media mode.
                        if (info2.Extension.ToLower() == ".mp4" && info2.Length > 5242880)
                        {
                            using (Messages frm = new Messages("媒体文件不能超过5M", false))
                            {
                                frm.ShowDialog();
                            }
                            return;
                        }
                    }
                }
                else//图片
                {
                    foreach (FileInfo info in fileInfo)
                    {
                        FileInfo info2 = new FileInfo(info.FullName);
                        if (info2.Extension == ".jpg" || info2.Extension == ".gif" || info2.Extension == ".bmp" || info2.Extension == ".png")
                        {
                            // The limit here is 2 × 1024 × 1024 = 2097152 bytes.
                            if (info2.Length > 2 * 1024 * 1024)
                            {
                                using (Messages frm = new Messages("单张图片不能超过500K", false))
                                {
                                    frm.ShowDialog();
                                }
                                return;
                            }
                        }
                    }
                }
                this.textBox4.Text = folder;
            }
        }

        /// <summary>
        /// Saves one of two setting groups, depending on which mode radio is checked. `e` is null
        /// when called from `btnPreview_Click`; that only suppresses the final success or failure
        /// message.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            #region 副屏2
            if (this.cb_type_show_line.Checked)
            {
                // Unparsable text gives 0. A negative value is also written back to the box as
                // "0". Both then fail the 300 px minimum, for example "-5" becomes "0" and is
                // rejected.
                int.TryParse(this.textBox2.Text, out int showWidth);
                if (showWidth < 0)
                {
                    this.textBox2.Text = "0";
                    showWidth = 0;
                }
                if (showWidth < 300)
                {
                    // This message and the screen-count one below show even when `e` is null, so
                    // preview also reports these rejections.
                    using (Messages frm = new Messages("账单宽度最小300px", false))
                    {
                        frm.ShowDialog();
                    }
                    return;
                }
                // Enabling is refused when only one screen is attached; saving as disabled is
                // always allowed.
                var fp_enable = this.panel1.Visible ? "1" : "0";
                if (Screen.AllScreens.Count() <= 1 && fp_enable == "1")
                {
                    using (Messages frm = new Messages("未检测到副屏,不能启用副屏", false))
                    {
                        frm.ShowDialog();
                    }
                    return;
                }
                var vicechannel = this.comboBox1.SelectedValue.ToString();
                var showPosition = this.comboBox2.SelectedValue.ToString();
                var showWidth2 = showWidth.ToString();
                var showTitle = this.comboBox3.SelectedValue.ToString();
                var showTitle2 = this.textBox1.Text;
                var showAdType = this.comboBox4.SelectedValue.ToString();
                var showAdPath = this.textBox4.Text;
                var showADSwitch = this.txtVal.Text;
                var showFontSize = this.comboBox5.SelectedValue.ToString();
                var fp_show_dj = this.cb_show_dj.SelectedValue.ToString();
                //保存副屏设置
                var list = new List<Ts_Local>()
                {
                    new Ts_Local{bm="self_set_fp_type",value=this.cb_type_show_line.Checked?"0":"1"},
                    new Ts_Local{bm="fp_enable",value=fp_enable},
                    new Ts_Local{bm="fp_style",value=vicechannel},
                    new Ts_Local{bm="fp_zd_align",value=showPosition},
                    new Ts_Local{bm="fp_zd_width",value=showWidth2},
                    new Ts_Local{bm="fp_title_show",value=showTitle},
                    new Ts_Local{bm="fp_title_content",value=showTitle2},
                    new Ts_Local{bm="fp_ad_type",value=showAdType},
                    new Ts_Local{bm="fp_ad_path",value=showAdPath},
                    new Ts_Local{bm="fp_ad_switch_time",value=showADSwitch},
                    new Ts_Local{bm="fp_zd_fontsize",value=showFontSize},
                    new Ts_Local{bm="fp_show_dj",value=fp_show_dj},
                };
                // `Add` returns a count; any value above 0 is reported as success.
                var rnt = new Ts_LocalBLL().Add(list);
                if (e != null)
                {
                    if (rnt > 0)
                    {
                        using (Messages frm = new Messages("保存成功", false))
                        {
                            frm.ShowDialog();
                        }
                    }
                    else
                    {
                        using (Messages frm = new Messages("保存失败", false))
                        {
                            frm.ShowDialog();
                        }
                    }
                }
                #region 重启副屏程序  
                // Reopens the second-screen program after every save in this mode, whatever `rnt`
                // was, including saves made for a preview.
                var hardware = new HardwareHandle();
                hardware.OpenViceSceeen();
                #endregion
            }
            #endregion
            #region 副屏1
            else
            {
                // Self-checkout branch. It validates the inputs first and returns on the first
                // failure, so nothing is written unless every check passes.
                var localBll = new Ts_LocalBLL();
                //保存一机多屏设置
                var week = string.Empty;
                // A day counts as selected when its back colour is the highlight set by
                // `Item_Click`. With Monday and Wednesday selected, `week` builds as ",1,3" and
                // then has its leading comma removed to give "1,3".
                foreach (var labelObj in lblWeekBack.Controls)
                {
                    if (labelObj is Label label && label.BackColor == Color.FromArgb(30, 180, 152))
                    {
                        week += "," + label.Tag.ToString();
                    }
                }
                if (!string.IsNullOrEmpty(week))
                    week = week.Remove(0, 1);
                // Pay wait must be 10–120 seconds. The control itself allows -1000 to 1000, so
                // this check is the only bound.
                var t1 = seconds.Value;
                if (t1 < 10 || t1 > 120)
                {
                    using (Messages frm = new Messages("支付最长的等待为(10~120)秒", true, false, null, null, 5, true))
                    {
                        frm.ShowDialog(this);
                    }
                    return;
                }
                var t2 = autocancel.Value;
                // The auto-cancel time must be 60–600 seconds.
                if (t2 < 60 || t2 > 600)
                {
                    using (Messages frm = new Messages("自动取消交易为(60~600)秒", true, false, null, null, 5, true))
                    {
                        frm.ShowDialog(this);
                    }
                    return;
                }
                // Empty time boxes become "00". Other text is not validated; it is joined as-is
                // into "hh:mm".
                if (string.IsNullOrEmpty(time_b_hh.Text)) time_b_hh.Text = "00";
                if (string.IsNullOrEmpty(time_b_mm.Text)) time_b_mm.Text = "00";
                if (string.IsNullOrEmpty(time_e_hh.Text)) time_e_hh.Text = "00";
                if (string.IsNullOrEmpty(time_e_mm.Text)) time_e_mm.Text = "00";
                var time_b= time_b_hh.Text + ":" + time_b_mm.Text;
                var time_e = time_e_hh.Text + ":" + time_e_mm.Text;
                // With paid bags enabled, every checked bag must have a product chosen, which
                // shows as text in its label.
                if (cboFFGWD.Checked)
                {
                    if ((cb_sack_1.Checked && string.IsNullOrEmpty(lbl_sack_1.Text)) || (cb_sack_2.Checked && string.IsNullOrEmpty(lbl_sack_2.Text)) || (cb_sack_3.Checked && string.IsNullOrEmpty(lbl_sack_3.Text)))
                    {
                        using (Messages frm = new Messages("请设置购物袋", true, false, null, null, 5, true))
                        {
                            frm.ShowDialog(this);
                        }
                        return;
                    }
                }
                // `Visible` also depends on the parent panels, which are shown in this mode. At
                // least one bag must be checked.
                if (cboFFGWD.Visible && cboFFGWD.Checked)
                {
                    if (!cb_sack_1.Checked && !cb_sack_2.Checked && !cb_sack_3.Checked)
                    {
                        using (Messages frm = new Messages("请设置购物袋", true, false, null, null, 5, true))
                        {
                            frm.ShowDialog(this);
                        }
                        return;
                    }
                }
                // The values use the same encodings the constructor parses.
                var list = new List<Ts_Local>()
                { 
                    new Ts_Local{bm="self_set_fp_type",value=this.cb_type_self.Checked?"1":"0"},
                    new Ts_Local{bm="self_set_screen_type",value=this.cb_screen_sp.Checked?"0":"1"},
                    new Ts_Local{bm="self_set_barcode",value=cboBarcode.Checked?"1":"0"},
                    new Ts_Local{bm="self_set_jjsp",value=cboJJSP.Checked?"1":"0"},
                    new Ts_Local{bm="self_set_ffgwd",value=cboFFGWD.Checked?"1":"0"}
                };
                // Writes the three-part "checked|text|bm" format that the constructor splits on
                // '|'.
                list.Add(new Ts_Local { bm = "self_set_gwd1", value = (cb_sack_1.Checked? "1":"0")+"|"+lbl_sack_1.Text+"|"+lbl_sack_1.Tag+"" ?? ""});
                list.Add(new Ts_Local { bm = "self_set_gwd2", value = (cb_sack_2.Checked ? "1" : "0") + "|" + lbl_sack_2.Text + "|" + lbl_sack_2.Tag + "" ?? "" });
                list.Add(new Ts_Local { bm = "self_set_gwd3", value = (cb_sack_3.Checked ? "1" : "0") + "|" + lbl_sack_3.Text + "|" + lbl_sack_3.Tag + "" ?? "" });
                // Uses `flag` instead of reading the checkbox; both are kept in step by
                // `btnStartUsing_CheckedChanged`.
                list.Add(new Ts_Local { bm = "self_set_is_yrzs", value = (flag ? "1" : "0") +"|"+ week +"|"+ time_b +"|"+ time_e });
                list.Add(new Ts_Local { bm = "self_set_paywait", value = t1.ToString() });
                list.Add(new Ts_Local { bm = "self_set_autocancel", value = t2.ToString() });
                var rnt = localBll.Add(list);
                // Runs after the settings rows are saved. Its outcome does not affect the message,
                // which reflects only `rnt`.
                SaveFunc();
                if (e != null)
                {
                    if (rnt > 0)
                    {
                        using (Messages frm = new Messages("保存成功,重启系统生效", false))
                        {
                            frm.ShowDialog();
                        }
                    }
                    else
                    {
                        using (Messages frm = new Messages("保存失败", false))
                        {
                            frm.ShowDialog();
                        }
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Mirrors the bag choices into shop parameters only while paid bags are enabled. Each bag
        /// row uses its title label's fixed `Tag` code as `id` and `parmcode`, and the chosen
        /// product `bm` as `parmvalue`. Checked bags are added and unchecked ones deleted. With
        /// `cboFFGWD` unchecked, no shop parameter rows are touched.
        /// </summary>
        private void SaveFunc()
        {
            var psBll = new Ts_Parm_ShopBLL();
            if (cboFFGWD.Checked)
            {
                if (cb_sack_1.Checked)
                {
                    var modelgwd = new Ts_Parm_Shop()
                    {
                        id = lbl_title_sack_1.Tag+"",
                        parmcode = lbl_title_sack_1.Tag+"",
                        parmname = lbl_sack_1.Text,
                        parmvalue = lbl_sack_1.Tag+""
                    };
                    psBll.Add(modelgwd);
                }
                else
                {
                    var modelgwd = new Ts_Parm_Shop() { id = lbl_title_sack_1.Tag + "", parmcode = lbl_title_sack_1.Tag + "", parmname = lbl_sack_1.Text, parmvalue = lbl_sack_1.Tag + "" };
                    psBll.Delete(modelgwd);
                }
                if (cb_sack_2.Checked)
                {
                    var modelgwd = new Ts_Parm_Shop()
                    {
                        id = lbl_title_sack_2.Tag + "",
                        parmcode = lbl_title_sack_2.Tag + "",
                        parmname = lbl_sack_2.Text,
                        parmvalue = lbl_sack_2.Tag + ""
                    };
                    psBll.Add(modelgwd);
                }
                else
                {
                    var modelgwd = new Ts_Parm_Shop() { id = lbl_title_sack_2.Tag + "", parmcode = lbl_title_sack_2.Tag + "", parmname = lbl_sack_2.Text, parmvalue = lbl_sack_2.Tag + "" };
                    psBll.Delete(modelgwd);
                }
                if (cb_sack_3.Checked)
                {
                    var modelgwd = new Ts_Parm_Shop()
                    {
                        id = lbl_title_sack_3.Tag + "",
                        parmcode = lbl_title_sack_3.Tag + "",
                        parmname = lbl_sack_3.Text,
                        parmvalue = lbl_sack_3.Tag + ""
                    };
                    psBll.Add(modelgwd);
                }
                else
                {
                    var modelgwd = new Ts_Parm_Shop() { id = lbl_title_sack_3.Tag + "", parmcode = lbl_title_sack_3.Tag + "", parmname = lbl_sack_3.Text, parmvalue = lbl_sack_3.Tag + "" };
                    psBll.Delete(modelgwd);
                }
            }
        }
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Moves focus to the preview button before saving.
            this.btnPreview.Focus();
            // Saves without the final message, since `e` is null, so the preview reads the
            // settings just written.
            btnSave_Click(null, null);
            // Repeats the width check because a rejected save returns silently to this caller. A
            // width below 300 skips the preview, for example "250".
            int.TryParse(this.textBox2.Text, out int showWidth);
            if (showWidth < 300)
            {
                return;
            }
            var viceScreen = new FrmViceScreenPreview();
            viceScreen.ShowDialog(this);
        }

        /// <summary>
        /// The dock follows the displayed item text: any text containing 左边 docks the bill mock
        /// left, and every other item docks it right.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.Text.ToString().Contains("左边"))
            {
                this.label18.Dock = DockStyle.Left;
            }
            else
            {
                this.label18.Dock = DockStyle.Right;
            }
        }

        /// <summary>
        /// Any item text containing 全屏 hides the bill mock; every other item shows it.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.Text.ToString().Contains("全屏"))
            {
                this.label18.Visible = false;
            }
            else
            {
                this.label18.Visible = true;
            }
        }

        /// <summary>
        /// Makes the two mode checkboxes act as a radio pair. A click has already toggled
        /// `Checked`, so both values are forced here. `cb_type_show_line` shows the bill settings
        /// and the preview button; any other sender selects self-checkout.
        /// </summary>
        private void cb_input_yyy_on_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.cb_type_show_line))
            {
                this.cb_type_show_line.Checked = true;
                this.cb_type_self.Checked = false;
                this.cb_type_show_line.Image = Properties.Resources.btn_radio_on;
                this.cb_type_self.Image = Properties.Resources.btn_radio;
                this.panel_self.Visible = false;
                this.container.Visible = this.btnPreview.Visible = true;
            }
            else
            {
                this.cb_type_self.Checked = true;
                this.cb_type_show_line.Checked = false;
                this.cb_type_self.Image = Properties.Resources.btn_radio_on;
                this.cb_type_show_line.Image = Properties.Resources.btn_radio;
                this.panel_self.Visible = true;
                this.container.Visible = this.btnPreview.Visible = false;
            }
        }

        /// <summary>
        /// Draws a 1 px border; width and height are reduced by 1 so the right and bottom edges
        /// fall inside the panel.
        /// </summary>
        private void panel5_Paint(object sender, PaintEventArgs e)
        {
            Pen clipboardHtmlFormatP = new Pen(Color.FromArgb(215, 215, 215), 1);
            clipboardHtmlFormatP.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            e.Graphics.DrawRectangle(clipboardHtmlFormatP, 0, 0, this.panel5.Width - 1, this.panel5.Height - 1);
        }

        /// <summary>
        /// Forces the orientation pair like a radio and resizes the preview frame: vertical is
        /// 344×445 and horizontal 444×345. `panel7` is inset 3 px on each side. The frame is
        /// centred in `panel6` (542×482) with integer division, so vertical lands at ((542−344)/2,
        /// (482−445)/2) = (99, 18) and horizontal at (49, 68).
        /// </summary>
        private void cb_screen_sp_CheckedChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.cb_screen_sp))
            {
                this.cb_screen_sp.Checked = true;
                this.cb_screen_hp.Checked = false;
                this.cb_screen_sp.Image = Properties.Resources.btn_radio_on;
                this.cb_screen_hp.Image = Properties.Resources.btn_radio;
                xPanel12.Size = new Size(344, 445);
                panel7.Size = new Size(xPanel12.Width - 3 * 2, xPanel12.Height - 3 * 2);
                this.xPanel12.Location = new Point((panel6.Width - xPanel12.Width) / 2, (panel6.Height - xPanel12.Height) / 2);
            }
            else
            {
                this.cb_screen_hp.Checked = true;
                this.cb_screen_sp.Checked = false;
                this.cb_screen_hp.Image = Properties.Resources.btn_radio_on;
                this.cb_screen_sp.Image = Properties.Resources.btn_radio;
                xPanel12.Size = new Size(444, 345);
                panel7.Size = new Size(xPanel12.Width - 3 * 2, xPanel12.Height - 3 * 2);
                this.xPanel12.Location = new Point((panel6.Width - xPanel12.Width) / 2, (panel6.Height - xPanel12.Height) / 2);
            }
        }
        /// <summary>
        /// When checked, the strip takes the highlight colour but each day's back colour is kept.
        /// When unchecked, every day's back colour is reset, which clears all selected days, since
        /// selection is read from that colour.
        /// </summary>
        private void btnStartUsing_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cmbIsYrzs.Checked)
            {
                this.cmbIsYrzs.Image = Properties.Resources.btn_check_on;
                lblWeekBack.BackColor = Color.FromArgb(30, 180, 152);
                foreach (Label label in lblWeekBack.Controls)
                {
                    label.ForeColor = Color.FromArgb(30, 180, 152);
                }
                flag = true;
            }
            else
            {
                this.cmbIsYrzs.Image = Properties.Resources.btn_check_off;
                lblWeekBack.BackColor = Color.FromArgb(228, 228, 228);
                foreach (Label label in lblWeekBack.Controls)
                {
                    label.BackColor = Color.FromArgb(242, 242, 242);
                    label.ForeColor = Color.FromArgb(174, 174, 174);
                }
                flag = false;
            }
        }

        /// <summary>
        /// Mirrors `cmbIsYrzs` and is saved as the first field of `self_set_is_yrzs`.
        /// </summary>
        private bool flag = false;
        /// <summary>
        /// Wires `Item_Click` to every week label. The constructor runs earlier and calls
        /// `Item_Click` directly, so it does not depend on this wiring.
        /// </summary>
        private void FrmSettingVicescreen_Load(object sender, EventArgs e)
        {
            foreach (var weeklabel in lblWeekBack.Controls)
            {
                (weeklabel as Control).Click += new EventHandler(Item_Click);
            }
        }
        /// <summary>
        /// Ignores clicks while attended time is off. Otherwise it toggles between selected
        /// (highlight back, white text) and unselected (light back, highlight text); only the
        /// selected back colour is read on save.
        /// </summary>
        private void Item_Click(object sender, EventArgs e)
        {
            if (!cmbIsYrzs.Checked) return;
            Control ctrl = sender as Control;
            if (ctrl.BackColor==Color.FromArgb(30, 180, 152))
            {
                ctrl.BackColor = Color.FromArgb(242, 242, 242);
                ctrl.ForeColor = Color.FromArgb(30, 180, 152);
            }
            else
            {
                ctrl.BackColor = Color.FromArgb(30, 180, 152);
                ctrl.ForeColor = Color.FromArgb(255, 255, 255);
            }
        }
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by `cboBarcode` and `cboJJSP`; only the check image changes.
            var checkBox = sender as CheckBox;
            if (checkBox.Checked)
            {
                checkBox.Image = Properties.Resources.btn_check_on;
            }
            else
            {
                checkBox.Image = Properties.Resources.btn_check_off;
            }
        }
        private void cn_set_sack_CheckedChanged(object sender, EventArgs e)
        {

            // Shows the bag table only while paid bags are checked.
            var checkBox = sender as CheckBox;
            if (checkBox.Checked)
            {
                checkBox.Image = Properties.Resources.btn_check_on;
                this.tableLayoutPanel1.Visible = true;
            }
            else
            {
                checkBox.Image = Properties.Resources.btn_check_off;
                this.tableLayoutPanel1.Visible = false;
            }
        }

        /// <summary>
        /// One handler for both arrows of the start time. The minutes change only while the minute
        /// box has focus; otherwise the hours change. At a limit (0–59 for minutes, 0–23 for hours)
        /// it returns unchanged, so "23" up stays "23", while "09" up becomes "10". Unparsable text
        /// counts as 0.
        /// </summary>
        private void lbl_btime_up_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lbl_btime_up))
            {
                if (this.time_b_mm.Focused)
                {
                    Int32.TryParse(this.time_b_mm.Text, out int val);
                    val += 1;
                    if (val > 59) return;
                    this.time_b_mm.Text = val.ToString().PadLeft(2, '0');
                }
                else
                {
                    Int32.TryParse(this.time_b_hh.Text, out int val);
                    val += 1;
                    if (val > 23) return;
                    this.time_b_hh.Text = val.ToString().PadLeft(2, '0');
                }
            }
            else
            {
                if (this.time_b_mm.Focused)
                {
                    Int32.TryParse(this.time_b_mm.Text, out int val);
                    val -= 1;
                    if (val < 0) return;
                    this.time_b_mm.Text = val.ToString().PadLeft(2, '0');
                }
                else
                {
                    Int32.TryParse(this.time_b_hh.Text, out int val);
                    val -= 1;
                    if (val < 0) return;
                    this.time_b_hh.Text = val.ToString().PadLeft(2, '0');
                }
            }
        }
        /// <summary>
        /// Same stepping and limits as `lbl_btime_up_Click`, applied to the end-time boxes.
        /// </summary>
        private void lbl_etime_up_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lbl_etime_up))
            {
                if (this.time_e_mm.Focused)
                {
                    Int32.TryParse(this.time_e_mm.Text, out int val);
                    val += 1;
                    if (val > 59) return;
                    this.time_e_mm.Text = val.ToString().PadLeft(2, '0');
                }
                else
                {
                    Int32.TryParse(this.time_e_hh.Text, out int val);
                    val += 1;
                    if (val > 23) return;
                    this.time_e_hh.Text = val.ToString().PadLeft(2, '0');
                }
            }
            else
            {
                if (this.time_e_mm.Focused)
                {
                    Int32.TryParse(this.time_e_mm.Text, out int val);
                    val -= 1;
                    if (val < 0) return;
                    this.time_e_mm.Text = val.ToString().PadLeft(2, '0');
                }
                else
                {
                    Int32.TryParse(this.time_e_hh.Text, out int val);
                    val -= 1;
                    if (val < 0) return;
                    this.time_e_hh.Text = val.ToString().PadLeft(2, '0');
                }
            }
        }

        /// <summary>
        /// 勾选购物袋
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_sack_1_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the three bag checkboxes. It switches the matching select button between
            // the active colour and grey; `btn_select_1_Click` reads the checkbox state itself,
            // not this colour.
            var checkBox = sender as CheckBox;
            if (checkBox.Checked)
            {
                checkBox.Image = Properties.Resources.check_on;
                if (checkBox.Equals(cb_sack_1))
                {
                    btn_select_1.BackColor = Color.FromArgb(30, 180, 152);
                    btn_select_1.ForeColor = Color.White;
                }
                else if (checkBox.Equals(cb_sack_2))
                {
                    btn_select_2.BackColor = Color.FromArgb(30, 180, 152);
                    btn_select_2.ForeColor = Color.White;
                }
                else if (checkBox.Equals(cb_sack_3))
                {
                    btn_select_3.BackColor = Color.FromArgb(30, 180, 152);
                    btn_select_3.ForeColor = Color.White;
                }
            }
            else
            {
                checkBox.Image = Properties.Resources.check_off;
                if (checkBox.Equals(cb_sack_1))
                {
                    btn_select_1.BackColor = Color.FromArgb(228, 228, 228);
                    btn_select_1.ForeColor = Color.FromArgb(121, 121, 154);
                }
                else if (checkBox.Equals(cb_sack_2))
                {
                    btn_select_2.BackColor = Color.FromArgb(228, 228, 228);
                    btn_select_2.ForeColor = Color.FromArgb(121, 121, 154);
                }
                else if (checkBox.Equals(cb_sack_3))
                {
                    btn_select_3.BackColor = Color.FromArgb(228, 228, 228);
                    btn_select_3.ForeColor = Color.FromArgb(121, 121, 154);
                }
            }
        }

        /// <summary>
        /// 选择购物袋
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_select_1_Click(object sender, EventArgs e)
        {
            // Takes the index from the sender's name suffix, for example "btn_select_2" gives "2".
            // It then finds `cb_sack_2` and `lbl_sack_2` anywhere inside the table, since `Find`
            // searches nested panels.
            var name = (sender as Control).Name;
            var txt1 = this.tableLayoutPanel1.Controls.Find("cb_sack_" + name.Split('_').LastOrDefault(), true).FirstOrDefault() as CheckBox;
            var txt2 = this.tableLayoutPanel1.Controls.Find("lbl_sack_" + name.Split('_').LastOrDefault(), true).FirstOrDefault() as Label;
            // Choosing a product is allowed only for a checked bag.
            if (!txt1.Checked)
            {
                return;
            }
            using (FrmShopspList form = new FrmShopspList(null, false, false, false, true,false))
            {
                form.ShowDialog(this);
                if (form.DialogResult == DialogResult.OK && form._listsptj2.Count > 0)
                {
                    var list = form._listsptj2;
                    if (list.Count <= 0) return;
                    // Only the first selected product is used. The label shows "name
                    // (¥price/unit)", and `Tag` keeps the product `bm`, which `SaveFunc` stores as
                    // `parmvalue` and the save writes as the third field.
                    var first = list.FirstOrDefault();
                    txt2.Text =string.Format("{0} (¥{1}/{2})", first.mc, first.dj_ls.Digit(_dj_digit), first.dw);
                    txt2.Tag = first.bm;
                }
            } 
        }
    }
}
