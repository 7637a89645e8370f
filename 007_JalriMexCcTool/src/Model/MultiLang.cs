/*
 * Holds key/value text pairs as a list of Lang entries.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalriMex.CcTool.Model
{
    public class MultiLang
    {
        public List<Lang> langs = new List<Lang>();
    }

    /// <summary>
    /// Each Property attribute here describes a grid column 50 wide and centre-aligned, named after
    /// its property.
    /// </summary>
    public class Lang
    {
        /// <summary>
        /// Key
        /// </summary>
        [Property("key", 50, DataGridViewContentAlignment.MiddleCenter)]
        public string key { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        [Property("value", 50, DataGridViewContentAlignment.MiddleCenter)]
        public string value { get; set; }
    }
}
