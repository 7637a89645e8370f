/*
 * Reads and writes a local SQLite database file in the application's Data folder, mostly through
 * one shared SQLiteDAL instance. Most methods are parameterised lookups that return a single value
 * as a string or a DataTable. The import path runs in stages. AddRange loads an incoming DataTable
 * into a named table. Add or InsertOrUpdate then moves rows from a source table into a target
 * inside one transaction and calls ClearCache, which drops promotion cache entries tied to the
 * target. ts_project_receive lists the tables that DeleteTable empties, and it has im_from and
 * im_filter columns matching the parameters of Add and InsertOrUpdate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Data;
using System.Data.Common;
using JalriMex.EDI.Model;
using JalriMex.EDI.Utility;

namespace JalriMex.EDI.DAL
{
	public class MainDbDAL : BaseDAL
	{
		/// <summary>
		/// The path is joined directly onto the base directory, and AddRange opens the same file
		/// through its own connection.
		/// </summary>
		private SQLiteDAL DAL = new SQLiteDAL(AppDomain.CurrentDomain.BaseDirectory + "Data\\yposmain.db");

		#region 中台

		public DataTable GetSpPicByid_sp(string id_sp)
		{
			string sql = "select * from tb_sp_pic where id_sp=@id_sp and flag_delete=0 order by nlast asc";
			return DAL.GetDataTable(sql, new SQLiteParameter("@id_sp", id_sp));
		}

		/// <summary>
		/// The string parameter is cast to NUMERIC before it is compared. Results are ordered
		/// ascending, so the last row carries the highest nlast returned.
		/// </summary>
		public DataTable GetAdvert(string nlast)
		{
			string sql = "select filename, filepath, nlast from tb_advert where nlast > CAST(@nlast AS NUMERIC) and flag_delete = 0 and flag_state = 1 order by nlast asc ";
			return DAL.GetDataTable(sql, new SQLiteParameter("@nlast", nlast));
		}

		/// <summary>
		/// Returns rows past nlast that are deleted or switched off. Any filename that still has an
		/// active row is left out, so a file shared with an active record is not reported here.
		/// </summary>
		public DataTable GetAdvert_zf(string nlast)
		{
			string sql = "select filename, filepath, nlast from tb_advert where nlast > CAST(@nlast AS NUMERIC) and (flag_delete = 1 or flag_state = 0) and filename  not in(select filename  from tb_advert where flag_delete = 0 and flag_state = 1 )";
			return DAL.GetDataTable(sql, new SQLiteParameter("@nlast", nlast));
		}

		/// <summary>
		/// Only flags the row as deleted instead of removing it, and returns the number of rows
		/// changed.
		/// </summary>
		public int UpdateSp_pic(string id)
		{
			return Convert.ToInt32(DAL.ExecuteNonQuery("update tb_sp_pic set flag_delete= '1' where id=@id", new SQLiteParameter("@id", id)));
		}

		#endregion


		/// <summary>
		/// 查询店铺中文名称
		/// </summary>
		/// <param name="id_shop"></param>
		/// <returns></returns>
		public string GetMcShop(string id_shop)
		{
			string sql = "select mc from tb_shop where id=@id_shop";
			// Convert.ToString turns both a missing row and a NULL into an empty string.
			return Convert.ToString(DAL.ExecuteScalar(sql, new SQLiteParameter("@id_shop", id_shop)));
		}

		public string GetLocal(string bm)
		{
			// Appending "" turns a null scalar into an empty string.
			return DAL.ExecuteScalar("select value from ts_local where bm=@bm", new SQLiteParameter("@bm", bm)) + "";
		}

		public int GetShopspCount()
		{
			return Convert.ToInt32(DAL.ExecuteScalar("select count(*) from tb_shopsp"));
		}

		public int GetPayCount()
		{
			return Convert.ToInt32(DAL.ExecuteScalar("select count(*) from tb_pay"));
		}

		public DataTable GetProjectReceive()
		{
			return DAL.GetDataTable("select table_name,table_mc,ex_sql,im_column,im_from,im_filter,link_table,update_table,sort_id from ts_project_receive");
		}

		public DataTable GetDataTable(string sql)
		{
			return DAL.GetDataTable(sql);
		}

		public int ExecuteNonQuery(string sql)
		{
			return DAL.ExecuteNonQuery(sql);
		}

		/// <summary>
		/// Each name is wrapped in commas on both sides. Columns a and b give ",a,,b,", so a caller
		/// can search for ",a," and match whole names only. "limit 0" fetches the schema with no
		/// rows.
		/// </summary>
		public string GetColumnsName(string tableName)
		{
			StringBuilder sb = new StringBuilder();
			foreach (DataColumn col in DAL.GetDataTable("select * from " + tableName + " limit 0").Columns)
			{
				sb.Append("," + col.ColumnName + ",");
			}
			return sb.ToString();
		}

		public string GetNlast(string tableName)
		{
			// An empty table yields NULL, which becomes "". Anything that is not all digits, such
			// as "-5", is also replaced by "0".
			string nlast = Convert.ToString(DAL.ExecuteScalar("select max(CAST(nlast as long)) from " + tableName));
			if (string.IsNullOrEmpty(nlast) || !System.Text.RegularExpressions.Regex.IsMatch(nlast.ToString(), @"^[0-9]*$"))
				nlast = "0";
			return nlast;
		}

		public string GetTableNlastSQL(DataTable dt)
		{
			StringBuilder sbSQL = new StringBuilder();
			foreach (DataRow row in dt.Rows)
			{
				// For a table tb_x whose maximum is 42, this builds "insert into tablelist
				// (name,field,val) values('tb_x','nlast',42);". A NULL or non-digit maximum is
				// written as 0.
				object val = DAL.ExecuteScalar(string.Format("select max(CAST(nlast as long)) from {0};", row["table_name"]));
				if (val == null || val is DBNull || !System.Text.RegularExpressions.Regex.IsMatch(val.ToString(), @"^[0-9]*$"))
					val = 0;
				sbSQL.Append(string.Format("insert into tablelist (name,field,val) values('{0}','nlast',{1});", row["table_name"], val));
			}
			return sbSQL.ToString();
		}

		/// <summary>
		/// Empties every table listed in ts_project_receive except Tb_Print_Template. The
		/// comparison is an exact, case-sensitive string match.
		/// </summary>
		public void DeleteTable()
		{
			foreach (DataRow row in GetProjectReceive().Rows)
			{
				if (row["table_name"].ToString() == "Tb_Print_Template")
					continue;
				DAL.ExecuteNonQuery(string.Format("delete from {0};", row["table_name"]));
			}
		}

		public DataTable GetProjectSend()
		{
			return DAL.GetDataTable("select * from ts_project_send");
		}

		public string GetParm(string parmcode)
		{
			return DAL.ExecuteScalar("select parmvalue from ts_parm where parmcode=@parmcode", new SQLiteParameter("@parmcode", parmcode)) + "";
		}

		public string GetParmTerrace(string parmcode)
		{
			return DAL.ExecuteScalar("select parmvalue from ts_parm_terrace where parmcode=@parmcode", new SQLiteParameter("@parmcode", parmcode)) + "";
		}

		public DataTable GeTbHy(string id_hy)
		{
			string sql = "select membercard, phone from tb_hy where id =@id_hy";
			return DAL.GetDataTable(sql, new SQLiteParameter("@id_hy", id_hy));
		}

		public string GetHyName(string id_hy)
		{
			string sql = "select name from tb_hy where id= @id_hy";
			return Convert.ToString(DAL.ExecuteScalar(sql, new SQLiteParameter("@id_hy", id_hy)));
		}

		public string GetPay(string id)
		{
			string sql = "select flag_type from tb_pay where id= @id";
			return Convert.ToString(DAL.ExecuteScalar(sql, new SQLiteParameter("@id", id)));
		}

		public DataTable GetSpPic(string nlast)
		{
			string sql = "select * from tb_sp_pic where flag_delete=0 and( nlast>CAST(@nlast AS NUMERIC) )order by nlast asc";
			return DAL.GetDataTable(sql, new SQLiteParameter("@nlast", nlast));
		}

		/// <summary>
		/// Tries the update first and inserts only when no row has this bm. The return value is the
		/// row count of whichever statement ran last.
		/// </summary>
		public int UpdateLocal(string bm, string value)
		{
			int r = Convert.ToInt32(DAL.ExecuteNonQuery("update ts_local set value= @value where bm=@bm", new SQLiteParameter("@value", value), new SQLiteParameter("@bm", bm)));
			if (r <= 0)
				r = Convert.ToInt32(DAL.ExecuteNonQuery("insert into ts_local (bm,value) values( @bm,@value)", new SQLiteParameter("@bm", bm), new SQLiteParameter("@value", value)));
			return r;
		}

		/// <summary>
		/// All three statements share one transaction. First, target rows are deleted wherever
		/// im_filter finds a match in im_from. Next, every im_from row is copied, which needs
		/// matching column count and order because of select *. Last, im_from is emptied. result
		/// holds the inserted count. On any exception the error is logged, 0 is returned, and the
		/// cache is not cleared.
		/// </summary>
		public int Add(string table_name, string im_from, string im_filter)
		{
			try
			{

				int result = 0;
				string sql_del = "delete from " + table_name + " where exists(select * from " + im_from + " where " + im_filter + ");";
				string sql_add = "insert into " + table_name + " select * from " + im_from + ";";
				string sql_del_tmp = "delete from " + im_from + ";";
				DAL.ExecTransaction((conn, tran) =>
				{
					conn.ExecuteNonQuery(sql_del, tran);
					result = conn.ExecuteNonQuery(sql_add, tran);
					conn.ExecuteNonQuery(sql_del_tmp, tran);
				});
				ClearCache(table_name);
				return result;
			}
			catch (Exception ex)
			{
				Log.Info("数据交换 导入正式表异常 Add:" + ex.Message);
			}
			return 0;
		}

		/// <summary>
		/// When isDelete is true the target is emptied first. The target is then read with select *
		/// to get its column list and schema.
		/// </summary>
		public int AddRange(string tableName, DataTable dt, bool isDelete = true, bool isLog = true)
		{
			try
			{
				if (isDelete)
				{
					DAL.ExecuteNonQuery("delete from " + tableName + ";");
				}
				StringBuilder sbColumns = new StringBuilder();
				DataTable dtColumns = DAL.GetDataTable("select * from " + tableName);
				foreach (DataColumn c in dtColumns.Columns)
				{
					sbColumns.Append("," + c.ColumnName);
				}
				sbColumns = sbColumns.Remove(0, 1);
				DataTable dtFilter = new DataTable();
				// The clone takes the target's schema, and ImportRow copies values by column name,
				// so columns of dt that the target lacks are dropped.
				dtFilter = dtColumns.Clone();
				DataRow[] drs = dt.Select();
				for (int i = 0; i < drs.Length; i++)
				{
					dtFilter.ImportRow(drs[i]);
				}
				StringBuilder sbSql = new StringBuilder();
				StringBuilder _sbInto = new StringBuilder();
				StringBuilder _sbValues = new StringBuilder();

				int RowsAffected = 0;
				// A separate connection to the same file holds this method's own transaction. It
				// is disposed in finally.
				SQLiteConnection sqliteconn = new SQLiteConnection("Data Source=" + System.IO.Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "Data\\yposmain.db") + ";Initial Catalog=sqlite;");
				if (sqliteconn.State == ConnectionState.Closed)
				{
					sqliteconn.Open();
				}
				DbTransaction transaction = sqliteconn.BeginTransaction();
				try
				{
					foreach (DataRow row in dtFilter.Rows)
					{
						foreach (DataColumn col in dtFilter.Columns)
						{
							if (sbColumns.ToString().Contains(col.ColumnName))
							{
								object val = row[col];
								// A DBNull prints as "", so the date conversion is skipped and the
								// field is written as an empty string.
								if (col.DataType == typeof(System.DateTime) && val != null && val.ToString() != "")
								{
									val = Convert.ToDateTime(val).ToString("yyyy-MM-dd HH:mm:ss");
								}
								if (val != null && val.ToString().Contains("'"))
								{
									val = val.ToString().Replace("'", "''");
								}
								_sbInto.Append("," + col.ColumnName); _sbValues.Append(string.Format(",'{0}'", val));
							}
						}
						// Remove(0,1) strips the leading comma. Columns id and name holding 1 and
						// O'Neil produce "insert into t(id,name)values('1','O''Neil');".
						sbSql.Append(string.Format("insert into {0}({1})values({2});", tableName, _sbInto.Remove(0, 1), _sbValues.Remove(0, 1)));
						_sbValues.Length = 0; _sbInto.Length = 0;
						RowsAffected++;
						// Each row's insert runs as soon as it is built. The whole batch is
						// committed at the end, or rolled back on the first failure, which returns
						// 0.
						using (SQLiteCommand comm = new SQLiteCommand(sqliteconn))
						{
							comm.CommandText = sbSql.ToString();
							comm.ExecuteNonQuery();
						}
						sbSql.Length = 0;
					}
					transaction.Commit();
					Log.Info(string.Format("     成功导入临时表：{0} 记录数：{1}", tableName, RowsAffected));
				}
				catch (Exception ex)
				{
					Log.Error("     导入临时表" + tableName + ", 错误=>" + ex.Message);
					transaction.Rollback();
					RowsAffected = 0;
				}
				finally
				{
					transaction.Dispose();
					sqliteconn.Dispose();
				}
				return RowsAffected;
			}
			catch (Exception ex)
			{
				Log.Info("数据交换 AddRange 异常" + ex.Message);
				return 0;
			}
		}

		/// <summary>
		/// Runs the same three-statement transaction as Add. Exceptions are not caught here, and
		/// the inserted count is logged before the cache is cleared.
		/// </summary>
		public int InsertOrUpdate(string table_name, string im_from, string im_filter)
		{
			int result = 0;
			DAL.ExecTransaction((conn, tran) =>
			{
				conn.ExecuteNonQuery("delete from " + table_name + " where exists(select * from " + im_from + " where " + im_filter + ");", tran);
				result = conn.ExecuteNonQuery("insert into " + table_name + " select * from " + im_from + ";", tran);
				conn.ExecuteNonQuery("delete from " + im_from + ";", tran);
			});
			Log.Info(string.Format("     导入正式表：{0}，记录数：{1}", table_name, result));
			ClearCache(table_name);
			return result;
		}

		/// <summary>
		/// tb_promote and tb_promote_shop both clear the tb_promote and tb_promote_tj keys. The
		/// other two names clear a key of the same name. Failures are logged and not rethrown.
		/// </summary>
		public void ClearCache(string table_name)
		{
			try
			{
				if (table_name == "tb_promote_largess")
				{
					if (Promote.CacheUtil.GetCache("tb_promote_largess") != null)
					{
						Promote.CacheUtil.ClearCache("tb_promote_largess");
					}
				}
				if (table_name == "tb_promote" || table_name == "tb_promote_shop")
				{
					if (Promote.CacheUtil.GetCache("tb_promote") != null)
					{
						Promote.CacheUtil.ClearCache("tb_promote");
					}
					if (Promote.CacheUtil.GetCache("tb_promote_tj") != null)
					{
						Promote.CacheUtil.ClearCache("tb_promote_tj");
					}
				}
				if (table_name == "tb_promote_zkm")
				{
					if (Promote.CacheUtil.GetCache("tb_promote_zkm") != null)
					{
						Promote.CacheUtil.ClearCache("tb_promote_zkm");
					}
				}
			}
			catch
			{
				Log.Info("     清除促销缓存失败" + table_name);
			}
		}
	}
}
