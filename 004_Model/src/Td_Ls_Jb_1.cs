using System;

namespace Model
{
	/// <summary>
	/// Unlike the other table classes, this one has no Table, Serializable or DebuggerDisplay
	/// attribute.
	/// </summary>
	public 	class Td_Ls_Jb_1
	{
       public string id_shop  { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
       [Property(false, true)]
        public string id { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string rq { get; set; }
     

		/// <summary>
		/// Nullable field
		/// </summary>
		public string id_lszd { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string id_user { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string rq_firstbill { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string rq_lastbill { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_xs { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_xsth { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public int bs_xs { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public int bs_xsth { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_backup { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_cl { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public int flag_jb { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_cz { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public int bs_cz { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public decimal je_tk { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public int bs_tk { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string rq_create { get; set; }

        /// <summary>
        /// The je_* amounts are decimals and the bs_* counts are ints. Both read 0 until set, so 0
        /// cannot be told from missing.
        /// </summary>
        public decimal je_tiemcard { get; set; }
        public decimal je_hyuplevel { get; set; }
        public decimal je_hx { get; set; }

        public int bs_timecard { get; set; }

        public int bs_hyuplevel { get; set; }
        public int bs_hx { get; set; }
        public decimal je_yhtotal { get; set; }
        /// <summary>
        /// je_yhtotal_1 and je_yhtotal_2 carry DbIgnore.InsertAndUpdate while je_yhtotal does not.
        /// LsjbHead carries all three.
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public decimal je_yhtotal_1 { get; set; }
        [Property(DbIgnore.InsertAndUpdate)]
        public decimal je_yhtotal_2 { get; set; }
        public decimal je_tax_total { get; set; }
        /// <summary>
        ///   销售数量合计
        /// </summary>
        public decimal sl_sum { get; set; }
    }
}
