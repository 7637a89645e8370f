/*
 * Default settings for a table-style template. The root holds a name, a version, a theme colour
 * string and a ticket area; that area holds a font, a row height, a selection colour and a column
 * list of ReportColDetail that starts empty.
 */
using System.Collections.Generic;

namespace Model.Other
{
    public class Jsontemplate_Table
    {

        /// <summary>
        /// 模板名称
        /// </summary>
        public string template_name { get; set; } = "自定义键盘模板";

        /// <summary>
        /// 模板版本号
        /// </summary>
        public string version { get; set; } = "v1.0";
        public ticket_area_table ticket_Area { get; set; } = new ticket_area_table();
        public string theme_color { get; set; } = "white";
    }

    /// <summary>
    /// ticket_area
    /// </summary>
    public class ticket_area_table
    {
        public float font_size { get; set; } = 16;

        public string font_color { get; set; } = "-16777216";

        /// <summary>
        /// 控制高度
        /// </summary>

        public int height { get; set; } = 46;

        /// <summary>
        /// Like font_color, this is a numeric string, while theme_color on the root is a word such
        /// as "white".
        /// </summary>
        public string select_color { get; set; } = "-3869209";

        /// <summary>
        /// 列配置
        /// </summary>
        public List<ReportColDetail> items { get; set; } = new List<ReportColDetail>();
    }


    /// <summary>
    /// Holds one column's field name, header text, value, width, string visibility and sort_id.
    /// </summary>
    public class ticket_table_items
    {
        /// <summary>
        /// 字段名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 标头名称
        /// </summary>
        public string text { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public string val { get; set; }

        public int width { get; set; }

        public string visible { get; set; }
        public int sort_id { get; set; }
    }
}
