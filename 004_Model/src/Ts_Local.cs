using System;

namespace Model
{
    /// <summary>
    /// bm and value are text, so numeric or boolean values stored here need parsing.
    /// </summary>
    [Table("ts_local"), Serializable]
    public class Ts_Local
    {
        /// <summary>
        /// 编码
        /// </summary>
        public string bm { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public string value { get; set; }
        /// <summary>
        /// 编号（ts_local 无此列，不参与插入与更新）
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public int id { get; set; }
    }
}
