/*
 * Marks a class with a table name string, read back through TableName. AttributeUsage limits it to
 * classes, one per class, inherited by subclasses.
 */
using System;

namespace Model
{
    /// <summary>
    /// 表名特性
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
    public class TableAttribute : Attribute
    {
        public TableAttribute(string _tableName)
        {
            TableName = _tableName;
        }
        /// <summary>
        /// 表名
        /// </summary>
        public string TableName { get; set; }
    }
}
