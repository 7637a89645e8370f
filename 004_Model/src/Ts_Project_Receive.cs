using System;

namespace Model
{
	/// <summary>
	/// 数据接收处理表(客户端代码不能判断主键 不能使用插入主键自动变更)
	/// </summary>
	[Table("ts_project_receive")]
	[Serializable]
	public class Ts_Project_Receive
	{
		/// <summary>
		/// 表名称
		/// </summary>
		public string table_name { get; set; }

        /// <summary>
		/// 表中文名称
		/// </summary>
		public string table_mc { get; set; }

        /// <summary>
		/// EX语句(表名=表别名)然后导入的表关联查询条件
        /// 如a=a,b=c a.dh=b.dh,
		/// </summary>
		public string ex_sql { get; set; }

        /// <summary>
		/// 导入字段
		/// </summary>
		public string im_column { get; set; }

        /// <summary>
		/// 来源表名组
		/// </summary>
		public string im_from { get; set; }
		/// <summary>
		/// 来源表过滤条件
		/// </summary>
		public string im_filter { get; set; }

        /// <summary>
		/// 关联语句，更新表x表名=e表名
        /// A表dh、B表dh 则x.dh=e.dh
		/// </summary>
		public string link_table { get; set; }

        /// <summary>
		/// 更新表
		/// </summary>
        
		public string update_table { get; set; }

        /// <summary>
		/// 排序号
		/// </summary>
		public string sort_id { get; set; }

    }
}
