/*
 * Maps a row through the Table attribute set to selfstore_config. It holds ids for the master user
 * and the shop, plus two non-nullable byte flags that start at 0.
 */
using System;
using System.Diagnostics;

namespace Model
{
    /// <summary>
    /// 自助机配置
    /// 对应表名：tb_selfstore_config
    /// 创建时间：2016-12-09 15:49:05
    /// </summary>
    [Serializable]
    [Table("selfstore_config")]
    [DebuggerDisplay("id = {id}")]
    public class Tb_SelfstoreConfig
    {
        public string id { get; set; }
        public string id_masteruser { get; set; }
        public string id_shop { get; set; }
        public byte flag_state { get; set; }
        public byte flag_delete { get; set; }

    }
}
