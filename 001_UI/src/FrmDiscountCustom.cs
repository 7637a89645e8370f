/*
 * Edits up to eight preset discount values, kept as one comma-separated entry in the settings INI
 * file. The constructor reads that entry and fills eight text boxes in order. Saving validates
 * every non-blank box, rewrites the entry padded to eight fields, then raises TransfEvent so the
 * discount screen can rebuild its buttons.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 自定义折扣按钮：编辑单品打折界面的预设折扣（Setting.ini [Remember] CustomDiscount，逗号分隔，最多8个），
    /// 保存后通过 TransfEvent 通知打折界面重建按钮
    /// </summary>
    public partial class FrmDiscountCustom : FormBase
    {
        public delegate void TransfDelegate(Line line);
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// 预设折扣个数（打折界面两行，每行4个）
        /// </summary>
        private const int _count = 8;
        private List<TextBox> _texts = new List<TextBox>();

        public FrmDiscountCustom()
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            var ini = new IniUtil(PublicUtil.SettingIni);
            // Blank fields are dropped before the boxes are filled, so a stored 0.90,,0.80 puts
            // 0.90 and 0.80 in the first two boxes and leaves the rest empty.
            var val = (ini.GetValue("Remember", "CustomDiscount") ?? "").Split(',').Where(s => !string.IsNullOrEmpty(s)).ToList();
            for (int i = 0; i < _count; i++)
            {
                var txt = new TextBox()
                {
                    BorderStyle = BorderStyle.FixedSingle,
                    Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    ImeMode = ImeMode.Disable,
                    Size = new Size(86, 34),
                    TextAlign = HorizontalAlignment.Center,
                    Margin = new Padding(6, 10, 0, 0),
                    Text = val.Count > i ? val[i] : ""
                };
                txt.KeyPress += TextBoxKeyPress;
                _texts.Add(txt);
                flDiscount.Controls.Add(txt);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter runs the same save path as the save button.
            if (keyData == Keys.Return)
            {
                btnConfirm_Click(null, null);
                return true;
            }
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            var values = new List<string>();
            foreach (var txt in _texts)
            {
                var s = txt.Text.Trim();
                if (s == "")
                {
                    continue;
                }
                // 与打折界面的折扣范围一致
                if (!decimal.TryParse(s, out decimal value) || value < 0.01M || value > 1.00M)
                {
                    // The first invalid box stops the save. Nothing is written, the message is
                    // shown, and that box is focused with its text selected for retyping.
                    using (var m = new Messages("折扣范围为0.01-1.00，请重新输入", true))
                    {
                        m.ShowDialog(this);
                    }
                    txt.Focus();
                    txt.SelectAll();
                    return;
                }
                // Valid values are normalized to two decimals, so 0.9 becomes 0.90 and 1 becomes
                // 1.00; blank boxes were skipped, so later entries move forward.
                values.Add(value.ToString("0.00"));
            }
            // 空位保留为空项，与默认值的格式一致
            while (values.Count < _count)
            {
                values.Add("");
            }
            // With boxes holding 0.9, blank and 0.8, the entry written is 0.90,0.80 followed by
            // six empty fields, eight fields in total.
            new IniUtil(PublicUtil.SettingIni).SetValue("Remember", "CustomDiscount", string.Join(",", values));
            Log.Info("自定义折扣: " + string.Join(",", values));
            // The event carries no line; it only signals that the presets were saved.
            TransfEvent?.Invoke(null);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
