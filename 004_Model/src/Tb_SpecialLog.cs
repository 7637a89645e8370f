using System;

namespace Model
{
    /// <summary>
    /// 特別操作日志
    /// 对应表名：tb_special_log
    /// 创建时间：2016-12-05 10:09:58
    /// </summary>
    [Serializable]
    [Table("tb_special_log")]
    public class Tb_SpecialLog
    {
        /// <summary>
        /// flag_operate is an int and reads 0 when unset. Below it, je_ys is nullable so a missing
        /// amount stays null, and the id fields start as string.Empty so they read as empty text,
        /// not null.
        /// </summary>
        public int flag_operate { get; set; }

        /// <summary>
        /// rq_create has no initializer and stays null until set, unlike the id fields at the end.
        /// </summary>
        public string rq_create { get; set; }

        /// <summary>
        /// [Default:null]
        /// </summary>
        public string id_bill { get; set; }

        /// <summary>
        /// [Default:null]
        /// </summary>
        public string dh { get; set; }



        /// <summary>
        /// [Default:null]
        /// </summary>
        public decimal? je_ys { get; set; }

        /// <summary>
        /// [Default:null]
        /// </summary>
        public string id_sp { get; set; }

        /// <summary>
        /// [Default:null]
        /// </summary>
        public string sp_info { get; set; }

        /// <summary>
        /// [Default:null]
        /// </summary>
        public string before_operation_info { get; set; }

        /// <summary>
        /// [Default:null]
        /// </summary>
        public string after_operation_info { get; set; }

        /// <summary>
        /// [Default:null]
        /// </summary>
        public string version_pos { get; set; }

        /// <summary>
        /// [Default:0]
        /// </summary>
        public int source_pos { get; set; }

        /// <summary>
        /// [Default:'']
        /// </summary>
        public string id { get; set; } = string.Empty;

        /// <summary>
        /// [Default:'']
        /// </summary>
        public string id_shop { get; set; } = string.Empty;

        /// <summary>
        /// [Default:'']
        /// </summary>
        public string id_masteruser { get; set; } = string.Empty;

        /// <summary>
        /// [Default:'']
        /// </summary>
        public string id_user { get; set; } = string.Empty;

        /// <summary>
        /// [Default:'']
        /// </summary>
        public string id_lszd { get; set; } = string.Empty;
    }
}
