/*
 * Inserts and lists Ts_Parm_Pos rows and reports the highest nlast value, with the same shape as
 * the ts_parm access class.
 */
using Dapper;
using IDAL;
using Model;
using static Model.Enums;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
	public class Ts_Parm_PosDAL : BaseDAL<Model.Ts_Parm_Pos>
    {
		   public Ts_Parm_PosDAL(FlagDbType type)
            : base(type)
        { }
          
        public int Add(Ts_Parm_Pos model)
        { 			
				return base. Insert(model);
        }

       public List<Ts_Parm_Pos> Get()
        {
            string sql = string.Format("select * from Ts_Parm_Pos");
            return QueryList<Ts_Parm_Pos>(sql, null).ToList(); ;
        }
		 public long  GetNlast(object param = null)
        {
            string sql = "select max(nlast) from Ts_Parm_Pos";
            // Concatenating "" turns a missing maximum into an empty string. long.TryParse then
            // fails and leaves lastLong at 0, which is what the method returns.
            string last = ExecuteScalar(sql, null)+"";
            long lastLong;
            long .TryParse(last, out lastLong);
            return lastLong;
        }

    }
}
