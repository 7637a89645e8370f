/*
 * Converts lists of model objects into a DataTable and then into one dictionary per row, and reads
 * Description attributes from enum values. GetData chains ToDataTable with the property metadata
 * from the base class's GetModelAttribute. It keeps only visible properties and keys each value by
 * the translated display name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using static JalriMex.CcTool.Model.Enums;
using System.Reflection;

namespace JalriMex.CcTool.Utility
{
    public class ReflectUtil : System.Windows.Utility.ReflectUtil
    {
        /// <summary>
        /// 将集合类转换成DataTable
        /// </summary>
        /// <param name="array">集合</param>
        /// <returns></returns>
        public static DataTable ToDataTable<T>(IEnumerable<T> array)
        {
            // 获得此模型的公共属性
            PropertyDescriptorCollection propertys = TypeDescriptor.GetProperties(typeof(T));

            //创建DataTable        
            DataTable table = new DataTable();

            //添加表头 
            for (int i = 0; i < propertys.Count; i++)
            {
                PropertyDescriptor property = propertys[i];
                Type type = property.PropertyType;

                // DataColumn cannot take a Nullable<T> type, so an int? property becomes an int
                // column.
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    type = type.GetGenericArguments()[0];
                }

                table.Columns.Add(property.Name, type);
            }

            //创建新行并添加每一行  
            object[] values = new object[propertys.Count];
            foreach (T item in array)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    //获取列值
                    values[i] = propertys[i].GetValue(item);
                }
                // One values array is reused for every item. Rows.Add copies the values into the
                // new row, so refilling the array on the next pass does not alter earlier rows.
                table.Rows.Add(values);
            }
            return table;
        }

        public static List<Dictionary<string, object>> GetData<T>(List<T> list)
        {
            var propertyAttributes = GetModelAttribute<T>();
            DataTable table = ToDataTable(list);
            List<Dictionary<string, object>> data = new List<Dictionary<string, object>>();

            foreach (DataRow row in table.Rows)
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                foreach (KeyValuePair<PropertyInfo, System.Windows.Forms.Model.PropertyAttribute> kp in propertyAttributes)
                {
                    // Only properties marked Visible become keys. Two visible properties whose
                    // names translate to the same text make Dictionary.Add throw an
                    // ArgumentException.
                    if(kp.Value.Visible)
                        dict.Add(kp.Value.Name.ToLang(), row[kp.Key.Name]);
                }
                data.Add(dict);
            }
            return data;
        }

        public static string GetDescription<T>(T value)
        {
            // T must be an enum type, or Enum.GetName throws. A value with no named member, such
            // as a combination of flags, gets a null name and the method returns null. It also
            // returns null when the member has no DescriptionAttribute.
            Type type = value.GetType();
            string name = Enum.GetName(type, value);
            if (name != null)
            {
                FieldInfo field = type.GetField(name);
                if (field != null)
                {
                    DescriptionAttribute attr = Attribute.GetCustomAttribute(
                        field, typeof(DescriptionAttribute), false) as DescriptionAttribute;

                    if (attr != null)
                    {
                        return attr.Description;
                    }
                }
            }
            return null;
        }
    }
}
