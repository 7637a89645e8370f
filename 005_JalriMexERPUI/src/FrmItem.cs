/*
 * Drop-down pickers driven by a host text box: the host sets keyword to re-query and bind, calls
 * UpOrDown for arrow keys and Enter to pick, while a double-click picks and closes. FrmItem lists
 * products and shows itself when a search finds rows; FrmSearchGys lists suppliers and never shows
 * itself. PickerGrid supplies the shared read-only grid, column layout and clamped row movement.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 单据明细录入时的商品选择弹窗：按关键字（条码、编码、名称、助记码）列出本地商品，
    /// 上下键移动，回车或双击选中
    /// </summary>
    public class FrmItem : FrmBase
    {
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        public delegate void SelectChangedHandle(Tb_Shopsp model);
        public event SelectChangedHandle SelectChanged;

        public delegate void TextBoxChangedHandle(string text);
        public event TextBoxChangedHandle TextBoxChanged;

        public DataGridView DataGridView { get; private set; }

        private string _keyword;

        public FrmItem()
        {
            ShowInTaskbar = false;
            Size = new Size(600, 260);
            DataGridView = PickerGrid.Create();
            // A double-click raises SelectChanged through Enter and then closes; a keyboard pick
            // through Enter leaves closing to the host.
            DataGridView.CellDoubleClick += (o, e) => { if (e.RowIndex >= 0) { Enter(); Close(); } };
            Controls.Add(DataGridView);
        }

        /// <summary>
        /// 关键字：设置后重新查询并显示
        /// </summary>
        public string keyword
        {
            get { return _keyword; }
            set
            {
                _keyword = value;
                // TextBoxChanged fires before the query, with the untrimmed value; a null value
                // becomes the pattern %%.
                TextBoxChanged?.Invoke(value);
                var ht = new Hashtable
                {
                    { "flag_delete", 0 },
                    { "___", SCBuild.Text("(barcode like @kw or bm like @kw or mc like @kw or zjm like @kw)", new { kw = "%" + value + "%" }) }
                };
                // Data is used only if it is a List<Tb_Shopsp>; otherwise an empty list is bound.
                var list = Tb_ShopspBLL?.GetList(ht).Data as List<Tb_Shopsp> ?? new List<Tb_Shopsp>();
                DataGridView.DataSource = list;
                PickerGrid.Columns(DataGridView, new[] { "barcode", "bm", "mc", "dw", "gg", "dj_ls" }, new[] { "条码", "编码", "名称", "单位", "规格", "零售价" });
                // The form shows itself only when rows were found and it is hidden and not
                // disposed; an empty result never hides it.
                if (list.Count > 0 && !Visible && !IsDisposed)
                {
                    Show();
                }
            }
        }

        /// <summary>
        /// 上移（-1）或下移（1）一行
        /// </summary>
        public void UpOrDown(int step)
        {
            PickerGrid.Move(DataGridView, step);
        }

        /// <summary>
        /// 选中当前行
        /// </summary>
        public void Enter()
        {
            if (DataGridView.CurrentRow?.DataBoundItem is Tb_Shopsp model)
            {
                SelectChanged?.Invoke(model);
            }
        }
    }

    /// <summary>
    /// 单据录入时的供应商选择弹窗
    /// </summary>
    public class FrmSearchGys : FrmBase
    {
        public ITb_GysBLL Tb_GysBLL { get; set; }

        public event Action<Tb_Gys> SelectChanged;
        public event Action<string> TextBoxChanged;

        public DataGridView DataGridView { get; private set; }

        private string _keyword;

        public FrmSearchGys()
        {
            ShowInTaskbar = false;
            Size = new Size(420, 240);
            DataGridView = PickerGrid.Create();
            DataGridView.CellDoubleClick += (o, e) => { if (e.RowIndex >= 0) { Enter(); Close(); } };
            Controls.Add(DataGridView);
        }

        public string keyword
        {
            get { return _keyword; }
            set
            {
                // Same flow as FrmItem.keyword but with no Show call, so the host decides when
                // this popup appears.
                _keyword = value;
                TextBoxChanged?.Invoke(value);
                var ht = new Hashtable
                {
                    { "flag_delete", 0 },
                    { "___", SCBuild.Text("(bm like @kw or mc like @kw or zjm like @kw)", new { kw = "%" + value + "%" }) }
                };
                var list = new List<Tb_Gys>(Tb_GysBLL?.GetList(ht).Data as IEnumerable<Tb_Gys> ?? new List<Tb_Gys>());
                DataGridView.DataSource = list;
                PickerGrid.Columns(DataGridView, new[] { "bm", "mc", "lxr", "tel" }, new[] { "编码", "名称", "联系人", "电话" });
            }
        }

        public void UpOrDown(int step)
        {
            PickerGrid.Move(DataGridView, step);
        }

        public void Enter()
        {
            if (DataGridView.CurrentRow?.DataBoundItem is Tb_Gys model)
            {
                SelectChanged?.Invoke(model);
            }
        }
    }

    /// <summary>
    /// 选择弹窗的表格
    /// </summary>
    internal static class PickerGrid
    {
        internal static DataGridView Create()
        {
            // Read-only, single full-row selection and no add or delete rows, so the only
            // interaction is choosing a row.
            return new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                BackgroundColor = Color.White,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
        }

        /// <summary>
        /// 只显示指定列并设置列标题
        /// </summary>
        internal static void Columns(DataGridView dgv, string[] names, string[] texts)
        {
            foreach (DataGridViewColumn c in dgv.Columns)
            {
                // Columns are matched by DataPropertyName, not Name; texts needs an entry for
                // every name, since texts[i] is read at the same index.
                int i = Array.IndexOf(names, c.DataPropertyName);
                c.Visible = i >= 0;
                if (i >= 0)
                {
                    c.HeaderText = texts[i];
                    // DisplayIndex follows the order of names, so new[] { bm, mc } shows bm first
                    // whatever the property order.
                    c.DisplayIndex = i;
                }
            }
        }

        internal static void Move(DataGridView dgv, int step)
        {
            if (dgv.Rows.Count == 0)
            {
                return;
            }
            // With 5 rows: no current row and step 1 gives 0; current row 4 and step 1 gives 5,
            // clamped to 4; no current row and step -1 gives -2, clamped to 0.
            int index = (dgv.CurrentRow?.Index ?? -1) + step;
            index = Math.Max(0, Math.Min(dgv.Rows.Count - 1, index));
            // The current cell goes on the first visible column because WinForms refuses to make a
            // hidden cell current, and PickerGrid.Columns may hide column 0.
            dgv.CurrentCell = dgv.Rows[index].Cells[dgv.Columns.GetFirstColumn(DataGridViewElementStates.Visible)?.Index ?? 0];
        }
    }
}
