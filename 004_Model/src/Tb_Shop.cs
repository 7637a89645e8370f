/*
 * Holds one tb_shop store row; flag_type is nullable, so a store with no type set reads as null
 * rather than 0, while flag_state and flag_delete are plain ints that default to 0.
 */
using System;

namespace Model
{
    /// <summary>
    /// 门店（tb_shop）
    /// </summary>
    [Serializable]
    [Table("tb_shop")]
    public class Tb_Shop
    {
        public string bz { get; set; }
        [Property(false, true)]
        public string id { get; set; }
        public string bm { get; set; }
        public string mc { get; set; }
        public string address { get; set; }
        /// <summary>
        /// 门店类型
        /// </summary>
        public int? flag_type { get; set; }
        public string init_date { get; set; }
        public int flag_state { get; set; }
        public int flag_delete { get; set; }
    }
}
