/*
 * Maps a ts_labeltype_column row that describes one label column: its order xh, code, name, data
 * type as text, and visibility as a string rather than a bool.
 */
using System;

namespace Model
{
    /// <summary>
    /// 标签规格字段
    /// </summary>
    [Table("ts_labeltype_column")]
    [Serializable]
    public class Ts_LabelTypeColumn
    {
        public string id { get; set; }

        public string bm { get; set; }

        public int xh { get; set; }

        public string col_code { get; set; }

        public string col_name { get; set; }

        public string col_datatype { get; set; }

        public string isvisible { get; set; }
    }
}
