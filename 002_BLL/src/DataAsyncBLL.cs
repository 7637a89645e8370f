/*
 * Pulls data from the server into the local SQLite database. Each public method reads sync
 * settings from ts_project_receive and posts the shop identifiers to a web service, with each
 * table's highest local nlast for table sync or a template type for print templates. The reply is
 * a JSON object mapping staging-table base names to arrays of rows. ToDataTable turns each
 * non-empty array into a string-typed DataTable, AddRange clears and refills the matching "_tmp"
 * table in one transaction, and Add then moves staging rows into the formal table named by each
 * settings row. Staging must be loaded before Add runs, because Add replaces formal rows using
 * what staging holds and then empties it.
 */
using DAL;
using Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Text;
using System.Linq;
using Utility;

namespace BLL
{
    /// <summary>
    /// 异步数据BLL
    /// </summary>
    public class DataAsyncBLL : BaseBLL
    {
        /// <summary>
        /// Together with payDAL, used only by Download to detect a first run: when both tables hold
        /// no rows, an "initializing" progress message is reported.
        /// </summary>
        Tb_ShopspDAL shopspDAL = new Tb_ShopspDAL(BaseBLL.dbType);
        Tb_PayDAL payDAL = new Tb_PayDAL(BaseBLL.dbType);

        /// <summary>
        /// Used by AddRange to clear a staging table and read its column names; the inserts
        /// themselves go through a separate connection.
        /// </summary>
        private SQLiteHelper helper = new SQLiteHelper(PublicUtil.DbPath);

