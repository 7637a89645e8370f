using Model;

namespace BLL
{
    /// <summary>
    /// 客显显示类型
    /// </summary>
    public enum CustomerDispiayType
    {
        /// <summary>
        /// 清屏
        /// </summary>
        Clear,
        /// <summary>
        /// 显示价格
        /// </summary>
        Price,
        /// <summary>
        /// 总计
        /// </summary>
        Total,
        /// <summary>
        /// 现收
        /// </summary>
        Recive,
        /// <summary>
        /// 找零
        /// </summary>
        Change,
    }
}
