/*
 * Holds two decimal amounts and a list of Czrule_zsspItem entries, each an id_sp with a decimal
 * sl; the list starts null.
 */
using System.Collections.Generic;

namespace Model
{
    public class MemberGiven
    {
        public decimal add_je { get; set; }
        public decimal add_je_zs { get; set; }
        public List<Czrule_zsspItem> czrule_zssp { get; set; }
    }
    public class Czrule_zsspItem
    {
        public string id_sp { get; set; }
        public decimal sl { get; set; }
    }
}
