/*
 * Provides a DataGridView column whose cells draw an integer percentage as a horizontal bar with a
 * label over it. The column installs DataGridViewProgressCell as its template. Each cell reports a
 * shared transparent 1x1 bitmap as its formatted value, so the image-cell base draws no visible
 * picture. Paint then lets the base class draw borders and background, and draws the bar and label
 * itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// DataGridView列进度条列
    /// </summary>
    public class DataGridViewProgressColumn : DataGridViewImageColumn
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public DataGridViewProgressColumn()
        {
            // Each cell the grid creates for this column is cloned from this template.
            CellTemplate = new DataGridViewProgressCell();
        }

        /// <summary>
        /// DataGridView列进度条单元格
        /// </summary>
        public class DataGridViewProgressCell : DataGridViewImageCell
        {
            /// <summary>
            /// 空图像 注：图片是32位的
            /// </summary>
            private static Image emptyImage;

            /// <summary>
            /// 静态初始化
            /// </summary>
            static DataGridViewProgressCell()
            {
                // A single 1x1 32-bit ARGB bitmap is shared by all cells. Its one pixel starts
                // fully transparent, so nothing shows where an image would go.
                emptyImage = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            }

            /// <summary>
            /// 初始化
            /// </summary>
            public DataGridViewProgressCell()
            { ValueType = typeof(int); }

            /// <summary>
            /// 显示文本
            /// </summary>
            public string ShowText
            {
                // When set, this text replaces the computed "N%" label.
                get;
                set;
            }

            /// <summary>
            /// 获取格式化值
            /// </summary>
            /// <param name="value"></param>
            /// <param name="rowIndex"></param>
            /// <param name="cellStyle"></param>
            /// <param name="valueTypeConverter"></param>
            /// <param name="formattedValueTypeConverter"></param>
            /// <param name="context"></param>
            /// <returns></returns>
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                    System.ComponentModel.TypeConverter valueTypeConverter,
                    System.ComponentModel.TypeConverter formattedValueTypeConverter,
                    DataGridViewDataErrorContexts context)
            {
                // Ignoring value here keeps the image-cell base from trying to treat the integer
                // as an image.
                return emptyImage;
            }

            /// <summary>
            /// 绘制进度条
            /// </summary>
            /// <param name="g"></param>
            /// <param name="clipBounds"></param>
            /// <param name="cellBounds"></param>
            /// <param name="rowIndex"></param>
            /// <param name="cellState"></param>
            /// <param name="value"></param>
            /// <param name="formattedValue"></param>
            /// <param name="errorText"></param>
            /// <param name="cellStyle"></param>
            /// <param name="advancedBorderStyle"></param>
            /// <param name="paintParts"></param>
            protected override void Paint(Graphics g, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
                    DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
                    DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
                    DataGridViewPaintParts paintParts)
            {
                var str = value?.ToString() ?? "";
                if (str == "")
                {
                    str = "0";
                }
                int intValue;
                try
                {
                    // Anything that is not a whole number within the Int16 range, such as "abc" or
                    // "50.5", is treated as 0.
                    intValue = Convert.ToInt16(str);
                }
                catch
                {
                    intValue = 0;
                }
                // The value is a percentage. For 50 in a 200-pixel-wide cell, the bar is 0.5 * 200
                // - 1 = 99 pixels wide.
                float floatValue = intValue / 100f;
                Brush gridBrush = new SolidBrush(cellStyle.BackColor),

                backColorBrush = new SolidBrush(cellStyle.ForeColor);
                // The base class paints borders, background and selection with ContentBackground
                // masked out; the bar and text are then drawn on top.
                base.Paint(g, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle,
                        advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentBackground);
                string showString = intValue.ToString() + "%";
                if (!string.IsNullOrEmpty(ShowText))
                {
                    showString = ShowText;
                }
                if (floatValue > 0)
                {
                    g.FillRectangle(new SolidBrush(Color.GreenYellow), cellBounds.X, cellBounds.Y, Convert.ToInt32((floatValue * cellBounds.Width) - 1f), cellBounds.Height - 1);
                    // The label is drawn at a fixed offset of 30 pixels right and 10 down from the
                    // cell's corner, using the style's ForeColor.
                    g.DrawString(showString, cellStyle.Font, backColorBrush, cellBounds.X + 30, cellBounds.Y + 10);
                }
                else
                {
                    // With a value of 0 or less, no bar is drawn. The label on the grid's current
                    // row then uses SelectionForeColor instead of ForeColor.
                    if (DataGridView.CurrentRow != null && DataGridView.CurrentRow.Index == rowIndex)
                    {
                        g.DrawString(showString, cellStyle.Font, new SolidBrush(cellStyle.SelectionForeColor), cellBounds.X + 30, cellBounds.Y + 10);
                    }
                    else
                    {
                        g.DrawString(showString, cellStyle.Font, backColorBrush, cellBounds.X + 30, cellBounds.Y + 10);
                    }
                }
            }
        }
    }
}