        /// <summary>
        /// 下载数据
        /// </summary>
        public BaseResult Download(BackgroundWorker bw = null)
        {
            BaseResult result = new BaseResult();
            try
            {
                // A local worker with progress enabled lets the ReportProgress calls below run
                // when the caller passes none; no handler is attached to it.
                if (bw == null)
                {
                    bw = new BackgroundWorker()
                    {
                        WorkerReportsProgress = true,
                        WorkerSupportsCancellation = true,
                    };
                }
                if (shopspDAL.GetCount() <= 0 && payDAL.GetCount() <= 0)
                {
                    bw.ReportProgress(2, "初始化中,请稍后...");
                }
                List<object> jsonList = new List<object>();
                DataTable receives = new DataTable();
                // The settings read and the nlast queries run inside BaseBLL's Transaction helper;
                // receives is kept afterwards because the import loop below walks the same rows.
                Transaction((conn, tran) =>
                {
                    string queryWholeSql = "select table_name,table_mc,ex_sql,im_column,im_from,im_filter,link_table,update_table,sort_id from ts_project_receive ";
                    receives = conn.GetDataTable(queryWholeSql);
                    foreach (DataRow item in receives.Rows)
                    {
                        // The table name from the settings row is formatted straight into the SQL.
                        // max() over an empty table or all-null column yields NULL, read back as
                        // DBNull, so it becomes 0.
                        var nlast = conn.ExecuteScalar(string.Format("select max(nlast) from {0};", item["table_name"]));
                        if (nlast == null || nlast is DBNull)
                        {
                            nlast = 0;
                        }
                        // Example: a table holding nlast 5 and 9 adds {table:"tb_x", nlast:"9"};
                        // both values are sent as strings.
                        var genericClass = new { table = $"{item["table_name"]}", nlast = $"{nlast}" };
                        jsonList.Add(genericClass);
                    }
                });
                string jsonStr = Utility.JsonConvert.SerializeObject(jsonList);
                Dictionary<string, string> pd = new Dictionary<string, string>()
                {
                    {"id_masteruser",id_masteruser},
                    {"id_shop", id_shop},
                    {"json_str", jsonStr }
                };
                ServiceResult serviceResult = this.DoPost(Utility.ApiUrl.ExchangeService, pd);
                // Success here only reflects the service state; the server's message becomes the
                // first entry and decides the final message below.
                result.Success = serviceResult.State == ServiceState.Done;
                result.Data = serviceResult.Data;
                result.Message.Add(serviceResult.Message);

                bool rowFlag = false;
                if (result.Success)
                {
                    // The reply data is read as a JSON object whose keys are staging-table base
                    // names and whose values are expected to be row arrays.
                    Dictionary<string, object> parameter = Utility.JsonConvert.DeserializeObject<Dictionary<string, object>>(result.Data.ToString());
                    foreach (KeyValuePair<string, object> item in parameter)
                    {

                        JArray arr = parameter[item.Key] as JArray;
                        if (arr.Count > 0)
                        {
                            rowFlag = true;
                            DataTable dt = ToDataTable(arr);

                            // Key "tb_x" fills "tb_x_tmp", clearing it first; an exception from
                            // AddRange ends the whole download in the catch below.
                            this.AddRange(item.Key + "_tmp", dt, true, true);
                        }
                    }

                    if (rowFlag)
                    {
                        Log.Info("     开始执行从临时表导入正式表......");
                        // Every configured table is imported, not only those that received rows;
                        // one whose staging table is empty inserts 0 rows and is not logged.
                        foreach (DataRow item in receives.Rows)
                        {
                            int count = this.Add(item["table_name"].ToString(), item["im_from"].ToString(), item["im_filter"].ToString());
                            if (count > 0)
                            {
                                Log.Info(string.Format("     成功导入正式表：{0} 记录数：{1}", item["table_name"].ToString(), count));
                            }
                        }

                        result.Success = true;
                        bw.ReportProgress(100, "初始化数据完成");
                        // A non-empty server message is kept; only an empty first entry is
                        // replaced with the default success text.
                        if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                        {
                            result.Message.Clear();
                            result.Message.Add("数据下载成功");
                        }
                    }
                    else
                    {
                        // A successful reply whose arrays are all empty means there is nothing to
                        // import.
                        result.Message.Clear();
                        result.Message.Add("已经是最新数据");
                    }

                }
                // Both success paths always leave a non-empty message, so this only applies when
                // the request failed and the server sent an empty message.
                if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                {
                    result.Message.Clear();
                    result.Message.Add("数据下载失败");
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed. The caller gets the result as filled so
                // far, with Success cleared.
                Log.Error("DataAsyncBLL.Download" + ex.Message + ex.StackTrace);
                result.Success = false;
            }
            return result;
        }

        /// <summary>
        /// Json转换表格
        /// </summary>
        private DataTable ToDataTable(JArray dataArr)
        {
            // Returns null for a null or empty array, and also when the first object has no
            // properties.
            if (dataArr == null || dataArr.Count <= 0)
            {
                return null;
            }
            DataTable dt = new DataTable();
            // Columns come only from the first element, which must be a JSON object; properties
            // appearing only in later objects are dropped. Every column is typed string.
            var properties = ((JObject)dataArr.First).Properties();
            List<string> tbHeadList = new List<string>();
            if (properties == null || properties.Count() <= 0)
            {
                return null;
            }
            foreach (JProperty item in properties)
            {
                if (!tbHeadList.Contains(item.Name))
                {
                    tbHeadList.Add(item.Name);
                }
                dt.Columns.Add(item.Name, typeof(string));
            }

            foreach (var item in dataArr)
            {
                var myJO = (JObject)item;
                // The parsed copy is only used to test which properties exist; missing ones are
                // added to the original object as empty strings, so the source array changes in
                // place. Example: first {a:1,b:"x"}, second {a:2} gives row two a="2", b="".
                var jObject = JObject.Parse(myJO.ToString());
                var dataRow = dt.NewRow();
                foreach (string colName in tbHeadList)
                {
                    if (jObject.Property(colName) == null)
                    {
                        myJO.Add(colName, "");
                        dataRow[colName] = myJO[colName].ToString();
                    }
                    else
                    {
                        dataRow[colName] = myJO[colName].ToString();
                    }
                }
                dt.Rows.Add(dataRow);
            }
            return dt;
        }

        /// <summary>
        /// 批量添加、导入
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        private int AddRange(string tableName, DataTable dt, bool isDelete = true, bool isLog = true)
        {
            // Quoted because the name is built from a server reply key plus "_tmp".
            string quotedTable = QuoteIdentifier(tableName);
            if (isDelete)
            {
                // The clear is issued through helper before the insert transaction below is
                // opened.
                helper.ExecuteNonQuery("delete from " + quotedTable + ";");
            }
            //构建SQL字段头
            HashSet<string> tbHeads = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // Only the column names of this result are used; DataTable columns with no matching
            // table column are skipped, compared without regard to case.
            foreach (DataColumn col in helper.ExecuteDataTable("select * from " + quotedTable).Columns)
            {
                tbHeads.Add(col.ColumnName);
            }

            //循环添加数据
            StringBuilder sbSql = new StringBuilder();
            StringBuilder sbHead = new StringBuilder();
            StringBuilder sbBody = new StringBuilder();
            int rowCount = 0;
            SQLiteConnection conn = new SQLiteConnection("Data Source=" + PublicUtil.DbPath + ";Initial Catalog=sqlite;");
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            // All rows go in under one transaction. If any insert fails, the whole batch is rolled
            // back and the error is passed on to the caller, so the staging table stays empty.
            var tran = conn.BeginTransaction();
            try
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Each row gets its own command, with parameters @p0, @p1, … numbered only
                    // over matched columns. Example: columns a, x, b with x absent from the table
                    // give insert into "t"("a","b")values(@p0,@p1);
                    using (SQLiteCommand cmd = new SQLiteCommand(conn))
                    {
                        int paramIndex = 0;
                        foreach (DataColumn col in dt.Columns)
                        {
                            if (tbHeads.Contains(col.ColumnName))
                            {
                                object val = row[col];
                                // DataTables from ToDataTable hold only string columns, so this
                                // formatting applies only to callers passing DateTime-typed
                                // columns.
                                if (col.DataType == typeof(DateTime))
                                {
                                    val = Convert.ToDateTime(val).ToString("yyyy-MM-dd HH:mm:ss");
                                }

                                string paramName = "@p" + paramIndex++;
                                sbHead.Append("," + QuoteIdentifier(col.ColumnName));
                                sbBody.Append("," + paramName);
                                // Null becomes an empty string; every other value, DBNull
                                // included, is stored through ToString, which gives an empty
                                // string for DBNull.
                                cmd.Parameters.AddWithValue(paramName, val == null ? "" : val.ToString());
                            }
                        }
                        // Remove(0, 1) drops the leading comma. At least one column must match,
                        // otherwise Remove on an empty builder throws and the batch rolls back.
                        sbSql.Append(string.Format("insert into {0}({1})values({2});", quotedTable, sbHead.Remove(0, 1),
                           sbBody.Remove(0, 1)));
                        // Both builders are reset per row so the next insert starts with fresh
                        // column and parameter lists.
                        sbBody.Length = 0;
                        sbHead.Length = 0;
                        rowCount++;
                        cmd.CommandText = sbSql.ToString();
                        cmd.ExecuteNonQuery();
                    }
                    sbSql.Length = 0;
                }
                tran.Commit();
                Log.Info(string.Format("     成功导入临时表：{0} 记录数：{1}", tableName, rowCount));
            }
            catch (Exception)
            {
                tran.Rollback();
                throw;
            }
            finally
            {
                tran.Dispose();
                conn.Dispose();
            }
            // This counts the rows inserted in the committed batch.
            return rowCount;
        }

