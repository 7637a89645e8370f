/*
 * Maps a row of the tb_kh table, where a Table attribute names the table and the debugger shows
 * each instance by its id; nearly every column is a string.
 */
using System;
using System.Diagnostics;

namespace Model
{
    /// <summary>
    ///工作中心|供应商信息登记
    /// </summary>
    [Serializable]
    [Table("tb_kh")]
    [DebuggerDisplay("id = {id}")]
    public class Tb_Kh
    {
        /// <summary>
        /// 默认值: uuid()
        /// </summary>
        [Property(false, true)]
        public string id { get; set; }

        public string row_num { get; set; }

        public string bm { get; set; }

        public string mc { get; set; }

        public string lxr { get; set; }

        public string tel { get; set; }

        public string bz { get; set; }

        public string address { get; set; }

        /// <summary>
        /// The only numeric column in this class; it is 0 until set.
        /// </summary>
        public int flag_djlx { get; set; }

        public string id_shop_relate { get; set; }
    }
}
