/*
 * Holds one flat record of string auto-properties: head_-prefixed and body_-prefixed members, then
 * a second block of Chinese-named members covering much the same ground. Every value is text, so
 * amounts, quantities, rates and dates are stored as given, and nothing here parses, validates or
 * rounds them. Nothing in the class links the two blocks. Setting head_dh leaves 单号 untouched, so
 * each block must be filled on its own.
 */
namespace JalriMex.ERP.Model
{
    public class Td_BhSq_1_Query_DetailModel_AR
    {
        /// <summary>
        /// No member has an initializer, so every field starts null until assigned.
        /// </summary>
        public string head_gys_name { get; set; }

        public string head_gys_tel { get; set; }

        public string head_dh { get; set; }

        public string head_dh_origin { get; set; }

        public string head_shop_name { get; set; }

        public string head_jbr_name { get; set; }

        public string head_rq { get; set; }

        public string head_je_sf { get; set; }

        public string head_je_mxtotal { get; set; }

        public string head_sl_mxtotal { get; set; }

        public string head_bz { get; set; }

        public string body_xh { get; set; }

        public string body_barcode { get; set; }

        public string body_bm { get; set; }

        public string body_shopsp_name { get; set; }

        public string body_dw { get; set; }

        public string body_sl { get; set; }

        public string body_dj { get; set; }

        public string body_je { get; set; }

        public string body_dj_ls { get; set; }

        public string body_ls_kc { get; set; }

        public string body_gg { get; set; }

        public string body_bz { get; set; }

        /// <summary>
        /// These four creator and approver fields follow the body_ members in declaration order,
        /// even though they carry the head_ prefix.
        /// </summary>
        public string head_create_name { get; set; }

        public string head_rq_create { get; set; }

        public string head_sh_name { get; set; }

        public string head_rq_sh { get; set; }

        public string body_color { get; set; }

        public string body_size { get; set; }

        public string body_scrq { get; set; }

        public string body_yxq { get; set; }

        public string body_tax_rate { get; set; }

        public string body_dj_bhs { get; set; }

        public string body_je_bhs { get; set; }

        public string body_je_se { get; set; }

        /// <summary>
        /// The Chinese-named block has 37 members against 35 in the prefixed block. Read in order,
        /// 供应商 sits opposite head_gys_name, 序号 opposite body_xh and 零售单价 opposite body_dj_ls.
        /// </summary>
        public string 供应商 { get; set; }
        public string 供应商电话 { get; set; }

        public string 单号 { get; set; }
        public string 订货单号 { get; set; }

        public string 收货门店 { get; set; }

        public string 经办人 { get; set; }

        public string 开单日期 { get; set; }

        public string 实付金额 { get; set; }

        public string 合计金额 { get; set; }

        public string 合计数量 { get; set; }

        public string 备注 { get; set; }

        public string 序号 { get; set; }

        public string 商品条码 { get; set; }

        public string 商品编码 { get; set; }

        public string 商品名称 { get; set; }

        public string 单位 { get; set; }

        public string 数量 { get; set; }

        public string 单价 { get; set; }

        /// <summary>
        /// 进货价 and the 零售价 after it are the two extra members with no prefixed counterpart; the
        /// block lines up again from 金额, opposite body_je.
        /// </summary>
        public string 进货价 { get; set; }

        public string 零售价 { get; set; }

        public string 金额 { get; set; }

        public string 零售单价 { get; set; }

        public string 库存数量 { get; set; }

        public string 规格 { get; set; }

        public string 明细备注 { get; set; }

        public string 制单人 { get; set; }

        public string 制单时间 { get; set; }

        public string 审核人 { get; set; }

        public string 审核时间 { get; set; }

        public string 颜色 { get; set; }

        public string 尺码 { get; set; }

        public string 生产日期 { get; set; }

        public string 保质期 { get; set; }

        public string 税率 { get; set; }

        public string 不含税单价 { get; set; }

        public string 不含税金额 { get; set; }

        public string 税额 { get; set; }
    }
}
