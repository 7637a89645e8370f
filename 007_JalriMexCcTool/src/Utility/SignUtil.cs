/*
 * Builds a request signature. Parameters are sorted by key with the default string comparer, and
 * pairs with an empty key or value are dropped. The rest are joined as key=value with "&", then
 * "&key=" plus the secret is appended. The MD5 of the UTF-8 text is returned as 32 uppercase hex
 * characters.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace JalriMex.CcTool.Utility
{
    public class SignUtil
    {
        public static string SignRequest(IDictionary<string, string> parameters, string secret)
        {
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
            // Example: {b:"2", a:"1", c:""} with secret S hashes "a=1&b=2&key=S". If every pair is
            // dropped, the text starts with "&key=".
            query.Append("&key=").Append(secret);

            MD5CryptoServiceProvider md5PasswordServices = new MD5CryptoServiceProvider();
            string paramJoinStr = query.ToString();
            byte[] returnBytes = md5PasswordServices.ComputeHash(Encoding.UTF8.GetBytes(paramJoinStr));
            StringBuilder signBuilder = new StringBuilder();
            for (int i = 0; i < returnBytes.Length; i++)
            {
                // "X" gives uppercase hex without padding, so byte 0x0A prints "A", which the
                // branch pads to "0A".
                string bval = returnBytes[i].ToString("X");
                if (bval.Length == 1)
                {
                    signBuilder.Append("0");
                }
                signBuilder.Append(bval);
            }
            return signBuilder.ToString();
        }
    }
}
