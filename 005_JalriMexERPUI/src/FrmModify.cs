/*
 * Small dialogs for changing detail or product data in bulk: each fills a drop-down from the
 * display names in ModifModel on Load and, on OK, looks the chosen name up to get the field name
 * it returns. FrmModify returns the field and one new value; FrmSP_EditImportMult returns the
 * field with an old and a new value as a ShopspMultEdit. Nothing is returned when no field is
 * selected.
 */
using JalriMex.ERP.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 明细批量修改：选择字段（ModifModel：显示名→字段名，默认数量、单价、折扣、备注），输入新值，
    /// 确定后以（字段名，值）返回
    /// </summary>
    public class FrmModify : FrmBase
    {
        public delegate void ReturnResultHandle(Tuple<string, string> res);
        public event ReturnResultHandle ReturnResult;

        /// <summary>
        /// Must be set before the form loads, since the drop-down is filled once on Load and later
        /// changes are not shown.
        /// </summary>
        public Dictionary<string, object> ModifModel { get; set; } = new Dictionary<string, object>
        {
            { "数量", "sl" }, { "单价", "dj" }, { "折扣", "zk" }, { "备注", "bz" }
        };

        private readonly ComboBox cbxField;
        private readonly TextBox txtValue;

        public FrmModify()
        {
            Size = new Size(360, 200);
            var header = new Header { Dock = DockStyle.Top, Value = "批量修改", BackColor = Color.FromArgb(230, 238, 253) };
            cbxField = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(30, 70), Width = 300 };
            txtValue = new TextBox { Location = new Point(30, 105), Width = 300 };
            var btnOk = new ButtonExEx { Text = "确定", Location = new Point(130, 145), Size = new Size(100, 32) };
            btnOk.Click += (o, e) =>
            {
                if (cbxField.SelectedItem == null) return;
                // The value is returned as trimmed text with no type check, so choosing 单价 and
                // typing abc yields (dj, abc); the items are ModifModel's own keys, so the lookup
                // finds them as long as ModifModel is not replaced after Load.
                ReturnResult?.Invoke(Tuple.Create(ModifModel[cbxField.SelectedItem.ToString()]?.ToString(), txtValue.Text.Trim()));
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.Add(btnOk);
            Controls.Add(txtValue);
            Controls.Add(cbxField);
            Controls.Add(header);
            Load += (o, e) =>
            {
                cbxField.Items.AddRange(ModifModel.Keys.Cast<object>().ToArray());
                // The first field is preselected so OK works without touching the drop-down; an
                // empty ModifModel leaves nothing selected and OK does nothing.
                if (cbxField.Items.Count > 0) cbxField.SelectedIndex = 0;
            };
        }
    }

    /// <summary>
    /// 批量新增时按列替换：选择列，输入原值与新值
    /// </summary>
    public class FrmSP_EditImportMult : FrmBase
    {
        public delegate void ReturnResultHandle(ShopspMultEdit res);
        public event ReturnResultHandle ReturnResult;

        /// <summary>
        /// Starts empty, so the caller has to supply the column choices before showing the form.
        /// </summary>
        public Dictionary<string, object> ModifModel { get; set; } = new Dictionary<string, object>();

        private readonly ComboBox cbxField;
        private readonly TextBox txtOld;
        private readonly TextBox txtNew;

        public FrmSP_EditImportMult()
        {
            Size = new Size(360, 240);
            var header = new Header { Dock = DockStyle.Top, Value = "批量修改", BackColor = Color.FromArgb(230, 238, 253) };
            cbxField = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(30, 70), Width = 300 };
            txtOld = new TextBox { Location = new Point(30, 105), Width = 300 };
            txtNew = new TextBox { Location = new Point(30, 140), Width = 300 };
            var btnOk = new ButtonExEx { Text = "确定", Location = new Point(130, 185), Size = new Size(100, 32) };
            btnOk.Click += (o, e) =>
            {
                if (cbxField.SelectedItem == null) return;
                // Old and new values are both trimmed; an empty box is passed as an empty string.
                ReturnResult?.Invoke(new ShopspMultEdit
                {
                    ColName = ModifModel[cbxField.SelectedItem.ToString()]?.ToString(),
                    Org_value = txtOld.Text.Trim(),
                    New_value = txtNew.Text.Trim()
                });
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.Add(btnOk);
            Controls.Add(txtNew);
            Controls.Add(txtOld);
            Controls.Add(cbxField);
            Controls.Add(header);
            Load += (o, e) =>
            {
                cbxField.Items.AddRange(ModifModel.Keys.Cast<object>().ToArray());
                if (cbxField.Items.Count > 0) cbxField.SelectedIndex = 0;
            };
        }
    }

    /// <summary>
    /// 商品资料批量修改
    /// </summary>
    public class FrmSP_EditMult : FrmBase
    {
        public FrmSP_EditMult()
        {
            Size = new Size(360, 200);
            Controls.Add(new Header { Dock = DockStyle.Top, Value = "批量修改商品", BackColor = Color.FromArgb(230, 238, 253) });
        }
    }
}
