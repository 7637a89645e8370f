using System;

namespace JalriMex.ERP.Utility
{
    /// <summary>
    /// Rounding and cutting of money amounts. Values go through ToString and back, using the same
    /// culture both ways.
    /// </summary>
    public static class DecimalExtension
    {
        /// <summary>
        /// 取整
        /// </summary>
        /// <param name="value">变量值</param>
        /// <param name="lenght">精度位数</param>
        /// <returns>取整后的值</returns>
        public static decimal Digit(this decimal value, int lenght)
        {
            if (lenght == 0)
            {
                // In this overload a length of 0 keeps up to two decimals, so 1.235 gives 1.24.
                // The nullable overload rounds to a whole number instead.
                return Convert.ToDecimal(value.ToString("0.##"));
            }
            else
            {
                lenght = lenght < 0 ? 0 : lenght;
                lenght = lenght > 28 ? 28 : lenght;

                var format = string.Empty;
                if (lenght > 0)
                {
                    // PadRight gives lenght zeros, so 2 yields "0.00".
                    format = "0." + "0".PadRight(lenght, '0');
                }

                // A negative lenght leaves the format empty, so the value comes back unrounded.
                return Convert.ToDecimal(value.ToString(format));
            }
        }

        /// <summary>
        /// 取整
        /// </summary>
        /// <param name="value">变量值</param>
        /// <param name="lenght">精度位数</param>
        /// <returns>取整后的值</returns>
        public static decimal? Digit(this decimal? value, int lenght)
        {
            if (value != null)
            {
                lenght = lenght < 0 ? 0 : lenght;
                lenght = lenght > 28 ? 28 : lenght;

                string format = string.Empty;
                if (lenght > 0)
                {
                    format = "0." + "0".PadRight(lenght, '0');
                }
                if (lenght == 0)
                {
                    // Yields the format "00", which rounds to a whole number.
                    format = "0" + "0".PadRight(lenght, '0');
                }

                return Convert.ToDecimal((value.Value).ToString(format));
            }

            return null;
        }

        /// <summary>
        /// 取整
        /// </summary>
        /// <param name="value">变量值</param>
        /// <param name="lenght">精度位数</param>
        /// <param name="flag">标志位：true-四舍五入 false-直接截断</param>
        /// <returns>取整后的值</returns>
        public static decimal Digit(this decimal value, int lenght, bool flag)
        {
            if (flag)
            {
                return value.Digit(lenght);//精度处理
            }

            string format = string.Empty;
            if (lenght > 0)
            {
                // A length of 2 gives "100". lenght must be positive, or the empty format fails to
                // convert.
                format = "1" + "0".PadRight(lenght, '0');
            }

            // Cuts the value down, so 1.239 with 2 gives 123 / 100 = 1.23. The int cast throws if
            // value * 10^lenght leaves the Int32 range.
            return Convert.ToDecimal((int)(value * Convert.ToDecimal(format)) / Convert.ToDecimal(format));
        }

        /// <summary>
        /// 抹零
        /// </summary>
        /// <param name="value">变量值</param>
        /// <param name="moling">抹零值</param>
        /// <returns>抹零后的值</returns>
        public static decimal MoLing(this decimal value, decimal moling)
        {
            // Modes 0 and 1 leave the value as is. Mode 2 rounds to one decimal through two (1.26
            // to 1.3), and mode 4 cuts to one decimal (12.56 to 12.5).
            switch (moling)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    value = value.Digit(2).Digit(1);
                    break;
                // Mode 3 formats the amount with exactly two decimals. "12.56" gives 12, plus one
                // because the tenths digit 5 is at least 5, so 13.
                case 3:
                    //获取金额字符
                    string sJinE = (Math.Truncate(value * 100) / 100).ToString("0.00");
                    //si金额整数=>按整数
                    decimal sJinE_Y;
                    //小数强制转换为整形
                    decimal.TryParse(sJinE.Substring(0, sJinE.Length - 3), out sJinE_Y);
                    //1角
                    decimal sJinE_J;
                    decimal.TryParse(sJinE.Substring(sJinE.Length - 2, 1), out sJinE_J);
                    if (sJinE_J >= 5)
                    {
                        sJinE_Y++;
                    }
                    value = sJinE_Y;
                    break;
                case 4:
                    value = value.Digit(1, false);
                    break;
                // Mode 5 keeps the text before the last three characters, so "12.56" gives 12. If
                // that fails to parse, the result is 0.
                case 5:
                    //直接砍掉尾巴
                    string dj_str = Math.Truncate(value).ToString("0.00");
                    //交易金额整数
                    decimal.TryParse(dj_str.Substring(0, dj_str.Length - 3), out value);
                    break;
                default:
                    break;
            }

            return value;
        }
    }
}
