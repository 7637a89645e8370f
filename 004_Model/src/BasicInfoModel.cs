namespace Model
{
    /// <summary>
    /// 会话基础信息
    /// </summary>
    public class BasicInfoModel
    {
        /// <summary>
        /// 商户Url
        /// </summary>
        public string busin_url { get; set; }

        /// <summary>
        /// 门店主键
        /// </summary>
        public string id_shop { get; set; }

        /// <summary>
        /// 门店名称
        /// </summary>
        public string mc_shop { get; set; }

        /// <summary>
        /// 门店编码
        /// </summary>
        public string bm_shop { get; set; }

        /// <summary>
        /// 门店主用户
        /// </summary>
        public string id_user_master { get; set; }

        /// <summary>
        /// 当前用户
        /// </summary>
        public string id_user { get; set; }

        /// <summary>
        /// 当前用户名称
        /// </summary>
        public string mc_user { get; set; }

        /// <summary>
        /// 收银员
        /// </summary>
        public string id_cyuser { get; set; }

        /// <summary>
        /// 行业标识
        /// </summary>
        public int flag_industry { get; set; }

        /// <summary>
        /// 商户主用户
        /// </summary>
        public string id_shop_master { get; set; }

        /// <summary>
        /// 调试用临时票据
        /// </summary>
        public string ticket { get; set; }

        // <summary>
        // 服务地址
        // </summary>
        public string appserviceadress { get; set; }

        // <summary>
        // 支撑服务地址 数据交互
        // </summary>
        public string data_url { get; set; }

        // <summary>
        //支撑服务 数据交互
        // </summary>
        public string pic_url { get; set; }

        /// <summary>
        /// 客户端版本号
        /// </summary>
        public string version { get; set; }

        // <summary>
        // 机器码
        // </summary>
        public string discern_no { get; set; }

        // <summary>
        // 服务器当前时间
        // </summary>
        public string date_now { get; set; }

        /// <summary>
        /// date_now and init_date are both strings, so any date arithmetic needs parsing with a
        /// known format. flag_industry is the only non-string member. id_user, id_cyuser,
        /// id_user_master and id_shop_master are separate fields and can hold different values.
        /// </summary>
        public string init_date { get; set; }
    }
}
