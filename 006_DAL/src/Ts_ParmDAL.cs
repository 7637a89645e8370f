/*
 * Inserts and lists ts_parm rows and reports the largest nlast value stored in the table.
 */
using Dapper;
using IDAL;
using Model;
using static Model.Enums;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
	public class Ts_ParmDAL : BaseDAL<Model.Ts_Parm>
    {
		   public Ts_ParmDAL(FlagDbType type)
            : base(type)
        { }
          
        public int Add(Ts_Parm model)
        { 			
				return base. Insert(model);
        }

       public List<Ts_Parm> Get()
        {
            string sql = string.Format("select * from ts_parm");
            return QueryList<Ts_Parm>(sql, null).ToList(); ;
        }

        public long GetNlast(object param = null)
        {
            string sql = "select max(nlast) from ts_parm";
            // Appending "" turns a null or DBNull result, as from an empty table, into an empty
            // string. TryParse rejects that, so 0 is returned. A max(nlast) of 41 yields 41.
            string last = ExecuteScalar(sql, null) + "";
            long lastLong;
            long.TryParse(last, out lastLong);
            return lastLong;
        }


    }
}
