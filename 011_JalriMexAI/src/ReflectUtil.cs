/*
 * Reflection helpers that move entity data between objects, DataTable rows and dictionaries.
 * GetEntityDescriptionList and GetEntityImportColumn pair property names with the Name of each
 * PropertyAttribute. GetData uses those pairs to turn rows built by ToDataTable into dictionaries
 * keyed by those Names. ToList goes the other way: it fills new entities from same-named columns,
 * converting each cell through ToDestinationType. The remaining methods read a whole file into
 * memory and look up an enum member's DescriptionAttribute text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;

namespace JalriMex.AI
{
    public class ReflectUtil
    {
        /// <summary>
        /// 获取实体类的描述列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static List<KeyValuePair<string, string>> GetEntityDescriptionList<T>()
        {
            // Each pair is (property name, attribute Name), added in reflection order. A property
            // with no named PropertyAttribute contributes nothing.
            List<KeyValuePair<string, string>> dic = new List<KeyValuePair<string, string>>();

            typeof(T).GetType().GetProperties();

            foreach (var p in typeof(T).GetProperties())
            {
                // Passing false ignores attributes inherited from base declarations. Every
                // matching attribute on a property adds its own pair.
                var arrAtt = p.GetCustomAttributes(false);
                if (arrAtt != null && arrAtt.Length > 0)
                {
                    foreach (var att in arrAtt)
                    {
                        // Custom attributes other than PropertyAttribute on the property are
                        // skipped.
                        PropertyAttribute des = att as PropertyAttribute;
                        if (des != null && !string.IsNullOrEmpty(des.Name))
                        {
                            dic.Add(new KeyValuePair<string, string>(p.Name, des.Name));
                        }
                    }
                }
            }

            return dic;
        }

        /// <summary>
        /// 获取实体类可导入的列
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static List<KeyValuePair<string, string>> GetEntityImportColumn<T>()
        {
            List<KeyValuePair<string, string>> dic = new List<KeyValuePair<string, string>>();

            typeof(T).GetType().GetProperties();

            foreach (var p in typeof(T).GetProperties())
            {
                var arrAtt = p.GetCustomAttributes(false);
                if (arrAtt != null && arrAtt.Length > 0)
                {
                    foreach (var att in arrAtt)
                    {
                        PropertyAttribute des = att as PropertyAttribute;
                        // This is the same scan as GetEntityDescriptionList, but a pair is kept
                        // only when Import is also true.
                        if (des != null && !string.IsNullOrEmpty(des.Name) && des.Import)
                        {
                            dic.Add(new KeyValuePair<string, string>(p.Name, des.Name));
                        }
                    }
                }
            }

            return dic;
        }

        /// <summary>
        /// 将集合类转换成DataSet
        /// </summary>
        /// <param name="array">集合</param>
        /// <returns></returns> 
        public static DataTable ToDataTable<T>(IEnumerable<T> array)
        {
            // The columns follow the properties TypeDescriptor reports for the declared T, not the
            // runtime type of each item.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));

            DataTable table = new DataTable();

            for (int i = 0; i < properties.Count; i++)
            {
                PropertyDescriptor prop = properties[i];

                Type columnType = prop.PropertyType;
                // The column is given the underlying type of a Nullable, so an int? property
                // produces an int column.
                if ((columnType.IsGenericType) && (columnType.GetGenericTypeDefinition() == typeof(Nullable<>)))
                {
                    columnType = columnType.GetGenericArguments()[0];
                }

                table.Columns.Add(prop.Name, columnType);
            }

            object[] values = new object[properties.Count];
            // An empty sequence yields a table with columns but no rows. A null sequence throws
            // when enumerated.
            foreach (T item in array)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    // The values array is refilled for each item in column order, matching the
                    // column order set above.
                    values[i] = properties[i].GetValue(item);
                }
                table.Rows.Add(values);
            }

            return table;

        }

        public static List<T> ToList<T>(DataTable dt) where T : class, new()
        {
            List<T> list = new List<T>();
            foreach (DataRow dataRow in dt.Rows)
            {
                T entity = new T();
                foreach (System.Reflection.PropertyInfo propertyInfo in entity.GetType().GetProperties())
                {
                    string name = propertyInfo.Name;
                    // DataColumnCollection.Contains ignores case. Properties without a matching
                    // column, and cells holding DBNull, keep the values the parameterless
                    // constructor set.
                    if (dt.Columns.Contains(name))
                    {
                        var propType = propertyInfo.PropertyType;
                        object value = dataRow[name];

                        if (value != DBNull.Value)
                            propertyInfo.SetValue(entity, ToDestinationType(propType, value), null);
                    }
                }
                list.Add(entity);
            }
            return list;
        }

        /// <summary>
        /// Converts a cell value to a property type. A value already of that type passes through.
        /// For the listed types, the value is turned to text and run through TryParse with the
        /// current culture. Anything else goes through the type's TypeConverter, and any exception
        /// yields null.
        /// </summary>
        private static object ToDestinationType(Type destinationType, object value)
        {
            try
            {
                if (value == null) return null;

                if (destinationType.Equals(value.GetType()))
                {
                    return value;
                }
                if (destinationType.Equals(typeof(int)))
                {
                    int v;
                    // A failed parse leaves the default. For example, a decimal cell of 12.5 read
                    // into an int property becomes "12.5", which int.TryParse rejects, so the
                    // result is 0. Bool, DateTime and the other listed types fall back to false
                    // and MinValue in the same way.
                    int.TryParse((value ?? "").ToString(), out v);
                    return v;
                }
                if (destinationType.Equals(typeof(Int16)))
                {
                    Int16 v;
                    Int16.TryParse((value ?? "").ToString(), out v);
                    return v;
                }
                if (destinationType.Equals(typeof(Int64)))
                {
                    Int64 v;
                    Int64.TryParse((value ?? "").ToString(), out v);
                    return v;
                }
                if (destinationType.Equals(typeof(decimal)))
                {
                    decimal v;
                    decimal.TryParse((value ?? "").ToString(), out v);
                    return v;
                }
                if (destinationType.Equals(typeof(DateTime)))
                {
                    DateTime v;
                    DateTime.TryParse((value ?? "").ToString(), out v);
                    return v;
                }
                if (destinationType.Equals(typeof(double)))
                {
                    double v;
                    double.TryParse((value ?? "").ToString(), out v);
                    return v;
                }
                if (destinationType.Equals(typeof(bool)))
                {
                    bool v;
                    bool.TryParse((value ?? "").ToString(), out v);
                    return v;
                }
                if (destinationType.Equals(typeof(byte)))
                {
                    byte v;

                    byte.TryParse((value ?? "").ToString(), out v);

                    return v;
                }
                return TypeDescriptor.GetConverter(destinationType).ConvertFrom(value);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 转换成dictonary
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<Dictionary<string, object>> GetData<T>(List<T> list)
        {
            // Keys come from the attribute Names. If two properties share a Name, Dictionary.Add
            // throws on the second one.
            var entityDescriptions = GetEntityDescriptionList<T>();

            var dt = ToDataTable<T>(list);

            List<Dictionary<string, object>> customData = new List<Dictionary<string, object>>();

            foreach (DataRow row in dt.Rows)
            {
                Dictionary<string, object> d = new Dictionary<string, object>();
                foreach (var item in entityDescriptions)
                {
                    // An entry whose Name equals 全选 is left out of every dictionary.
                    if (item.Value == "全选") continue;

                    // The column is looked up by property name, which works because ToDataTable
                    // named every column after its property.
                    d.Add(item.Value, row[item.Key]);
                }

                customData.Add(d);
            }
            return customData;
        }

        /// <summary>
        /// File to Stream
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static Stream FileToStream(string fileName)
        {
            // The whole file is read into memory and the handle is closed. The caller receives an
            // independent MemoryStream positioned at 0.
            FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] bytes = new byte[fileStream.Length];
            fileStream.Read(bytes, 0, bytes.Length);
            fileStream.Close();
            return new MemoryStream(bytes);
        }

        /// <summary>
        /// 获取枚举的描述信息
        /// </summary>
        /// <param name="enumType">枚举类型</param>
        /// <param name="val">值</param>
        /// <returns></returns>
        public static string GetEnumDescription(Type enumType,object val)
        {

            // Enum.GetName gives null when val matches no member, and that case returns an empty
            // string.
            string enumItem = Enum.GetName(enumType, val);

            if (string.IsNullOrEmpty(enumItem))
                return "";

            var field = enumType.GetField(enumItem);

            // Only the first DescriptionAttribute is used. A member without one returns its own
            // name.
            object[] arr = field.GetCustomAttributes(typeof(DescriptionAttribute), true);
            if (arr.Length > 0)
            {
                DescriptionAttribute da = arr[0] as DescriptionAttribute;
                if (da != null)
                {
                    return da.Description;
                }
            }

            return enumItem;
        }
    }
}
