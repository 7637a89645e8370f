/*
 * Converts data between shapes: DataTable rows to typed objects and lists back to a DataTable,
 * loosely typed values to a target type, files and byte arrays to streams and images, and two date
 * strings to an hour difference. ToList sends every cell through ToDestinationType. That method
 * does not throw; when a value cannot be converted it falls back to a default or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace JalriMex.CcTool.Utility
{
    public static class ConvertUtil
    {
        /// <summary>
        /// 将DataTable转化只List集合
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static List<T> ToList<T>(DataTable dt) where T : class, new()
        {
            // 定义集合    
            List<T> ts = new List<T>();

            // 获得此模型的类型   
            foreach (DataRow dr in dt.Rows)
            {
                T t = new T();
                // Properties are matched to columns by name. Properties with no matching column,
                // and DBNull cells, keep whatever the parameterless constructor gave them.
                PropertyInfo[] propertys = t.GetType().GetProperties();
                foreach (PropertyInfo pi in propertys)
                {
                    string tempName = pi.Name;  //检查DataTable是否包括此列  
                    if (dt.Columns.Contains(tempName))
                    {
                        Type type = pi.PropertyType;
                        object val = dr[tempName];
                        if (val != DBNull.Value)
                        {
                            pi.SetValue(t, ToDestinationType(type, val), null);
                        }
                    }
                }
                ts.Add(t);
            }
            return ts;
        }

        /// <summary>
        /// 转换为子类型
        /// </summary>
        /// <param name="destinationType"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static object ToDestinationType(Type destinationType, object value)
        {
            try
            {
                if (value == null)
                {
                    return null;
                }

                // When the value already has the target type, it is returned as is, without any
                // parsing.
                if (destinationType.Equals(value.GetType()))
                {
                    return value;
                }

                if (destinationType.Equals(typeof(int)))
                {
                    int i;
                    // Parse failures for the listed primitive types are silent, because TryParse
                    // leaves the default. So "abc" becomes 0 for numbers, false for bool and
                    // DateTime.MinValue for dates.
                    int.TryParse(value?.ToString() ?? string.Empty, out i);
                    return i;
                }
                if (destinationType.Equals(typeof(short)))
                {
                    short s;
                    short.TryParse(value?.ToString() ?? string.Empty, out s);
                    return s;
                }
                if (destinationType.Equals(typeof(long)))
                {
                    long l;
                    long.TryParse(value?.ToString() ?? string.Empty, out l);
                    return l;
                }
                if (destinationType.Equals(typeof(decimal)))
                {
                    decimal d;
                    decimal.TryParse(value?.ToString() ?? string.Empty, out d);
                    return d;
                }
                if (destinationType.Equals(typeof(DateTime)))
                {
                    DateTime dt;
                    DateTime.TryParse(value?.ToString() ?? string.Empty, out dt);
                    return dt;
                }
                if (destinationType.Equals(typeof(double)))
                {
                    double db;
                    double.TryParse(value?.ToString() ?? string.Empty, out db);
                    return db;
                }
                if (destinationType.Equals(typeof(bool)))
                {
                    bool bo;
                    // bool.TryParse accepts only "True" or "False" text, in any case, so a value
                    // of 1 or "1" becomes false.
                    bool.TryParse(value?.ToString() ?? string.Empty, out bo);
                    return bo;
                }
                if (destinationType.Equals(typeof(byte)))
                {
                    byte by;
                    byte.TryParse(value?.ToString() ?? string.Empty, out by);
                    return by;
                }

                // Other types use the TypeDescriptor converter when it accepts the source type.
                // Otherwise enums are built from the underlying value through Enum.ToObject, and
                // anything else goes through Convert.ChangeType.
                TypeConverter converter = TypeDescriptor.GetConverter(destinationType);
                if (!converter.CanConvertFrom(value.GetType()))
                {
                    if (destinationType.IsEnum)
                    {
                        return Enum.ToObject(destinationType, value);
                    }
                    return Convert.ChangeType(value, destinationType);
                }
                return converter.ConvertFrom(value);
            }
            catch (Exception)
            {
                // Any exception from the converter, Enum.ToObject or ChangeType is swallowed and
                // reported as null.
                return null;
            }
        }

        /// <summary>
        /// 文件转流
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static Stream FileToStream(string fileName)
        {
            // 打开文件
            FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            // 读取文件的 byte[] 
            byte[] bytes = new byte[fileStream.Length];
            // The whole file is loaded into memory and the file handle is released. The returned
            // MemoryStream can therefore outlive the file, and it starts at position 0.
            fileStream.Read(bytes, 0, bytes.Length);
            fileStream.Close();
            // 把 byte[] 转换成 Stream 
            return new MemoryStream(bytes);
        }

        public static Image ToImage(byte[] byteArrayIn)
        {
            // The MemoryStream is left open, because a GDI+ image created by Image.FromStream
            // reads from its stream for as long as the image lives.
            return Image.FromStream(new MemoryStream(byteArrayIn));
        }

        /// <summary>
        /// 将集合转换成DataTable
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list">集合</param>
        /// <returns></returns>
        public static DataTable ConvertToDataTable<T>(List<T> list)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            for (int i = 0; i < properties.Count; i++)
            {
                PropertyDescriptor property = properties[i];
                Type propType = property.PropertyType;
                // DataTable columns cannot have Nullable<T> as their type, so an int? property
                // becomes an int column.
                if (propType.IsGenericType && propType.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    propType = propType.GetGenericArguments()[0];
                }
                table.Columns.Add(property.Name, propType);
            }
            // One values buffer is refilled for each item, in the same property order used to
            // create the columns above.
            object[] values = new object[properties.Count];
            foreach (T item in list)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = properties[i].GetValue(item);
                }
                table.Rows.Add(values);
            }
            return table;
        }

        /// <summary>
        /// 计算两个时间相差的小时数
        /// </summary>
        /// <param name="str1"></param>
        /// <param name="str2"></param>
        /// <returns></returns>
        public static double GetTimeSpan(string str1, string str2)
        {
            try
            {
                // An unparsable string leaves DateTime.MinValue, so one bad input gives a very
                // large result instead of an error. For times on the same day, "08:00" to "10:30"
                // gives 2.5, and a later str1 gives a negative number.
                DateTime.TryParse(str1, out DateTime dt1);
                DateTime.TryParse(str2, out DateTime dt2);
                TimeSpan ts = dt2 - dt1;
                return ts.TotalHours;
            }
            catch (Exception)
            {
            }
            return 0;
        }
    }
}
