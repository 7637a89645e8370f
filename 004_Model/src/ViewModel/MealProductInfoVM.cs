namespace Model.ViewModel
{
    /// <summary>
    /// A shop product as offered inside a combo, plus its choice state: isSelected, chosen
    /// quantity, default_sl, flag_must and tastes.
    /// </summary>
    public class MealProductInfoVM: Tb_Shopsp
    {
        public string imgPath { get; set; }

        /// <summary>
		/// 是否选中
		/// </summary>
		public bool isSelected { get; set; }
        
        /// <summary>
		/// 选中认为的数量
		/// </summary>
		public int quantity { get; set; }

        /// <summary>
        /// 口味做法
        /// </summary>
        public string tastes { get; set; }

        /// <summary>
        /// 是否必选
        /// </summary>
        public int flag_must { get; set; }

        /// <summary>
        /// 默认数量
        /// </summary>
        public int default_sl { get; set; }
    }
}
