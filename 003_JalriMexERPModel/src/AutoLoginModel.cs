namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 自动登录
    /// </summary>
    public class AutoLoginModel
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string Usercode { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 窗体名称值
        /// </summary>
        public string FrmName { get; set; }
    }
}
