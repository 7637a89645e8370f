/*
 * Serializable area row linked by the Table attribute to a table name. It holds ids, a name, a
 * sort order, an area decimal, flags and timestamps.
 */
using System;
namespace Model
{
    /// <summary>
    /// 区域维护
    /// </summary>
    [Serializable]
    [Table("tb_dinnerarea")]
    [System.Diagnostics.DebuggerDisplay("id = {id}")]
    public class Tb_Dinnerarea
    {
        public Tb_Dinnerarea()
        { }
        /// <summary>
        /// Only id uses the two-flag form of the Property attribute.
        /// </summary>
        [Property(false, true)]
        public string id { get; set; }
        public string id_masteruser { get; set; }
        public Int32 sort_id { get; set; }
        public string id_shop { get; set; }
        public string mc { get; set; }
        public decimal area { get; set; }
        public Byte flag_stop { get; set; }
        public string bz { get; set; }
        public string id_create { get; set; }
        public string id_edit { get; set; }
        public Byte flag_delete { get; set; }
        public long nlast { get; set; }
        /// <summary>
        /// Both timestamps default to new DateTime(1900, 1, 1), so an unset instance never holds
        /// DateTime.MinValue.
        /// </summary>
        public DateTime rq_create { get; set; } = new DateTime(1900, 1, 1);
        public DateTime rq_edit { get; set; } = new DateTime(1900, 1, 1);
    }
}
