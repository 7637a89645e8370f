/*
 * Returns every column of the Tb_Pay_Config rows selected by the caller's param through the base
 * query.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_Pay_ConfigDAL : BaseDAL<Tb_Pay_Config>
    {
        public Tb_Pay_ConfigDAL(Model.Enums.FlagDbType type) : base(type)
        {

        }

        public List<Tb_Pay_Config> Get(object param)
        {
            return this.QueryList<Model.Tb_Pay_Config>(param, fileds: "*").ToList();
        }
    }
}
