/*
 * Converts between DataTable rows and lists of objects by matching column names to public property
 * names through reflection. ToList fills a new T for each row, and ToDataTable builds one column
 * per property of T and one row per item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace JalriMex.CcTool.Utility
{
    public static class ListUtil
    {
        /// <summary>
        /// DataTable转对象
        /// </summary>
        public static List<T> ToList<T>(this DataTable dt) where T : class, new()
        {
            var list = new List<T>();
            string tempName = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {
                T t = new T();
                PropertyInfo[] propertyinfo = t.GetType().GetProperties();
                foreach (PropertyInfo pi in propertyinfo)
                {
                    tempName = pi.Name;
                    // Properties with no column of the same name are skipped.
                    if (dt.Columns.Contains(tempName))
                    {
                        Type type = pi.PropertyType;
                        // A DBNull cell is skipped, so the property keeps the value the
                        // constructor gave it; other values are converted to the property's type
                        // by ConvertUtil first.
                        if (dr[tempName] != DBNull.Value)
                        {
                            pi.SetValue(t, ConvertUtil.ToDestinationType(type, dr[tempName]), null);
                        }
                    }
                }
                list.Add(t);
            }
            return list;
        }

        /// <summary>
        /// 对象转DataTable
        /// </summary>
        public static DataTable ToDataTable<T>(this IEnumerable<T> array)
        {
            var pds = System.ComponentModel.TypeDescriptor.GetProperties(typeof(T));
            var tb = new DataTable();
            for (int i = 0; i < pds.Count; i++)
            {
                var pd = pds[i];
                var tp = pd.PropertyType;

                // A DataColumn cannot take a Nullable<T> type, so an int? property becomes an int
                // column.
                if (tp.IsGenericType && tp.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    tp = tp.GetGenericArguments()[0];
                }

                tb.Columns.Add(pd.Name, tp);
            }

            // One array is reused for every item; Rows.Add copies its values into the new row, so
            // later items do not change earlier rows.
            var values = new object[pds.Count];
            foreach (var item in array)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = pds[i].GetValue(item);
                }

                tb.Rows.Add(values);
            }

            return tb;
        }
    }
}
