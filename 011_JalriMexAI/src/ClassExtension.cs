/*
 * Extension methods that convert between the program's parameter and collection types and the
 * forms Dapper and callers need; null input to the conversions returns null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Dapper;

namespace JalriMex.AI
{
    public static class ClassExtension
    {
        public static bool IsAssemble(this object obj)
        {
            return obj is IEnumerable && !(obj is string);
        }

        /// <summary>
        /// 转化为动态参数，防止Dapper 参数 IN Null错误
        /// </summary>
        /// <param name="dataParams"></param>
        /// <returns></returns>
        public static DynamicParameters ToDynamicParameters(this DataParameters dataParams)
        {
            if (dataParams == null)
                return null;

            var dynamicParameters = new DynamicParameters();
            foreach (var paramInfo in dataParams.GetParameters())
            {
                var item = paramInfo.Value;
                if (item.Value is SqlBaseCondition)
                {
                    // A SqlBaseCondition value stops the whole conversion with
                    // NotSupportedException.
                    throw new NotSupportedException("不允许使用SqlBaseCondition形式作为Value,Dapper本身不支持");
                }

                dynamicParameters.Add(paramInfo.Key, item.Value, item.DbType, item.ParameterDirection, item.Size, item.Precision, item.Scale);
            }
            return dynamicParameters;
        }

        public static IDictionary<string, object> ToDictionary(this Hashtable ht)
        {
            if (ht == null)
            {
                return null;
            }
            IDictionary<string, object> result = new Dictionary<string, object>();

            foreach (DictionaryEntry item in ht)
            {
                // Keys are turned into strings, so two keys with the same text make Dictionary.Add
                // throw ArgumentException.
                result.Add(item.Key.ToString(), item.Value);
            }

            return result;
        }

        /// <summary>
        /// 字节数组按16进制转为长整型
        /// </summary>
        public static long TimeSpanToLong(this byte[] btTsArray)
        {
            // Bytes are read in order as one hex number, so {0x01, 0x02} becomes "0102", which is
            // 258. An empty array makes long.Parse throw FormatException, and more than eight
            // bytes overflow.
            return long.Parse(BitConverter.ToString(btTsArray).Replace("-", ""), System.Globalization.NumberStyles.AllowHexSpecifier);
        }
    }
}
