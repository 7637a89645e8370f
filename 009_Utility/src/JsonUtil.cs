/*
 * Converts between DataTable rows and JSON-style text, and reads or writes text files under the
 * application's base directory. DataTableToJson hand-builds an array of objects from a table,
 * ConvertToDataTable deserializes an array of objects back into a table, and the file methods join
 * the base directory, a folder and a file name by string concatenation. The methods are static and
 * share no state.
 */
using System.Text;
using System.Data;
using System.IO;
using Newtonsoft.Json;
using System;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

namespace Utility
{
    /// <summary>
    /// Json 帮助类
    /// </summary>
    public class JsonUtil
    {
        /// <summary>
        /// datatable转换Json字符串
        /// </summary>
        /// <param name="dt">datatable</param>
        /// <returns>json字符串</returns>
        public static string DataTableToJson(DataTable dt)
        {
            StringBuilder jsonBuilder = new StringBuilder();
            jsonBuilder.Append("[");
            // Each row becomes one object whose keys are column names and whose values are cell
            // text, both wrapped in single quotes.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (i != 0) jsonBuilder.Append(",");
                jsonBuilder.Append("{");
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    jsonBuilder.Append("\'");
                    jsonBuilder.Append(dt.Columns[j].ColumnName);
                    jsonBuilder.Append("\':\'");
                    // Backslashes are doubled and both quote characters are removed, e.g. O'Neil
                    // is written as ONeil; column names are written as they stand.
                    jsonBuilder.Append(dt.Rows[i][j].ToString().Replace("\\", "\\\\").Replace("\"", "").Replace("'", ""));
                    jsonBuilder.Append("\',");
                }
                jsonBuilder.Remove(jsonBuilder.Length - 1, 1);
                jsonBuilder.Append("}");
            }
            jsonBuilder.Append("]");
            return jsonBuilder.ToString();
        }

        /// <summary>
        /// 将JSON字符串转换为DataTable
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static DataTable ConvertToDataTable(string json)
        {
            // Any parse or conversion failure is passed on to the caller, so a partial table is
            // never returned as if it were whole.
            DataTable dataTable = new DataTable();  //实例化
            try
            {
                JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();

                // Lifts the serializer's default length limit so large inputs are not rejected for
                // size.
                javaScriptSerializer.MaxJsonLength = Int32.MaxValue; //取得最大数值
                ArrayList arrayList = javaScriptSerializer.Deserialize<ArrayList>(json);
                if (arrayList.Count > 0)
                {
                    // Each element must be a JSON object, which the serializer returns as a
                    // Dictionary<string, object>; any other element makes this cast throw.
                    foreach (Dictionary<string, object> dictionary in arrayList)
                    {
                        // An empty object stops reading and returns the rows added so far.
                        if (dictionary.Keys.Count<string>() == 0)
                        {
                            return dataTable;
                        }
                        //Columns
                        if (dataTable.Columns.Count == 0)
                            foreach (string key in dictionary.Keys)
                            {
                                // Columns and their types come from the first object only, e.g.
                                // {"id":1} makes id an Int32 column; a null there gives an object
                                // column.
                                dataTable.Columns.Add(key, dictionary[key] == null ? typeof(object) : dictionary[key].GetType());
                            }

                        //Rows
                        DataRow dataRow = dataTable.NewRow();
                        foreach (string key in dictionary.Keys)
                        {
                            // Later objects may use only those keys, with values convertible to
                            // the column types, or the assignment throws; nulls are stored as
                            // DBNull.
                            dataRow[key] = dictionary[key] ?? DBNull.Value;
                        }
                        dataTable.Rows.Add(dataRow); //循环添加行到DataTable中
                    }
                }
            }
            catch { throw; }
            return dataTable;
        }

        /// <summary>
        /// 读取程序目录下 filepath + filename 的文本，文件不存在时返回 null
        /// </summary>
        public static string Readjson(string filepath, string filename)
        {
            // filepath needs its own trailing separator, e.g. "cfg\" plus "a.json", because the
            // parts are joined by concatenation.
            string path = AppDomain.CurrentDomain.BaseDirectory + filepath + filename;
            if (!File.Exists(path))
            {
                return null;
            }
            return File.ReadAllText(path);
        }

        public static string Readjson_report(string filepath,string filename)
        {
            string date_rep = AppDomain.CurrentDomain.BaseDirectory + filepath + filename;
            if (!File.Exists(date_rep))
            {
                // If the file is not under filepath, the base directory alone is tried; if neither
                // exists the result is an empty string, not null as in Readjson.
                date_rep = AppDomain.CurrentDomain.BaseDirectory + filename;
                if (!File.Exists(date_rep))
                {
                    return "";
                }
            }
            using (StreamReader re = File.OpenText(date_rep))
            {
                using (JsonTextReader reader = new JsonTextReader(re))
                {
                    // The text is parsed with Json.NET and returned re-serialized, so malformed
                    // JSON throws and valid JSON comes back indented.
                    var o = JToken.ReadFrom(reader);
                    return o.ToString();
                }
            }
        }

        public static void Writejson(string filepath, string filename,string jsonstr)
        {
            try
            {
                string date_rep = string.Empty;
                if(filepath != "")
                {
                    date_rep = AppDomain.CurrentDomain.BaseDirectory + filepath;
                }
                else
                {
                    date_rep = AppDomain.CurrentDomain.BaseDirectory;
                }
                // File.Exists is false for a directory, so CreateDirectory runs on every call; it
                // has no effect when the directory already exists.
                if (!File.Exists(date_rep))
                {
                    Directory.CreateDirectory(date_rep);
                }
                date_rep += filename;
                
                // FileMode.Create replaces any existing file with jsonstr; any exception in this
                // block is caught and discarded, so a failed write returns normally.
                var fs = new FileStream(date_rep, FileMode.Create, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs);
                string a = jsonstr;
                sw.Write(a);//开始写入值
                sw.Flush();
                sw.Close();
                fs.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
