/*
 * Converts ADO.NET data into typed objects and parses JSON text into a DataTable. ToList builds
 * one new T per row by matching public property names to column names, and passes each cell
 * through ToDestinationType to fit the property's type. ToDataTable deserializes a JSON array of
 * objects and takes the columns from the first object's keys and value types. It then appends one
 * row per object. The methods are static and share no state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Linq;
using System.Web.Script.Serialization;

namespace JalriMex.EDI.Utility
{
    public class ConvertUtil:BaseUtil
    {

        /// <summary>
        /// DataTable 转换成实体对象集合
        /// </summary>
        public static List<T> ToList<T>(DataTable dt) where T : class, new()
        {
            var list = new List<T>();
            for (var i = 0; i < dt.Rows.Count; i++)
            {
                var o = new T();
                // Properties are read again for every row. A property with no matching column, or
                // whose cell is DBNull, keeps its default from new T().
                var list1 = o.GetType().GetProperties().ToList();
                foreach (var item in list1)
                {
                    var name = item.Name;
                    if (dt.Columns.Contains(name) == false)
                    {
                        continue;
                    }
                    var t = item.PropertyType;
                    var value = dt.Rows[i][name];
                    if (value == DBNull.Value)
                    {
                        continue;
                    }
                    item.SetValue(o, ToDestinationType(t, value), null);
                }
                list.Add(o);
            }
            return list;
        }

        /// <summary>
        /// Any exception thrown during conversion is swallowed, and the method returns null.
        /// </summary>
        private static object ToDestinationType(Type type, object value)
        {
            try
            {
                if (value == null)
                {
                    return null;
                }
                // If the runtime type already matches, the value is returned unchanged. Nullable
                // targets such as int? never equal typeof(int), so they skip the branches below
                // and reach the TypeDescriptor converter.
                if (type == value.GetType())
                {
                    return value;
                }
                // The numeric, date and bool branches parse the value's string form and ignore
                // whether TryParse succeeded. A failed parse yields 0, false or DateTime.MinValue.
                // For example, a decimal cell 3.7 bound to an int property gives "3.7", which
                // int.TryParse rejects, so the result is 0.
                if (type.Equals(typeof(int)))
                {
                    int.TryParse(value.ToString(), out var i);
                    return i;
                }
                if (type.Equals(typeof(short)))
                {
                    short.TryParse(value.ToString(), out var i);
                    return i;
                }
                if (type.Equals(typeof(long)))
                {
                    long.TryParse(value.ToString(), out var i);
                    return i;
                }
                if (type.Equals(typeof(decimal)))
                {
                    decimal.TryParse(value.ToString(), out var i);
                    return i;
                }
                if (type.Equals(typeof(DateTime)))
                {
                    DateTime.TryParse(value.ToString(), out var i);
                    return i;
                }
                if (type.Equals(typeof(double)))
                {
                    double.TryParse(value.ToString(), out var i);
                    return i;
                }
                if (type.Equals(typeof(bool)))
                {
                    bool.TryParse(value.ToString(), out var i);
                    return i;
                }
                if (type.Equals(typeof(byte)))
                {
                    byte.TryParse(value.ToString(), out var i);
                    return i;
                }
                if (type.Equals(typeof(string)))
                {
                    return value.ToString();
                }
                // Covers any other target type. A converter that cannot handle the source type
                // throws, and the catch below turns that into null.
                return TypeDescriptor.GetConverter(type).ConvertFrom(value);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Json数组转成DataTable
        /// </summary>
        /// <param name="json">Json数组字符串</param>
        /// <returns>Json数组转DataTable后的DataTable实例</returns>
        public static DataTable ToDataTable(string json)
        {
            DataTable dataTable = new DataTable();  //实例化
            try
            {
                JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
                javaScriptSerializer.MaxJsonLength = Int32.MaxValue; //取得最大数值

                //如果推送了Json数组，而非序列化的字符串，则传到我们解析方法中为优化后续解析步骤，直接在此追加前后的中括号，为优化后续解析步骤
                if (!json.StartsWith("[") && !json.EndsWith("]"))
                {
                    json = "[" + json + "]";
                }

                ArrayList arrayList = javaScriptSerializer.Deserialize<ArrayList>(json);
                if (arrayList.Count > 0)
                {
                    // Every element is cast to a dictionary, so an array holding non-object
                    // elements throws here.
                    foreach (Dictionary<string, object> dictionary in arrayList)
                    {
                        //如果集合长度为0，则返回空的datatable实例
                        if (dictionary.Keys.Count<string>() == 0)
                        {
                            // An empty object ends parsing and returns whatever rows were already
                            // added.
                            return dataTable;
                        }
                        //创建DataTable表结构，将第一行的字段作为DataTable表结构中的字段，作为默认值
                        if (dataTable.Columns.Count == 0)
                        {
                            foreach (string key in dictionary.Keys)
                            {
                                // The column type comes from the first object's value. A null
                                // value there falls back to "", which makes the column a string
                                // column.
                                object value = dictionary[key] ?? "";
                                dataTable.Columns.Add(key, value.GetType());
                            }
                        }
                        //添加新的行到表尾部，并赋值
                        DataRow dataRow = dataTable.NewRow();
                        // A key that the first object did not have is not a column, so assigning
                        // it throws.
                        foreach (string key in dictionary.Keys)
                        {
                            // JSON null is stored as DBNull, which ToList later skips.
                            dataRow[key] = dictionary[key] ?? DBNull.Value;
                        }
                        dataTable.Rows.Add(dataRow);
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is logged with its message and then rethrown, so callers still see
                // the original exception.
                Log.Error("ToDataTable=>Exception=>" + ex.Message);
                throw;
            }
            return dataTable;
        }

    }
}