        /// <summary>
        /// Wraps a name in double quotes and doubles any inner quote, so my"t becomes "my""t",
        /// SQLite's quoted-identifier form.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Moves staging rows into a formal table in one transaction and returns how many rows were
        /// inserted. table_name, im_from and im_filter are pasted into the SQL exactly as stored in
        /// the settings row, and im_filter is a condition evaluated inside the exists subquery.
        /// </summary>
        private int Add(string table_name, string im_from, string im_filter)
        {
            int result = 0;
            // Formal rows that have a matching staging row under im_filter are removed first, so
            // incoming rows replace them rather than sit beside them.
            string delete_sql = $@"delete from {table_name} where exists(select * from {im_from} where {im_filter});";
            // select * inserts by column position, so the staging and formal tables need the same
            // columns in the same order.
            string insert_sql = $@"insert into {table_name} select * from {im_from};";
            // Staging is emptied last, so a repeated Add on the same tables inserts nothing until
            // AddRange refills it.
            string delete_sql_tmp = $@"delete from {im_from};";

            Transaction((conn, tran) =>
            {
                conn.ExecuteNonQuery(delete_sql, tran);
                result = conn.ExecuteNonQuery(insert_sql, tran);
                conn.ExecuteNonQuery(delete_sql_tmp, tran);
            });

            return result;
        }

