/*
 * Maps one tb_pos_pay_config row that ties an id_shop, an id_lszd and a mch_id together under an
 * int flag_type, with creator and editor fields.
 */
using System;
using System.Diagnostics;

namespace Model
{
    [Serializable]
    [Table("tb_pos_pay_config")]
    [DebuggerDisplay("id = {id}")]
    public class Tb_Pos_Pay_Config
    {
        [Property(false,true)]
        public string id { get; set; }
        public string id_shop { get; set; }
        public int flag_type { get; set; }
        public string id_lszd { get; set; }
        public string mch_id { get; set; }
        /// <summary>
        /// flag_delete is a byte, so it holds 0 to 255. The create and edit times are strings, not
        /// DateTime.
        /// </summary>
        public byte flag_delete { get; set; }
        public string id_create { get; set; }
        public string rq_create { get; set; }
        public string id_edit { get; set; }
        public string rq_edit { get; set; }
    }
}
