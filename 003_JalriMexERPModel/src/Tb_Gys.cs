/*
 * Maps a tb_gys supplier row. It holds the supplier's id, owning shop and category ids, code,
 * name, zjm, contact, phone, email, zipcode and address fields, a remark, and the flag_state and
 * flag_delete integer flags.
 */
namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 供应商（tb_gys）
    /// </summary>
    [Table("tb_gys")]
    public class Tb_Gys
    {
        [Property(true)]
        public string id { get; set; }
        public string id_shop { get; set; }
        public string id_gysfl { get; set; }
        public string bm { get; set; }
        public string mc { get; set; }
        public string zjm { get; set; }
        public string lxr { get; set; }
        public string tel { get; set; }
        public string companytel { get; set; }
        public string email { get; set; }
        public string zipcode { get; set; }
        public string address { get; set; }
        public string bz { get; set; }
        public int flag_state { get; set; }
        public int flag_delete { get; set; }
    }
}
