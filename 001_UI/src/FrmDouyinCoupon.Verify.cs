/*
 * Sends one audit request for a Douyin group-buy coupon through DouyinBLL, logs the outcome with
 * the order number and coupon code, and returns whether it succeeded.
 */
using BLL;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace UI
{
    public partial class FrmDouyinCoupon : FormBase
    {
        /// <summary>
        /// 结账后核销抖音团购券；result 为平台返回的信息
        /// </summary>
        public static bool verifyCoupons(douyinCoupon coupon, out string result, List<Line> lines, string dh)
        {
            // Each request carries a count of 1 and the coupon's market price as the amount, so
            // one call covers one coupon.
            var data = new System.Collections.Hashtable
            {
                { "app_type", "0" },
                { "object_id", coupon.object_id },
                { "order_id", "" },
                { "order_dh", dh },
                { "open_id", "" },
                { "audit_count", "1" },
                { "audit_amount", coupon.market_price },
            };
            var br = new DouyinBLL().AuditCoupon(data);
            // result gets the first message, or an empty string when there is none.
            result = br.Message.FirstOrDefault() ?? "";
            Utility.FrmBase.Log.Info($"核销抖音券 单号:{dh} 券:{coupon.certificate_id} " + (br.Success ? "成功" : "失败 " + result));
            return br.Success;
        }
    }
}
