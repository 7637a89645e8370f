/*
 * Reads ts_Lszd rows, either one by id or all of them, and writes one row at a time with Add.
 */
using System.Collections.Generic; 
using Model;
using static Model.Enums;
using IDAL;
using Dapper;
using System.Linq;

namespace DAL
{
    public class Ts_LszdDAL : BaseDAL<Model.Ts_Lszd>
    {
      public Ts_LszdDAL(FlagDbType type)
            : base(type)
        { }

        
        public Ts_Lszd Get(string id)
        {
            string sql = "select * from ts_Lszd where id=@id";
            return QueryModel(sql, new { id = id });
        }

        public List<Ts_Lszd> GetList()
        {
            string sql = "select * from ts_Lszd ";
            return QueryList<Ts_Lszd>(sql).ToList();
        }
        /// <summary>
        /// Works as an upsert: the row with the model's id is deleted, then the model is inserted,
        /// in one ReadCommitted transaction. Calling it twice with the same id therefore leaves a
        /// single row.
        /// </summary>
        public int Add(Ts_Lszd model)
        {
            int res = 0;
            base.ExecTransaction((conn, tran) =>
            {

                string sql = "delete from Ts_Lszd where id =@id";
                conn.Execute(sql, new { id = model.id }, tran);
                res = conn.Insert<Ts_Lszd>(model, tran);

            }, System.Data.IsolationLevel.ReadCommitted);
            return res;
        }
    }
}
