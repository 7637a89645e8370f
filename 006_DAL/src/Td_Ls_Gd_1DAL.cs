/*
 * Data access for parked sale bill heads: generic list, count and single delete through the base
 * class, plus the largest nalst value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using static Model.Enums;
using Model;
using System.Data.SQLite;

namespace DAL
{
    public class Td_Ls_Gd_1DAL : BaseDAL<Model.Td_Ls_Gd_1>
    {
        public Td_Ls_Gd_1DAL(FlagDbType type) : base(type) { }
        public List<Td_Ls_Gd_1> GetList(object param)
        {
            return QueryList<Td_Ls_Gd_1>(param).ToList();
        }
        public int GetCount(object param)
        {
            return base.Count(param);
        }
        //单个删除挂单
        public bool DeleteItem(Model.Td_Ls_Gd_1 param)
        {
            return base.Delete(param);
        }

        public string GetMaxPaihao()
        {
            // Appending "" turns a null scalar into a string instead of returning null.
            return ExecuteScalar("select max(nalst) from td_ls_gd_1", null) + "";
        }
    }
}
