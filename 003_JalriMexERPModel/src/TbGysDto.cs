/*
 * Holds one supplier row mapped to table tb_gys through the Table attribute, with id marked as its
 * key by IsPKey. Its fourteen properties match TbGysPo name for name and type for type.
 */
using System.Windows.Forms;

namespace JalriMex.ERP.Model
{
    [Table("tb_gys")]
    public class TbGysDto
    {
        [Property(IsPKey = true)]
        public string id { get; set; }
        public string bz { get; set; }
        public string mc { get; set; }
        public string bm { get; set; }
        public string companytel { get; set; }
        public string zjm { get; set; }
        public string tel { get; set; }
        public string lxr { get; set; }
        public string email { get; set; }
        public string zipcode { get; set; }
        public string address { get; set; }
        public string id_gysfl { get; set; }
        public string id_shop { get; set; }
        public int flag_state { get; set; }
    }
}
