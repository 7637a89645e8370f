/*
 * Classifies a payment code string into a PayType by its length and its first two characters. The
 * rules are checked in a fixed order, and anything unmatched falls back to 其他类型.
 */
using Model;
using static Model.Enums;

namespace BLL
{
    public class CodeTranslator
    {
        public static Model.Enums.PayType To(string code)
        {
            // Null, empty and one-character codes cannot supply the two-character prefix read by
            // Substring, so they return 其他类型 at once.
            if (string.IsNullOrEmpty(code) || code.Length < 2)
            {
                return PayType.其他类型;
            }
            var first = code.Substring(0, 2);
            if (code.Length == 18)
            {
                if (first == "10" || first == "11" || first == "12" || first == "13" || first == "14" ||
                first == "15")
                {
                    return PayType.微信;
                }
            }
            // This range also covers 18-character codes. For example, a 20-character code starting
            // with 28 returns 支付宝, while the same prefix with only 15 characters falls through to
            // 其他类型.
            if (code.Length >= 16 && code.Length <= 24)
            {
                if (first == "25" || first == "26" || first == "27" || first == "28" || first == "29" ||
                first == "30")
                {
                    return PayType.支付宝;
                }
            }
            if (code.Length == 18 && first == "51")
            {
                return PayType.YUNSHANGFU;
            }
            if (code.Length == 19 && first == "62")
            {
                return PayType.UNIONPAY;
            }
            if (code.Length == 19 && first == "01")
            {
                return PayType.数字人民币;
            }
            return PayType.其他类型;
        }
    }
}
