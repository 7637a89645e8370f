using System;

namespace Model
{
	/// <summary>
	/// 门店参数表
	/// </summary>
	[Table("ts_parm_shop")]
	[Serializable]
	public class Ts_Parm_Shop
	{
		/// <summary>
		/// 编号
		/// </summary>
		[Model.Property(false, true)] public string id { get; set; }

        /// <summary>
		/// 门店
		/// </summary>
		public string id_shop { get; set; }

        /// <summary>
		/// 版本
		/// </summary>
		public string version { get; set; }

        /// <summary>
		/// 参数代码(必须唯一)
		/// </summary>
		public string parmcode { get; set; }

        /// <summary>
		/// 参数名称
		/// </summary>
		public string parmname { get; set; }

        /// <summary>
		/// 参数值
		/// </summary>
		public string parmvalue { get; set; }

        /// <summary>
		/// 时间搓
		/// </summary>
		public string nlast { get; set; }

		/// <summary>
		/// 时间搓
		/// </summary>
		[Model.Property(DbIgnore.InsertAndUpdate)] public string nlast_long { get; set; }
    
    }
}
