/*
 * Hashes the UTF-8 bytes of a string with MD5 and returns the 16-byte digest as 32 lowercase hex
 * characters; for example, "abc" gives "900150983cd24fb0d6963f7d28e17f72".
 */
using System.Security.Cryptography;
using System.Text;

namespace JalriMex.CcTool.Utility
{
    class Md5Util
    {
        public static string last_md5 { get; set; }
        // 生成Md5
        public static string GenerateMd5(string jsonString)
        {
            // 使用.NET的MD5计算
            using (MD5 md5 = MD5.Create()){
                // 将字符串转换为字节数组
                byte[] inputBytes = Encoding.UTF8.GetBytes(jsonString);
                // 计算哈希值
                byte[] hashBytes = md5.ComputeHash(inputBytes);
                // 将字节数组转换为十六进制字符串
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hashBytes)
                {
                    // "x2" writes each byte as two lowercase hex digits and keeps leading zeros,
                    // so 0x0a becomes "0a".
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
