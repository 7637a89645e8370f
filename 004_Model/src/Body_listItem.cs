/*
 * Holds one row of item data as auto-properties with no behaviour; sl is the only decimal and
 * flag_delete the only int, while the ids and rq_create stay strings that start out null.
 */
namespace Model
{
    public class Body_listItem
    {

        public string mc { get; set; }
        public string bm { get; set; }
        public string dw { get; set; }
        public string id_cyuser { get; set; }
        public string id_merchant { get; set; }
        public string id { get; set; }
        public string id_bill { get; set; }
        public string id_sp { get; set; }
        public decimal sl { get; set; }
        public string id_create { get; set; }
        public string rq_create { get; set; }
        public int flag_delete { get; set; }
        public string id_bill_interface { get; set; }

    }
}
