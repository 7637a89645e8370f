/*
 * Describes one table column as plain properties; xh is a string, so sorting by it is textual and
 * places "10" before "2".
 */
namespace Model
{
    /// <summary>
    /// 普通零售单据表格行
    /// </summary>
    public class LsTableLine
    {
        public string xh { get; set; }
        public string key { get; set; }
        public string val { get; set; }
        public int width { get; set; }
        public int width_rate { get; set; }
        public int align { get; set; }
        public string controltype { get; set; }
        public bool istotal { get; set; }
        public bool isedit { get; set; }
        public bool isshow { get; set; }
    }
}
