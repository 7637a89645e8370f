/*
 * Reads member-price rows from tb_kh_sp.
 */
using static Model.Enums;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    /// <summary>
    /// 会员价表
    /// </summary>
    public class Tb_Kh_SpDAL:BaseDAL<Model.Tb_Kh_Sp>
    {
        public Tb_Kh_SpDAL(FlagDbType type) : base(type) { }

        /// <summary>
        /// 获取所有
        /// </summary>
        /// <returns></returns>
        public List<Model.Tb_Kh_Sp> Get()
        {
            // Only rows with flag_delete = 0 are returned; the statement has no parameters, so
            // null is passed.
            var sql = string.Format("select * from tb_kh_sp where flag_delete=0");

            return QueryList<Model.Tb_Kh_Sp>(sql, null).ToList();
        }

    }
}
