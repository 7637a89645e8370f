namespace Model
{
	/// <summary>
	/// 余额充送循环赠送金额复合实体
	/// </summary>
	public class Ts_Parm_Shop_hy_czxf_rule_dd
	{
        /// <summary>
        /// 1是规则，2是固定金额
        /// </summary>
        public int flag_tag { get; set; }


        /// <summary>
        /// 满足所充值金额金额
        /// </summary>
        public decimal je_xf { get; set; }


        /// <summary>
        /// 满足所充值金额赠送的理财金额
        /// </summary>
        public decimal je_use { get; set; }

        /// <summary>
		/// 充送类型编号
		/// </summary>
		public string id_hyfl_interface { get; set; }
		
    }
}
