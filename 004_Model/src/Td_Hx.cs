/*
 * Maps one td_hx row: a dh and an rq with two decimal amounts, je_sm and je_hx. The row links to
 * an id_lsjb, an id_user, and a payment through id_pay and dh_pay.
 */
using System;
using System.Diagnostics;

namespace Model
{
    [Serializable]
    [Table("td_hx")]
    [DebuggerDisplay("id = {id}")]
    public class Td_Hx
    {
        [Property(false, true)]
        public string id { get; set; }
        public string dh { get; set; }
        public string rq { get; set; }
        public decimal je_sm { get; set; }
        public decimal je_hx { get; set; }
        public string id_lsjb { get; set; }
        public string rq_create { get; set; }
        public string id_user { get; set; }
        public int flag_statue { get; set; }
        public string id_pay { get; set; }
        public string dh_pay { get; set; }
    }
}
