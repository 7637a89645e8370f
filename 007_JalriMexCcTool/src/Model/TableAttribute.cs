/*
 * Defines a class-level attribute holding a table name, used once per class and inherited by
 * subclasses.
 */
using System;

namespace JalriMex.CcTool.Model
{
    /// <summary>
    /// Table 特性
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class TableAttribute : Attribute
    {
        public TableAttribute(string _tableName)
        {
            this.TableName = _tableName;
        }

        public string TableName { get; set; }
    }
}
