using System;

namespace Model
{
    /// <summary>
    /// 商品换购规则，一个优惠的商品可以设置同时设置另外两个商品为换购商品；此写法，对换购商品只能设置一次,不管优惠商品数量为多少只换购固定的商品
    /// </summary>
    public class SPCashRule
    {

        /// <summary>
        /// id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 店铺
        /// </summary>
        public string id_shop { get; set; }
        /// <summary>
        /// 优惠商品ID
        /// </summary>
        public string id_sp_cap { get; set; }
        /// <summary>
        /// 次要商品ID
        /// </summary>
        public string id_sp_cash { get; set; }
        /// <summary>
        /// 换购数量
        /// </summary>
        public decimal sl { get; set; }
        /// <summary>
        /// 换购单价
        /// </summary>
        public decimal dj { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string bz { get; set; }
        /// <summary>
        /// 有效日期开始时间
        /// </summary>
        public DateTime rq_b { get; set; }
        /// <summary>
        /// 有效日期结束时间
        /// </summary>
        public DateTime rq_e { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        public string rq_create { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int sort_id { get; set; }

    }

    /// <summary>
    /// 查询结果返回类
    /// </summary>
    public class SPCashRule_Query: SPCashRule
    {
        /// <summary>
        /// 商品
        /// </summary>
        public Tb_Shopsp sp_cap { get; set; }
        /// <summary>
        /// Holds the product for id_sp_cash, as sp_cap does for id_sp_cap; both are null until a
        /// query assigns them. The inherited rq_b and rq_e are non-nullable DateTime, so an unset
        /// bound is DateTime.MinValue rather than null.
        /// </summary>
        public Tb_Shopsp sp_cash { get; set; }
    }
    
    /// <summary>
    /// 换购文档优惠券信息
    /// </summary>
    public class sp_cash_info
    {
        /// <summary>
        /// 换购编码
        /// </summary>
        public string id_sp_cap { get; set; }
        /// <summary>
        /// 换购编码
        /// </summary>
        public string id_shopsp_cap { get; set; }
        /// <summary>
        /// 换购编码
        /// </summary>
        public string id_kcsp_cap { get; set; }
        /// <summary>
        /// 换购编码
        /// </summary>
        public string sl_cap { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        public string sort_id { get; set; }
        /// <summary>
        /// 优惠券
        /// </summary>
        public string id_shopsp { get; set; }
        /// <summary>
        /// 优惠券
        /// </summary>
        public string id_sp { get; set; }
        /// <summary>
        /// 优惠券
        /// </summary>
        public string id_kcsp { get; set; }
        /// <summary>
        /// 折扣率
        /// </summary>
        public string zhl { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public string sl { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public string sl_total { get; set; }
        /// <summary>
        /// Every member of sp_cash_info is a string, quantities and prices included, so each must
        /// be parsed before arithmetic. Null or empty text does not parse as a number.
        /// </summary>
        public string sl_kc { get; set; }
        /// <summary>
        /// 换购单价
        /// </summary>
        public string barcode { get; set; }
        /// <summary>
        /// 换购单价
        /// </summary>
        public string dw { get; set; }
        /// <summary>
        /// 换购单价
        /// </summary>
        public string dj { get; set; }
        /// <summary>
        /// 换购单价
        /// </summary>
        public string je { get; set; }
        public string dj_jh { get; set; }
        public string dj_ls { get; set; }
        public string bz { get; set; }
        public string id_spfl { get; set; }
        public string bm { get; set; }
        public string mc { get; set; }
        public int xh { get; set; }
        public decimal je_ys { get; set; }
    }
}
