/*
 * Appends a check digit to a digit string by weighting the digits at even positions, counted from
 * zero, by three. For 9638507: (9+3+5+7)×3 + (6+8+0) = 86, and 10 − 6 = 4, giving 96385074. A
 * non-digit character makes int.Parse throw.
 */
using System.Linq;

namespace Utility
{
    public static class CheckBarcode
    {
        public static void Check(ref string barcode)
        {
            //转换成字符数组
            var ss = barcode.Trim().ToArray().Select((t) => { return t.ToString(); });
            //偶数求和
            int odd = ss.Where((a, index) => { return index % 2 == 0; }).Sum((s) => { return int.Parse(s); });
            int even = ss.Where((a, index) => { return index % 2 != 0; }).Sum((s) => { return int.Parse(s); });
            int sum = 10 - ((odd * 3 + even) % 10);
            if (sum == 10)
            {
                sum = 0;
            }
            barcode = string.Format("{0}{1}", barcode.Trim(), sum);
        }
    }
}
