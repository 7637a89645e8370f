using Model;
using Utility;

namespace UI
{
    /// <summary>
    /// 登录信息：当前登录的收银员
    /// </summary>
    public class LoginController
    {
        /// <summary>
        /// 当前登录用户（登录验证成功后由 AuthenMgrBLL.VerifyUser 写入 LogonModel.user）
        /// </summary>
        public static Tb_User _user
        {
            get { return LogonModel.user; }
        }
    }
}
