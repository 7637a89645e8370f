namespace Model
{
	/// <summary>
	/// 会员充值流水(增加次表，因为可能后期会有提现，而会员流水账是为了交易流程的汇总所以不做更改)
	/// </summary>
	public class Tz_Hy_Czflow
	{
		/// <summary>
		/// 交易流水号
		/// </summary>
		public string dh { get; set; }
		
		/// <summary>
		/// 交易交易时间
		/// </summary>
		public string rq { get; set; }
		
		/// <summary>
		/// 交易的门店
		/// </summary>
		public string id_shop { get; set; }

        /// <summary>
		/// 充送类型
		/// </summary>
		public string id_lsjb { get; set; }

        /// <summary>
		/// 支付方式(可能会有转卡、转账情况 内部类型)
		/// </summary>
		public string id_pay { get; set; }

        /// <summary>
		/// 支付方式类型(0权益1理财2其他)
		/// </summary>
		public int flag_pay_type { get; set; }

        /// <summary>
		/// 会员编码
		/// </summary>
		public string id_hy { get; set; }

        /// <summary>
		/// 交易金额
		/// </summary>
		public decimal je { get; set; }

        /// <summary>
		/// 交易赠送金额
		/// </summary>
		public decimal je_zs { get; set; }

        /// <summary>
		/// 备注
		/// </summary>
		public string bz { get; set; }

        /// <summary>
		/// 开单人用于计算业绩
		/// </summary>
		public string id_create { get; set; }

        /// <summary>
		/// 开单日期
		/// </summary>
		public string rq_create { get; set; }

        /// <summary>
		/// 经办人用于计算提成
		/// </summary>
		public string id_jbr { get; set; }
		
    }
}
