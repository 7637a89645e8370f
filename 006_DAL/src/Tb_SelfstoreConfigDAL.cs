using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_SelfstoreConfigDAL : BaseDAL<Model.Tb_SelfstoreConfig>
    {
        public Tb_SelfstoreConfigDAL(Model.Enums.FlagDbType type) : base(type)
        {

        }

        /// <summary>
        /// Passes no filter, so every settings row is returned.
        /// </summary>
        public List<Model.Tb_SelfstoreConfig> Get()
        {
            return this.QueryList<Model.Tb_SelfstoreConfig>(null, fileds: "*").ToList();
        }
    }
}
