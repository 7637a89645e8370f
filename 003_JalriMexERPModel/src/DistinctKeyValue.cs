namespace JalriMex.ERP.Model
{
    /// <summary>
    /// KV key-value 下拉查询专用
    /// </summary>
    public class DistinctKeyValue
    {
        /// <summary>
        /// Key of one dropdown entry; Text holds its paired value.
        /// </summary>
        public string Id { get; set; }

        public string Text { get; set; }

    }
}
