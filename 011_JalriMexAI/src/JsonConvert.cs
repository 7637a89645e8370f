/*
 * Wraps Newtonsoft.Json to convert objects, anonymous types and XML to and from JSON text. The
 * class shares its name with the Newtonsoft class, so every call inside is fully qualified to
 * reach the library instead of this class. Only DeserializeObject catches parse errors; the other
 * methods let the library's exceptions reach the caller.
 */
using Newtonsoft.Json;
using System.Xml;
using System.Xml.Linq;

namespace JalriMex.AI
{
    public static class JsonConvert
    {
        #region JSON与对象操作

        /// <summary>
        /// 将JSON字符转换成集合或复杂的集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value">JSON</param>
        /// <returns></returns>
        public static T DeserializeObject<T>(string value)
        {
            // Null or empty input and any parse failure both return default(T), which is null for
            // reference types, so the caller cannot tell them apart.
            if (string.IsNullOrEmpty(value))
            {
                return default(T);
            }

            T tObject;

            try
            {
                tObject = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(value);
            }
            catch (System.Exception ex)
            {
                string errMsg = ex.Message;
                return default(T);
            }

            return tObject;
        }

        /// <summary>
        /// 将对象转换成JSON字符
        /// </summary>
        /// <param name="obj">对象</param>
        /// <param name="dateFormatString">日期转换格式（空值获取默认格式"yyyy-MM-dd HH:mm:ss"）</param>
        /// <returns></returns>
        public static string SerializeObject(object obj, string dateFormatString = "")
        {
            // An empty format falls back to "yyyy-MM-dd HH:mm:ss", which then applies to every
            // DateTime written in the object graph.
            if (string.IsNullOrEmpty(dateFormatString))
            {
                dateFormatString = "yyyy-MM-dd HH:mm:ss";
            }

            JsonSerializerSettings setting = new JsonSerializerSettings
            {
                 DateFormatString = dateFormatString
            };

            return Newtonsoft.Json.JsonConvert.SerializeObject(obj, setting);
        }



        #endregion

        #region Xml与对象操作

        /// <summary>
        /// JSON数据转XML对象
        /// </summary>
        /// <param name="value">JSON对象包装字符</param>
        /// <param name="deserializeRootElementName">转换为XML后添加跟节点属性命名空间名称</param>
        /// <returns></returns>
        public static XDocument DeserializeXNode(string value, string deserializeRootElementName)
        {
            // The root element name wraps the converted JSON, so objects with several top-level
            // properties still form a single XML root.
            return Newtonsoft.Json.JsonConvert.DeserializeXNode(value, deserializeRootElementName);
        }

        /// <summary>
        /// XML对象转JSON数据
        /// </summary>
        /// <param name="node"></param>
        /// <param name="formatting"></param>
        /// <param name="omitRootObject"></param>
        /// <returns></returns>
        public static string SerializeXmlNode(XmlNode node, Newtonsoft.Json.Formatting formatting = Newtonsoft.Json.Formatting.Indented, bool omitRootObject = true)
        {
            // omitRootObject defaults to true, so the node's root element is left out of the JSON.
            return Newtonsoft.Json.JsonConvert.SerializeXmlNode(node, formatting, omitRootObject);
        }

        /// <summary>
        /// XML对象转JSON数据。
        /// </summary>
        /// <param name="node">XmlDocuemnt对象</param>
        /// <returns></returns>
        public static string SerializeXmlNodes(XmlDocument node)
        {
            // Behaves like SerializeXmlNode with its defaults: indented output without the root
            // element.
            return Newtonsoft.Json.JsonConvert.SerializeXmlNode(node, Newtonsoft.Json.Formatting.Indented, true);
        }

        #endregion

        #region JSON匿名

        /// <summary>
        /// 将JSON字符串转换成匿名对象集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value">json字符</param>
        /// <param name="anonymousTypeObject">匿名对象</param>
        /// <returns></returns>
        public static T DeserializeAnonymousType<T>(string value, T anonymousTypeObject)
        {

            // anonymousTypeObject only supplies the shape to deserialize into, and empty input
            // returns default(T).
            if (string.IsNullOrEmpty(value))
            {
                return default(T);
            }

            return Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(value, anonymousTypeObject);
        }
        #endregion
    }
}
