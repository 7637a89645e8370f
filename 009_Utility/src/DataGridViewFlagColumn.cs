using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 标记列：单元格文字（如“赠”“促”“8折”）画成圆角色块
    /// </summary>
    public class DataGridViewFlagColumn : DataGridViewColumn
    {
        public DataGridViewFlagColumn() : base(new DataGridViewFlagCell())
        {
            ReadOnly = true;
        }
    }

    /// <summary>
    /// 标记单元格
    /// </summary>
    public class DataGridViewFlagCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// 色块颜色
        /// </summary>
        public static Color FlagColor = Color.FromArgb(255, 102, 0);

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // 先画背景和边框，不画文字
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, "", errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            string text = formattedValue?.ToString();
            if (string.IsNullOrEmpty(text))
                return;
            Font font = cellStyle.Font ?? DataGridView.DefaultCellStyle.Font;
            Size size = TextRenderer.MeasureText(text, font);
            int w = System.Math.Min(size.Width + 6, cellBounds.Width - 4);
            int h = System.Math.Min(size.Height + 2, cellBounds.Height - 4);
            Rectangle rect = new Rectangle(cellBounds.X + (cellBounds.Width - w) / 2, cellBounds.Y + (cellBounds.Height - h) / 2, w, h);
            SmoothingMode old = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = XPanel.DrawRoundRect(rect.X, rect.Y, rect.Width, rect.Height, 6, 6, 6, 6))
            using (SolidBrush brush = new SolidBrush(FlagColor))
            {
                graphics.FillPath(brush, path);
            }
            graphics.SmoothingMode = old;
            TextRenderer.DrawText(graphics, text, font, rect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
