/*
 * Holds one rule row for the table named by its Table attribute: shop, day bounds, a weeks string,
 * the decimals je_min, je, jf and je_cx, and byte flags. Jfrule_Spfl pairs an id and a path string
 * with a list of Line entries.
 */
using System;
using System.Collections.Generic;
namespace Model
{
    /// <summary>
    /// DebuggerDisplay shows only id when an instance is inspected in the debugger.
    /// </summary>
    [Serializable]
    [Table("tb_hy_jfrule")]
    [System.Diagnostics.DebuggerDisplay("id = {id}")]
    public class Tb_Hy_Jfrule
    {
        public string id { get; set; }
        public string id_shop { get; set; }
        public Int32 sort_id { get; set; }
        /// <summary>
        /// Both day bounds are plain strings; nothing here parses or compares them.
        /// </summary>
        public string day_b { get; set; }
        public string day_e { get; set; }
        public string id_object { get; set; }
        /// <summary>
        /// 积分类型
        /// </summary>
        public string style { get; set; }
        public string id_hyfl { get; set; }
        public string weeks { get; set; }
        /// <summary>
        /// Like je, jf and je_cx, this decimal reads as 0 when unset.
        /// </summary>
        public decimal je_min { get; set; }
        public decimal je { get; set; }
        public decimal jf { get; set; }
        /// <summary>
        /// 积分公式0=满额 1=累积
        /// </summary>
        public Byte flag_digitlx { get; set; }
        /// <summary>
        /// 是否启用积分0=非 1=是
        /// </summary>
        public Byte flag_jf { get; set; }
        /// <summary>
        /// 参加促销积分0=否 1=是
        /// </summary>
        public Byte flag_cxjf { get; set; }
        /// <summary>
        /// 参加会员价积分0=否 1=是
        /// </summary>
        public Byte flag_hyjjf { get; set; }
        /// <summary>
        /// 删除标志
        /// </summary>
        public Byte flag_delete { get; set; }
        public string id_create { get; set; }
        public string rq_create { get; set; }
        /// <summary>
        /// 促销积分
        /// </summary>
        public decimal je_cx { get; set; }

    }

    /// <summary>
    /// 规则范围
    /// </summary>
    public class Jfrule_Spfl
    {
        public string id_spfl { get; set; }
        public string path { get; set; }
        /// <summary>
        /// A public field rather than a property, initialized to an empty list so that a new
        /// instance never has a null line.
        /// </summary>
        public List<Line> line = new List<Line>(); 
    }
}
