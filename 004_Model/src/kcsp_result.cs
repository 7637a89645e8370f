/*
 * kcsp_list carries one id_kcsp_list string; kcsp_result is one stock row per shop, with shop name
 * and code alongside the ids.
 */
namespace Model
{
    /// <summary>
    /// 按季节URL参数
    /// </summary>
    public class kcsp_list
    {
        public string id_kcsp_list { get; set; }
    }

    public class kcsp_result
    {
        public string mc_shop { get; set; }//店铺名称
        public string bm_shop { get; set; }//店铺编码
        public string id_masteruser { get; set; }
        public string id { get; set; }
        public string id_shop { get; set; }
        public string id_kcsp { get; set; }
        public decimal sl_qm { get; set; }//数量
        /// <summary>
        /// je_qm and dj_cb are strings while sl_qm is decimal, so any arithmetic on them needs
        /// parsing first; the dates and supplier fields are text too.
        /// </summary>
        public string je_qm { get; set; }//金额
        public string dj_cb { get; set; }//进价
        public string rq_lastsale { get; set; }//零售日期
        public string rq_lastjh { get; set; }//采购日期
        public string id_lastgys { get; set; }//供应商
        public string dh_lastjh { get; set; }//单号
        public string nlast_kc { get; set; }//季节
    }
}
