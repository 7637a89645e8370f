using System;

namespace Model
{
	/// <summary>
	/// Adds id_jb and id_jbmx to Td_Ls_Jb_2. Both stay null until set.
	/// </summary>
	public 	class Td_Ls_Jb_2_Service: Td_Ls_Jb_2
	{
		#region Public Properties
		

		/// <summary>
		/// Nullable field
		/// </summary>
		public string id_jb { get; set; }

		/// <summary>
		/// Nullable field
		/// </summary>
		public string id_jbmx { get; set; }
		#endregion
	}
}
