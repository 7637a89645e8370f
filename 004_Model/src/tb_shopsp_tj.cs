namespace Model
{
    /// <summary>
    /// 商品招商对象类
    /// </summary>
    public class tb_shopsp_tj
    {
        /// <summary>
        /// 模板店铺
        /// </summary>
        public string id_shop {get; set;}

        /// <summary>
        /// 模板母商户
        /// </summary>
        public string id_masteruser {get; set;}

        /// <summary>
        /// 模板母商户
        /// </summary>
        public string id_user { get; set; }

        public string json_param { get; set; }

        /// <summary>
        /// The prices below are decimal?, so a missing price stays null rather than reading as 0.
        /// </summary>
        public string id_shopsp { get; set; }

        /// <summary>
        /// 平台(中间)价
        /// </summary>
        public decimal? dj_ls { get; set; }

        /// <summary>
        /// 特供价
        /// </summary>
        public decimal? dj_hy { get; set; }

    }
}
