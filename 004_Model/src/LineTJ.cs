using System;

namespace Model
{
    /// <summary>
    /// A product row in a price adjustment. The _new fields hold the requested price and the
    /// _new_last fields the price actually applied, so comparing dj_ls with dj_ls_new_last shows
    /// the real change. flag_czfs chooses which pair is being edited.
    /// </summary>
    public class LineTJ
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int xh { get; set; }
        /// <summary>
        /// 商品编号
        /// </summary>
        public string id_sp { get; set; }

        /// <summary>
        /// 商品分类编号
        /// </summary>
        public string id_spfl { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public string bm { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string mc { get; set; }

        /// <summary>
        /// 明细
        /// </summary>
        public string mc_desc { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string dw { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public string gg { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        public string barcode { get; set; }

        /// <summary>
        /// 零售价
        /// </summary>
        public decimal dj_ls { get; set; }

        /// <summary>
        /// 新零售价
        /// </summary>
        public decimal dj_ls_new { get; set; }

        /// <summary>
        /// 实际新零售价
        /// </summary>
        public decimal dj_ls_new_last { get; set; }

        /// <summary>
        /// 会员价
        /// </summary>
        public decimal dj_hy { get; set; }

        /// <summary>
        /// 新会员价
        /// </summary>
        public decimal dj_hy_new { get; set; }

        /// <summary>
        /// 实际新会员价
        /// </summary>
        public decimal dj_hy_new_last { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal sl { get; set; }

        /// <summary>
        /// 当前店铺ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 进货单价
        /// </summary>
        public decimal dj_jh { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime rq { get; set; }
        /// <summary>
        /// 3价格操作方式：1零售价 3会员价
        /// </summary>
        public int flag_czfs { get; set; }
        /// <summary>
        /// 店铺ID
        /// </summary>
        public string id_shop_create { get; set; }

        /// <summary>
        /// 最低零售
        /// </summary>
        public decimal dj_ls_zd { get; set; }

        /// <summary>
        /// 毛利
        /// </summary>
        public decimal dj_ml { get; set; }
    }
}
