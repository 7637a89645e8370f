using System;
namespace Model
{
    /// <summary>
    /// 广告表
    /// </summary>
    [Serializable]
    [Table("tb_advert")]
    [System.Diagnostics.DebuggerDisplay("id = {id}")]
    public class Tb_Advert
    {
        /// <summary>
        /// id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// sort_id and play_cs hold 0 on a new instance until they are set.
        /// </summary>
        public Int32 sort_id { get; set; }
        public string id_shop { get; set; }
        /// <summary>
        /// 广告类型 0-轮播广告 1-视频 2-图片 3-视讯
        /// </summary>
        public Byte flag_type { get; set; }
        /// <summary>
        /// filepath and filename are separate strings, and both are null until set.
        /// </summary>
        public string filepath { get; set; }
        /// <summary>
        /// 原路径文件名
        /// </summary>
        public string filename { get; set; }
        /// <summary>
        /// 开始日期
        /// </summary>
        public string rq_play_b
        {
            // The play dates and times are kept as strings, so nothing checks their format or
            // order on assignment. Parse them before comparing them as dates.
            get;
            set;
        }
        /// <summary>
        /// 结束日期
        /// </summary>
        public string rq_play_e
        {
            get;
            set;
        }
        /// <summary>
        /// 开始时间
        /// </summary>
        public string sj_play_b
        {
            get;
            set;
        }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string sj_play_e
        {
            get;
            set;
        }
        /// <summary>
        /// 播放次数
        /// </summary>
        public Int32 play_cs
        {
            // play_cs and play_sj default to 0 when unset.
            get;
            set;
        }
        /// <summary>
        /// 播放时间 {秒) 单张图片时间
        /// </summary>
        public Int32 play_sj { get; set; }
        /// <summary>
        /// 是否启用 {0/1}
        /// </summary>
        public Byte flag_state
        {
            get;
            set;
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string id_create { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string rq_create { get; set; }
        /// <summary>
        /// 删除标识 {0/1}
        /// </summary>
        public Byte flag_delete { get; set; }
        /// <summary>
        /// id_edit and rq_edit are plain strings and are null on a new row.
        /// </summary>
        public string id_edit { get; set; }
        public string rq_edit { get; set; }
    }
}
