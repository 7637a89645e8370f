/*
 * Fetches products from SQL Server by running the stored procedure p_ai_receive_goods. GetList
 * first calls Connection, which calls Init to build a new MSSQLDAL from INI settings, tests the
 * connection and, when needed, installs helper functions and the procedure. The install scripts
 * are read from .rts files under DirUtil.RtsDir and passed through EncryptUtil.MD5Decrypt. GetList
 * then calls the procedure with a single comma-joined argument string and maps the returned rows
 * to Tb_Shopsp. The MSSQLDAL field is replaced on every Connection call and is only assigned in
 * Init, so Connection must run before any query.
 */
using JalriMex.CcTool.DAL;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;

namespace JalriMex.CcTool.BLL
{
    public class Tb_Shopsp_MssqlBLL : BaseBLL, IGetItemBaseBLL
    {
        /// <summary>
        /// This field is set only by Init and is shared by Connection and GetList.
        /// </summary>
        MSSQLDAL MSSQLDAL;

        private void Init()
        {
            string server = BaseUtil.ini.GetValue("Product", "Server");
            string database = BaseUtil.ini.GetValue("Product", "Database");
            string username = BaseUtil.ini.GetValue("Product", "Username");
            string password = BaseUtil.ini.GetValue("Product", "Password");
            // The first three characters of the stored password are dropped before decryption; a
            // blank value, or one of three characters or fewer, gives an empty password.
            password = (string.IsNullOrWhiteSpace(password) || password.Length <= 3) ? string.Empty : EncryptUtil.MD5Decrypt(password.Remove(0, 3));
            string connect = "Data Source = " + server + ";Initial Catalog = " + database + ";User Id = " + username + ";Password = " + password + ";";
            MSSQLDAL = new MSSQLDAL(connect);
        }

