/*
 * Holds a member top-up query result: hycx pairs a list of RListhycxItem rows with an int outstr,
 * the same shape SPKC uses for stock rows. Many item fields share names with HyCzModel, such as
 * dh, name, phone, membercard, je, je_zs and id_jbr. Here, however, row_no and rq are strings, and
 * none of the properties carries an attribute.
 */
using System.Collections.Generic;

namespace Model
{
    public class hycx
    {
        public List<RListhycxItem> rList { set; get; }
        public int outstr { set; get; }
    }

    public class RListhycxItem
    {
        public string couple_order_code { get; set; }
        public string membercard { get; set; }
        public string id_pay { get; set; }
        public string mc_hyfl { get; set; }
        public string id_shop { get; set; }
        public decimal je_zs { get; set; }
        public string dh { get; set; }
        public string couple_id { get; set; }
        public string row_no { get; set; }
        public string bz { get; set; }
        public decimal je { get; set; }
        public string id_user_sh { get; set; }
        public string rq { get; set; }
        public string phone { get; set; }
        public string id_jbr { get; set; }
        public string name { get; set; }
        public string id_hy { get; set; }
    }
}
