/*
 * Computes a request signature as the uppercase hex MD5 of the sorted, non-empty parameters
 * followed by the secret.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace JalriMex.ERP.Utility
{
    public class SignUtil
    {
        /// <summary>
        /// 请求签名：按键排序的非空 key=value 以 &amp; 连接，末尾加 "&amp;key=" 与密钥，取 MD5 大写十六进制
        /// </summary>
        public static string SignRequest(IDictionary<string, string> parameters, string secret)
        {
            // The sorting and the skipping of empty keys or values match HttpUtil.BuildQuery; a
            // null dictionary throws ArgumentNullException here.
            IEnumerator<KeyValuePair<string, string>> dem = new SortedDictionary<string, string>(parameters).GetEnumerator();
            StringBuilder query = new StringBuilder();
            while (dem.MoveNext())
            {
                string key = dem.Current.Key;
                string value = dem.Current.Value;
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    if (query.Length > 0)
                    {
                        query.Append("&");
                    }
                    query.Append(key).Append("=").Append(value);
                }
            }
            // The secret is always appended. For {b=2, a=1, c=""} with secret s, the hashed text
            // is a=1&b=2&key=s; with no non-empty pairs it is just &key=s.
            query.Append("&key=").Append(secret);

            MD5CryptoServiceProvider md5PasswordServices = new MD5CryptoServiceProvider();
            byte[] returnBytes = md5PasswordServices.ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));
            StringBuilder signBuilder = new StringBuilder();
            for (int i = 0; i < returnBytes.Length; i++)
            {
                // The sixteen digest bytes become 32 uppercase hex characters.
                signBuilder.Append(returnBytes[i].ToString("X2"));
            }
            return signBuilder.ToString();
        }
    }
}
