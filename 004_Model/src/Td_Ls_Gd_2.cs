using System;
using System.Diagnostics;

namespace Model
{
	/// <summary>
	/// Object representation of the <c>td_ls_gd_2</c> table.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("id = {id}")]
	[Table("td_ls_gd_2")]
	public class Td_Ls_Gd_2
	{
        /// <summary>
        /// The key properties id_shop, id, id_bill and xh have the same names and types as on
        /// Td_Pos_2, so values copied by property name line up between the two classes.
        /// </summary>
        public string id_shop { get; set; }
        /// <summary>
        /// Unlike Td_Pos_2.id, this id carries no Property(false, true) attribute, so whatever that
        /// attribute drives does not apply here.
        /// </summary>
        public string id { get; set; }
        public string id_bill { get; set; }
        /// <summary>
        /// xh is a plain int here. Td_Pos_Hx_2 uses a Nullable&lt;int&gt; named sort_id instead, so
        /// a copy by property name leaves that field unset.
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
        /// Like every decimal property here, it reads 0 when unset, so a 0 cannot be told apart
        /// from a missing value.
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
        public string bz { get; set; }
        public string id_timecard { get; set; }
        public decimal dj_tj { get; set; }
        /// <summary>
        /// These flags are ints, so values other than 0 and 1 are representable and nothing in this
        /// class rejects them.
        /// </summary>
        public int isprintlabeled { get; set; }
        public int flag_nojf { get; set; }
        /// <summary>
        /// flag_nozk is an ordinary persisted property here, whereas Td_Pos_2 marks its flag_nozk
        /// with DbIgnore.InsertAndUpdate.
        /// </summary>
        public int flag_nozk { get; set; }
        public int isczm { get; set; }
        /// <summary>
        /// taste is held as plain text. The structured Tastes type is a separate class, and nothing
        /// here converts between the two.
        /// </summary>
        public string taste { get; set; }
        public decimal dj_dabao { get; set; }
        public decimal je_dabao { get; set; }
        /// <summary>
        /// json_str belongs to this table class, while on the Td_Pos_2 side it exists only on
        /// Td_Pos_2_Query.
        /// </summary>
        public string json_str { get; set; }
        /// <summary>
        /// Nullable field
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public string mc { get; set; }
        #region Constructors

        #endregion

        #region Methods and Properties
        #endregion
    }
}
