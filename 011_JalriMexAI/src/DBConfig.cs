/*
 * Builds the database connection string from the "Remember" section of the ini settings inherited
 * from BaseUtil, decrypting the stored password with EncryptUtil.MD5Decrypt, and caches the result
 * in the static _constr field so later reads reuse it.
 */
using System.Windows.Forms;

namespace JalriMex.AI
{
    public class DBConfig : BaseUtil
    {
        /// <summary>
        /// 连接字符串
        /// </summary>
        public static string _constr;

        /// <summary>
        /// 连接字符串
        /// </summary>
        public static string constr
        {
            get
            {
                // The string is rebuilt only while the cache is null or empty, so assigning
                // _constr from outside replaces or resets it.
                if (string.IsNullOrEmpty(_constr))
                {
                    string DataSource = ini.GetValue("Remember", "DataSource");
                    string InitialCatalog = ini.GetValue("Remember", "InitialCatalog");
                    string UserId = ini.GetValue("Remember", "UserId");
                    string Password = ini.GetValue("Remember", "Password");
                    // An empty password is left as is, and MD5Decrypt returns its input unchanged
                    // if decryption fails.
                    if (!string.IsNullOrEmpty(Password))
                    {
                        Password = EncryptUtil.MD5Decrypt(Password);
                    }
                    _constr = string.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3};Connect Timeout=10", DataSource, InitialCatalog, UserId, Password);
                }
                return _constr;
            }
        }
    }
}
