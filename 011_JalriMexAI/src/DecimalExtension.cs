/*
 * Rounds or truncates a decimal to a given count of fractional digits by formatting it with a
 * pattern of zeros and parsing the text back, with a nullable overload and a truncating overload.
 */
using System;

namespace JalriMex.AI
{
    public static class DecimalExtension
    {
        /// <summary>
        /// 保留位数
        /// </summary>
        /// <param name="lenght">位数</param>
        /// <returns></returns>
        public static decimal Digit(this decimal value, int lenght)
        {
            // Zero digits uses the pattern "0", which rounds to a whole number, so 2.6 gives 3.
            if (lenght == 0) return Convert.ToDecimal(value.ToString("0"));

            // The digit count is clamped to 0 through 28, the most fractional digits a decimal
            // holds.
            lenght = lenght < 0 ? 0 : lenght;
            lenght = lenght > 28 ? 28 : lenght;
            string strDig = string.Empty;
            // PadRight pads to a total width, so 2 digits gives "0.00" and 3.14159 becomes 3.14.
            if (lenght > 0) strDig = "0." + "0".PadRight(lenght, '0');
            return Convert.ToDecimal(value.ToString(strDig));
        }
        /// <summary>
        /// 保留位数
        /// </summary>
        /// <param name="lenght">位数</param>
        /// <returns></returns>
        public static decimal? Digit(this decimal? value, int lenght)
        {
            if (value != null)
            {
                lenght = lenght < 0 ? 0 : lenght;
                lenght = lenght > 28 ? 28 : lenght;
                string strDig = string.Empty;
                if (lenght > 0) strDig = "0." + "0".PadRight(lenght, '0');
                // Zero digits gives the pattern "00", which also rounds to a whole number.
                if (lenght == 0) strDig = "0" + "0".PadRight(lenght, '0');
                return Convert.ToDecimal(value.Value.ToString(strDig));
            }
            return null;
        }

        /// <summary>
        /// 保留位数
        /// </summary>
        /// <param name="lenght">位数</param>
        /// <param name="flag">四舍五入</param>
        /// <returns></returns>
        public static decimal Digit(this decimal value, int lenght, bool flag)

        {
            // A true flag uses the rounding overload; a false flag cuts the digits off instead.
            if (flag) return Digit(value, lenght);
            string strDig = "1";
            if (lenght > 0) strDig = "1" + "0".PadRight(lenght, '0');
            // Scales up, drops the fraction, then scales back: 2 digits makes 100, so 3.149
            // becomes 314.9, then 314, then 3.14.
            return Convert.ToDecimal(decimal.Truncate(value * Convert.ToDecimal(strDig)) / Convert.ToDecimal(strDig));
        }
    }
}
