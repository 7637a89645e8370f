using System;
using System.Diagnostics;

namespace Model
{
	/// <summary>
	/// Object representation of the <c>td_pos_sk</c> table.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("id = {id}")]
	[Table("td_pos_sk")]
	public class Td_Pos_Sk
	{
        /// <summary>
        /// id carries Property(false, true) here but not on Td_Ls_Sk below. flag_sk is a byte (0 to
        /// 255), so an unchecked cast from a wider int wraps: 300 becomes 44. Under checked
        /// arithmetic the same cast throws OverflowException.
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
		public string id_pay { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public byte flag_sk { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string dh_pay { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string dh_msf { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string dh_pay_msf { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string id_hy { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string membercard { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_ye { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string rq_create { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string id_yhq { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string bm_yhq { get; set; }
		[Property(DbIgnore.InsertAndUpdate)]
		public decimal je_hb { get; set; }
		[Property(DbIgnore.InsertAndUpdate)]
		public string mode_remark { get; set; }
		[Property(DbIgnore.InsertAndUpdate)]
		public int pay_kind { get; set; }
		[Property(DbIgnore.InsertAndUpdate)]
		public decimal zl { get; set; }
        #region Constructors

        #endregion

        #region Methods and Properties
        #endregion
    }
    /// <summary>
    /// Object representation of the <c>td_ls_sk</c> table.
    /// </summary>
	[Serializable]
	[DebuggerDisplay("id = {id}")]
	[Table("td_ls_sk")]
	public class Td_Ls_Sk
	{
        /// <summary>
        /// Same property names and types as Td_Pos_Sk, in the same order. A copy by property name
        /// moves every value only while a property added to one class is also added to the other.
        /// </summary>
        public string id_shop { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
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
		public string id_pay { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public byte flag_sk { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string dh_pay { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string dh_msf { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string dh_pay_msf { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string id_hy { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string membercard { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_ye { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string rq_create { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string id_yhq { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string bm_yhq { get; set; }
		[Property(DbIgnore.InsertAndUpdate)]
		public decimal je_hb { get; set; }
		[Property(DbIgnore.InsertAndUpdate)]
		public string mode_remark { get; set; }
		[Property(DbIgnore.InsertAndUpdate)]
		public int pay_kind { get; set; }
		[Property(DbIgnore.InsertAndUpdate)]
		public decimal zl { get; set; }
	}
}
