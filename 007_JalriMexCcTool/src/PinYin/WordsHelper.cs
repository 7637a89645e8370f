/*
 * Builds a mnemonic code made of pinyin initials. Each character is encoded as GB2312, and the
 * two-byte code is looked up in a table of ascending range starts.
 */
using System.Text;

namespace JalriMex.PinYin
{
    /// <summary>
    /// 汉字拼音首字母（助记码），按 GB2312 一级汉字的读音分区取字母
    /// </summary>
    internal static class WordsHelper
    {
        /// <summary>
        /// Ascending range starts, with one more entry than _letters. Letter i covers codes from
        /// _areas[i] up to, but not including, _areas[i + 1]. The extra last entry closes the final
        /// range, so the loop never reads past the array.
        /// </summary>
        private static readonly int[] _areas = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
        private const string _letters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// 每个汉字取拼音首字母（大写），其他字符原样保留
        /// </summary>
        public static string GetFirstPinyin(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            Encoding gb2312 = Encoding.GetEncoding("GB2312");
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                // ASCII characters bypass the lookup and are only uppercased, so "ab1" becomes
                // "AB1".
                if (c < 0x80)
                {
                    sb.Append(char.ToUpper(c));
                    continue;
                }
                // When the encoding does not give exactly two bytes, as for a character GB2312
                // cannot hold, the original character is kept.
                byte[] bytes = gb2312.GetBytes(c.ToString());
                char letter = c;
                if (bytes.Length == 2)
                {
                    int code = bytes[0] * 256 + bytes[1];
                    for (int i = 0; i < _letters.Length; i++)
                    {
                        // The code is the big-endian value of the two bytes. A code equal to
                        // _areas[0] maps to 'A'. A code below the first start or at or above the
                        // last entry matches no range and keeps the character unchanged.
                        if (code >= _areas[i] && code < _areas[i + 1])
                        {
                            letter = _letters[i];
                            break;
                        }
                    }
                }
                sb.Append(letter);
            }
            return sb.ToString();
        }
    }
}
