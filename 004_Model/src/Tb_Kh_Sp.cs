namespace Model
{
    /// <summary>
    ///工作中心|供应商商品列表
    /// </summary>
    public class Tb_Kh_Sp
    {
        public string id { get; set; }

        /// <summary>
        /// Each row links one id_kh to one id_sp.
        /// </summary>
        public string id_kh { get; set; }

        public string id_sp { get; set; }

        /// <summary>
        /// 供货价
        /// </summary>
        public decimal dj_pf { get; set; }

        /// <summary>
        /// 默认值: getdate()
        /// </summary>
        public string rq_create { get; set; }

        /// <summary>
        /// 默认值: getdate()
        /// </summary>
        public string rq_edit { get; set; }

        /// <summary>
        /// flag_delete is a string, unlike the int flags elsewhere, so compare it as text.
        /// </summary>
        public string flag_delete { get; set; }
    }
}
