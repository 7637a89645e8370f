/*
 * Maintains ts_key rows and the ts_sp_key table, which maps key names to shop items, with lookups
 * that read tb_shopsp. Save and SaveByfuncname act as upserts: each deletes the rows matched by id
 * or by funcname, then inserts the model within one ReadCommitted transaction. Savets_sp_key
 * replaces all of ts_sp_key the same way. SearchByKey resolves a key name to tb_shopsp rows.
 */
using Dapper;
using IDAL;
using Model;
using static Model.Enums;
using System; 
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DAL
{
    public class Ts_KeyDAL : BaseDAL<Model.Ts_Key>
    {
        public Ts_KeyDAL(FlagDbType type)
            : base(type)
        { }

        public int Save(Ts_Key model)
        {
            int res = 0;
            base.ExecTransaction((conn, tran) =>
            {
                string sql = "delete from ts_key where id =@id";
                conn.Execute(sql, new { id = model.id }, tran);
                res = conn.Insert<Ts_Key>(model, tran);

            }, System.Data.IsolationLevel.ReadCommitted);
            return res;

        }

        /// <summary>
        /// Matching on funcname means every row sharing the model's funcname is removed first, so
        /// several such rows collapse into the one inserted model.
        /// </summary>
        public int SaveByfuncname(Ts_Key model)
        {
            int res = 0;
            base.ExecTransaction((conn, tran) =>
            {
                string sql = "delete from ts_key where funcname =@funcname";
                conn.Execute(sql, new { funcname = model.funcname }, tran);
                res = conn.Insert<Ts_Key>(model, tran);

            }, System.Data.IsolationLevel.ReadCommitted);
            return res;

        }


        public List<Ts_Key> Get( )
        {
            string sql = string.Format("select * from ts_key");
            return QueryList<Ts_Key>(sql, null).ToList(); ;
        }

        public List<Ts_Sp_Key_Query> GetTs_Sp_Key()
        {
            // The LEFT JOIN keeps ts_sp_key rows that have no tb_shopsp match on id_sp; mc and
            // dj_ls then come back null.
            string sql = string.Format("select a.*, b.mc, b.dj_ls  from ts_sp_key as a LEFT JOIN tb_shopsp as b on a.id_sp = b.id_sp");
            return QueryList<Ts_Sp_Key_Query>(sql, null).ToList(); ;
        }


        public bool Deletets_sp_key(object param)
        {
            string sql = "delete from ts_sp_key where id=@id";
            // param is converted to a string before it is bound as @id. The result is true only
            // when at least one row was removed.
            return base.ExecTransaction(sql, new { id = Convert.ToString(param) }) > 0;
        }

        public bool Deletets_sp()
        {
            string sql = "delete from ts_sp_key";
            return base.Delete(sql);
        }

        public int Savets_sp_key( List< Model.Ts_Sp_Key> list)
        {
            int res = 0;
            base.ExecTransaction((conn, tran) =>
            {

                string sql = "delete from ts_sp_key"  ;
                conn.Delete(sql, tran);
                foreach (var item in list)
                {
                    // res is overwritten on each pass, so it holds only the last Insert's result,
                    // and it stays 0 when the list is empty.
                    res = conn.Insert<Ts_Sp_Key>(item, tran);
                }
              

            }, System.Data.IsolationLevel.ReadCommitted);
            return res;

        }

        public List<Tb_Shopsp> SearchByKey(string key)
        {
            // Both sides are upper-cased, so key matching ignores case; for example "abc" and
            // "ABC" match. The scalar subquery must yield at most one row. Items with flag_delete
            // set or in state 2 or 9 are excluded.
            string sql = "select* from tb_shopsp where id = (select id from ts_sp_key where UPPER(key_name) = @key) and  flag_delete = 0 and flag_state not in ('2','9')";
            return QueryList<Tb_Shopsp>(sql, new { key = key.ToUpper() }).ToList(); 
        }
    }
}
