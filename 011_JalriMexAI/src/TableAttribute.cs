/*
 * Names the table a class maps to, as JALDETECModel does; it allows one per class and is inherited
 * by subclasses.
 */
using System;

namespace JalriMex.AI
{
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
