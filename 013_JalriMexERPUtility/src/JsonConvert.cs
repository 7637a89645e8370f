/*
 * Wraps Newtonsoft.Json as string and object extension methods. Because this class shares the
 * library's JsonConvert name, calls into the library are fully qualified. An empty input string
 * deserialises to default(T). DeserializeObject also turns parse failures into default(T), whereas
 * DeserializeAnonymousType lets them throw.
 */
using Newtonsoft.Json;
using System;

namespace JalriMex.ERP.Utility
{
    public static class JsonConvert
    {
        /// <summary>
        /// JSON转对象
        /// 出错返回默认值
        /// </summary>
        public static T DeserializeObject<T>(this string value, bool notNull = false)
        {
            if (string.IsNullOrEmpty(value))
                return default(T);
            try
            {
                // With notNull, JSON nulls are skipped so they keep the target's property
                // defaults, and dates are read with the yyyy-MM-dd HH:mm:ss pattern.
                if (notNull)
                {
                    JsonSerializerSettings jsonSer = new JsonSerializerSettings
                    {
                        DateFormatString = "yyyy-MM-dd HH:mm:ss",
                        NullValueHandling = NullValueHandling.Ignore,
                    };
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(value, jsonSer);
                }
                return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(value);
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        /// <summary>
        /// 对象转JSON
        /// </summary>
        public static string SerializeObject(this object obj, string dateFormatString = "")
        {
            // An empty or omitted format falls back to the same pattern DeserializeObject uses
            // with notNull.
            if (string.IsNullOrEmpty(dateFormatString))
            {
                dateFormatString = "yyyy-MM-dd HH:mm:ss";
            }
            JsonSerializerSettings jsonSer = new JsonSerializerSettings
            {
                DateFormatString = dateFormatString
            };
            return Newtonsoft.Json.JsonConvert.SerializeObject(obj, jsonSer);
        }

        public static T DeserializeAnonymousType<T>(string value, T anonymousTypeObject)
        {
            if (string.IsNullOrEmpty(value))
                return default(T);
            return Newtonsoft.Json.JsonConvert.DeserializeAnonymousType<T>(value, anonymousTypeObject);
        }
    }
}
