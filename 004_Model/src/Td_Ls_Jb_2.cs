/*
 * Holds one line of a bill: the shop, the bill id, the sequence number xh, an amount je and a
 * payment id, with rq_create kept as a string.
 */
namespace Model
{
    /// <summary>
    ///零售-整单调价
    /// </summary>
    public class Td_Ls_Jb_2
    {
        /// <summary>
        /// The same Property(false, true) marker is placed on the id fields of Tb_Kh and
        /// Ts_Langpack.
        /// </summary>
        [Property(false, true)]
        public string id { get; set; }

        public string id_shop { get; set; }

        public string id_bill { get; set; }

        public int xh { get; set; }

        public int bs { get; set; }

        public decimal je { get; set; }

        public string id_pay { get; set; }

        public int flag_type { get; set; }

        /// <summary>
        /// 默认值: getdate()
        /// </summary>
        public string rq_create { get; set; }
    }
}
