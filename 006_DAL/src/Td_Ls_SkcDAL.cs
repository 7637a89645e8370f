/*
 * Thin access to td_ls_skc rows: a list and a first-or-null lookup through the base query, and a
 * partial update through UpdatePart.
 */
using System.Collections.Generic;
using System.Linq;
using Dapper;
using static Model.Enums;
using Model;

namespace DAL
{
    public class Td_Ls_SkcDAL : BaseDAL<Model.Td_Ls_Skc>
    {
        public Td_Ls_SkcDAL(FlagDbType type) : base(type) { }
        public List<Td_Ls_Skc> GetList(object param)
        {
            return QueryList<Td_Ls_Skc>(param).ToList();
        }

        public Td_Ls_Skc GetItem(object param)
        {
            // Gives null when no row matches.
            return QueryList<Td_Ls_Skc>(param).ToList().FirstOrDefault();
        }

        public bool Update(Model.Td_Ls_Skc model)
            {
            return UpdatePart(model);
            }
    }
}
