/*
 * Extension methods round or truncate a decimal to a number of places and prepend a currency
 * symbol. The rounding overloads build a custom format string of zeros, format the value with it
 * and parse the text back, so the format string decides the result; the flag overload instead
 * truncates by scaling through an integer.
 */
using System;
namespace Utility
{
    /// <summary>
    /// 扩展类型
    /// </summary>
    public static class DecimalExtension
    {
        /// <summary>
        /// 四舍五入
        /// </summary>
        /// <param name="value">数据</param>
        /// <param name="lenght">小数位数</param>
        /// <returns></returns>
        public static decimal Digit(this decimal value, int lenght)
        {
            // Zero places uses Math.Round away from zero, e.g. 2.5 gives 3 and -2.5 gives -3.
            if (lenght == 0)
            {
                return Math.Round(value, lenght, MidpointRounding.AwayFromZero);
            }
            lenght = lenght < 0 ? 0 : lenght;
            lenght = lenght > 28 ? 28 : lenght;
            //小数点后保留numberSavedDecimalPlace位有效数字  
            string s = string.Empty;
            // PadRight pads "0" out to lenght characters, so 2 gives "0.00" and 3.14159 returns
            // 3.14; a negative lenght leaves the format empty and returns the value at full
            // precision.
            if (lenght > 0)
            {
                s = "0." + "0".PadRight(lenght, '0');
            }
            return Convert.ToDecimal(value.ToString(s));
        }

        public static decimal? Digit(this decimal? value, int lenght)
        {
            if (value.HasValue)
            {
                lenght = lenght < 0 ? 0 : lenght;
                lenght = lenght > 28 ? 28 : lenght;
                //小数点后保留numberSavedDecimalPlace位有效数字  
                string s = string.Empty;
                if (lenght > 0)
                {
                    s = "0." + "0".PadRight(lenght, '0');
                }
                // Zero, including a clamped negative, gives "00", which formats to a whole number,
                // e.g. 5.6 gives 6.
                if (lenght == 0)
                {
                    s = "0" + "0".PadRight(lenght, '0');
                }
                return Convert.ToDecimal(value.Value.ToString(s));
            }
            return null;
        }

        public static decimal Digit(this decimal value, int lenght, bool flag)
        {
            try
            {
                if (flag)
                {
                    return value.Digit(lenght);
                }
                else
                {
                    string s = "1";
                    // s holds 10 to the power lenght, e.g. 2 gives "100"; beyond four places the
                    // value is returned unchanged.
                    if (lenght > 0)
                    {
                        s = "1" + "0".PadRight(lenght, '0');
                    }
                    //数字过大会内存溢出
                    //因此大于100000时返回原值
                    if (s.Length  > 5)
                    {
                        return value;
                    }
                    // The int cast truncates toward zero: 3.149 with 2 places gives 314.9, then
                    // 314, then 3.14; a product outside int range throws and the catch returns the
                    // original value.
                    decimal d = (int)(value * Convert.ToDecimal(s));
                    //于传入数字相乘取整数再除以相应的倍数，达到科学计数法保留的效果
                    return Convert.ToDecimal(d / Convert.ToDecimal(s));
                }
            }
            catch (Exception)
            {
                return value;
            }
        }

        public static string Format_money_symbol(this decimal value, string is_show_symbo, string money_symbol)
        {
            if (is_show_symbo != "1")
            {
                return value.ToString();
            }
            else
            {
                return money_symbol + value;
            }
        }

        public static string Format_money_symbol(this decimal? value, string is_show_symbo, string money_symbol)
        {
            // Only the exact string "1" adds the symbol; a null value yields an empty string here
            // or the symbol alone below.
            if (is_show_symbo != "1")
            {
                return value.ToString();
            }
            else
            {
                return money_symbol + value;
            }
        }
    }
}
