using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_SjzdDAL : BaseDAL<Model.Tb_Sjzd>
    {
        public Tb_SjzdDAL(Model.Enums.FlagDbType type) : base(type)
        {

        }
        public List<Model.Tb_Sjzd> GetList(object param = null)
        {
            return this.QueryList<Model.Tb_Sjzd>(param, fileds: "*").ToList();
        }
    }
}
