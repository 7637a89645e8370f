namespace Model
{
    /// <summary>
    /// 老规则，计量单位
    /// </summary>
    public class tb_dw
    {
        /// <summary>
        /// 单位名称
        /// </summary>
        public string dw { get; set; }
    }
}
