/*
 * A flat rule record with no logic, marked [Serializable] so runtime serializers accept it. Dates
 * appear twice, as day_b/day_e and day_b_str/day_e_str, all strings that nothing here keeps in
 * step. flag_stop, flag_delete and flag_notmultiply are ints defaulting to 0, and sort_id is an
 * int, so ordering by it is numeric.
 */
using System;

namespace Model
{
    [Serializable]
    public class MemberRule
    {
        public string day_b_str { get; set; }
        public string day_e_str { get; set; }
        public string spmc { get; set; }
        public string shopmc { get; set; }
        public string hyflmc { get; set; }
        public string bz { get; set; }
        public string id_cyuser { get; set; }
        public string id_merchant { get; set; }
        public string id { get; set; }
        public string id_shop { get; set; }
        public string id_bill { get; set; }
        public int sort_id { get; set; }
        public string day_b { get; set; }
        public string day_e { get; set; }
        public string id_hyfl { get; set; }
        public string id_hyfl_interface { get; set; }
        public decimal je_cz { get; set; }
        public decimal je_cz_zs { get; set; }
        public decimal jf_zs { get; set; }
        public int flag_stop { get; set; }
        public int flag_delete { get; set; }
        public string id_create { get; set; }
        public string rq_create { get; set; }
        public string id_bill_interface { get; set; }
        public int flag_notmultiply { get; set; }
    }
}
