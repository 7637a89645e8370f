using System.Diagnostics;

namespace Model
{
	/// <summary>
    ///参数值镇级
    /// </summary>
	[System.Serializable]
	[Table("ts_parm")]
	[DebuggerDisplay("id = {id}")]
	
	public class Ts_Parm
    {
		
		
        /// <summary>
		///id
        /// </summary>        
		public string id
        { get; set; }
        
		/// <summary>
		///版本
        /// </summary>      
		public string version
		{ get; set; }
		/// <summary>
		///参数编码
        /// </summary>        
		public string parmcode
        { get; set; }
        
		
        /// <summary>
		///参数名称
        /// </summary>        
		public string parmname
        { get; set; }
        
		
        /// <summary>
		///参数值
        /// </summary>        
		public string parmvalue
        { get; set; }

        /// <summary>
        /// nlast_long is marked DbIgnore.InsertAndUpdate, unlike nlast below, so the two are
        /// handled separately.
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public string nlast_long { get; set; }

        /// <summary>
        /// nlast is a string here but a byte[] in Td_Sp_Tj_2.
        /// </summary>
        public string nlast { get; set; }
    }
}
