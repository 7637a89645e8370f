using System;

namespace Model
{
	/// <summary>
	/// 快捷键
	/// </summary>
	[Table("ts_key")]
	[Serializable]
    [System.Diagnostics.DebuggerDisplay("id = {id}")]
	public class Ts_Key
	{
		/// <summary>
		/// id快捷键
		/// </summary>
		[Model.Property(false, true)] public string id { get; set; }

        /// <summary>
		/// 快捷键编码
		/// </summary>
        [Model.Property(DbIgnore.InsertAndUpdate)] public string id_key { get; set; }
        /// <summary>
		/// 快捷键名称
		/// </summary>
		public string mc { get; set; }

        /// <summary>
		/// 函数名称
		/// </summary>
		public string funcname { get; set; }
        
		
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
