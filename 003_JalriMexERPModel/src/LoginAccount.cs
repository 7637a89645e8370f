/*
 * Maps the locally stored tb_account row for a signed-in account, which holds the user and shop
 * ids with their master ids, names, the ticket, two service addresses, the industry flag and
 * edi_check.
 */
namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 登录账号信息（单点登录返回，保存在本地 tb_account）
    /// </summary>
    [Table("tb_account")]
    public class LoginAccount
    {
        [Property(true)]
        public string id_user { get; set; }
        public string id_user_master { get; set; }
        public string id_shop { get; set; }
        public string id_shop_master { get; set; }
        public string id_cyuser { get; set; }
        public string id_lszd { get; set; }
        public string mc_user { get; set; }
        public string mc_shop { get; set; }
        public string bm_shop { get; set; }
        public string ticket { get; set; }
        public string busin_url { get; set; }
        public string data_url { get; set; }
        public string flag_industry { get; set; }
        /// <summary>
        /// flag_industry is a string here, while Tb_User.flag_industry is an int, so copying the
        /// value between the two needs a conversion.
        /// </summary>
        public int edi_check { get; set; }
    }
}
