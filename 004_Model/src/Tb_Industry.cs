/*
 * Every member is a string, even sort_id and digit, so numeric use requires parsing.
 */
namespace Model
{
    public class Tb_Industry
    {
        public string id { get; set; }
        public string mc { get; set; }
        public string bm { get; set; }
        public string sort_id { get; set; }
        public string dw { get; set; }
        public string digit { get; set; }
    }
}
