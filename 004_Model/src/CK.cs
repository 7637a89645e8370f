namespace Model
{
    /// <summary>
    /// Warehouse. flag_state and flag_default are the strings "1" or "0", not numbers or booleans.
    /// </summary>
    public class Ck
    {
        /// <summary>
        /// 仓库ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 仓库名称
        /// </summary>
        public string mc { get; set; }
        public string id_masteruser { get; set; }
        /// <summary>
        /// 店铺ID
        /// </summary>
        public string id_shop { get; set; }
        /// <summary>
        /// 店铺名称
        /// </summary>
        public string mc_shop { get; set; }
        /// <summary>
        /// 状态 1有效 0无效
        /// </summary>
        public string flag_state { get; set; }
        /// <summary>
        /// 默认 1默认 0非默认
        /// </summary>
        public string flag_default { get; set; }
    }
}
