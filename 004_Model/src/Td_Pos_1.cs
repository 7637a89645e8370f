using System;
using System.Diagnostics;

namespace Model
{
	/// <summary>
	/// Object representation of the <c>td_pos_1</c> table.
	/// </summary>
    [Serializable]
	[DebuggerDisplay("id = {id}")]
	[Table("td_pos_1")]
	public class Td_Pos_1
	{
        /// <summary>
        /// Td_Pos_Hx_1 mirrors most of these fields, but it adds id_masteruser and uses
        /// Nullable&lt;decimal&gt; where this class uses decimal.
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
		public string dh { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string rq { get; set; }

        /// <summary>
		/// Nullable field
		/// </summary>
		public string id_bill_origin { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string id_lszd { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string id_lsjb { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string id_hy { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal zk { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_yhzd { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_yh_mxtotal { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_yh_total { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_ys_mxtotal { get; set; }
        /// <summary>
        /// je_mxtotal and je_ys_mxtotal are plain decimals that read 0 when unset, so 0 cannot be
        /// told apart from missing.
        /// </summary>
        public decimal je_mxtotal { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_ys { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_ss { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_zh { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal jf_sp_mxtotal { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal jf_yd_mxtotal { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string id_user { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string bz { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string rq_create { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string bm_djlx { get; set; }
        public string bm_djlx_origin { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public int flag_type { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string paihao { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_cl { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string id_jbr { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string softversion { get; set; }
        /// <summary>
        /// je_dabao_total and je_fy_ps have no counterpart on Td_Pos_Hx_1, so a copy into that
        /// packet by property name leaves them behind.
        /// </summary>
        public decimal je_dabao_total { get; set; }
        public decimal je_fy_ps { get; set; } //配送费用（需单独统计）
        [Property(DbIgnore.InsertAndUpdate)]
        public decimal je_dxq { get; set; }
        [Property(DbIgnore.InsertAndUpdate)]
        public string nodo { get; set; }
        [Property(DbIgnore.InsertAndUpdate)]
        public string pos { get; set; }
        [Property(DbIgnore.InsertAndUpdate)]
        public string sheetcode { get; set; }
        [Property(DbIgnore.InsertAndUpdate)]
        public string redis_coupons { get; set; }
        [Property(DbIgnore.InsertAndUpdate)]
        public string redis_ids { get; set; }
        
        #region Constructors

        #endregion

        #region Methods and Properties
        #endregion
    }
}
