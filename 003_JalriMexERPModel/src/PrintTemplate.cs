/*
 * Holds one print template row; its string fields start as empty strings and rq_create as a fixed
 * early date, so a new instance has no null strings.
 */
using System;

namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 打印模板
    /// </summary>
    public class PrintTemplate
    {
        public string id_masteruser { get; set; } = string.Empty;
        public string id { get; set; } = string.Empty;
        public string name { get; set; } = string.Empty;
        public string filepath { get; set; } = string.Empty;
        public byte flag_style { get; set; }
        public System.DateTime rq_create { get; set; } = new System.DateTime(1900, 1, 1);
        public byte flag_delete { get; set; } = 0;
        public string bz { get; set; } = string.Empty;
    }
}
