using System.Text;

namespace JalriMex.PinYin
{
    /// <summary>
    /// 汉字拼音首字母（按 GB2312 一级汉字的拼音分区）
    /// </summary>
    public static class WordsHelper
    {
        private static readonly Encoding GB2312 = Encoding.GetEncoding(936);

        /// <summary>
        /// 各声母分区的起始区位码（GB2312 一级汉字按拼音排列，B0A1 至 D7F9）
        /// </summary>
        private static readonly int[] Starts = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481 };
        private static readonly string Letters = "ABCDEFGHJKLMNOPQRSTWXYZ";
        private const int End = 55289;

        /// <summary>
        /// 取字符串各字的拼音首字母（大写）；字母数字转大写保留，无法识别的字符原样保留
        /// </summary>
        public static string GetFirstPinyin(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                sb.Append(GetFirstLetter(c));
            }
            return sb.ToString();
        }

        private static string GetFirstLetter(char c)
        {
            if (c < 0x80)
            {
                return char.ToUpper(c).ToString();
            }
            byte[] bytes = GB2312.GetBytes(c.ToString());
            if (bytes.Length != 2)
            {
                return c.ToString();
            }
            int code = bytes[0] * 256 + bytes[1];
            if (code < Starts[0] || code > End)
            {
                return c.ToString();
            }
            for (int i = Starts.Length - 1; i >= 0; i--)
            {
                if (code >= Starts[i])
                {
                    return Letters[i].ToString();
                }
            }
            return c.ToString();
        }
    }
}
