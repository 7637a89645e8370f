/*
 * Holds an account name and its password, with no behaviour of its own.
 */
namespace JalriMex.EDI.Model
{
    public class EmailModel
    {
        /// <summary>
        /// 帐号
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Pwd { get; set; }
    }
}
