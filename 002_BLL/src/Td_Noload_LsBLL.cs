/*
 * Answers whether a bill is already in the no-settle flow. It passes the bill id to a data-access
 * object and returns that object's number unchanged; a value above zero means the bill is
 * recorded.
 */
using DAL;
using Model;
using System.Collections.Generic;

namespace BLL
{
    /// <summary>
    /// 不结帐流水（td_noload_ls）
    /// </summary>
    public class Td_Noload_LsBLL : BaseBLL
    {
        /// <summary>
        /// Each instance of this class builds its own data-access object, fixed to the SQLite
        /// database type.
        /// </summary>
        private readonly Td_Noload_LsDAL DAL = new Td_Noload_LsDAL(Model.Enums.FlagDbType.SQLite);

        /// <summary>
        /// 单据是否已记入不结帐流水，大于0为已记入
        /// </summary>
        public int check_isload(string id_bill, Td_Pos_1 pos_1 = null, List<Td_Pos_2> pos_2 = null, List<Td_Pos_Sk> pos_sk = null)
        {
            return DAL.check_isload(id_bill);
        }
    }
}
