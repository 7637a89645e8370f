/*
 * Builds MD5 request signatures. Parameters are sorted by key, empty keys and values are dropped,
 * and the rest are joined as key=value pairs with '&'. A secret is appended, and the UTF-8 bytes
 * are hashed into 32 uppercase hex characters. The two methods differ only in the name of the
 * appended secret field, key or APPKEY.
 */
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Diagnostics.Contracts;

namespace JalriMex.EDI.Utility
{
    /// <summary>
    /// 类名：SignUtil
    /// 功能：MD5签名处理核心文件，不需要修改
    /// 版本：1.0
    /// </summary>
    public class SignUtil
    {
        /// <summary>
        /// 生成请求时的签名
        /// </summary>
        /// <param name="parameters">请求参数集合</param>
        /// <param name="secret">签名方式md5签名加密密钥</param>
        /// <returns>签名结果</returns>
        public static string SignRequest(IDictionary<string, string> parameters, string secret)
        {
            //序列化字典
            var sortedParams = new SortedDictionary<string, string>(parameters);
            var iter = sortedParams.GetEnumerator();

            StringBuilder sb = new StringBuilder();
            while (iter.MoveNext())
            {
                var key = iter.Current.Key;
                var value = iter.Current.Value;

                // For example, {b:2, a:1, c:""} with secret s signs the text "a=1&b=2&key=s".
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    // The separator is added only between pairs, so the joined parameters never
                    // start with '&'.
                    if (sb.Length != 0)
                    {
                        sb.Append("&");
                    }

                    sb.Append(key).Append("=").Append(value);
                }
            }
            // With no usable pairs, the signed text is just "&key=" followed by the secret.
            sb.Append("&key=").Append(secret);
            //使用MD5-32加密
            MD5CryptoServiceProvider md5CryptoService = new MD5CryptoServiceProvider();
            string source = sb.ToString();
            byte[] data = md5CryptoService.ComputeHash(Encoding.UTF8.GetBytes(source));
            StringBuilder resultStr = new StringBuilder();

            for (int i = 0; i < data.Length; i++)
            {
                // Format X prints uppercase hex without a leading zero, so PadLeft turns 0x0A into
                // "0A". Every byte gives two characters, and the 16-byte digest gives 32.
                string tmp = data[i].ToString("X").PadLeft(2, '0');
                if (tmp.Length == 1)
                {
                    resultStr.Append("0");
                }

                resultStr.Append(tmp);
            }
            return resultStr.ToString();
        }

        #region 供物流api使用

        /// <summary>
        /// 生成请求时的签名
        /// </summary>
        /// <param name="parameters">请求参数集合</param>
        /// <param name="secret">签名方式md5签名加密密钥</param>
        /// <returns>签名结果</returns>
        public static string SignRequestForDalraTro(IDictionary<string, string> parameters, string secret)
        {
            //序列化字典
            var sortedParams = new SortedDictionary<string, string>(parameters);
            var iter = sortedParams.GetEnumerator();

            StringBuilder sb = new StringBuilder();
            while (iter.MoveNext())
            {
                var key = iter.Current.Key;
                var value = iter.Current.Value;

                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    if (sb.Length != 0)
                    {
                        sb.Append("&");
                    }

                    sb.Append(key).Append("=").Append(value);
                }
            }

            // Same construction as SignRequest, but the secret is appended under APPKEY, so the
            // two methods give different signatures for the same inputs.
            sb.Append("&APPKEY=").Append(secret);

            //使用MD5-32加密
            MD5CryptoServiceProvider md5CryptoService = new MD5CryptoServiceProvider();

            sb.ToString();
            byte[] data = md5CryptoService.ComputeHash(Encoding.UTF8.GetBytes(sb.ToString()));
            StringBuilder resultStr = new StringBuilder();

            for (int i = 0; i < data.Length; i++)
            {
                string tmp = data[i].ToString("X").PadLeft(2, '0');
                if (tmp.Length == 1)
                {
                    resultStr.Append("0");
                }

                resultStr.Append(tmp);
            }
            return resultStr.ToString();
        }

        #endregion
    }
}
