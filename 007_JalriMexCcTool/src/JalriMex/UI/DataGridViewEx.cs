/*
 * Shows a bound list of attributed models in a grid with localized headers and per-property width,
 * alignment, visibility, freezing and read-only rules, plus an optional "check" selection column
 * and an "xh" row-number column. Fill rebuilds the columns and picks fill or content-sized widths.
 * Sorted renumbers "xh" after each sort. CellClick keeps the row check boxes and the header
 * select-all state in step. That state lives in the static CheckBoxState.check, which Fill and
 * CellClick both rewrite, so every grid in the process shares one value.
 */
using System;
using System.Collections.Generic;
using JalriMex.CcTool.Utility;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Model;
using System.Reflection;
using JalriMex.CcTool.Model;

namespace JalriMex.UI
{
    /// <summary>
    /// 描述：具备排序后自动编号功能
    /// </summary>
    public class DataGridViewEx : System.Windows.Forms.DataGridViewEx
    {
        /// <summary>
        /// 是否是所有的单元格都可以选中并切换选中状态
        /// </summary>
        public bool EveryCellSelect { get; set; }

        /// <summary>
        /// Set to true while Fill runs and reset in its finally block, so it is false again even
        /// when Fill returns early or throws.
        /// </summary>
        private bool init = false;

        public DataGridViewEx()
        {
            // 关掉数据异常
            dgv.DataError += (_o, _e) => { };
            dgv.CellClick += new DataGridViewCellEventHandler(this.DataGridView_CellClick);
            dgv.Sorted += this.DataGridView_Sorted;
            dgv.GridColor = Color.FromArgb(240, 240, 240);

            dgv.CellFormatting += (_o, _e) =>
            {
                // Column names are compared case-insensitively, so "Action1" or "ACTION2" also get
                // the blue text.
                if (dgv.Columns[_e.ColumnIndex].Name.ToLower() == "action1" || dgv.Columns[_e.ColumnIndex].Name.ToLower() == "action2")
                {
                    _e.CellStyle.ForeColor = ColorTranslator.FromHtml("#638CF6");
                }
                // Copying the normal colours into the selection colours makes a selected cell look
                // like an unselected one. This runs after the action colour is set, so action
                // cells stay blue when selected.
                _e.CellStyle.SelectionForeColor = _e.CellStyle.ForeColor;
                _e.CellStyle.SelectionBackColor = _e.CellStyle.BackColor;
            };
        }
        private void DataGridView_Sorted(object sender, EventArgs e)
        {
            // 对datagridview数据自动排序编号
            if (this.dgv.Columns.Contains("xh"))
            {
                // Numbers rows in their current display order starting at 1. For example, three
                // rows read 1, 2, 3 from top to bottom after a sort, whatever values they held
                // before.
                int j = 0;
                foreach (DataGridViewRow row in this.dgv.Rows)
                {
                    j += 1;
                    row.Cells["xh"].Value = j;
                }
            }
        }

