using System;

namespace Model
{
    /// <summary>
    /// Prices, discounts and dates are held as text here, unlike the decimal prices in other
    /// product records. Each must be parsed before any arithmetic or comparison.
    /// </summary>
    [Table("tb_shopsp"), Serializable]
    [System.Diagnostics.DebuggerDisplay("id = {id}")]
    public class Tb_Shopsp_cyvibex : Tb_Shopsp
    {
        /// <summary>
        /// 会员价格
        /// </summary>
		public string dj_hy1 { get; set; }

        /// <summary>
        /// 促销折扣
        /// </summary>
		public string dj_tj { get; set; }

        /// <summary>
        /// 促销起始时间
        /// </summary>
		public string rq_tj_b { get; set; }

        /// <summary>
        /// 促销结束时间
        /// </summary>
		public string rq_tj_e { get; set; }

        /// <summary>
        /// 会员折扣
        /// </summary>
		public string dj_tj_hy { get; set; }

        /// <summary>
        /// 会员周期促销开始
        /// </summary>
		public string rq_tj_hy_b { get; set; }

        /// <summary>
        /// 会员周期促销结束
        /// </summary>
		public string rq_tj_hy_e { get; set; }

        /// <summary>
        /// 1:折扣促销;2:限时促销;3会员促销
        /// </summary>
		public string flag_tj { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
		public string dh_tj { get; set; }
    }
}
