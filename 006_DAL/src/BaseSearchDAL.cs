/*
 * Base for product searches over Tb_Shopsp in the chosen database; it adds a shared static logger
 * and a reload of full product rows by id, skipping deleted rows and flag_state '9'.
 */
using log4net;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class BaseSearchDAL : BaseDAL<Tb_Shopsp>
    {
        protected static ILog Log = LogManager.GetLogger("SYSLOG");
        public BaseSearchDAL(Model.Enums.FlagDbType type) : base(type) { }

        protected List<Tb_Shopsp> GetSpById(string id)
        {
            string sql = "select * from tb_shopsp where flag_delete = 0 and flag_state not in ('9') and id = @id";
            List<Tb_Shopsp> splist = QueryList<Tb_Shopsp>(sql, new { id = id }).ToList();
            return splist;
        }
    }
}
