/*
 * Streams a file through SHA-256 and returns the 32-byte digest as 64 uppercase hex characters.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Utility
{
    /// <summary>
    /// 文件摘要
    /// </summary>
    public class SHAFile
    {
        /// <summary>
        /// 文件的 SHA256（大写十六进制）
        /// </summary>
        public static string SHA256File(string fileName)
        {
            // FileShare.Read lets others read the file meanwhile but not write it; a missing file
            // throws from the FileStream constructor.
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(fs);
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
