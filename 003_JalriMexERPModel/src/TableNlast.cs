namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 自增数据表
    /// </summary>
    public class TableNlast
    {

        /// <summary>
        /// 表名
        /// </summary>
        public string table { get; set; }

        /// <summary>
        /// 自增长值
        /// </summary>
        public long nlast { get; set; }

        /// <summary>
        /// 中文名称
        /// </summary>
        public string Name { get; set; }
    }
}
