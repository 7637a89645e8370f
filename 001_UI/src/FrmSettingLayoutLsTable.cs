/*
 * Edits one table template, loaded from a JSON file under the program's CustomLayout\Table folder
 * or passed in by the caller. The form shows the template's name, theme, detail font size, row
 * height and colours, and writes the edited values back before saving it as <name>.json. Save
 * handles renames by checking for a name clash and removing the old file. The save button and the
 * column-settings page both run Save, then raise TransfEvent so the caller can refresh.
 */
using Model.Other;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 键盘模板（LsTableBuild）设置：模板名称、主题、明细字体与行高、颜色，明细列在 FrmSettingLayoutTableTicket 设置；
    /// 保存到 CustomLayout\Table\&lt;名称&gt;.json
    /// </summary>
    public partial class FrmSettingLayoutLsTable : FormBase
    {
        public delegate void TransfDelegate();
        /// <summary>
        /// 保存后通知打开本页的界面刷新模板列表
        /// </summary>
        public event TransfDelegate TransfEvent;

        private const string _folder = @"CustomLayout\Table\";
        /// <summary>
        /// Empty means the template has no file yet; Save sets it to the name just written.
        /// </summary>
        private string _jsonname = "";
        private Jsontemplate_Table _jsontemplate;

        /// <summary>
        /// jsonname 为模板文件名（不含 .json），为空表示新建；传入 jsontemplate 时不再读文件
        /// </summary>
        public FrmSettingLayoutLsTable(string jsonname = "", Jsontemplate_Table jsontemplate = null)
        {
            InitializeComponent();
            this.Name = "FrmSetting";
            _jsonname = jsonname ?? "";
            _jsontemplate = jsontemplate;
        }

        private void FrmSettingLayoutLsTable_Load(object sender, EventArgs e)
        {
            if (_jsontemplate == null)
            {
                // An empty name or an empty file both give a fresh default template.
                string jsonstr = _jsonname == "" ? "" : JsonUtil.Readjson(_folder, _jsonname + ".json");
                _jsontemplate = string.IsNullOrEmpty(jsonstr) ? new Jsontemplate_Table() : JsonConvert.DeserializeObject<Jsontemplate_Table>(jsonstr);
            }
            // Keys are the localized labels shown to the user; values are the fixed strings stored
            // in the template.
            Dictionary<string, string> themes = new Dictionary<string, string>() { { LangUtil.GetLanguageText("白色"), "white" }, { LangUtil.GetLanguageText("黑色"), "black" } };
            cb_theme.DataSource = new BindingSource(themes, null);
            cb_theme.DisplayMember = "Key";
            cb_theme.ValueMember = "Value";
            bindData();
        }

        private void bindData()
        {
            // A new template shows its stored name followed by a 14-digit timestamp, so repeated
            // new templates start with distinct names.
            txt_name.Text = _jsonname == "" ? _jsontemplate.template_name + DateTime.Now.ToString("yyyyMMddHHmmss") : _jsontemplate.template_name;
            cb_theme.SelectedValue = string.IsNullOrEmpty(_jsontemplate.theme_color) ? "white" : _jsontemplate.theme_color.ToLower();
            // Stored values are clamped to the control limits, because setting Value outside
            // Minimum..Maximum throws. A font size of 50 shows as 40, and a row height of 10 shows
            // as 24.
            num_font_size.Value = Math.Min(num_font_size.Maximum, Math.Max(num_font_size.Minimum, (decimal)_jsontemplate.ticket_Area.font_size));
            num_height.Value = Math.Min(num_height.Maximum, Math.Max(num_height.Minimum, _jsontemplate.ticket_Area.height));
            btn_font_color.BackColor = ToColor(_jsontemplate.ticket_Area.font_color, Color.Black);
            btn_select_color.BackColor = ToColor(_jsontemplate.ticket_Area.select_color, Color.FromArgb(-3869209));
        }

        private static Color ToColor(string value, Color def)
        {
            try
            {
                // Any value ColorTranslator cannot parse falls back to def instead of stopping the
                // form from loading.
                return string.IsNullOrEmpty(value) ? def : ColorTranslator.FromHtml(value);
            }
            catch
            {
                return def;
            }
        }

        /// <summary>
        /// 界面上的值写回模板
        /// </summary>
        private void getData()
        {
            _jsontemplate.template_name = txt_name.Text.Trim();
            _jsontemplate.theme_color = cb_theme.SelectedValue?.ToString() ?? "white";
            _jsontemplate.ticket_Area.font_size = (float)num_font_size.Value;
            _jsontemplate.ticket_Area.height = (int)num_height.Value;
            // Colours are stored as the decimal string of the ARGB integer.
            _jsontemplate.ticket_Area.font_color = btn_font_color.BackColor.ToArgb().ToString();
            _jsontemplate.ticket_Area.select_color = btn_select_color.BackColor.ToArgb().ToString();
        }

        private void btn_color_Click(object sender, EventArgs e)
        {
            Control btn = sender as Control;
            using (ColorDialog dialog = new ColorDialog() { Color = btn.BackColor })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    btn.BackColor = dialog.Color;
                }
            }
        }

        /// <summary>
        /// 保存模板文件：新建或改名时检查重名，改名时删除旧文件
        /// </summary>
        private bool Save()
        {
            getData();
            string name = _jsontemplate.template_name;
            // The name becomes a file name, so characters that are invalid in file names are
            // refused before any file is touched.
            if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                using (Messages frm = new Messages("请输入正确的模板名称", true)) { frm.ShowDialog(this); }
                return false;
            }
            try
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory + _folder;
                // When the name is unchanged, the existing file is overwritten. Otherwise a clash
                // with another file stops the save before the old file is deleted.
                if (name != _jsonname)
                {
                    if (File.Exists(dir + name + ".json"))
                    {
                        using (Messages frm = new Messages("模板名称重复!", true)) { frm.ShowDialog(this); }
                        return false;
                    }
                    if (_jsonname != "" && File.Exists(dir + _jsonname + ".json"))
                    {
                        File.Delete(dir + _jsonname + ".json");
                    }
                }
                JsonUtil.Writejson(_folder, name + ".json", JsonConvert.SerializeObject(_jsontemplate, ""));
                // Remembering the written name makes the next save under the same name skip the
                // clash check.
                _jsonname = name;
                return true;
            }
            catch (Exception ex)
            {
                // Failures are logged and reported as false, so callers do not raise TransfEvent.
                Log.Info(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 明细列设置：列设置页保存后把模板写入文件，再以文件名重开本页
        /// </summary>
        private void label_xp_set_Click(object sender, EventArgs e)
        {
            getData();
            // An unsaved template is passed on under the name typed in the box.
            string name = _jsonname == "" ? txt_name.Text.Trim() : _jsonname;
            MainController._FrmSettingLayoutLsTable = this;
            FrmSettingLayoutTableTicket frm = new FrmSettingLayoutTableTicket(name, _jsontemplate);
            // The column page's event is what saves the template here. Column edits are written to
            // disk together with this form's current values, then announced to this form's own
            // listener.
            frm.TransfEvent += delegate ()
            {
                if (Save())
                {
                    TransfEvent?.Invoke();
                }
            };
            new MainController().FrmMain.Redirect(frm);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!Save()) return;
            TransfEvent?.Invoke();
            using (Messages frm = new Messages("保存成功", true)) { frm.ShowDialog(this); }
            Exit_Click(null, null);
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            MainController mainController = new MainController();
            mainController.FrmMain.Redirect(mainController.FrmSettingLayout);
        }
    }
}
