/*
 * Plain holder of seven string properties with no logic; every value, including maxvalue and
 * minvalue, is text, so any numeric comparison would need parsing by the caller.
 */
namespace Model
{
    /// <summary>
    /// Authen:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class Authen
    {
        public string maxvalue
        { get; set; }
        public string minvalue
        { get; set; }
        public string bm
        { get; set; }
        public string mc
        { get; set; }
        public string version
        { get; set; }
        public string flag_type
        { get; set; }
        public string id_user
        { get; set; }
    }
}