        /// <summary>
        /// 描述：此事件用于checkbox的单选和全选功能
        /// </summary>
        public void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv.Columns.Contains("check"))
            {
                // With EveryCellSelect on, a click on any data cell outside the check column
                // toggles that row's check box. Header and row-header clicks (index -1) are
                // excluded.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && dgv.Columns[e.ColumnIndex].Name != "check" && EveryCellSelect)
                {
                    if (!dgv.Columns.Contains("check"))
                    {
                        return;
                    }

                    DataGridViewCell _cell = dgv.Rows[e.RowIndex].Cells["check"];

                    // A null check value is left untouched, and a value that is neither true nor
                    // false is not toggled either.
                    if (_cell.Value == null)
                    {
                        return;
                    }

                    if (dgv.Columns[e.ColumnIndex].Name != dgv.Columns["check"].Name)
                    {
                        if (_cell.Value.Equals(false))
                        {
                            _cell.Value = true;
                        }
                        else if (_cell.Value.Equals(true))
                        {
                            _cell.Value = false;
                        }
                    }
                }

                // 表头全选
                if (e.RowIndex == -1 && dgv.Columns["check"] as DataGridViewCheckBoxColumn != null && dgv.Columns[e.ColumnIndex].Name == "check")
                {
                    CheckBoxState.check = !CheckBoxState.check;
                    dgv.InvalidateCell(dgv.Columns["check"].HeaderCell);

                    var ischeck = CheckBoxState.check;

                    foreach (DataGridViewRow row in dgv.Rows)
                    {
                        row.Cells["check"].Value = ischeck;
                    }
                }
                else if (e.RowIndex > -1)
                {
                    // Committing a pending edit first makes a just-clicked check box report its
                    // new value in Cell.Value before the rows are scanned below.
                    if (dgv.IsCurrentCellDirty)
                    {
                        dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    }

                    // flag ends true when no row holds exactly false. Null or non-boolean values
                    // count as checked, so rows true, null, true give true.
                    var flag = true;
                    foreach (DataGridViewRow row in dgv.Rows)
                    {
                        if (false.Equals(row.Cells["check"].Value))
                        {
                            flag = false;
                            break;
                        }
                    }

                    // The header is updated and repainted only when the scanned result differs
                    // from the shared flag.
                    if (flag && !CheckBoxState.check)
                    {
                        CheckBoxState.check = true;
                        dgv.InvalidateCell(dgv.Columns["check"].HeaderCell);
                    }
                    else if (!flag && CheckBoxState.check)
                    {
                        CheckBoxState.check = false;
                        dgv.InvalidateCell(dgv.Columns["check"].HeaderCell);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid from list, and a disposed grid or a null list returns without changes.
        /// hideColumns is matched against ",Name,", so it needs leading and trailing commas:
        /// ",Id,Memo," hides Id and Memo, while "Id,Memo" hides neither.
        /// </summary>
        public void Fill<T>(List<T> list, bool edit = false,
            List<DataGridViewComboBoxColumn> comboBoxs = null,
            List<DataGridViewButtonColumn> buttons = null, string hideColumns = "", bool AllowUserToOrderColumns = true)
        {
            try
            {
                if (dgv.IsDisposed)
                {
                    return;
                }

                if (list == null)
                {
                    return;
                }

                init = true;

                dgv.AllowUserToOrderColumns = AllowUserToOrderColumns;
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

                // Clearing the data source before the columns lets the new binding generate a
                // fresh set of columns for T.
                dgv.DataSource = null;
                dgv.Columns.Clear();
                dgv.DataSource = new SortBindingList<T>(list);

                if (comboBoxs != null)
                {
                    foreach (var item in comboBoxs)
                    {
                        dgv.Columns.Add(item);
                    }
                }

                if (buttons != null)
                {
                    foreach (var item in buttons)
                    {
                        dgv.Columns.Add(item);
                    }
                }

                // 初始化combobox
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    for (int j = 0; j < dgv.Columns.Count; j++)
                    {
                        // Each combo-box cell takes its value from the cell in the same row whose
                        // column name equals its ValueMember. The cell is read-only unless edit is
                        // true.
                        DataGridViewComboBoxCell cb = dgv.Rows[i].Cells[j] as DataGridViewComboBoxCell;
                        if (cb != null)
                        {
                            cb.Value = dgv.Rows[i].Cells[cb.ValueMember].Value;
                            dgv[j, i].ReadOnly = !edit;
                        }
                    }
                }

                // 隐藏没有映射的字段
                for (int i = 0; i < dgv.ColumnCount; i++)
                {
                    // Only combo-box columns escape this pass. Every other column, including the
                    // added buttons, is hidden here and is shown again only if the attribute loop
                    // below sets Visible.
                    if (!(dgv.Columns[i] is DataGridViewComboBoxColumn))
                    {
                        dgv.Columns[i].Visible = false;
                    }
                }

                Dictionary<PropertyInfo, PropertyAttribute> dic = ReflectUtil.GetModelAttribute<T>();
                foreach (var pair in dic)
                {
                    PropertyInfo property = pair.Key;
                    PropertyAttribute pa = pair.Value;

                    DataGridViewColumn c = dgv.Columns[property.Name];
                    // "xh" holds the number rewritten after every sort, and columns whose names
                    // contain "action" are also kept out of sorting.
                    if (property.Name.ToLower().Equals("xh") || property.Name.ToLower().Contains("action"))
                    {
                        c.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    if (pa.Frozen)
                    {
                        c.Frozen = true;
                        c.Resizable = DataGridViewTriState.False;
                        c.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    }

                    // A column becomes editable only when edit is true and the attribute marks it
                    // neither ReadOnly nor IsPKey; otherwise it is forced read-only.
                    if (!pa.ReadOnly && edit && !pa.IsPKey)
                    {
                        c.ReadOnly = false;
                    }
                    else
                    {
                        c.ReadOnly = true;
                    }

                    c.HeaderCell.Value = pa.Name.ToLang();
                    c.DefaultCellStyle.Alignment = pa.Alignment;
                    c.Visible = pa.Visible;
                    c.Width = pa.Width;
                }

                // 隐藏设定列
                if (!string.IsNullOrEmpty(hideColumns))
                {
                    for (int i = 0; i < dgv.ColumnCount; i++)
                    {
                        if (hideColumns.Contains("," + dgv.Columns[i].Name + ","))
                        {
                            dgv.Columns[i].Visible = false;
                        }
                    }
                }

                // The header text starts as the localized "全不选" and switches to "全选" as soon as
                // one row's check value is exactly false. With no rows, the header text is not set
                // here.
                if (dgv.Rows.Count > 0 && dgv.Columns.Contains("check"))
                {
                    dgv.Columns["check"].HeaderCell.Value = "全不选".ToLang();
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        if (false.Equals(dgv.Rows[i].Cells["check"].Value))
                        {
                            dgv.Columns["check"].HeaderCell.Value = "全选".ToLang();
                            break;
                        }
                    }
                }

                if (dgv.Rows.Count > 0 && dgv.Columns.Contains("action1"))
                {
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        if (dgv.Rows[i].Cells["action1"].Value != null)
                        {
                            dgv.Rows[i].Cells["action1"].Value = dgv.Rows[i].Cells["action1"].Value.ToString().ToLang();
                        }
                    }
                }

                #region 初始化选择列
                DataGridViewCheckBoxColumn xh;
                if (dgv.Columns.Contains("check"))
                {
                    xh = dgv.Columns["check"] as DataGridViewCheckBoxColumn;
                    if (xh != null)
                    {
                        // A DataGridViewCheckBoxHeaderCell replaces the header, overwriting the
                        // text set above with blanks, and the column is fixed at 60 pixels wide.
                        DataGridViewCheckBoxHeaderCell dgvCheck = new DataGridViewCheckBoxHeaderCell();
                        xh.HeaderCell = dgvCheck;
                        xh.HeaderCell.Value = "      ";
                        xh.Width = 60;

                        bool allChecked = true;
                        foreach (DataGridViewRow dgr in dgv.Rows)
                        {
                            if (false.Equals(dgr.Cells["check"].Value))
                            {
                                allChecked = false;
                                break;
                            }
                        }

                        // An empty grid starts with the shared flag false, even though no row is
                        // unchecked.
                        CheckBoxState.check = allChecked && dgv.Rows.Count > 0;
                        dgv.InvalidateCell(dgv.Columns["check"].HeaderCell);
                    }
                }
                #endregion

                // 表格宽度足够时填充显示，否则按内容自动调整列宽
                try
                {
                    var gridWidth = 0;

                    List<DataGridViewStyle> dgvViewStyles = new List<DataGridViewStyle>();

                    foreach (DataGridViewColumn column in dgv.Columns)
                    {
                        if (column.Visible)
                        {
                            gridWidth += column.Width;
                            dgvViewStyles.Add(new DataGridViewStyle()
                            {
                                ColumnWidth = column.Width,
                                ColumnName = column.Name
                            });
                        }
                    }

                    // Example: visible widths 100, 200 and 300 sum to 600. A 700-wide grid exceeds
                    // 620 and fills, while a 610-wide grid sizes its columns by cell content.
                    dgv.AutoSizeColumnsMode = dgv.Width > gridWidth + 20 ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.AllCells;

                    // In fill mode, the widths recorded above are written back to the visible
                    // columns by name.
                    if (dgvViewStyles.Any() && dgv.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill)
                    {
                        foreach (DataGridViewColumn item in dgv.Columns)
                        {
                            DataGridViewStyle style = dgvViewStyles.FirstOrDefault(t => t.ColumnName == item.Name);
                            if (style != null)
                            {
                                item.Width = style.ColumnWidth;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    var message = ex.Message;
                }
            }
            catch (Exception e)
            {
                var message = e.Message;
            }
            finally
            {
                init = false;
            }
        }
    }

    /// <summary>
    /// The header check state is a static property, so every grid instance reads and writes the
    /// same value.
    /// </summary>
    public class CheckBoxState
    {
        public static bool check { get; set; }
    }
}
