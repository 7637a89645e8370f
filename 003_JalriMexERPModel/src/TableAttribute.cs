/*
 * Maps a class to a database table name, as Ts_Parm and Ts_ParmShop use; a class carries at most
 * one, and subclasses inherit it.
 */
using System;

namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 类型：属性
    /// 属性名称：TableAttribute
    /// 功能描述：指定实体对应的数据表
    ///</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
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
