/*
 * Declares two property bags with no behaviour. Tb_Dzc mixes string fields with three decimal
 * prices: ccj, dj_ls and dj_tj. Tb_Dzc_Address holds only strings, including ip and port. Callers
 * fill and read both directly.
 */
namespace Model
{
    public class Tb_Dzc
    {
        /// <summary>
        /// This is the only member of Tb_Dzc with the Property(DbIgnore.InsertAndUpdate) attribute.
        /// As a bool it starts as false.
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public bool select_check { get; set; }
        public string id { get; set; }
        public string zh { get; set; }
        public string rj { get; set; }
        public string plu { get; set; }
        public string pz { get; set; }
        public string mc { get; set; }
        public string dw { get; set; }
        public string gg { get; set; }
        public decimal ccj { get; set; }
        public decimal dj_ls { get; set; }
        public decimal dj_tj { get; set; }
        public string mc_spfl { get; set; }
        public string bm_spfl { get; set; }
        public string yxq { get; set; }
        public string cd { get; set; }
        public string bz { get; set; }
        public string flag_czfs { get; set; }
    }

    public class Tb_Dzc_Address
    {
        /// <summary>
        /// xh is the only member of this class with the Property(DbIgnore.InsertAndUpdate)
        /// attribute.
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public string xh { get; set; }
        public string id { get; set; }
        public string ch { get; set; }
        public string zh { get; set; }
        public string pp { get; set; }
        public string xingh { get; set; }
        public string cm { get; set; }
        /// <summary>
        /// ip and port are plain strings, so no address format or port range is checked here. A
        /// caller needing a number must parse port itself.
        /// </summary>
        public string ip { get; set; }
        public string port { get; set; }
        public string xcrj { get; set; }
        public string bz { get; set; }
        public string flag_dj { get; set; }
        public string select_c { get; set; }
    }
}
