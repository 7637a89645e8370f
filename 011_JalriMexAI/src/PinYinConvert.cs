/*
 * Turns a string into one upper-case letter per character. Each character is encoded with the
 * process default encoding. A single-byte result is returned upper-cased. A multi-byte result is
 * mapped to a letter by the numeric range its first two bytes fall into. GetSpellCode joins the
 * per-character results in input order. A character whose code falls in no range is passed through
 * unchanged.
 */
using System;
using System.Linq;
using System.Text;

namespace JalriMex.AI
{
    /// <summary>
    /// 拼音转换
    /// </summary>
    public class PinYinConvert
    {
        /// <summary>
        /// 拼音转换
        /// </summary>
        /// <param name="CnStr">需要转换的字符串</param>
        /// <returns>拼音</returns>
        public static string GetSpellCode(string CnStr)
        {
            string strTemp = "";
            int iLen = CnStr.Length;
            int i = 0;
            // Empty input skips the loop and returns an empty string. Null input throws on Length.
            for (i = 0; i <= iLen - 1; i++)
            {
                strTemp += GetCharSpellCode(CnStr.Substring(i, 1));
            }
            return strTemp;
        }

        #region 取单个字符的拼音声母
        private static string GetCharSpellCode(string CnChar)
        {
            long iCnChar;

            // The byte count depends on Encoding.Default, so the same text can map differently on
            // a runtime whose default encoding differs.
            byte[] ZW = System.Text.Encoding.Default.GetBytes(CnChar);

            //如果是字母，则直接返回
            if (ZW.Length == 1)
            {
                // For example, "a" gives "A" and "5" stays "5".
                return CnChar.ToUpper();
            }

            // get the array of byte from the single char
            int i1 = (short)(ZW[0]);
            // Only the first two bytes are read; any further bytes of the encoding are ignored.
            int i2 = (short)(ZW[1]);
            // The first byte is the high part: bytes 176 and 161 give 176*256+161 = 45217, the
            // first value of the A range. The ranges below are contiguous and ascending, checked
            // in order, and no range returns I, U or V.
            iCnChar = i1 * 256 + i2;

            // iCnChar match the constant
            if ((iCnChar >= 45217) && (iCnChar <= 45252))
            {
                return "A";
            }
            else if ((iCnChar >= 45253) && (iCnChar <= 45760))
            {
                return "B";
            }
            else if ((iCnChar >= 45761) && (iCnChar <= 46317))
            {
                return "C";
            }
            else if ((iCnChar >= 46318) && (iCnChar <= 46825))
            {
                return "D";
            }
            else if ((iCnChar >= 46826) && (iCnChar <= 47009))
            {
                return "E";
            }
            else if ((iCnChar >= 47010) && (iCnChar <= 47296))
            {
                return "F";
            }
            else if ((iCnChar >= 47297) && (iCnChar <= 47613))
            {
                return "G";
            }
            else if ((iCnChar >= 47614) && (iCnChar <= 48118))
            {
                return "H";
            }
            else if ((iCnChar >= 48119) && (iCnChar <= 49061))
            {
                return "J";
            }
            else if ((iCnChar >= 49062) && (iCnChar <= 49323))
            {
                return "K";
            }
            else if ((iCnChar >= 49324) && (iCnChar <= 49895))
            {
                return "L";
            }
            else if ((iCnChar >= 49896) && (iCnChar <= 50370))
            {
                return "M";
            }
            else if ((iCnChar >= 50371) && (iCnChar <= 50613))
            {
                return "N";
            }
            else if ((iCnChar >= 50614) && (iCnChar <= 50621))
            {
                return "O";
            }
            else if ((iCnChar >= 50622) && (iCnChar <= 50905))
            {
                return "P";
            }
            else if ((iCnChar >= 50906) && (iCnChar <= 51386))
            {
                return "Q";
            }
            else if ((iCnChar >= 51387) && (iCnChar <= 51445))
            {
                return "R";
            }
            else if ((iCnChar >= 51446) && (iCnChar <= 52217))
            {
                return "S";
            }
            else if ((iCnChar >= 52218) && (iCnChar <= 52697))
            {
                return "T";
            }
            else if ((iCnChar >= 52698) && (iCnChar <= 52979))
            {
                return "W";
            }
            else if ((iCnChar >= 52980) && (iCnChar <= 53688))
            {
                return "X";
            }
            else if ((iCnChar >= 53689) && (iCnChar <= 54480))
            {
                // The "Y" range starts directly after the "X" range.
                return "Y";
            }
            else if ((iCnChar >= 54481) && (iCnChar <= 55289))
            {
                // 55289 is the top of the last range. Higher codes, and codes below 45217, fall
                // through to the final return.
                return "Z";
            }

            //未识别时返回原字符
            return CnChar;
        }
        #endregion
    }
}
