/*
 * Maps a ts_exception row that stores a bill id, dh, an integer type, a note, an integer solved
 * flag and a trade number; the debugger shows each instance by its id.
 */
using System;
using System.Diagnostics;

namespace Model
{
    [Serializable]
    [Table("ts_exception")]
    [DebuggerDisplay("id = {id}")]
    public class Ts_Exception
    {
        public string id { get; set; }

        public System.DateTime rq_create { get; set; }

        public string id_bill { get; set; }

        public string dh { get; set; }

        public int flag_type { get; set; }

        public string bz { get; set; }

        public int flag_solved { get; set; }

        public string dh_trade_no { get; set; }

        public int is_new_version { get; set; }
    }
}
