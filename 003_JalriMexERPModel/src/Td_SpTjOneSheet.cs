/*
 * Bundles one price-adjustment sheet: its head, its detail lines and the shops it applies to.
 */
using System.Collections.Generic;

namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 一张调价单（单头、明细及适用门店）
    /// </summary>
    public class Td_SpTjOneSheet
    {
        public Td_SpTj_Head head { get; set; }

        public List<Td_Sp_Tj_2> body { get; set; }

        /// <summary>
        /// shops starts as an empty list, while body has no initializer and stays null until it is
        /// set.
        /// </summary>
        public List<Td_SpTj_Shop> shops { get; set; } = new List<Td_SpTj_Shop>();
    }

    /// <summary>
    /// 调价单适用门店
    /// </summary>
    public class Td_SpTj_Shop
    {
        public string id_shop { get; set; }

        public string mc { get; set; }
    }
}
