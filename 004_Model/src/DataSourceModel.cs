/*
 * Describes one display item as plain properties; sort is a double, so a value like 1.5 can sit
 * between 1 and 2, and bold and visible default to false.
 */
namespace Model
{
    public class DataSourceModel
    {
        public string name { get; set; }
        public string field { get; set; }
        public string data { get; set; }
        public string text { get; set; }
        public double sort { get; set; }
        // 字号
        public float fontsize { get; set; }
        // 前景位置
        public int textalign { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public bool bold { get; set; }
        public bool visible { get; set; }
    }
}
