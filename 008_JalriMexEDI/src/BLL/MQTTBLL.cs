/*
 * Applies table data pushed over MQTT to the local SQLite store and registers the device with the
 * MQTT service. Register posts a signed request and keeps the returned MqttModel in a static
 * field, so later calls on any instance reuse it. Update decompresses and parses a message, looks
 * up the target table in the cached project-receive list and finds its key columns through
 * TablePk. It then inserts or updates rows in batches and raises the static ReceiveMqttUpdateData
 * event after each batch. The table list and key map are static, built on first use and shared for
 * the life of the process.
 */
using JalriMex.EDI.Model;
using JalriMex.EDI.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace JalriMex.EDI.BLL
{
    public class MQTTBLL : BaseBLL
    {
        /// <summary>
        /// Set only after a successful registration; once it is non-null, Register returns it
        /// without contacting the server again.
        /// </summary>
        private static MqttModel _MqttModel;
        /// <summary>
        /// Lazily filled project-receive table; its table_name column decides which incoming tables
        /// Update will write.
        /// </summary>
        private static DataTable _list;

        #region 注册设备获取MQTT服务器信息
        public BaseResult Register() {
            BaseResult result = new BaseResult();
            try {
                if (_MqttModel != null) {
                    result.Success = true;
                    result.Data = _MqttModel;
                    return result;
                }
                // All four identifiers come from the base class and are required; if any is empty
                // the call fails with a message and sends no request.
                if (string.IsNullOrEmpty(busin_url) || string.IsNullOrEmpty(id_lszd) || string.IsNullOrEmpty(id_masteruser) || string.IsNullOrEmpty(id_shop)) {
                    result.Success = false;
                    result.Message.Add("缺少参数");
                    return result;
                }
                Dictionary<string, string> param = new Dictionary<string, string>
                {
                    { "devicekind","yunpos"},
                    {"devicesn",id_lszd},
                    {"id_masteruser", id_masteruser },
                    { "id_shop",id_shop}
                };
                // The signature covers the four entries above and is added afterwards, so it must
                // stay the last entry added and never signs itself.
                param.Add("sign", SignUtil.SignRequest(param, "YOUR_SIGN_KEY"));
                string url = busin_url;
                result = DoWebPost(url + "/mqttservice/registerdevice", param, false, false);
                if (result.Success) {
                    // The response is turned to text and parsed; a parse exception is caught below
                    // and reported as a failure, leaving the cache empty.
                    _MqttModel = JsonConvert.DeserializeObject<MqttModel>(result.Data + "");
                    result.Data = _MqttModel;
                }
            } catch (Exception ex) {
                result.Success = false;
                result.Message.Add("MQTTBLL=>Register=>Exception=>" + ex.Message);
            }
            return result;
        }
        #endregion

        public DataTable list {
            get {
                // Loaded from DAL2 on first access and never refreshed afterwards, so tables added
                // later are not seen until the process restarts.
                if (_list == null) {
                    _list = DAL2.GetProjectReceive();
                }
                return _list;
            }
        }

        /// <summary>
        /// 更新使用MQTT的时间
        /// </summary>
        public void UpdateUseTime() {
            try {
                Log.Debug("开始更新使用MQTT的时间");
                Dictionary<string, string> param = new Dictionary<string, string> {
                    {"id_masteruser" , id_masteruser },
                    {"id_shop" , id_shop },
                    {"id_lszd" , id_lszd },
                    {"id_user" , id_user },
                };
                // Unlike Register, this request is signed with the session ticket.
                string sign = SignUtil.SignRequest(param, ticket);
                param.Add("sign", sign);
                string url = busin_url;
                // An mqtt_url entry in the edi section of the ini file, when present, replaces
                // busin_url as the host for this call.
                string mqtt_url = BaseUtil.ini.GetValue("edi", "mqtt_url");
                if (!string.IsNullOrEmpty(mqtt_url)) {
                    url = mqtt_url;
                }
                string purl = string.Format(url + "/systemservice/updatelszdmqttstate");
                // The response is not checked and any exception is swallowed, so a failed update
                // leaves no trace beyond the debug line above.
                DoWebPost(purl, param, false);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// 各表的主键名称配置
        /// </summary>
        private static List<TablePK> _tablepk;
        private List<TablePK> TablePk {
            get {
                if (_tablepk == null) {
                    try {
                        foreach (DataRow dr in DAL2.GetProjectReceive().Rows) {
                            string tablename = dr["table_name"] + "";
                            if (tablename.ToLower() == "tb_hy") {
                                if (_tablepk == null) {
                                    _tablepk = new List<TablePK>();
                                }
                                _tablepk.Add(new TablePK { name = tablename, pk = "id" });
                                continue;
                            }
                            DataTable tb = DAL2.GetDataTable($"PRAGMA table_info('{tablename}');");
                            foreach (DataRow d in tb.Rows) {
                                if (d["pk"] + "" == "1") {
                                    if (_tablepk == null) {
                                        _tablepk = new List<TablePK>();
                                    }
                                    _tablepk.Add(new TablePK { name = tablename, pk = d["name"] + "" });
                                }
                            }
                        }
                    } catch (Exception) {
                    }
                }
                return _tablepk;
            }
        }

        /// <summary>
        /// Any exception is logged and ends processing; batches already executed before it stay
        /// applied.
        /// </summary>
        public void Update(string json) {
            try {
                // Text starting with H4s is treated as GZip-compressed; the inner data field is
                // checked the same way below, since either level may be compressed.
                if (json.StartsWith("H4s")) {
                    json = GZipUtil.GZipDecompressString(json);
                }
                MqttResult tp = JsonConvert.DeserializeObject<MqttResult>(json);
                if (tp == null) {
                    Log.Err("     MQTT序列化数据错误");
                    return;
                }
                if (tp?.data == null) {
                    Log.Err("     MQTT序列化数据错误");
                    return;
                }
                string data = tp.data;
                if (data.StartsWith("H4s")) {
                    data = GZipUtil.GZipDecompressString(data);
                }
                DataTable dt = ConvertUtil.ToDataTable(data);
                if (dt == null) {
                    Log.Err("     数据转换错误");
                    return;
                }
                // The table field names the target table; when it is absent, the action string is
                // used as the table name.
                dt.TableName = tp.table ?? tp.action;
                string action = tp.action;
                Log.Debug("     开始更新" + dt.TableName + "数据");
                // Quotes are doubled for the DataTable filter expression; a table not in the list
                // goes to the else branch, which only raises the event with the action and an
                // empty id list.
                DataRow[] tbdrs = list.Select("table_name='" + dt.TableName.Replace("'", "''") + "'");
                DataRow tbdr = tbdrs.FirstOrDefault();
                if (tbdr != null) {
                    string table_name = tbdr["table_name"] + "";
                    List<TablePK> pks = new List<TablePK>();
                    if (TablePk != null && TablePk.Any()) {
                        pks = TablePk.Where(t => t.name == table_name).ToList();
                    }
                    // Tables without a known key fall back to an id column.
                    if (!pks.Any()) {
                        pks = new List<TablePK> { new TablePK { name = table_name, pk = "id" } };
                    }
                    // Builds one IN clause per key column over all incoming rows, e.g. key id with
                    // rows 1 and 2 gives " and id in('1','2')". Removing the first four characters
                    // leaves " id in('1','2')", so existing rows are fetched in one query and
                    // matched per row below.
                    StringBuilder whereExist = new StringBuilder();
                    foreach (TablePK pk in pks) {
                        StringBuilder pkids = new StringBuilder();
                        foreach (DataRow r in dt.Rows) {
                            pkids.Append(string.Format(",'{0}'", (r[pk.pk ?? ""] + "").Replace("'", "''")));
                        }
                        if (pkids.Length > 0) {
                            pkids = pkids.Remove(0, 1);
                        }
                        whereExist.Append(" and " + pk.pk + " in(" + pkids.ToString() + ")");
                    }
                    if (whereExist.Length > 0) {
                        whereExist = whereExist.Remove(0, 4);
                    }
                    DataTable exisTB = DAL2.GetDataTable(string.Format("select * from {0} where {1};", table_name, whereExist));
                    List<string> list_ids = new List<string>();
                    StringBuilder sbsql = new StringBuilder();
                    int rowIndex = 0;
                    // The check below searches for ",name," in this string, so incoming columns
                    // missing from the local table are left out of both statements.
                    string pk_columns = DAL2.GetColumnsName(table_name);
                    object vv;
                    DateTime dateTime;
                    foreach (DataRow dr in dt.Rows) {
                        string _id = "";
                        rowIndex++;
                        StringBuilder scolumns = new StringBuilder();
                        StringBuilder sbsql1 = new StringBuilder();
                        StringBuilder sbsql2 = new StringBuilder();
                        StringBuilder p = new StringBuilder();
                        // For each row three parts are built at once: the insert column and value
                        // lists with every value quoted, the update SET list with numeric types
                        // left bare or null, and p, the key condition used by both the update
                        // WHERE and the existence check.
                        foreach (DataColumn c in dt.Columns) {
                            if (!(pk_columns.ToString().Contains("," + c.ColumnName + ","))) {
                                continue;
                            }
                            vv = dr[c];
                            // DateTime values are written as yyyy-MM-dd HH:mm:ss text, and single
                            // quotes are doubled before values are embedded in SQL.
                            if (c.DataType == typeof(DateTime) && vv != null && vv != DBNull.Value) {
                                dateTime = Convert.ToDateTime(vv);
                                vv = dateTime.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            if (vv != null && vv.ToString().Contains("'")) {
                                vv = vv.ToString().Replace("'", "''");
                            }
                            sbsql1.Append("," + c.ColumnName);
                            // nlast is forced to 0 in the insert and left out of the update's SET
                            // list.
                            if (c.ColumnName == "nlast") {
                                vv = "0";
                            }
                            if (c.ColumnName == "id") {
                                _id = vv + "";
                            }
                            sbsql2.Append(string.Format(",'{0}'", vv));
                            if (c.DataType != typeof(decimal) && c.DataType != typeof(float) && c.DataType != typeof(double) && c.DataType != typeof(long) && c.DataType != typeof(byte) && c.DataType != typeof(float) && c.DataType != typeof(int)) {
                                vv = string.Format("'{0}'", vv);
                            } else if (vv == null || vv == DBNull.Value) {
                                vv = "null";
                            }

                            string columnname = c.ColumnName;
                            TablePK _pk = pks.FirstOrDefault(t => t.pk == columnname);
                            if (_pk != null) {
                                p.Append(string.Format(" and {0}='{1}'", _pk.pk, (dr[columnname] + "").Replace("'", "''")));
                            } else {
                                // In the update, rq_create takes the incoming rq_edit value, so
                                // the stored rq_create holds the last applied edit time, which the
                                // date comparison below reads.
                                if (c.ColumnName == "rq_create" && dt.Columns.Contains("rq_edit")) {
                                    vv = string.Format("'{0}'", (dr["rq_edit"] + "").Replace("'", "''"));
                                }
                                if (c.ColumnName != "nlast") {
                                    scolumns.Append(string.Format(",{0}={1}", c.ColumnName, vv));
                                }
                            }
                        }
                        if (p.Length > 0) {
                            p = p.Remove(0, 4);
                        }

                        string updatesql = string.Format("update {0} set {1} where {2};", table_name, scolumns.Remove(0, 1), p);
                        string insertsql = string.Format("insert into {0}({1})values({2});", table_name, sbsql1.Remove(0, 1), sbsql2.Remove(0, 1));

                        bool isexist = false;
                        if (exisTB != null && exisTB.Rows.Count > 0) {
                            // p is in column='value' form, which is also valid DataTable filter
                            // syntax, so the same condition finds the matching row in the
                            // prefetched table.
                            if (exisTB.Select(string.Format("{0}", p)).Count() > 0) {
                                isexist = true;
                            }
                        }
                        if (isexist) {
                            // Defaults are one day ago for the local date and now for the incoming
                            // one; a date that fails to parse becomes DateTime.MinValue.
                            DateTime dt_left = DateTime.Now.AddDays(-1);
                            string finddate_left = dt_left.ToString("yyyy-MM-dd HH:mm:ss");
                            DataRow exisdr = exisTB.Select(string.Format("{0}", p)).FirstOrDefault();
                            if (exisdr != null && exisTB.Columns.Contains("rq_create")) {
                                finddate_left = string.Format("{0}", exisdr["rq_create"]);
                            }

                            DateTime dt_right = DateTime.Now;
                            string finddate_right = dt_right.ToString("yyyy-MM-dd HH:mm:ss");
                            if (dt.Columns.Contains("rq_edit")) {
                                finddate_right = string.Format("{0}", dr["rq_edit"]);
                            }
                            DateTime dt1;
                            DateTime.TryParse(finddate_left.ToString(), out dt1);
                            DateTime dt2;
                            DateTime.TryParse(finddate_right.ToString(), out dt2);
                            // Updates only when the stored rq_create is older than the incoming
                            // rq_edit, or when the message has no rq_edit column; e.g. stored
                            // 10:00 and incoming 09:00 skips the row.
                            if (dt1 < dt2 || !dt.Columns.Contains("rq_edit")) {
                                sbsql.Append(updatesql);
                                if (!string.IsNullOrEmpty(_id)) { list_ids.Add(_id); }
                            } else {
                                Log.Info("     MQTT推送数据编辑日期" + finddate_right + "<本地数据库编辑日期" + finddate_left + "则不更新");
                            }
                        } else {
                            // A row not found locally is inserted for any action except update,
                            // which only logs.
                            if (action.ToLower() != "update") {
                                sbsql.Append(insertsql);
                                if (!string.IsNullOrEmpty(_id)) { list_ids.Add(_id); }
                            } else {
                                Log.Info("     MQTT更新失败");
                            }
                        }
                        // Statements run every 500 rows and after the last row; each batch clears
                        // DAL2's cache for the table and passes the ids written in that batch to
                        // subscribers, whose exceptions are swallowed.
                        if (rowIndex % 500 == 0 || rowIndex == dt.Rows.Count) {
                            if (sbsql.Length > 0) {
                                string msql = string.Format("{0}", sbsql);
                                Log.Debug("     =>" + msql);
                                int result = DAL2.ExecuteNonQuery(msql);
                                Log.Info(string.Format("     MQTT[新增/更新]{0}，正式表：{1}，记录数：{2}", result > 0 ? "成功" : "失败", table_name, rowIndex));
                                sbsql.Length = 0;
                                DAL2.ClearCache(table_name);
                                try {
                                    ReceiveMqttUpdateData?.Invoke(table_name, list_ids);
                                    list_ids.Clear();
                                } catch (Exception) {
                                }
                            }
                        }
                    }
                } else {
                    try {
                        ReceiveMqttUpdateData?.Invoke(tp.action, new List<string>());
                    } catch (Exception) {
                    }
                    Log.Debug("     本地没有" + dt.TableName + "表不处理数据");
                }
            } catch (Exception ex) {
                Log.Err("     " + ex.Message);
            }
        }

        /// <summary>
        /// Handlers receive the table name, or the action when the table is not local, and the id
        /// values of rows written in the batch.
        /// </summary>
        public delegate void ReceiveMqttHandler(string action, List<string> data);
        // 外部对象设置  可订阅的内部事件
        public static event ReceiveMqttHandler ReceiveMqttUpdateData;
    }
}
