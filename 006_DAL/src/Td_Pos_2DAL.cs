/*
 * Reads td_pos_2 lines and updates a list of them in one transaction.
 */
using System.Collections.Generic;
using System.Linq;
using Dapper;
using System.Data;
using static Model.Enums;
using Model;
using System.Data.SQLite;

namespace DAL
{
    public class Td_Pos_2DAL : BaseDAL<Model.Td_Pos_2>
    { 
        public Td_Pos_2DAL(FlagDbType type) : base(type) { }

        public List<Td_Pos_2> GetList(object param)
        {
            return QueryList<Td_Pos_2>(param).ToList();

        }
        public bool Update(List<Model.Td_Pos_2> list)
            {
            bool res = false;

            ExecTransaction((conn, tran) =>
            {
                // res is overwritten on each pass, so it reports only the last item's update; an
                // empty list returns false.
                foreach (var item in list)
                {
                    res = conn.Update<Model.Td_Pos_2>(item, tran);
                }
            }, System.Data.IsolationLevel.ReadCommitted);

            return res;
        }
    }
}
