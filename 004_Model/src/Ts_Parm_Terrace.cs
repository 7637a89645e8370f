using System.Diagnostics;

namespace Model
{
   
     /// <summary>
    ///参数值总部级
    /// </summary>
	[System.Serializable]
	[Table("ts_parm_terrace")]
	[DebuggerDisplay("id = {id}")]
    public class Ts_Parm_Terrace
    {
		
		
        /// <summary>
		///id
        /// </summary>        
		public string id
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
    }
}
