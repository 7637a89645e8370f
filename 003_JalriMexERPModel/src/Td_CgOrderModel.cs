/*
 * Pairs one Td_CgOrderHead with a list of Td_CgOrderBody lines; both start null until assigned.
 */
using System.Collections.Generic;

namespace JalriMex.ERP.Model
{
    public class Td_CgOrderModel
    {
        /// <summary>
        /// 主表
        /// </summary>
        public Td_CgOrderHead head { get; set; }

        /// <summary>
        /// 明细表
        /// </summary>
        public List<Td_CgOrderBody> body { set; get; }
    }
}
