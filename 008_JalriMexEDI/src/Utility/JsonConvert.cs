using Newtonsoft.Json;
using System.Diagnostics.Contracts;
using System.Xml;
using System.Xml.Linq;

namespace JalriMex.EDI.Utility
{
    /// <summary>
    /// JSON序列化和反序列化辅助类
    /// </summary>
    public static class JsonConvert
    {
        /// <summary>
        /// 将JSON反序列化为指定的.NET类型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value">要反序列化的对象</param>
        /// <returns></returns>
        public static T DeserializeObject<T>(string value)
        {
            // Null or empty input returns default(T) (null for reference types, zero for value
            // types) instead of throwing.
            if (string.IsNullOrEmpty(value))
            {
                return default(T);
            }

            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(value);
        }

        /// <summary>
        /// 序列化对象
        /// </summary>
        /// <param name="obj">要序列化的对象</param>
        /// <param name="dateFormatString">日期格式化字符串</param>
        /// <returns></returns>
        public static string SerializeObject(object obj, string dateFormatString = "")
        {
            // An empty format falls back to "yyyy-MM-dd HH:mm:ss", so dates carry no time zone and
            // no fractional seconds.
            if (string.IsNullOrEmpty(dateFormatString))
            {
                dateFormatString = "yyyy-MM-dd HH:mm:ss";
            }

            // Only the date format is customised; all other serializer settings are the library
            // defaults.
            JsonSerializerSettings settings = new JsonSerializerSettings()
            {
                DateFormatString = dateFormatString
            };

            return Newtonsoft.Json.JsonConvert.SerializeObject(obj, settings);
        }

        /// <summary>
        /// 将 JSON 字符串反序列化为 <see cref="T:System.Xml.Linq.XDocument" /> 对象。
        /// </summary>
        /// <param name="value">The JSON string to deserialize.</param>
        /// <param name="deserializeRootElementName">The name of the root element to append when deserializing.</param>
        /// <returns>The deserialized <see cref="T:System.Xml.Linq.XDocument" /> object.</returns>
        public static XDocument DeserializeXNode(string value, string deserializeRootElementName)
        {
            // No empty-input guard here, unlike DeserializeObject; invalid or empty JSON throws
            // from the library.
            return Newtonsoft.Json.JsonConvert.DeserializeXNode(value, deserializeRootElementName);
        }

        /// <summary>
        /// 将 XmlNode 序列化为 JSON 字符串。
        /// </summary>
        /// <param name="node">The node to serialize.</param>
        /// <param name="formatting">Indicates how the output is formatted.</param>
        /// <param name="omitRootObject">Omits writing the root object.</param>
        /// <returns>The JSON string representation of the <see cref="T:System.Xml.XmlNode" />.</returns>
        public static string SerializeXmlNode(XmlNode node, Newtonsoft.Json.Formatting formatting = Newtonsoft.Json.Formatting.Indented, bool omitRootObject = true)
        {
            // omitRootObject defaults to true, so the root element name is left out of the JSON.
            return Newtonsoft.Json.JsonConvert.SerializeXmlNode(node, formatting, omitRootObject);
        }

        /// <summary>
        /// 将 XmlNode 序列化为 JSON 字符串。
        /// </summary>
        /// <param name="node">The node to serialize.</param> 
        /// <returns>The JSON string representation of the <see cref="T:System.Xml.XmlNode" />.</returns>
        public static string SerializeXmlNodes(XmlDocument node)
        {
            // Same as SerializeXmlNode with indented output and the root omitted; the parameter is
            // an XmlDocument, whose root is its document element.
            return Newtonsoft.Json.JsonConvert.SerializeXmlNode(node, Newtonsoft.Json.Formatting.Indented, true);
        }

        /// <summary>
        /// 将JSON反序列化为匿名类型。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value">要反序列化的对象</param>
        /// <param name="anonymousTypeObject">匿名类型对象</param>
        /// <returns></returns>
        public static T DeserializeAnonymousType<T>(string value, T anonymousTypeObject)
        {
            // The anonymous object only supplies the type; empty input returns default(T), not
            // that object.
            if (string.IsNullOrEmpty(value))
            {
                return default(T);
            }

            return Newtonsoft.Json.JsonConvert.DeserializeAnonymousType<T>(value, anonymousTypeObject);
        }
    }
}
