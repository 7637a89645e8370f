/*
 * Produces MD5 signatures for request parameter sets. The signing methods share one pipeline. They
 * copy the parameters into a SortedDictionary so keys come out in sorted order, drop pairs with an
 * empty key or value, and join the rest as key=value with "&". Then they append the secret, hash
 * the UTF-8 bytes with MD5, and write the 16 digest bytes as 32 hex characters. The methods differ
 * only in how the secret is appended and in the letter case of the output. StringToMD5 hashes a
 * string without this preparation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using log4net;

namespace Utility
{
    public class SignUtil
    {
        /// <summary>
        /// Example: {b:"2", a:"1", c:""} with secret S gives "a=1&amp;b=2&amp;key=S". c is skipped
        /// because its value is empty. With no usable pairs, the signed text is "&amp;key=S".
        /// </summary>
        public static string SignRequest(IDictionary<String, String> parameters, String secret)
        {
            // Keys are ordered by SortedDictionary's default string comparer, and the signature
            // depends on that order. A key can appear only once, because the input is already a
            // dictionary.
            IDictionary<String, String> sortedParameters = new SortedDictionary<String, String>(parameters);
            IEnumerator<KeyValuePair<String, String>> dem = sortedParameters.GetEnumerator();
            StringBuilder query = new StringBuilder();
            while (dem.MoveNext())
            {
                string key = dem.Current.Key;
                string value = dem.Current.Value;
                // Pairs with a null or empty key or value are left out of the signed text
                // entirely, not written as "k=".
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    if (query.Length != 0)
                    { query.Append("&"); }
                    query.Append(key).Append("=").Append(value);
                }
            }
            // The secret is appended even when nothing was written before it, so the text can
            // start with "&".
            query.Append("&key=").Append(secret);          
            MD5 md5 = new MD5CryptoServiceProvider();
            String sign = query.ToString();
            byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(sign));
            StringBuilder result = new StringBuilder();

            for (int i = 0; i < bytes.Length; i++)
            {
                // Format "X" gives uppercase hex without a leading zero. Padding to two characters
                // makes every byte exactly two digits, for example 0x0A becomes "0A".
                string hex = bytes[i].ToString("X").PadLeft(2, '0');
                if (hex.Length == 1)
                {
                    result.Append("0");
                }
                result.Append(hex);
            }
            return result.ToString();
        }
        /// <summary>
        /// Same pipeline as SignRequest, but the secret is appended under the name APPKEY. Example:
        /// "a=1&amp;b=2&amp;APPKEY=S".
        /// </summary>
        public static string SignRequestForHySys(IDictionary<String, String> parameters, String secret)
        {
            IDictionary<String, String> sortedParameters = new SortedDictionary<String, String>(parameters);
            IEnumerator<KeyValuePair<String, String>> dem = sortedParameters.GetEnumerator();
            StringBuilder query = new StringBuilder();
            while (dem.MoveNext())
            {
                string key = dem.Current.Key;
                string value = dem.Current.Value;
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    if (query.Length != 0)
                    { query.Append("&"); }
                    query.Append(key).Append("=").Append(value);
                }
            }
            query.Append("&APPKEY=").Append(secret);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));
            StringBuilder result = new StringBuilder();

            for (int i = 0; i < bytes.Length; i++)
            {
                string hex = bytes[i].ToString("X").PadLeft(2, '0');
                if (hex.Length == 1)
                {
                    result.Append("0");
                }
                result.Append(hex);
            }
            return result.ToString();
        }

        /// <summary>
        /// 新的生成方式
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="secret"></param>
        /// <returns></returns>
        public static string SignRequestNew(IDictionary<String, String> parameters, String secret)
        {
            IDictionary<String, String> sortedParameters = new SortedDictionary<String, String>(parameters);
            IEnumerator<KeyValuePair<String, String>> dem = sortedParameters.GetEnumerator();
            StringBuilder query = new StringBuilder();
            while (dem.MoveNext())
            {
                string key = dem.Current.Key;
                string value = dem.Current.Value;
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    if (query.Length != 0)
                    { query.Append("&"); }
                    query.Append(key).Append("=").Append(value);
                }
            }
            query.Append("&key=").Append(secret);
            byte[] bytes = System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                string hex = bytes[i].ToString("X");
                // Without PadLeft, a byte below 0x10 yields one character here, and this branch
                // supplies its leading zero.
                if (hex.Length == 1)
                {
                    result.Append("0");
                }
                result.Append(hex);
            }
            return result.ToString();
        }

        /// <summary>
        /// Same text and hash as SignRequest, with the result lowercased at the end. Verifiers that
        /// compare case-sensitively must use the matching method.
        /// </summary>
        public static string SignRequestForSelfStore(IDictionary<String, String> parameters, String secret)
        {
            IDictionary<String, String> sortedParameters = new SortedDictionary<String, String>(parameters);
            IEnumerator<KeyValuePair<String, String>> dem = sortedParameters.GetEnumerator();
            StringBuilder query = new StringBuilder();
            while (dem.MoveNext())
            {
                string key = dem.Current.Key;
                string value = dem.Current.Value;
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    if (query.Length != 0)
                    { query.Append("&"); }
                    query.Append(key).Append("=").Append(value);
                }
            }
            query.Append("&key=").Append(secret);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));
            StringBuilder result = new StringBuilder();

            for (int i = 0; i < bytes.Length; i++)
            {
                string hex = bytes[i].ToString("X").PadLeft(2, '0');
                if (hex.Length == 1)
                {
                    result.Append("0");
                }
                result.Append(hex);
            }
            return result.ToString().ToLower();
        }

        /// <summary>
        /// Hashes the given text as it stands, with no sorting or secret, and returns 32 uppercase
        /// hex characters.
        /// </summary>
        public static String StringToMD5(String query)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            String sign = query.ToString();
            byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(sign));
            StringBuilder result = new StringBuilder();

            for (int i = 0; i < bytes.Length; i++)
            {
                string hex = bytes[i].ToString("X").PadLeft(2, '0');
                if (hex.Length == 1)
                {
                    result.Append("0");
                }
                result.Append(hex);
            }
            return result.ToString();
        }

        /// <summary>
        /// 店宝签名
        /// </summary>
        public static string SignRequestStore(IDictionary<String, String> parameters, String secret)
        {
            IDictionary<String, String> sortedParameters = new SortedDictionary<String, String>(parameters);
            IEnumerator<KeyValuePair<String, String>> dem = sortedParameters.GetEnumerator();
            StringBuilder query = new StringBuilder();
            while (dem.MoveNext())
            {
                string key = dem.Current.Key;
                string value = dem.Current.Value;
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    if (query.Length != 0)
                    { query.Append("&"); }
                    query.Append(key).Append("=").Append(value);
                }
            }
            query.Append(secret);
            MD5 md5 = new MD5CryptoServiceProvider();
            String sign = query.ToString();
            byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(sign));
            StringBuilder result = new StringBuilder();

            for (int i = 0; i < bytes.Length; i++)
            {
                string hex = bytes[i].ToString("X").PadLeft(2, '0');
                if (hex.Length == 1)
                {
                    result.Append("0");
                }
                result.Append(hex);
            }
            return result.ToString();
        }

        /// <summary>
        /// log4net logger named "APILOG". It is protected, so classes that derive from SignUtil can
        /// use it.
        /// </summary>
        protected static ILog ApiLog = LogManager.GetLogger("APILOG");
    }
}
