/*
 * Maps tb_sp_jgzh rows, each pairing an id_sp_cp with an id_sp_yl and an id_kcsp, with decimal sl
 * and zhl.
 */
using System;
using System.Diagnostics;

namespace Model
{
    [Serializable]
    [Table("tb_sp_jgzh")]
    [DebuggerDisplay("id = {id}")]
    public class Tb_Sp_Jgzh
    {
        [Property(false, true)]
        public string id { get; set; }
        public string id_sp_cp { get; set; }
        public string id_sp_yl { get; set; }
        public decimal sl { get; set; }
        /// <summary>
        /// flag_stop, flag_delete and rq_create are strings here, not the byte flags and typed
        /// dates used by some other models.
        /// </summary>
        public string flag_stop { get; set; }
        public string rq_create { get; set; }
        public string flag_delete { get; set; }
        public string id_kcsp { get; set; }
        public decimal zhl { get; set; }
        public string mc { get; set; }
    }
}
