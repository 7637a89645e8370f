/*
 * Extends the partial grid control with per-column editing, barcode entry and select-button hooks.
 * The Fill overloads record which columns are editable and then bind; when binding completes, a
 * handler set up in OnCreateControl clears ReadOnly on those columns. The barcode and select hooks
 * are delegates the host assigns, called with the row index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    public partial class DataGridViewEx
    {
        /// <summary>
        /// 可编辑的列（绑定数据后这些列取消只读）
        /// </summary>
        public string[] ColNameEnabledList { get; set; } = null;

        /// <summary>
        /// 条码列录入后是否交给 BarCodeTodoAction 处理
        /// </summary>
        public bool BarcodeShowShopspEnable { get; set; }

        /// <summary>
        /// 条码录入后的处理（行号）
        /// </summary>
        public Func<int, string> BarCodeTodoAction;

        /// <summary>
        /// 选择（“选择”按钮或图标单元格）
        /// </summary>
        public Func<int, string> SelectAction;

        /// <summary>
        /// 填充数据（edit_flag：是否可编辑）
        /// </summary>
        public void Fill<T>(List<T> list, bool edit_flag)
        {
            Fill(list, edit: edit_flag);
        }

        public void Fill<T>(List<T> list, bool edit_flag, List<DataGridViewImageColumn> cols_ImageColumn)
        {
            Fill(list, edit: edit_flag, imageButtons: cols_ImageColumn);
        }

        /// <summary>
        /// 填充数据：可编辑列、隐藏列、图标按钮列，expendWidth 时列宽铺满
        /// </summary>
        public void Fill<T>(List<T> list, bool enableHeaderCheck, string[] enabledLst, string[] visibleLst, object moneyic, List<DataGridViewImageColumn> images, bool expendWidth)
        {
            // Set before binding, because the DataBindingComplete handler reads this list when the
            // bind finishes; a null list leaves every column's ReadOnly state as it was.
            ColNameEnabledList = enabledLst;
            if (visibleLst != null)
            {
                ColNameVisibleList = visibleLst;
            }
            // Editing is turned on only when an editable-column list was given.
            Fill(list, edit: enabledLst != null, imageButtons: images);
            if (expendWidth)
            {
                // Only switches to Fill mode; a false expendWidth leaves whatever sizing mode was
                // already set.
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            dgv.DataBindingComplete += (o, e) =>
            {
                if (ColNameEnabledList == null) return;
                foreach (DataGridViewColumn c in dgv.Columns)
                {
                    if (ColNameEnabledList.Contains(c.Name)) c.ReadOnly = false;
                }
            };
            dgv.CellEndEdit += (o, e) =>
            {
                // Fires only for data rows in the column named exactly barcode, and only while
                // BarcodeShowShopspEnable is true.
                if (BarcodeShowShopspEnable && e.RowIndex >= 0 && dgv.Columns[e.ColumnIndex].Name == "barcode")
                {
                    BarCodeTodoAction?.Invoke(e.RowIndex);
                }
            };
            dgv.CellContentClick += (o, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                // A cell counts as a select button only if its Tag is the string 选择; clicks on
                // headers are excluded by the index check above.
                if ((dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag as string) == "选择")
                {
                    SelectAction?.Invoke(e.RowIndex);
                }
            };
        }
    }
}
