namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 门店商品品牌管理表
    /// </summary>
    public class Tb_PP
    {
        /// <summary>
        /// 主用户
        /// </summary>
        public string id_masteruser { get; set; } = "";
        /// <summary>
        /// 品牌编码
        /// </summary>
        public string id { get; set; } = "";
        /// <summary>
        /// 品牌编码
        /// </summary>
        public string bm { get; set; } = "";
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string mc { get; set; } = "";
        /// <summary>
        /// 备注
        /// </summary>
        public string bz { get; set; } = "";
        /// <summary>
        /// 建档人
        /// </summary>
        public string id_create { get; set; }
        /// <summary>
        /// 建档日期
        /// </summary>
        public string rq_create { get; set; }
        /// <summary>
        /// 修改人
        /// </summary>
        public string id_edit { get; set; }
        /// <summary>
        /// 修改日期
        /// </summary>
        public string rq_edit { get; set; }
        /// <summary>
        /// 删除标志，1=删除，0=不删除
        /// </summary>
        public int flag_delete { get; set; }
        /// <summary>
        /// 时间戳，判断修改，防止并发
        /// </summary>
        public string nlast { get; set; }
        /// <summary>
        /// 品	牌	表	id	,	用	于	识	别	通	用	品	牌
        /// </summary>
        public string id_pp_ext { get; set; }
    }
}
