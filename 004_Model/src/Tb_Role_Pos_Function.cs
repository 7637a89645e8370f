/*
 * Holds one row of tb_role_pos_function: which role has which POS function, whether it is in use,
 * and its upper and lower limits, both kept as text in maxvalue and minvalue.
 */
using System;

namespace Model
{
    /// <summary>
    /// 角色-POS功能权限（tb_role_pos_function，读取时关联 tb_pos_function）
    /// </summary>
    [Serializable]
    [Table("tb_role_pos_function")]
    public class Tb_Role_Pos_Function
    {
        public string id_role { get; set; }
        public string id_pos_function { get; set; }
        /// <summary>
        /// 启用
        /// </summary>
        public int flag_use { get; set; }
        public string maxvalue { get; set; }
        public string minvalue { get; set; }
        /// <summary>
        /// 功能编码（tb_pos_function.bm）
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public string bm { get; set; }
        /// <summary>
        /// 功能名称（tb_pos_function.mc）
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public string mc { get; set; }
        /// <summary>
        /// version and flag_type carry the same DbIgnore.InsertAndUpdate marker as bm and mc, which
        /// come from tb_pos_function, so they sit with the values read alongside the row rather
        /// than with this table's own columns.
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public string version { get; set; }
        [Property(DbIgnore.InsertAndUpdate)]
        public int flag_type { get; set; }
    }
}
