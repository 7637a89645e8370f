/*
 * Column settings as plain properties; visible is a string rather than a bool, so it is tested as
 * text, while sort_id and width are ints.
 */
namespace Model
{
    public class ReportColDetail
    {
        public string type { get; set; }

        public string titlevalue { get; set; }

        public string titletext { get; set; }

        public string titleshowtext { get; set; }

        public int sort_id { get; set; }

        public int width { get; set; }
        //字段是否需要显示
        public string visible { get; set; }
    
    }
}
