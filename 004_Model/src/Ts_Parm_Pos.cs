/*
 * Maps a ts_parm_pos row that holds one shop's parameter value together with its code, name,
 * description, edit style, type and visibility settings, all stored as strings; the debugger shows
 * each instance by its id.
 */
using System.Diagnostics;


namespace Model
{
   
     /// <summary>
    ///参数值pos级
    /// </summary>
	[System.Serializable]
	[Table("ts_parm_pos")]
	[DebuggerDisplay("id = {id}")]
    public class Ts_Parm_Pos
    {
		public string id_masteruser
        { get; set; }
        
		public string id
        { get; set; }
        /// <summary>
		///主账户
        /// </summary>        
		public string id_shop
        { get; set; }
        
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
		///值描述
        /// </summary>        
		public string parmdescribe
        { get; set; }
        
		
        /// <summary>
		///编辑类型
        /// </summary>        
		public string flag_editstyle
        { get; set; }
        
		
        /// <summary>
		///参数类型
        /// </summary>        
		public string flag_type
        { get; set; }
        
		/// <summary>
		/// Held as text, like every flag in this class, so it has to be parsed before any numeric
		/// comparison.
		/// </summary>
		public string flag_allowedit
        { get; set; }

        /// <summary>
        /// This is a string, so ordering by it directly is textual: "10" sorts before "9" unless
        /// the value is parsed to a number first.
        /// </summary>
        public string sort_id
        { get; set; }
        public string regex
        { get; set; }
        /// <summary>
        /// A string and not a bool, so any test against it compares text values.
        /// </summary>
        public string isvisible
        { get; set; }
        public string flag_updatetype
        { get; set; }
        /// <summary>
        ///0 启用编辑，1关闭编辑
        /// </summary>        
        public string flag_control_edit
        { get; set; }

		/// <summary>
		/// Unlike Ts_Parm, this class has no nlast_long companion marked DbIgnore.
		/// </summary>
		public string nlast
        { get; set; }
    }
}
