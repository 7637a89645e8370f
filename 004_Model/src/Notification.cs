/*
 * Plain notification record; flag_notification and flag_read are ints defaulting to 0, and
 * rq_create is a string, so ordering by time needs parsing.
 */
namespace Model
{
    /// <summary>
    /// 通知消息
    /// </summary>
    public class Notification
    {
        public string id { get; set; }
        public int flag_notification { get; set; }
        public string bm_djlx { get; set; }
        public string id_bill { get; set; }
        public string content { get; set; }
        public string title { get; set; }
        public int flag_read { get; set; }
        public string mc_type { get; set; }
        public string pos_look_url { get; set; }
        public string rq_create { get; set; }
    }
}
