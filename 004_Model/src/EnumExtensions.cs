namespace Model
{
    /// <summary>
    /// 枚举取值
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// 电子秤条码类型的字符串值（与 dzc_type 比较）
        /// </summary>
        public static string Values(this Enums.EnumStr value)
        {
            return value.ToString();
        }
    }
}
