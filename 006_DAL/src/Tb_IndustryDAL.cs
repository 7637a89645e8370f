/*
 * Returns every tb_industry row ordered by sort_id, with no delete or state filter.
 */
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_IndustryDAL : BaseDAL<Model.Tb_Industry>
    {
        public Tb_IndustryDAL(Model.Enums.FlagDbType type) : base(type)
        {

        }

        public List<Model.Tb_Industry> Get()
        {
            string sql = string.Format("select * from tb_industry order by sort_id");
            return this.QueryList<Model.Tb_Industry>(sql).ToList();
        }

    }
}
