/*
 * Maps table tb_print_template_bak through the Table attribute. Each row keeps only an id and an
 * attribute string.
 */
using System;
using System.Diagnostics;

namespace Model
{
    /// <summary>
    /// 打印模板buke表
    /// 对应表名：tb_print_template_bak
    /// 创建时间：2016-12-09 15:46:39
    /// </summary>
    [Serializable]
    [Table("tb_print_template_bak")]
    [DebuggerDisplay("id = {id}")]
    public class Tb_Print_Template_Bak
    {
        public string id { get; set; }
        public string attribute { get; set; }
    }
}
