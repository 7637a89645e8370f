/*
 * Maps a serializable tb_gys supplier row, keyed by id as a primary key that is not
 * auto-increment.
 */
using System;

namespace Model
{
    /// <summary>
    /// 供应商（tb_gys）
    /// </summary>
    [Serializable]
    [Table("tb_gys")]
    public class Tb_Gys
    {
        [Property(false, true)]
        public string id { get; set; }
        public string bm { get; set; }
        public string mc { get; set; }
        /// <summary>
        /// zjm, tel and lxr are marked DbIgnore.InsertAndUpdate, so they are read but not written
        /// on save.
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public string zjm { get; set; }
        [Property(DbIgnore.InsertAndUpdate)]
        public string tel { get; set; }
        [Property(DbIgnore.InsertAndUpdate)]
        public string lxr { get; set; }
    }
}
