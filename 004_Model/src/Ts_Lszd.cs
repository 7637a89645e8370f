/*
 * Holds one cash-register terminal row of ts_lszd, recording the machine's alias, name, network
 * and hardware details. flag_stop and nlast are strings, unlike the int flags and long nlast of
 * other models, so they are compared as text.
 */
using System;

namespace Model
{
    /// <summary>
    /// 收银终端（ts_lszd）
    /// </summary>
    [Serializable]
    [Table("ts_lszd")]
    public class Ts_Lszd
    {
        public string computer_alias { get; set; }
        [Property(false, true)]
        public string id { get; set; }
        public string id_shop { get; set; }
        /// <summary>
        /// 计算机名
        /// </summary>
        public string computer { get; set; }
        public string ip { get; set; }
        public string os { get; set; }
        public string mac { get; set; }
        public string osversion { get; set; }
        public string screen { get; set; }
        public string hardware { get; set; }
        /// <summary>
        /// 停用
        /// </summary>
        public string flag_stop { get; set; }
        public string rq_create { get; set; }
        public string nlast { get; set; }
    }
}
