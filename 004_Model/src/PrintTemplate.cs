/*
 * Describes a print template record; every string field starts empty instead of null, and the byte
 * flags start at 0.
 */
using System;

namespace Model
{
    /// <summary>
    /// 打印模版类
    /// </summary>
    public class PrintTemplate
    {
        public string id_masteruser { get; set; } = string.Empty;

        public string id { get; set; } = string.Empty;

        public string name { get; set; } = string.Empty;

        public string filepath { get; set; } = string.Empty;

        /// <summary>
        /// An unset creation time holds this fixed placeholder date, not DateTime.MinValue, so
        /// compare against it to spot a missing value.
        /// </summary>
        public DateTime rq_create { get; set; } = new DateTime(1900, 01, 01);

        public string bz { get; set; } = string.Empty;

        public byte flag_style { get; set; }

        public byte flag_delete { get; set; }
    }
}
