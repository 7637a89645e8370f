using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Model
{
    /// <summary>
    /// Object representation of the <c>td_pos_2</c> table.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("id = {id}")]
    [Table("td_pos_2")]
    public class Td_Pos_2
    {
        /// <summary>
        /// Only id_timecard has an initializer (string.Empty). The other strings start null and the
        /// decimals start at 0.
        /// </summary>
        public string id_shop { get; set; }

        /// <summary>
        /// Nullable field
        /// </summary>
        [Property(false, true)]
        public string id { get; set; }

        /// <summary>
        /// Nullable field
        /// </summary>
        public string id_bill { get; set; }

        /// <summary>
		/// Nullable field
		/// </summary>
		public int xh { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string id_shopsp { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string id_sp { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string dw { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal sl { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal dj { get; set; }

        /// <summary>
        /// dj_hy has no Nullable note, but like its neighbours it reads 0 when unset.
        /// </summary>
        public decimal dj_hy { get; set; }
        /// <summary>
		/// Nullable field
		/// </summary>
        public decimal dj_ls { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal zk { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_zk { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_yh { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_yh_total { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_yh_fp { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_ys { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal sl_cx { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string id_billcx { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string rulename_cx { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_yh_cx { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal sl_cx_zsz { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string id_billcx_zsz { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_yh_cx_zsz { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string rulename_cx_zsz { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal jf_sp { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal jf_yd { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string rq_create { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string bz { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
        public string id_timecard { get; set; } = string.Empty;


		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal dj_tj { get; set; }

        /// <summary>
        /// flag_nozk and flag_czfs carry DbIgnore.InsertAndUpdate, unlike the plain flag_nozk on
        /// Td_Ls_Gd_2.
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public int flag_nozk { get; set; }
        [Property(DbIgnore.InsertAndUpdate)]
        public int flag_czfs { get; set; }
        public decimal je_payyh_fp { get; set; } // 结算优惠分摊金额 
        public decimal tax_rate_out { get; set; } // 销项税率 
        public decimal je_tax { get; set; } // 不含税金额 
        /// <summary>
        /// taste is a plain string here. Tastes and MealItem below are separate types, and nothing
        /// here converts between them.
        /// </summary>
        public string taste { get; set; }
        public decimal dj_dabao { get; set; }
        public decimal je_dabao { get; set; }
    }

    /// <summary>
    /// sort_id is an int here but Nullable&lt;int&gt; on Td_Pos_Hx_2. json_str exists only on this
    /// query type, not on Td_Pos_2.
    /// </summary>
    public class Td_Pos_2_Query : Td_Pos_2
    {
        /// <summary>
        /// 排序号
        /// </summary>
        public int sort_id { get; set; }
        public string json_str { get; set; }
    }
    /// <summary>
    /// dzc_type is a string, so the codes in its comment compare as text, such as "0", and not as
    /// numbers.
    /// </summary>
    public class Td_Pos_2_Ext
    {
        /// <summary>
        /// 折扣标识
        /// </summary>
        public int flag_zk { get; set; }
        /// <summary>
        /// 单品促销标识
        /// </summary>
        public int flag_dj { get; set; }
        /// <summary>
        /// 捆绑促销标识
        /// </summary>
        public int flag_zs { get; set; }
        /// <summary>
        /// 插件类型 0:aj;1:openapi;2:iwantsoft;3:其他;4:手动插件
        /// </summary>
        public string dzc_type { get; set; }
        /// <summary>
        /// 促销编码
        /// </summary>
        public string plucode { get; set; }
        /// <summary>
        ///折扣描述
        /// </summary>
        public string zkm { get; set; }

        public string sp_cash_info { get; set; }
    }
    /// <summary>
    /// 口味数据包
    /// </summary>
    public class Tastes
    {
        /// <summary>
        /// Both lists start empty, so a new instance never has a null list. Taste.type is also a
        /// string, so "0" and "1" compare as text.
        /// </summary>
        public List<Taste> kw { get; set; } = new List<Taste>();
        public List<Taste> jl { get; set; } = new List<Taste>();
    }
    /// <summary>
    /// 单品
    /// </summary>
    public class MealItem
    {
        /// <summary>
        /// sp:名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 每次新增一个，默认1，手动修改该值
        /// </summary>
        public decimal sl { get; set; }
        /// <summary>
        /// gg, name, id_sp and id_group start null, while taste starts as an empty Tastes.
        /// </summary>
        public string gg { get; set; }
        /// <summary>
        /// sp:这是商品的ID，将来作备匹配之用
        /// </summary>
        public string id_sp { get; set; }
        /// <summary>
        /// sp:它用来清楚地标识那些组合在一起的商品。（ps如:7.50元=沙拉（蜂蜜芥末）[商品ID：123]+套餐饮品提升费用[商品ID：678]）
        /// </summary>
        public string id_group { get; set; }
        /// <summary>
        /// 单品口味数据包
        /// </summary>
        public Tastes taste { get; set; } = new Tastes();
    }
    /// <summary>
    /// 口味
    /// </summary>
    public class Taste
    {
        public string bm { get; set; }
        /// <summary>
        /// sp:它用来清楚地标识那些组合在一起的商品。
        /// </summary>
        public string groupid { get; set; }
        /// <summary>
        /// 口味类型  口味夹料  0  口味  1  夹料
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// 口味名称
        /// </summary>
        public string text { get; set; }
        /// <summary>
        /// 口味数量
        /// </summary>
        public decimal sl { get; set; }
        /// <summary>
        /// 口味金额
        /// </summary>
        public decimal je { get; set; }
    }

}
