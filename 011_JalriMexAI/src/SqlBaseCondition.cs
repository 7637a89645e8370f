/*
 * Carries a condition string fixed at construction. Only subclasses can change it, through the
 * protected setter, and ToDynamicParameters rejects it as a parameter value.
 */
using System.Collections.Generic;

namespace JalriMex.AI
{
    /// <summary>
    /// 不推荐，一般情况请直接用原生的SQL编写;(1)支持三种参数化方式：1)KeyValuePair,2)匿名对象,3)特定的List：（key、opt、value）(2)只支持MySql和MsSql；(3)能够支持IN (限制：条件数组之间只能使用And连接)
    /// </summary>
    public class SqlBaseCondition
    {
        public SqlBaseCondition(string sqlOpt)
        {
            this.SqlOpt = sqlOpt;
        }

        /// <summary>
        /// 只读，条件语句，使用## 作为间隔符
        /// </summary>
        public string SqlOpt { get; protected set; }
    }
}
