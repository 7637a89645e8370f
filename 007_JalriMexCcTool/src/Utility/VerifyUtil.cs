/*
 * Regex and parsing checks for input text: numeric forms, telephone patterns, Chinese characters
 * and dotted IPv4 addresses. The numeric patterns make every part optional, so the empty string
 * passes each of them. A null argument makes Regex.IsMatch throw ArgumentNullException.
 */
using System.Text.RegularExpressions;

namespace JalriMex.CcTool.Utility
{
    public class VerifyUtil
    {
        /// <summary>
        ///	是否数字字符串
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsNumeric(string value)
        {
            // Optional sign, then digits, at most one point and more digits: "-3.5", ".5" and
            // "12." match, and so do "+" and "." alone.
            return Regex.IsMatch(value, @"^[+-]?\d*[.]?\d*$");
        }

        /// <summary>
        ///是否int数字字符串
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsInt(string value)
        {
            return Regex.IsMatch(value, @"^[+-]?\d*$");
        }

        /// <summary>
        ///是否是浮点数
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsUnsign(string value)
        {
            return Regex.IsMatch(value, @"^\d*[.]?\d*$");
        }

        /// <summary>
        ///是否是Tel
        /// </summary>
        public static bool IsTel(string value)
        {
            // Matches three digits, a hyphen and eight digits, or four digits, a hyphen and seven.
            // The pattern is not anchored, so the match may sit anywhere inside longer text.
            Regex regex = new Regex(@"\d{3}-\d{8}|\d{4}-\d{7}");
            return regex.IsMatch(value);
        }

        public static bool IsHanZi(string str)
        {
            // Only the first character is examined: the result is true when that character lies
            // above U+00FF, outside Latin-1. So "中a" passes while "a中" does not.
            Regex regex = new Regex("^[^\x00-ÿ]");
            Regex regEng = new Regex("^[a-zA-Z]");
            if (regEng.IsMatch(str)) return false;
            if (regex.IsMatch(str))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>        
        /// 检测是否有中文字符        
        /// </summary>        
        public static bool HasChinese(string str)
        {
            // True when any character falls in U+4E00 to U+9FA5, the main CJK ideograph range.
            // Kana or Hangul alone do not count.
            return Regex.IsMatch(str, @"[\u4e00-\u9fa5]");
        }

        /// <summary>
        /// 验证IP地址是否合法
        /// </summary>
        /// <param name="strIP"></param>
        /// <returns></returns>
        public static bool CheckIPValid(string strIP)
        {
            if (string.IsNullOrEmpty(strIP))
                return false;
            //判断是否是以   .   进行分割   
            char ch = '.';
            string[] IPArray = strIP.Split(ch);
            //定义数组，来保存分割后的结果   

            //判断分割后的IPArray是否是有四组数据   
            if (IPArray.Length != 4)
                return false;

            //定义一个short类型的最大值   
            short MaxValue = 255;
            foreach (string IPSite in IPArray)
            {
                //如果为空或者长度大于3   
                if (IPSite == null || IPSite.Length > 3)
                    return false;
                //判断里面的每一段是否都小于MaxValue   
                if (!int.TryParse(IPSite, out int site) || site > MaxValue)
                    return false;
            }
            return true;
        }
    }
}
