using System;
using System.Security.Cryptography;
using System.Text;

namespace JalriMex.Utility
{
    /// <summary>
    /// AES 加密（ECB/PKCS7，密钥取 UTF-8 字节补零或截断到 32 字节，结果为 Base64）
    /// </summary>
    public class AESUtil
    {
        public static string Encrypt(string text, string key)
        {
            byte[] keyBytes = new byte[32];
            byte[] src = Encoding.UTF8.GetBytes(key ?? "");
            Array.Copy(src, keyBytes, Math.Min(src.Length, keyBytes.Length));
            using (var aes = new RijndaelManaged { Key = keyBytes, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 })
            using (var encryptor = aes.CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(text ?? "");
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
