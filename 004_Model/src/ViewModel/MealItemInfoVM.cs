namespace Model.ViewModel
{
    /// <summary>
    /// Flat row joining a combo detail group to one of its products. group_id_sp is the parent item
    /// code and product_id_sp the child item code. sl is an int, so it holds whole quantities only,
    /// even for weighed items flagged by flag_gq.
    /// </summary>
    public class MealItemInfoVM
    {
        /// <summary>
		/// 明细编码
		/// </summary>
		public string group_id { get; set; }
       
        /// <summary>
		/// 套餐明细商品编码
		/// </summary>
		public string group_id_sp { get; set; }

        /// <summary>
        /// 明细坍扣名称
        /// </summary>
        public string group_mc { get; set; }

        /// <summary>
		///  0) 主商品 1默认 2必选 无论0,1,2都将会拆成n条数据处理销售
		/// </summary>
		public int flag_type { get; set; }

        /// <summary>
		/// 1限购选中(套餐限购)
		/// </summary>
		public int select_1 { get; set; }

        /// <summary>
		/// 1加价选中(一折起,每 ……折 之后加价 ……元/份。)
		/// </summary>
		public int select_2 { get; set; }

        /// <summary>
		/// 1设为系统客户消费必选商品
		/// </summary>
		public int flag_choose_xt { get; set; }

        /// <summary>
        /// Order at group level, kept apart from product_sort_id, which orders the product entries.
        /// </summary>
        public int sort_id { get; set; }
        
        /// <summary>
        /// 商品名称
        /// </summary>
        public string productName { get; set; }
        
        /// <summary>
		/// 商品编码(上面一个是母商品编码,此处是子商品编码)
		/// </summary>
		public string product_id_sp { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public string product_gg { get; set; }

        /// <summary>
		/// 排序编码
		/// </summary>
		public int product_sort_id { get; set; }

        /// <summary>
		/// 虚拟商品编码
		/// </summary>
		public string id_xtsp { get; set; }

        /// <summary>
		/// 明细编码编码
		/// </summary>
		public string product_id { get; set; }

        /// <summary>
		/// 0可拆分,1不可拆分
		/// </summary>
		public int flag_must { get; set; }

        /// <summary>
		/// 1称重单品
		/// </summary>
		public int flag_gq { get; set; }
        /// <summary>
        /// 销售数量信息
        /// </summary>
        public int sl { get; set; }
    }
}
