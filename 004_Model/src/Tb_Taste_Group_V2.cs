/*
 * Maps the tb_taste_group_V2 table of taste groups. Tb_Taste_Group_Query extends that row with the
 * group's Tb_Taste_v2 entries.
 */
using System;
using System.Collections.Generic;

namespace Model
{
    [Serializable]
    [Table("tb_taste_group_V2")]
    public class Tb_Taste_Group_V2
    {
        [Property(false, true)]
        public string id { get; set; }
        public string mc { get; set; }
        public byte flag_multiple { get; set; }
        public byte flag_discount { get; set; }
        public int sort_id { get; set; }
        public byte flag_type { get; set; }
        public byte flag_stop { get; set; }
        public string bz { get; set; }
        public string id_create { get; set; }
        public string rq_create { get; set; }
        public string id_edit { get; set; }
        public string rq_edit { get; set; }
        public byte flag_delete { get; set; }


        /// <summary>
        /// 第二个版本新增
        /// </summary>
        public byte flag_must { get; set; }
        public long nlast { get; set; } = 0;

    }

    /// <summary>
    /// 口味组-查
    /// </summary>
    public class Tb_Taste_Group_Query : Tb_Taste_Group_V2
    {
        /// <summary>
        /// TasteList is typed IEnumerable and is null by default. If a deferred query is assigned,
        /// it runs again on every enumeration, so materialize it first when it will be read more
        /// than once.
        /// </summary>
        public IEnumerable<Tb_Taste_v2> TasteList { get; set; }
    }
}
