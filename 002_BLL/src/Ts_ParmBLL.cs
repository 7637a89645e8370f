/*
 * Copies system parameters from a remote service into local tables. GetParm posts the local nlast
 * value with the master user and shop ids, gets back Ts_Parm rows, and replaces each local row by
 * id with a delete and then an insert, all inside one ReadCommitted transaction. Before that write
 * it compares the old migration flags with the new ones, and after it starts ServerMigrationBLL.
 * GetLoginedSystemData follows the same pattern for three parameter tables plus user functions.
 * UpdateParm and both sync methods send their SQL through ExecuteSql, which binds positional @p0,
 * @p1 parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Model;
using static Model.Enums;
using Utility;
using DAL;

namespace BLL
{
	public class Ts_ParmBLL : BaseBLL
	{
        private DAL.Ts_ParmDAL DAL = new DAL.Ts_ParmDAL(dbType);

        public string Get(string parmcode)
        {
            return this.GetParamList(parmcode);
        }         

        public List<Ts_Parm> GetList()
        {
            return DAL.Get();
        }

        #region 获取参数
        /// <summary>
        /// 获取参数信息
        /// </summary>
        /// <returns></returns>
        public BaseResult GetParm()
        {
            BaseResult result = new BaseResult();
            // The local value from GetNlast goes to the service as the nlast field, converted to a
            // string.
            long nlast = new DAL.Ts_ParmDAL(dbType).GetNlast(null);
            Dictionary<string, string> parm = new Dictionary<string, string> { 
                              {"id_masteruser",id_masteruser},
                              {"id_shop",id_shop},
                              {"nlast",nlast.ToString()}
                          };
            ServiceResult sresult = WebPost<ServiceResult>(ApiUrl.GetMasterUserParm, parm);
            // A null reply returns Success false with no message, and no local row is changed.
            if (sresult == null)
            {
                result.Success = false;
                return result;
            }
            // Success is true only for ServiceState.Done. The message and data are copied in both
            // cases, so a failed call still reports the service's message.
            result.Success = sresult.State == ServiceState.Done;
            result.Message.Add(sresult.Message);
            result.Data = sresult.Data;
            if (result.Success)
            {
                List<Ts_Parm> list = JsonConvert.DeserializeObject<List<Ts_Parm>>(result.Data.ToString());
                // The local migration flags are read here, before the transaction below replaces
                // the rows. This lets the old values be compared with the incoming ones. Example:
                // local start "0" and completed "0", incoming "1" and "1", adds Ts_Local
                // local_init = "0".
                if (list.Any(a => a.parmcode == "server_migration_start" || a.parmcode == "server_migration_completed"))
                {
                    string server_migration_start = Get("server_migration_start");
                    string server_migration_completed = Get("server_migration_completed");
                    if (server_migration_start == "0" && server_migration_completed == "0")
                    {
                        // If only one of the two codes came back, the other lookup gives null, and
                        // the both-"1" test fails.
                        string newstart = list.FirstOrDefault(a => a.parmcode == "server_migration_start")?.parmvalue;
                        string newcompleted = list.FirstOrDefault(a => a.parmcode == "server_migration_completed")?.parmvalue;
                        if (newstart == "1" && newcompleted == "1")//如需迁移Server，则开始读取
                        {
                            var _bll = new Ts_LocalBLL();
                            _bll.Add(new Ts_Local { bm = "local_init", value = "0" });
                        }
                    }
                }

                // Every returned row is written in one transaction. Deleting by id and then
                // inserting makes each row either replace an existing one or add a new one.
                Transaction((conn, tran) =>
                {
                    foreach (Ts_Parm info in list)
                    {
                        // nlast is filled from nlast_long before the insert, so the stored row
                        // keeps the server's value.
                        info.nlast = info.nlast_long;
                        ExecuteSql(conn, tran, "delete from Ts_Parm where id=@p0;", info.id);
                        conn.Insert<Ts_Parm>(info, tran);
                    }
                }, dbType, IsolationLevel.ReadCommitted);
                // This runs after the rows are stored whenever either migration code was in the
                // reply, whether or not local_init was reset above.
                if (list.Any(a => a.parmcode == "server_migration_start" || a.parmcode == "server_migration_completed"))
                {
                    ServerMigrationBLL.GetServerMigrationParm();
                }
            }
            return result;
        }
        #endregion

        #region 获取登陆后的参数信息
        /// <summary>
        /// 获取登陆后的参数信息
        /// </summary>
        /// <returns></returns>
        public BaseResult GetLoginedSystemData()
        {
            BaseResult result = new BaseResult();
            long nlast_parm = new DAL.Ts_ParmDAL(dbType).GetNlast(null);
            long nlast_parm_shop = new DAL.Ts_Parm_ShopDAL(dbType).GetNlast(null);
            long nlast_parm_pos = new DAL.Ts_Parm_PosDAL(dbType).GetNlast(null);
            // The JSON is built by hand from three long values, which print as plain digits, for
            // example {"parm_nlast":5,"shopparm_nlast":0,"userparm_nlast":12}.
            string nlast = "{\"parm_nlast\":" + nlast_parm + ",\"shopparm_nlast\":" + nlast_parm_shop +
                                ",\"userparm_nlast\":" + nlast_parm_pos + "}";
            Dictionary<String, String> parm = new Dictionary<string, string> 
            {
                {"id_masteruser",id_masteruser},
                {"id_shop",id_shop},
                {"id_user",id_user},
                {"nlast",nlast.ToString()}
            };
            ServiceResult sresult = WebPost<ServiceResult>(ApiUrl.GetLoginedSystemData, parm, timeout: 30000); 
            if (sresult == null)
            {
                result.Success = false;
                return result;
            }
            result.Success = sresult.State == ServiceState.Done;
            result.Message.Add(sresult.Message);
            result.Data = sresult.Data;
            if (result.Success)
            {
                Parm_Query parmquery = Utility.JsonConvert.DeserializeObject<Parm_Query>(result.Data.ToString());

                // All three tables are refreshed in one transaction, each row deleted by id and
                // then inserted. Unlike GetParm, nlast is not copied from nlast_long here.
                Transaction((conn, tran) =>
                    {
                        foreach (Ts_Parm info in parmquery.PosParm)
                        {
                            ExecuteSql(conn, tran, "delete from Ts_Parm where id=@p0;", info.id);
                            conn.Insert<Ts_Parm>(info, tran);
                        }
                        foreach (Ts_Parm_Shop info in parmquery.PosShopParm)
                        {
                            ExecuteSql(conn, tran, "delete from Ts_Parm_Shop where id=@p0;", info.id);
                            conn.Insert<Ts_Parm_Shop>(info, tran);
                        }
                        foreach (Ts_Parm_Pos info in parmquery.PosUserParm)
                        {
                            ExecuteSql(conn, tran, "delete from ts_parm_pos where id=@p0;", info.id);
                            conn.Insert<Ts_Parm_Pos>(info, tran);
                        }
                    }, dbType, IsolationLevel.ReadCommitted); 

                // User functions are handed to GrantBLL after the transaction and outside it.
                new GrantBLL().GetPosUserFunction(parmquery.PosUserFunction);
            }
            return result;
        }
        #endregion

        #region 根据编码修改持久参数值 - 本地
        /// <summary>
        /// 根据编码修改持久参数值 - 本地
        /// </summary>
        /// <param name="code"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool UpdateParm(string code, string val)
        {
            // Every Ts_Parm row with this parmcode is updated. If no row matches, nothing changes
            // and true is still returned.
            Transaction((conn, tran) =>
            {
                ExecuteSql(conn, tran, "update Ts_Parm set parmvalue =@p0 where parmcode=@p1;", val, code);
            }, dbType, IsolationLevel.ReadCommitted);

            return true;
        }
        #endregion

        private static void ExecuteSql(IDbConnection conn, IDbTransaction tran, string sql, params object[] values)
        {
            using (IDbCommand cmd = conn.CreateCommand())
            {
                cmd.Transaction = tran;
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    IDbDataParameter p = cmd.CreateParameter();
                    p.ParameterName = "@p" + i;
                    p.Value = values[i] ?? string.Empty;
                    cmd.Parameters.Add(p);
                }
                cmd.ExecuteNonQuery();
            }
        }
    }
}
