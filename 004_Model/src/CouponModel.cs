/*
 * Defines data shapes for coupons with no behaviour of their own: a per-user coupon record, a
 * general coupon definition, small result wrappers, and two douyinCoupon shapes whose nested lists
 * carry item and verification detail. The types are independent except that douyinCoupon owns a
 * list of groupon_objects and douyinCoupon_result owns a list of Verify_ResultsType. No list
 * property has an initialiser, so each is null until assigned and callers must check before
 * iterating. Many fields repeat across classes under the same or similar names, such as je, zk,
 * flag_type, rq_b and rq_e, yet nothing in these types links or copies them.
 */
using System;
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 用户优惠券
    /// </summary>
    public class CouponModel
    {
        /// <summary>
        /// 优惠券用户ID
        /// </summary>
        public string couponId { get; set; }

        /// <summary>
        /// id_coupon sits beside both couponId and id; the three are separate strings and nothing
        /// here keeps them in step.
        /// </summary>
        public string id_coupon { get; set; }
        /// <summary>
        /// rq_b and rq_e are strings, not DateTime, so ordering or range checks on them need
        /// parsing first; uxtime below is the only DateTime in this class.
        /// </summary>
        public string rq_b { get; set; }
        public string rq_e { get; set; }
        /// <summary>
        /// je_use, je_canUse and the other amounts here are decimal, so a sum such as 0.1 + 0.2
        /// gives exactly 0.3 rather than the drift double would show.
        /// </summary>
        public decimal je_use { get; set; }
        public decimal je_canUse { get; set; }
        public string name { get; set; }
        public decimal je { get; set; }
        public decimal zk { get; set; }
        public int flag_type { get; set; }
        public bool limitSp { get; set; }
        public string id { get; set; }
        /// <summary>
        /// couponMangerId is a Guid, not a nullable one, so an unset record holds Guid.Empty rather
        /// than null; compare with Guid.Empty to detect a missing value.
        /// </summary>
        public Guid couponMangerId { get; set; }
        public string card_no { get; set; }
        public string card_type_dm { get; set; }
        public string nodo { get; set; }
        public string xsdh { get; set; }
        public decimal je_ysq { get; set; }
        /// <summary>
        /// flag_close and useSameMerge are ints defaulting to 0, while status beside them is a
        /// string that defaults to null.
        /// </summary>
        public int flag_close { get; set; }
        public string status { get; set; }
        public int useSameMerge { get; set; }
        /// <summary>
        /// The qty fields are decimal, so fractional counts such as 1.5 can be stored.
        /// </summary>
        public decimal qty { get; set; }
        public decimal qty_ysy { get; set; }
        public decimal qty_syz { get; set; }
        public decimal qty_je_ysy { get; set; }
        public decimal qty_je_syz { get; set; }
        /// <summary>
        /// subtotal is typed object, so it can hold any value; readers must cast or type-check it,
        /// and a wrong cast throws InvalidCastException.
        /// </summary>
        public object subtotal { get; set; }
        public bool selected { get; set; }
        /// <summary>
        /// logid defaults to Guid.Empty and uxtime to DateTime.MinValue when not set, since neither
        /// type is nullable.
        /// </summary>
        public Guid logid { get; set; }
        public DateTime uxtime { get; set; }
    }
    /// <summary>
    /// 验券实时核验返回的随机券号与ID
    /// </summary>
    public class rtnJson
    {
        public string redis_coupons { get; set; }
        public string redis_ids { get; set; }
    }
    /// <summary>
    /// 券码实时状态
    /// </summary>
    public class jsonCoupon
    {
        /// <summary>
        /// RealStatus is this class's only member and uses PascalCase unlike its neighbours; with a
        /// case-sensitive name mapper the source key must match that spelling exactly.
        /// </summary>
        public string RealStatus { get; set; }
    }
    public class Coupon
    {
        /// <summary>
        /// Coupon carries flag_type as an int and mc_flag_type as a parallel string; nothing keeps
        /// the two in agreement, so set both together.
        /// </summary>
        public string id { get; set; }
        public string name { get; set; }
        public int flag_type { get; set; }
        public string mc_flag_type { get; set; }
        /// <summary>
        /// 满 x元
        /// </summary>
        public decimal je { get; set; }
        /// <summary>
        /// 打 k折
        /// </summary>
        public decimal zk { get; set; }
        public string rq_b { get; set; }
        public string rq_e { get; set; }
        public string description { get; set; }
        public string use_shop { get; set; }
        /// <summary>
        /// use_je is decimal and defaults to 0 when unset, so a stored zero cannot be told apart
        /// from a missing value.
        /// </summary>
        public decimal use_je { get; set; }
        public string use_sp { get; set; }
        public string use_sp_type { get; set; }
        /// <summary>
        /// flag_recharge and flag_negate are ints that default to 0.
        /// </summary>
        public int flag_recharge { get; set; }
        public int flag_negate { get; set; }
    }
    /// <summary>
    /// Wraps a single decimal; a default instance reports a discountAmount of 0.
    /// </summary>
    public class lockCoupon_resutl
    {
        /// <summary>
        /// 优惠可用金额
        /// </summary>
        public decimal discountAmount { get; set; }
    }
    /// <summary>
    /// Flattens fields with _cu and _c suffixes into one object; je_c, zk_c and flag_type_c default
    /// to 0 when not set.
    /// </summary>
    public class CouponUserById_resutl
    {
        public string id_cu { get; set; }
        public decimal je_use_cu { get; set; }
        public decimal je_c { get; set; }
        public decimal zk_c { get; set; }
        public int flag_type_c { get; set; }
    }
    public class douyinCoupon
    {
        /// <summary>
        /// couponCode stands apart from object_id and certificate_id; the three are independent
        /// strings.
        /// </summary>
        public string couponCode { get; set; }
        /// <summary>
        /// 券码
        /// </summary>
        public string object_id { get; set; }
        /// <summary>
        /// 凭证码
        /// </summary>
        public string certificate_id { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// 团购类型 1-代金券团购 2-标准团购 3-无忧团购 4-联合无忧团购 5-联合团购
        /// </summary>
        public int groupon_type { get; set; }
        /// <summary>
        /// 团购类型 1-代金券团购 2-标准团购 3-无忧团购 4-联合无忧团购 5-联合团购
        /// </summary>
        public string groupon_type_txt { get; set; }
        /// <summary>
        /// 门市价
        /// </summary>
        public decimal market_price { get; set; }
        /// <summary>
        /// start_time and expire_time are non-nullable DateTime, so an unset value reads as
        /// DateTime.MinValue, earlier than any real date; a test such as expire_time &lt;
        /// DateTime.Now is therefore true for an unset expiry.
        /// </summary>
        public DateTime start_time { get; set; }
        public DateTime expire_time { get; set; }
        /// <summary>
        /// original_amount and pay_amount are decimal and default to 0.
        /// </summary>
        public decimal original_amount { get; set; }
        public decimal pay_amount { get; set; }
        /// <summary>
        /// 门店代金券团购立减金额
        /// </summary>
        public decimal list_market_amount { get; set; }
        /// <summary>
        /// 是否可撤销
        /// </summary>
        public string can_canel { get; set; }
        /// <summary>
        /// 门店号 重要
        /// </summary>
        public string verify_id_shop { get; set; }




        /// <summary>
        /// status_txt has no numeric companion, unlike groupon_type and verify_type, which each
        /// pair an int with a _txt string that nothing keeps in agreement.
        /// </summary>
        public string status_txt { get; set; }
        /// <summary>
        /// 核销方式，1-按次核销，2-按量核销（根据套餐模版的 count_prefer ），3-按金额核销（根据套餐模版的 is_unlimit ）
        /// </summary>
        public int verify_type { get; set; }
        /// <summary>
        /// 核销方式，1-按次核销，2-按量核销（根据套餐模版的 count_prefer ），3-按金额核销（根据套餐模版的 is_unlimit ）
        /// </summary>
        public string verify_type_txt { get; set; }
        /// <summary>
        /// 商家补贴金额
        /// </summary>
        public decimal merchant_ticket_amount { get; set; }


        /// <summary>
        /// groupon_object has no initialiser, so it is null until assigned; a foreach over it on a
        /// fresh instance throws NullReferenceException.
        /// </summary>
        public List<groupon_objects> groupon_object { get; set; }
    }
    public class groupon_objects
    {
        /// <summary>
        /// mc_sp, dw_sp and zhl_sp are strings, while Line keeps zhl as a decimal, so copying
        /// between the two types needs parsing.
        /// </summary>
        public string mc_sp { get; set; }
        public string dw_sp { get; set; }
        public string zhl_sp { get; set; }
        public string id { get; set; }

        public string id_masteruser { get; set; }
        public string id_shop { get; set; }
        public string sku_id { get; set; }
        public string id_sp { get; set; }
        public string template_snapshot_id { get; set; }
        public string item_id { get; set; }
        public string group_name { get; set; }
        /// <summary>
        /// total_count, option_count, needbind_count, sl_count and sl are decimal, so fractional
        /// quantities such as 0.5 fit.
        /// </summary>
        public decimal total_count { get; set; }
        public decimal option_count { get; set; }
        public decimal needbind_count { get; set; }
        public string sp_name { get; set; }
        public decimal price { get; set; }
        public decimal sl_count { get; set; }
        public decimal sl { get; set; }
        public string unit { get; set; }
        /// <summary>
        /// flag_allow_repeated_item is a string, not a bool, so tests on it compare text.
        /// </summary>
        public string flag_allow_repeated_item { get; set; }
    }
    public class douyinCoupon_result
    {
        /// <summary>
        /// Shares couponCode, object_id, certificate_id, title and the amount fields with
        /// douyinCoupon, but adds sku ids, counts and verify fields, and drops the time range,
        /// verify_type and the groupon_object list.
        /// </summary>
        public string couponCode { get; set; }
        /// <summary>
        /// 券码
        /// </summary>
        public string object_id { get; set; }
        public string certificate_id { get; set; }
        public string title { get; set; }
        /// <summary>
        /// sku_id and third_sku_id are independent strings; neither is derived from the other here.
        /// </summary>
        public string sku_id { get; set; }
        public string third_sku_id { get; set; }
        /// <summary>
        /// 团购类型 1-代金券团购 2-标准团购 3-无忧团购 4-联合无忧团购 5-联合团购
        /// </summary>
        public int groupon_type { get; set; }
        /// <summary>
        /// 团购类型 1-代金券团购 2-标准团购 3-无忧团购 4-联合无忧团购 5-联合团购
        /// </summary>
        public string groupon_type_txt { get; set; }
        /// <summary>
        /// 门市价
        /// </summary>
        public decimal market_price { get; set; }
        public decimal original_amount { get; set; }
        public decimal pay_amount { get; set; }
        /// <summary>
        /// 门店代金券团购立减金额
        /// </summary>
        public decimal list_market_amount { get; set; }
        /// <summary>
        /// 商家补贴金额
        /// </summary>
        public decimal merchant_ticket_amount { get; set; }
        /// <summary>
        /// 平台补贴金额
        /// </summary>
        public decimal coupon_pay_amount { get; set; }
        /// <summary>
        /// 支付优惠金额
        /// </summary>
        public decimal payment_discount_amount { get; set; }
        /// <summary>
        /// 平台优惠卷补贴
        /// </summary>
        public decimal platform_discount_amount { get; set; }
        /// <summary>
        /// 团购证券总次数
        /// </summary>
        public int times_count { get; set; }
        /// <summary>
        /// 已核销次数
        /// </summary>
        public int times_used { get; set; }
        /// <summary>
        /// 剩余可核销次数
        /// </summary>
        public int remain_count { get; set; }
        /// <summary>
        /// 核销⻔店ID
        /// </summary>
        public string verify_id_shop { get; set; }
        /// <summary>
        /// 操作人⻔店
        /// </summary>
        public string verify_mc_shop { get; set; }
        /// <summary>
        /// 核销操作人ID
        /// </summary>
        public string verify_account_id { get; set; }
        public string verify_id_masteruser { get; set; }
        /// <summary>
        /// 核销的收银机
        /// </summary>
        public string verify_id_shop_poid { get; set; }
        /// <summary>
        /// 核销收银流水ID
        /// </summary>
        public string verify_order_id { get; set; }
        /// <summary>
        /// 核销收银流水表单号
        /// </summary>
        public string verify_order_dh { get; set; }


        // 团流水记录
        public List<Verify_ResultsType> verify_Results { get; set; }
    }
    /// <summary>
    /// 团流水记录
    /// </summary>
    public class Verify_ResultsType
    {
        public string verify_id { get; set; }
        /// <summary>
        /// sort_id is an int, so ordering by it is numeric and puts 2 before 10, whereas ordering
        /// by a string would put "10" before "2".
        /// </summary>
        public int sort_id { get; set; }
        /// <summary>
        /// verify_amount is decimal and defaults to 0 when absent.
        /// </summary>
        public decimal verify_amount { get; set; }
        /// <summary>
        /// verify_time is a string rather than a DateTime, so any time comparison on it needs
        /// parsing first.
        /// </summary>
        public string verify_time { get; set; }
        public string verify_code { get; set; }
    }
    /// <summary>
    /// 查询已发送优惠券
    /// </summary>
    public class QueryHadSendedCouponForLsdd_Result
    {
        /// <summary>
        /// Each row pairs a coupon user id with fields suffixed _coupon and two marketing fields;
        /// je_coupon, sl_coupon, je_use_coupon and zk_coupon default to 0.
        /// </summary>
        public string id_coupon_user { get; set; }
        public string id_coupon { get; set; }
        public string mc_coupon { get; set; }
        public int flag_type_coupon { get; set; }
        public decimal je_coupon { get; set; }
        public decimal sl_coupon { get; set; }
        public decimal je_use_coupon { get; set; }
        public decimal zk_coupon { get; set; }
        /// <summary>
        /// id_bill_marketing and mc_marketing are strings that stay null unless set.
        /// </summary>
        public string id_bill_marketing { get; set; }
        public string mc_marketing { get; set; }
    }
}
