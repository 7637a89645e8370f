/*
 * Lets the user choose a label printer, a copy count and a default label template, and stores them
 * as print config row "400". It also lists label templates in a grid with add, edit, delete and
 * print actions. On load, built-in templates are imported and installed printers are listed.
 * BindData then fills the grid and the template combo from one shared list, and only after that is
 * the saved config applied. Every navigation goes through Redirect.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 标签设置：标签打印机（打印配置 400）、默认标签、标签模板的新增/编辑/删除和商品标签打印
    /// </summary>
    public partial class FrmSettingLabel : FormBase
    {
        /// <summary>
        /// 标签打印机的打印配置 id
        /// </summary>
        private const string _config_id = "400";
        private Ts_LabelFormatBLL _labelFormatBLL = new Ts_LabelFormatBLL();
        private Ts_Print_ConfigBLL _configBLL = new Ts_Print_ConfigBLL();
        /// <summary>
        /// The single list behind both the grid and the template combo; BindData replaces it, and
        /// printing falls back to its first entry.
        /// </summary>
        private List<Ts_LabelFormat> _list = new List<Ts_LabelFormat>();

        public FrmSettingLabel()
        {
            InitializeComponent();
            this.Name = "FrmSetting";
            dgvLabels.AutoGenerateColumns = false;
            dgvLabels.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "Name", HeaderText = "标签名称", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgvLabels.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "Width", HeaderText = "宽", Width = 100 });
            dgvLabels.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "Height", HeaderText = "高", Width = 100 });
            dgvLabels.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "Column_num", HeaderText = "列数", Width = 100 });
        }

        private void FrmSettingLabel_Load(object sender, EventArgs e)
        {
            // 第一次进入时写入内置的标签模板
            _labelFormatBLL.importDefaultLable();
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                cb_printer.Items.Add(printer);
            }
            // Must run before the config is applied, so cb_template already has its Key/Value
            // items when SelectedValue is set.
            BindData();
            Ts_Print_Config config = _configBLL.Get(a => a.id == _config_id).FirstOrDefault();
            if (config != null)
            {
                cb_printer.Text = config.printername;
                cb_template.SelectedValue = config.id_template ?? "";
                // Clamped because NumericUpDown throws on out-of-range values: a stored 0 becomes
                // the Minimum of 1, and 250 becomes the default Maximum of 100.
                num_count.Value = Math.Min(num_count.Maximum, Math.Max(num_count.Minimum, config.print_count));
            }
        }

        private void BindData()
        {
            _list = _labelFormatBLL.Get() ?? new List<Ts_LabelFormat>();
            // Clearing first makes the grid drop its old binding and rebuild its rows.
            dgvLabels.DataSource = null;
            dgvLabels.DataSource = _list;
            // Kept because replacing the combo's DataSource resets its selection; it is restored
            // after rebinding.
            object selected = cb_template.SelectedValue;
            // Template IDs must be unique, or ToDictionary throws ArgumentException.
            cb_template.DataSource = new BindingSource(_list.ToDictionary(a => a.ID, a => a.Name), null);
            cb_template.DisplayMember = "Value";
            cb_template.ValueMember = "Key";
            if (selected != null) cb_template.SelectedValue = selected;
        }

        private Ts_LabelFormat Selected()
        {
            // Null when the grid has no current row, for example when it is empty.
            return dgvLabels.CurrentRow?.DataBoundItem as Ts_LabelFormat;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Ts_Print_Config config = _configBLL.Get(a => a.id == _config_id).FirstOrDefault();
            // Upsert: the row is created with fixed id, name and style only when it does not exist
            // yet.
            bool add = config == null;
            if (add)
            {
                config = new Ts_Print_Config() { id = _config_id, name = "标签打印", style = "1", flag_delete = 0 };
            }
            config.printername = cb_printer.Text;
            config.id_template = cb_template.SelectedValue?.ToString() ?? "";
            config.print_count = (int)num_count.Value;
            // Add reports success as an affected-row count, Update as a bool.
            bool ok = add ? _configBLL.Add(config) > 0 : _configBLL.Update(config);
            using (Messages frm = new Messages(ok ? "保存成功" : "保存失败", true)) { frm.ShowDialog(this); }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A new template gets a fresh GUID and a 160×120 single-cell layout with an empty
            // design; true is passed only here, while editing passes false.
            Redirect(new FrmSettingLabelDesign(new Ts_LabelFormat()
            {
                ID = Guid.NewGuid().ToString(),
                Name = "新建标签",
                Width = "160",
                Height = "120",
                Top_margin = "0",
                Bottom_margin = "0",
                Left_margin = "0",
                Right_margin = "0",
                Row_spacing = "0",
                Column_spacing = "0",
                Column_num = "1",
                Row_num = "1",
                Designfile = "[]"
            }, true));
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            Ts_LabelFormat label = Selected();
            if (label == null) return;
            Redirect(new FrmSettingLabelDesign(label, false));
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Ts_LabelFormat label = Selected();
            if (label == null) return;
            using (Messages frm = new Messages("确定删除标签[" + label.Name + "]吗？", false))
            {
                // Anything but OK cancels the delete.
                if (frm.ShowDialog(this) != DialogResult.OK) return;
            }
            _labelFormatBLL.delete(label);
            // Rebinding drops the deleted template from both the grid and the combo.
            BindData();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // With no row selected, the first template is printed; nothing happens if there are no
            // templates.
            Ts_LabelFormat label = Selected() ?? _list.FirstOrDefault();
            if (label == null) return;
            Redirect(new FrmLablePrint(label, "set"));
        }

        private void Redirect(FormBase frm)
        {
            MainController mc = new MainController();
            // The static target must be set before mc.FrmSetting is read, so the main form shows
            // this form.
            MainController._FrmSetting = frm;
            mc.FrmMain.Redirect(mc.FrmSetting);
        }

        private void btnGoback_Click(object sender, EventArgs e)
        {
            Redirect(new FrmSetting());
        }
    }
}
