using System;

namespace Model
{
    /// <summary>
    /// flag_state is an Int32 where 0 means success. A record that never sets it therefore reads as
    /// a successful upload.
    /// </summary>
    [Serializable]
    [Table("tb_logupload")]
    [System.Diagnostics.DebuggerDisplay("id = {id}")]
    public class TB_LogUpload
    {
        /// <summary>
        /// This is the two-argument Property form, separate from the header-width-alignment form
        /// used on report rows.
        /// </summary>
        [Property(false, true)]
        public string id { get; set; }
        public string id_masteruser { get; set; }
        /// <summary>
        /// 登录名称
        /// </summary>
        public string username { get; set; }
        /// <summary>
        /// 商户编号
        /// </summary>
        public string id_shop { get; set; }
        /// <summary>
        /// 商户名
        /// </summary>
        public string shop_name { get; set; }
        /// <summary>
        /// 计算机名称
        /// </summary>
        public string computer  { get; set; }
        /// <summary>
        /// 计算机识别码
        /// </summary>
        public string id_computer { get; set; }
        /// <summary>
        ///开始日期 
        /// </summary>
        public string rq_begin { get; set; }
        /// <summary>
        /// 结束日期
        /// </summary>
        public string rq_end { get; set; }
        /// <summary>
        /// 上传状态 0-成功 1-失败 
        /// </summary>
        public Int32 flag_state { get; set; }
        /// <summary>
        /// 日志类型
        /// </summary>
        public string rz_lx { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>
        public Int32 flag_delete { get; set; }
        /// <summary>
        /// 本次上传时间
        /// </summary>
        public string rq_upload { get; set; }
        /// <summary>
        /// 产生日期
        /// </summary>
        public string rq_create { get; set; }
        /// <summary>
        /// 文件个数
        /// </summary>
        public Int64 nlast 
        { 
	        // The file count is held as Int64.
	        get;set; 
        }
        /// <summary>
        /// 文件目录
        /// </summary>
        public string file_path 
        { 
	        get;set; 
        }
        /// <summary>
        /// 操作系统
        /// </summary>
        public string os
        {
            get;
            set;
        }
        /// <summary>
        /// os and mac are strings with no initializer and are null until set.
        /// </summary>
        public string mac
        {
            get;
            set;
        }
    }
    /// <summary>
    /// FileAttr pairs a path with a file name. It has no constructor that sets them, so both start
    /// null.
    /// </summary>
    public class FileAttr
    {
		public string filepath
        { 
            get;
            set; 
        }
        public string filename
        { 
            get;
            set; 
        }
    }
}
