/*
 * Reads td_ls_jb_1 rows by flag_jb: rows with flag_jb 0 for one user or for all users, and rows
 * with flag_jb 1 for one calendar day together with their td_ls_jb_2 child rows. It also inserts
 * new td_ls_jb_1 rows.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Td_Ls_Jb_1DAL : BaseDAL<Model.Td_Ls_Jb_1>
    {
        public Td_Ls_Jb_1DAL(Model.Enums.FlagDbType type) : base(type)
        {

        }

        public Model.Td_Ls_Jb_1 GetModel(string id_user)
        {
            // Only the first matching row with flag_jb 0 for this user is used.
            var sql = "select * from td_ls_jb_1 where flag_jb = 0 and id_user ='" + SqlText.Escape(id_user) + "'";
            return this.QueryModel(sql);
        }

        public List<Td_Ls_Jb_1> GetModel_xs()
        {
            var sql = "select * from td_ls_jb_1 where flag_jb = 0 ";
            return this.QueryList<Model.Td_Ls_Jb_1>(sql).ToList();
        }

        public void Add(Model.Td_Ls_Jb_1 model)
        {
            this.Insert(model);
        }


        public List<Model.Td_Ls_Jb_1> Getls_jb_1(string rq)
        {
            // strftime('%Y-%m-%d', rq) cuts rq down to its date, so rq must be passed as
            // yyyy-MM-dd text to match.
            string sql = @"
select * from td_ls_jb_1
where flag_jb=1 and strftime('%Y-%m-%d',rq)  ='" + SqlText.Escape(rq) + "'";
            return this.QueryList<Model.Td_Ls_Jb_1>(sql).ToList();
        }

        public List<Model.Td_Ls_Jb_2> Getls_jb_2(string rq)
        {
            // Takes the td_ls_jb_2 rows whose id_bill is the id of a header that Getls_jb_1
            // returns for the same rq.
            string sql = @" select * from td_ls_jb_2
                  where id_bill in (select id from td_ls_jb_1 where flag_jb=1 and strftime('%Y-%m-%d',rq) ='" + SqlText.Escape(rq) + "') ";
            return this.QueryList<Model.Td_Ls_Jb_2>(sql).ToList();
        }
    }
}
