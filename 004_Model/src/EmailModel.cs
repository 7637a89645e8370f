namespace Model
{
    /// <summary>
    /// 邮箱账号&秘密
    /// </summary>
    public class EmailModel
    {
        /// <summary>
        /// 账号
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Pwd { get; set; }
    }
}
