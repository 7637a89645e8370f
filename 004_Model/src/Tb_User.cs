/*
 * Holds one tb_user row: login account, stored password, contact details, state flags and the
 * permission code, all as plain properties with no checks of their own.
 */
using System;

namespace Model
{
    /// <summary>
    /// 用户（tb_user）
    /// </summary>
    [Serializable]
    [Table("tb_user")]
    public class Tb_User
    {
        [Property(false, true)]
        public string id { get; set; }
        public string id_shop { get; set; }
        /// <summary>
        /// 登录账号
        /// </summary>
        public string username { get; set; }
        /// <summary>
        /// 密码（MD5）
        /// </summary>
        public string password { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string name { get; set; }
        public string bm { get; set; }
        public string companyname { get; set; }
        public int flag_sex { get; set; }
        public string job { get; set; }
        public string qq { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string tel { get; set; }
        public string fax { get; set; }
        public int flag_state { get; set; }
        /// <summary>
        /// 主账号
        /// </summary>
        public int flag_master { get; set; }
        /// <summary>
        /// 行业
        /// </summary>
        public int flag_industry { get; set; }
        /// <summary>
        /// 权限码
        /// </summary>
        public string qxm { get; set; }
        public string bz { get; set; }
        /// <summary>
        /// rq_create is kept as a string, so this model enforces no date format; parsing is left to
        /// whoever reads it.
        /// </summary>
        public string rq_create { get; set; }
        /// <summary>
        /// nlast is a long here, while the terminal model keeps a field of the same name as a
        /// string.
        /// </summary>
        public long nlast { get; set; }
        public string version { get; set; }
    }
}
