/*
 * Reads every tb_dzc_address row and inserts whole lists of addresses through the base Insert,
 * returning its long result.
 */
using Model;
using static Model.Enums;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_Dzc_AddressDAL : BaseDAL<Tb_Dzc_Address>
    {
        public Tb_Dzc_AddressDAL(FlagDbType type) : base(type) { }

        public List<Tb_Dzc_Address> Get()
        {
            string strSql = string.Format(@"select * from tb_dzc_address ");
            return QueryList<Tb_Dzc_Address>(strSql).ToList();
        }

        public long Add(List<Tb_Dzc_Address> list)
        {
            return Insert(list);
        }
    }
}
