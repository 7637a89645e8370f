/*
 * Reflection helpers that move data between objects, DataRows, DataTables and name/value
 * dictionaries. Build fills a new T from a row by matching column names to property names,
 * converting values through ConvertUtil. ToDataTable goes the other way, and GetData joins it with
 * GetEntityDescriptionList to key each row by translated display titles from PropertyAttribute.
 * Create picks a subclass by name and instantiates it.
 */
using Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Utility
{
    public class ReflectUtil
    {
        /// <summary>
        /// Property lookup by column name is exact and case-sensitive. Columns without a matching
        /// property and DBNull cells are skipped, leaving the property at its default. T needs a
        /// public parameterless constructor. The array is built from columns but indexed by the
        /// row's own table columns, so both must be the same collection.
        /// </summary>
        public static T Build<T>(DataColumnCollection columns, DataRow dataRow)
        {
            PropertyInfo[] pros = new PropertyInfo[columns.Count];

            for (int i = 0; i < columns.Count; i++)
            {
                pros[i] = typeof(T).GetProperty(columns[i].ColumnName);
            }
            var obj = (T)Activator.CreateInstance(typeof(T));

            for (var col = 0; col < dataRow.Table.Columns.Count; col++)
            {
                if (pros[col] != null && dataRow[col] != DBNull.Value)
                {
                    var value = dataRow[col];

                    if (pros[col].PropertyType != value.GetType())
                    {
                        // For example, a decimal cell for an int property goes through
                        // Convert.ToInt32.
                        value = ConvertUtil.ToDestinationType(pros[col].PropertyType, value);
                    }
                    pros[col].SetValue(obj, value, null);
                }
            }
            return obj;
        }

        /// <summary>
        /// Returns null for a null object or for one without public instance properties. Every
        /// getter is called, but only value types and types whose name starts with "String" are
        /// added, keyed by property name.
        /// </summary>
        public static Dictionary<string, object> GetProperties<T>(T t)
        {
            Dictionary<string, object> tem = new Dictionary<string, object>();
            if (t == null)
            {
                return null;
            }
            PropertyInfo[] properties = t.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            if (properties.Length <= 0)
            {
                return null;
            }
            foreach (PropertyInfo item in properties)
            {
                string name = item.Name;
                object value = item.GetValue(t, null);
                if (item.PropertyType.IsValueType || item.PropertyType.Name.StartsWith("String"))
                {
                    tem.Add(name, value);
                }
            }
            return tem;
        }

        /// <summary>
        /// Searches the assembly that declares T for a type whose direct base is exactly T and
        /// whose full name contains objName, ignoring case. The first match in GetTypes order is
        /// created with arg as its single constructor argument, or with no arguments when arg is
        /// empty. If nothing matches, the result is default(T).
        /// </summary>
        public static T Create<T>(string objName, string arg = null)
        {
            object obj = null;
            string[] args = null;
            if (!string.IsNullOrEmpty(arg))
            {
                args = new string[] { arg };
            }
            Type[] types = Assembly.GetAssembly(typeof(T)).GetTypes();
            Type t = typeof(T);
            foreach (Type type in types)
            {
                if (type.BaseType == t && type.FullName.ToUpper().Contains(objName.ToUpper()))
                {
                    return (T)Activator.CreateInstance(type, args);
                }
            }
            return (T)obj;
        }

        /// <summary>
        /// Returns the value of the property named exactly f if it passes the same type filter as
        /// the dictionary overload. A null result can mean there is no such property or that its
        /// value is null.
        /// </summary>
        public static object GetProperties<T>(T t, string f)
        {
            if (t == null)
            {
                return null;
            }
            PropertyInfo[] properties = t.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            if (properties.Length <= 0)
            {
                return null;
            }
            foreach (PropertyInfo item in properties)
            {
                string name = item.Name;
                object value = item.GetValue(t, null);
                if (item.PropertyType.IsValueType || item.PropertyType.Name.StartsWith("String"))
                {
                    if (name.Equals(f))
                    {
                        return value;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Each row becomes a dictionary from translated title to the cell under the property's
        /// name. Titles equal to "全选" are left out, and two properties with the same title make
        /// Dictionary.Add throw.
        /// </summary>
        public static List<Dictionary<string, Object>> GetData<T>(List<T> list)
        {
            List<KeyValuePair<string, string>> kvs = GetEntityDescriptionList<T>();

            DataTable dt = ToDataTable<T>(list);
            List<Dictionary<string,Object>> result=new List<Dictionary<string, object>>();
            foreach (DataRow row in dt.Rows)
            {
                Dictionary<string, Object> data = new Dictionary<string, object>();
                foreach (KeyValuePair<string, string> kv in kvs)
                {
                    if (kv.Value != "全选")
                    {
                        data.Add(kv.Value, row[kv.Key]);
                    }
                }
                result.Add(data);
            }
            return result;
        }

        /// <summary>
        /// 获取对象的属性及特性
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static List<KeyValuePair<string, string>> GetEntityDescriptionList<T>()
        {
            List<KeyValuePair<string, string>> Pro = new List<KeyValuePair<string, string>>();
            Type t = typeof(T);
            System.Reflection.PropertyInfo[] PropertyList = t.GetType().GetProperties();
            // Only PropertyAttribute instances with a non-empty Name count, and each adds a
            // (property name, translated title) pair, so properties without one never reach
            // GetData.
            foreach (System.Reflection.PropertyInfo item in typeof(T).GetProperties())
            {
                object[] objList = item.GetCustomAttributes(false);
                if (objList != null && objList.Length > 0)
                {
                    // Custom attributes other than PropertyAttribute on the property are skipped.
                    foreach (PropertyAttribute attr in objList.OfType<PropertyAttribute>())
                    {
                        if (!string.IsNullOrEmpty(attr.Name))
                        {
                            string title = LangUtil.GetLanguageText(attr.Name);
                            Pro.Add(new KeyValuePair<string, string>(item.Name, title));
                        }
                    }
                }
            }
            return Pro;
        }

        /// <summary> 
        /// 用于实体类转换 
        /// </summary> 
        /// <typeparam name="T">实体类类型</typeparam> 
        /// <param name="array" >需要转换的列表</param> 
        /// <returns> DataTable</returns> 
        public static DataTable ToDataTable<T>(IEnumerable<T> array)
        {
            // Columns follow the TypeDescriptor properties, and Nullable<X> becomes a column of X
            // because DataTable columns cannot be typed as Nullable.
            PropertyDescriptorCollection propertys = TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            for (int i = 0; i < propertys.Count; i++)
            {
                PropertyDescriptor property = propertys[i];
                Type fieldType = property.PropertyType;
                if (fieldType.IsGenericType && fieldType.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    fieldType = fieldType.GetGenericArguments()[0];
                }
                table.Columns.Add(property.Name, fieldType); //为表添加一个列,列名为property.Name
            }
            // Reusing one array is fine because Rows.Add copies the values into the new row.
            object[] values = new object[propertys.Count]; //存储被转换的实体类中属性值的列表  
            foreach (T item in array)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = propertys[i].GetValue(item);//给行指定列赋值  
                }
                table.Rows.Add(values);
            }
            return table;
        }

    }
}