        public BaseResult Connection()
        {
            Init();

            BaseResult result = new BaseResult() { Success = true };
            // If the connection test fails, nothing is installed and the result reports 数据库连接失败.
            if (MSSQLDAL.Connection())
            {
                try
                {
                    #region 上传过程或Function
                    string rtsStrArrayLength = DirUtil.RtsDir + "f_Get_StrArrayLength.rts";
                    string rtsStrArrayStrOfIndex = DirUtil.RtsDir + "f_Get_StrArrayStrOfIndex.rts";
                    string rtsStrToStr = DirUtil.RtsDir + "f_table_get_strtostr.rts";

                    // The string-array length function is installed only if its script exists and
                    // the function is absent.
                    if (File.Exists(rtsStrArrayLength) && MSSQLDAL.ExecuteScalar("select 1 from sysobjects where name='f_Get_StrArrayLength'") == null)
                    {
                        MSSQLDAL.ExecuteNonQuery("if exists (select * from sysobjects where name='f_Get_StrArrayLength') drop function f_Get_StrArrayLength");
                        string fcontent = EncryptUtil.MD5Decrypt(TextUtil.ReadToFile(rtsStrArrayLength));
                        MSSQLDAL.ExecuteNonQuery(fcontent);
                    }

                    // The other two helpers are installed only after f_Get_StrArrayLength exists,
                    // so the length function must be installed first.
                    if (File.Exists(rtsStrArrayStrOfIndex) && MSSQLDAL.ExecuteScalar("select 1 from sysobjects where name='f_Get_StrArrayLength'") != null && MSSQLDAL.ExecuteScalar("select 1 from sysobjects where name='f_Get_StrArrayStrOfIndex'") == null)
                    {
                        MSSQLDAL.ExecuteNonQuery("if exists (select * from sysobjects where name='f_Get_StrArrayStrOfIndex') drop function f_Get_StrArrayStrOfIndex");
                        string rtsStrArrayStrOfIndexContent = EncryptUtil.MD5Decrypt(TextUtil.ReadToFile(rtsStrArrayStrOfIndex));
                        MSSQLDAL.ExecuteNonQuery(rtsStrArrayStrOfIndexContent);
                    }

                    if (File.Exists(rtsStrToStr) && MSSQLDAL.ExecuteScalar("select 1 from sysobjects where name='f_Get_StrArrayLength'") != null && MSSQLDAL.ExecuteScalar("select 1 from sysobjects where name='f_table_get_strtostr'") == null)
                    {
                        MSSQLDAL.ExecuteNonQuery("if exists (select * from sysobjects where name='f_table_get_strtostr') drop function f_table_get_strtostr");
                        string rtsStrToStrContent = EncryptUtil.MD5Decrypt(TextUtil.ReadToFile(rtsStrToStr));
                        MSSQLDAL.ExecuteNonQuery(rtsStrToStrContent);
                    }

                    // The procedure script name comes from the INI Path with ".sql" replaced by
                    // ".rts"; for example, goods.sql maps to RtsDir + goods.rts.
                    string rts = DirUtil.RtsDir + BaseUtil.ini.GetValue("Product", "Path").Replace(".sql", ".rts");
                    // In Other mode nothing is installed, and the check only reports whether the
                    // procedure already exists.
                    if (BaseUtil.ini.GetValue("Product", "Code") == "Other")
                    {
                        if (MSSQLDAL.ExecuteScalar("select 1 from sysobjects where name='p_ai_receive_goods'") == null)
                        {
                            result.Success = false;
                            result.Message.Add("接口未联通");
                            return result;
                        }
                        else
                        {
                            result.Success = true;
                            result.Message.Add("保存成功");
                            return result;
                        }
                    }

                    if (!File.Exists(rts))
                    {
                        result.Success = false;
                        result.Message.Add("接口文件不存在");
                        return result;
                    }

                    if (MSSQLDAL.ExecuteScalar("select 1 from sysobjects where name='p_ai_receive_goods';") != null)
                    {
                        // A product version starting with "8." is SQL Server 2000, which has no
                        // sys.objects, so the procedure is always dropped and recreated there.
                        if (string.Concat(MSSQLDAL.ExecuteScalar("SELECT cast (SERVERPROPERTY('productversion') as varchar);")).StartsWith("8."))
                        {
                            Log.Info("数据库版本为2000，过程每次执行覆盖");
                        }
                        else
                        {
                            DateTime serverDatetime;
                            // If the date cannot be parsed, serverDatetime stays
                            // DateTime.MinValue, so the local file counts as newer and is
                            // reinstalled.
                            DateTime.TryParse(string.Concat(MSSQLDAL.ExecuteScalar("select modify_date from sys.objects where name='p_ai_receive_goods';")), out serverDatetime);
                            FileInfo file = new FileInfo(rts);
                            DateTime rtsDateTime = file.LastWriteTime;
                            Log.Info(string.Format("服务器过程编辑日期：{0}，本地文件编辑日期：{1}", serverDatetime, rtsDateTime));

                            // The server copy is kept only when its modify_date is later than the
                            // local file's last write time; an equal or earlier date reinstalls
                            // from the file.
                            if (serverDatetime > rtsDateTime)
                            {
                                Log.Info("服务器端过程比本地新，不执行本地文件");
                                result.Success = true;
                                result.Message.Add("保存成功");
                                return result;
                            }
                        }
                    }
                    // The old procedure is dropped before the decrypted script runs, and the
                    // script is expected to create p_ai_receive_goods.
                    MSSQLDAL.ExecuteNonQuery("if exists (select * from sysobjects where name='p_ai_receive_goods') drop procedure p_ai_receive_goods");
                    string procedure = EncryptUtil.MD5Decrypt(TextUtil.ReadToFile(rts));
                    MSSQLDAL.ExecuteNonQuery(procedure);
                    #endregion

                    // Existence is checked again after the install because ExecuteNonQuery gives
                    // no signal that the create worked.
                    if (MSSQLDAL.ExecuteScalar("select 1 from sysobjects where name='p_ai_receive_goods'") == null)
                    {
                        Log.Info("创建过程失败");
                        result.Success = false;
                        result.Message.Add("连接成功，但无法读取数据");
                        return result;
                    }
                    else
                    {
                        result.Success = true;
                        result.Message.Add("保存成功");
                        return result;
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                    result.Success = false;
                    result.Message.Add("执行过程失败");
                    return result;
                }
            }
            else
            {
                result.Success = false;
                result.Message.Add("数据库连接失败");
                return result;
            }
        }

        public BaseResult GetList()
        {
            BaseResult result = new BaseResult() { Success = true };
            // The result from Connection replaces the new one, so its 保存成功 message stays first in
            // Message, ahead of the count added at the end.
            result = Connection();
            if (!result.Success)
            {
                Log.Info(result.Message.FirstOrDefault());
                return result;
            }

            // The version and machine number are sent as the first two procedure arguments.
            long lastVersion = 0;
            string mechNo = "";
            string type = BaseUtil.ini.GetValue("Product", "ReadType");

            DataTable dt = null;
            try
            {


                if (type == "0")
                {
                    Log.Info("全部更新");
                    lastVersion = 0;
                    mechNo = "";
                }
                else
                {
                    Log.Info("增量更新");
                }
                var shop = BaseUtil.ini.GetValue("Product", "Shop");
                var group = BaseUtil.ini.GetValue("Product", "Group");
                // Only an exact "1" in update_sp_tj sends "1"; any other value sends "0".
                var updateType = BaseUtil.ini.GetValue("Product", "update_sp_tj") == "1" ? "1" : "0";

                if (!string.IsNullOrEmpty(group))
                {
                    // The group list is joined with semicolons because commas separate the
                    // procedure arguments; for example, "A,B|C" becomes "A;B;C".
                    group = group.Replace("；", ";").Replace(",", ";").Replace("|", ";");
                }

                var sptype = BaseUtil.ini.GetValue("Product", "sptype");  //消息里增加品类编码
                var bms = BaseUtil.ini.GetValue("Product", "bms");  //消息增加商品编码
                // For example, shop S1, group G1;G2, updateType 1 and empty sptype and bms give
                // "0,,S1,G1;G2,0,,0,,1,esl,,".
                string args = string.Format("{0},{1},{2},{3},0,,0,,{4},esl,{5},{6}", lastVersion, mechNo, shop, group, updateType, sptype, bms);
                string cmd = "exec p_ai_receive_goods @args";
                                 
                // Both keys are written back as null after they are read and before the call, so
                // the values read here feed only this request.
                BaseUtil.ini.SetValue("Product", "sptype", null);
                BaseUtil.ini.SetValue("Product", "bms", null);

                Log.Info("调用存储过程：" + cmd + " '" + args + "'");
                // The whole argument string goes in as the single parameter @args instead of being
                // joined into the SQL text.
                dt = MSSQLDAL.ExecuteDataTable(cmd, new SqlParameter("@args", args));
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Add(ex.Message);

                return result;
            }
            // An empty or null table is still a success, with a message and with Data left unset.
            if (dt == null || dt.Rows.Count <= 0)
            {
                result.Success = true;
                result.Message.Add("没有需要同步的商品数据");
                return result;
            }

            List<Tb_Shopsp> list = ListUtil.ToList<Tb_Shopsp>(dt);

            foreach (var item in list)
            {
                // Every item gets a new GUID id, and an empty id_sp is filled with that same id.
                item.id = Guid.NewGuid().ToString();
                if (string.IsNullOrEmpty(item.id_sp))
                {
                    item.id_sp = item.id;
                }
            }
            result.Data = list;
            result.Message.Add(string.Format("获取数据成功共{0}条", list.Count));
            return result;
        }
    }
}
