/*
 * Maps tb_taste rows, each pointing to its group through id_taste_group. Tb_Taste_Query adds
 * group_mc and group_id so reads can carry group fields beside the taste.
 */
using System;

namespace Model
{
    [Serializable]
    [Table("tb_taste")]
    public class Tb_Taste_v2
    {
        [Property(false, true)]
        public string id { get; set; }
        public string id_taste_group { get; set; }
        public string mc { get; set; }
        public byte flag_price_type { get; set; }
        public decimal price { get; set; }
        /// <summary>
        /// sort_id is int? here, unlike the int sort_id of the group models, so readers must handle
        /// a missing order value.
        /// </summary>
        public int? sort_id { get; set; }
        public byte flag_type { get; set; }
        public byte flag_stop { get; set; }
        public string bz { get; set; }
        public string id_create { get; set; }
        public string rq_create { get; set; }
        public string id_edit { get; set; }
        public string rq_edit { get; set; }
        public byte flag_delete { get; set; }

        public long nlast { get; set; } = 0;

    }

    /// <summary>
    /// 口味-查
    /// </summary>
    public class Tb_Taste_Query : Tb_Taste_v2
    {
        public string group_mc { get; set; }
        public string group_id { get; set; }
    }
}
