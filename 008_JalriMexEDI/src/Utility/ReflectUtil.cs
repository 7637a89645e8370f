/*
 * Reflection helpers that move data between objects and table rows. Build creates a T from one
 * DataRow by matching column names to public property names. GetProperties reads an object's
 * public instance properties into a name-to-value dictionary, keeping only value types and types
 * whose name starts with String.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data;
using System.Web.Caching;
using System.Diagnostics.Contracts;

namespace JalriMex.EDI.Utility
{
    /// <summary>
    /// 反射操作
    /// </summary>
    public class ReflectUtil
    {
        /// <summary>
        /// 构建实例。　
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="columns">　数据列表（包含列名属性）。</param>
        /// <param name="dataRow">　数据行。</param>
        /// <returns>结果实体。</returns>
        public static T Build<T>(DataColumnCollection columns, DataRow dataRow)
        {
            // Slot k holds the property whose name equals column k, or null when T has none. The
            // second loop indexes this array by the row's own column count, so columns must be the
            // row's table columns.
            PropertyInfo[] propertyInfo = new PropertyInfo[columns.Count];

            T o;
            for (int k = 0; k < columns.Count; k++)
            {
                propertyInfo[k] = typeof(T).GetProperty(columns[k].ColumnName);
            }
            o = (T)Activator.CreateInstance(typeof(T));
            
            //必须根据字段数，而不能根据对象属性数赋值，要不会把部分字段值忽略掉
            for (int i = 0; i < dataRow.Table.Columns.Count; i++)
            {
                // Unmatched columns and DBNull values are skipped, leaving the property at its
                // constructor default.
                if (propertyInfo[i] != null && dataRow[i] != DBNull.Value)
                {
                    object val = dataRow[i];
                    // Convert.ChangeType cannot target Nullable<T> directly, so the
                    // underlying type is used for such properties.
                    if (propertyInfo[i].PropertyType != val.GetType())
                    {
                        // For example, an int column read into a long? property is converted to
                        // long, which can then be assigned to the nullable property.
                        val = Convert.ChangeType(val, Nullable.GetUnderlyingType(propertyInfo[i].PropertyType) ?? propertyInfo[i].PropertyType);
                    }

                    propertyInfo[i].SetValue(o, val, null);
                }
            }
            return o;
        }

        /// <summary>
        /// 获取实体属性。　
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public static Dictionary<string, object> GetProperties<T>(T t)
        {
            Dictionary<string, object> tempDict = new Dictionary<string, object>();
            // A null input and a type with no public instance properties both give null rather
            // than an empty dictionary.
            if (t == null)
            {
                return null;
            }
            System.Reflection.PropertyInfo[] properties = t.GetType().GetProperties(
                  System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);

            if (properties.Length <= 0)
            {
                return null;
            }

            foreach (System.Reflection.PropertyInfo item in properties)
            {
                string name = item.Name;
                object value = item.GetValue(t, null);
                // Matching on the name prefix keeps string and also any type whose name starts
                // with String, such as StringBuilder; all other reference-type properties are left
                // out.
                if (item.PropertyType.IsValueType || item.PropertyType.Name.StartsWith("String"))
                {
                    tempDict.Add(name, value);
                }
            }
            return tempDict;
        }
    }
}
