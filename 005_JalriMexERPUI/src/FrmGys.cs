/*
 * Three pickers: FrmGys and FrmKH search suppliers and customers as the user types, and FrmScan
 * looks up one product by scanned barcode. Each queries its BLL with a Hashtable of conditions,
 * binds or checks the result, and reports the chosen model through SelectChanged; the two search
 * pickers then close with OK, while FrmScan stays open. A missing BLL yields an empty list instead
 * of an error.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 选择供应商：按编码、名称、助记码查询本地供应商，双击或回车选中
    /// </summary>
    public class FrmGys : FrmBase
    {
        public ITb_GysBLL Tb_GysBLL { get; set; }

        public event Action<Tb_Gys> SelectChanged;

        private readonly TextBox txtKey;
        private readonly DataGridView dgv;

        public FrmGys()
        {
            Size = new Size(560, 420);
            var header = new Header { Dock = DockStyle.Top, Value = "选择供应商", BackColor = Color.FromArgb(230, 238, 253) };
            txtKey = new TextBox { Dock = DockStyle.Top };
            dgv = PickerGrid.Create();
            Controls.Add(dgv);
            Controls.Add(txtKey);
            Controls.Add(header);
            // Query runs on every keystroke and once on Load, so each change of text re-reads from
            // the BLL.
            txtKey.TextChanged += (o, e) => Query();
            txtKey.KeyDown += (o, e) =>
            {
                // Up and Down move the grid selection while focus stays in the search box.
                if (e.KeyCode == Keys.Down) { PickerGrid.Move(dgv, 1); e.Handled = true; }
                if (e.KeyCode == Keys.Up) { PickerGrid.Move(dgv, -1); e.Handled = true; }
                if (e.KeyCode == Keys.Enter) Pick();
            };
            dgv.CellDoubleClick += (o, e) => { if (e.RowIndex >= 0) Pick(); };
            Load += (o, e) => Query();
        }

        private void Query()
        {
            // The ___ entry carries a condition built by SCBuild.Text with @kw bound to the
            // trimmed text wrapped in %, so typing ab matches %ab% in bm, mc or zjm, and an empty
            // box matches every row where any of them is non-null.
            var ht = new Hashtable
            {
                { "flag_delete", 0 },
                { "___", SCBuild.Text("(bm like @kw or mc like @kw or zjm like @kw)", new { kw = "%" + txtKey.Text.Trim() + "%" }) }
            };
            // Data is used only if it is an IEnumerable<Tb_Gys>; anything else, or a null BLL,
            // binds an empty list.
            dgv.DataSource = new List<Tb_Gys>(Tb_GysBLL?.GetList(ht).Data as IEnumerable<Tb_Gys> ?? new List<Tb_Gys>());
            // Called after binding, since the grid's columns are generated when DataSource is set.
            PickerGrid.Columns(dgv, new[] { "bm", "mc", "lxr", "tel" }, new[] { "编码", "名称", "联系人", "电话" });
        }

        private void Pick()
        {
            // Does nothing when no row is current, so Enter on an empty result leaves the form
            // open.
            if (dgv.CurrentRow?.DataBoundItem is Tb_Gys model)
            {
                SelectChanged?.Invoke(model);
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }

    /// <summary>
    /// 选择客户
    /// </summary>
    public class FrmKH : FrmBase
    {
        public ITb_KHBLL Tb_KHBLL { get; set; }

        public event Action<Tb_KH> SelectChanged;

        private readonly TextBox txtKey;
        private readonly DataGridView dgv;

        public FrmKH()
        {
            Size = new Size(560, 420);
            var header = new Header { Dock = DockStyle.Top, Value = "选择客户", BackColor = Color.FromArgb(230, 238, 253) };
            txtKey = new TextBox { Dock = DockStyle.Top };
            dgv = PickerGrid.Create();
            Controls.Add(dgv);
            Controls.Add(txtKey);
            Controls.Add(header);
            txtKey.TextChanged += (o, e) => Query();
            txtKey.KeyDown += (o, e) =>
            {
                if (e.KeyCode == Keys.Down) { PickerGrid.Move(dgv, 1); e.Handled = true; }
                if (e.KeyCode == Keys.Up) { PickerGrid.Move(dgv, -1); e.Handled = true; }
                if (e.KeyCode == Keys.Enter) Pick();
            };
            dgv.CellDoubleClick += (o, e) => { if (e.RowIndex >= 0) Pick(); };
            Load += (o, e) => Query();
        }

        private void Query()
        {
            // Unlike the supplier query, this one has no flag_delete condition and searches lxr
            // and tel instead of zjm.
            var ht = new Hashtable
            {
                { "___", SCBuild.Text("(bm like @kw or mc like @kw or lxr like @kw or tel like @kw)", new { kw = "%" + txtKey.Text.Trim() + "%" }) }
            };
            dgv.DataSource = new List<Tb_KH>(Tb_KHBLL?.GetList(ht).Data as IEnumerable<Tb_KH> ?? new List<Tb_KH>());
            PickerGrid.Columns(dgv, new[] { "bm", "mc", "lxr", "tel", "address" }, new[] { "编码", "名称", "联系人", "电话", "地址" });
        }

        private void Pick()
        {
            if (dgv.CurrentRow?.DataBoundItem is Tb_KH model)
            {
                SelectChanged?.Invoke(model);
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }

    /// <summary>
    /// 扫描录入：扫入条码后按条码查本地商品并报告
    /// </summary>
    public class FrmScan : FrmBase
    {
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        public delegate void SelectChangedHandle(Tb_Shopsp model);
        public event SelectChangedHandle SelectChanged;

        public TextBoxEx txtText;

        public FrmScan()
        {
            Size = new Size(420, 140);
            var header = new Header { Dock = DockStyle.Top, Value = "扫描条码", BackColor = Color.FromArgb(230, 238, 253) };
            txtText = new TextBoxEx { Location = new Point(30, 70), Size = new Size(360, 32) };
            Controls.Add(txtText);
            Controls.Add(header);
            txtText.txtText.KeyDown += (o, e) =>
            {
                if (e.KeyCode != Keys.Enter || string.IsNullOrWhiteSpace(txtText.Value)) return;
                e.Handled = true;
                // The barcode is trimmed and only rows with flag_delete 0 match; Data must be a
                // List<Tb_Shopsp>, otherwise it counts as no match.
                var list = Tb_ShopspBLL?.GetList(new Hashtable { { "barcode", txtText.Value.Trim() }, { "flag_delete", 0 } }).Data as List<Tb_Shopsp>;
                var model = list?.FirstOrDefault();
                if (model == null)
                {
                    // On no match the text is selected so the next scan overwrites it; on a match
                    // the form stays open with the text unchanged.
                    txtText.txtText.SelectAll();
                    return;
                }
                SelectChanged?.Invoke(model);
            };
        }
    }
}
