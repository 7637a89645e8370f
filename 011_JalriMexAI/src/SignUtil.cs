/*
 * Produces MD5 request signatures. Each method sorts the parameters by key and joins the pairs
 * whose key and value are both non-empty as key=value separated by &. It then appends the secret,
 * hashes the UTF-8 bytes, and returns the 32-character hex digest. The variants differ only in
 * what comes before the secret (&key=, &APPKEY= or nothing) and in letter case. SignRequest and
 * SignRequestNew return identical strings for the same input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace JalriMex.AI
{
    public class SignUtil
    {

        #region 签名与验证

        /// <summary>
        /// 签名字符串
        /// </summary>
        /// <param name="parameters">需要签名的参数集</param>
        /// <param name="secret">密钥</param>
        /// <returns></returns>
        public static string SignRequest(IDictionary<string, string> parameters, string secret)
        {
            // SortedDictionary orders keys with the default culture-sensitive string comparer, not
            // ordinally. For example, "appId" sorts before "Sign" here, whereas an ordinal sort
            // puts "Sign" first.
            var paras = new SortedDictionary<string, string>(parameters);
            var enumerator = paras.GetEnumerator();
            var query = new StringBuilder();

            while (enumerator.MoveNext())
            {
                var key = enumerator.Current.Key;
                var value = enumerator.Current.Value;
                // Pairs with an empty value are dropped entirely: {b=2, a=1, c=""} gives
                // "a=1&b=2".
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    if (query.Length > 0)
                    {
                        query.Append("&");
                    }
                    query.Append(key).Append("=").Append(value);
                }
            }
            // With secret s, the hashed text is "a=1&b=2&key=s". If every pair was dropped, the
            // text starts with "&key=". A null secret appends nothing.
            query.Append( "&key=").Append(secret); 

            var md5 = new MD5CryptoServiceProvider();
            var text = query.ToString();
            var bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
            var build = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                // Each byte becomes two upper-case hex digits, so 0x0A gives "0A".
                string x = bytes[i].ToString("X").PadLeft(2, '0');
                if (x.Length == 1)
                {
                    build.Append("0");
                }
                build.Append(x);
            }
            return build.ToString();
        }

        public static string SignRequestForHySys(IDictionary<string, string> parameters, string secret)
        {
            var paras = new SortedDictionary<string, string>(parameters);
            var enumerator = paras.GetEnumerator();
            var query = new StringBuilder();

            while (enumerator.MoveNext())
            {
                var key = enumerator.Current.Key;
                var value = enumerator.Current.Value;
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    if (query.Length > 0)
                    {
                        query.Append("&");
                    }
                    query.Append(key).Append("=").Append(value);
                }
            }
            // This differs from SignRequest only in the label: "a=1&b=2" with secret s hashes
            // "a=1&b=2&APPKEY=s".
            query.Append("&APPKEY=").Append(secret);

            var md5 = new MD5CryptoServiceProvider();
            var text = query.ToString();
            var bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));
            var build = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                string x = bytes[i].ToString("X").PadLeft(2, '0');
                if (x.Length == 1)
                {
                    build.Append("0");
                }
                build.Append(x);
            }
            return build.ToString();
        }

        /// <summary>
        /// 加密密码修改于2014-3-28,平台签名加密方式使用此方法
        /// </summary>
        /// <param name="parameters">参数集</param>
        /// <param name="secret">密钥</param>
        /// <returns></returns>
        public static string SignRequestNew(IDictionary<string, string> parameters, string secret)
        {
            var paras = new SortedDictionary<string, string>(parameters);
            var enumerator = paras.GetEnumerator();
            var query = new StringBuilder();
            while (enumerator.MoveNext())
            {
                var key = enumerator.Current.Key;
                var value = enumerator.Current.Value;
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    if (query.Length > 0)
                    {
                        query.Append("&");
                    }
                    query.Append(key).Append("=").Append(value);
                }
            }
            query.Append("&key=").Append(secret);

            var md5 = MD5.Create();
            var bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));
            var build = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                // Without padding, a byte such as 0x0A gives "A", and the check below adds its
                // leading zero.
                string x = bytes[i].ToString("X");
                if (x.Length == 1)
                {
                    build.Append("0");
                }
                build.Append(x);
            }
            return build.ToString();
        }

        /// <summary>
        /// 签名字符串(自助收银,新方法)
        /// </summary>
        /// <param name="parameters">需要签名的字符串</param>
        /// <param name="secret">密钥</param>
        /// <returns></returns>
        public static string SignRequestForSelfStore(IDictionary<string, string> parameters, string secret)
        {
            var paras = new SortedDictionary<string, string>(parameters);
            var enumerator = paras.GetEnumerator();
            var query = new StringBuilder();

            while (enumerator.MoveNext())
            {
                var key = enumerator.Current.Key;
                var value = enumerator.Current.Value;
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    if (query.Length > 0)
                    {
                        query.Append("&");
                    }
                    query.Append(key).Append("=").Append(value);
                }
            }
            query.Append("&key=").Append(secret);

            var md5 = new MD5CryptoServiceProvider();
            var text = query.ToString();
            var bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
            var build = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                string x = bytes[i].ToString("X").PadLeft(2, '0');
                if (x.Length == 1)
                {
                    build.Append("0");
                }
                build.Append(x);
            }
            // The text and digest are the same as SignRequest's, returned in lower case.
            return build.ToString().ToLower();
        }

        public static string SignRequestStore(IDictionary<string, string> parameters, string secret)
        {
            var paras = new SortedDictionary<string, string>(parameters);
            var enumerator = paras.GetEnumerator();
            var query = new StringBuilder();

            while (enumerator.MoveNext())
            {
                var key = enumerator.Current.Key;
                var value = enumerator.Current.Value;
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    if (query.Length > 0)
                    {
                        query.Append("&");
                    }
                    query.Append(key).Append("=").Append(value);
                }
            }
            // The secret is appended with no separator: "a=1&b=2" with secret s hashes "a=1&b=2s".
            query.Append(secret);

            var md5 = new MD5CryptoServiceProvider();
            var text = query.ToString();
            var bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
            var build = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                string x = bytes[i].ToString("X").PadLeft(2, '0');
                if (x.Length == 1)
                {
                    build.Append("0");
                }
                build.Append(x);
            }
            return build.ToString();
        }

        #endregion
    }
}
