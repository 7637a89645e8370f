/*
 * Maps table tb_hotshopsp through the Table attribute. Each row pairs id_shop and id_shopsp with a
 * date string, a user id and an optional xh.
 */
using System;
using System.Diagnostics;

namespace Model
{
    /// <summary>
    /// 热销商品
    /// 对应表名：tb_hotshopsp
    /// 创建时间：2016-12-09 15:54:13
    /// </summary>
    [Serializable]
    [Table("tb_hotshopsp")]
    [DebuggerDisplay("id = {id}")]
    public class Tb_Hotshopsp
    {
        public string id_shop { get; set; }

        public string id_shopsp { get; set; }

        /// <summary>
        /// Only id carries Property(false, true) in this class.
        /// </summary>
        [Property(false, true)]
        public string id { get; set; }

        public string rq { get; set; }
        
        public string id_user { get; set; }
        
        /// <summary>
        /// xh is nullable, so a row may hold no number at all.
        /// </summary>
        public int? xh { get; set; }
    }
}
