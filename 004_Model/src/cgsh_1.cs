namespace Model
{
    /// <summary>
    /// Header of a purchase receipt. rq is a string, so its date format comes from the server.
    /// </summary>
    public class CgSh_1
    {
        /// <summary>
        /// 备注
        /// </summary>
        public string bz { get; set; }

        /// <summary>
        /// 合计金额
        /// </summary>
        public decimal je_mxtotal { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 作废标记
        /// </summary>
        public int flag_cancel { get; set; }

        /// <summary>
        /// 供应商ID
        /// </summary>
        public string id_gys { get; set; }

        /// <summary>
        /// 单号
        /// </summary>
        public string dh { get; set; }

        /// <summary>
        /// 店铺ID
        /// </summary>
        public string id_shop { get; set; }

        /// <summary>
        /// 供应商名称
        /// </summary>
        public string mc_gys { get; set; }

        /// <summary>
        /// 日期
        /// </summary>
        public string rq { get; set; }

        /// <summary>
        /// 仓库ID
        /// </summary>
        public string id_ck { get; set; }

        /// <summary>
        /// 仓库名称
        /// </summary>
        public string name_ck { get; set; }
    }
}
