/*
 * Print template record in which every field, including the creation date and the style and delete
 * flags, is a string.
 */
namespace Model
{
    public class yunPrintTemplate
    {
        public string id { get; set; }
        public string name { get; set; }
        public string flag_style { get; set; }
        public string filepath { get; set; }
        public string rq_create { get; set; }
        public string bz { get; set; }
        public string flag_delete { get; set; }
    }
}
