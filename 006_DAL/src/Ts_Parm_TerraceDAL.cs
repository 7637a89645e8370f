/*
 * Stores Ts_Parm_Terrace settings keyed by parmcode. The class can list all rows, fetch one row by
 * code, replace the rows for a given set of codes, and clear the table, with writes run in
 * ReadCommitted transactions.
 */
using Dapper;
using IDAL;
using Model;
using static Model.Enums;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DAL
{
	public class Ts_Parm_TerraceDAL : BaseDAL<Model.Ts_Parm_Terrace>
    {
		   public Ts_Parm_TerraceDAL(FlagDbType type)
            : base(type)
        { }	
		public List<Ts_Parm_Terrace> Get( )
        { 
            return base.QueryList<Ts_Parm_Terrace>(null, null, fileds: "*").ToList(); 
        }  
		
		 
		public Ts_Parm_Terrace getByCode(string code)
        {
            string sql = "select * from ts_parm_terrace where parmcode =@code";
            // QueryModel returns a single model for the code; parmcode is the only filter.
            return QueryModel(sql, new { code = code });
        }

  		
		/// <summary>
		/// First each incoming parmcode is deleted, then the whole list is batch-inserted in groups
		/// of 500, all in one transaction. Rows whose codes are not in the list stay untouched. Two
		/// list entries with the same code are both inserted.
		/// </summary>
		public int  Add(List<Ts_Parm_Terrace> list )
        {
            int res = 0;
            base.ExecTransaction((conn, tran) =>
            {
                foreach (var model in list)
                {
                    string sql = "delete from Ts_Parm_Terrace where parmcode =@parmcode";
                    conn.Execute(sql, new { parmcode = model.parmcode }, tran);
                }
                res = conn.BatchInsert<Ts_Parm_Terrace>(list, 500, tran);

            }, System.Data.IsolationLevel.ReadCommitted);
            return res;
        }
		
		
		 /// <summary>
		 /// Removes every row inside a ReadCommitted transaction and returns nothing, so callers
		 /// get no row count.
		 /// </summary>
		 public void  DeleteAll( )
        {          
            base.ExecTransaction((conn, tran) =>
            {

                string sql = "delete from Ts_Parm_Terrace";
                conn.Delete(sql, tran); 
               

            }, System.Data.IsolationLevel.ReadCommitted) ;
           
        }
    }
}
