/*
 * A grid picker meant to sit inside a popup. Dgv shows read-only rows with full-row selection, and
 * Enter or a double-click on a data row calls CallBack. CallBack reads the Id and Text cells named
 * by CallBackColumns and raises SelectChanged with a DistinctKeyValue. The two labels in the
 * 36-pixel bottom strip only raise AddEvent and UpdateEvent, so loading data is up to subscribers.
 * KeyWordsFilter is only stored here; the containing text box reads it when it filters.
 */
using JalriMex.ERP.Model;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 表格下拉选择：Enter 或双击选中行，按 CallBackColumns（"Id列,文本列"）报告选中项
    /// </summary>
    public class UCDropDown : UserControl
    {
        public delegate void SelectChangedDelegate(DistinctKeyValue data);
        public event SelectChangedDelegate SelectChanged;

        public delegate void AddDelegate();
        public event AddDelegate AddEvent;

        public delegate void UpdateDelegate();
        public event UpdateDelegate UpdateEvent;

        public TableLayoutPanel tbLayout;
        public DataGridView Dgv;
        public Panel panelBottom;
        public Label btnAdd;
        public Label btnRefresh;

        /// <summary>
        /// 返回字段（Id列,文本列）
        /// </summary>
        public string CallBackColumns { get; set; } = "";

        /// <summary>
        /// 关键字过滤列
        /// </summary>
        public string KeyWordsFilter { get; set; } = "";

        public UCDropDown()
        {
            Size = new Size(300, 300);
            BackColor = Color.White;
            Dgv = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                BackgroundColor = Color.White,
                BorderStyle = BorderStyle.None,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            btnAdd = new Label { Text = "新增", AutoSize = false, Size = new Size(48, 28), TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand, Location = new Point(10, 4) };
            // At x=240 in a 300-pixel control, the 48-pixel button leaves a 12-pixel gap on the
            // right, and the top-right anchor keeps that gap when the width changes.
            btnRefresh = new Label { Text = "刷新", AutoSize = false, Size = new Size(48, 28), TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(240, 4) };
            // The Height set here has no effect once the panel sits in the 36-pixel absolute row
            // set up below.
            panelBottom = new Panel { Dock = DockStyle.Fill, Height = 36 };
            panelBottom.Controls.Add(btnAdd);
            panelBottom.Controls.Add(btnRefresh);
            tbLayout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 2 };
            tbLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tbLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tbLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tbLayout.Controls.Add(Dgv, 0, 0);
            tbLayout.Controls.Add(panelBottom, 0, 1);
            Controls.Add(tbLayout);

            btnAdd.Click += (o, e) => AddEvent?.Invoke();
            btnRefresh.Click += (o, e) => UpdateEvent?.Invoke();
            // RowIndex is -1 on the header row, so double-clicking a column header reports
            // nothing.
            Dgv.CellDoubleClick += (o, e) => { if (e.RowIndex >= 0) CallBack(); };
            Dgv.KeyDown += (o, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.Handled = true;
                    CallBack();
                }
            };
        }

        /// <summary>
        /// 报告当前行
        /// </summary>
        public void CallBack()
        {
            // With no current row, as on an empty grid, nothing is raised; a current row also
            // means the grid has at least one column for the fallback below.
            var row = Dgv.CurrentRow;
            if (row == null || row.Index < 0)
            {
                return;
            }
            // "Id,Name" takes Id from the "Id" column and Text from "Name"; a single name such as
            // "Code" supplies both; when empty, the first grid column's Name supplies both. Names
            // are not trimmed, so "Id, Name" looks for " Name" and yields an empty Text.
            var cols = (string.IsNullOrEmpty(CallBackColumns) ? Dgv.Columns[0].Name : CallBackColumns).Split(',');
            SelectChanged?.Invoke(new DistinctKeyValue
            {
                Id = Cell(row, cols[0]),
                Text = Cell(row, cols.Length > 1 ? cols[1] : cols[0])
            });
        }

        private string Cell(DataGridViewRow row, string column)
        {
            // A column matches on its Name or its DataPropertyName, ignoring case, so a bound
            // table's field name works even when the grid column is named differently; the first
            // match wins.
            foreach (DataGridViewColumn c in Dgv.Columns)
            {
                if (string.Equals(c.Name, column, StringComparison.OrdinalIgnoreCase) || string.Equals(c.DataPropertyName, column, StringComparison.OrdinalIgnoreCase))
                {
                    // A null cell gives ""; a DBNull cell also gives "" because DBNull converts to
                    // an empty string.
                    return row.Cells[c.Index].Value?.ToString() ?? "";
                }
            }
            // An unknown column name yields "" instead of throwing.
            return "";
        }
    }

    /// <summary>
    /// 下拉弹出容器
    /// </summary>
    public class JalrimexToolStripDropDown : ToolStripDropDown
    {
        public JalrimexToolStripDropDown()
        {
            // Zero padding and margin let the hosted control fill the popup exactly, with no frame
            // around it.
            Padding = Padding.Empty;
            Margin = Padding.Empty;
            DropShadowEnabled = false;
        }
    }
}
