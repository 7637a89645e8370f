namespace Model
{
    /// <summary>
    /// Each member's value is its size number, so casting to int gives the size directly, for
    /// example Normal to 9.
    /// </summary>
    public enum FontSize
    {
        /// <summary>
        /// 超小号，4
        /// </summary>
        micro = 4,

        /// <summary>
        /// 小号，6
        /// </summary>
        Small = 6,
        /// <summary>
        /// 普通，9
        /// </summary>
        Normal = 9,
        /// <summary>
        /// 中号，12
        /// </summary>
        Medium = 12,
        /// <summary>
        /// 大号，14
        /// </summary>
        Large = 14,
        /// <summary>
        /// 特大号，20
        /// </summary>
        Huge = 20
    }

}
