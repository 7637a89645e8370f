/*
 * Maps a tb_user_shop row linking a user id to a shop id; no key is marked.
 */
namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 用户门店
    /// </summary>
    [Table("tb_user_shop")]
    public class Tb_User_Shop
    {
        public string id_user { get; set; }
        public string id_shop { get; set; }
        public long nlast { get; set; }
    }
}
