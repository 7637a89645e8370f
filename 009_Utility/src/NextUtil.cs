/*
 * Treats the trailing run of digits as a decimal counter and adds one with carry, keeping the
 * prefix and leading zeros.
 */
namespace Utility
{
    /// <summary>
    /// 编号递增
    /// </summary>
    public class NextUtil
    {
        /// <summary>
        /// 下一个编号：末尾数字加 1 并保持位数（如 A009 → A010，99 → 100），没有末尾数字时补 1
        /// </summary>
        public static string Next(string value)
        {
            value = value ?? "";
            int i = value.Length;
            // Walks back to the first trailing digit: for "AB12" i ends at 2, and for "AB" it
            // stays at the length, which means there are no digits.
            while (i > 0 && char.IsDigit(value[i - 1]))
            {
                i--;
            }
            if (i == value.Length)
            {
                return value + "1";
            }
            string digits = value.Substring(i);
            char[] chars = digits.ToCharArray();
            int k = chars.Length - 1;
            while (k >= 0)
            {
                if (chars[k] == '9')
                {
                    chars[k] = '0';
                    k--;
                }
                else
                {
                    chars[k]++;
                    break;
                }
            }
            string next = new string(chars);
            // Every digit carried, e.g. "A999" leaves k at -1 with "000", so a "1" is prefixed to
            // give "A1000".
            if (k < 0)
            {
                next = "1" + next;
            }
            return value.Substring(0, i) + next;
        }
    }
}
