/*
 * Pulls reference tables from a server into the local SQLite database and can run a first-time
 * store initialisation from a downloaded package. Get and GetOne read each listed table's highest
 * local nlast, post it to the exchange service, and turn every returned JSON array into a
 * string-typed DataTable. That DataTable is loaded into a "<table>_tmp" staging table, and then
 * the real table's matching rows are replaced from it. A failure in one table is collected and
 * reported without stopping the others. PackAgeInit instead uploads a zipped middle database
 * holding local nlast values, polls for a package address, then downloads and unzips the package.
 * It stages each configured table into its import table, then copies it into the real table. The
 * static table list is shared by every path, and its nlast fields are overwritten on each pass.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using static JalriMex.ERP.Model.Enums;
using JalriMex.ERP.Utility;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace JalriMex.ERP.BLL
{
    /// <summary>
    /// Builds on BaseBLL, whose DoPost is called directly; the DAL, MiddleDbDAL, Log, shop
    /// identifiers and path fields used below come from outside this class.
    /// </summary>
    public class DataSyncBLL : BaseBLL, IDataSyncBLL
    {
        /// <summary>
        /// Absolute path of the edi\temp folder under _BaseDirectory, resolved once when the class
        /// is first used.
        /// </summary>
        protected static string _TempPath = Path.GetFullPath(Path.Combine(_BaseDirectory, @"edi\temp"));

        /// <summary>
        /// 初始化加载表名
        /// </summary>
        public static readonly List<TableNlast> GetTabelList = new List<TableNlast>()
        {
            new TableNlast(){ table="tb_user",Name="用户"},
            new TableNlast(){ table="tb_shop",Name="门店"},
            new TableNlast(){ table="tb_pay",Name="支付"},
            new TableNlast(){ table="tb_shopsp",Name="商品"},
            new TableNlast(){ table="tb_spfl",Name="分类"},
            new TableNlast(){ table="tb_kh",Name="客户"},
            new TableNlast(){ table="tb_gys",Name="厂商"},
            new TableNlast(){ table="tb_promote",Name="促销"},
            new TableNlast(){ table="tb_sp_bh_parm",Name="补货"},

            new TableNlast(){ table="ts_parm",Name="参数"},
            new TableNlast(){ table="ts_parm_shop",Name="门参"},

            new TableNlast(){ table="tb_dw",Name="单位"},
            new TableNlast(){ table="tb_pp",Name="品牌"},
            new TableNlast(){ table="tb_sp_barcode",Name="包装"},

            new TableNlast(){ table="tb_role_dataauthority",Name="权限"},
            new TableNlast(){ table="tb_user_role",Name="权限"},
            new TableNlast(){ table="tb_user_shop",Name="用户门店"},
            new TableNlast(){ table="td_sp_qc",Name="期初"},
            new TableNlast(){ table="tb_gys_dj",Name="供应报价"}
        };

        /// <summary>
        /// With appointItem set, asks for that one table and returns straight away. Otherwise it
        /// walks every entry of GetTabelList in order, one request per table.
        /// </summary>
        public BaseResult Get(Hashtable ht, BackgroundWorker bw = null, string appointItem = null)
        {
            // The result is replaced by each DoPost reply. The returned Success and Message
            // therefore come from the last request made, plus any staging errors that Report adds.
            BaseResult result = new BaseResult() { Success = true };
            // Collects one message per table whose staging failed; Report turns a non-empty list
            // into an overall failure.
            List<string> errors = new List<string>();
            string json = "";
            if (!string.IsNullOrEmpty(appointItem))
            {
                // Serialises the list of matching entries, which is empty when appointItem names
                // no listed table. Each entry carries whatever nlast the shared static entry last
                // received, which is 0 if no full pass has run yet.
                json = JsonConvert.SerializeObject(GetTabelList.FindAll(t => t.table == appointItem), "");
                Dictionary<string, string> pramsList = new Dictionary<string, string>()
                {
                    {"id_masteruser",Id_masteruser}
                    ,{"id_shop",Id_shop}
                    ,{"json_str",json}
                };
                result = base.DoPost(ApiUrl.ExchangeService_Get, pramsList, true);
                if (result.Success)
                {
                    // The reply is read as a map from table name to rows. Each key becomes the
                    // local table written, so the server decides which tables are touched.
                    var res = JsonConvert.DeserializeObject<Dictionary<string, object>>(result.Data.ToString());
                    foreach (var dic in res)
                    {
                        // Values that are not JSON arrays, or that are empty arrays, are skipped
                        // and leave their table unchanged.
                        var arrObj = res[dic.Key] as Newtonsoft.Json.Linq.JArray;
                        if (arrObj != null && arrObj.Count > 0)
                        {
                            //把json数据转换成DataTable
                            DataTable dt = ToDataTable(arrObj);
                            dt.TableName = dic.Key;
                            // AddRange fills "<key>_tmp"; only if that succeeds does AddTable
                            // merge the staging rows into the real table.
                            AddTable(dt, () => AddRange(dt, true), errors);
                        }
                    }
                }
                // An empty errors list leaves the DoPost result as it is.
                return Report(result, errors);
            }
            foreach (var item in GetTabelList)
            {
                // Reads the table's highest local nlast. A null result on an empty table becomes
                // "", TryParse fails and nlast is 0. Example: a maximum of 1520 sends nlast 1520,
                // while an empty tb_shop sends 0.
                long.TryParse((DAL.Get(string.Format("select max(nlast) from {0};", item.table)))?.ToString() ?? "", out long nlast);
                // Stored on the shared static entry, so the value persists into later
                // serialisations of the same entry, including appointItem requests.
                item.nlast = nlast;

                // Here a single entry is serialised on its own, not a list as in the appointItem
                // branch.
                json = JsonConvert.SerializeObject(item, "");

                Dictionary<string, string> pramsList = new Dictionary<string, string>() {
                    {"id_masteruser",Id_masteruser}
                    ,{"id_shop",Id_shop}
                    ,{"json_str",json}
                };
                result = base.DoPost(ApiUrl.ExchangeService_Get, pramsList, true);
                // A failed post skips this table without adding to errors, and the next iteration
                // overwrites that failure.
                if (result.Success)
                {
                    var res = JsonConvert.DeserializeObject<Dictionary<string, object>>(result.Data.ToString());
                    foreach (var dic in res)
                    {
                        var arrObj = res[dic.Key] as Newtonsoft.Json.Linq.JArray;
                        if (arrObj != null && arrObj.Count > 0)
                        {
                            //把json数据转换成DataTable
                            DataTable dt = ToDataTable(arrObj);
                            dt.TableName = dic.Key;
                            AddTable(dt, () => AddRange(dt, true), errors);
                        }
                    }
                }
            }
            return Report(result, errors);
        }

        /// <summary>
        /// Same table-by-table pass as Get, but with progress reporting and a pause after each
        /// staged table. bw must not be null, because ReportProgress is called on it unchecked.
        /// </summary>
        public BaseResult GetOne(BackgroundWorker bw)
        {
            BaseResult result = new BaseResult() { Success = true };
            List<string> errors = new List<string>();
            foreach (TableNlast item in GetTabelList)
            {
                // The same text is used for the post-success report and, with the row count
                // appended, by AddIncrementRange.
                string msg = $"正在同步[{item.Name}]数据";
                long.TryParse((DAL.Get(string.Format("select max(nlast) from {0};", item.table)))?.ToString() ?? "", out long nlast);
                item.nlast = nlast;
                string json = JsonConvert.SerializeObject(item, "");
                Dictionary<string, string> pramsList = new Dictionary<string, string>() {
                    {"id_masteruser",Id_masteruser}
                    ,{"id_shop",Id_shop}
                    ,{"json_str", "[" + json + "]"} //为兼容客户端不能有修改 所以解析这里用[] 否则用JObject解析会报错
                };
                result = DoPost(ApiUrl.ExchangeService_Get, pramsList, true);
                if (result.Success)
                {
                    // Progress is reported with a constant percentage of 1, so only the text
                    // changes between tables.
                    bw.ReportProgress(1, msg + "......");
                    var res = JsonConvert.DeserializeObject<Dictionary<string, object>>(result.Data.ToString());
                    foreach (var dic in res)
                    {
                        var arrObj = res[dic.Key] as Newtonsoft.Json.Linq.JArray;
                        if (arrObj != null && arrObj.Count > 0)
                        {
                            //把json数据转换成DataTable
                            DataTable dt = ToDataTable(arrObj);
                            dt.TableName = dic.Key;
                            // AddIncrementRange stages rows the same way AddRange does, but also
                            // reports the staged row count through bw before committing.
                            AddTable(dt, () => AddIncrementRange(dt, bw, msg, true), errors);
                            // Waits one second after each non-empty table before handling the next
                            // key or table.
                            Thread.Sleep(1000);
                        }
                    }
                }
            }
            return Report(result, errors);
        }

        /// <summary>
        /// 经临时表导入一张表；导入临时表出错时记下错误并跳过这张表，其他表照常同步
        /// </summary>
        private void AddTable(DataTable dt, Action fill, List<string> errors)
        {
            try
            {
                // fill stages rows into "<table>_tmp". Any exception from it, including one
                // rethrown after a rollback, is caught below.
                fill();
            }
            catch (Exception e)
            {
                errors.Add(string.Format("同步[{0}]数据出错：{1}", dt.TableName, e.Message));
                Log.Error("     " + errors.Last());
                // Returning here skips the merge, so the real table keeps its previous rows.
                return;
            }
            // Merges staging into the real table. The row count is discarded, and an exception
            // thrown by Add is not caught here, so it leaves Get or GetOne.
            Add(dt.TableName);
        }

        /// <summary>
        /// 有表同步出错时结果为失败，错误信息排在最前
        /// </summary>
        private static BaseResult Report(BaseResult result, List<string> errors)
        {
            if (errors.Count > 0)
            {
                result.Success = false;
                // Errors go before any existing messages. Example: a result holding ["x"] with two
                // errors becomes [error1, error2, "x"].
                result.Message.InsertRange(0, errors);
            }
            return result;
        }

        /// <summary>
        /// 初始化执行语句（门店初始化用）
        /// </summary>
        /// <param name="bw"></param>
        /// <returns></returns>
        public BaseResult PackAgeInit(BackgroundWorker bw = null, bool init = false)
        {
            BaseResult result = new BaseResult() { Success = true };
            try
            {
                Log.Info("开始接收服务器初始化数据......");
                if (bw == null)
                {
                    // Without a caller-supplied worker a fresh one is made, so the ReportProgress
                    // calls below are valid even though no handler receives them.
                    bw = new BackgroundWorker() { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
                }                
                bw.ReportProgress(11, "首次登录,正在初始化...");
                bw.ReportProgress(20, "正在接收初始化数据...");
                //拷贝一份POS库重命名到edi/temp目录下
                File.Copy(poslitedb, poslitedb_temp, true);

                string sql = GetSql();
                // One row per configured table from ts_project_receive, giving the import table
                // (im_from) and delete filter (im_filter). These rows drive the staging loop and
                // the import loop below.
                DataTable dttsReceive = DAL.GetDataTable(sql);

                //查询nlast值拼接执行语句
                string sqlnlast = GetTableNlastSQL(dttsReceive);

                // A non-positive count records the failure but does not stop the run; the
                // following steps continue with the same result object.
                if (MiddleDbDAL.Execute(sqlnlast) <= 0)
                {
                    Log.Error("     插入nlast值到中间数据库失败");
                    result.Message.Clear();
                    result.Message.Add("     插入nlast值到中间数据库失败");
                    result.Success = false;
                }
                Log.Debug("     开始压缩中间数据库为request_all.zip");
                //压缩中间数据库
                string compzipfile = Path.GetFullPath(Path.Combine(data_temp, @"request_all.zip"));
                // Deleting any earlier archive first means the existence check after ExeComp
                // reflects this run's compression only.
                if (File.Exists(compzipfile))
                {
                    File.Delete(compzipfile);
                }
                ZipFileUtil.ExeComp(data_temp_request, compzipfile);
                if (!File.Exists(compzipfile))
                {
                    Log.Error("     压缩中间数据库为request_all.zip失败");
                    result.Message.Clear();
                    result.Message.Add("     压缩中间数据库为request_all.zip失败");
                    result.Success = false;
                }
                FileInfo compfi = new FileInfo(compzipfile);
                _BinaryData.Mode = "init";
                _BinaryData.Body = StreamUtil.WriteFileToByte(compzipfile);
                // The archive size is converted to int, so a file larger than int.MaxValue bytes
                // throws and ends in the outer catch.
                _BinaryData.Length = Convert.ToInt32(compfi.Length);
                // A false return ends the run before the service is called.
                if (!SetParams())
                {
                    result.Message.Clear();
                    result.Message.Add("参数初始化异常");
                    result.Success = false;
                    return result;
                }
                Log.Info("     开始调用初始化服务......");
                // A null reply is replaced with an empty result, so the State checks below do not
                // dereference null.
                MQDataService.BaseResult r = _MQDataService.Init(_BinaryData) ?? new MQDataService.BaseResult();
                Log.Info($"首次初始化返回信息:{JsonConvert.SerializeObject(r, "")}");
                // Not done and no message is treated as "still preparing". The loop retries up to
                // 50 times, 6 seconds apart: 50 × 6 s = 300 s, the five minutes in the log text.
                // If no reply reports Done, flow continues with the last reply, whose Data is
                // checked next.
                if (r.State != ServiceState.Done && string.IsNullOrEmpty(r.Message))
                {
                    for (int i = 1; i <= 50; i++)
                    {
                        Log.Info(string.Format("     等待初始化包（{0}）...... ", i));
                        bw.ReportProgress(20, "正在等待初始化包......");
                        System.Threading.Thread.Sleep(6 * 1000);
                        r = _MQDataService.Init(_BinaryData);
                        if (r.State == ServiceState.Done)
                        {
                            break;
                        }
                        else if (i == 50 && r.State != ServiceState.Done)
                        {
                            Log.Error("     等待超过5分钟，服务器未返回初始化包，请退出重新初始化");
                            break;
                        }
                    }
                }
                else if (r.State != ServiceState.Done && !string.IsNullOrEmpty(r.Message))
                {
                    Log.Error("     调用初始化服务失败：" + r.Message);
                    bw.ReportProgress(0, r.Message);
                    result.Message.Clear();
                    result.Message.Add("     调用初始化服务失败：" + r.Message);
                    result.Success = false;
                    return result;
                }
                // When the service reports Done, its Data carries the package download address.
                string downloadUrl = r.Data;
                if (string.IsNullOrEmpty(downloadUrl))
                {
                    Log.Error("     未找到初始化包下载地址，不能初始化");
                    result.Message.Clear();
                    result.Message.Add("     未找到初始化包下载地址，不能初始化");
                    result.Success = false;
                    return result;
                }
                string initPath = Path.GetFullPath(Path.Combine(data_temp, "init.zip"));
                // Any init.zip left from an earlier run is removed first, so the download writes a
                // fresh file.
                if (File.Exists(initPath))
                {
                    File.Delete(initPath);
                }
                if (!HttpUtil.DownLoad(downloadUrl, initPath, null))
                {
                    Log.Error("     初始化包下载失败");
                    result.Message.Clear();
                    result.Message.Add("参数初始化异常");
                    result.Success = false;
                    return result;
                }
                // Every file in the package is unpacked into data_temp_receive; each one is read
                // below as a separate middle database.
                if (!ZipFileUtil.ExeAllDeComp(initPath, data_temp_receive))
                {
                    Log.Error("     解压init.zip文件出错");
                    result.Message.Clear();
                    result.Message.Add("     解压init.zip文件出错");
                    result.Success = false;
                    return result;
                }

                Log.Info("     开始连接数据库传输中间数据库......");
                //获取返回表名
                foreach (DataRow row in dttsReceive.Rows)
                {
                    // Every received file is tried for every configured table.
                    DirectoryInfo root = new DirectoryInfo(data_temp_receive);
                    foreach (FileInfo f in root.GetFiles("*"))
                    {
                        //使用min-init.data中间库连接resul_receive目录文件
                        MiddleDbDAL.SetDbName(f.FullName);
                        DataTable dt = null;
                        try
                        {
                            // A file that lacks this table throws. The error is logged and the
                            // file is skipped for this table.
                            dt = MiddleDbDAL.GetDataTable($"select * from {row["table_name"].ToString()}");
                        }
                        catch (Exception e)
                        {
                            Log.Error("     " + e.Message);
                        }
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // AddRangeByPackAge empties im_from before inserting. When more than
                            // one file holds the same table, only the last file's rows remain
                            // staged.
                            AddRangeByPackAge(row["table_name"].ToString(), row["im_from"].ToString(), dt);
                        }
                    }
                }

                Log.Info("     开始执行从临时表导入正式表......");
                bw.ReportProgress(60, "正在从临时表导入正式表......");
                // Runs only after every table has been staged, moving each import table into its
                // real table in ts_project_receive order.
                foreach (DataRow row in dttsReceive.Rows)
                {
                    int num = AddByPackAge(row["table_name"].ToString(), row["im_from"].ToString(), row["im_filter"].ToString());
                    // A count of 0, meaning nothing imported or a rolled-back import, is not
                    // logged.
                    if (num > 0)
                    {
                        Log.Info(string.Format("     成功导入正式表：{0} 记录数：{1}", row["table_name"].ToString(), num));
                    }
                }
                bw.ReportProgress(100, "初始化数据完毕！");
                result.Message.Clear();
                // Messages are cleared and the level set to success; the Success flag keeps
                // whatever earlier steps set.
                result.Level = ErrorLevel.Success;
                return result;
            }
            catch (Exception e)
            {
                // Any unexpected exception, such as a failed file copy or a service call error,
                // ends the run here with its message.
                Log.Error("     初始化出错：" + e.Message);
                result.Message.Clear();
                result.Message.Add("     初始化出错：" + e.Message);
                result.Success = false;
                return result;
            }
        }

        /// <summary>
        /// Builds a query for the receive configuration of the listed tables.
        /// </summary>
        private string GetSql()
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strName = new StringBuilder();
            strName.Length = 0; strSql.Length = 0;
            strSql.Append(@"SELECT table_name,table_mc,ex_sql,im_column,im_from,im_filter,link_table,update_table,sort_id 
                            FROM ts_project_receive ");
            foreach (TableNlast item in GetTabelList)
            {
                // The test is whether the table name is a substring of "tb_role_dataauthority".
                // Among the listed names only that table matches, so 18 of the 19 names are kept.
                if (!"tb_role_dataauthority".Contains(item.table))
                {
                    strName.Append(",'" + item.table + "'");
                }
            }
            // Remove(0, 1) drops the leading comma. Example: ",'tb_user','tb_shop'" becomes
            // "'tb_user','tb_shop'" inside the IN list.
            return strSql.Append(" where table_name in (").Append(strName.ToString().Remove(0, 1)).Append(")").ToString();
        }

        /// <summary>
        /// nlast值新增的sql语句
        /// </summary>
        /// <returns></returns>
        private string GetTableNlastSQL(DataTable dt)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataRow row in dt.Rows)
            {
                int num = DAL.Execute(string.Format("select max(nlast) from {0};", row["table_name"]));
                // Each table gets one tablelist row (name, 'nlast', value), deleted first so
                // reruns do not duplicate it. Example: tb_user with value 0 gives "delete from
                // tablelist where name ='tb_user';insert into tablelist (name,field,val)
                // values('tb_user','nlast',0);".
                sb.Append(string.Format("delete from tablelist where name ='{0}';insert into tablelist (name,field,val) values('{1}','nlast',{2});", row["table_name"], row["table_name"], num));
            }
            return sb.ToString();
        }        

        /// <summary>
        /// 把json数组转换成DataTable（所有列为字符串）
        /// </summary>
        /// <param name="dataArr">json数组</param>
        /// <returns></returns>
        private DataTable ToDataTable(JArray dataArr)
        {
            if (dataArr == null || dataArr.Count <= 0)
            {
                return null;
            }
            DataTable dt = new DataTable();
            // Columns come from the first element only. Properties that appear only in later
            // elements are never added, and the cast throws if the first element is not an object.
            IEnumerable<JProperty> properties = ((JObject)dataArr.First).Properties();
            List<string> columnNames = new List<string>();
            if (properties == null || properties.Count() <= 0)
            {
                return null;
            }
            foreach (JProperty property in properties)
            {
                if (!columnNames.Contains(property.Name))
                {
                    columnNames.Add(property.Name);
                }
                // Every column is typed string, so later DateTime handling in the insert helpers
                // never applies to these tables.
                dt.Columns.Add(property.Name, typeof(string));
            }
            foreach (JToken token in dataArr)
            {
                JObject obj = (JObject)token;
                // A separate copy is checked for missing properties, because the original element
                // gains new properties on the next lines.
                JObject copy = JObject.Parse(obj.ToString());
                DataRow newRow = dt.NewRow();
                foreach (string columnName in columnNames)
                {
                    //缺少的字段补空值
                    if (copy.Property(columnName) == null)
                    {
                        // The missing property is added to the caller's JArray element as "", so
                        // the index on the next line always finds a value.
                        obj.Add(columnName, "");
                    }
                    // Values are stored as token text; for example, a number 3 becomes "3" and a
                    // string keeps its text without quotes.
                    newRow[columnName] = obj[columnName].ToString();
                }
                dt.Rows.Add(newRow);
            }
            return dt;
        }

        /// <summary>
        /// SQLite 标识符加引号
        /// </summary>
        private static string QuoteName(string name)
        {
            // Wraps the name in double quotes and doubles any embedded quote. Example: ab"c
            // becomes "ab""c", and null becomes "".
            return "\"" + (name ?? "").Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// 同步数据新增
        /// </summary>
        /// <returns></returns>
        private int Add(string tableName)
        {
            // Set inside the transaction callbacks and returned as the number of rows inserted
            // from staging.
            int count = 0;
            string table = QuoteName(tableName);
            // The staging table is the "<name>_tmp" created by AddRange or AddIncrementRange.
            string tableTmp = QuoteName(tableName + "_tmp");
            if (tableName == "tb_user_role")
            {
                //变通方法解决，先删掉 tmp 数据和原数据相同的user_id+role_id 的记录（以后者为准）。
                DAL.ExecTransaction((conm, tran) =>
                {
                    // Runs inside DAL.ExecTransaction together with the insert below.
                    DAL.Execute(
                        $"delete from {table} where exists (select 1 from {tableTmp} t " +
                        $"where t.id_user={table}.id_user and t.id_role={table}.id_role);"
                        );
                    count = DAL.Execute(
                        $"insert into {table} select * from {tableTmp};"
                        );
                });
            }
            else if (tableName == "tb_user_shop")
            {
                // Same replacement as tb_user_role, keyed on the (id_user, id_shop) pair.
                DAL.ExecTransaction((conm, tran) =>
                {
                    DAL.Execute(
                        $"delete from {table} where exists (select 1 from {tableTmp} t " +
                        $"where t.id_user={table}.id_user and t.id_shop={table}.id_shop);"
                        );
                    count = DAL.Execute(
                        $"insert into {table} select * from {tableTmp};"
                        );
                });
            }
            else
            {
                DAL.ExecTransaction((conm, tran) =>
                {
                    // Other tables are matched on id. Every real row whose id appears in staging
                    // is removed before the staged rows are inserted.
                    DAL.Execute($"delete from {table} where id in (select id from {tableTmp});");
                    // "select *" depends on staging having the real table's column order. That
                    // holds because staging was created with CREATE TABLE AS SELECT * from the
                    // real table.
                    count = DAL.Execute($"insert into {table} select * from {tableTmp};");
                });
            }
            return count;
        }

        /// <summary>
        /// Moves one import table into its real table in a single transaction, deleting conflicting
        /// rows first and emptying the import table afterwards.
        /// </summary>
        private int AddByPackAge(string table_name, string im_from, string im_filter)
        {
            int count = 0;
            string delsql;
            if (table_name == "tb_user_role")
            {
                delsql = "delete from " + table_name + " where exists (select 1 from " + im_from + " t where t.id_user=" + table_name + ".id_user and t.id_role=" + table_name + ".id_role);";
            }
            else if (table_name == "tb_user_shop")
            {
                delsql = "delete from " + table_name + " where exists (select 1 from " + im_from + " t where t.id_user=" + table_name + ".id_user and t.id_shop=" + table_name + ".id_shop);";
            }
            else
            {
                // im_filter from ts_project_receive is spliced in unchanged, so which real rows
                // are deleted depends entirely on that configured condition.
                delsql = "delete from " + table_name + " where exists(select * from " + im_from + " where " + im_filter + ");";
            }
            string inssql = "insert into " + table_name + " select * from " + im_from + ";";
            // Clears the import table once its rows are copied, so a later run starts from an
            // empty import table.
            string delsql_tmp = "delete from " + im_from + ";";
            #region 事务                
            // The connection is opened if needed, and all three statements run on it inside one
            // transaction.
            IDbConnection con = DAL.GetConnection();
            if (con.State == ConnectionState.Closed)
                con.Open();
            //启动事务
            IDbTransaction tran = con.BeginTransaction();
            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand(con as SQLiteConnection))
                {
                    cmd.CommandText = delsql.ToString();
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = inssql.ToString();
                    // count is the number of rows copied from the import table.
                    count = cmd.ExecuteNonQuery();
                    cmd.CommandText = delsql_tmp.ToString();    //清空临时表
                    cmd.ExecuteNonQuery();                        
                }
                tran.Commit();
            }
            catch (Exception)
            {
                // The failure rolls back all three statements and is not rethrown. The caller sees
                // only the count, which stays 0 when the delete or insert fails.
                tran.Rollback();
            }
            #endregion
            return count;
        }

        /// <summary>
        /// 批量插入数据（临时表），使用_tmp后缀会清空表重新开始导入
        /// </summary>
        /// <param name="dt">数据集</param>
        /// <param name="temp">是否临时表</param>
        /// <returns></returns>
        private int AddRange(System.Data.DataTable dt, bool temp = false)
        {
            string tableName = dt.TableName;
            if (temp)
            {
                // On first use, creates the staging table with the real table's columns. CREATE
                // TABLE AS SELECT also copies rows, which the delete below clears.
                DAL.Execute("CREATE TABLE if not exists " + QuoteName(dt.TableName + "_tmp") + " AS SELECT * FROM " + QuoteName(dt.TableName));
                tableName = tableName + "_tmp";
                DAL.Execute("delete from " + QuoteName(tableName));
            }
            StringBuilder strName = new StringBuilder();
            // The target table's columns decide which DataTable columns are written; a full select
            // is used only to read the column names.
            foreach (DataColumn column in DAL.GetDataTable("select * from " + QuoteName(tableName)).Columns)
            {
                strName.Append("," + column.ColumnName);
            }
            strName = strName.Remove(0, 1);
            StringBuilder strSql = new StringBuilder();
            StringBuilder strCom = new StringBuilder();
            StringBuilder strVal = new StringBuilder();
            int count = 0;
            #region 事务                
            IDbConnection con = DAL.GetConnection();
            if (con.State == ConnectionState.Closed)
                con.Open();
            //启动事务
            IDbTransaction tran = con.BeginTransaction();
            try
            {
                foreach (DataRow row in dt.Rows)
                {
                    foreach (DataColumn column in dt.Columns)
                    {
                        // Wrapping both sides in commas keeps partial names from matching.
                        // Example: the list "id,name" becomes ",id,name,", which contains ",name,"
                        // but not ",nam,". JSON fields with no table column are dropped, and the
                        // match is case-sensitive.
                        if (("," + strName + ",").Contains("," + column.ColumnName + ","))
                        {
                            object newRow = row[column];
                            // Only DateTime columns are reformatted; string columns pass through
                            // as text.
                            if (column.DataType == typeof(DateTime))
                            {
                                newRow = Convert.ToDateTime(newRow).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            if (newRow != null && newRow.ToString().Contains("'"))
                            {
                                // Doubles single quotes for the SQL literal, so O'Brien becomes
                                // O''Brien.
                                newRow = newRow.ToString().Replace("'", "''");
                            }
                            strCom.Append("," + QuoteName(column.ColumnName));
                            // Every value is written as a quoted text literal; DBNull formats as
                            // an empty string, giving ''.
                            strVal.Append(string.Format(",'{0}'", newRow));
                        }
                    }
                    // Remove(0, 1) strips the leading commas. Both builders are then reset for the
                    // next row.
                    strSql.Append(string.Format("insert into {0}({1})values({2});", QuoteName(tableName), strCom.Remove(0, 1), strVal.Remove(0, 1)));
                    strVal.Length = 0;
                    strCom.Length = 0;
                    count++;
                    // Each row's statement runs immediately on the transaction's connection.
                    using (SQLiteCommand cmd = new SQLiteCommand(con as SQLiteConnection))
                    {
                        cmd.CommandText = strSql.ToString();
                        cmd.ExecuteNonQuery();
                    }
                    strSql.Length = 0;
                }
                // Commits only after every row has been inserted, so the staging table gets all
                // rows or none.
                tran.Commit();
                Log.Info(string.Format("成功导入临时表：{0} 记录数：{1}", tableName, count));
            }
            catch (Exception)
            {
                tran.Rollback();
                // Rethrows after rollback so AddTable records the error and skips the merge.
                throw;
            }
            #endregion                        
            return count;
        }

        /// <summary>
        /// Fills an import table named by ts_project_receive from one received file. The table name
        /// is used unquoted, and no table is created.
        /// </summary>
        private int AddRangeByPackAge(string tableName, string tableName_im, DataTable dt, bool temp = true)
        {
            if (temp)
            {
                // With temp set, which is the default, the import table is emptied first,
                // discarding rows staged from any earlier file.
                DAL.Execute("delete from " + tableName_im);
            }
            StringBuilder strName = new StringBuilder();
            //面向非完整表数据进行容错，不同数据项之间的处理可能不需要都存在
            foreach (DataColumn column in DAL.GetDataTable("select * from " + tableName_im).Columns)
            {
                strName.Append("," + column.ColumnName);
            }
            strName = strName.Remove(0, 1);
            StringBuilder strSql = new StringBuilder();
            StringBuilder strCom = new StringBuilder();
            StringBuilder strVal = new StringBuilder();
            int count = 0;
            #region 事务                
            IDbConnection con = DAL.GetConnection();
            if (con.State == ConnectionState.Closed)
                con.Open();
            //启动事务
            IDbTransaction tran = con.BeginTransaction();
            try
            {
                foreach (DataRow row in dt.Rows)
                {
                    foreach (DataColumn column in dt.Columns)
                    {
                        if (("," + strName + ",").Contains("," + column.ColumnName + ","))
                        {
                            object newRow = row[column];
                            if (column.DataType == typeof(DateTime))
                            {
                                newRow = Convert.ToDateTime(newRow).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            if (newRow != null && newRow.ToString().Contains("'"))
                            {
                                newRow = newRow.ToString().Replace("'", "''");
                            }
                            strCom.Append("," + QuoteName(column.ColumnName));
                            strVal.Append(string.Format(",'{0}'", newRow));
                        }
                    }
                    // Column names are quoted, but the import table name is used as configured.
                    strSql.Append(string.Format("insert into {0}({1})values({2});", tableName_im, strCom.Remove(0, 1), strVal.Remove(0, 1)));
                    strVal.Length = 0;
                    strCom.Length = 0;
                    count++;
                    using (SQLiteCommand cmd = new SQLiteCommand(con as SQLiteConnection))
                    {
                        cmd.CommandText = strSql.ToString();
                        cmd.ExecuteNonQuery();
                    }
                    strSql.Length = 0;
                }
                tran.Commit();
                Log.Info(string.Format("成功导入临时表：{0} 记录数：{1}", tableName_im, count));
            }
            catch (Exception)
            {
                // The exception is not rethrown, so PackAgeInit goes on with the next file or
                // table.
                tran.Rollback();
            }
            #endregion                        
            return count;
        }

        /// <summary>
        /// 批量插入数据（临时表），使用_tmp后缀并报告进度
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="bw"></param>
        /// <param name="msg"></param>
        /// <param name="temp"></param>
        /// <returns></returns>
        private int AddIncrementRange(System.Data.DataTable dt, BackgroundWorker bw, string msg, bool temp = false)
        {
            string tableName = dt.TableName;
            if (temp)
            {
                DAL.Execute("CREATE TABLE if not exists " + QuoteName(dt.TableName + "_tmp") + " AS SELECT * FROM " + QuoteName(dt.TableName));
                tableName = tableName + "_tmp";
                DAL.Execute("delete from " + QuoteName(tableName));
            }
            StringBuilder strName = new StringBuilder();
            foreach (DataColumn column in DAL.GetDataTable("select * from " + QuoteName(tableName)).Columns)
            {
                strName.Append("," + column.ColumnName);
            }
            strName = strName.Remove(0, 1);
            StringBuilder strSql = new StringBuilder();
            StringBuilder strCom = new StringBuilder();
            StringBuilder strVal = new StringBuilder();
            int count = 0;
            #region 事务                
            IDbConnection con = DAL.GetConnection();
            if (con.State == ConnectionState.Closed)
                con.Open();
            //启动事务
            IDbTransaction tran = con.BeginTransaction();
            try
            {
                foreach (DataRow row in dt.Rows)
                {
                    foreach (DataColumn column in dt.Columns)
                    {
                        if (("," + strName + ",").Contains("," + column.ColumnName + ","))
                        {
                            object newRow = row[column];
                            if (column.DataType == typeof(DateTime))
                            {
                                newRow = Convert.ToDateTime(newRow).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            if (newRow != null && newRow.ToString().Contains("'"))
                            {
                                newRow = newRow.ToString().Replace("'", "''");
                            }
                            strCom.Append("," + QuoteName(column.ColumnName));
                            strVal.Append(string.Format(",'{0}'", newRow));
                        }
                    }
                    strSql.Append(string.Format("insert into {0}({1})values({2});", QuoteName(tableName), strCom.Remove(0, 1), strVal.Remove(0, 1)));
                    strVal.Length = 0;
                    strCom.Length = 0;
                    count++;
                    using (SQLiteCommand cmd = new SQLiteCommand(con as SQLiteConnection))
                    {
                        cmd.CommandText = strSql.ToString();
                        cmd.ExecuteNonQuery();
                    }
                    strSql.Length = 0;
                }
                // Reported once per table, before commit. Example: with 25 rows the text is msg
                // followed by "(25)......".
                bw.ReportProgress(1, $"{msg}({count.ToString()})......");
                tran.Commit();
                Log.Info(string.Format("成功导入临时表：{0} 记录数：{1}", tableName, count));
            }
            catch (Exception)
            {
                tran.Rollback();
                // Rethrows after rollback so AddTable records the error and skips the merge for
                // this table.
                throw;
            }
            #endregion                        
            return count;
        }
    }
}
