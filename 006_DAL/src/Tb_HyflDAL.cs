/*
 * Reads Tb_Hyfl rows, all columns, through the base query with a caller-supplied param, as a
 * single row or as a list.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_HyflDAL : BaseDAL<Model.Tb_Hyfl>
    {
        public Tb_HyflDAL(Model.Enums.FlagDbType type) : base(type)
        {

        }
        public Model.Tb_Hyfl GetItem(object param)
        {
            // FirstOrDefault gives null when nothing matches param.
            return this.QueryList<Model.Tb_Hyfl>(param, fileds: "*").FirstOrDefault();
        }
        public List<Model.Tb_Hyfl> GetList(object param)
        {
            return this.QueryList<Model.Tb_Hyfl>(param, fileds: "*").ToList();
        }
    }
}
