namespace Model
{
	/// <summary>
	/// 失败处理表
	/// </summary>
	public class Tz_Fail_Request
	{
		/// <summary>
		/// 编号
		/// </summary>
		public string id { get; set; }
		
		/// <summary>
		/// 单据号搓(退款 支付 调用有请求号 其他的加上req-前缀)
		/// </summary>
		public string dh { get; set; }
		

		/// <summary>
		/// 业务类型(会员、订单 暂时只包含这2个大类)
		/// </summary>
		public string type { get; set; }
		
		/// <summary>
		/// 会员编码
		/// </summary>
		public string id_hy { get; set; }
		
		/// <summary>
		/// 调用接口名称
		/// </summary>
		public string apiname { get; set; }
		
		/// <summary>
		/// 调用的Json
		/// </summary>
		public string jsonparm { get; set; }
		
		/// <summary>
		/// 尝试次数 最多10次
		/// </summary>
		public int trycount { get; set; }

		
		/// <summary>
		/// 用户编码
		/// </summary>
		public string id_user { get; set; }

        /// <summary>
        /// 日期
        /// </summary>
        public string rq_create { get; set; }
    }
}
