/*
 * Reads objects by reflection for UI code. Create fetches a Form held in a named public property.
 * GetData flattens a list into dictionaries keyed by each visible property's PropertyAttribute
 * display name.
 */
using JalriMex.ERP.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace JalriMex.ERP.Utility
{
    public static class ReflectUtil
    {
        /// <summary>
        /// 按属性名从对象取出窗体（如导航控制器的 FrmSPZL），没有时返回 null
        /// </summary>
        public static Form Create(object obj, string name)
        {
            if (obj == null || string.IsNullOrEmpty(name))
            {
                return null;
            }
            PropertyInfo property = obj.GetType().GetProperty(name);
            // Returns null when no such property exists or its value is not a Form.
            return property?.GetValue(obj, null) as Form;
        }

        /// <summary>
        /// 把集合转换成以显示名（PropertyAttribute.Name）为键的字典列表，只取可见列
        /// </summary>
        public static List<Dictionary<string, object>> GetData<T>(this List<T> list)
        {
            var properties = typeof(T).GetProperties()
                .Select(p => new { p, a = p.GetCustomAttribute<PropertyAttribute>(true) })
                .Where(t => t.a != null && t.a.Visible && !string.IsNullOrEmpty(t.a.Name))
                .ToList();
            var data = new List<Dictionary<string, object>>();
            foreach (T item in list)
            {
                var dict = new Dictionary<string, object>();
                foreach (var t in properties)
                {
                    // Two properties with the same display name share one key, and the one read
                    // later wins.
                    dict[t.a.Name] = t.p.GetValue(item, null);
                }
                data.Add(dict);
            }
            return data;
        }
    }
}
