using Model;

namespace Utility
{
    /// <summary>
    /// 当前登录的用户和门店（登录验证通过后设置）
    /// </summary>
    public class LogonModel
    {
        /// <summary>
        /// 当前用户
        /// </summary>
        public static Tb_User user;

        /// <summary>
        /// 当前门店
        /// </summary>
        public static Tb_Shop shop;
    }
}
