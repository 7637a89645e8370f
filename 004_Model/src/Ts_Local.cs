using System;

namespace Model
{
    /// <summary>
    /// Both members are text, so numeric or boolean values stored here need parsing.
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
    }
}
