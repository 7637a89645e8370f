/*
 * Extends a promotion row with goods name, code and spec fields for display, plus read-only values
 * derived from the inherited flag_zsz and flag_stop.
 */
using System.Drawing;

namespace Model
{
    public class Tb_Promote_Query : Tb_Promote
    {
        public int row_num { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string mc_sp { get; set; }

        /// <summary>
        /// 助记码
        /// </summary>
        public string zjm { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public string gg { get; set; }

        /// <summary>
        /// The check images are set separately and do not change when the flags change.
        /// </summary>
        public Image flag_zsz_checkImg { get; set; }

        public bool flag_zsz_ischeck
        {
            get
            {
                // True only when flag_zsz is 1; 0, 2 or any other value gives false.
                return flag_zsz == 1;
            }
        }

        public Image flag_stop_checkImg { get; set; }

        public bool flag_stop_ischeck
        {
            get
            {
                return flag_stop == 1;
            }
        }

        public string flag_stop_desc
        {
            get
            {
                // Uses the same test as flag_stop_ischeck and returns "是" for 1 and "否" for any
                // other value.
                return flag_stop == 1 ? "是" : "否";
            }
        }

        public string bm_djlx_desc { get; set; }

        public string bm { get; set; }
    }

    public class AddPromoteShopUsage_Entity
    {
        public string id_bill { get; set; }
        public string dh { get; set; }
        public string id_sp { get; set; }
        public int sort_id { get; set; }
        public decimal sl_cx { get; set; }
    }

    public class PromoteTime
    {
        public int weeks { get; set; }
        public string days { get; set; }
        public string date { get; set; }
        public string time { get; set; }
    }
}
