/*
 * Models the link between an id_xtsp and an id_taste_group. Tb_Sp_Taste_Group_V2 maps the
 * tb_sp_taste_group table. Sp_TasteGroup_Query is a flat read row that adds id_shopsp, mc_sp,
 * id_spfl, dw and mc_spfl beside the link fields. TasteGroup_Sp_Submit carries a link plus
 * opt_type and flag_type bytes.
 */
using System;

namespace Model
{
    [Serializable]
    [Table("tb_sp_taste_group")]
    public class Tb_Sp_Taste_Group_V2
    {
        [Property(false, true)]
        public string id { get; set; } = string.Empty;
        public byte flag_must { get; set; }
        public int sort_id { get; set; }
        public string id_taste_group { get; set; } = string.Empty;
        public string id_xtsp { get; set; } = string.Empty;
        public byte flag_type { get; set; }
        public byte flag_stop { get; set; }
        public string bz { get; set; } = string.Empty;
        public string id_create { get; set; } = string.Empty;
        public string rq_create { get; set; }
        public string id_edit { get; set; } = string.Empty;
        public string rq_edit { get; set; }
        public byte flag_delete { get; set; }
        public long nlast { get; set; } = 0;

    }

    /// <summary>
    /// 商品口味组关联详情-查
    /// </summary>
    public class Sp_TasteGroup_Query
    {
        public string id { get; set; }
        public string id_taste_group { get; set; }
        public string id_xtsp { get; set; }
        public int sort_id { get; set; }
        public string id_shopsp { get; set; }
        public string mc_sp { get; set; }
        public string id_spfl { get; set; }
        public string dw { get; set; }
        public string mc_spfl { get; set; }
    }

    /// <summary>
    /// 商品口味组关联-提交
    /// </summary>
    public class TasteGroup_Sp_Submit
    {
        public string id { get; set; }
        public string id_taste_group { get; set; }
        public string id_xtsp { get; set; }
        public int sort_id { get; set; }
        /// <summary>
        /// opt_type is a byte, so it holds 0 to 255. What each value means is decided by the code
        /// that reads it.
        /// </summary>
        public byte opt_type { get; set; }
        public byte flag_type { get; set; }
    }
}
