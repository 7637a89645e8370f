using System;

namespace Model
{
	/// <summary>
	/// 商品快捷键
	/// </summary>
	[Table("ts_sp_key")]
	[Serializable]
    [System.Diagnostics.DebuggerDisplay("id = {id}")]
	public class Ts_Sp_Key
	{
		/// <summary>
		/// 编号
		/// </summary>
		[Model.Property(false, true)] public string id { get; set; }

        /// <summary>
		/// 排序
		/// </summary>
		public int sort_id { get; set; }

        /// <summary>
		/// 商品编码
		/// </summary>
		public string id_sp { get; set; }

		/// <summary>
		/// 条码
		/// </summary>
		public string barcode { get; set; }

        /// <summary>
		/// 单位
		/// </summary>
		public string dw { get; set; }

        /// <summary>
		/// 键名称
		/// </summary>
		public string key_name { get; set; }

        /// <summary>
		/// 创建日期
		/// </summary>
		public string rq_create { get; set; }

        /// <summary>
        /// 创建编号
        /// </summary>
        public string edit_create { get; set; }
    }

    /// <summary>
    /// Shortcut row for display, adding product name and retail price. select_check starts false,
    /// and its image is set separately from it.
    /// </summary>
    public class Ts_Sp_Key_Query : Ts_Sp_Key
    {
        /// <summary>
        /// 商品名称
        /// </summary>
        public string mc { get; set; }

        /// <summary>
        /// 零售价
        /// </summary>
        public decimal dj_ls { get; set; }

        /// <summary>
        /// 选中
        /// </summary>
        public bool select_check { get; set; } = false;

        /// <summary>
        /// 选中状态
        /// </summary>
        public System.Drawing.Image flag_select_checkImg { get; set; }
    }

    /// <summary>
    /// Reduced shortcut with only product code, key name and sort order. It carries no id, so it
    /// cannot be matched back to a Ts_Sp_Key row by key.
    /// </summary>
    public class SpShortKey     //精简版sp_key
    {
        /// <summary>
        /// 商品编码
        /// </summary>
        public string id_sp { get; set; }

        /// <summary>
        /// 键名称
        /// </summary>
        public string key_name { get; set; }
        /// <summary>
		/// 排序
		/// </summary>
		public int sort_id { get; set; }
    }
}
