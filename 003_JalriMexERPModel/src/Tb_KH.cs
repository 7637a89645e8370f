namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 客户
    /// </summary>
    public class Tb_KH
    {
        /// <summary>
        /// uuid
        /// </summary>
        [Property(true)]
        public string id
        { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        [Property(Name = "名称", Width = 100)]
        public string mc
        { get; set; }

        /// <summary>
        /// 编码
        /// </summary> 
        [Property(Name = "编码", Width = 100)]
        public string bm
        { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        [Property(Name = "联系人", Width = 100)]
        public string lxr
        { get; set; }


        /// <summary>
        /// 电话
        /// </summary>
        [Property(Name = "电话", Width = 100)]
        public string tel
        { get; set; }


        /// <summary>
        /// 地址
        /// </summary>
         [Property(Name = "地址", Width = 100)]
        public string address
        { get; set; }
    }
}
