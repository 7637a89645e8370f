/*
 * Reads a spreadsheet the user picks into a list of barcode, quantity and price items, shows them
 * in a grid, and passes the list to TransfEvent subscribers on confirm. btnOpen_Click rebuilds
 * _list from every row, using Value to find each cell by header name or, failing that, by column
 * position. Choosing another file replaces the previous list rather than appending to it.
 * btnConfirm_Click rejects an empty list, raises the event and then closes the form with OK.
 */
using MiniExcelLibs;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 单据导入：从表格文件读取条码、数量、单价，确认后通过 TransfEvent 交给开单页
    /// </summary>
    public partial class FrmOrderImport : FormBase
    {
        public delegate void TransfDelegate(List<Ts_LabelPrint> list);
        /// <summary>
        /// Subscribers receive the same list instance that the grid is bound to.
        /// </summary>
        public event TransfDelegate TransfEvent;

        private string _bm_djlx;
        /// <summary>
        /// Starts empty so that confirming before any file is loaded shows the prompt.
        /// </summary>
        private List<Ts_LabelPrint> _list = new List<Ts_LabelPrint>();

        public FrmOrderImport(string bm_djlx)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            _bm_djlx = bm_djlx;
            // Only the three columns added below are shown, and each binds through
            // DataPropertyName to a Ts_LabelPrint property.
            dgvProducts.AutoGenerateColumns = false;
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "barcode", DataPropertyName = "barcode", HeaderText = "条码", Width = 260 });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "sl", DataPropertyName = "sl", HeaderText = "数量", Width = 150 });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "dj", DataPropertyName = "dj", HeaderText = "单价", Width = 150 });
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 首行为表头：条码(barcode)、数量(sl)、单价(dj)；没有这些表头时按前三列
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog() { Filter = "Excel|*.xlsx;*.csv", Multiselect = false })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    // useHeaderRow makes the first row's cells the dictionary keys for every later
                    // row.
                    var rows = MiniExcel.Query(dialog.FileName, useHeaderRow: true).Cast<IDictionary<string, object>>().ToList();
                    _list = new List<Ts_LabelPrint>();
                    foreach (var row in rows)
                    {
                        var keys = row.Keys.ToList();
                        string barcode = Value(row, keys, 0, "条码", "barcode");
                        // Rows with no barcode, such as blank lines, are skipped entirely.
                        if (string.IsNullOrEmpty(barcode)) continue;
                        // A cell that fails to parse leaves 0, so a quantity of "abc" still adds
                        // the item with sl 0.
                        decimal.TryParse(Value(row, keys, 1, "数量", "sl"), out decimal sl);
                        decimal.TryParse(Value(row, keys, 2, "单价", "dj"), out decimal dj);
                        _list.Add(new Ts_LabelPrint() { barcode = barcode, sl = sl, dj = dj });
                    }
                    dgvProducts.DataSource = null;
                    dgvProducts.DataSource = _list;
                    lblFile.Text = dialog.FileName;
                    Log.Info(string.Format("单据导入 {0} {1} 行:{2}", _bm_djlx, dialog.FileName, _list.Count));
                }
                catch (Exception ex)
                {
                    Log.Error("单据导入失败:" + ex.Message);
                    using (Messages frm = new Messages("读取文件失败", true)) { frm.ShowDialog(this); }
                }
            }
        }

        private static string Value(IDictionary<string, object> row, List<string> keys, int index, params string[] names)
        {
            // With headers "数量","条码","单价", index 0 still finds "条码" by name. With headers
            // "A","B","C", no name matches, so the key at index 0, "A", is used.
            string key = keys.FirstOrDefault(k => names.Contains(k?.Trim())) ?? (keys.Count > index ? keys[index] : null);
            return key == null ? null : row[key]?.ToString().Trim();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Commits any pending cell edit into _list before it is handed on.
            dgvProducts.EndEdit();
            if (_list.Count == 0)
            {
                using (Messages frm = new Messages("请先选择导入文件", true)) { frm.ShowDialog(this); }
                return;
            }
            TransfEvent?.Invoke(_list);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
