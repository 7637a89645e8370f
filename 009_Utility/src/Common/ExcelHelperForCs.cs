/*
 * Turns tabular data into an NPOI workbook and saves it. Both public entry points reduce their
 * input to header texts plus rows of raw values and pass them to Write. Write lays out the
 * optional title, the bold header row and the data, sets the column widths and saves the file.
 * SetValue chooses the cell type for each value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Utility.Common
{
    /// <summary>
    /// 导出 Excel（NPOI）：第一行为标题（合并居中），第二行为列名，其后为数据。
    /// 文件扩展名为 .xlsx 时写 xlsx，否则写 xls。
    /// </summary>
    public class ExcelHelperForCs
    {
        /// <summary>
        /// 导出表格中可见的列
        /// </summary>
        /// <param name="myGrid">表格</param>
        /// <param name="title">标题</param>
        /// <param name="fileName">文件名</param>
        public static void ExportToExcel(DataGridView myGrid, string title, string fileName)
        {
            // Keeps only visible columns, in the order the user sees them; cells are still read by
            // each column's Index.
            var columns = myGrid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var rows = new List<List<object>>();
            foreach (DataGridViewRow row in myGrid.Rows)
            {
                // Skips the placeholder row for new entries so it is not exported as an empty
                // line.
                if (row.IsNewRow)
                    continue;
                // FormattedValue is the display text, so grid exports usually hold strings rather
                // than numbers.
                rows.Add(columns.Select(c => row.Cells[c.Index].FormattedValue).ToList());
            }
            Write(columns.Select(c => c.HeaderText).ToList(), rows, title, fileName);
        }

        /// <summary>
        /// 导出数据集合
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="columns">列：Key 为属性名，Value 为列名</param>
        /// <param name="title">标题</param>
        /// <param name="fileName">文件名</param>
        public static void ExportToExcel<T>(IEnumerable<T> data, List<KeyValuePair<string, string>> columns, string title, string fileName)
        {
            // The lookup ignores case; a key with no matching public instance property yields
            // null, and that column comes out empty.
            var properties = columns.Select(c => typeof(T).GetProperty(c.Key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)).ToList();
            var rows = new List<List<object>>();
            // With null data, the file has only the title and header rows.
            if (data != null)
            {
                foreach (T item in data)
                {
                    // A null item or a missing property produces an empty cell rather than an
                    // error.
                    rows.Add(properties.Select(p => p == null || item == null ? null : p.GetValue(item, null)).ToList());
                }
            }
            Write(columns.Select(c => c.Value).ToList(), rows, title, fileName);
        }

        private static void Write(List<string> headers, List<List<object>> rows, string title, string fileName)
        {
            // The extension test ignores case, so Report.XLSX is also written as xlsx.
            IWorkbook workbook = string.Equals(Path.GetExtension(fileName), ".xlsx", StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");
            int rowIndex = 0;

            // Styles and fonts are created once per workbook and shared by every cell that uses
            // them.
            ICellStyle titleStyle = workbook.CreateCellStyle();
            titleStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            IFont titleFont = workbook.CreateFont();
            titleFont.FontHeightInPoints = 14;
            titleFont.IsBold = true;
            titleStyle.SetFont(titleFont);

            ICellStyle headStyle = workbook.CreateCellStyle();
            IFont headFont = workbook.CreateFont();
            headFont.IsBold = true;
            headStyle.SetFont(headFont);

            // Without a title, the header row becomes the first row.
            if (!string.IsNullOrEmpty(title))
            {
                ICell cell = sheet.CreateRow(rowIndex).CreateCell(0);
                cell.SetCellValue(title);
                cell.CellStyle = titleStyle;
                // A single column needs no merge; with five headers, the title spans columns 0 to
                // 4.
                if (headers.Count > 1)
                {
                    sheet.AddMergedRegion(new CellRangeAddress(rowIndex, rowIndex, 0, headers.Count - 1));
                }
                rowIndex++;
            }

            IRow headRow = sheet.CreateRow(rowIndex++);
            for (int i = 0; i < headers.Count; i++)
            {
                ICell cell = headRow.CreateCell(i);
                cell.SetCellValue(headers[i] ?? "");
                cell.CellStyle = headStyle;
            }

            foreach (var values in rows)
            {
                IRow row = sheet.CreateRow(rowIndex++);
                // Each data row is written up to its own length, so a row shorter than the headers
                // leaves trailing cells blank.
                for (int i = 0; i < values.Count; i++)
                {
                    SetValue(row.CreateCell(i), values[i]);
                }
            }

            for (int i = 0; i < headers.Count; i++)
            {
                // Width is in 1/256 of a character. A 4-letter header gives 4*2+4 = 12 characters,
                // a 2-letter one is raised to the minimum of 10, and no width exceeds 255.
                sheet.SetColumnWidth(i, Math.Min(255, Math.Max(10, (headers[i] ?? "").Length * 2 + 4)) * 256);
            }

            // FileMode.Create overwrites an existing file.
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
        }

        private static void SetValue(ICell cell, object value)
        {
            switch (value)
            {
                // Null becomes an empty text cell rather than a missing cell.
                case null:
                    cell.SetCellValue("");
                    break;
                // Decimals are converted to double, the numeric type NPOI cells store.
                case decimal d:
                    cell.SetCellValue((double)d);
                    break;
                case double d:
                    cell.SetCellValue(d);
                    break;
                case float f:
                    cell.SetCellValue(f);
                    break;
                // int and long are widened to double by the numeric overload.
                case int n:
                    cell.SetCellValue(n);
                    break;
                case long n:
                    cell.SetCellValue(n);
                    break;
                // Dates are written as text in a fixed format, not as date cells.
                case DateTime t:
                    cell.SetCellValue(t.ToString("yyyy-MM-dd HH:mm:ss"));
                    break;
                // Any other value, including bool, is written as its ToString text.
                default:
                    cell.SetCellValue(value.ToString());
                    break;
            }
        }
    }
}
