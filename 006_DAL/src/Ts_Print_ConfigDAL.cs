/*
 * Manages ts_print_config rows with plain insert, partial update, delete and parameterised reads
 * through BaseDAL. GetList adds each config's template name as mc_template by joining
 * ts_print_template on id_template.
 */
using Dapper;
using IDAL;
using Model;
using static Model.Enums;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
	public class Ts_Print_ConfigDAL : BaseDAL<Model.Ts_Print_Config>
    {
		   public Ts_Print_ConfigDAL(FlagDbType type)
            : base(type)
        { }
		public List<Ts_Print_Config > Get(object param)
        {
            return base.QueryList<Ts_Print_Config>(param, null, "*").ToList();
        }

        public int Add(Ts_Print_Config model)
        {
            return base.Insert(model);

        }
        public bool Update(Ts_Print_Config model)
        {
            return base.UpdatePart(model);
        }
        public List<Ts_Print_Config_Query> GetList()
        {
            // The left join keeps configs whose id_template matches no template; their mc_template
            // is null.
            string sql = string.Format("select a.*,b.name as mc_template from ts_print_config a left join ts_print_template b on a.id_template = b.id");
            return base.QueryList<Ts_Print_Config_Query>(sql, null).ToList();
        }
        public bool DeleteItem(Ts_Print_Config model)
        {
            return base.Delete(model);
        }


    }
}
