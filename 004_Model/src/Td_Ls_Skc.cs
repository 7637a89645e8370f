using System;
using System.Diagnostics;

namespace Model
{
	/// <summary>
	/// Object representation of the <c>td_ls_skc</c> table.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("id = {id}")]
	[Table("td_ls_skc")]
	public class Td_Ls_Skc
	{
        public string id_shop { get; set; }
        /// <summary>
        /// The properties match Td_Pos_Sk and Td_Ls_Sk in name and type, but id has no
        /// Property(false, true) attribute. A copy by property name works only while the three
        /// lists stay the same.
        /// </summary>
        public string id { get; set; }
        public string id_bill { get; set; }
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
        #region Constructors

        #endregion

        #region Methods and Properties
        #endregion
    }
    /// <summary>
    /// Adds pay_type_name to the payment properties. It stays null until set.
    /// </summary>
    public class Td_Ls_Skc_Query : Td_Ls_Skc
    {
        public string pay_type_name { get; set; }
    }
}
