/*
 * MultiLang holds a list of Lang pairs; langs is a public field initialised to an empty list, so
 * it is not null on a new instance. Lang tags key and value with the Property attribute, and
 * Lang_Query inherits both and adds an int xh.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Model
{
    /// <summary>
    /// 多国语言
    /// </summary>
    public class MultiLang

    {
        public List<Lang> langs = new List<Lang>();
    }

    /// <summary>
    /// 单国语言
    /// </summary>
    public class Lang
    {
        // 等同于value
        [Property("key", 50, DataGridViewContentAlignment.MiddleCenter, false)]
        public string key { get; set; }
        // 等同于locale
        [Property("value", 50, DataGridViewContentAlignment.MiddleCenter, false)]
        public string value { get; set; }
    }

    /// <summary>
    /// 单国语言
    /// </summary>
    public class Lang_Query : Lang
    {
        /// <summary>
        /// 序
        /// </summary>
        public int xh { get; set; }

    }
}
