/*
 * Reads tb_gys rows not flagged as deleted with hand-written SQL, either all of them ordered by mc
 * or one by id.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;
namespace DAL
{
    public class Tb_GysDAL : BaseDAL<Model.Tb_Gys>
    {
        public Tb_GysDAL(Model.Enums.FlagDbType type) : base(type)
        {

        }
        public List<Model.Tb_Gys> Get()
        {
            // Each row gets a constant id_father column of '0'. string.Format has no arguments
            // here, so the text is used as written.
            string sql = string.Format("select *,'0' as id_father from tb_gys where flag_delete = 0 order by mc");
            return this.QueryList<Model.Tb_Gys>(sql).ToList();
        }

        public Tb_Gys Get(string id)
        {
            string sql = string.Format("select *,'0' as id_father from tb_gys where flag_delete =0 and id ='{0}'", SqlText.Escape(id));
            // FirstOrDefault gives null when no row that is not deleted has this id.
            return this.QueryList<Model.Tb_Gys>(sql).FirstOrDefault();
        }
    }
}
