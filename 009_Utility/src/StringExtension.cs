/*
 * Provides string and decimal helpers: appending a computed check digit to a 12-digit code,
 * stripping quote characters, and formatting decimals with a culture cached in Globalization.
 */
using System;

namespace Utility
{
    public static class StringExtension
    {
        public static string GetJYStr(this string str)
        {
            var newStr = string.Empty;
            if (string.IsNullOrEmpty(str)) 
            {
                return "0";
            }
            // Spaces are removed before the length check, so "1234 5678 9012" counts as 12 digits;
            // any other length yields an empty check code and the string comes back unchanged.
            // Non-digit characters make Int32.Parse throw.
            str = str.Replace(" ", "");
            var cStr = GetCheckCode(str);
            // A weighted sum ending in 0 gives 10 - 0 = 10, which is folded back to the single
            // digit 0.
            if (cStr == "10")
            {
                cStr = "0";
            }
            newStr = str + cStr;
            return newStr;
        }
        private static string GetCheckCode(string Code)
        {
            if (Code.Length != 12)
            {
                return "";
            }
            int iOddSum = 0;
            int iEvenSum = 0;
            for (int i = 0; i < Code.Length; i++)
            {
                // Digits at the 2nd, 4th ... 12th positions are weighted by 3, the others by 1.
                // For 123456789012: (2+4+6+8+0+2)*3 + (1+3+5+7+9+1) = 66 + 26 = 92, so the check
                // digit is 10 - 2 = 8.
                if ((i + 1) % 2 == 0)
                {
                    iOddSum += System.Int32.Parse(Code.Substring(i, 1));
                }
                else
                {
                    iEvenSum += System.Int32.Parse(Code.Substring(i, 1));
                }
            }
            int CheckCode = 10 - (((iOddSum * 3 + iEvenSum) > 100) ? ((iOddSum * 3 + iEvenSum) % 100 % 10) : ((iOddSum * 3 + iEvenSum) % 10));
            return CheckCode.ToString();
        }


        /// <summary>
        /// 去掉字符串中的单引号和双引号，null 返回空串
        /// </summary>
        public static string DelQuota(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            return str.Replace("'", "").Replace("\"", "");
        }

        /// <summary>
        /// 避免字符串转化问题
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToStringExt(this decimal str)
        {
            try
            {
                return str.ToString(Globalization.CultureInfo);
            }
            catch (Exception)
            {
                return str.ToString();
            }
        }

    }

    public class Globalization
    {
        private static System.Globalization.CultureInfo _CultureInfo = null;
        public static System.Globalization.CultureInfo CultureInfo
        {
            get
            {
                // If creating the culture throws, the field stays null, the getter returns null
                // and the next read tries again; ToStringExt then formats with a null provider,
                // which means the current culture.
                if (_CultureInfo == null)
                {
                    try
                    {
                        _CultureInfo = new System.Globalization.CultureInfo(System.Globalization.RegionInfo.CurrentRegion.ThreeLetterISORegionName);
                    }
                    catch (Exception)
                    {
                    }

                }
                return _CultureInfo;
            }
            set => _CultureInfo = value;
        }
    }
}
