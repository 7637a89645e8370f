/*
 * Holds a stock query result: SPKC contains a list of RListItem rows plus an int outstr. Each
 * RListItem uses nullable decimals for prices, quantity, amounts and row_no, so a missing value
 * stays null instead of 0. Codes, names, colour, size and the other attributes are strings, and
 * flag_state is a non-nullable int.
 */
using System.Collections.Generic;

namespace Model
{
    public class SPKC
    {
        public List<RListItem> rList { set; get; }
        public int outstr { set; get; }
    }

    public class RListItem
    {
        public decimal? dj_cb { set; get; }
        public decimal? dj_hy { set; get; }
        public string bm { set; get; }
        public int flag_state { set; get; }
        public string id_kcsp { set; get; }
        public decimal? sl_qm { set; get; }
        public decimal? dj_ls { set; get; }
        public string mc_shop { set; get; }
        public decimal? je_ls { set; get; }
        public decimal? dj_jh { set; get; }
        public string mc_spfl { set; get; }
        public string mc_sp { set; get; }
        public string sp_bz { set; get; }
        public string size { set; get; }
        public string jz_kc { set; get; }
        public decimal? je_cb { set; get; }
        public string barcode { set; get; }
        public string color { set; get; }
        public string gg { set; get; }
        public string dw { set; get; }
        public string id_shop { set; get; }
        public string mc_gys { set; get; }
        public decimal? dj_pf { set; get; }
        public decimal? row_no { get; set; }
    }
}
