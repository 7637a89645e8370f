using System.Collections.Generic;

namespace Model {
    /// <summary>
    /// Nothing here ties totalcount to the number of items in head, body or skdata. Each sequence
    /// is null until it is assigned.
    /// </summary>
    public class Td_Ls_Th_Packet {
        /// <summary>
        /// 销售总数
        /// </summary>
        public int totalcount { get; set; }
        /// <summary>
        /// 订单数据头表
        /// </summary>
        public IEnumerable<Td_Ls_1> head { get; set; }
        /// <summary>
        /// 订单数据体表
        /// </summary>
        public IEnumerable<Td_Ls_2> body { get; set; }
        /// <summary>
        /// 订单数据收款表
        /// </summary>
        public IEnumerable<Td_Ls_Sk> skdata { get; set; }
    }
}
