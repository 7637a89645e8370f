/*
 * Wraps Newtonsoft.Json under a static class that has the same name as the library's class, so
 * every call spells out the Newtonsoft namespace in full. The deserializing helpers return
 * default(T) for null or empty input instead of calling the library. SerializeObject applies a
 * fixed date pattern unless a different one is passed. The XML helpers convert between JSON text
 * and XML documents.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Utility
{
    public static class JsonConvert
    {
        /// <summary>
        /// Extension method on string. Null or empty input gives default(T), for example null for a
        /// class or 0 for int, and never reaches the parser.
        /// </summary>
        public static T DeserializeObject<T>(this string value)
        {
            return string.IsNullOrEmpty(value) ? default(T) : Newtonsoft.Json.JsonConvert.DeserializeObject<T>(value);
        }

        public static string SerializeObject(object obj, string dateFormatString = "")
        {
            // A null or empty pattern falls back to year-month-day with 24-hour hours, minutes and
            // seconds.
            if (string.IsNullOrEmpty(dateFormatString))
                dateFormatString = "yyyy-MM-dd HH:mm:ss";
            JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings();
            jsonSerializerSettings.DateFormatString = dateFormatString;
            return Newtonsoft.Json.JsonConvert.SerializeObject(obj, jsonSerializerSettings);
        }

        /// <summary>
        /// 将Json转换为Xml（转换为XDocument）
        /// </summary>
        /// <param name="value"></param>
        /// <param name="deserializeRootElementName"></param>
        /// <returns></returns>
        public static XDocument DeserializeXNode(string value, string deserializeRootElementName)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeXNode(value, deserializeRootElementName);
        }

        /// <summary>
        /// 将Xml转换为Json（XmlNode转换为Json）
        /// </summary>
        /// <param name="node"></param>
        /// <param name="formatting"></param>
        /// <param name="omitRootObject"></param>
        /// <returns></returns>
        public static string SerializeXmlNode(XmlNode node, Newtonsoft.Json.Formatting formatting = Newtonsoft.Json.Formatting.Indented, bool omitRootObject = true)
        {
            // With omitRootObject left true, the root element's name is dropped from the JSON
            // output.
            return Newtonsoft.Json.JsonConvert.SerializeXmlNode(node, formatting, omitRootObject);
        }

        /// <summary>
        /// 将Xml文档转换为Json字符串
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static string SerializeXmlNodes(XmlDocument node)
        {
            // Same as SerializeXmlNode with indented output and the root omitted, but limited to a
            // whole XmlDocument.
            return Newtonsoft.Json.JsonConvert.SerializeXmlNode(node, Newtonsoft.Json.Formatting.Indented, true);
        }

        /// <summary>
        /// 反序列化为指定对象（指定匿名类型）
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <param name="anonymousTypeObject"></param>
        /// <returns></returns>
        public static T DeserializeAnonymousType<T>(string value, T anonymousTypeObject)
        {
            // anonymousTypeObject only supplies the type T. Null or empty input gives default(T),
            // which is null for an anonymous type.
            return string.IsNullOrEmpty(value) ? default(T) : Newtonsoft.Json.JsonConvert.DeserializeAnonymousType<T>(value, anonymousTypeObject);
        }
    }
}
