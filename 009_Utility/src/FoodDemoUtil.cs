namespace Utility
{
    /// <summary>
    /// 演示版
    /// </summary>
    public class FoodDemoUtil
    {
        /// <summary>
        /// 是否以演示账号登录
        /// </summary>
        public static bool IS_DEMO_LOGIN { get; set; }
    }
}
