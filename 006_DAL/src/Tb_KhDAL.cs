/*
 * Reads Tb_Kh rows either by a fixed SQL filter or by a param passed to the base query.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_KhDAL : BaseDAL<Model.Tb_Kh>
    {
        public Tb_KhDAL(Model.Enums.FlagDbType type) : base(type)
        {

        }
        public List<Model.Tb_Kh> Get()
        {
            // Only rows not deleted and with flag_state 1 are returned, ordered by mc.
            string sql = string.Format("select * from tb_kh where flag_delete =0 and flag_state=1 order by mc");
            return this.QueryList<Model.Tb_Kh>(sql).ToList();
        }
        public List<Tb_Kh> Get(object param)
        {
            return this.QueryList<Model.Tb_Kh>(param, fileds: "*").ToList();
        }
    }
}
