/*
 * Reads, checks and inserts td_noload_ls entries, which Td_Ls_2DAL uses to leave bills out of its
 * combined read.
 */
using Dapper;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Td_Noload_LsDAL : BaseDAL<Model.Td_Noload_Ls>
    {
        public Td_Noload_LsDAL(Model.Enums.FlagDbType type) : base(type)
        {

        }

        public List<Model.Td_Noload_Ls> GetList_noload(string datebegin, string dateend)
        {
            // Both date bounds are inclusive, and the database compares rq with the text it is
            // given.
            var sql = "select * from td_noload_ls where rq>='" + SqlText.Escape(datebegin) + "' and rq<='" + SqlText.Escape(dateend) + "' ";
            return this.QueryList<Model.Td_Noload_Ls>(sql).ToList();
        }

        public int check_isload(string id)
        {
            // Returns how many rows carry this id, so 0 means the id is not listed.
            return this.Count($"select count(1) from td_noload_ls where id ='{SqlText.Escape(id)}'");
        }
        public int Add(Td_Noload_Ls model)
        {
            return this.Insert(model);
        }
    }
}