        /// <summary>
        /// 获取指定表数据
        /// </summary>
        public BaseResult GetDataByTable(string tableName, BackgroundWorker bw = null)
        {
            // Same flow as Download but limited to the settings row whose table_name matches, with
            // no first-run progress and no try/catch: service, parse and import exceptions reach
            // the caller. An unknown name reads no rows and sends an empty list.
            BaseResult result = new BaseResult();

            if (bw == null)
            {
                bw = new BackgroundWorker()
                {
                    WorkerReportsProgress = true,
                    WorkerSupportsCancellation = true,
                };
            }
            List<object> jsonList = new List<object>();
            DataTable receives = new DataTable();
            Transaction((conn, tran) =>
            {
                string queryWholeSql = "select table_name,table_mc,ex_sql,im_column,im_from,im_filter,link_table,update_table,sort_id from ts_project_receive where table_name=@tableName";
                // The name is bound as a parameter here, unlike the max(nlast) query below, which
                // formats it into the SQL.
                receives = conn.GetDataTable(queryWholeSql, new { tableName = tableName });
                foreach (DataRow item in receives.Rows)
                {
                    var nlast = conn.ExecuteScalar(string.Format("select max(nlast) from {0};", item["table_name"]));
                    if (nlast == null || nlast is DBNull)
                    {
                        nlast = 0;
                    }
                    var genericClass = new { table = $"{item["table_name"]}", nlast = $"{nlast}" };
                    jsonList.Add(genericClass);
                }
            });
            string jsonStr = Utility.JsonConvert.SerializeObject(jsonList);
            Dictionary<string, string> pd = new Dictionary<string, string>()
                {
                    {"id_masteruser",id_masteruser},
                    {"id_shop", id_shop},
                    {"json_str", jsonStr }
                };
            ServiceResult serviceResult = this.DoPost(Utility.ApiUrl.ExchangeService, pd);
            result.Success = serviceResult.State == ServiceState.Done;
            result.Data = serviceResult.Data;
            result.Message.Add(serviceResult.Message);

            bool rowFlag = false;
            if (result.Success)
            {
                Dictionary<string, object> parameter = Utility.JsonConvert.DeserializeObject<Dictionary<string, object>>(result.Data.ToString());
                foreach (KeyValuePair<string, object> item in parameter)
                {

                    JArray arr = parameter[item.Key] as JArray;
                    if (arr.Count > 0)
                    {
                        rowFlag = true;
                        DataTable dt = ToDataTable(arr);

                        // As in Download, reply keys choose the staging tables, but only the one
                        // matched settings row is imported below.
                        this.AddRange(item.Key + "_tmp", dt, true, true);
                    }
                }

                if (rowFlag)
                {
                    Log.Info($"    {tableName} 开始执行从临时表导入正式表......");
                    foreach (DataRow item in receives.Rows)
                    {
                        int count = this.Add(item["table_name"].ToString(), item["im_from"].ToString(), item["im_filter"].ToString());
                        if (count > 0)
                        {
                            Log.Info(string.Format("     成功导入正式表：{0} 记录数：{1}", item["table_name"].ToString(), count));
                        }
                    }

                    result.Success = true;
                    bw.ReportProgress(100, "获取打印模板数据完成");
                    if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                    {
                        result.Message.Clear();
                        result.Message.Add("数据下载成功");
                    }
                }
                else
                {
                    result.Message.Clear();
                    result.Message.Add("已经是最新数据");
                }

            }

            // Reached with an empty first message only when the request failed and the server gave
            // no message.
            if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
            {
                result.Message.Clear();
                result.Message.Add("数据下载失败");
            }

            return result;
        }
        /// <summary>
        /// 获取在线打印模版数据
        /// </summary>
        public BaseResult GetOnlineTemplate(int type, BackgroundWorker bw = null)
        {
            // Asks a separate print-template service, sending the template type instead of
            // per-table nlast values. Like GetDataByTable it has no try/catch.
            BaseResult result = new BaseResult();

            if (bw == null)
            {
                bw = new BackgroundWorker()
                {
                    WorkerReportsProgress = true,
                    WorkerSupportsCancellation = true,
                };
            }
            DataTable receives = new DataTable();
            // Only the tb_print_template settings row is read; it alone drives the import below,
            // whatever keys the reply contains.
            Transaction((conn, tran) =>
            {
                string queryWholeSql = "select table_name,table_mc,ex_sql,im_column,im_from,im_filter,link_table,update_table,sort_id from ts_project_receive where table_name='tb_print_template'";
                receives = conn.GetDataTable(queryWholeSql);
            });
            Dictionary<string, string> pd = new Dictionary<string, string>()
                {
                    {"id_masteruser",id_masteruser},
                    {"id_shop", id_shop},
                    {"type", type.ToString() }
                };
            ServiceResult serviceResult = this.DoPost(Utility.ApiUrl.PrintTplService, pd);
            result.Success = serviceResult.State == ServiceState.Done;
            result.Data = serviceResult.Data;
            result.Message.Add(serviceResult.Message);

            bool rowFlag = false;
            if (result.Success)
            {
                Dictionary<string, object> parameter = Utility.JsonConvert.DeserializeObject<Dictionary<string, object>>(result.Data.ToString());
                foreach (KeyValuePair<string, object> item in parameter)
                {

                    JArray arr = parameter[item.Key] as JArray;
                    if (arr.Count > 0)
                    {
                        rowFlag = true;
                        DataTable dt = ToDataTable(arr);

                        // Every non-empty key is staged, but only tb_print_template's settings row
                        // is imported afterwards.
                        this.AddRange(item.Key + "_tmp", dt, true, true);
                    }
                }

                if (rowFlag)
                {
                    Log.Info("   在线模板开始执行从临时表导入正式表......");
                    foreach (DataRow item in receives.Rows)
                    {
                        int count = this.Add(item["table_name"].ToString(), item["im_from"].ToString(), item["im_filter"].ToString());
                        if (count > 0)
                        {
                            Log.Info(string.Format("     成功导入正式表：{0} 记录数：{1}", item["table_name"].ToString(), count));
                        }
                    }

                    result.Success = true;
                    bw.ReportProgress(100, "获取打印模板数据完成");
                    if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                    {
                        result.Message.Clear();
                        result.Message.Add("数据下载成功");
                    }
                }
                else
                {
                    result.Message.Clear();
                    result.Message.Add("已经是最新数据");
                }

            }

            // Only a failed request with an empty server message reaches the generic failure text.
            if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
            {
                result.Message.Clear();
                result.Message.Add("数据下载失败");
            }

            return result;
        }


    }
}
