namespace Model
{
    /// <summary>
    /// 分页参数
    /// </summary>
    public class PageParameters
    {
        /// <summary>
        /// 页码（SQLite 从 0 开始）
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 每页条数
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 表名（空时取实体的表名）
        /// </summary>
        public string TableName { get; set; }
        /// <summary>
        /// 查询字段（空时为 *）
        /// </summary>
        public string ShowField { get; set; }
        /// <summary>
        /// 主键字段，默认排序
        /// </summary>
        public string KeyFiled { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public string OrderBy { get; set; }
        /// <summary>
        /// 子查询（作为 FROM 来源）
        /// </summary>
        public string Sql { get; set; }
    }
}
