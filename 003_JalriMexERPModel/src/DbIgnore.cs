namespace JalriMex.ERP.Model
{
    /// <summary>
    ///  SQL 语句操作类型控制   Insert  Update
    /// </summary>
    public enum DbIgnore
    {
        /// <summary>
        /// No means the field is written by both inserts and updates.
        /// </summary>
        No,
        Insert,
        Update,
        /// <summary>
        /// InsertAndUpdate leaves the field out of both inserts and updates.
        /// </summary>
        InsertAndUpdate
    }
}
