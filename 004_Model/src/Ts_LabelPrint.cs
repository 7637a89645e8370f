/*
 * One product label print record. It holds a copy count and row number; the product's codes, unit,
 * size, color and barcode; several prices, each with a _jin counterpart; a price-mode flag;
 * category and supplier data; and day and time range values kept as strings.
 */
namespace Model
{
    public class Ts_LabelPrint
    {
        /// <summary>
        /// 打印张数
        /// </summary>
        public int print_count { get; set; }

        /// <summary>
        /// 行号
        /// </summary>
        public string row_num { get; set; }
        public string id { get; set; }
        public string bm { get; set; }
        public string mc { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal sl { get; set; }
        public string color { get; set; }
        public string size { get; set; }
        public string dw { get; set; }
        public string gg { get; set; }
        public string barcode { get; set; }
        public decimal dj_ls { get; set; }
        public decimal dj_hy { get; set; }
        public decimal dj_jh { get; set; }
        public decimal dj_pf { get; set; }
        public decimal dj { get; set; }
        public int yxq { get; set; }
        public string cd { get; set; }
        public string rq { get; set; }
        public int sort_id { get; set; }
        public string bz { get; set; }
        /// <summary>
        /// Each _jin field pairs with one of the price fields above, and dw_jin with the unit dw.
        /// They are separate values, and nothing in the class keeps them in step.
        /// </summary>
        public decimal dj_ls_jin { get; set; }
        public decimal dj_hy_jin { get; set; }
        public decimal dj_jh_jin { get; set; }
        public decimal dj_pf_jin { get; set; }
        public string dw_jin { get; set; }

        /// <summary>
        /// 价格操作方式 1 零售价，2 进货价 3 会员价，4 批发价
        /// </summary>
        public int flag_czfs { get; set; }
        public string zjm { get; set; }
        public string id_spfl { get; set; }
        public string spfl_mc { get; set; }
        public string spfl_bm { get; set; }
        public string spfl_path { get; set; }
        public string id_gys { get; set; }
        public string id_shop { get; set; }
        public decimal dj_tj { get; set; }
        /// <summary>
        /// The day and time bounds and sys_today are plain strings, so their format is whatever the
        /// filler supplies, and no date checking happens here.
        /// </summary>
        public string day_b { get; set; }
        public string day_e { get; set; }
        public string time_b { get; set; }
        public string time_e { get; set; }
        public string sys_today { get; set; }
    }
}
