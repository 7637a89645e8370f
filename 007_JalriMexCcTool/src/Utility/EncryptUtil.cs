/*
 * Two string transforms: a reversible DES cipher rendered as uppercase hex, and a one-way MD5
 * digest. Encryption and decryption share the static 8-character key, which also serves as the IV.
 * Both use Encoding.Default, so a round trip only restores text that the same code page can
 * represent.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Data.SqlTypes;

namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// 加密解密实现类
    /// </summary>
    public class EncryptUtil
    {
        /// <summary>
        /// DES needs exactly 8 key bytes; the ASCII bytes of this 8-character string supply them
        /// for both Key and IV.
        /// </summary>
        private static readonly string sKey = "CHANGEME";

        public EncryptUtil()
        {
        }

        /// <summary>  
        /// DES 加密
        /// </summary>  
        /// <param name="str">原文</param>  
        /// <returns>密文</returns>  
        public static string MD5Encrypt(string str)
        {
            //Key,IV参数必须为8位
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();

            //获得字符串字节态
            byte[] inputByteArray = Encoding.Default.GetBytes(str);

            cryptoProvider.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
            cryptoProvider.IV = ASCIIEncoding.ASCII.GetBytes(sKey);

            //创建流
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, cryptoProvider.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock writes the padded last block, so output is always a multiple of 8
            // bytes: "abc" gives 8 bytes, or 16 hex characters.
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                // X2 gives two uppercase hex digits per byte, which is what the decrypt side
                // splits on.
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();
        }


        /// <summary> 
        /// DES 解密 
        /// </summary> 
        /// <param name="str"></param> 
        /// <returns></returns> 
        public static string MD5Decrypt(string str)
        {
            try
            {
                // Null and empty input come back unchanged.
                if (string.IsNullOrEmpty(str))
                {
                    return str;
                }
                DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
                // Each pair of hex digits becomes one byte; an odd trailing character is ignored.
                byte[] inputByteArray = new byte[str.Length / 2];
                for (int x=0;x<str.Length/2;x++)
                {
                    int i = (Convert.ToInt32(str.Substring(x * 2, 2), 16));
                    inputByteArray[x] = (byte)i;
                }

                cryptoProvider.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
                cryptoProvider.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, cryptoProvider.CreateDecryptor(), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();

                return Encoding.Default.GetString(ms.ToArray());
            }
            catch
            {
                // Any failure, such as non-hex text or bad padding, returns the input as is, so a
                // value that was never encrypted passes through unchanged.
                return str;
            }
        }





        //MD5字符串Hash加密  
        public static string Md5(string input)
        {
            // Null becomes empty, so null and "" give the same digest.
            if (string.IsNullOrEmpty(input))
            {
                input = "";
            }
            MD5 md5 = System.Security.Cryptography.MD5.Create();//实例化一个md5对像  
            byte[] bytes = Encoding.UTF8.GetBytes(input);
            // The 16-byte hash becomes 32 uppercase hex characters once BitConverter's dashes are
            // removed.
            return BitConverter.ToString(md5.ComputeHash(bytes)).Replace("-", "");
        }





    }
}
