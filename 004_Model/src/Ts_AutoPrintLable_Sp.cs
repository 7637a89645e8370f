/*
 * Maps a ts_autoprintlable_sp row, which holds only an id and id_sp.
 */
using System;

namespace Model
{
    [Table("ts_autoprintlable_sp")]
    [Serializable]
    public class Ts_AutoPrintLable_Sp
    {
        public string id { get; set; }

        public string id_sp { get; set; }
    }
}
