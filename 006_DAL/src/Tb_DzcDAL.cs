/*
 * Thin access layer for Tb_Dzc rows that hands its arguments straight to the BaseDAL query, insert
 * and delete helpers.
 */
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_DzcDAL : BaseDAL<Model.Tb_Dzc>
    {
        public Tb_DzcDAL(Model.Enums.FlagDbType type) : base(type)
        {

        }
        public List<Model.Tb_Dzc> Get(object param = null)
        {
            // fileds "*" asks for every column, and param is passed on unchanged, defaulting to
            // null.
            return this.QueryList<Model.Tb_Dzc>(param, fileds: "*").ToList();
        }

        public long Add(List<Tb_Dzc> list)
        {
            return this.Insert(list);
        }

        public bool Del(Tb_Dzc model)
        {
            return this.Delete(model);
        }
    }
}
