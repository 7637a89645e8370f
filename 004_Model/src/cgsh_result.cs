/*
 * Two-string result pairing a record id with its dh value.
 */
namespace Model
{
    /// <summary>
    /// 保存草稿返回的实体
    /// </summary>
    public class cgsh_result
    {
        public string id { get; set; }
        public string dh { get; set; }
    }
}
