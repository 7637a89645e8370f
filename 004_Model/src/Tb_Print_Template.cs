/*
 * Tb_Print_Template stores one template's settings: text fields for layout data, and ints for
 * size, counts, timings and dimensions. TemplateAttribute_online describes one placed text element
 * by its text or field, font, alignment, position and size.
 */
namespace Model
{
    public class Tb_Print_Template
    {
        public string id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// size, style, count, blank, sleep, width, height, type and flag_delete are ints that read
        /// 0 when unset.
        /// </summary>
        public int size { get; set; }
        public string attribute { get; set; }

        public string design_component { get; set; }
        public string ref_id { get; set; }
        public int style { get; set; }
        public string port { get; set; }
        public string param { get; set; }
        public string printname { get; set; }
        public int count { get; set; }
        public int blank { get; set; }
        public int sleep { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public int type { get; set; }
        public string rq_create { get; set; }
        public int flag_delete { get; set; }
        public long nlast { get; set; }
        public string custom_component { get; set; }
        /// <summary>
        /// flag_online is the only member with Property(DbIgnore.InsertAndUpdate). It starts at 1,
        /// so new instances read 1 until changed.
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)] 
        public int flag_online { get; set; } = 1;
    }

    public class TemplateAttribute_online
    {
        public string Text { get; set; }
        public string Field { get; set; }
        /// <summary>
        /// FontSize defaults to 9, while the location and size ints start at 0 and Bold starts at
        /// false.
        /// </summary>
        public int FontSize { get; set; } = 9;
        public string FontFamily { get; set; }
        public bool Bold { get; set; }
        /// <summary>
        /// The alignment is held as a string rather than an enum value, so it must be converted
        /// before use.
        /// </summary>
        public string StringAlignment { get; set; }
        public int LocationX { get; set; }
        public int LocationY { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
