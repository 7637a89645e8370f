/*
 * Thin access to td_pos_sk rows: list, first-or-null lookup, and partial update through the base
 * class.
 */
using System.Collections.Generic;
using System.Linq;
using Dapper;
using static Model.Enums;
using Model;

namespace DAL
{
    public class Td_Pos_SkDAL : BaseDAL<Model.Td_Pos_Sk>
    {
        public Td_Pos_SkDAL(FlagDbType type) : base(type) { }

        public List<Td_Pos_Sk> GetList(object param)
        {
            return QueryList<Td_Pos_Sk>(param).ToList();

        }

        public Td_Pos_Sk GetItem(object param)
        {
            // Gives null when no row matches.
            return QueryList<Td_Pos_Sk>(param).ToList().FirstOrDefault();
        }

        public bool Update(Model.Td_Pos_Sk model)
            {
            return UpdatePart(model);
            }

    }
}
