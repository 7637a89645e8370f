/*
 * Loads the cash-drawer and customer-display settings from the local key/value store into three
 * combo boxes, a baud list and a text box, and writes all five keys back on save. Each combo is
 * bound to a display-text-to-code dictionary, so SelectedValue carries the stored code and not the
 * shown text. Save checks the drawer command only for drawer type "1". It then merges the chosen
 * baud into the stored parameter string so the other three fields are kept. Both test buttons call
 * Save first, so a test runs against what was just stored and is skipped when the check fails.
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
    /// <summary>
    /// 硬件设置：钱箱（yj_qx_type、yj_qx_command）和客显（yj_kx_type、yj_kx_port、yj_kx_param）
    /// </summary>
    public partial class FrmSettingHardware : FormBase
    {
        private Ts_LocalBLL _localBLL = new Ts_LocalBLL();

        public FrmSettingHardware()
        {
            InitializeComponent();
            this.Name = "FrmSetting";
            // Only the display texts pass through Tolang; the values stay the fixed codes "0", "1"
            // and "2", so the stored value does not depend on the language.
            Bind(cb_qx_type, new Dictionary<string, string> { { "无钱箱".Tolang(), "0" }, { "驱动打印机钱箱".Tolang(), "1" }, { "打印机接口钱箱".Tolang(), "2" } });
            Bind(cb_kx_type, new Dictionary<string, string> { { "无客显".Tolang(), "0" }, { "串口客显".Tolang(), "1" } });
            // Key and value are both "COM1".."COM8", so a stored port name selects its item
            // directly; a stored port outside this range matches no item.
            Bind(cb_kx_port, Enumerable.Range(1, 8).ToDictionary(i => "COM" + i, i => "COM" + i));
            Bind(cb_kx_baud, new[] { "2400", "4800", "9600", "19200", "38400", "57600", "115200" }.ToDictionary(a => a, a => a));
        }

        /// <summary>
        /// A BindingSource over a dictionary exposes KeyValuePair items, which is why the display
        /// and value members are "Key" and "Value".
        /// </summary>
        private static void Bind(ComboBox combo, Dictionary<string, string> items)
        {
            combo.DataSource = new BindingSource(items, null);
            combo.DisplayMember = "Key";
            combo.ValueMember = "Value";
        }

        private void FrmSettingHardware_Load(object sender, EventArgs e)
        {
            var locals = _localBLL.Get();
            // Returns the stored value for bm, or def when the row is missing or its value is null
            // or ""; e.g. yj_qx_type stored as "" gives "0".
            string Value(string bm, string def) => locals.FirstOrDefault(t => t.bm == bm)?.value is string v && v != "" ? v : def;
            cb_qx_type.SelectedValue = Value("yj_qx_type", "0");
            txt_qx_command.Text = Value("yj_qx_command", "27,112,0,60,255");
            cb_kx_type.SelectedValue = Value("yj_kx_type", "0");
            cb_kx_port.SelectedValue = Value("yj_kx_port", "COM1");
            // Only the baud, the first field, is shown; "9600,0,8,1" selects "9600", and Save
            // keeps the remaining fields.
            cb_kx_baud.SelectedValue = Value("yj_kx_param", "2400,0,8,1").Split(',')[0];
        }

        private void btnGoback_Click(object sender, EventArgs e)
        {
            var main = new MainController();
            MainController._FrmSetting = new FrmSetting();
            main.FrmMain.Redirect(main.FrmSetting);
        }

        private bool Save()
        {
            string command = txt_qx_command.Text.Trim();
            // 钱箱指令为 5 个以逗号分隔的数字
            var codes = command.Split(',');
            // The check runs only for drawer type "1". "27,112,0,60,255" passes, "27,112" fails on
            // the count and "a,b,c,d,e" fails on parsing.
            if (cb_qx_type.SelectedValue?.ToString() == "1" && (codes.Length != 5 || codes.Any(a => !int.TryParse(a, out _))))
            {
                using (Messages frm = new Messages("钱箱指令为5个以逗号分隔的数字", true)) { frm.ShowDialog(this); }
                return false;
            }
            // 客显参数：波特率,校验位,数据位,停止位
            string old_param = _localBLL.Get().FirstOrDefault(t => t.bm == "yj_kx_param")?.value;
            // The old string is read fresh from the store. If it is missing or has fewer than four
            // fields, the defaults "",0,8,1 are used. Otherwise "9600,2,7,2" with 115200 selected
            // becomes "115200,2,7,2".
            var param = string.IsNullOrEmpty(old_param) || old_param.Split(',').Length < 4 ? new[] { "", "0", "8", "1" } : old_param.Split(',');
            // With no baud selected this is null, which string.Join writes as empty, giving
            // ",0,8,1".
            param[0] = cb_kx_baud.SelectedValue?.ToString();
            _localBLL.Add(new List<Ts_Local>
            {
                new Ts_Local { bm = "yj_qx_type", value = cb_qx_type.SelectedValue?.ToString() },
                new Ts_Local { bm = "yj_qx_command", value = command },
                new Ts_Local { bm = "yj_kx_type", value = cb_kx_type.SelectedValue?.ToString() },
                new Ts_Local { bm = "yj_kx_port", value = cb_kx_port.SelectedValue?.ToString() },
                new Ts_Local { bm = "yj_kx_param", value = string.Join(",", param) },
            });
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!Save()) return;
            using (Messages frm = new Messages("保存成功", true)) { frm.ShowDialog(this); }
        }

        private void btn_qx_test_Click(object sender, EventArgs e)
        {
            if (!Save()) return;
            BaseResult br = new Hardware().OpenCashBox(false);
            // On failure the first message returned by OpenCashBox is shown, or the fixed text
            // when there is none.
            using (Messages frm = new Messages(br.Success ? "钱箱已打开" : (br.Message.FirstOrDefault() ?? "钱箱未打开!"), true)) { frm.ShowDialog(this); }
        }

        private void btn_kx_test_Click(object sender, EventArgs e)
        {
            if (!Save()) return;
            // Sends the sample total "8.88" to the display using the settings just saved.
            new Hardware().Send(CustomerDispiayType.Total, "8.88");
        }
    }
}
