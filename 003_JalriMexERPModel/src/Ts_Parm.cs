using System;

namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 系统参数
    /// </summary>
    [Serializable]
    [Table("ts_parm")]
    public class Ts_Parm
    {

        /// <summary>
        /// uuid
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        public string version { get; set; }

        /// <summary>
        /// 参数代码
        /// </summary>
        public string parmcode { get; set; }

        /// <summary>
        /// 参数名称
        /// </summary>
        public string parmname { get; set; }

        /// <summary>
        /// 参数值
        /// </summary>
        public string parmvalue { get; set; }


    }
}
