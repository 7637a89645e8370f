/*
 * Opens a SQLite file through SQLiteDAL and offers raw SQL execution, whole-table reads and a bulk
 * insert that turns a DataTable into batched INSERT statements.
 */
using JalriMex.EDI.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace JalriMex.EDI.DAL
{
    public class MiddleDbDAL : BaseDAL
    {
        private SQLiteDAL DAL = null;

        public MiddleDbDAL(string fileName) {
            DAL = new SQLiteDAL(fileName);
        }

        /// <summary>
        /// 执行SQL
        /// </summary>
        /// <returns>-2:异常 >=0成功</returns>
        public int ExecuteSQL(string sql) {
            return Convert.ToInt32(DAL.ExecuteNonQuery(sql));
        }

        public DataTable GetDataTable(string tablename) {
            return DAL.GetDataTable($"select * from {tablename}");
        }

        /// <summary>
        /// Returns the number of rows written, or -1 as soon as a batch affects no rows; batches
        /// already run are not undone here. flag_channel, rs_table and id_table are skipped both
        /// here and in each row, so the column and value lists line up.
        /// </summary>
        public int AddRange(string tableName, DataTable dt) {
            StringBuilder columns = new StringBuilder();
            foreach (DataColumn dc in dt.Columns) {
                if(dc.ColumnName == "flag_channel" || dc.ColumnName == "rs_table" || dc.ColumnName == "id_table") {
                    continue;
                }
                columns.Append("," + dc.ColumnName);
            }
            columns = columns.Remove(0, 1);
            StringBuilder sbsql = new StringBuilder();
            StringBuilder sblist = new StringBuilder();
            int total = 0;
            object vv;
            foreach (DataRow dr in dt.Rows) {
                foreach (DataColumn dc in dt.Columns) {
                    if (dc.ColumnName == "flag_channel" || dc.ColumnName == "rs_table" || dc.ColumnName == "id_table") {
                        continue;
                    }
                    vv = dr[dc];
                    // Every value is quoted as text; DateTime values are formatted as yyyy-MM-dd
                    // HH:mm:ss and single quotes are doubled.
                    if (dc.DataType == typeof(DateTime) && vv != DBNull.Value) {
                        vv = Convert.ToDateTime(vv).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    if (vv != null && vv.ToString().Contains("'")) {
                        vv = vv.ToString().Replace("'", "''");
                    }
                    sblist.Append(string.Format(",'{0}'", vv));
                }
                sbsql.Append(string.Format("insert into {0}({1})values({2});", tableName, columns, sblist.Remove(0, 1)));
                sblist.Length = 0;
                total++;
                // Executes every 1000 rows and after the final row; a table with no rows runs no
                // statement and returns 0.
                if (total % 1000 == 0 || total == dt.Rows.Count) {
                    int result = DAL.ExecuteNonQuery(sbsql.ToString());
                    sbsql.Length = 0;
                    if (result <= 0) {
                        return -1;
                    }
                }
            }
            return total;
        }
    }
}
