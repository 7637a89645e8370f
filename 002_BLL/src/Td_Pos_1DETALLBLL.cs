/*
 * Cancels the Douyin coupon verifications recorded on a sale. It calls the Douyin service once for
 * each verify record of each coupon and tags each call with the sale's sheet code. A failure does
 * not stop the loop, so every record is still tried. The combined result reports failure, along
 * with the collected messages, if any single call failed.
 */
using Model;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BLL
{
    /// <summary>
    /// 收银单据明细：抖音券撤销
    /// </summary>
    public class Td_Pos_1DETALLBLL : BaseBLL
    {
        /// <summary>
        /// 撤销本单已核销的抖音券（按券的核销记录逐条取消）
        /// </summary>
        public void Update_Douyin_Qr(string pos, string sheetcode, List<douyinCoupon_result> coupons, out BaseResult br)
        {
            br = new BaseResult { Success = true };
            var douyinBLL = new DouyinBLL();
            // A null coupon list or a null verify list is treated as empty. In that case nothing
            // is cancelled and the result stays a success.
            foreach (var coupon in coupons ?? new List<douyinCoupon_result>())
            {
                foreach (var verify in coupon.verify_Results ?? new List<Verify_ResultsType>())
                {
                    var result = douyinBLL.CancelCoupon(new Hashtable
                    {
                        { "app_type", "0" },
                        { "object_id", coupon.object_id },
                        { "verify_id", verify.verify_id },
                        { "audit_orderid", sheetcode },
                    });
                    if (!result.Success)
                    {
                        br.Success = false;
                        br.Message.AddRange(result.Message.Where(m => !string.IsNullOrEmpty(m)));
                    }
                }
            }
            // Writes one log line per call of this method, giving the overall outcome rather than
            // each record's outcome.
            Log.Info($"撤销抖音券 收银机:{pos} 单号:{sheetcode} " + (br.Success ? "成功" : "失败"));
        }
    }
}
