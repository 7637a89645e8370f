/*
 * Maps tb_sp_dabao rows, each linking an id_xtsp to a decimal dj_dabao.
 */
using System;

namespace Model
{
    /// <summary>
    /// 菜品打包费关联
    /// </summary>
    [Serializable]
    [Table("tb_sp_dabao")]
    public class Tb_Sp_Dabao
    {

        [Property(true, false, DbIgnore.Update)]
        public string id { get; set; }
        public string id_xtsp { get; set; }
        public string id_create { get; set; }
        [Property(DbIgnore.Update)]
        public DateTime rq_create { get; set; }
        public string id_edit { get; set; }
        /// <summary>
        /// rq_create is a plain DateTime and reads DateTime.MinValue if never set. rq_edit is
        /// nullable and may hold no value.
        /// </summary>
        public DateTime? rq_edit { get; set; }
        public byte flag_delete { get; set; }
        public decimal dj_dabao { get; set; }
    }
}
