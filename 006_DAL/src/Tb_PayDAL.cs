/*
 * Reads payment methods from tb_pay, either the ones not stopped or all of them, and gives a row
 * count through BaseDAL.
 */
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_PayDAL : BaseDAL<Model.Tb_Pay>
    {
        public Tb_PayDAL(Model.Enums.FlagDbType type) : base(type) { }

        public List<Model.Tb_Pay> GetList()
        {
            // Stopped methods (flag_stop other than 0) are left out, and the rest come back
            // ordered by flag_type.
            var sql = string.Format("select * from tb_pay where flag_stop=0 order by flag_type");

            return QueryList<Model.Tb_Pay>(sql, null).ToList();
        }

        /// <summary>
        /// 获取所有支付方式
        /// </summary>
        /// <returns></returns>
        public List<Model.Tb_Pay> GetAllList()
        {
            // Unlike GetList, this includes stopped methods.
            var sql = string.Format("select * from tb_pay");

            return QueryList<Model.Tb_Pay>(sql, null).ToList();
        }

        public int GetCount()
        {
            return Count();
        }
    }
}
