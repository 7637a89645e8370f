/*
 * Builds a DataTable from a sequence: one column per property that TypeDescriptor reports for the
 * static type T, then one row per item. An empty sequence gives a table with columns and no rows.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace JalriMex.ERP.Utility
{
    public static class ListUtil
    {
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

            // One buffer is reused for every item; Rows.Add copies its values into the new row.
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
