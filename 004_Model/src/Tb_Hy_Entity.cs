/*
 * Maps a serializable tb_hy member row, keyed by id. It holds the shops, card number, phone, name
 * and level, and the flag_nl and flag_sex flags. It also holds birthday and hysr, rq_b and rq_e,
 * the ID number, address, discount, the byte flags, the creation date and nlast.
 */
using System;

namespace Model
{
    /// <summary>
    /// 会员（tb_hy）
    /// </summary>
    [Serializable]
    [Table("tb_hy")]
    public class Tb_Hy
    {
        [Property(false, true)]
        public string id { get; set; }
        public string id_shop { get; set; }
        public string id_shop_create { get; set; }
        /// <summary>
        /// 会员卡号
        /// </summary>
        public string membercard { get; set; }
        public string phone { get; set; }
        public string name { get; set; }
        /// <summary>
        /// 会员等级
        /// </summary>
        public string id_hyfl { get; set; }
        public byte? flag_nl { get; set; }
        public byte? flag_sex { get; set; }
        /// <summary>
        /// birthday is a non-nullable DateTime, so an instance created without one holds
        /// DateTime.MinValue. hysr keeps only the month and day as text.
        /// </summary>
        public DateTime birthday { get; set; }
        /// <summary>
        /// 会员生日（MMdd）
        /// </summary>
        public string hysr { get; set; }
        public string rq_b { get; set; }
        public string rq_e { get; set; }
        /// <summary>
        /// 证件号
        /// </summary>
        public string credentialno { get; set; }
        public string address { get; set; }
        /// <summary>
        /// zk and the byte flags are nullable, so a missing value stays null rather than 0 and
        /// needs a null check before use.
        /// </summary>
        public decimal? zk { get; set; }
        public byte? flag_yhlx { get; set; }
        public byte? flag_jf { get; set; }
        public byte? flag_cz { get; set; }
        public byte? flag_stop { get; set; }
        public byte? flag_delete { get; set; }
        public string rq_create { get; set; }
        public long nlast { get; set; }
    }
}
