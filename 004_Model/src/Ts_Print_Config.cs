using System;

namespace Model
{
	/// <summary>
	/// 打印机配置信息表
	/// </summary>
	[Table("ts_print_config")]
	[Serializable]
    [System.Diagnostics.DebuggerDisplay("id = {id}")]
	public class Ts_Print_Config
	{
		/// <summary>
		/// 编号
		/// </summary>
		[Model.Property(false, true)] public string id { get; set; }

        /// <summary>
		/// 打印机名称
		/// </summary>
		public string name { get; set; }

        /// <summary>
		/// 驱动打印机名称
		/// </summary>
		public string printername { get; set; }

        /// <summary>
		/// 打印模式 1标签 2票据
		/// </summary>
		public int printtype { get; set; }

        /// <summary>
		/// 打印方式 1本地打印 2打印服务(推荐)
		/// </summary>
		public int printstyle { get; set; }

        /// <summary>
		/// 模板类型(ts_template_type.id)
		/// </summary>
		public int templatetype { get; set; }

        /// <summary>
		/// 商品小类编码(逗号分开)
		/// </summary>
		public string id_spfl { get; set; }

        /// <summary>
		/// 模板编号
		/// </summary>
		public string id_template { get; set; }

        /// <summary>
		/// 排序编号
		/// </summary>
		public int sort_id { get; set; }

        /// <summary>
		/// 删除标记 1已经删除
		/// </summary>
		public byte flag_delete { get; set; }

        /// <summary>
		/// 时间搓
		/// </summary>
		public long nalst { get; set; }

		/// <summary>
		/// 1删除
		/// </summary>
		public int flag_stop { get; set; }

        /// <summary>
		/// 总体大小(根据不同的打印机指令有所不同)
		/// </summary>
		public int size { get; set; }

        /// <summary>
		/// 函数固定格式(***)
		/// </summary>
		public string style { get; set; }

        /// <summary>
		/// 端口号
		/// </summary>
		public string port { get; set; }

        /// <summary>
		/// 参数
		/// </summary>
		public string Param { get; set; }

		/// <summary>
		/// 是否在线 添加
		/// </summary>
		[Model.Property(DbIgnore.InsertAndUpdate)] public int flag_online { get; set; }
        /// <summary>
		/// 打印份数
		/// </summary>
        public int print_count { get; set; } = 1;

    }

    /// <summary>
    /// Print config joined with the names of its category, template and area, for display only. The
    /// codes they name stay in the inherited id_spfl and id_template. print_count is inherited with
    /// a starting value of 1, so a row built here prints one copy unless the count is changed.
    /// </summary>
    public class Ts_Print_Config_Query : Ts_Print_Config
    {
        public int flag_pos { get; set; }
        /// <summary>
		/// 商品分类
		/// </summary>
		public string mc_spfl { get; set; }

        /// <summary>
        /// 模板名称
        /// </summary>
        public string mc_template { get; set; }

        /// <summary>
		/// 通道名称
		/// </summary>
		public string mc_area { get; set; }

    }
}
