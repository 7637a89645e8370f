namespace Model
{
    /// <summary>
    /// 门店注册返回信息（ShopRegister 接口的 Data）
    /// </summary>
    public class ShopRegister
    {
        public string id_masteruser { get; set; }
        public string id_shop { get; set; }
        public string id_shop_master { get; set; }
        public string id_cyuser { get; set; }
        /// <summary>
        /// 门店编码
        /// </summary>
        public string bm { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string mc { get; set; }
        public string ticket { get; set; }
        /// <summary>
        /// 业务服务地址
        /// </summary>
        public string appserviceadress { get; set; }
        /// <summary>
        /// 数据交换地址
        /// </summary>
        public string data_url { get; set; }
        /// <summary>
        /// 图片服务地址
        /// </summary>
        public string picserviceadress { get; set; }
        /// <summary>
        /// 服务器时间
        /// </summary>
        public string date_now { get; set; }
        public string init_date { get; set; }
        /// <summary>
        /// 门店识别号
        /// </summary>
        public int discern_no { get; set; }
        public int version { get; set; }
        public int flag_state { get; set; }
        /// <summary>
        /// 数据交换方式
        /// </summary>
        public string down_uploadpostype { get; set; }
    }
}
