/*
 * Paints a column header with a select-all box in its centre. The box is drawn checked only when
 * the grid has rows and every cell of the owning column holds boolean true. Cell values are read
 * on each paint and no state is kept, so nothing here repaints the header when cells change.
 */
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 勾选列的列头：画一个全选方框。有行且这一列全部勾选时画成选中，否则为未选中；
    /// 切换由表格的 CellClick 处理，处理后重画列头即可。
    /// </summary>
    public class DataGridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        /// <summary>
        /// 这一列是否全部勾选
        /// </summary>
        private bool AllChecked()
        {
            DataGridView grid = DataGridView;
            if (grid == null || OwningColumn == null || grid.Rows.Count == 0)
                return false;
            foreach (DataGridViewRow row in grid.Rows)
            {
                // Only a boxed true counts; null, false or a value of another type makes the
                // column count as not all checked.
                if (!true.Equals(row.Cells[OwningColumn.Index].Value))
                    return false;
            }
            return true;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState,
            object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            using (Image box = CheckGlyph.Box(AllChecked()))
            {
                // The using block disposes the image once it has been drawn.
                graphics.DrawImage(box, cellBounds.X + (cellBounds.Width - box.Width) / 2, cellBounds.Y + (cellBounds.Height - box.Height) / 2);
            }
        }
    }
}
