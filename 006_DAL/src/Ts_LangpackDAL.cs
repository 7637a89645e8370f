/*
 * Stores language pack rows in ts_langpack. Add replaces any row with the same id, and GetMaxNlast
 * reports the largest nlast.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Dapper;
using static Model.Enums;
using Model;
namespace DAL
{
   public  class Ts_LangpackDAL : BaseDAL<Ts_Langpack>
    {
        public Ts_LangpackDAL(FlagDbType type) : base(type) { }
        public int Add(Model.Ts_Langpack model)
        {
            int res = 0;
            ExecTransaction((conn, tran) =>
            {
                // Deleting by id and then inserting in the same transaction makes Add replace an
                // existing row instead of adding a second one.
                string sql2 = "delete from ts_langpack where id ='" + SqlText.Escape(model.id + "") + "'";
                conn.Delete(sql2, tran);

                res = conn.Insert(model, tran);
            }, System.Data.IsolationLevel.ReadCommitted);

            return res;
        }

        public bool Update(Model.Ts_Langpack model)
        {
            return base.UpdatePart(model);
        }
        public bool delete(Model.Ts_Langpack model)
        {
            return base.Delete(model);
        }

        public Ts_Langpack Get(object parm)
        {
            string sql = "select * from ts_langpack ";
            return base.QueryModel(sql, parm);
        }

        public List<Ts_Langpack> GetList()
        {
            string sql = "select * from ts_langpack ";

            return QueryList<Model.Ts_Langpack>(sql).ToList();

 
        }
        public long GetMaxNlast()
        {
            string sql = "select max(nlast) from ts_langpack";
            long maxid;
            // A null or non-numeric scalar fails TryParse, so an empty table returns 0.
            long.TryParse(ExecuteScalar(sql, null) + "", out maxid);

            return maxid;
        }
    }
}
