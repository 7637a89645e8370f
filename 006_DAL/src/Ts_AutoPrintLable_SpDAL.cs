/*
 * Reads and writes Ts_AutoPrintLable_Sp rows through the BaseDAL helpers, against the database
 * chosen by FlagDbType. Add replaces the whole table inside one ReadCommitted transaction. Update
 * and DeleteItem act on one model at a time, and Get and GetList read rows back.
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
    public class Ts_AutoPrintLable_SpDAL : BaseDAL<Model.Ts_AutoPrintLable_Sp>
    {
        public Ts_AutoPrintLable_SpDAL(FlagDbType type)
            : base(type)
        { }

        public List<Ts_AutoPrintLable_Sp> Get(object param)
        {
            return QueryList<Ts_AutoPrintLable_Sp>(param, null, "*").ToList();
        }

        public int  Add(List<Ts_AutoPrintLable_Sp> list )
        {
            int res = 0;
            // The delete and the batch insert get the same connection and transaction, so clearing
            // and refilling the table run as one unit of work.
            base.ExecTransaction((conn, tran) =>
            {

                string sql = "delete from Ts_AutoPrintLable_Sp" ;
                conn.Delete(sql, tran);
                // Rows are inserted in batches of 500. An empty list still ends with an empty
                // table, because the delete has already run.
                res = conn.BatchInsert<Ts_AutoPrintLable_Sp>(list,500, tran);
               

            }, System.Data.IsolationLevel.ReadCommitted);
            return res;
        }


        public bool Update(Ts_AutoPrintLable_Sp model)
        {
            return base.UpdatePart(model);
        }

        public List<Ts_AutoPrintLable_Sp> GetList()
        {
            string sql = string.Format("select * from Ts_AutoPrintLable_Sp ");
            return base.QueryList<Ts_AutoPrintLable_Sp>(sql, null).ToList(); 
        }
        public bool DeleteItem(Ts_AutoPrintLable_Sp model)
        {
            return base.Delete(model);
        }


    }
}
