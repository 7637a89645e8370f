namespace System.Windows.Forms.Model
{
    /// <summary>
    ///  SQL 语句操作类型控制   Insert  Update
    /// </summary>
    public enum DbIgnore
    {
        /// <summary>
        /// 插入和更新都写入该字段
        /// </summary>
        No,
        /// <summary>
        /// 插入时不写
        /// </summary>
        Insert,
        /// <summary>
        /// 更新时不写
        /// </summary>
        Update,
        /// <summary>
        /// 插入和更新都不写
        /// </summary>
        InsertAndUpdate
    }
}
