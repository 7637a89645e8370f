/*
 * Reflection helpers. Create finds and instantiates an implementation by composed class name. The
 * enum helpers turn Description attributes into display labels. The model helpers collect named
 * Property attributes to describe importable columns.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms.Model;

namespace System.Windows.Utility
{
    /// <summary>
    /// 反射工具：按名称创建实现类，读取枚举说明与实体的列特性
    /// </summary>
    public class ReflectUtil
    {
        /// <summary>
        /// 按类名 prefix + name + suffix（不区分大小写）在已加载的程序集中找实现 T 的类并创建实例，找不到返回 null
        /// </summary>
        public static T Create<T>(string name, string prefix = "", string suffix = "BLL") where T : class
        {
            if (string.IsNullOrEmpty(name)) return null;
            // A null prefix or suffix counts as empty. For example, name "Tb_Shopsp" with the
            // default suffix looks for a class named Tb_ShopspBLL.
            string typeName = (prefix ?? "") + name + (suffix ?? "");
            // T's own assembly is searched first, then the executing assembly, then every loaded
            // one. Distinct stops an assembly from being scanned twice.
            foreach (Assembly assembly in new[] { typeof(T).Assembly, Assembly.GetExecutingAssembly() }.Concat(AppDomain.CurrentDomain.GetAssemblies()).Distinct())
            {
                Type[] types;
                // If some types fail to load, the ones that did load are still searched instead of
                // the whole assembly being skipped.
                try { types = assembly.GetTypes(); } catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                // The match ignores case and compares only the simple type name. The type must be
                // a concrete class that can be assigned to T.
                Type type = types.FirstOrDefault(t => string.Equals(t.Name, typeName, StringComparison.OrdinalIgnoreCase)
                    && typeof(T).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract);
                // Activator needs a public parameterless constructor. The first match found across
                // the assemblies is used.
                if (type != null) return (T)Activator.CreateInstance(type);
            }
            return null;
        }

        /// <summary>
        /// 枚举的说明与值：Key 为说明（无说明时为名称），Value 为枚举值
        /// </summary>
        public static Dictionary<string, object> GetEnumDescription<T>()
        {
            var dic = new Dictionary<string, object>();
            foreach (var value in Enum.GetValues(typeof(T)))
            {
                string key = Description(typeof(T), value);
                // Labels must be unique as dictionary keys, so when two values share a
                // description, only the first in enum order is kept.
                if (!dic.ContainsKey(key)) dic.Add(key, value);
            }
            return dic;
        }

        /// <summary>
        /// 枚举的说明与名称：Key 为说明（无说明时为名称），Value 为名称
        /// </summary>
        public static List<KeyValuePair<string, string>> GetEnumDescriptionList<T>()
        {
            // Unlike GetEnumDescription, this list keeps entries with duplicate labels and stores
            // the member name instead of the value.
            return Enum.GetValues(typeof(T)).Cast<object>().Select(v => new KeyValuePair<string, string>(Description(typeof(T), v), v.ToString())).ToList();
        }

        private static string Description(Type type, object value)
        {
            // The field is found through the value's name. A value that is not a single member,
            // such as a combination, finds no field and falls back to ToString.
            FieldInfo field = type.GetField(value.ToString());
            DescriptionAttribute attr = field == null ? null : Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
            return string.IsNullOrEmpty(attr?.Description) ? value.ToString() : attr.Description;
        }

        /// <summary>
        /// 实体中带列名的 Property 特性，按属性声明顺序
        /// </summary>
        public static Dictionary<PropertyInfo, PropertyAttribute> GetModelAttribute<T>()
        {
            var dic = new Dictionary<PropertyInfo, PropertyAttribute>();
            foreach (PropertyInfo property in typeof(T).GetProperties())
            {
                // Attributes declared on base members are included, and only the first Property
                // attribute of each property counts.
                var attr = property.GetCustomAttributes(typeof(PropertyAttribute), true).FirstOrDefault() as PropertyAttribute;
                if (attr != null && !string.IsNullOrEmpty(attr.Name))
                    dic.Add(property, attr);
            }
            return dic;
        }

        /// <summary>
        /// 可导入的列：Key 为字段名，Value 为列名
        /// </summary>
        public static List<KeyValuePair<string, string>> GetEntityImportColumn<T>()
        {
            // Pairs each property name with its column caption, for example ("Value", "查询值") for
            // DataFilter.
            return GetModelAttribute<T>().Select(p => new KeyValuePair<string, string>(p.Key.Name, p.Value.Name)).ToList();
        }
    }
}
