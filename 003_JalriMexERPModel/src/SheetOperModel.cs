namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 类型：实体类
    /// 类名称：SheetOperModel
    /// 功能描述：单据操作通用model
    ///</summary>
    public class SheetOperModel
    {
        /// <summary>
        /// uuid
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 单据编号
        /// </summary>
        public string dh { get; set; }
    }
}
