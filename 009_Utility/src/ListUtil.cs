/*
 * Converts in both directions between DataTable rows and objects using reflection. ToList creates
 * one T per row and fills each public property whose name matches a column, converting through
 * ConvertUtil.ToDestinationType. ToDataTable builds one column per property of T and one row per
 * item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;

namespace Utility
{
    public static class ListUtil
    {
        /// <summary>
        /// 将指定的DataTable转成List
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static List<T> ToList<T>(DataTable dt) where T : class, new()
        {
            List<T> list = new List<T>();
            // dt must not be null. An empty table gives an empty list.
            foreach (DataRow dataRow in dt.Rows)
            {
                T tItem = new T();
                foreach (var tproper in tItem.GetType().GetProperties())
                {
                    string dataName = tproper.Name;
                    if (dt.Columns.Contains(dataName))
                    {
                        Type type = tproper.PropertyType;
                        object value = dataRow[dataName];
                        // A DBNull cell leaves the property at whatever value new T() gave it.
                        if (value != DBNull.Value)
                        {
                            // Every property whose name matches a column must be writable, or
                            // SetValue throws.
                            tproper.SetValue(tItem, ConvertUtil.ToDestinationType(type, value), null);
                        }
                    }
                }
                list.Add(tItem);
            }
            return list;
        }

        /// <summary>
        /// 将集合类转换成DataTable
        /// </summary>
        /// <param name="array">集合列表</param>
        /// <returns></returns>
        public static DataTable ToDataTable<T>(this IEnumerable<T> array)
        {
            //创建属性的集合
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
            //创建DataTable的表头
            DataTable dt = new DataTable();
            //处理表头名和类型
            for (int i = 0; i < properties.Count; i++)
            {
                // Columns appear in the order TypeDescriptor lists the properties, and values
                // later use the same index order.
                PropertyDescriptor property = properties[i];
                //先获取字段的类型
                Type colType = property.PropertyType;
                //把类型为可空类型的数据最终获取真实的数据类型(例如int?->int)  int?是System.Nullable`1[System.Int32]，通过访问GenericTypeArguments属性获取到它的实际类型
                if (colType.IsGenericType && colType.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    // A Nullable<T> property gets a column of the underlying type, so an int?
                    // property becomes an int column.
                    colType = colType.GetGenericArguments()[0];
                }
                //将获取到的类型通过列名添加的表头
                dt.Columns.Add(property.Name, colType);
            }
            //处理表内容
            object[] values = new object[properties.Count];
            // One values array is reused for every item. Rows.Add stores the values in a new row,
            // so refilling the array does not change earlier rows.
            foreach (T item in array)
            {
                //给object数组定义为数组大小
                for (int i = 0; i < values.Length; i++)
                {
                    //根据列的坐标把值存储在object数组中
                    values[i] = properties[i].GetValue(item);
                }
                //添加至表数据中
                dt.Rows.Add(values);
            }
            // An empty sequence still gives a table with all its columns but no rows.
            return dt;
        }
    }
}
