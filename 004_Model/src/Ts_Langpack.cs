using System;
using System.Diagnostics;

namespace Model
{
    /// <summary>
    /// Maps to ts_langpack. The flags are ints, but rq_create, rq_edit and nlast are strings.
    /// Comparing or ordering by date therefore needs parsing first.
    /// </summary>
    [Serializable]
    [Table("ts_langpack")]
    [DebuggerDisplay("id = {id}")]
    public class Ts_Langpack
    {
        /// <summary>
        /// 默认值: uuid()
        /// </summary>

        [Property(false, true)]
        public string id { get; set; }

        /// <summary>
        /// language and name have no default noted, unlike the members below them.
        /// </summary>
        public string language { get; set; }

        public string name { get; set; }

        /// <summary>
        /// 默认值: NULL
        /// </summary>
        public string filename { get; set; }

        /// <summary>
        /// 默认值: 0
        /// </summary>
        public int flag_type { get; set; }

        /// <summary>
        /// 默认值: 0
        /// </summary>
        public int flag_state { get; set; }

        /// <summary>
        /// 默认值: 0
        /// </summary>
        public int flag_delete { get; set; }

        /// <summary>
        /// 默认值: NULL
        /// </summary>
        public string id_create { get; set; }

        /// <summary>
        /// 默认值: NULL
        /// </summary>
        public string rq_create { get; set; }

        /// <summary>
        /// 默认值: NULL
        /// </summary>
        public string id_edit { get; set; }

        /// <summary>
        /// 默认值: NULL
        /// </summary>
        public string rq_edit { get; set; }

        /// <summary>
        /// 默认值: NULL
        /// </summary>
        public string nlast { get; set; }
    }
}
