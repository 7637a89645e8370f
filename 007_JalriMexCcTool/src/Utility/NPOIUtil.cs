/*
 * Reads the first sheet of a legacy .xls workbook into a DataTable with NPOI. The sheet's first
 * row supplies the column names. Each later row is copied cell by cell through GetValueType, and a
 * row is left out when every one of its cells comes back null or empty. Any other extension
 * returns null instead of a table.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace JalriMex.CcTool.Utility
{
    public class NPOIUtil
    {
        public static DataTable ExcelToTable(string file)
        {
            DataTable dt = new DataTable();
            IWorkbook wk;
            string extension = Path.GetExtension(file).ToLower();
            // FileShare.ReadWrite lets the workbook be read while another process still holds it
            // open for writing. The finally block disposes the stream on every path, including the
            // early null return.
            FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            try
            {
                if (extension == ".xls")
                {
                    wk = new HSSFWorkbook(fs);
                }
                else
                {
                    wk = null;
                }

                // An .xlsx file or any other non-.xls path ends here with null, so callers must
                // check for null as well as for an empty table.
                if (wk == null) return null;
                ISheet sheet = wk.GetSheetAt(0);
                //表头  
                IRow header = sheet.GetRow(sheet.FirstRowNum);
                List<int> columns = new List<int>();
                // LastCellNum is one past the last cell index, so a header whose last cell is at
                // index 4 yields five columns. Blank header cells get names such as "Columns2".
                // Two header cells with the same text make Columns.Add throw a
                // DuplicateNameException.
                for (int i = 0; i < header.LastCellNum; i++)
                {
                    object obj = GetValueType(header.GetCell(i));
                    if (obj == null || obj.ToString() == string.Empty)
                    {
                        dt.Columns.Add(new DataColumn("Columns" + i.ToString()));
                    }
                    else
                        dt.Columns.Add(new DataColumn(obj.ToString()));
                    columns.Add(i);
                }
                //数据  
                for (int i = sheet.FirstRowNum + 1; i <= sheet.LastRowNum; i++)
                {
                    if (sheet.GetRow(i) == null) continue;
                    DataRow dr = dt.NewRow();
                    bool hasValue = false;
                    foreach (int j in columns)
                    {
                        dr[j] = GetValueType(sheet.GetRow(i).GetCell(j));
                        if (dr[j] != null && dr[j].ToString() != string.Empty)
                        {
                            hasValue = true;
                        }
                    }
                    if (hasValue)
                    {
                        dt.Rows.Add(dr);
                    }
                }
            }
            finally
            {
                fs?.Dispose();
            }
            return dt;
        }

        /// <summary>
        /// 获取值类型
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        static object GetValueType(ICell cell)
        {
            if (cell == null)
                return null;
            // Formula cells fall to the default branch and return "=" plus the formula text, not
            // the formula's cached result. Numeric cells, dates included, return a double.
            switch (cell.CellType)
            {
                case CellType.Blank: //BLANK:  
                    return null;
                case CellType.Boolean: //BOOLEAN:  
                    return cell.BooleanCellValue;
                case CellType.Numeric: //NUMERIC:  
                    return cell.NumericCellValue;
                case CellType.String: //STRING:  
                    return cell.StringCellValue;
                case CellType.Error: //ERROR:  
                    return cell.ErrorCellValue;
                default:
                    return "=" + cell.CellFormula;
            }
        }
    }
}
