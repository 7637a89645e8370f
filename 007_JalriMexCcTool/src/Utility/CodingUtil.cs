/*
 * Converts between text, GB2312 and UTF-8 bytes, hex strings and escaped Unicode, and builds byte
 * frames from barcode digits. Most methods work in fixed-width chunks of two, four or six
 * characters and expect input of a matching length. Only Hex16ByteToHex16String checks for null.
 * BarcodeToBytes relies on Hex16StringToHex16Byte to turn its space-separated hex text into bytes.
 */
using System;
using System.Text;

namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// 转码工具类
    /// </summary>
    public static class CodingUtil
    {
        /// <summary>
        /// 转码转为汉字
        /// </summary>
        /// <param name="coding">转码</param>
        /// <returns>汉字</returns>
        public static string CodingToChinese(string coding)
        {
            // The pattern only admits digits, an optional sign and at most one dot, so letters
            // return an empty string. The two Substring calls that follow need at least four
            // characters.
            if (!System.Text.RegularExpressions.Regex.IsMatch(coding, @"^[+-]?\d*[.]?\d*$"))
            {
                return "";
            }
            byte[] btemp = new byte[2];
            string strTemp1 = coding.Substring(0, 2);
            string strTemp2 = coding.Substring(2, 2);
            // Each two-digit decimal pair is a GB2312 row or cell number, and adding 160 (0xA0)
            // gives the encoded byte. For example, "1601" yields bytes 176 and 161.
            btemp[0] = (byte)(Convert.ToInt16(strTemp1) + 160);
            btemp[1] = (byte)(Convert.ToInt16(strTemp2) + 160);
            // The decoded character goes through ToDBC, which maps full-width ASCII forms to their
            // half-width ones.
            return ToDBC(Encoding.GetEncoding("GB2312").GetString(btemp));
        }

        /// <summary>
        /// 全角转半角
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToDBC(string str)
        {
            char[] c = str.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 12288)
                {
                    //全角空格为12288，半角空格为32
                    c[i] = (char)32;
                    continue;
                }
                // Both bounds are exclusive, so only 65281 to 65374 are shifted. For example,
                // 65281 becomes 33.
                if (c[i] > 65280 && c[i] < 65375)//其他字符半角(33-126)与全角(65281-65374)的对应关系是：均相差65248 
                    c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
        }

        /// <summary>
        /// 转码转为字节数组
        /// </summary>
        /// <param name="coding">转码</param>
        /// <returns>字节数组</returns>
        public static byte[] CodingStrToByte(this string coding)
        {
            // Expects an even number of hex digits, in upper or lower case. "0A1F" gives { 0x0A,
            // 0x1F }.
            byte[] byteBuffer = new byte[coding.Length / 2];
            int j = 0;
            for (int i = 0; i < coding.Length; i += 2)
            {
                byteBuffer[j] = Convert.ToByte(coding.Substring(i, 2), 16);
                j++;
            }
            return byteBuffer;
        }

        /// <summary>
        /// Hex16字节数组转换为Hex16字符串
        /// </summary>
        /// <param name="_hex16Byte">字节数组</param>
        /// <returns>Hex16字符串</returns>
        public static string Hex16ByteToHex16String(byte[] _hex16Byte)
        {
            string str = string.Empty;
            if (_hex16Byte != null)
            {
                for (int i = 0; i < _hex16Byte.Length; i++)
                {
                    // X2 pads each byte to two uppercase digits, so { 0x0A, 0xFF } becomes "0AFF".
                    str += _hex16Byte[i].ToString("X2");
                }
            }
            return str;
        }

        /// <summary>
        /// 小键盘数字转Int
        /// </summary>
        /// <param name="strColorValue">小键盘数字</param>
        /// <returns>Int</returns>
        public static int GetHexadecimalValue(string strColorValue)
        {
            char[] charColorArry = strColorValue.ToCharArray();
            int intColorValue = 0;
            try
            {
                for (int i = 0; i < charColorArry.Length; i++)
                {
                    // A to F, in either case, become 10 to 15. Any other character is passed to
                    // Convert.ToInt32 unchanged, so a non-digit throws and the method returns 0.
                    string strCharColor = charColorArry[i].ToString().ToUpper();
                    //判断a,b,c,d,e,f
                    switch (strCharColor)
                    {
                        case "A":
                            strCharColor = "10";
                            break;
                        case "B":
                            strCharColor = "11";
                            break;
                        case "C":
                            strCharColor = "12";
                            break;
                        case "D":
                            strCharColor = "13";
                            break;
                        case "E":
                            strCharColor = "14";
                            break;
                        case "F":
                            strCharColor = "15";
                            break;
                    }
                    //进行求16次方
                    double doublePower = Math.Pow(16, Convert.ToDouble(charColorArry.Length - i - 1));

                    intColorValue = intColorValue + Convert.ToInt32(strCharColor) * Convert.ToInt32(doublePower);
                }
            }
            catch (Exception exp)
            {
                exp.ToString();
                return 0;
            }
            return intColorValue;
        }

        /// <summary>
        /// 字符串转字节数组
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>字节数组</returns>
        public static byte[] StringToBytes(this string str)
        {
            // The text is encoded to UTF-8 and then converted to GB2312, so the result is the
            // GB2312 bytes of str. Characters GB2312 lacks are replaced by the encoding's
            // fallback.
            Encoding utf8 = Encoding.GetEncoding("UTF-8");
            Encoding gb2312 = Encoding.GetEncoding("gb2312");

            //先将utf8编码的字符串转换为字节数组  
            byte[] temp = utf8.GetBytes(str);

            //然后将该字节数组转换为gb2312编码  
            return Encoding.Convert(utf8, gb2312, temp);
        }

        /// <summary>
        /// 字节数组转字符串
        /// </summary>
        /// <param name="bytes">字节数组</param>
        /// <returns>字符串</returns>
        public static string BytesToString(byte[] bytes)
        {
            Encoding gb2312 = Encoding.GetEncoding("gb2312");
            Encoding utf82 = Encoding.GetEncoding("UTF-8");

            //字节数组, 原编码表, 目标编码表  
            byte[] temp = Encoding.Convert(gb2312, utf82, bytes);

            //返回转换后的字符串  
            return utf82.GetString(temp);
        }

        /// <summary>
        /// Hex16字符串转换为Hex16字节数组
        /// </summary>
        /// <param name="_hex16String">Hex16字符串</param>
        /// <returns>字节数组</returns>
        public static byte[] Hex16StringToHex16Byte(string _hex16String)
        {
            // Spaces are removed first, so "0A 1F" and "0A1F" both give { 0x0A, 0x1F }. A trailing
            // odd digit is dropped, because the array length rounds down: "0A1F3" gives two bytes.
            _hex16String = _hex16String.Replace(" ", "");
            if (_hex16String.Length / 2 == 0)
            {
                _hex16String += " ";
            }
            byte[] _returnByte = new byte[_hex16String.Length / 2];
            for (int i = 0; i < _returnByte.Length; i++)
            {
                _returnByte[i] = Convert.ToByte(_hex16String.Substring(i * 2, 2), 16);
            }
            return _returnByte;
        }

        /// <summary>
        /// 条码转字节数组
        /// </summary>
        /// <param name="barcode">条码</param>
        /// <returns>字节数组</returns>
        public static byte[] BarcodeToBytes(string barcode)
        {
            StringBuilder sb = new StringBuilder();
            // str is a fixed 14-byte frame that is appended after each digit's own 14-byte frame.
            string str = " 57 AB 00 02 08 00 00 00 00 00 00 00 00 0C";
            string bar = barcode;
            // Each digit 0-9 adds two frames, 28 bytes; any other character is skipped. A closing
            // pair of frames ends the sequence, so "12" produces 3 * 28 = 84 bytes.
            for (int i = 0; i < bar.Length; i++)
            {
                switch (bar[i])
                {
                    case '1':
                        sb.Append(" 57 AB 00 02 08 00 00 1E 00 00 00 00 00 2A");
                        sb.Append(str);
                        break;
                    case '2':
                        sb.Append(" 57 AB 00 02 08 00 00 1F 00 00 00 00 00 2B");
                        sb.Append(str);
                        break;
                    case '3':
                        sb.Append(" 57 AB 00 02 08 00 00 20 00 00 00 00 00 2C");
                        sb.Append(str);
                        break;
                    case '4':
                        sb.Append(" 57 AB 00 02 08 00 00 21 00 00 00 00 00 2D");
                        sb.Append(str);
                        break;
                    case '5':
                        sb.Append(" 57 AB 00 02 08 00 00 22 00 00 00 00 00 2E");
                        sb.Append(str);
                        break;
                    case '6':
                        sb.Append(" 57 AB 00 02 08 00 00 23 00 00 00 00 00 2F");
                        sb.Append(str);
                        break;
                    case '7':
                        sb.Append(" 57 AB 00 02 08 00 00 24 00 00 00 00 00 30");
                        sb.Append(str);
                        break;
                    case '8':
                        sb.Append(" 57 AB 00 02 08 00 00 25 00 00 00 00 00 31");
                        sb.Append(str);
                        break;
                    case '9':
                        sb.Append(" 57 AB 00 02 08 00 00 26 00 00 00 00 00 32");
                        sb.Append(str);
                        break;
                    case '0':
                        sb.Append(" 57 AB 00 02 08 00 00 27 00 00 00 00 00 33");
                        sb.Append(str);
                        break;
                    default:
                        break;
                }
            }
            // No leading space is needed here, because Hex16StringToHex16Byte strips all spaces
            // before parsing.
            sb.Append("57 AB 00 02 08 00 00 28 00 00 00 00 00 34");
            sb.Append(str);
            return Hex16StringToHex16Byte(sb.ToString());
        }

        /// <summary>
        /// 过滤条码字符串
        /// </summary>
        /// <param name="str">条码字符串</param>
        /// <returns>条码字符串</returns>
        public static string GetTrim3Str(string str)
        {
            StringBuilder sb = new StringBuilder();
            int j = 0;
            for (int i = 0; i < str.Length; i += 2)
            {
                // Keeps the second character of each two-character pair, so "3132" becomes "12".
                // The input must have even length.
                string strfenge = str.Substring(i, 2).Substring(1, 1);
                sb.Append(strfenge);
                j++;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Unicode转字符串
        /// </summary>
        /// <param name="srcText">Unicode字符串</param>
        /// <returns>字符串</returns>
        public static string UnicodeToString(string srcText)
        {
            string dst = "";
            string src = srcText;
            int len = srcText.Length / 6;
            for (int i = 0; i <= len - 1; i++)
            {
                string str = "";
                str = src.Substring(0, 6).Substring(2);
                // A "0000" group ends decoding early, and everything after it is dropped.
                if (str == "0000")
                {
                    break;
                }
                src = src.Substring(6);
                byte[] bytes = new byte[2];
                // The high byte goes to index 1 and the low byte to index 0, because
                // Encoding.Unicode is little-endian UTF-16. "0041" gives { 0x41, 0x00 }, which
                // decodes to "A".
                bytes[1] = byte.Parse(int.Parse(str.Substring(0, 2), System.Globalization.NumberStyles.HexNumber).ToString());
                bytes[0] = byte.Parse(int.Parse(str.Substring(2, 2), System.Globalization.NumberStyles.HexNumber).ToString());
                dst += Encoding.Unicode.GetString(bytes);
            }
            return dst;
        }
    }
}
