/*
 * Flat record; flag_delete and flag_stop are strings here, unlike the int flags in other models,
 * and sortid is an int defaulting to 0.
 */
namespace Model
{
    public class spzxinfo
    {
        public string id { get; set; }
        public string id_shop { get; set; }
        public string code { get; set; }
        public string mc { get; set; }
        public string data { get; set; }
        public string flag_delete { get; set; }
        public string flag_stop { get; set; }
        public string id_father { get; set; }
        public string rq_create { get; set; }
        public int sortid { get; set; }
    }
}
