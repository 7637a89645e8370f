/*
 * Converts text with DES and hashes it with MD5. MD5Encrypt DES-encrypts text into uppercase hex,
 * MD5Decrypt reverses that, and Md5 returns an uppercase hex MD5 digest. The two DES methods share
 * sKey as both key and IV and read text bytes with Encoding.Default, so only MD5Encrypt output
 * decrypts back to the original text.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace JalriMex.ERP.Utility
{
    public class EncryptUtil
    {
        /// <summary>
        /// DES needs an 8-byte key, so this string must stay exactly 8 ASCII characters; it also
        /// serves as the IV.
        /// </summary>
        private static readonly string sKey = "YOURKEY8";

        public static string MD5Encrypt(string str)
        {
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            byte[] inputByteArray = Encoding.Default.GetBytes(str);
            //建立加密对象的密钥和偏移量
            DES.Key = Encoding.ASCII.GetBytes(sKey);
            DES.IV = Encoding.ASCII.GetBytes(sKey);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            CryptoStream cs = new CryptoStream(ms, DES.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock pads and writes the last block; without it the trailing partial
            // block never reaches ms.
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                // Each byte becomes two uppercase hex digits: 5 input bytes pad to one 8-byte
                // block, giving 16 characters.
                ret.AppendFormat("{0:X2}", b);
            }
            ret.ToString();
            return ret.ToString();
        }

        public static string MD5Decrypt(string str)
        {
            try
            {
                DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
                //建立解密对象的密钥和偏移量
                byte[] inputByteArray = new byte[str.Length / 2];
                // Reads the hex two characters at a time; an odd trailing character is ignored.
                for (int x = 0; x < str.Length / 2; x++)
                {
                    int i = (Convert.ToInt32(str.Substring(x * 2, 2), 16));
                    inputByteArray[x] = (byte)i;
                }
                DES.Key = Encoding.ASCII.GetBytes(sKey);
                DES.IV = Encoding.ASCII.GetBytes(sKey);
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                CryptoStream cs = new CryptoStream(ms, DES.CreateDecryptor(), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                StringBuilder ret = new StringBuilder();
                return System.Text.Encoding.Default.GetString(ms.ToArray());
            }
            catch
            {
                // Any failure returns the input unchanged, so a failed decryption looks like plain
                // text to the caller. Failures include null, non-hex text, a wrong length or bad
                // padding.
                return str;
            }
        }

        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string Md5(string input)
        {
            if (String.IsNullOrEmpty(input))
            {
                // Null and empty input both hash the empty string.
                input = "";
            }
            var provider = new MD5CryptoServiceProvider();
            var byteArray = System.Text.Encoding.UTF8.GetBytes(input);
            var hashArray = provider.ComputeHash(byteArray);
            return BitConverter.ToString(hashArray).Replace("-", "");
        }
    }
}
